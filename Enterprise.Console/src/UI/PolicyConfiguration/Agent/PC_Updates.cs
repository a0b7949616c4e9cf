/*
 * Shows a policy's agent update settings in spin editors and checkboxes, writes edits back, and
 * reports whether they differ from the stored values. LoadPolicyValues runs the base load, then
 * ResetPolicyValues fills the controls from _currentPolicy, then ResetOptionsForMacPolicy lays the
 * page out for _localPolicy's type. SavePolicyValues writes into _localPolicy, while
 * ResetPolicyValues and IsDirty read _currentPolicy, both inherited from PC_BasePolicyControl.
 * Each poll interval field is editable only while its update checkbox is checked, which
 * EnableControls re-applies after every reset and every toggle.
 */
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    /// <summary>
    /// The class is not partial, so _localPolicy, _currentPolicy, IsReadOnly, pb32x32, lblPageTitle
    /// and lblUserManagedText, which are used here but not declared, come from
    /// PC_BasePolicyControl.
    /// </summary>
    public class PC_Updates : PC_BasePolicyControl
    {
        /// <summary>
        /// Mac policies get their own help topic because their page hides several options.
        /// </summary>
        public override HelpTopicEnum HelpTopic => _localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Mac ? HelpTopicEnum.HELP_MAC_POLICY_AGENT_UPDATES : HelpTopicEnum.HELP_POLICY_AGENT_UPDATES;

        public PC_Updates()
        {
            // Besides building the controls, this wires the Load handler and both CheckedChanged
            // handlers.
            InitializeComponent();
            // The title is set after InitializeComponent so it overrides the designer resource
            // text.
            lblPageTitle.Text = StringResources.RES_PC_Updates_PageTitle;
        }

        /// <summary>
        /// Wired to this control's Load event in InitializeComponent, so it runs once the page
        /// first loads, not on every policy reload.
        /// </summary>
        private void PC_Updates_Load(object sender, EventArgs e)
        {
            // Branding images and menu replacement run only at runtime, not inside the designer.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AgentUpdate32;
                // An empty ContextMenuStrip replaces the editor's built-in right-click menu, so
                // the three interval fields show no menu. Only the interval spin editors get this
                // treatment.
                txtChunkDelayInterval.ContextMenuStrip = new ContextMenuStrip();
                txtThreatPollInterval.ContextMenuStrip = new ContextMenuStrip();
                txtSoftwarePollInterval.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        /// <summary>
        /// Any policy type other than Mac takes the else branch. Positions are absolute, so running
        /// either branch twice in a row gives the same layout.
        /// </summary>
        private void ResetOptionsForMacPolicy()
        {
            if (_localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Mac)
            {
                pnlSoftwareUpdates.Visible = false;
                pnlAllUpdates.Visible = false;
                // Only this checkbox is hidden inside pnlDefinitions. cbUpdateDatabase,
                // txtThreatPollInterval and their label stay in view.
                cbUseSpursOnFail.Visible = false;

                // Mac layout. The definitions panel shrinks from 96 to 76 px tall because
                // cbUseSpursOnFail is hidden. It also moves up from y=141 to y=57, 84 px, to take
                // the space of the hidden general panel.
                pnlDefinitions.Size = new System.Drawing.Size(329, 76);
                pnlDefinitions.Location = new System.Drawing.Point(19, 57);

                // The pre-scan panel moves up by 95 px (250 to 155). Its group box moves up by 101
                // px (236 to 135), so the box still sits just above it.
                pnlPreScan.Location = new System.Drawing.Point(35, 155);

                groupBox2.Location = new System.Drawing.Point(35, 135);

                // After this, groupBox2 is the only group box left visible, framing the pre-scan
                // panel at its new position.
                groupBox3.Visible = false;
                groupBox1.Visible = false;

                // The designer adds groupBox2 behind the panels. Bringing it to the front keeps
                // its frame drawn over the repositioned panels on Mac.
                groupBox2.BringToFront();
            }
            else
            {
                // Every control hidden or moved in the Mac branch is restored here. The same page
                // can be reloaded for a policy of the other type, so the branches must stay
                // symmetric.
                pnlSoftwareUpdates.Visible = true;
                pnlAllUpdates.Visible = true;
                cbUseSpursOnFail.Visible = true;

                // These are the non-Mac coordinates the Mac branch moves away from, so the numbers
                // must match the deltas given above.
                pnlDefinitions.Location = new System.Drawing.Point(19, 141);
                pnlDefinitions.Size = new System.Drawing.Size(329, 96);
                pnlPreScan.Location = new System.Drawing.Point(35, 250);

                groupBox2.Location = new System.Drawing.Point(35, 236);

                groupBox1.Visible = true;
                groupBox3.Visible = true;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Values are loaded before layout so that EnableControls has already run against the
            // checkboxes when panels are shown or hidden.
            ResetPolicyValues();
            
            // This reads _localPolicy.PolicyType, so it must follow base.LoadPolicyValues.
            ResetOptionsForMacPolicy();
        }

        /// <summary>
        /// Reads _currentPolicy rather than _localPolicy, so this discards any unsaved edits still
        /// sitting in the controls.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            /// General Updates
            txtChunkDelayInterval.Value = _currentPolicy.AgentSettings.ChunkDelayInterval;

            /// Definition Updates
            cbUpdateDatabase.Checked = _currentPolicy.AgentSettings.UpdateDatabase;
            // The designer limits both poll intervals to whole numbers from 1 to 72, entered with
            // at most 2 digits.
            txtThreatPollInterval.Value = _currentPolicy.AgentSettings.ThreatPollInterval;
            // Loaded even on Mac, where the checkbox is hidden, so its stored value still passes
            // unchanged through SavePolicyValues and IsDirty.
            cbUseSpursOnFail.Checked = _currentPolicy.AgentSettings.UseSpursOnFail;

            /// Pre-Scan
            cbBypassThreatDBUpdateBeforeScan.Checked = _currentPolicy.AgentSettings.BypassThreatDBUpdateBeforeScan;

            /// Software Updates
            cbUpdateSoftware.Checked = _currentPolicy.AgentSettings.UpdateSoftware;
            // Loaded even when cbUpdateSoftware is unchecked. The field is then disabled but keeps
            // this value.
            txtSoftwarePollInterval.Value = _currentPolicy.AgentSettings.SoftwarePollInterval;
            cbUseBetaAgents.Checked = _currentPolicy.AgentSettings.UseBetaAgentsWhenAvailable;

            // This must run after the checkboxes are set so the interval fields' enabled state
            // matches the loaded policy.
            EnableControls();
        }

        /// <summary>
        /// Every field is written whatever its visibility or enabled state. A disabled interval
        /// keeps the value it had and is saved as it stands.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            /// General Updates
            _localPolicy.AgentSettings.ChunkDelayInterval = (int)txtChunkDelayInterval.Value;

            /// Definition Updates
            _localPolicy.AgentSettings.UpdateDatabase = cbUpdateDatabase.Checked;
            // IsFloatValue is false on every spin editor, so the cast from decimal loses no
            // fraction. The chunk delay allows 0 to 60000 with at most 5 digits.
            _localPolicy.AgentSettings.ThreatPollInterval = (int)txtThreatPollInterval.Value;
            _localPolicy.AgentSettings.UseSpursOnFail = cbUseSpursOnFail.Checked;

            /// Pre-Scan
            _localPolicy.AgentSettings.BypassThreatDBUpdateBeforeScan = cbBypassThreatDBUpdateBeforeScan.Checked;

            /// Software Updates
            _localPolicy.AgentSettings.UpdateSoftware = cbUpdateSoftware.Checked;
            _localPolicy.AgentSettings.SoftwarePollInterval = (int)txtSoftwarePollInterval.Value;
            _localPolicy.AgentSettings.UseBetaAgentsWhenAvailable = cbUseBetaAgents.Checked;
        }

        /// <summary>
        /// Called from ResetPolicyValues and from both CheckedChanged handlers.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // On a read-only page the enabled state set by the base class is left untouched. Each
            // interval field follows its checkbox only when editing is allowed.
            if (IsReadOnly == false)
            {
                // Example: unchecking cbUpdateDatabase disables txtThreatPollInterval. A value of
                // 24 stays in the field and is still saved and compared.
                txtThreatPollInterval.Enabled = cbUpdateDatabase.Checked;
                txtSoftwarePollInterval.Enabled = cbUpdateSoftware.Checked;
            }
        }

        /// <summary>
        /// This returns false when no current policy is loaded. Otherwise it returns true if any
        /// field differs from the stored setting. Every field written in SavePolicyValues must also
        /// be compared here.
        /// </summary>
        public override Boolean IsDirty()
        {
            // The base result is not used. The return value comes only from the comparisons below.
            base.IsDirty();

            /// General Updates
            if (_currentPolicy != null
                && (_currentPolicy.AgentSettings.ChunkDelayInterval != (int)txtChunkDelayInterval.Value

                /// Definition Updates
                || _currentPolicy.AgentSettings.UpdateDatabase != cbUpdateDatabase.Checked
                || _currentPolicy.AgentSettings.ThreatPollInterval != (int)txtThreatPollInterval.Value
                || _currentPolicy.AgentSettings.UseSpursOnFail != cbUseSpursOnFail.Checked
                
                /// Pre-Scan
                ||_currentPolicy.AgentSettings.BypassThreatDBUpdateBeforeScan != cbBypassThreatDBUpdateBeforeScan.Checked

                /// Software Updates
                || _currentPolicy.AgentSettings.UpdateSoftware != cbUpdateSoftware.Checked
                || _currentPolicy.AgentSettings.SoftwarePollInterval != (int)txtSoftwarePollInterval.Value
                || _currentPolicy.AgentSettings.UseBetaAgentsWhenAvailable != cbUseBetaAgents.Checked))
            {
                // Example: stored ThreatPollInterval 24 with the editor at 24 compares equal.
                // Changing the editor to 12 makes this return true.
                return true;
            }

            return false;
        }

        #region Events

        /// <summary>
        /// Toggling either update checkbox re-evaluates which interval fields are editable.
        /// </summary>
        private void cbUpdateDatabase_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from code in ResetPolicyValues also raises this when the value
            // changes, so EnableControls can run more than once during a reset.
            EnableControls();
        }

        private void cbUpdateSoftware_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so while it stays null Dispose skips it and only
        /// the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most control text, sizes and masks come from the resource file through ApplyResources.
        /// Each BeginInit and SuspendLayout pairs with an EndInit or ResumeLayout at the end, so
        /// properties and layout apply in one batch. Each SetChildIndex call puts its control on
        /// top, so the panels end up drawn in front of the group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_Updates));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlSoftwareUpdates = new DevExpress.XtraEditors.PanelControl();
            this.cbUseBetaAgents = new DevExpress.XtraEditors.CheckEdit();
            this.txtSoftwarePollInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbUpdateSoftware = new DevExpress.XtraEditors.CheckEdit();
            this.pnlPreScan = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbBypassThreatDBUpdateBeforeScan = new DevExpress.XtraEditors.CheckEdit();
            this.pnlDefinitions = new DevExpress.XtraEditors.PanelControl();
            this.txtThreatPollInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseSpursOnFail = new DevExpress.XtraEditors.CheckEdit();
            this.cbUpdateDatabase = new DevExpress.XtraEditors.CheckEdit();
            this.pnlAllUpdates = new DevExpress.XtraEditors.PanelControl();
            this.txtChunkDelayInterval = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSoftwareUpdates)).BeginInit();
            this.pnlSoftwareUpdates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseBetaAgents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoftwarePollInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateSoftware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPreScan)).BeginInit();
            this.pnlPreScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBypassThreatDBUpdateBeforeScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDefinitions)).BeginInit();
            this.pnlDefinitions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreatPollInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSpursOnFail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllUpdates)).BeginInit();
            this.pnlAllUpdates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChunkDelayInterval.Properties)).BeginInit();
            this.SuspendLayout();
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
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlSoftwareUpdates
            // 
            resources.ApplyResources(this.pnlSoftwareUpdates, "pnlSoftwareUpdates");
            this.pnlSoftwareUpdates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSoftwareUpdates.Controls.Add(this.cbUseBetaAgents);
            this.pnlSoftwareUpdates.Controls.Add(this.txtSoftwarePollInterval);
            this.pnlSoftwareUpdates.Controls.Add(this.labelControl7);
            this.pnlSoftwareUpdates.Controls.Add(this.cbUpdateSoftware);
            this.pnlSoftwareUpdates.Name = "pnlSoftwareUpdates";
            // 
            // cbUseBetaAgents
            // 
            resources.ApplyResources(this.cbUseBetaAgents, "cbUseBetaAgents");
            this.cbUseBetaAgents.AutoSizeInLayoutControl = true;
            this.cbUseBetaAgents.Name = "cbUseBetaAgents";
            this.cbUseBetaAgents.Properties.AccessibleDescription = resources.GetString("cbUseBetaAgents.Properties.AccessibleDescription");
            this.cbUseBetaAgents.Properties.AccessibleName = resources.GetString("cbUseBetaAgents.Properties.AccessibleName");
            this.cbUseBetaAgents.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseBetaAgents.Properties.AutoHeight")));
            this.cbUseBetaAgents.Properties.Caption = resources.GetString("cbUseBetaAgents.Properties.Caption");
            this.cbUseBetaAgents.Properties.DisplayValueChecked = resources.GetString("cbUseBetaAgents.Properties.DisplayValueChecked");
            this.cbUseBetaAgents.Properties.DisplayValueGrayed = resources.GetString("cbUseBetaAgents.Properties.DisplayValueGrayed");
            this.cbUseBetaAgents.Properties.DisplayValueUnchecked = resources.GetString("cbUseBetaAgents.Properties.DisplayValueUnchecked");
            // 
            // txtSoftwarePollInterval
            // 
            resources.ApplyResources(this.txtSoftwarePollInterval, "txtSoftwarePollInterval");
            this.txtSoftwarePollInterval.Name = "txtSoftwarePollInterval";
            this.txtSoftwarePollInterval.Properties.AccessibleDescription = resources.GetString("txtSoftwarePollInterval.Properties.AccessibleDescription");
            this.txtSoftwarePollInterval.Properties.AccessibleName = resources.GetString("txtSoftwarePollInterval.Properties.AccessibleName");
            this.txtSoftwarePollInterval.Properties.AutoHeight = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.AutoHeight")));
            this.txtSoftwarePollInterval.Properties.IsFloatValue = false;
            this.txtSoftwarePollInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.AutoComplete")));
            this.txtSoftwarePollInterval.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.BeepOnError")));
            this.txtSoftwarePollInterval.Properties.Mask.EditMask = resources.GetString("txtSoftwarePollInterval.Properties.Mask.EditMask");
            this.txtSoftwarePollInterval.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.IgnoreMaskBlank")));
            this.txtSoftwarePollInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.MaskType")));
            this.txtSoftwarePollInterval.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.PlaceHolder")));
            this.txtSoftwarePollInterval.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.SaveLiteral")));
            this.txtSoftwarePollInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.ShowPlaceHolders")));
            this.txtSoftwarePollInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSoftwarePollInterval.Properties.MaxLength = 2;
            this.txtSoftwarePollInterval.Properties.MaxValue = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.txtSoftwarePollInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSoftwarePollInterval.Properties.NullValuePrompt = resources.GetString("txtSoftwarePollInterval.Properties.NullValuePrompt");
            this.txtSoftwarePollInterval.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSoftwarePollInterval.Properties.NullValuePromptShowForEmptyValue")));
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
            // cbUpdateSoftware
            // 
            resources.ApplyResources(this.cbUpdateSoftware, "cbUpdateSoftware");
            this.cbUpdateSoftware.AutoSizeInLayoutControl = true;
            this.cbUpdateSoftware.Name = "cbUpdateSoftware";
            this.cbUpdateSoftware.Properties.AccessibleDescription = resources.GetString("cbUpdateSoftware.Properties.AccessibleDescription");
            this.cbUpdateSoftware.Properties.AccessibleName = resources.GetString("cbUpdateSoftware.Properties.AccessibleName");
            this.cbUpdateSoftware.Properties.AutoHeight = ((bool)(resources.GetObject("cbUpdateSoftware.Properties.AutoHeight")));
            this.cbUpdateSoftware.Properties.Caption = resources.GetString("cbUpdateSoftware.Properties.Caption");
            this.cbUpdateSoftware.Properties.DisplayValueChecked = resources.GetString("cbUpdateSoftware.Properties.DisplayValueChecked");
            this.cbUpdateSoftware.Properties.DisplayValueGrayed = resources.GetString("cbUpdateSoftware.Properties.DisplayValueGrayed");
            this.cbUpdateSoftware.Properties.DisplayValueUnchecked = resources.GetString("cbUpdateSoftware.Properties.DisplayValueUnchecked");
            this.cbUpdateSoftware.CheckedChanged += new System.EventHandler(this.cbUpdateSoftware_CheckedChanged);
            // 
            // pnlPreScan
            // 
            resources.ApplyResources(this.pnlPreScan, "pnlPreScan");
            this.pnlPreScan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPreScan.Controls.Add(this.labelControl6);
            this.pnlPreScan.Controls.Add(this.cbBypassThreatDBUpdateBeforeScan);
            this.pnlPreScan.Name = "pnlPreScan";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Name = "labelControl6";
            // 
            // cbBypassThreatDBUpdateBeforeScan
            // 
            resources.ApplyResources(this.cbBypassThreatDBUpdateBeforeScan, "cbBypassThreatDBUpdateBeforeScan");
            this.cbBypassThreatDBUpdateBeforeScan.AutoSizeInLayoutControl = true;
            this.cbBypassThreatDBUpdateBeforeScan.Name = "cbBypassThreatDBUpdateBeforeScan";
            this.cbBypassThreatDBUpdateBeforeScan.Properties.AccessibleDescription = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.AccessibleDescription");
            this.cbBypassThreatDBUpdateBeforeScan.Properties.AccessibleName = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.AccessibleName");
            this.cbBypassThreatDBUpdateBeforeScan.Properties.AutoHeight = ((bool)(resources.GetObject("cbBypassThreatDBUpdateBeforeScan.Properties.AutoHeight")));
            this.cbBypassThreatDBUpdateBeforeScan.Properties.Caption = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.Caption");
            this.cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueChecked = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueChecked");
            this.cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueGrayed = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueGrayed");
            this.cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueUnchecked = resources.GetString("cbBypassThreatDBUpdateBeforeScan.Properties.DisplayValueUnchecked");
            // 
            // pnlDefinitions
            // 
            resources.ApplyResources(this.pnlDefinitions, "pnlDefinitions");
            this.pnlDefinitions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDefinitions.Controls.Add(this.txtThreatPollInterval);
            this.pnlDefinitions.Controls.Add(this.labelControl4);
            this.pnlDefinitions.Controls.Add(this.cbUseSpursOnFail);
            this.pnlDefinitions.Controls.Add(this.cbUpdateDatabase);
            this.pnlDefinitions.Name = "pnlDefinitions";
            // 
            // txtThreatPollInterval
            // 
            resources.ApplyResources(this.txtThreatPollInterval, "txtThreatPollInterval");
            this.txtThreatPollInterval.Name = "txtThreatPollInterval";
            this.txtThreatPollInterval.Properties.AccessibleDescription = resources.GetString("txtThreatPollInterval.Properties.AccessibleDescription");
            this.txtThreatPollInterval.Properties.AccessibleName = resources.GetString("txtThreatPollInterval.Properties.AccessibleName");
            this.txtThreatPollInterval.Properties.AutoHeight = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.AutoHeight")));
            this.txtThreatPollInterval.Properties.IsFloatValue = false;
            this.txtThreatPollInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtThreatPollInterval.Properties.Mask.AutoComplete")));
            this.txtThreatPollInterval.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.Mask.BeepOnError")));
            this.txtThreatPollInterval.Properties.Mask.EditMask = resources.GetString("txtThreatPollInterval.Properties.Mask.EditMask");
            this.txtThreatPollInterval.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.Mask.IgnoreMaskBlank")));
            this.txtThreatPollInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtThreatPollInterval.Properties.Mask.MaskType")));
            this.txtThreatPollInterval.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtThreatPollInterval.Properties.Mask.PlaceHolder")));
            this.txtThreatPollInterval.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.Mask.SaveLiteral")));
            this.txtThreatPollInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.Mask.ShowPlaceHolders")));
            this.txtThreatPollInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtThreatPollInterval.Properties.MaxLength = 2;
            this.txtThreatPollInterval.Properties.MaxValue = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.txtThreatPollInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtThreatPollInterval.Properties.NullValuePrompt = resources.GetString("txtThreatPollInterval.Properties.NullValuePrompt");
            this.txtThreatPollInterval.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtThreatPollInterval.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
            this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
            this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
            this.labelControl4.Name = "labelControl4";
            // 
            // cbUseSpursOnFail
            // 
            resources.ApplyResources(this.cbUseSpursOnFail, "cbUseSpursOnFail");
            this.cbUseSpursOnFail.Name = "cbUseSpursOnFail";
            this.cbUseSpursOnFail.Properties.AccessibleDescription = resources.GetString("cbUseSpursOnFail.Properties.AccessibleDescription");
            this.cbUseSpursOnFail.Properties.AccessibleName = resources.GetString("cbUseSpursOnFail.Properties.AccessibleName");
            this.cbUseSpursOnFail.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseSpursOnFail.Properties.AutoHeight")));
            this.cbUseSpursOnFail.Properties.Caption = resources.GetString("cbUseSpursOnFail.Properties.Caption");
            this.cbUseSpursOnFail.Properties.DisplayValueChecked = resources.GetString("cbUseSpursOnFail.Properties.DisplayValueChecked");
            this.cbUseSpursOnFail.Properties.DisplayValueGrayed = resources.GetString("cbUseSpursOnFail.Properties.DisplayValueGrayed");
            this.cbUseSpursOnFail.Properties.DisplayValueUnchecked = resources.GetString("cbUseSpursOnFail.Properties.DisplayValueUnchecked");
            // 
            // cbUpdateDatabase
            // 
            resources.ApplyResources(this.cbUpdateDatabase, "cbUpdateDatabase");
            this.cbUpdateDatabase.AutoSizeInLayoutControl = true;
            this.cbUpdateDatabase.Name = "cbUpdateDatabase";
            this.cbUpdateDatabase.Properties.AccessibleDescription = resources.GetString("cbUpdateDatabase.Properties.AccessibleDescription");
            this.cbUpdateDatabase.Properties.AccessibleName = resources.GetString("cbUpdateDatabase.Properties.AccessibleName");
            this.cbUpdateDatabase.Properties.AutoHeight = ((bool)(resources.GetObject("cbUpdateDatabase.Properties.AutoHeight")));
            this.cbUpdateDatabase.Properties.Caption = resources.GetString("cbUpdateDatabase.Properties.Caption");
            this.cbUpdateDatabase.Properties.DisplayValueChecked = resources.GetString("cbUpdateDatabase.Properties.DisplayValueChecked");
            this.cbUpdateDatabase.Properties.DisplayValueGrayed = resources.GetString("cbUpdateDatabase.Properties.DisplayValueGrayed");
            this.cbUpdateDatabase.Properties.DisplayValueUnchecked = resources.GetString("cbUpdateDatabase.Properties.DisplayValueUnchecked");
            this.cbUpdateDatabase.CheckedChanged += new System.EventHandler(this.cbUpdateDatabase_CheckedChanged);
            // 
            // pnlAllUpdates
            // 
            resources.ApplyResources(this.pnlAllUpdates, "pnlAllUpdates");
            this.pnlAllUpdates.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAllUpdates.Controls.Add(this.txtChunkDelayInterval);
            this.pnlAllUpdates.Controls.Add(this.labelControl1);
            this.pnlAllUpdates.Controls.Add(this.labelControl2);
            this.pnlAllUpdates.Name = "pnlAllUpdates";
            // 
            // txtChunkDelayInterval
            // 
            resources.ApplyResources(this.txtChunkDelayInterval, "txtChunkDelayInterval");
            this.txtChunkDelayInterval.Name = "txtChunkDelayInterval";
            this.txtChunkDelayInterval.Properties.AccessibleDescription = resources.GetString("txtChunkDelayInterval.Properties.AccessibleDescription");
            this.txtChunkDelayInterval.Properties.AccessibleName = resources.GetString("txtChunkDelayInterval.Properties.AccessibleName");
            this.txtChunkDelayInterval.Properties.AutoHeight = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.AutoHeight")));
            this.txtChunkDelayInterval.Properties.IsFloatValue = false;
            this.txtChunkDelayInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.AutoComplete")));
            this.txtChunkDelayInterval.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.BeepOnError")));
            this.txtChunkDelayInterval.Properties.Mask.EditMask = resources.GetString("txtChunkDelayInterval.Properties.Mask.EditMask");
            this.txtChunkDelayInterval.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.IgnoreMaskBlank")));
            this.txtChunkDelayInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.MaskType")));
            this.txtChunkDelayInterval.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.PlaceHolder")));
            this.txtChunkDelayInterval.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.SaveLiteral")));
            this.txtChunkDelayInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.ShowPlaceHolders")));
            this.txtChunkDelayInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtChunkDelayInterval.Properties.MaxLength = 5;
            this.txtChunkDelayInterval.Properties.MaxValue = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.txtChunkDelayInterval.Properties.NullValuePrompt = resources.GetString("txtChunkDelayInterval.Properties.NullValuePrompt");
            this.txtChunkDelayInterval.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtChunkDelayInterval.Properties.NullValuePromptShowForEmptyValue")));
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // PC_Updates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAllUpdates);
            this.Controls.Add(this.pnlDefinitions);
            this.Controls.Add(this.pnlPreScan);
            this.Controls.Add(this.pnlSoftwareUpdates);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.ImageName = "AgentUpdate16";
            this.ImageNameSelected = "AgentUpdate16";
            this.Name = "PC_Updates";
            this.Load += new System.EventHandler(this.PC_Updates_Load);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pnlSoftwareUpdates, 0);
            this.Controls.SetChildIndex(this.pnlPreScan, 0);
            this.Controls.SetChildIndex(this.pnlDefinitions, 0);
            this.Controls.SetChildIndex(this.pnlAllUpdates, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSoftwareUpdates)).EndInit();
            this.pnlSoftwareUpdates.ResumeLayout(false);
            this.pnlSoftwareUpdates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseBetaAgents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoftwarePollInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateSoftware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPreScan)).EndInit();
            this.pnlPreScan.ResumeLayout(false);
            this.pnlPreScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBypassThreatDBUpdateBeforeScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDefinitions)).EndInit();
            this.pnlDefinitions.ResumeLayout(false);
            this.pnlDefinitions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThreatPollInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSpursOnFail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUpdateDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAllUpdates)).EndInit();
            this.pnlAllUpdates.ResumeLayout(false);
            this.pnlAllUpdates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChunkDelayInterval.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only the visibility of groupBox1 and groupBox3 changes at runtime. groupBox2 is also
        /// moved and brought to front on Mac.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.PanelControl pnlSoftwareUpdates;
        private DevExpress.XtraEditors.CheckEdit cbUseBetaAgents;
        /// <summary>
        /// Whole numbers from 1 to 72, at most 2 digits. Enabled only while cbUpdateSoftware is
        /// checked.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtSoftwarePollInterval;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit cbUpdateSoftware;
        private DevExpress.XtraEditors.PanelControl pnlPreScan;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit cbBypassThreatDBUpdateBeforeScan;
        private DevExpress.XtraEditors.PanelControl pnlDefinitions;
        /// <summary>
        /// Same limits as txtSoftwarePollInterval. Enabled only while cbUpdateDatabase is checked.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtThreatPollInterval;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Hidden for Mac policies but still loaded, saved and compared.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbUseSpursOnFail;
        private DevExpress.XtraEditors.CheckEdit cbUpdateDatabase;
        private DevExpress.XtraEditors.PanelControl pnlAllUpdates;
        /// <summary>
        /// MaxValue is 60000, and MaxLength 5 is the number of digits that value needs. This field
        /// has no checkbox tying its enabled state to anything.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtChunkDelayInterval;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        #endregion
    }
}
