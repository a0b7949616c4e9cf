namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    partial class PC_UserInteraction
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_UserInteraction));
            this.cbShowIcon = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowManualScan = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowAbortRunningScan = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowManageScanHistory = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUserToManageQuarantine = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUserToManuallyAddKnownTraces = new DevExpress.XtraEditors.CheckEdit();
            this.cbHideARP = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpHideARP = new System.Windows.Forms.GroupBox();
            this.lblHideARP = new DevExpress.XtraEditors.LabelControl();
            this.cbAllowUserToDispositionUserManagedScans = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUserToManageScanSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.cbEnableAPPU = new DevExpress.XtraEditors.CheckEdit();
            this.txtPasswordProtectAgentUninstall = new DevExpress.XtraEditors.TextEdit();
            this.cbShowPassword = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowUserToOpenZENVIVIO = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowManualScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowAbortRunningScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowManageScanHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManageQuarantine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManuallyAddKnownTraces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideARP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToDispositionUserManagedScans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManageScanSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAPPU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordProtectAgentUninstall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToOpenZENVIVIO.Properties)).BeginInit();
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
            // cbShowIcon
            // 
            resources.ApplyResources(this.cbShowIcon, "cbShowIcon");
            this.cbShowIcon.AutoSizeInLayoutControl = true;
            this.cbShowIcon.Name = "cbShowIcon";
            this.cbShowIcon.Properties.AutoWidth = true;
            this.cbShowIcon.Properties.Caption = resources.GetString("cbShowIcon.Properties.Caption");
            this.cbShowIcon.CheckedChanged += new System.EventHandler(this.cbShowIcon_CheckedChanged);
            // 
            // cbAllowManualScan
            // 
            this.cbAllowManualScan.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowManualScan, "cbAllowManualScan");
            this.cbAllowManualScan.Name = "cbAllowManualScan";
            this.cbAllowManualScan.Properties.AutoWidth = true;
            this.cbAllowManualScan.Properties.Caption = resources.GetString("cbAllowManualScan.Properties.Caption");
            // 
            // cbAllowAbortRunningScan
            // 
            this.cbAllowAbortRunningScan.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowAbortRunningScan, "cbAllowAbortRunningScan");
            this.cbAllowAbortRunningScan.Name = "cbAllowAbortRunningScan";
            this.cbAllowAbortRunningScan.Properties.AutoWidth = true;
            this.cbAllowAbortRunningScan.Properties.Caption = resources.GetString("cbAllowAbortRunningScan.Properties.Caption");
            // 
            // cbAllowManageScanHistory
            // 
            this.cbAllowManageScanHistory.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowManageScanHistory, "cbAllowManageScanHistory");
            this.cbAllowManageScanHistory.Name = "cbAllowManageScanHistory";
            this.cbAllowManageScanHistory.Properties.AutoWidth = true;
            this.cbAllowManageScanHistory.Properties.Caption = resources.GetString("cbAllowManageScanHistory.Properties.Caption");
            // 
            // cbAllowUserToManageQuarantine
            // 
            this.cbAllowUserToManageQuarantine.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowUserToManageQuarantine, "cbAllowUserToManageQuarantine");
            this.cbAllowUserToManageQuarantine.Name = "cbAllowUserToManageQuarantine";
            this.cbAllowUserToManageQuarantine.Properties.AutoWidth = true;
            this.cbAllowUserToManageQuarantine.Properties.Caption = resources.GetString("cbAllowUserToManageQuarantine.Properties.Caption");
            // 
            // cbAllowUserToManuallyAddKnownTraces
            // 
            this.cbAllowUserToManuallyAddKnownTraces.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowUserToManuallyAddKnownTraces, "cbAllowUserToManuallyAddKnownTraces");
            this.cbAllowUserToManuallyAddKnownTraces.Name = "cbAllowUserToManuallyAddKnownTraces";
            this.cbAllowUserToManuallyAddKnownTraces.Properties.AutoWidth = true;
            this.cbAllowUserToManuallyAddKnownTraces.Properties.Caption = resources.GetString("cbAllowUserToManuallyAddKnownTraces.Properties.Caption");
            // 
            // cbHideARP
            // 
            this.cbHideARP.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbHideARP, "cbHideARP");
            this.cbHideARP.Name = "cbHideARP";
            this.cbHideARP.Properties.AutoWidth = true;
            this.cbHideARP.Properties.Caption = resources.GetString("cbHideARP.Properties.Caption");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // grpHideARP
            // 
            resources.ApplyResources(this.grpHideARP, "grpHideARP");
            this.grpHideARP.Name = "grpHideARP";
            this.grpHideARP.TabStop = false;
            // 
            // lblHideARP
            // 
            this.lblHideARP.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHideARP.Appearance.Font")));
            resources.ApplyResources(this.lblHideARP, "lblHideARP");
            this.lblHideARP.Name = "lblHideARP";
            // 
            // cbAllowUserToDispositionUserManagedScans
            // 
            this.cbAllowUserToDispositionUserManagedScans.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowUserToDispositionUserManagedScans, "cbAllowUserToDispositionUserManagedScans");
            this.cbAllowUserToDispositionUserManagedScans.Name = "cbAllowUserToDispositionUserManagedScans";
            this.cbAllowUserToDispositionUserManagedScans.Properties.AutoWidth = true;
            this.cbAllowUserToDispositionUserManagedScans.Properties.Caption = resources.GetString("cbAllowUserToDispositionUserManagedScans.Properties.Caption");
            // 
            // cbAllowUserToManageScanSchedule
            // 
            this.cbAllowUserToManageScanSchedule.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowUserToManageScanSchedule, "cbAllowUserToManageScanSchedule");
            this.cbAllowUserToManageScanSchedule.Name = "cbAllowUserToManageScanSchedule";
            this.cbAllowUserToManageScanSchedule.Properties.AutoWidth = true;
            this.cbAllowUserToManageScanSchedule.Properties.Caption = resources.GetString("cbAllowUserToManageScanSchedule.Properties.Caption");
            // 
            // cbEnableAPPU
            // 
            this.cbEnableAPPU.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbEnableAPPU, "cbEnableAPPU");
            this.cbEnableAPPU.Name = "cbEnableAPPU";
            this.cbEnableAPPU.Properties.AutoWidth = true;
            this.cbEnableAPPU.Properties.Caption = resources.GetString("cbEnableAPPU.Properties.Caption");
            this.cbEnableAPPU.CheckedChanged += new System.EventHandler(this.cbEnableAPPU_CheckedChanged);
            this.cbEnableAPPU.CheckStateChanged += new System.EventHandler(this.cbShowIcon_CheckedChanged);
            // 
            // txtPasswordProtectAgentUninstall
            // 
            resources.ApplyResources(this.txtPasswordProtectAgentUninstall, "txtPasswordProtectAgentUninstall");
            this.txtPasswordProtectAgentUninstall.Name = "txtPasswordProtectAgentUninstall";
            this.txtPasswordProtectAgentUninstall.Properties.Mask.EditMask = resources.GetString("txtPasswordProtectAgentUninstall.Properties.Mask.EditMask");
            this.txtPasswordProtectAgentUninstall.Properties.MaxLength = 128;
            this.txtPasswordProtectAgentUninstall.Properties.NullValuePrompt = resources.GetString("txtPasswordProtectAgentUninstall.Properties.NullValuePrompt");
            // 
            // cbShowPassword
            // 
            this.cbShowPassword.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbShowPassword, "cbShowPassword");
            this.cbShowPassword.Name = "cbShowPassword";
            this.cbShowPassword.Properties.AutoWidth = true;
            this.cbShowPassword.Properties.Caption = resources.GetString("cbShowPassword.Properties.Caption");
            this.cbShowPassword.CheckedChanged += new System.EventHandler(this.cbShowPassword_CheckedChanged);
            // 
            // cbAllowUserToOpenZENVIVIO
            // 
            this.cbAllowUserToOpenZENVIVIO.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowUserToOpenZENVIVIO, "cbAllowUserToOpenZENVIVIO");
            this.cbAllowUserToOpenZENVIVIO.Name = "cbAllowUserToOpenZENVIVIO";
            this.cbAllowUserToOpenZENVIVIO.Properties.AutoWidth = true;
            this.cbAllowUserToOpenZENVIVIO.Properties.Caption = resources.GetString("cbAllowUserToOpenZENVIVIO.Properties.Caption");
            // 
            // PC_UserInteraction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAllowUserToOpenZENVIVIO);
            this.Controls.Add(this.cbShowPassword);
            this.Controls.Add(this.txtPasswordProtectAgentUninstall);
            this.Controls.Add(this.cbEnableAPPU);
            this.Controls.Add(this.cbAllowUserToDispositionUserManagedScans);
            this.Controls.Add(this.cbAllowUserToManageScanSchedule);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbAllowAbortRunningScan);
            this.Controls.Add(this.cbAllowUserToManuallyAddKnownTraces);
            this.Controls.Add(this.cbShowIcon);
            this.Controls.Add(this.cbAllowUserToManageQuarantine);
            this.Controls.Add(this.cbAllowManageScanHistory);
            this.Controls.Add(this.cbAllowManualScan);
            this.Controls.Add(this.grpHideARP);
            this.Controls.Add(this.lblHideARP);
            this.Controls.Add(this.cbHideARP);
            this.ImageName = "UserInteraction16";
            this.ImageNameSelected = "UserInteraction16";
            this.Name = "PC_UserInteraction";
            this.Load += new System.EventHandler(this.PC_UserInteraction_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_UserInteraction_VisibleChanged);
            this.Controls.SetChildIndex(this.cbHideARP, 0);
            this.Controls.SetChildIndex(this.lblHideARP, 0);
            this.Controls.SetChildIndex(this.grpHideARP, 0);
            this.Controls.SetChildIndex(this.cbAllowManualScan, 0);
            this.Controls.SetChildIndex(this.cbAllowManageScanHistory, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToManageQuarantine, 0);
            this.Controls.SetChildIndex(this.cbShowIcon, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToManuallyAddKnownTraces, 0);
            this.Controls.SetChildIndex(this.cbAllowAbortRunningScan, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToManageScanSchedule, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToDispositionUserManagedScans, 0);
            this.Controls.SetChildIndex(this.cbEnableAPPU, 0);
            this.Controls.SetChildIndex(this.txtPasswordProtectAgentUninstall, 0);
            this.Controls.SetChildIndex(this.cbShowPassword, 0);
            this.Controls.SetChildIndex(this.cbAllowUserToOpenZENVIVIO, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowManualScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowAbortRunningScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowManageScanHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManageQuarantine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManuallyAddKnownTraces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideARP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToDispositionUserManagedScans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToManageScanSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableAPPU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordProtectAgentUninstall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUserToOpenZENVIVIO.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbShowIcon;
        private DevExpress.XtraEditors.CheckEdit cbAllowManualScan;
        private DevExpress.XtraEditors.CheckEdit cbAllowAbortRunningScan;
        private DevExpress.XtraEditors.CheckEdit cbAllowManageScanHistory;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToManageQuarantine;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToManuallyAddKnownTraces;
        private DevExpress.XtraEditors.CheckEdit cbHideARP;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox grpHideARP;
        private DevExpress.XtraEditors.LabelControl lblHideARP;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToDispositionUserManagedScans;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToManageScanSchedule;
        private DevExpress.XtraEditors.CheckEdit cbEnableAPPU;
        private DevExpress.XtraEditors.TextEdit txtPasswordProtectAgentUninstall;
        private DevExpress.XtraEditors.CheckEdit cbShowPassword;
        private DevExpress.XtraEditors.CheckEdit cbAllowUserToOpenZENVIVIO;
    }
}
