/*
 * Lets the user enter or browse for a single file name, a full file path, or a folder that a
 * policy marks as known good or known bad. The caller sets PolicyType, IsKnownGood and
 * KnownItemType before showing the dialog, because the Load handler reads them to choose the
 * caption, the type label and whether browsing is offered, and both the browse and OK handlers
 * switch on the item type. Path seeds the text box and, after an OK result, reads back the
 * normalized entry. For the three handled item types, OK closes the dialog only after the matching
 * Utility pattern check passes.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.PolicyConfiguration.AdminKnown
{
    public partial class PC_KnownGoodBadPathDialog : XtraForm
    {
        /// <summary>
        /// Chooses between the good and bad captions and is passed to every Utility validation
        /// call.
        /// </summary>
        private bool _isKnownGood;
        private CustomKnownItemTypesEnum _knownItemType;

        /// <summary>
        /// Stored as an int; compared against PolicyTypeEnum.Mac on load and cast to PolicyTypeEnum
        /// for path and folder validation.
        /// </summary>
        public int PolicyType { get; set; }

        public bool IsKnownGood
        {
            set { _isKnownGood = value; }
            get { return _isKnownGood; }
        }

        public CustomKnownItemTypesEnum KnownItemType
        {
            set { _knownItemType = value; }
            get { return _knownItemType; }
        }

        /// <summary>
        /// Reads and writes the text box directly, so after OK it returns the normalized value:
        /// only the file name for File items, or the folder with a trailing separator for Folder
        /// items.
        /// </summary>
        public string Path
        {
            set { txtPath.Text = value; }
            get { return txtPath.Text; }
        }

        public PC_KnownGoodBadPathDialog()
        {
            InitializeComponent();

            if ( !DesignMode )
            {
                this.Icon = Brand.BrandedIcon;
                this.txtPath.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        private void KnownGoodBadPathDialog_Load(object sender, EventArgs e)
        {
            // Browsing is hidden for Mac policies, where a local file system
            // browse does not apply.
            btnBrowse.Visible = !(PolicyType == (int)PolicyTypeEnum.Mac);

            // Path items reuse the File type label, and every branch sets the same instructions
            // resource; an item type not listed here leaves the designer texts in place.
            switch ( _knownItemType )
            {
                case CustomKnownItemTypesEnum.File:
                    if ( _isKnownGood )
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_GoodLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    else
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_BadLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    lblType.Text = StringResources.RES_PC_KnownGoodBadPathDialog_TypeLabelText_File;
                    break;
                case CustomKnownItemTypesEnum.Path:
                    if (_isKnownGood)
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_GoodWithPathLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    else
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_BadWithPathLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    lblType.Text = StringResources.RES_PC_KnownGoodBadPathDialog_TypeLabelText_File;
                    break;
                case CustomKnownItemTypesEnum.Folder:
                    if ( _isKnownGood )
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_GoodFolderLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    else
                    {
                        Text = StringResources.RES_PC_KnownGoodBadPathDialog_BadFolderLabelText;
                        lblInstructions.Text = StringResources.RES_PC_KnownGoodBadPathDialog_LabelInstructions;
                    }
                    lblType.Text = StringResources.RES_PC_KnownGoodBadPathDialog_TypeLabelText_Folder;
                    break;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            switch ( _knownItemType )
            {
                case CustomKnownItemTypesEnum.File:
                    // Only SafeFileName, the name without its directory, is kept, which matches
                    // the stripping that OK applies to File items.
                    openFileDialog1.Title = Text;
                    if ( DialogResult.OK == openFileDialog1.ShowDialog() )
                        txtPath.Text = openFileDialog1.SafeFileName;
                    break;
                case CustomKnownItemTypesEnum.Path:
                    openFileDialog1.Title = Text;
                    // When the box already holds an existing file, the picker opens in that file's
                    // directory with its name preselected; otherwise the dialog opens with its own
                    // defaults.
                    if (!string.IsNullOrEmpty(txtPath.Text) && File.Exists(txtPath.Text))
                    {
                        FileInfo existingFile = new FileInfo(txtPath.Text);                        
                        openFileDialog1.InitialDirectory = existingFile.Directory.FullName;
                        openFileDialog1.FileName = existingFile.Name;
                    }
                    
                    if ( DialogResult.OK == openFileDialog1.ShowDialog() )
                        txtPath.Text = openFileDialog1.FileName;
                    break;
                case CustomKnownItemTypesEnum.Folder:
                    if ( !string.IsNullOrEmpty( txtPath.Text ) && Directory.Exists( txtPath.Text ) )
                    {
                        folderBrowserDialog1.SelectedPath = txtPath.Text;
                    }
                    if ( DialogResult.OK == folderBrowserDialog1.ShowDialog() )
                    {
                        txtPath.Text = folderBrowserDialog1.SelectedPath;
                        // A trailing separator is added, so C:\Temp becomes C:\Temp\; a root such
                        // as C:\ already ends with one and is left as it is.
                        if ( !txtPath.Text.EndsWith( "" + System.IO.Path.DirectorySeparatorChar ) )
                        {
                            txtPath.Text += System.IO.Path.DirectorySeparatorChar;
                        }
                    }
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty input returns without setting DialogResult, so the dialog stays open and no
            // message is shown.
            if ( txtPath.Text.Length == 0 )
                return;

            // trim spaces
            txtPath.Text = txtPath.Text.Trim();
            // Input made only of whitespace is also rejected silently, and the box is left emptied
            // by the trim.
            if ( txtPath.Text.Length == 0 )
                return;

            switch ( _knownItemType )
            {
                case CustomKnownItemTypesEnum.File:
                    string fileName = txtPath.Text;

                    // strip any leading path, keeping only the file name
                    int lastSeparator = fileName.LastIndexOf( System.IO.Path.DirectorySeparatorChar );
                    // Example: for C:\Tools\app.exe the last separator is at index 8, so Remove(0,
                    // 9) leaves app.exe.
                    if ( lastSeparator != -1 )
                    {
                        fileName = fileName.Remove( 0, lastSeparator + 1 );
                    }
                    // When validation fails, the box keeps the trimmed full text; the stripped
                    // name is written back only after the check passes.
                    if ( !Utility.IsValidFilePattern( fileName, _isKnownGood ) )
                    {
                        XtraMessageBox.Show( StringResources.RES_PC_KnownGoodBadPathDialog_InvalidFileNamePrompt, StringResources.RES_PC_KnownGoodBadPathDialog_FileNameErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        return;
                    }
                    txtPath.Text = fileName;
                    break;
                case CustomKnownItemTypesEnum.Path:
                    string filePath = txtPath.Text;
                    // The full path is checked exactly as entered, with no separator changes, and
                    // the policy type decides which forms are accepted.
                    if ( !Utility.IsValidPathPattern( (PolicyTypeEnum) PolicyType, filePath, _isKnownGood ) )
                    {
                        XtraMessageBox.Show( StringResources.RES_PC_KnownGoodBadPathDialog_InvalidPathPrompt, StringResources.RES_PC_KnownGoodBadPathDialog_PathErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        return;
                    }
                    
                    break;
                case CustomKnownItemTypesEnum.Folder:
                    string folderName = txtPath.Text;

                    // FIRST THING - make sure it ends in a path separator (need to KNOW if its a folder)
                    // but, dont do this to unix path. (the client stuff might _still_ in this control end up editing a linux path)
                    if ( !Regex.IsMatch( folderName, @"\/.*" ) && folderName[folderName.Length - 1] != System.IO.Path.DirectorySeparatorChar )
                    {
                        folderName = folderName + System.IO.Path.DirectorySeparatorChar;
                    }

                    if ( !Utility.IsValidFolderPattern( (PolicyTypeEnum) PolicyType, folderName, _isKnownGood ) )
                    {
                        XtraMessageBox.Show( StringResources.RES_PC_KnownGoodBadPathDialog_InvalidFolderPrompt, StringResources.RES_PC_KnownGoodBadPathDialog_FolderErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        return;
                    }
                    // The normalized folder is written back only after validation succeeds, so a
                    // rejected entry keeps its original form.
                    txtPath.Text = folderName;
                    break;
            }

            // Setting DialogResult closes the modal dialog with OK; for File, Path and Folder
            // items this point is reached only after validation passes.
            this.DialogResult = DialogResult.OK;
        }
    }
}
