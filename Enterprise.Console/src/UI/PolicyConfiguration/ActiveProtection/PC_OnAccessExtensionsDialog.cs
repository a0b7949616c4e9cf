/*
 * Edits a single on-access file-extension entry. The caller builds the dialog, sets LocalPolicy,
 * binds an item through OnAccessExtensionsItemXml so the checkbox and text box are filled from it,
 * and then shows the dialog. Pressing OK checks the text against the file-name rule and against
 * both extension lists in the policy. Only after all checks pass does it write the text and
 * checkbox state back into the bound item and close the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    public class PC_OnAccessExtensionsDialog : XtraForm
    {
        /// <summary>
        /// Supplies the built-in and administrator extension lists that OK scans for duplicates.
        /// Nothing here checks it for null.
        /// </summary>
        private PolicyXmlData _localPolicy;

        private IContainer components;
        private LabelControl labelControl1;
        private TextEdit txtExtension;
        private CheckEdit cbEnable;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        /// <summary>
        /// Starts as a fresh item, so the getter returns a usable object even when the caller never
        /// binds one. OK then fills it in.
        /// </summary>
        private OnAccessExtensionsItemXmlData _onAccessExtensionsItemXmlData = new OnAccessExtensionsItemXmlData();

        /// <summary>
        /// Must be set before OK is pressed with a non-empty entry; the duplicate checks read it
        /// unguarded.
        /// </summary>
        public PolicyXmlData LocalPolicy
        {
            set { _localPolicy = value; }
        }

        public OnAccessExtensionsItemXmlData OnAccessExtensionsItemXml
        {
            get { return _onAccessExtensionsItemXmlData; }
                
            // The caller's object is kept by reference, not copied, and OK writes straight into
            // it. Setting this needs the controls built, so it must come after construction.
            set
            {
                _onAccessExtensionsItemXmlData = value;
                cbEnable.Checked = _onAccessExtensionsItemXmlData.Enabled;
                txtExtension.Text = _onAccessExtensionsItemXmlData.Extension;
            }
        }

        public PC_OnAccessExtensionsDialog()
        {
            InitializeComponent();
            // The branded icon and the empty context menu are applied only when DesignMode is
            // false.
            if (!DesignMode)
            {
                Icon = Brand.BrandedIcon;
                // An empty menu replaces the editor's default context menu.
                txtExtension.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty entry closes the dialog as Cancel rather than raising an error, so the
            // caller gets no item and the bound object keeps its old values.
            if (txtExtension.Text.Length == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // A rejected entry shows a message and returns without setting DialogResult. The
            // dialog stays open so the user can correct the text, and the same applies to both
            // duplicate checks below.
            if (!Utility.IsValidFileName(txtExtension.Text))
            {
                XtraMessageBox.Show(this.Parent, StringResources.RES_PC_OnAccessExtenssionsDialog_FileExtensionError,
                                    StringResources.RES_PC_OnAccessExtenssionsDialog_FileExtensionErrorDialogLabel,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The comparison is ordinal and case-sensitive, so "EXE" is not treated as a duplicate
            // of "exe". The built-in list is checked before the administrator list, so an
            // extension in both gets the built-in message.
            foreach (OnAccessExtensionsItemXmlData existingItem in _localPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.List)
            {
                if (existingItem.Extension == txtExtension.Text)
                {
                    XtraMessageBox.Show(this.Parent, StringResources.RES_PC_OnAccessExtenssionsDialog_FileExtensionInZenvivioList,
                                        StringResources.RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            foreach (OnAccessExtensionsItemXmlData existingItem in _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.List)
            {
                // The bound item is skipped by reference, so editing an existing entry and keeping
                // its extension is allowed. For example, OK on an unchanged "doc" entry would
                // otherwise match itself. The built-in list loop has no such skip.
                if (!ReferenceEquals(existingItem, _onAccessExtensionsItemXmlData) && existingItem.Extension == txtExtension.Text)
                {
                    XtraMessageBox.Show(this.Parent, StringResources.RES_PC_OnAccessExtenssionsDialog_FileExtensionInAdminList,
                                        StringResources.RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // The bound item is changed only after every check passes, so a rejected entry leaves
            // the caller's object untouched.
            _onAccessExtensionsItemXmlData.Enabled = cbEnable.Checked;
            _onAccessExtensionsItemXmlData.Extension = txtExtension.Text;
            // Setting DialogResult closes the modal dialog. btnOk has no DialogResult of its own,
            // so the dialog closes from this handler only here or in the empty-text branch.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most control values are read from the form's resources, while MaxLength is fixed at 255
        /// in code. BeginInit and EndInit bracket the editor property setup. AcceptButton sends
        /// Enter to btnOk_Click, and CancelButton maps Esc to btnCancel, which closes the dialog
        /// with Cancel and no checks.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PC_OnAccessExtensionsDialog));
            labelControl1 = new LabelControl();
            txtExtension = new TextEdit();
            cbEnable = new CheckEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            ((ISupportInitialize)txtExtension.Properties).BeginInit();
            ((ISupportInitialize)cbEnable.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // txtExtension
            // 
            resources.ApplyResources(txtExtension, "txtExtension");
            txtExtension.Name = "txtExtension";
            txtExtension.Properties.AccessibleDescription = resources.GetString("txtExtension.Properties.AccessibleDescription");
            txtExtension.Properties.AccessibleName = resources.GetString("txtExtension.Properties.AccessibleName");
            txtExtension.Properties.AutoHeight = (bool)resources.GetObject("txtExtension.Properties.AutoHeight");
            txtExtension.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("txtExtension.Properties.Mask.AutoComplete");
            txtExtension.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtExtension.Properties.Mask.BeepOnError");
            txtExtension.Properties.Mask.EditMask = resources.GetString("txtExtension.Properties.Mask.EditMask");
            txtExtension.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtExtension.Properties.Mask.IgnoreMaskBlank");
            txtExtension.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtExtension.Properties.Mask.MaskType");
            txtExtension.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtExtension.Properties.Mask.PlaceHolder");
            txtExtension.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtExtension.Properties.Mask.SaveLiteral");
            txtExtension.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtExtension.Properties.Mask.ShowPlaceHolders");
            txtExtension.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtExtension.Properties.Mask.UseMaskAsDisplayFormat");
            txtExtension.Properties.MaxLength = 255;
            txtExtension.Properties.NullValuePrompt = resources.GetString("txtExtension.Properties.NullValuePrompt");
            txtExtension.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtExtension.Properties.NullValuePromptShowForEmptyValue");
            // 
            // cbEnable
            // 
            resources.ApplyResources(cbEnable, "cbEnable");
            cbEnable.Name = "cbEnable";
            cbEnable.Properties.AccessibleDescription = resources.GetString("cbEnable.Properties.AccessibleDescription");
            cbEnable.Properties.AccessibleName = resources.GetString("cbEnable.Properties.AccessibleName");
            cbEnable.Properties.AutoHeight = (bool)resources.GetObject("cbEnable.Properties.AutoHeight");
            cbEnable.Properties.Caption = resources.GetString("cbEnable.Properties.Caption");
            cbEnable.Properties.DisplayValueChecked = resources.GetString("cbEnable.Properties.DisplayValueChecked");
            cbEnable.Properties.DisplayValueGrayed = resources.GetString("cbEnable.Properties.DisplayValueGrayed");
            cbEnable.Properties.DisplayValueUnchecked = resources.GetString("cbEnable.Properties.DisplayValueUnchecked");
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.Name = "btnOk";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // PC_OnAccessExtensionsDialog
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(cbEnable);
            Controls.Add(txtExtension);
            Controls.Add(labelControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PC_OnAccessExtensionsDialog";
            ShowInTaskbar = false;
            ((ISupportInitialize)txtExtension.Properties).EndInit();
            ((ISupportInitialize)cbEnable.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
