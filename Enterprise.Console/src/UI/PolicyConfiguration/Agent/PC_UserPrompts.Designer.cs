namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    partial class PC_UserPrompts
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_UserPrompts));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.rbDoNotPromptUserForReboot = new DevExpress.XtraEditors.CheckEdit();
            this.rbPromptUserToReboot = new DevExpress.XtraEditors.CheckEdit();
            this.txtAutoRebootInSeconds = new DevExpress.XtraEditors.SpinEdit();
            this.cbAutoRebootIfNoUserReply = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbShowBalloons = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRebootMessage = new DevExpress.XtraEditors.MemoEdit();
            this.lblRemaining = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDoNotPromptUserForReboot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPromptUserToReboot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoRebootInSeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoRebootIfNoUserReply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBalloons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRebootMessage.Properties)).BeginInit();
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
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.Name = "labelControl4";
            // 
            // rbDoNotPromptUserForReboot
            // 
            resources.ApplyResources(this.rbDoNotPromptUserForReboot, "rbDoNotPromptUserForReboot");
            this.rbDoNotPromptUserForReboot.Name = "rbDoNotPromptUserForReboot";
            this.rbDoNotPromptUserForReboot.Properties.AccessibleDescription = resources.GetString("rbDoNotPromptUserForReboot.Properties.AccessibleDescription");
            this.rbDoNotPromptUserForReboot.Properties.AccessibleName = resources.GetString("rbDoNotPromptUserForReboot.Properties.AccessibleName");
            this.rbDoNotPromptUserForReboot.Properties.AutoHeight = ((bool)(resources.GetObject("rbDoNotPromptUserForReboot.Properties.AutoHeight")));
            this.rbDoNotPromptUserForReboot.Properties.Caption = resources.GetString("rbDoNotPromptUserForReboot.Properties.Caption");
            this.rbDoNotPromptUserForReboot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbDoNotPromptUserForReboot.Properties.DisplayValueChecked = resources.GetString("rbDoNotPromptUserForReboot.Properties.DisplayValueChecked");
            this.rbDoNotPromptUserForReboot.Properties.DisplayValueGrayed = resources.GetString("rbDoNotPromptUserForReboot.Properties.DisplayValueGrayed");
            this.rbDoNotPromptUserForReboot.Properties.DisplayValueUnchecked = resources.GetString("rbDoNotPromptUserForReboot.Properties.DisplayValueUnchecked");
            this.rbDoNotPromptUserForReboot.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbDoNotPromptUserForReboot.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbDoNotPromptUserForReboot.Properties.RadioGroupIndex = 0;
            this.rbDoNotPromptUserForReboot.TabStop = false;
            // 
            // rbPromptUserToReboot
            // 
            resources.ApplyResources(this.rbPromptUserToReboot, "rbPromptUserToReboot");
            this.rbPromptUserToReboot.Name = "rbPromptUserToReboot";
            this.rbPromptUserToReboot.Properties.AccessibleDescription = resources.GetString("rbPromptUserToReboot.Properties.AccessibleDescription");
            this.rbPromptUserToReboot.Properties.AccessibleName = resources.GetString("rbPromptUserToReboot.Properties.AccessibleName");
            this.rbPromptUserToReboot.Properties.AutoHeight = ((bool)(resources.GetObject("rbPromptUserToReboot.Properties.AutoHeight")));
            this.rbPromptUserToReboot.Properties.Caption = resources.GetString("rbPromptUserToReboot.Properties.Caption");
            this.rbPromptUserToReboot.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbPromptUserToReboot.Properties.DisplayValueChecked = resources.GetString("rbPromptUserToReboot.Properties.DisplayValueChecked");
            this.rbPromptUserToReboot.Properties.DisplayValueGrayed = resources.GetString("rbPromptUserToReboot.Properties.DisplayValueGrayed");
            this.rbPromptUserToReboot.Properties.DisplayValueUnchecked = resources.GetString("rbPromptUserToReboot.Properties.DisplayValueUnchecked");
            this.rbPromptUserToReboot.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbPromptUserToReboot.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbPromptUserToReboot.Properties.RadioGroupIndex = 0;
            this.rbPromptUserToReboot.CheckedChanged += new System.EventHandler(this.rbPromptUserToReboot_CheckedChanged);
            // 
            // txtAutoRebootInSeconds
            // 
            resources.ApplyResources(this.txtAutoRebootInSeconds, "txtAutoRebootInSeconds");
            this.txtAutoRebootInSeconds.Name = "txtAutoRebootInSeconds";
            this.txtAutoRebootInSeconds.Properties.AccessibleDescription = resources.GetString("txtAutoRebootInSeconds.Properties.AccessibleDescription");
            this.txtAutoRebootInSeconds.Properties.AccessibleName = resources.GetString("txtAutoRebootInSeconds.Properties.AccessibleName");
            this.txtAutoRebootInSeconds.Properties.AutoHeight = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.AutoHeight")));
            this.txtAutoRebootInSeconds.Properties.Increment = new decimal(new int[] { 60, 0, 0, 0 });
            this.txtAutoRebootInSeconds.Properties.IsFloatValue = false;
            this.txtAutoRebootInSeconds.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.AutoComplete")));
            this.txtAutoRebootInSeconds.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.BeepOnError")));
            this.txtAutoRebootInSeconds.Properties.Mask.EditMask = resources.GetString("txtAutoRebootInSeconds.Properties.Mask.EditMask");
            this.txtAutoRebootInSeconds.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.IgnoreMaskBlank")));
            this.txtAutoRebootInSeconds.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.MaskType")));
            this.txtAutoRebootInSeconds.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.PlaceHolder")));
            this.txtAutoRebootInSeconds.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.SaveLiteral")));
            this.txtAutoRebootInSeconds.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.ShowPlaceHolders")));
            this.txtAutoRebootInSeconds.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtAutoRebootInSeconds.Properties.MaxValue = new decimal(new int[] { 86400, 0, 0, 0 });
            this.txtAutoRebootInSeconds.Properties.NullValuePrompt = resources.GetString("txtAutoRebootInSeconds.Properties.NullValuePrompt");
            this.txtAutoRebootInSeconds.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtAutoRebootInSeconds.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbAutoRebootIfNoUserReply
            // 
            resources.ApplyResources(this.cbAutoRebootIfNoUserReply, "cbAutoRebootIfNoUserReply");
            this.cbAutoRebootIfNoUserReply.Name = "cbAutoRebootIfNoUserReply";
            this.cbAutoRebootIfNoUserReply.Properties.AccessibleDescription = resources.GetString("cbAutoRebootIfNoUserReply.Properties.AccessibleDescription");
            this.cbAutoRebootIfNoUserReply.Properties.AccessibleName = resources.GetString("cbAutoRebootIfNoUserReply.Properties.AccessibleName");
            this.cbAutoRebootIfNoUserReply.Properties.AutoHeight = ((bool)(resources.GetObject("cbAutoRebootIfNoUserReply.Properties.AutoHeight")));
            this.cbAutoRebootIfNoUserReply.Properties.Caption = resources.GetString("cbAutoRebootIfNoUserReply.Properties.Caption");
            this.cbAutoRebootIfNoUserReply.Properties.DisplayValueChecked = resources.GetString("cbAutoRebootIfNoUserReply.Properties.DisplayValueChecked");
            this.cbAutoRebootIfNoUserReply.Properties.DisplayValueGrayed = resources.GetString("cbAutoRebootIfNoUserReply.Properties.DisplayValueGrayed");
            this.cbAutoRebootIfNoUserReply.Properties.DisplayValueUnchecked = resources.GetString("cbAutoRebootIfNoUserReply.Properties.DisplayValueUnchecked");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbShowBalloons
            // 
            resources.ApplyResources(this.cbShowBalloons, "cbShowBalloons");
            this.cbShowBalloons.Name = "cbShowBalloons";
            this.cbShowBalloons.Properties.AccessibleDescription = resources.GetString("cbShowBalloons.Properties.AccessibleDescription");
            this.cbShowBalloons.Properties.AccessibleName = resources.GetString("cbShowBalloons.Properties.AccessibleName");
            this.cbShowBalloons.Properties.AutoHeight = ((bool)(resources.GetObject("cbShowBalloons.Properties.AutoHeight")));
            this.cbShowBalloons.Properties.Caption = resources.GetString("cbShowBalloons.Properties.Caption");
            this.cbShowBalloons.Properties.DisplayValueChecked = resources.GetString("cbShowBalloons.Properties.DisplayValueChecked");
            this.cbShowBalloons.Properties.DisplayValueGrayed = resources.GetString("cbShowBalloons.Properties.DisplayValueGrayed");
            this.cbShowBalloons.Properties.DisplayValueUnchecked = resources.GetString("cbShowBalloons.Properties.DisplayValueUnchecked");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // txtRebootMessage
            // 
            resources.ApplyResources(this.txtRebootMessage, "txtRebootMessage");
            this.txtRebootMessage.Name = "txtRebootMessage";
            this.txtRebootMessage.Properties.AccessibleDescription = resources.GetString("txtRebootMessage.Properties.AccessibleDescription");
            this.txtRebootMessage.Properties.AccessibleName = resources.GetString("txtRebootMessage.Properties.AccessibleName");
            this.txtRebootMessage.Properties.MaxLength = 200;
            this.txtRebootMessage.Properties.NullValuePrompt = resources.GetString("txtRebootMessage.Properties.NullValuePrompt");
            this.txtRebootMessage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRebootMessage.Properties.NullValuePromptShowForEmptyValue")));
            this.txtRebootMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtRebootMessage.Properties.EditValueChanged += new System.EventHandler(this.txtRebootMessage_Properties_EditValueChanged);
            // 
            // lblRemaining
            // 
            resources.ApplyResources(this.lblRemaining, "lblRemaining");
            this.lblRemaining.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblRemaining.Appearance.DisabledImage")));
            this.lblRemaining.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblRemaining.Appearance.GradientMode")));
            this.lblRemaining.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblRemaining.Appearance.HoverImage")));
            this.lblRemaining.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblRemaining.Appearance.Image")));
            this.lblRemaining.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblRemaining.Appearance.PressedImage")));
            this.lblRemaining.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblRemaining.Name = "lblRemaining";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.DisabledImage")));
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.HoverImage")));
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            this.labelControl2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.PressedImage")));
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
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
            // PC_UserPrompts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbShowBalloons);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtRebootMessage);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblRemaining);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtAutoRebootInSeconds);
            this.Controls.Add(this.rbPromptUserToReboot);
            this.Controls.Add(this.cbAutoRebootIfNoUserReply);
            this.Controls.Add(this.rbDoNotPromptUserForReboot);
            this.ImageName = "UserPrompts16";
            this.ImageNameSelected = "UserPrompts16";
            this.Name = "PC_UserPrompts";
            this.Load += new System.EventHandler(this.PC_UserPrompts_Load);
            this.Controls.SetChildIndex(this.rbDoNotPromptUserForReboot, 0);
            this.Controls.SetChildIndex(this.cbAutoRebootIfNoUserReply, 0);
            this.Controls.SetChildIndex(this.rbPromptUserToReboot, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.txtAutoRebootInSeconds, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.lblRemaining, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtRebootMessage, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.cbShowBalloons, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDoNotPromptUserForReboot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPromptUserToReboot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoRebootInSeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoRebootIfNoUserReply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBalloons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRebootMessage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit rbDoNotPromptUserForReboot;
        private DevExpress.XtraEditors.CheckEdit rbPromptUserToReboot;
        private DevExpress.XtraEditors.SpinEdit txtAutoRebootInSeconds;
        private DevExpress.XtraEditors.CheckEdit cbAutoRebootIfNoUserReply;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit cbShowBalloons;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit txtRebootMessage;
        private DevExpress.XtraEditors.LabelControl lblRemaining;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}
