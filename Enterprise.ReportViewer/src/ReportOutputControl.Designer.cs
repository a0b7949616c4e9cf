namespace Enterprise.ReportViewer
{
    partial class ReportOutputControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportOutputControl));
            this.txtEmailMessageBody = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailRecipients = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbEmailAsAttachment = new DevExpress.XtraEditors.CheckEdit();
            this.cbSaveToDisk = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailSubject = new DevExpress.XtraEditors.TextEdit();
            this.lblHtmlNotAllowed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbFtpToLocation = new DevExpress.XtraEditors.CheckEdit();
            this.cbUseAnonymousFtpLogin = new DevExpress.XtraEditors.CheckEdit();
            this.txtFtpHost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFtpFolder = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.txtSaveToLocation = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailMessageBody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmailAsAttachment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaveToDisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFtpToLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAnonymousFtpLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveToLocation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEmailMessageBody
            // 
            resources.ApplyResources(this.txtEmailMessageBody, "txtEmailMessageBody");
            this.txtEmailMessageBody.Name = "txtEmailMessageBody";
            this.txtEmailMessageBody.Properties.AccessibleDescription = resources.GetString("txtEmailMessageBody.Properties.AccessibleDescription");
            this.txtEmailMessageBody.Properties.AccessibleName = resources.GetString("txtEmailMessageBody.Properties.AccessibleName");
            this.txtEmailMessageBody.Properties.NullValuePrompt = resources.GetString("txtEmailMessageBody.Properties.NullValuePrompt");
            this.txtEmailMessageBody.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEmailMessageBody.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // txtEmailRecipients
            // 
            resources.ApplyResources(this.txtEmailRecipients, "txtEmailRecipients");
            this.txtEmailRecipients.Name = "txtEmailRecipients";
            this.txtEmailRecipients.Properties.AccessibleDescription = resources.GetString("txtEmailRecipients.Properties.AccessibleDescription");
            this.txtEmailRecipients.Properties.AccessibleName = resources.GetString("txtEmailRecipients.Properties.AccessibleName");
            this.txtEmailRecipients.Properties.AutoHeight = ((bool)(resources.GetObject("txtEmailRecipients.Properties.AutoHeight")));
            this.txtEmailRecipients.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtEmailRecipients.Properties.Mask.AutoComplete")));
            this.txtEmailRecipients.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtEmailRecipients.Properties.Mask.BeepOnError")));
            this.txtEmailRecipients.Properties.Mask.EditMask = resources.GetString("txtEmailRecipients.Properties.Mask.EditMask");
            this.txtEmailRecipients.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtEmailRecipients.Properties.Mask.IgnoreMaskBlank")));
            this.txtEmailRecipients.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtEmailRecipients.Properties.Mask.MaskType")));
            this.txtEmailRecipients.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtEmailRecipients.Properties.Mask.PlaceHolder")));
            this.txtEmailRecipients.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtEmailRecipients.Properties.Mask.SaveLiteral")));
            this.txtEmailRecipients.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtEmailRecipients.Properties.Mask.ShowPlaceHolders")));
            this.txtEmailRecipients.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtEmailRecipients.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtEmailRecipients.Properties.MaxLength = 256;
            this.txtEmailRecipients.Properties.NullValuePrompt = resources.GetString("txtEmailRecipients.Properties.NullValuePrompt");
            this.txtEmailRecipients.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEmailRecipients.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cbEmailAsAttachment
            // 
            resources.ApplyResources(this.cbEmailAsAttachment, "cbEmailAsAttachment");
            this.cbEmailAsAttachment.Name = "cbEmailAsAttachment";
            this.cbEmailAsAttachment.Properties.AccessibleDescription = resources.GetString("cbEmailAsAttachment.Properties.AccessibleDescription");
            this.cbEmailAsAttachment.Properties.AccessibleName = resources.GetString("cbEmailAsAttachment.Properties.AccessibleName");
            this.cbEmailAsAttachment.Properties.AutoHeight = ((bool)(resources.GetObject("cbEmailAsAttachment.Properties.AutoHeight")));
            this.cbEmailAsAttachment.Properties.Caption = resources.GetString("cbEmailAsAttachment.Properties.Caption");
            this.cbEmailAsAttachment.Properties.DisplayValueChecked = resources.GetString("cbEmailAsAttachment.Properties.DisplayValueChecked");
            this.cbEmailAsAttachment.Properties.DisplayValueGrayed = resources.GetString("cbEmailAsAttachment.Properties.DisplayValueGrayed");
            this.cbEmailAsAttachment.Properties.DisplayValueUnchecked = resources.GetString("cbEmailAsAttachment.Properties.DisplayValueUnchecked");
            this.cbEmailAsAttachment.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbSaveToDisk
            // 
            resources.ApplyResources(this.cbSaveToDisk, "cbSaveToDisk");
            this.cbSaveToDisk.Name = "cbSaveToDisk";
            this.cbSaveToDisk.Properties.AccessibleDescription = resources.GetString("cbSaveToDisk.Properties.AccessibleDescription");
            this.cbSaveToDisk.Properties.AccessibleName = resources.GetString("cbSaveToDisk.Properties.AccessibleName");
            this.cbSaveToDisk.Properties.AutoHeight = ((bool)(resources.GetObject("cbSaveToDisk.Properties.AutoHeight")));
            this.cbSaveToDisk.Properties.Caption = resources.GetString("cbSaveToDisk.Properties.Caption");
            this.cbSaveToDisk.Properties.DisplayValueChecked = resources.GetString("cbSaveToDisk.Properties.DisplayValueChecked");
            this.cbSaveToDisk.Properties.DisplayValueGrayed = resources.GetString("cbSaveToDisk.Properties.DisplayValueGrayed");
            this.cbSaveToDisk.Properties.DisplayValueUnchecked = resources.GetString("cbSaveToDisk.Properties.DisplayValueUnchecked");
            this.cbSaveToDisk.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtEmailSubject
            // 
            resources.ApplyResources(this.txtEmailSubject, "txtEmailSubject");
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Properties.AccessibleDescription = resources.GetString("txtEmailSubject.Properties.AccessibleDescription");
            this.txtEmailSubject.Properties.AccessibleName = resources.GetString("txtEmailSubject.Properties.AccessibleName");
            this.txtEmailSubject.Properties.AutoHeight = ((bool)(resources.GetObject("txtEmailSubject.Properties.AutoHeight")));
            this.txtEmailSubject.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtEmailSubject.Properties.Mask.AutoComplete")));
            this.txtEmailSubject.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtEmailSubject.Properties.Mask.BeepOnError")));
            this.txtEmailSubject.Properties.Mask.EditMask = resources.GetString("txtEmailSubject.Properties.Mask.EditMask");
            this.txtEmailSubject.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtEmailSubject.Properties.Mask.IgnoreMaskBlank")));
            this.txtEmailSubject.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtEmailSubject.Properties.Mask.MaskType")));
            this.txtEmailSubject.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtEmailSubject.Properties.Mask.PlaceHolder")));
            this.txtEmailSubject.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtEmailSubject.Properties.Mask.SaveLiteral")));
            this.txtEmailSubject.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtEmailSubject.Properties.Mask.ShowPlaceHolders")));
            this.txtEmailSubject.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtEmailSubject.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtEmailSubject.Properties.NullValuePrompt = resources.GetString("txtEmailSubject.Properties.NullValuePrompt");
            this.txtEmailSubject.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtEmailSubject.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblHtmlNotAllowed
            // 
            resources.ApplyResources(this.lblHtmlNotAllowed, "lblHtmlNotAllowed");
            this.lblHtmlNotAllowed.Name = "lblHtmlNotAllowed";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbFtpToLocation
            // 
            resources.ApplyResources(this.cbFtpToLocation, "cbFtpToLocation");
            this.cbFtpToLocation.Name = "cbFtpToLocation";
            this.cbFtpToLocation.Properties.AccessibleDescription = resources.GetString("cbFtpToLocation.Properties.AccessibleDescription");
            this.cbFtpToLocation.Properties.AccessibleName = resources.GetString("cbFtpToLocation.Properties.AccessibleName");
            this.cbFtpToLocation.Properties.AutoHeight = ((bool)(resources.GetObject("cbFtpToLocation.Properties.AutoHeight")));
            this.cbFtpToLocation.Properties.Caption = resources.GetString("cbFtpToLocation.Properties.Caption");
            this.cbFtpToLocation.Properties.DisplayValueChecked = resources.GetString("cbFtpToLocation.Properties.DisplayValueChecked");
            this.cbFtpToLocation.Properties.DisplayValueGrayed = resources.GetString("cbFtpToLocation.Properties.DisplayValueGrayed");
            this.cbFtpToLocation.Properties.DisplayValueUnchecked = resources.GetString("cbFtpToLocation.Properties.DisplayValueUnchecked");
            this.cbFtpToLocation.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbUseAnonymousFtpLogin
            // 
            resources.ApplyResources(this.cbUseAnonymousFtpLogin, "cbUseAnonymousFtpLogin");
            this.cbUseAnonymousFtpLogin.Name = "cbUseAnonymousFtpLogin";
            this.cbUseAnonymousFtpLogin.Properties.AccessibleDescription = resources.GetString("cbUseAnonymousFtpLogin.Properties.AccessibleDescription");
            this.cbUseAnonymousFtpLogin.Properties.AccessibleName = resources.GetString("cbUseAnonymousFtpLogin.Properties.AccessibleName");
            this.cbUseAnonymousFtpLogin.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseAnonymousFtpLogin.Properties.AutoHeight")));
            this.cbUseAnonymousFtpLogin.Properties.Caption = resources.GetString("cbUseAnonymousFtpLogin.Properties.Caption");
            this.cbUseAnonymousFtpLogin.Properties.DisplayValueChecked = resources.GetString("cbUseAnonymousFtpLogin.Properties.DisplayValueChecked");
            this.cbUseAnonymousFtpLogin.Properties.DisplayValueGrayed = resources.GetString("cbUseAnonymousFtpLogin.Properties.DisplayValueGrayed");
            this.cbUseAnonymousFtpLogin.Properties.DisplayValueUnchecked = resources.GetString("cbUseAnonymousFtpLogin.Properties.DisplayValueUnchecked");
            this.cbUseAnonymousFtpLogin.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // txtFtpHost
            // 
            resources.ApplyResources(this.txtFtpHost, "txtFtpHost");
            this.txtFtpHost.Name = "txtFtpHost";
            this.txtFtpHost.Properties.AccessibleDescription = resources.GetString("txtFtpHost.Properties.AccessibleDescription");
            this.txtFtpHost.Properties.AccessibleName = resources.GetString("txtFtpHost.Properties.AccessibleName");
            this.txtFtpHost.Properties.AutoHeight = ((bool)(resources.GetObject("txtFtpHost.Properties.AutoHeight")));
            this.txtFtpHost.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFtpHost.Properties.Mask.AutoComplete")));
            this.txtFtpHost.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFtpHost.Properties.Mask.BeepOnError")));
            this.txtFtpHost.Properties.Mask.EditMask = resources.GetString("txtFtpHost.Properties.Mask.EditMask");
            this.txtFtpHost.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFtpHost.Properties.Mask.IgnoreMaskBlank")));
            this.txtFtpHost.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFtpHost.Properties.Mask.MaskType")));
            this.txtFtpHost.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFtpHost.Properties.Mask.PlaceHolder")));
            this.txtFtpHost.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFtpHost.Properties.Mask.SaveLiteral")));
            this.txtFtpHost.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFtpHost.Properties.Mask.ShowPlaceHolders")));
            this.txtFtpHost.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFtpHost.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFtpHost.Properties.NullValuePrompt = resources.GetString("txtFtpHost.Properties.NullValuePrompt");
            this.txtFtpHost.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFtpHost.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // txtFtpUserName
            // 
            resources.ApplyResources(this.txtFtpUserName, "txtFtpUserName");
            this.txtFtpUserName.Name = "txtFtpUserName";
            this.txtFtpUserName.Properties.AccessibleDescription = resources.GetString("txtFtpUserName.Properties.AccessibleDescription");
            this.txtFtpUserName.Properties.AccessibleName = resources.GetString("txtFtpUserName.Properties.AccessibleName");
            this.txtFtpUserName.Properties.AutoHeight = ((bool)(resources.GetObject("txtFtpUserName.Properties.AutoHeight")));
            this.txtFtpUserName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFtpUserName.Properties.Mask.AutoComplete")));
            this.txtFtpUserName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFtpUserName.Properties.Mask.BeepOnError")));
            this.txtFtpUserName.Properties.Mask.EditMask = resources.GetString("txtFtpUserName.Properties.Mask.EditMask");
            this.txtFtpUserName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFtpUserName.Properties.Mask.IgnoreMaskBlank")));
            this.txtFtpUserName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFtpUserName.Properties.Mask.MaskType")));
            this.txtFtpUserName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFtpUserName.Properties.Mask.PlaceHolder")));
            this.txtFtpUserName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFtpUserName.Properties.Mask.SaveLiteral")));
            this.txtFtpUserName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFtpUserName.Properties.Mask.ShowPlaceHolders")));
            this.txtFtpUserName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFtpUserName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFtpUserName.Properties.NullValuePrompt = resources.GetString("txtFtpUserName.Properties.NullValuePrompt");
            this.txtFtpUserName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFtpUserName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtFtpPassword
            // 
            resources.ApplyResources(this.txtFtpPassword, "txtFtpPassword");
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.Properties.AccessibleDescription = resources.GetString("txtFtpPassword.Properties.AccessibleDescription");
            this.txtFtpPassword.Properties.AccessibleName = resources.GetString("txtFtpPassword.Properties.AccessibleName");
            this.txtFtpPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtFtpPassword.Properties.AutoHeight")));
            this.txtFtpPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFtpPassword.Properties.Mask.AutoComplete")));
            this.txtFtpPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFtpPassword.Properties.Mask.BeepOnError")));
            this.txtFtpPassword.Properties.Mask.EditMask = resources.GetString("txtFtpPassword.Properties.Mask.EditMask");
            this.txtFtpPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFtpPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtFtpPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFtpPassword.Properties.Mask.MaskType")));
            this.txtFtpPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFtpPassword.Properties.Mask.PlaceHolder")));
            this.txtFtpPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFtpPassword.Properties.Mask.SaveLiteral")));
            this.txtFtpPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFtpPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtFtpPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFtpPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFtpPassword.Properties.NullValuePrompt = resources.GetString("txtFtpPassword.Properties.NullValuePrompt");
            this.txtFtpPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFtpPassword.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtFtpFolder
            // 
            resources.ApplyResources(this.txtFtpFolder, "txtFtpFolder");
            this.txtFtpFolder.Name = "txtFtpFolder";
            this.txtFtpFolder.Properties.AccessibleDescription = resources.GetString("txtFtpFolder.Properties.AccessibleDescription");
            this.txtFtpFolder.Properties.AccessibleName = resources.GetString("txtFtpFolder.Properties.AccessibleName");
            this.txtFtpFolder.Properties.AutoHeight = ((bool)(resources.GetObject("txtFtpFolder.Properties.AutoHeight")));
            this.txtFtpFolder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFtpFolder.Properties.Mask.AutoComplete")));
            this.txtFtpFolder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFtpFolder.Properties.Mask.BeepOnError")));
            this.txtFtpFolder.Properties.Mask.EditMask = resources.GetString("txtFtpFolder.Properties.Mask.EditMask");
            this.txtFtpFolder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFtpFolder.Properties.Mask.IgnoreMaskBlank")));
            this.txtFtpFolder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFtpFolder.Properties.Mask.MaskType")));
            this.txtFtpFolder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFtpFolder.Properties.Mask.PlaceHolder")));
            this.txtFtpFolder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFtpFolder.Properties.Mask.SaveLiteral")));
            this.txtFtpFolder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFtpFolder.Properties.Mask.ShowPlaceHolders")));
            this.txtFtpFolder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFtpFolder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFtpFolder.Properties.NullValuePrompt = resources.GetString("txtFtpFolder.Properties.NullValuePrompt");
            this.txtFtpFolder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFtpFolder.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // txtFtpPort
            // 
            resources.ApplyResources(this.txtFtpPort, "txtFtpPort");
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.Properties.AccessibleDescription = resources.GetString("txtFtpPort.Properties.AccessibleDescription");
            this.txtFtpPort.Properties.AccessibleName = resources.GetString("txtFtpPort.Properties.AccessibleName");
            this.txtFtpPort.Properties.AutoHeight = ((bool)(resources.GetObject("txtFtpPort.Properties.AutoHeight")));
            this.txtFtpPort.Properties.IsFloatValue = false;
            this.txtFtpPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFtpPort.Properties.Mask.AutoComplete")));
            this.txtFtpPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFtpPort.Properties.Mask.BeepOnError")));
            this.txtFtpPort.Properties.Mask.EditMask = resources.GetString("txtFtpPort.Properties.Mask.EditMask");
            this.txtFtpPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFtpPort.Properties.Mask.IgnoreMaskBlank")));
            this.txtFtpPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFtpPort.Properties.Mask.MaskType")));
            this.txtFtpPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFtpPort.Properties.Mask.PlaceHolder")));
            this.txtFtpPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFtpPort.Properties.Mask.SaveLiteral")));
            this.txtFtpPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFtpPort.Properties.Mask.ShowPlaceHolders")));
            this.txtFtpPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFtpPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFtpPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtFtpPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtFtpPort.Properties.NullValuePrompt = resources.GetString("txtFtpPort.Properties.NullValuePrompt");
            this.txtFtpPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFtpPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtSaveToLocation
            // 
            resources.ApplyResources(this.txtSaveToLocation, "txtSaveToLocation");
            this.txtSaveToLocation.Name = "txtSaveToLocation";
            this.txtSaveToLocation.Properties.AccessibleDescription = resources.GetString("txtSaveToLocation.Properties.AccessibleDescription");
            this.txtSaveToLocation.Properties.AccessibleName = resources.GetString("txtSaveToLocation.Properties.AccessibleName");
            this.txtSaveToLocation.Properties.AutoHeight = ((bool)(resources.GetObject("txtSaveToLocation.Properties.AutoHeight")));
            this.txtSaveToLocation.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSaveToLocation.Properties.Mask.AutoComplete")));
            this.txtSaveToLocation.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSaveToLocation.Properties.Mask.BeepOnError")));
            this.txtSaveToLocation.Properties.Mask.EditMask = resources.GetString("txtSaveToLocation.Properties.Mask.EditMask");
            this.txtSaveToLocation.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSaveToLocation.Properties.Mask.IgnoreMaskBlank")));
            this.txtSaveToLocation.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSaveToLocation.Properties.Mask.MaskType")));
            this.txtSaveToLocation.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSaveToLocation.Properties.Mask.PlaceHolder")));
            this.txtSaveToLocation.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSaveToLocation.Properties.Mask.SaveLiteral")));
            this.txtSaveToLocation.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSaveToLocation.Properties.Mask.ShowPlaceHolders")));
            this.txtSaveToLocation.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSaveToLocation.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSaveToLocation.Properties.NullValuePrompt = resources.GetString("txtSaveToLocation.Properties.NullValuePrompt");
            this.txtSaveToLocation.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSaveToLocation.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // ReportOutputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.txtSaveToLocation);
            this.Controls.Add(this.txtFtpPort);
            this.Controls.Add(this.txtFtpFolder);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtFtpPassword);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtFtpUserName);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtFtpHost);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbUseAnonymousFtpLogin);
            this.Controls.Add(this.cbFtpToLocation);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblHtmlNotAllowed);
            this.Controls.Add(this.txtEmailSubject);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.txtEmailMessageBody);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.txtEmailRecipients);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cbEmailAsAttachment);
            this.Controls.Add(this.cbSaveToDisk);
            this.Name = "ReportOutputControl";
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailMessageBody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailRecipients.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmailAsAttachment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaveToDisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFtpToLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAnonymousFtpLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveToLocation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit txtEmailMessageBody;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtEmailRecipients;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit cbEmailAsAttachment;
        private DevExpress.XtraEditors.CheckEdit cbSaveToDisk;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtEmailSubject;
        private DevExpress.XtraEditors.LabelControl lblHtmlNotAllowed;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbFtpToLocation;
        private DevExpress.XtraEditors.CheckEdit cbUseAnonymousFtpLogin;
        private DevExpress.XtraEditors.TextEdit txtFtpHost;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtFtpUserName;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtFtpPassword;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit txtFtpFolder;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit txtFtpPort;
        private DevExpress.XtraEditors.TextEdit txtSaveToLocation;
        private DevExpress.XtraEditors.LabelControl labelControl11;
    }
}
