namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonUI.Help;
    using ZENVIVIO.Business.CommonUI.Tools;

    /// <summary>
    /// The mail server the site sends its alerts and reports through, and where site alerts go.
    /// </summary>
    public class VC_EmailServerSettings : VC_BaseConfigurationControl
    {
        private LabelControl lblEmailServer;
        private TextEdit txtEmailServer;
        private LabelControl lblEmailServerPort;
        private SpinEdit txtEmailServerPort;
        private LabelControl lblFromAddress;
        private TextEdit txtFromAddress;
        private LabelControl lblToAddress;
        private TextEdit txtToAddress;
        private CheckEdit cbAuthRequired;
        private LabelControl lblUserName;
        private TextEdit txtUserName;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private LabelControl lblDomain;
        private TextEdit txtDomain;
        private SimpleButton btnSendTestEmail;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_MAIL_SERVER_SETTINGS; }
        }

        public VC_EmailServerSettings()
        {
            this.InitializeComponent();
            if (!base.DesignMode)
            {
                this.lblPageTitle.Text = StringResources.RES_VC_EMailServerSettings_PageTitle;
            }
        }

        private void VC_EmailServerSettings_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                this.pb32x32.Image = Brand.SiteEmailServer32;
            }
        }

        public override void LoadConfigValues()
        {
            // Loading and resetting both fill the editors from _localConfig.EmailServerParameters.
            this.ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            base.ResetConfigValues();
            EmailServerSettingsXmlData settings = _localConfig.EmailServerParameters;
            this.txtEmailServer.Text = settings.EmailServerName;
            this.txtEmailServerPort.Value = settings.EmailServerPort;
            this.txtFromAddress.Text = settings.FromAddress;
            this.txtToAddress.Text = settings.VssAlertsRecipientAddress;
            this.cbAuthRequired.Checked = settings.AuthRequired;
            this.txtUserName.Text = settings.UserName;
            this.txtPassword.Text = settings.PasswordClearText;
            this.txtDomain.Text = settings.Domain;
            // This runs after cbAuthRequired is set, because its handler skips enabling while
            // _salc is null.
            this.EnableControls();
        }

        /// <summary>
        /// The settings as the page shows them now.
        /// </summary>
        private EmailServerSettingsXmlData CopyTo(EmailServerSettingsXmlData settings)
        {
            settings.EmailServerName = this.txtEmailServer.Text.Trim();
            // IsFloatValue is false and MaxValue is 65535, so the cast drops nothing. Zero is
            // possible; ValidateValues refuses it only when a server is named.
            settings.EmailServerPort = (int)this.txtEmailServerPort.Value;
            settings.FromAddress = this.txtFromAddress.Text.Trim();
            settings.VssAlertsRecipientAddress = this.txtToAddress.Text.Trim();
            settings.AuthRequired = this.cbAuthRequired.Checked;
            settings.UserName = this.txtUserName.Text.Trim();
            settings.PasswordClearText = this.txtPassword.Text;
            settings.Domain = this.txtDomain.Text.Trim();
            return settings;
        }

        /// <summary>
        /// With a mail server named, port and sender are needed, and with authentication a user
        /// name and password.
        /// </summary>
        private bool ValidateValues()
        {
            string message = null;
            Control control = null;
            // An empty server name skips every check, so mail can stay unconfigured. The alert
            // recipient is never required on save.
            if (this.txtEmailServer.Text.Trim().Length > 0)
            {
                if (this.txtEmailServerPort.Value <= 0)
                {
                    message = StringResources.RES_VC_EMailServerSettings_EMailServerPortPrompt;
                    control = this.txtEmailServerPort;
                }
                else if (this.txtFromAddress.Text.Trim().Length == 0)
                {
                    message = StringResources.RES_VC_EMailServerSettings_EMailFromAddressPrompt;
                    control = this.txtFromAddress;
                }
                else if (this.cbAuthRequired.Checked && this.txtUserName.Text.Trim().Length == 0)
                {
                    message = StringResources.RES_VC_EMailServerSettings_UserNamePrompt;
                    control = this.txtUserName;
                }
                else if (this.cbAuthRequired.Checked && this.txtPassword.Text.Length == 0)
                {
                    message = StringResources.RES_VC_EMailServerSettings_PasswordPrompt;
                    control = this.txtPassword;
                }
            }

            // Only the first failure in the order above is reported.
            if (message != null)
            {
                XtraMessageBox.Show(this, message, StringResources.RES_VC_EMailServerSettings_ConfigurationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                control.Focus();
                return false;
            }
            return true;
        }

        public override bool SaveConfigValues()
        {
            if (!this.ValidateValues())
            {
                return false;
            }
            try
            {
                // The values are written into _localConfig.EmailServerParameters in place.
                this.CopyTo(_localConfig.EmailServerParameters);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save the mail server settings.");
                XtraMessageBox.Show(this, StringResources.RES_VC_EMailServerSettings_SaveFailedMessage, StringResources.RES_VC_EMailServerSettings_ConfigurationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public override bool IsDirty()
        {
            // Before any configuration is loaded, the page counts as unchanged.
            if (_localConfig == null)
            {
                return false;
            }
            EmailServerSettingsXmlData settings = _localConfig.EmailServerParameters;
            // The authentication fields are compared even when authentication is off, so editing
            // them still marks the page dirty.
            return settings.EmailServerName != this.txtEmailServer.Text.Trim() ||
                   settings.EmailServerPort != (int)this.txtEmailServerPort.Value ||
                   settings.FromAddress != this.txtFromAddress.Text.Trim() ||
                   settings.VssAlertsRecipientAddress != this.txtToAddress.Text.Trim() ||
                   settings.AuthRequired != this.cbAuthRequired.Checked ||
                   settings.UserName != this.txtUserName.Text.Trim() ||
                   settings.PasswordClearText != this.txtPassword.Text ||
                   settings.Domain != this.txtDomain.Text.Trim();
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // A read-only page keeps the state the base set. Otherwise the user name, password and
            // domain follow the check box.
            if (!base.IsReadOnly)
            {
                this.txtUserName.Enabled = this.cbAuthRequired.Checked;
                this.txtPassword.Enabled = this.cbAuthRequired.Checked;
                this.txtDomain.Enabled = this.cbAuthRequired.Checked;
            }
        }

        private void cbAuthRequired_CheckedChanged(object sender, EventArgs e)
        {
            // Checks raised before _salc is set do nothing here. ResetConfigValues calls
            // EnableControls itself after filling the editors.
            if (_salc != null)
            {
                this.EnableControls();
            }
        }

        /// <summary>
        /// Has the site send a test message with the settings as entered, to the alert recipient.
        /// </summary>
        private void btnSendTestEmail_Click(object sender, EventArgs e)
        {
            // The recipient is required only for the test, because the message goes to it.
            if (this.txtToAddress.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_EMailServerSettings_EMailToAddressPrompt, StringResources.RES_VC_EMailServerSettings_ConfigurationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtToAddress.Focus();
                return;
            }
            if (this.txtEmailServer.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_EMailServerSettings_EMailServerPrompt, StringResources.RES_VC_EMailServerSettings_ConfigurationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtEmailServer.Focus();
                return;
            }
            // After the two test-only checks, the save checks also apply, e.g. port above 0 and a
            // sender address.
            if (!this.ValidateValues())
            {
                return;
            }

            bool sent = false;
            try
            {
                using (new WaitCursorChanger(this))
                {
                    // A fresh copy is sent, so unsaved values are tested without changing
                    // _localConfig.
                    sent = _salc.SendTestEmail(this.CopyTo(new EmailServerSettingsXmlData()));
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and then reported with the same message as a false
                // result.
                Logger.Instance.Error(ex, "Failed to send the test e-mail.");
            }
            if (!sent)
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_EMailServerSettings_SendEmailFailedMessage, StringResources.RES_VC_EMailServerSettings_ConfigurationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.lblEmailServer = new LabelControl();
            this.txtEmailServer = new TextEdit();
            this.lblEmailServerPort = new LabelControl();
            this.txtEmailServerPort = new SpinEdit();
            this.lblFromAddress = new LabelControl();
            this.txtFromAddress = new TextEdit();
            this.lblToAddress = new LabelControl();
            this.txtToAddress = new TextEdit();
            this.cbAuthRequired = new CheckEdit();
            this.lblUserName = new LabelControl();
            this.txtUserName = new TextEdit();
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.lblDomain = new LabelControl();
            this.txtDomain = new TextEdit();
            this.btnSendTestEmail = new SimpleButton();
            base.SuspendLayout();
            this.lblEmailServer.Location = new System.Drawing.Point(19, 60);
            this.lblEmailServer.Name = "lblEmailServer";
            this.lblEmailServer.Text = "Mail server:";
            this.txtEmailServer.Location = new System.Drawing.Point(140, 57);
            this.txtEmailServer.Name = "txtEmailServer";
            this.txtEmailServer.Size = new System.Drawing.Size(240, 20);
            this.txtEmailServer.TabIndex = 0;
            this.lblEmailServerPort.Location = new System.Drawing.Point(19, 86);
            this.lblEmailServerPort.Name = "lblEmailServerPort";
            this.lblEmailServerPort.Text = "Port:";
            this.txtEmailServerPort.EditValue = new decimal(new int[] { 25, 0, 0, 0 });
            this.txtEmailServerPort.Properties.IsFloatValue = false;
            this.txtEmailServerPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtEmailServerPort.Location = new System.Drawing.Point(140, 83);
            this.txtEmailServerPort.Name = "txtEmailServerPort";
            this.txtEmailServerPort.Size = new System.Drawing.Size(80, 20);
            this.txtEmailServerPort.TabIndex = 1;
            this.lblFromAddress.Location = new System.Drawing.Point(19, 112);
            this.lblFromAddress.Name = "lblFromAddress";
            this.lblFromAddress.Text = "From address:";
            this.txtFromAddress.Location = new System.Drawing.Point(140, 109);
            this.txtFromAddress.Name = "txtFromAddress";
            this.txtFromAddress.Size = new System.Drawing.Size(240, 20);
            this.txtFromAddress.TabIndex = 2;
            this.lblToAddress.Location = new System.Drawing.Point(19, 138);
            this.lblToAddress.Name = "lblToAddress";
            this.lblToAddress.Text = "Send alerts to:";
            this.txtToAddress.Location = new System.Drawing.Point(140, 135);
            this.txtToAddress.Name = "txtToAddress";
            this.txtToAddress.Size = new System.Drawing.Size(240, 20);
            this.txtToAddress.TabIndex = 3;
            this.cbAuthRequired.Location = new System.Drawing.Point(17, 165);
            this.cbAuthRequired.Name = "cbAuthRequired";
            this.cbAuthRequired.Properties.Caption = "The mail server requires authentication";
            this.cbAuthRequired.Size = new System.Drawing.Size(320, 19);
            this.cbAuthRequired.TabIndex = 4;
            this.cbAuthRequired.CheckedChanged += new EventHandler(this.cbAuthRequired_CheckedChanged);
            this.lblUserName.Location = new System.Drawing.Point(40, 196);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            this.txtUserName.Location = new System.Drawing.Point(140, 193);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(240, 20);
            this.txtUserName.TabIndex = 5;
            this.lblPassword.Location = new System.Drawing.Point(40, 222);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(140, 219);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(240, 20);
            this.txtPassword.TabIndex = 6;
            this.lblDomain.Location = new System.Drawing.Point(40, 248);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            this.txtDomain.Location = new System.Drawing.Point(140, 245);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(240, 20);
            this.txtDomain.TabIndex = 7;
            this.btnSendTestEmail.Location = new System.Drawing.Point(140, 279);
            this.btnSendTestEmail.Name = "btnSendTestEmail";
            this.btnSendTestEmail.Size = new System.Drawing.Size(120, 23);
            this.btnSendTestEmail.TabIndex = 8;
            this.btnSendTestEmail.Text = "Send Test E-mail";
            this.btnSendTestEmail.Click += new EventHandler(this.btnSendTestEmail_Click);
            base.Controls.Add(this.btnSendTestEmail);
            base.Controls.Add(this.lblEmailServer);
            base.Controls.Add(this.txtEmailServer);
            base.Controls.Add(this.lblEmailServerPort);
            base.Controls.Add(this.txtEmailServerPort);
            base.Controls.Add(this.lblFromAddress);
            base.Controls.Add(this.txtFromAddress);
            base.Controls.Add(this.lblToAddress);
            base.Controls.Add(this.txtToAddress);
            base.Controls.Add(this.cbAuthRequired);
            base.Controls.Add(this.lblUserName);
            base.Controls.Add(this.txtUserName);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.lblDomain);
            base.Controls.Add(this.txtDomain);
            base.Name = "VC_EmailServerSettings";
            this.ImageName = "SiteEmailServer16";
            this.ImageNameSelected = "SiteEmailServer16";
            base.Load += new EventHandler(this.VC_EmailServerSettings_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
