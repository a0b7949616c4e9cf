namespace Enterprise.Console.UI.PolicyConfiguration.BrowserProtection
{
    partial class PC_WebTrafficProtection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_WebTrafficProtection));
            this.cbBlockThreats = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowConfigure = new DevExpress.XtraEditors.CheckEdit();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.grpConfigure = new System.Windows.Forms.GroupBox();
            this.lblBlockThreatsDesc = new System.Windows.Forms.Label();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBlockThreats.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowConfigure.Properties)).BeginInit();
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
            // cbBlockThreats
            // 
            resources.ApplyResources(this.cbBlockThreats, "cbBlockThreats");
            this.cbBlockThreats.AutoSizeInLayoutControl = true;
            this.cbBlockThreats.Name = "cbBlockThreats";
            this.cbBlockThreats.Properties.AutoWidth = true;
            this.cbBlockThreats.Properties.Caption = resources.GetString("cbBlockThreats.Properties.Caption");
            // 
            // cbAllowConfigure
            // 
            this.cbAllowConfigure.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.cbAllowConfigure, "cbAllowConfigure");
            this.cbAllowConfigure.Name = "cbAllowConfigure";
            this.cbAllowConfigure.Properties.AutoWidth = true;
            this.cbAllowConfigure.Properties.Caption = resources.GetString("cbAllowConfigure.Properties.Caption");
            this.cbAllowConfigure.CheckedChanged += new System.EventHandler(this.cbAllowConfigure_CheckedChanged);
            // 
            // lblSettings
            // 
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // grpConfigure
            // 
            resources.ApplyResources(this.grpConfigure, "grpConfigure");
            this.grpConfigure.Name = "grpConfigure";
            this.grpConfigure.TabStop = false;
            // 
            // lblBlockThreatsDesc
            // 
            resources.ApplyResources(this.lblBlockThreatsDesc, "lblBlockThreatsDesc");
            this.lblBlockThreatsDesc.Name = "lblBlockThreatsDesc";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // PC_WebTrafficProtection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblBlockThreatsDesc);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.cbBlockThreats);
            this.Controls.Add(this.grpConfigure);
            this.Controls.Add(this.cbAllowConfigure);
            this.ImageName = "WebTrafficProtection16";
            this.ImageNameSelected = "WebTrafficProtection16";
            this.Name = "PC_WebTrafficProtection";
            this.Load += new System.EventHandler(this.PC_UserInteraction_Load);
            this.Controls.SetChildIndex(this.cbAllowConfigure, 0);
            this.Controls.SetChildIndex(this.grpConfigure, 0);
            this.Controls.SetChildIndex(this.cbBlockThreats, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblBlockThreatsDesc, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBlockThreats.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowConfigure.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbBlockThreats;
        private DevExpress.XtraEditors.CheckEdit cbAllowConfigure;
        private DevExpress.XtraEditors.LabelControl lblSettings;
        private System.Windows.Forms.GroupBox grpConfigure;
        private System.Windows.Forms.Label lblBlockThreatsDesc;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
