namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    partial class PC_AdvancedFirewallSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AdvancedFirewallSettings));
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            this.cbBootTimeProtectionEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbHIPSEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbLogCodeInjectionAttempts = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBootTimeProtectionEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHIPSEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogCodeInjectionAttempts.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32.Properties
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
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblSettings.Appearance.DisabledImage")));
            this.lblSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSettings.Appearance.Font")));
            this.lblSettings.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblSettings.Appearance.GradientMode")));
            this.lblSettings.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblSettings.Appearance.HoverImage")));
            this.lblSettings.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSettings.Appearance.Image")));
            this.lblSettings.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblSettings.Appearance.PressedImage")));
            this.lblSettings.Name = "lblSettings";
            // 
            // cbBootTimeProtectionEnabled
            // 
            resources.ApplyResources(this.cbBootTimeProtectionEnabled, "cbBootTimeProtectionEnabled");
            this.cbBootTimeProtectionEnabled.Name = "cbBootTimeProtectionEnabled";
            this.cbBootTimeProtectionEnabled.Properties.AccessibleDescription = resources.GetString("cbBootTimeProtectionEnabled.Properties.AccessibleDescription");
            this.cbBootTimeProtectionEnabled.Properties.AccessibleName = resources.GetString("cbBootTimeProtectionEnabled.Properties.AccessibleName");
            this.cbBootTimeProtectionEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("cbBootTimeProtectionEnabled.Properties.AutoHeight")));
            this.cbBootTimeProtectionEnabled.Properties.Caption = resources.GetString("cbBootTimeProtectionEnabled.Properties.Caption");
            this.cbBootTimeProtectionEnabled.Properties.DisplayValueChecked = resources.GetString("cbBootTimeProtectionEnabled.Properties.DisplayValueChecked");
            this.cbBootTimeProtectionEnabled.Properties.DisplayValueGrayed = resources.GetString("cbBootTimeProtectionEnabled.Properties.DisplayValueGrayed");
            this.cbBootTimeProtectionEnabled.Properties.DisplayValueUnchecked = resources.GetString("cbBootTimeProtectionEnabled.Properties.DisplayValueUnchecked");
            // 
            // cbHIPSEnabled
            // 
            resources.ApplyResources(this.cbHIPSEnabled, "cbHIPSEnabled");
            this.cbHIPSEnabled.Name = "cbHIPSEnabled";
            this.cbHIPSEnabled.Properties.AccessibleDescription = resources.GetString("cbHIPSEnabled.Properties.AccessibleDescription");
            this.cbHIPSEnabled.Properties.AccessibleName = resources.GetString("cbHIPSEnabled.Properties.AccessibleName");
            this.cbHIPSEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("cbHIPSEnabled.Properties.AutoHeight")));
            this.cbHIPSEnabled.Properties.Caption = resources.GetString("cbHIPSEnabled.Properties.Caption");
            this.cbHIPSEnabled.Properties.DisplayValueChecked = resources.GetString("cbHIPSEnabled.Properties.DisplayValueChecked");
            this.cbHIPSEnabled.Properties.DisplayValueGrayed = resources.GetString("cbHIPSEnabled.Properties.DisplayValueGrayed");
            this.cbHIPSEnabled.Properties.DisplayValueUnchecked = resources.GetString("cbHIPSEnabled.Properties.DisplayValueUnchecked");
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
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cbLogCodeInjectionAttempts
            // 
            resources.ApplyResources(this.cbLogCodeInjectionAttempts, "cbLogCodeInjectionAttempts");
            this.cbLogCodeInjectionAttempts.Name = "cbLogCodeInjectionAttempts";
            this.cbLogCodeInjectionAttempts.Properties.AccessibleDescription = resources.GetString("cbLogCodeInjectionAttempts.Properties.AccessibleDescription");
            this.cbLogCodeInjectionAttempts.Properties.AccessibleName = resources.GetString("cbLogCodeInjectionAttempts.Properties.AccessibleName");
            this.cbLogCodeInjectionAttempts.Properties.AutoHeight = ((bool)(resources.GetObject("cbLogCodeInjectionAttempts.Properties.AutoHeight")));
            this.cbLogCodeInjectionAttempts.Properties.Caption = resources.GetString("cbLogCodeInjectionAttempts.Properties.Caption");
            this.cbLogCodeInjectionAttempts.Properties.DisplayValueChecked = resources.GetString("cbLogCodeInjectionAttempts.Properties.DisplayValueChecked");
            this.cbLogCodeInjectionAttempts.Properties.DisplayValueGrayed = resources.GetString("cbLogCodeInjectionAttempts.Properties.DisplayValueGrayed");
            this.cbLogCodeInjectionAttempts.Properties.DisplayValueUnchecked = resources.GetString("cbLogCodeInjectionAttempts.Properties.DisplayValueUnchecked");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbLogCodeInjectionAttempts);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cbBootTimeProtectionEnabled);
            this.Controls.Add(this.cbHIPSEnabled);
            this.Controls.Add(this.lblSettings);
            this.ImageName = "AdvancedFirewallProtection16";
            this.ImageNameSelected = "AdvancedFirewallProtection16";
            this.Name = "PC_AdvancedFirewallSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_WebFiltering_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_AdvancedFirewallSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cbHIPSEnabled, 0);
            this.Controls.SetChildIndex(this.cbBootTimeProtectionEnabled, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cbLogCodeInjectionAttempts, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBootTimeProtectionEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHIPSEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogCodeInjectionAttempts.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSettings;
        private DevExpress.XtraEditors.CheckEdit cbBootTimeProtectionEnabled;
        private DevExpress.XtraEditors.CheckEdit cbHIPSEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.CheckEdit cbLogCodeInjectionAttempts;
    }
}
