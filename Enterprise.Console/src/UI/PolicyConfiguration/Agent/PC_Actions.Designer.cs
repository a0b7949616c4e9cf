namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    partial class PC_Actions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_Actions));
            this.pnlOperatingSystem = new DevExpress.XtraEditors.PanelControl();
            this.cbIntegrateAgentWithWSC = new DevExpress.XtraEditors.CheckEdit();
            this.cbDisableWindowsDefender = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableNTEventLogging = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlDataRetention = new DevExpress.XtraEditors.PanelControl();
            this.txtScanHistoryPurgeDays = new DevExpress.XtraEditors.SpinEdit();
            this.txtQuarantinePurgeDays = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbQuarantinePurgeEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOperatingSystem)).BeginInit();
            this.pnlOperatingSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntegrateAgentWithWSC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableWindowsDefender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableNTEventLogging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataRetention)).BeginInit();
            this.pnlDataRetention.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanHistoryPurgeDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuarantinePurgeDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQuarantinePurgeEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // pnlOperatingSystem
            // 
            this.pnlOperatingSystem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOperatingSystem.Controls.Add(this.cbIntegrateAgentWithWSC);
            this.pnlOperatingSystem.Controls.Add(this.cbDisableWindowsDefender);
            this.pnlOperatingSystem.Controls.Add(this.cbEnableNTEventLogging);
            this.pnlOperatingSystem.Controls.Add(this.labelControl1);
            this.pnlOperatingSystem.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.pnlOperatingSystem, "pnlOperatingSystem");
            this.pnlOperatingSystem.Name = "pnlOperatingSystem";
            // 
            // cbIntegrateAgentWithWSC
            // 
            resources.ApplyResources(this.cbIntegrateAgentWithWSC, "cbIntegrateAgentWithWSC");
            this.cbIntegrateAgentWithWSC.Name = "cbIntegrateAgentWithWSC";
            this.cbIntegrateAgentWithWSC.Properties.Caption = resources.GetString("cbIntegrateAgentWithWSC.Properties.Caption");
            // 
            // cbDisableWindowsDefender
            // 
            resources.ApplyResources(this.cbDisableWindowsDefender, "cbDisableWindowsDefender");
            this.cbDisableWindowsDefender.Name = "cbDisableWindowsDefender";
            this.cbDisableWindowsDefender.Properties.Caption = resources.GetString("cbDisableWindowsDefender.Properties.Caption");
            // 
            // cbEnableNTEventLogging
            // 
            resources.ApplyResources(this.cbEnableNTEventLogging, "cbEnableNTEventLogging");
            this.cbEnableNTEventLogging.Name = "cbEnableNTEventLogging";
            this.cbEnableNTEventLogging.Properties.Caption = resources.GetString("cbEnableNTEventLogging.Properties.Caption");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlDataRetention
            // 
            this.pnlDataRetention.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDataRetention.Controls.Add(this.txtScanHistoryPurgeDays);
            this.pnlDataRetention.Controls.Add(this.txtQuarantinePurgeDays);
            this.pnlDataRetention.Controls.Add(this.labelControl11);
            this.pnlDataRetention.Controls.Add(this.labelControl8);
            this.pnlDataRetention.Controls.Add(this.cbQuarantinePurgeEnabled);
            resources.ApplyResources(this.pnlDataRetention, "pnlDataRetention");
            this.pnlDataRetention.Name = "pnlDataRetention";
            // 
            // txtScanHistoryPurgeDays
            // 
            resources.ApplyResources(this.txtScanHistoryPurgeDays, "txtScanHistoryPurgeDays");
            this.txtScanHistoryPurgeDays.Name = "txtScanHistoryPurgeDays";
            this.txtScanHistoryPurgeDays.Properties.IsFloatValue = false;
            this.txtScanHistoryPurgeDays.Properties.Mask.EditMask = resources.GetString("txtScanHistoryPurgeDays.Properties.Mask.EditMask");
            this.txtScanHistoryPurgeDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtScanHistoryPurgeDays.Properties.Mask.MaskType")));
            this.txtScanHistoryPurgeDays.Properties.MaxLength = 3;
            this.txtScanHistoryPurgeDays.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtScanHistoryPurgeDays.Properties.NullValuePrompt = resources.GetString("txtScanHistoryPurgeDays.Properties.NullValuePrompt");
            // 
            // txtQuarantinePurgeDays
            // 
            resources.ApplyResources(this.txtQuarantinePurgeDays, "txtQuarantinePurgeDays");
            this.txtQuarantinePurgeDays.Name = "txtQuarantinePurgeDays";
            this.txtQuarantinePurgeDays.Properties.IsFloatValue = false;
            this.txtQuarantinePurgeDays.Properties.Mask.EditMask = resources.GetString("txtQuarantinePurgeDays.Properties.Mask.EditMask");
            this.txtQuarantinePurgeDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtQuarantinePurgeDays.Properties.Mask.MaskType")));
            this.txtQuarantinePurgeDays.Properties.MaxLength = 3;
            this.txtQuarantinePurgeDays.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtQuarantinePurgeDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQuarantinePurgeDays.Properties.NullValuePrompt = resources.GetString("txtQuarantinePurgeDays.Properties.NullValuePrompt");
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // cbQuarantinePurgeEnabled
            // 
            resources.ApplyResources(this.cbQuarantinePurgeEnabled, "cbQuarantinePurgeEnabled");
            this.cbQuarantinePurgeEnabled.Name = "cbQuarantinePurgeEnabled";
            this.cbQuarantinePurgeEnabled.Properties.Caption = resources.GetString("cbQuarantinePurgeEnabled.Properties.Caption");
            this.cbQuarantinePurgeEnabled.CheckedChanged += new System.EventHandler(this.cbQuarantinePurgeEnabled_CheckedChanged);
            // 
            // PC_Actions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDataRetention);
            this.Controls.Add(this.pnlOperatingSystem);
            this.ImageName = "AgentSettings16";
            this.ImageNameSelected = "AgentSettings16";
            this.Name = "PC_Actions";
            this.Load += new System.EventHandler(this.Actions_Load);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pnlOperatingSystem, 0);
            this.Controls.SetChildIndex(this.pnlDataRetention, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOperatingSystem)).EndInit();
            this.pnlOperatingSystem.ResumeLayout(false);
            this.pnlOperatingSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntegrateAgentWithWSC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDisableWindowsDefender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableNTEventLogging.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDataRetention)).EndInit();
            this.pnlDataRetention.ResumeLayout(false);
            this.pnlDataRetention.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanHistoryPurgeDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuarantinePurgeDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQuarantinePurgeEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlOperatingSystem;
        private DevExpress.XtraEditors.CheckEdit cbIntegrateAgentWithWSC;
        private DevExpress.XtraEditors.CheckEdit cbDisableWindowsDefender;
        private DevExpress.XtraEditors.CheckEdit cbEnableNTEventLogging;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.PanelControl pnlDataRetention;
        private DevExpress.XtraEditors.SpinEdit txtScanHistoryPurgeDays;
        private DevExpress.XtraEditors.SpinEdit txtQuarantinePurgeDays;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit cbQuarantinePurgeEnabled;
    }
}
