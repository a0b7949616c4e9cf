/*
 * A settings page that shows and edits purge, hello-mode, APIPA-listening and
 * volatile-data-repository values for a site. ResetConfigValues (also used by LoadConfigValues)
 * copies values from _salc.VssConfig into the controls and then calls EnableControls.
 * EnableControls applies read-only rules from the user's access level and hides the lower part of
 * the page when the server is not a local VSS. SaveConfigValues runs ValidateSettings and only
 * then writes the control values into _localConfig. IsDirty compares the controls against
 * _salc.VssConfig, not against _localConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Zenvivio.Enterprise.Service.Server;
using Zenvivio.Enterprise.Common;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// lblPageTitle, pb32x32, _salc, _localConfig, _originalPageTitle, IsReadOnly and
    /// DefaultControlPermissions are used here without being declared in this class, so they come
    /// from VC_BaseConfigurationControl.
    /// </summary>
    public class VC_AdvancedSettings : VC_BaseConfigurationControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Its CheckedChanged handler reruns EnableControls, which keeps txtDaysToPurge enabled
        /// only while this box is checked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbPurgeData;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit cbHelloMode;
        private DevExpress.XtraEditors.CheckEdit cbListenOnAPIPA;
        /// <summary>
        /// IsFloatValue is false and MaxLength is 3, so the editor holds whole numbers of at most
        /// three digits.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtDaysToPurge;
        /// <summary>
        /// EnableControls uses this box's vertical position as the cut-off line for hiding
        /// controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblVolatileDataRepository;
        /// <summary>
        /// CharacterCasing is Upper and MaxLength is 255.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVolatileDataRepository;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnConfigure;

        /// <summary>
        /// The title is assigned after InitializeComponent, which applies resources to
        /// lblPageTitle, so the string resource set here is the text that shows.
        /// </summary>
        public VC_AdvancedSettings()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_VC_AdvancedSettings_PageTitle;
        }

        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_ADVANCED_SETTINGS;
            }
        }

        private void VC_AdvancedSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loading and resetting both show the values from _salc.VssConfig, so this simply
        /// delegates to ResetConfigValues.
        /// </summary>
        public override void LoadConfigValues()
        {
            ResetConfigValues();
        }

        /// <summary>
        /// Setting cbPurgeData.Checked below can raise CheckedChanged and run EnableControls before
        /// the other fields are filled. The final EnableControls call then brings the whole page in
        /// line with the loaded values.
        /// </summary>
        public override void ResetConfigValues()
        {
            base.ResetConfigValues();

            // Show the current settings
            cbPurgeData.Checked = _salc.VssConfig.PurgeData;
            // The spin editor is limited to 1..365 and stores an integer; SaveConfigValues and
            // IsDirty cast the value back with (int).
            txtDaysToPurge.Value = _salc.VssConfig.DaysToPurge;
            cbHelloMode.Checked = _salc.VssConfig.HelloMode;
            cbListenOnAPIPA.Checked = _salc.VssConfig.ListenOnAPIPA;
            txtVolatileDataRepository.Text = _salc.VssConfig.NewVolatileDataRepository;

            // This runs last so that txtDaysToPurge is enabled or disabled to match the purge
            // value just loaded.
            EnableControls();
        }

        public override bool SaveConfigValues()
        {
            // Values are copied into _localConfig only after validation passes; on failure nothing
            // is copied and false is returned.
            if (this.ValidateSettings())
            {
                _localConfig.PurgeData = cbPurgeData.Checked;
                // The spin editor holds a decimal value, and the cast drops any fraction.
                _localConfig.DaysToPurge = (int)txtDaysToPurge.Value;
                _localConfig.HelloMode = cbHelloMode.Checked;
                _localConfig.ListenOnAPIPA = cbListenOnAPIPA.Checked;
                _localConfig.NewVolatileDataRepository = txtVolatileDataRepository.Text;
                return true;
            }

            return false;
        }

        public override void EnableControls()
        {
            pb32x32.Image = Brand.SiteAdvanced32;
            // An empty context menu replaces the editor's built-in one. A new menu is assigned on
            // every call, including each purge checkbox change.
            txtDaysToPurge.ContextMenuStrip = new ContextMenuStrip();
            txtVolatileDataRepository.ContextMenuStrip = new ContextMenuStrip();

            // Defaults are captured only once, on the first call, while the controls still carry
            // their designer state. Capturing later could record the read-only state as the
            // default.
            if (DefaultControlPermissions == null)
            {
                // Store the default permissions so the lock icons can change them as necessary 
                Dictionary<string, bool> defaultControlPermissions = new Dictionary<string, bool>();
                DevExpressHelper.GetControlDefaultPermissions(this, ref defaultControlPermissions);
                DefaultControlPermissions = defaultControlPermissions;
            }

            // Set read only permissions for controls
            IsReadOnly = _salc.VssConfigAccess < AccessLevelEnum.ReadWrite;
            // Read-only applies to any access level below ReadWrite.
            this.lblPageTitle.Text = (IsReadOnly) ? _originalPageTitle + " " + StringResources.RES_VC_AdvancedSettings_ReadOnlyMessage : _originalPageTitle;

            if (IsReadOnly)
                DevExpressHelper.SetControlReadOnlyPermissions(this);
            else
            {
                DevExpressHelper.SetControlDefaultPermissions(this, DefaultControlPermissions);
                // The days field is editable only while purging is on. This runs after the
                // defaults are restored so it overrides them, and it is skipped for read-only
                // users.
                txtDaysToPurge.Enabled = cbPurgeData.Checked;
            }

            // Since this configuration page currently only contains items
            // that make sense in a VSS context, hide them when the
            // server is not a local VSS
            if (!_salc.IsLocalVSS())
            {
                // Only direct children of the page are checked. Controls are chosen by position,
                // not by name, so a control moved above groupBox1 in the designer stays visible.
                // Nothing in this method sets Visible back to true.
                foreach (Control ctrl in Controls)
                {
                    // Hide the controls from the first group box downwards
                    if (ctrl.Location.Y >= groupBox1.Location.Y)
                    {
                        ctrl.Visible = false;
                    }
                }
            }
        }

        #region Dirty Check and PreChange

        /// <summary>
        /// The repository path is compared without regard to case, so "c:\data" against "C:\DATA"
        /// does not count as a change. Because the comparison is against _salc.VssConfig, values
        /// already copied into _localConfig by SaveConfigValues still report as dirty until that
        /// config changes.
        /// </summary>
        public override bool IsDirty()
        {
            if ((_salc.VssConfig.PurgeData != cbPurgeData.Checked)
                || (_salc.VssConfig.DaysToPurge != (int)txtDaysToPurge.Value)
                || (_salc.VssConfig.HelloMode != cbHelloMode.Checked)
                || (_salc.VssConfig.ListenOnAPIPA != cbListenOnAPIPA.Checked)
                || (_salc.VssConfig.NewVolatileDataRepository.ToUpper() != txtVolatileDataRepository.Text.ToUpper()))
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Toggling purge re-runs the whole permission and visibility pass so the days field
        /// follows the checkbox.
        /// </summary>
        private void cbPurgeData_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// The same dialog instance is reused, and its options are set again on each click.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = StringResources.RES_VC_Maintenance_VolatileDataFolderPrompt;
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            // The dialog opens at the current text. Cancelling leaves the field unchanged.
            folderBrowserDialog1.SelectedPath = txtVolatileDataRepository.Text;

            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
                txtVolatileDataRepository.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The selector receives the same _salc connection, and its dialog result is not read.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The selector is disposed as soon as its modal dialog closes.
            using (Enterprise.Console.UI.Dialogs.DatabaseSelector reports = new Enterprise.Console.UI.Dialogs.DatabaseSelector(_salc))
                reports.ShowDialog();
        }

        /// <summary>
        /// Because the test uses Contains rather than equality, any path that has the product
        /// subfolder somewhere inside it is rejected, including a folder nested below it.
        /// </summary>
        private bool ValidateSettings()
        {
            // The forbidden folder is the product subfolder under the current repository, e.g. a
            // current C:\DATA gives C:\DATA\ZENVIVIO BUSINESS. Both sides are upper-cased so the
            // comparison ignores case.
            string productDataFolder = System.IO.Path.Combine(_salc.VssConfig.NewVolatileDataRepository, "ZENVIVIO Business").ToUpper();
            // Surrounding spaces and trailing separators are removed first, so "C:\DATA\ZENVIVIO
            // BUSINESS\" is caught by the EndsWith test below.
            string repoLocation = txtVolatileDataRepository.Text.Trim().TrimEnd(System.IO.Path.DirectorySeparatorChar).ToUpper();

            // If the new volatile repository is the same as the current parent folder, or ends with the subfolders that ZENVIVIO uses, don't allow this as the new location
            if (repoLocation.Contains(productDataFolder) || repoLocation.EndsWith("ZENVIVIO Business".ToUpper()))
            {
                // The site name is used as the warning's caption. Returning false makes
                // SaveConfigValues skip every assignment into _localConfig.
                XtraMessageBox.Show(this, StringResources.RES_VC_AdvancedSettings_InvalidPath, _salc.VssConfig.SiteName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtVolatileDataRepository.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the components container is disposed here; the base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Positions, including groupBox1's Y location that
        /// EnableControls reads, come from the resource file through ApplyResources. The spin
        /// editor's 1 to 365 range is set explicitly, and the SetChildIndex calls fix the z-order
        /// of the children.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AdvancedSettings));
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbPurgeData = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbHelloMode = new DevExpress.XtraEditors.CheckEdit();
            this.cbListenOnAPIPA = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDaysToPurge = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblVolatileDataRepository = new DevExpress.XtraEditors.LabelControl();
            this.txtVolatileDataRepository = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnConfigure = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPurgeData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHelloMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbListenOnAPIPA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaysToPurge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolatileDataRepository.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.DisabledImage")));
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            this.lblPageTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPageTitle.Appearance.GradientMode")));
            this.lblPageTitle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.HoverImage")));
            this.lblPageTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.Image")));
            this.lblPageTitle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.PressedImage")));
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pb32x32.Properties.Appearance.GradientMode")));
            this.pb32x32.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pb32x32.Properties.Appearance.Image")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.DisabledImage")));
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl7.Appearance.GradientMode")));
            this.labelControl7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.HoverImage")));
            this.labelControl7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.Image")));
            this.labelControl7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl7.Appearance.PressedImage")));
            this.labelControl7.Name = "labelControl7";
            // 
            // cbPurgeData
            // 
            resources.ApplyResources(this.cbPurgeData, "cbPurgeData");
            this.cbPurgeData.Name = "cbPurgeData";
            this.cbPurgeData.Properties.AccessibleDescription = resources.GetString("cbPurgeData.Properties.AccessibleDescription");
            this.cbPurgeData.Properties.AccessibleName = resources.GetString("cbPurgeData.Properties.AccessibleName");
            this.cbPurgeData.Properties.AutoHeight = ((bool)(resources.GetObject("cbPurgeData.Properties.AutoHeight")));
            this.cbPurgeData.Properties.Caption = resources.GetString("cbPurgeData.Properties.Caption");
            this.cbPurgeData.Properties.DisplayValueChecked = resources.GetString("cbPurgeData.Properties.DisplayValueChecked");
            this.cbPurgeData.Properties.DisplayValueGrayed = resources.GetString("cbPurgeData.Properties.DisplayValueGrayed");
            this.cbPurgeData.Properties.DisplayValueUnchecked = resources.GetString("cbPurgeData.Properties.DisplayValueUnchecked");
            this.cbPurgeData.CheckedChanged += new System.EventHandler(this.cbPurgeData_CheckedChanged);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.DisabledImage")));
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            this.labelControl9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl9.Appearance.GradientMode")));
            this.labelControl9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.HoverImage")));
            this.labelControl9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.Image")));
            this.labelControl9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl9.Appearance.PressedImage")));
            this.labelControl9.Name = "labelControl9";
            // 
            // cbHelloMode
            // 
            resources.ApplyResources(this.cbHelloMode, "cbHelloMode");
            this.cbHelloMode.Name = "cbHelloMode";
            this.cbHelloMode.Properties.AccessibleDescription = resources.GetString("cbHelloMode.Properties.AccessibleDescription");
            this.cbHelloMode.Properties.AccessibleName = resources.GetString("cbHelloMode.Properties.AccessibleName");
            this.cbHelloMode.Properties.AutoHeight = ((bool)(resources.GetObject("cbHelloMode.Properties.AutoHeight")));
            this.cbHelloMode.Properties.Caption = resources.GetString("cbHelloMode.Properties.Caption");
            this.cbHelloMode.Properties.DisplayValueChecked = resources.GetString("cbHelloMode.Properties.DisplayValueChecked");
            this.cbHelloMode.Properties.DisplayValueGrayed = resources.GetString("cbHelloMode.Properties.DisplayValueGrayed");
            this.cbHelloMode.Properties.DisplayValueUnchecked = resources.GetString("cbHelloMode.Properties.DisplayValueUnchecked");
            // 
            // cbListenOnAPIPA
            // 
            resources.ApplyResources(this.cbListenOnAPIPA, "cbListenOnAPIPA");
            this.cbListenOnAPIPA.Name = "cbListenOnAPIPA";
            this.cbListenOnAPIPA.Properties.AccessibleDescription = resources.GetString("cbListenOnAPIPA.Properties.AccessibleDescription");
            this.cbListenOnAPIPA.Properties.AccessibleName = resources.GetString("cbListenOnAPIPA.Properties.AccessibleName");
            this.cbListenOnAPIPA.Properties.AutoHeight = ((bool)(resources.GetObject("cbListenOnAPIPA.Properties.AutoHeight")));
            this.cbListenOnAPIPA.Properties.Caption = resources.GetString("cbListenOnAPIPA.Properties.Caption");
            this.cbListenOnAPIPA.Properties.DisplayValueChecked = resources.GetString("cbListenOnAPIPA.Properties.DisplayValueChecked");
            this.cbListenOnAPIPA.Properties.DisplayValueGrayed = resources.GetString("cbListenOnAPIPA.Properties.DisplayValueGrayed");
            this.cbListenOnAPIPA.Properties.DisplayValueUnchecked = resources.GetString("cbListenOnAPIPA.Properties.DisplayValueUnchecked");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtDaysToPurge
            // 
            resources.ApplyResources(this.txtDaysToPurge, "txtDaysToPurge");
            this.txtDaysToPurge.Name = "txtDaysToPurge";
            this.txtDaysToPurge.Properties.AccessibleDescription = resources.GetString("txtDaysToPurge.Properties.AccessibleDescription");
            this.txtDaysToPurge.Properties.AccessibleName = resources.GetString("txtDaysToPurge.Properties.AccessibleName");
            this.txtDaysToPurge.Properties.AutoHeight = ((bool)(resources.GetObject("txtDaysToPurge.Properties.AutoHeight")));
            this.txtDaysToPurge.Properties.IsFloatValue = false;
            this.txtDaysToPurge.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDaysToPurge.Properties.Mask.AutoComplete")));
            this.txtDaysToPurge.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDaysToPurge.Properties.Mask.BeepOnError")));
            this.txtDaysToPurge.Properties.Mask.EditMask = resources.GetString("txtDaysToPurge.Properties.Mask.EditMask");
            this.txtDaysToPurge.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDaysToPurge.Properties.Mask.IgnoreMaskBlank")));
            this.txtDaysToPurge.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDaysToPurge.Properties.Mask.MaskType")));
            this.txtDaysToPurge.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDaysToPurge.Properties.Mask.PlaceHolder")));
            this.txtDaysToPurge.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDaysToPurge.Properties.Mask.SaveLiteral")));
            this.txtDaysToPurge.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDaysToPurge.Properties.Mask.ShowPlaceHolders")));
            this.txtDaysToPurge.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDaysToPurge.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDaysToPurge.Properties.MaxLength = 3;
            this.txtDaysToPurge.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtDaysToPurge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDaysToPurge.Properties.NullValuePrompt = resources.GetString("txtDaysToPurge.Properties.NullValuePrompt");
            this.txtDaysToPurge.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDaysToPurge.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Name = "labelControl1";
            // 
            // lblVolatileDataRepository
            // 
            resources.ApplyResources(this.lblVolatileDataRepository, "lblVolatileDataRepository");
            this.lblVolatileDataRepository.Name = "lblVolatileDataRepository";
            // 
            // txtVolatileDataRepository
            // 
            resources.ApplyResources(this.txtVolatileDataRepository, "txtVolatileDataRepository");
            this.txtVolatileDataRepository.Name = "txtVolatileDataRepository";
            this.txtVolatileDataRepository.Properties.AccessibleDescription = resources.GetString("txtVolatileDataRepository.Properties.AccessibleDescription");
            this.txtVolatileDataRepository.Properties.AccessibleName = resources.GetString("txtVolatileDataRepository.Properties.AccessibleName");
            this.txtVolatileDataRepository.Properties.AutoHeight = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.AutoHeight")));
            this.txtVolatileDataRepository.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVolatileDataRepository.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.AutoComplete")));
            this.txtVolatileDataRepository.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.BeepOnError")));
            this.txtVolatileDataRepository.Properties.Mask.EditMask = resources.GetString("txtVolatileDataRepository.Properties.Mask.EditMask");
            this.txtVolatileDataRepository.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.IgnoreMaskBlank")));
            this.txtVolatileDataRepository.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.MaskType")));
            this.txtVolatileDataRepository.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.PlaceHolder")));
            this.txtVolatileDataRepository.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.SaveLiteral")));
            this.txtVolatileDataRepository.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.ShowPlaceHolders")));
            this.txtVolatileDataRepository.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtVolatileDataRepository.Properties.MaxLength = 255;
            this.txtVolatileDataRepository.Properties.NullValuePrompt = resources.GetString("txtVolatileDataRepository.Properties.NullValuePrompt");
            this.txtVolatileDataRepository.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtVolatileDataRepository.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // btnConfigure
            // 
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // VC_AdvancedSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblVolatileDataRepository);
            this.Controls.Add(this.txtVolatileDataRepository);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtDaysToPurge);
            this.Controls.Add(this.cbPurgeData);
            this.Controls.Add(this.cbHelloMode);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.cbListenOnAPIPA);
            this.ImageName = "SiteAdvanced16";
            this.ImageNameSelected = "SiteAdvanced16";
            this.Name = "VC_AdvancedSettings";
            this.Load += new System.EventHandler(this.VC_AdvancedSettings_Load);
            this.Controls.SetChildIndex(this.cbListenOnAPIPA, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.cbHelloMode, 0);
            this.Controls.SetChildIndex(this.cbPurgeData, 0);
            this.Controls.SetChildIndex(this.txtDaysToPurge, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.txtVolatileDataRepository, 0);
            this.Controls.SetChildIndex(this.lblVolatileDataRepository, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.btnConfigure, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPurgeData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHelloMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbListenOnAPIPA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaysToPurge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolatileDataRepository.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
