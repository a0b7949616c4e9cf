namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    partial class PC_APUnknownPrograms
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.UI.PolicyConfiguration.ActiveProtection.PC_APUnknownPrograms));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbPromptForActionOnSuspiciousFile = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rbHigh = new DevExpress.XtraEditors.CheckEdit();
            this.rbCustom = new DevExpress.XtraEditors.CheckEdit();
            this.rbLow = new DevExpress.XtraEditors.CheckEdit();
            this.rbMedium = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.linkRecommended = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btnMonitorSettings = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSettings = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPromptForActionOnSuspiciousFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMedium.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkRecommended.Properties)).BeginInit();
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // cbPromptForActionOnSuspiciousFile
            // 
            resources.ApplyResources(this.cbPromptForActionOnSuspiciousFile, "cbPromptForActionOnSuspiciousFile");
            this.cbPromptForActionOnSuspiciousFile.Name = "cbPromptForActionOnSuspiciousFile";
            this.cbPromptForActionOnSuspiciousFile.Properties.AccessibleDescription = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.AccessibleDescription");
            this.cbPromptForActionOnSuspiciousFile.Properties.AccessibleName = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.AccessibleName");
            this.cbPromptForActionOnSuspiciousFile.Properties.AutoHeight = ((bool)(resources.GetObject("cbPromptForActionOnSuspiciousFile.Properties.AutoHeight")));
            this.cbPromptForActionOnSuspiciousFile.Properties.Caption = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.Caption");
            this.cbPromptForActionOnSuspiciousFile.Properties.DisplayValueChecked = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.DisplayValueChecked");
            this.cbPromptForActionOnSuspiciousFile.Properties.DisplayValueGrayed = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.DisplayValueGrayed");
            this.cbPromptForActionOnSuspiciousFile.Properties.DisplayValueUnchecked = resources.GetString("cbPromptForActionOnSuspiciousFile.Properties.DisplayValueUnchecked");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.DisabledImage")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl3.Appearance.GradientMode")));
            this.labelControl3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.HoverImage")));
            this.labelControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.Image")));
            this.labelControl3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl3.Appearance.PressedImage")));
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.DisabledImage")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.HoverImage")));
            this.labelControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.Image")));
            this.labelControl4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl4.Appearance.PressedImage")));
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Name = "labelControl5";
            // 
            // rbHigh
            // 
            resources.ApplyResources(this.rbHigh, "rbHigh");
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Properties.AccessibleDescription = resources.GetString("rbHigh.Properties.AccessibleDescription");
            this.rbHigh.Properties.AccessibleName = resources.GetString("rbHigh.Properties.AccessibleName");
            this.rbHigh.Properties.AutoHeight = ((bool)(resources.GetObject("rbHigh.Properties.AutoHeight")));
            this.rbHigh.Properties.Caption = resources.GetString("rbHigh.Properties.Caption");
            this.rbHigh.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbHigh.Properties.DisplayValueChecked = resources.GetString("rbHigh.Properties.DisplayValueChecked");
            this.rbHigh.Properties.DisplayValueGrayed = resources.GetString("rbHigh.Properties.DisplayValueGrayed");
            this.rbHigh.Properties.DisplayValueUnchecked = resources.GetString("rbHigh.Properties.DisplayValueUnchecked");
            this.rbHigh.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbHigh.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbHigh.Properties.RadioGroupIndex = 0;
            this.rbHigh.TabStop = false;
            this.rbHigh.CheckedChanged += new System.EventHandler(this.rbHigh_CheckedChanged);
            // 
            // rbCustom
            // 
            resources.ApplyResources(this.rbCustom, "rbCustom");
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Properties.AccessibleDescription = resources.GetString("rbCustom.Properties.AccessibleDescription");
            this.rbCustom.Properties.AccessibleName = resources.GetString("rbCustom.Properties.AccessibleName");
            this.rbCustom.Properties.AutoHeight = ((bool)(resources.GetObject("rbCustom.Properties.AutoHeight")));
            this.rbCustom.Properties.Caption = resources.GetString("rbCustom.Properties.Caption");
            this.rbCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbCustom.Properties.DisplayValueChecked = resources.GetString("rbCustom.Properties.DisplayValueChecked");
            this.rbCustom.Properties.DisplayValueGrayed = resources.GetString("rbCustom.Properties.DisplayValueGrayed");
            this.rbCustom.Properties.DisplayValueUnchecked = resources.GetString("rbCustom.Properties.DisplayValueUnchecked");
            this.rbCustom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbCustom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbCustom.Properties.RadioGroupIndex = 0;
            this.rbCustom.TabStop = false;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
            // 
            // rbLow
            // 
            resources.ApplyResources(this.rbLow, "rbLow");
            this.rbLow.Name = "rbLow";
            this.rbLow.Properties.AccessibleDescription = resources.GetString("rbLow.Properties.AccessibleDescription");
            this.rbLow.Properties.AccessibleName = resources.GetString("rbLow.Properties.AccessibleName");
            this.rbLow.Properties.AutoHeight = ((bool)(resources.GetObject("rbLow.Properties.AutoHeight")));
            this.rbLow.Properties.Caption = resources.GetString("rbLow.Properties.Caption");
            this.rbLow.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbLow.Properties.DisplayValueChecked = resources.GetString("rbLow.Properties.DisplayValueChecked");
            this.rbLow.Properties.DisplayValueGrayed = resources.GetString("rbLow.Properties.DisplayValueGrayed");
            this.rbLow.Properties.DisplayValueUnchecked = resources.GetString("rbLow.Properties.DisplayValueUnchecked");
            this.rbLow.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbLow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbLow.Properties.RadioGroupIndex = 0;
            this.rbLow.TabStop = false;
            this.rbLow.CheckedChanged += new System.EventHandler(this.rbLow_CheckedChanged);
            // 
            // rbMedium
            // 
            resources.ApplyResources(this.rbMedium, "rbMedium");
            this.rbMedium.Name = "rbMedium";
            this.rbMedium.Properties.AccessibleDescription = resources.GetString("rbMedium.Properties.AccessibleDescription");
            this.rbMedium.Properties.AccessibleName = resources.GetString("rbMedium.Properties.AccessibleName");
            this.rbMedium.Properties.AutoHeight = ((bool)(resources.GetObject("rbMedium.Properties.AutoHeight")));
            this.rbMedium.Properties.Caption = resources.GetString("rbMedium.Properties.Caption");
            this.rbMedium.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMedium.Properties.DisplayValueChecked = resources.GetString("rbMedium.Properties.DisplayValueChecked");
            this.rbMedium.Properties.DisplayValueGrayed = resources.GetString("rbMedium.Properties.DisplayValueGrayed");
            this.rbMedium.Properties.DisplayValueUnchecked = resources.GetString("rbMedium.Properties.DisplayValueUnchecked");
            this.rbMedium.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbMedium.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbMedium.Properties.RadioGroupIndex = 0;
            this.rbMedium.TabStop = false;
            this.rbMedium.CheckedChanged += new System.EventHandler(this.rbMedium_CheckedChanged);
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
            // linkRecommended
            // 
            resources.ApplyResources(this.linkRecommended, "linkRecommended");
            this.linkRecommended.Name = "linkRecommended";
            this.linkRecommended.Properties.AccessibleDescription = resources.GetString("linkRecommended.Properties.AccessibleDescription");
            this.linkRecommended.Properties.AccessibleName = resources.GetString("linkRecommended.Properties.AccessibleName");
            this.linkRecommended.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("linkRecommended.Properties.Appearance.BackColor")));
            this.linkRecommended.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("linkRecommended.Properties.Appearance.GradientMode")));
            this.linkRecommended.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("linkRecommended.Properties.Appearance.Image")));
            this.linkRecommended.Properties.Appearance.Options.UseBackColor = true;
            this.linkRecommended.Properties.AutoHeight = ((bool)(resources.GetObject("linkRecommended.Properties.AutoHeight")));
            this.linkRecommended.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkRecommended.Properties.Caption = resources.GetString("linkRecommended.Properties.Caption");
            this.linkRecommended.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("linkRecommended.Properties.Mask.AutoComplete")));
            this.linkRecommended.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("linkRecommended.Properties.Mask.BeepOnError")));
            this.linkRecommended.Properties.Mask.EditMask = resources.GetString("linkRecommended.Properties.Mask.EditMask");
            this.linkRecommended.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("linkRecommended.Properties.Mask.IgnoreMaskBlank")));
            this.linkRecommended.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("linkRecommended.Properties.Mask.MaskType")));
            this.linkRecommended.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("linkRecommended.Properties.Mask.PlaceHolder")));
            this.linkRecommended.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("linkRecommended.Properties.Mask.SaveLiteral")));
            this.linkRecommended.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("linkRecommended.Properties.Mask.ShowPlaceHolders")));
            this.linkRecommended.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("linkRecommended.Properties.Mask.UseMaskAsDisplayFormat")));
            this.linkRecommended.Properties.NullValuePrompt = resources.GetString("linkRecommended.Properties.NullValuePrompt");
            this.linkRecommended.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("linkRecommended.Properties.NullValuePromptShowForEmptyValue")));
            this.linkRecommended.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkRecommended_OpenLink);
            // 
            // btnMonitorSettings
            // 
            resources.ApplyResources(this.btnMonitorSettings, "btnMonitorSettings");
            this.btnMonitorSettings.Name = "btnMonitorSettings";
            this.btnMonitorSettings.Click += new System.EventHandler(this.btnMonitorSettings_Click);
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
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.btnMonitorSettings);
            this.Controls.Add(this.linkRecommended);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.rbMedium);
            this.Controls.Add(this.rbLow);
            this.Controls.Add(this.rbCustom);
            this.Controls.Add(this.rbHigh);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.cbPromptForActionOnSuspiciousFile);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl3);
            this.ImageName = "APUnknown16";
            this.ImageNameSelected = "APUnknown16";
            this.Name = "PC_APUnknownPrograms";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_APSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_APUnknownPrograms_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cbPromptForActionOnSuspiciousFile, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.rbHigh, 0);
            this.Controls.SetChildIndex(this.rbCustom, 0);
            this.Controls.SetChildIndex(this.rbLow, 0);
            this.Controls.SetChildIndex(this.rbMedium, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.linkRecommended, 0);
            this.Controls.SetChildIndex(this.btnMonitorSettings, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.lblSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPromptForActionOnSuspiciousFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMedium.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkRecommended.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbPromptForActionOnSuspiciousFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit rbHigh;
        private DevExpress.XtraEditors.CheckEdit rbCustom;
        private DevExpress.XtraEditors.CheckEdit rbLow;
        private DevExpress.XtraEditors.CheckEdit rbMedium;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.HyperLinkEdit linkRecommended;
        private DevExpress.XtraEditors.SimpleButton btnMonitorSettings;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl lblSettings;
    }
}
