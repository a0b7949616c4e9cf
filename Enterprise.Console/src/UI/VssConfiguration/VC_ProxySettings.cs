namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonUI.Help;
    using ZENVIVIO.Business.CommonUI.Tools;

    /// <summary>
    /// The proxy the site service uses to reach the internet for updates and registration.
    /// </summary>
    public class VC_ProxySettings : VC_BaseConfigurationControl
    {
        private ProxySettingsPanel pnlProxy;
        private SimpleButton btnTest;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_PROXY_SETTINGS; }
        }

        public VC_ProxySettings()
        {
            this.InitializeComponent();
            this.ImageName = "SiteProxy16";
            this.ImageNameSelected = "SiteProxy16";
            if (!base.DesignMode)
            {
                this.lblPageTitle.Text = StringResources.RES_VC_ProxySettings_PageTitle;
            }
        }

        private void VC_ProxySettings_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                this.pb32x32.Image = Brand.SiteProxy32;
            }
        }

        /// <summary>
        /// The proxy as the page shows it now, saved or not.
        /// </summary>
        public ProxyXmlData getProxyParameters()
        {
            ProxyXmlData proxy = new ProxyXmlData();
            this.CopyTo(proxy);
            return proxy;
        }

        /// <summary>
        /// Writes straight into the object given. Address, user name and domain are trimmed, but
        /// the password is kept exactly as typed. The port is a decimal cast to int, so any
        /// fraction is dropped.
        /// </summary>
        private void CopyTo(ProxyXmlData proxy)
        {
            proxy.UseProxy = this.pnlProxy.cbEnabled.Checked;
            proxy.Address = this.pnlProxy.txtAddress.Text.Trim();
            proxy.Port = (int)this.pnlProxy.txtPort.Value;
            proxy.UseScript = this.pnlProxy.cbUseScript.Checked;
            proxy.UseAuth = this.pnlProxy.cbUseAuth.Checked;
            proxy.AuthType = this.pnlProxy.cboAuthType.Text;
            proxy.Username = this.pnlProxy.txtUserName.Text.Trim();
            proxy.PasswordClearText = this.pnlProxy.txtPassword.Text;
            proxy.Domain = this.pnlProxy.txtDomain.Text.Trim();
        }

        public override void LoadConfigValues()
        {
            this.ResetConfigValues();
        }

        /// <summary>
        /// EnableControls runs last so the panel's enabled state follows the restored check boxes.
        /// </summary>
        public override void ResetConfigValues()
        {
            base.ResetConfigValues();
            ProxyXmlData proxy = _localConfig.ProxyParameters;
            this.pnlProxy.cbEnabled.Checked = proxy.UseProxy;
            this.pnlProxy.txtAddress.Text = proxy.Address;
            this.pnlProxy.txtPort.Value = proxy.Port;
            this.pnlProxy.cbUseScript.Checked = proxy.UseScript;
            this.pnlProxy.cbUseAuth.Checked = proxy.UseAuth;
            this.pnlProxy.cboAuthType.Text = proxy.AuthType;
            this.pnlProxy.txtUserName.Text = proxy.Username;
            this.pnlProxy.txtPassword.Text = proxy.PasswordClearText;
            this.pnlProxy.txtDomain.Text = proxy.Domain;
            this.EnableControls();
        }

        /// <summary>
        /// The address and port checks run only for an enabled proxy without a script. A disabled
        /// or scripted proxy saves whatever the fields hold. Returning false leaves focus on the
        /// field to correct.
        /// </summary>
        public override bool SaveConfigValues()
        {
            // An enabled proxy needs an address and a port unless the configuration script is
            // used.
            if (this.pnlProxy.cbEnabled.Checked && !this.pnlProxy.cbUseScript.Checked)
            {
                if (this.pnlProxy.txtAddress.Text.Trim().Length == 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_VC_ProxySettings_AddressPrompt, this.lblPageTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.pnlProxy.txtAddress.Focus();
                    return false;
                }
                if (this.pnlProxy.txtPort.Value <= 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_VC_ProxySettings_PortPrompt, this.lblPageTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.pnlProxy.txtPort.Focus();
                    return false;
                }
            }

            try
            {
                // Saving only updates the loaded configuration's proxy object in place.
                this.CopyTo(_localConfig.ProxyParameters);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save the proxy settings.");
                XtraMessageBox.Show(this, StringResources.RES_VC_ProxySettings_SaveFailedMessage, this.lblPageTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Compares the same way CopyTo reads the page, so whitespace that saving would trim is not
        /// a change. A stored address "proxy" with "proxy " typed is not dirty. The password is
        /// compared untrimmed because it is saved untrimmed. Returns false while no configuration
        /// is loaded.
        /// </summary>
        public override bool IsDirty()
        {
            if (_localConfig == null)
            {
                return false;
            }
            ProxyXmlData proxy = _localConfig.ProxyParameters;
            return proxy.UseProxy != this.pnlProxy.cbEnabled.Checked ||
                   proxy.Address != this.pnlProxy.txtAddress.Text.Trim() ||
                   proxy.Port != (int)this.pnlProxy.txtPort.Value ||
                   proxy.UseScript != this.pnlProxy.cbUseScript.Checked ||
                   proxy.UseAuth != this.pnlProxy.cbUseAuth.Checked ||
                   proxy.AuthType != this.pnlProxy.cboAuthType.Text ||
                   proxy.Username != this.pnlProxy.txtUserName.Text.Trim() ||
                   proxy.PasswordClearText != this.pnlProxy.txtPassword.Text ||
                   proxy.Domain != this.pnlProxy.txtDomain.Text.Trim();
        }

        public override void EnableControls()
        {
            base.EnableControls();
            // On a read-only page the panel's own enabling is skipped.
            if (!base.IsReadOnly)
            {
                this.pnlProxy.EnableControls();
            }
        }

        /// <summary>
        /// Ignored until _salc is set, so option changes during setup do not enable controls early.
        /// </summary>
        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            if (_salc != null)
            {
                this.EnableControls();
            }
        }

        /// <summary>
        /// Asks the site to reach the internet through the proxy as entered.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            string passFail = string.Empty;
            string results = string.Empty;
            bool passed = false;
            try
            {
                using (new WaitCursorChanger(this))
                {
                    // Tests the values as entered, not the saved ones, so a proxy can be tried
                    // before saving. The current culture name is passed to the site with the
                    // request.
                    passed = _salc.TestProxy(this.getProxyParameters(), Thread.CurrentThread.CurrentCulture.ToString(), out passFail, out results);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Proxy test failed.");
                // A thrown error is shown through the same message box, with its text as the
                // result.
                results = ex.Message;
            }
            // The detailed results are preferred; the pass/fail text is shown only when they are
            // empty. Only a passing test gets the information icon.
            XtraMessageBox.Show(this, string.IsNullOrEmpty(results) ? passFail : results, this.lblPageTitle.Text, MessageBoxButtons.OK, passed ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlProxy = new ProxySettingsPanel();
            this.btnTest = new SimpleButton();
            this.SuspendLayout();
            // 
            // pnlProxy
            // 
            this.pnlProxy.Location = new System.Drawing.Point(0, 50);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.TabIndex = 0;
            this.pnlProxy.OptionChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(160, 284);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 23);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // VC_ProxySettings
            // 
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.pnlProxy);
            this.Name = "VC_ProxySettings";
            this.Load += new EventHandler(this.VC_ProxySettings_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
