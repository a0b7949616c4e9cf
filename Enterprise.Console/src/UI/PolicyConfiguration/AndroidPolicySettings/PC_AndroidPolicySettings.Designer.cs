namespace Enterprise.Console.UI.PolicyConfiguration.AndroidPolicySettings
{
    partial class PC_AndroidPolicySettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AndroidPolicySettings));
            this.cbScheduleScans = new DevExpress.XtraEditors.CheckEdit();
            this.rbDaily = new DevExpress.XtraEditors.CheckEdit();
            this.rbWeekly = new DevExpress.XtraEditors.CheckEdit();
            this.cbAutomaticallyScanAppsAfterInstall = new DevExpress.XtraEditors.CheckEdit();
            this.lblSiteServerSettings = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbArchiveAgentEventFiles = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheduleScans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyScanAppsAfterInstall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbArchiveAgentEventFiles.Properties)).BeginInit();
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
            // cbScheduleScans
            // 
            resources.ApplyResources(this.cbScheduleScans, "cbScheduleScans");
            this.cbScheduleScans.Name = "cbScheduleScans";
            this.cbScheduleScans.Properties.AutoWidth = true;
            this.cbScheduleScans.Properties.Caption = resources.GetString("cbScheduleScans.Properties.Caption");
            this.cbScheduleScans.CheckedChanged += new System.EventHandler(this.cbScheduleScans_CheckedChanged);
            // 
            // rbDaily
            // 
            resources.ApplyResources(this.rbDaily, "rbDaily");
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Properties.AutoWidth = true;
            this.rbDaily.Properties.Caption = resources.GetString("rbDaily.Properties.Caption");
            this.rbDaily.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDaily.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbDaily.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbDaily.Properties.RadioGroupIndex = 0;
            this.rbDaily.TabStop = false;
            // 
            // rbWeekly
            // 
            resources.ApplyResources(this.rbWeekly, "rbWeekly");
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Properties.AutoWidth = true;
            this.rbWeekly.Properties.Caption = resources.GetString("rbWeekly.Properties.Caption");
            this.rbWeekly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWeekly.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWeekly.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWeekly.Properties.RadioGroupIndex = 0;
            this.rbWeekly.TabStop = false;
            // 
            // cbAutomaticallyScanAppsAfterInstall
            // 
            resources.ApplyResources(this.cbAutomaticallyScanAppsAfterInstall, "cbAutomaticallyScanAppsAfterInstall");
            this.cbAutomaticallyScanAppsAfterInstall.Name = "cbAutomaticallyScanAppsAfterInstall";
            this.cbAutomaticallyScanAppsAfterInstall.Properties.Caption = resources.GetString("cbAutomaticallyScanAppsAfterInstall.Properties.Caption");
            // 
            // lblSiteServerSettings
            // 
            this.lblSiteServerSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSiteServerSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSiteServerSettings, "lblSiteServerSettings");
            this.lblSiteServerSettings.Name = "lblSiteServerSettings";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbArchiveAgentEventFiles
            // 
            resources.ApplyResources(this.cbArchiveAgentEventFiles, "cbArchiveAgentEventFiles");
            this.cbArchiveAgentEventFiles.Name = "cbArchiveAgentEventFiles";
            this.cbArchiveAgentEventFiles.Properties.Caption = resources.GetString("cbArchiveAgentEventFiles.Properties.Caption");
            // 
            // PC_AndroidPolicySettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSiteServerSettings);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbArchiveAgentEventFiles);
            this.Controls.Add(this.cbAutomaticallyScanAppsAfterInstall);
            this.Controls.Add(this.rbWeekly);
            this.Controls.Add(this.cbScheduleScans);
            this.Controls.Add(this.rbDaily);
            this.ImageName = "MobileDeviceManagement16";
            this.ImageNameSelected = "MobileDeviceManagement16";
            this.Name = "PC_AndroidPolicySettings";
            this.Load += new System.EventHandler(this.PC_AndroidPolicySettings_Load);
            this.Controls.SetChildIndex(this.rbDaily, 0);
            this.Controls.SetChildIndex(this.cbScheduleScans, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.rbWeekly, 0);
            this.Controls.SetChildIndex(this.cbAutomaticallyScanAppsAfterInstall, 0);
            this.Controls.SetChildIndex(this.cbArchiveAgentEventFiles, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblSiteServerSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScheduleScans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDaily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWeekly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutomaticallyScanAppsAfterInstall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbArchiveAgentEventFiles.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbScheduleScans;
        private DevExpress.XtraEditors.CheckEdit rbDaily;
        private DevExpress.XtraEditors.CheckEdit rbWeekly;
        private DevExpress.XtraEditors.CheckEdit cbAutomaticallyScanAppsAfterInstall;
        private DevExpress.XtraEditors.LabelControl lblSiteServerSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CheckEdit cbArchiveAgentEventFiles;
    }
}
