namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.ComponentModel;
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
        private CheckEdit cbEnabled;
        private LabelControl lblAddress;
        private TextEdit txtAddress;
        private LabelControl lblPort;
        private SpinEdit txtPort;
        private CheckEdit cbUseScript;
        private CheckEdit cbUseAuth;
        private LabelControl lblAuthType;
        private ComboBoxEdit cboAuthType;
        private LabelControl lblUserName;
        private TextEdit txtUserName;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private LabelControl lblDomain;
        private TextEdit txtDomain;
        private SimpleButton btnTest;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_PROXY_SETTINGS; }
        }

        public VC_ProxySettings()
        {
            this.InitializeComponent();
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

        private void CopyTo(ProxyXmlData proxy)
        {
            proxy.UseProxy = this.cbEnabled.Checked;
            proxy.Address = this.txtAddress.Text.Trim();
            proxy.Port = (int)this.txtPort.Value;
            proxy.UseScript = this.cbUseScript.Checked;
            proxy.UseAuth = this.cbUseAuth.Checked;
            proxy.AuthType = this.cboAuthType.Text;
            proxy.Username = this.txtUserName.Text.Trim();
            proxy.PasswordClearText = this.txtPassword.Text;
            proxy.Domain = this.txtDomain.Text.Trim();
        }

        public override void LoadConfigValues()
        {
            this.ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            base.ResetConfigValues();
            ProxyXmlData proxy = _localConfig.ProxyParameters;
            this.cbEnabled.Checked = proxy.UseProxy;
            this.txtAddress.Text = proxy.Address;
            this.txtPort.Value = proxy.Port;
            this.cbUseScript.Checked = proxy.UseScript;
            this.cbUseAuth.Checked = proxy.UseAuth;
            this.cboAuthType.Text = proxy.AuthType;
            this.txtUserName.Text = proxy.Username;
            this.txtPassword.Text = proxy.PasswordClearText;
            this.txtDomain.Text = proxy.Domain;
            this.EnableControls();
        }

        public override bool SaveConfigValues()
        {
            // An enabled proxy needs an address and a port unless the configuration script is
            // used.
            if (this.cbEnabled.Checked && !this.cbUseScript.Checked)
            {
                if (this.txtAddress.Text.Trim().Length == 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_VC_ProxySettings_AddressPrompt, this.lblPageTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtAddress.Focus();
                    return false;
                }
                if (this.txtPort.Value <= 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_VC_ProxySettings_PortPrompt, this.lblPageTitle.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtPort.Focus();
                    return false;
                }
            }

            try
            {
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

        public override bool IsDirty()
        {
            if (_localConfig == null)
            {
                return false;
            }
            ProxyXmlData proxy = _localConfig.ProxyParameters;
            return proxy.UseProxy != this.cbEnabled.Checked ||
                   proxy.Address != this.txtAddress.Text.Trim() ||
                   proxy.Port != (int)this.txtPort.Value ||
                   proxy.UseScript != this.cbUseScript.Checked ||
                   proxy.UseAuth != this.cbUseAuth.Checked ||
                   proxy.AuthType != this.cboAuthType.Text ||
                   proxy.Username != this.txtUserName.Text.Trim() ||
                   proxy.PasswordClearText != this.txtPassword.Text ||
                   proxy.Domain != this.txtDomain.Text.Trim();
        }

        public override void EnableControls()
        {
            base.EnableControls();
            if (!base.IsReadOnly)
            {
                bool useProxy = this.cbEnabled.Checked;
                this.txtAddress.Enabled = useProxy && !this.cbUseScript.Checked;
                this.txtPort.Enabled = useProxy && !this.cbUseScript.Checked;
                this.cbUseScript.Enabled = useProxy;
                this.cbUseAuth.Enabled = useProxy;
                bool useAuth = useProxy && this.cbUseAuth.Checked;
                this.cboAuthType.Enabled = useAuth;
                this.txtUserName.Enabled = useAuth;
                this.txtPassword.Enabled = useAuth;
                this.txtDomain.Enabled = useAuth;
            }
        }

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
                    passed = _salc.TestProxy(this.getProxyParameters(), Thread.CurrentThread.CurrentCulture.ToString(), out passFail, out results);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Proxy test failed.");
                results = ex.Message;
            }
            XtraMessageBox.Show(this, string.IsNullOrEmpty(results) ? passFail : results, this.lblPageTitle.Text, MessageBoxButtons.OK, passed ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbEnabled = new CheckEdit();
            this.lblAddress = new LabelControl();
            this.txtAddress = new TextEdit();
            this.lblPort = new LabelControl();
            this.txtPort = new SpinEdit();
            this.cbUseScript = new CheckEdit();
            this.cbUseAuth = new CheckEdit();
            this.lblAuthType = new LabelControl();
            this.cboAuthType = new ComboBoxEdit();
            this.lblUserName = new LabelControl();
            this.txtUserName = new TextEdit();
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.lblDomain = new LabelControl();
            this.txtDomain = new TextEdit();
            this.btnTest = new SimpleButton();
            ((ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbUseScript.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbUseAuth.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboAuthType.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbEnabled
            // 
            this.cbEnabled.Location = new System.Drawing.Point(19, 57);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Properties.Caption = "Use a proxy server";
            this.cbEnabled.Size = new System.Drawing.Size(300, 19);
            this.cbEnabled.TabIndex = 0;
            this.cbEnabled.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(38, 88);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 85);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(350, 88);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPort.Location = new System.Drawing.Point(385, 85);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.IsFloatValue = false;
            this.txtPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtPort.Size = new System.Drawing.Size(70, 20);
            this.txtPort.TabIndex = 2;
            // 
            // cbUseScript
            // 
            this.cbUseScript.Location = new System.Drawing.Point(36, 114);
            this.cbUseScript.Name = "cbUseScript";
            this.cbUseScript.Properties.Caption = "Use the automatic configuration script";
            this.cbUseScript.Size = new System.Drawing.Size(300, 19);
            this.cbUseScript.TabIndex = 3;
            this.cbUseScript.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // cbUseAuth
            // 
            this.cbUseAuth.Location = new System.Drawing.Point(36, 142);
            this.cbUseAuth.Name = "cbUseAuth";
            this.cbUseAuth.Properties.Caption = "The proxy server requires authentication";
            this.cbUseAuth.Size = new System.Drawing.Size(300, 19);
            this.cbUseAuth.TabIndex = 4;
            this.cbUseAuth.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // lblAuthType
            // 
            this.lblAuthType.Location = new System.Drawing.Point(56, 173);
            this.lblAuthType.Name = "lblAuthType";
            this.lblAuthType.Text = "Authentication:";
            // 
            // cboAuthType
            // 
            this.cboAuthType.Location = new System.Drawing.Point(160, 170);
            this.cboAuthType.Name = "cboAuthType";
            this.cboAuthType.Properties.Items.AddRange(new object[] { "NTLM", "Negotiate", "Digest", "Basic" });
            this.cboAuthType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAuthType.Size = new System.Drawing.Size(180, 20);
            this.cboAuthType.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(56, 199);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(160, 196);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            this.txtUserName.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(56, 225);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 222);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 7;
            // 
            // lblDomain
            // 
            this.lblDomain.Location = new System.Drawing.Point(56, 251);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(160, 248);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(180, 20);
            this.txtDomain.TabIndex = 8;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(160, 284);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 23);
            this.btnTest.TabIndex = 9;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // VC_ProxySettings
            // 
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.cboAuthType);
            this.Controls.Add(this.lblAuthType);
            this.Controls.Add(this.cbUseAuth);
            this.Controls.Add(this.cbUseScript);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbEnabled);
            this.Name = "VC_ProxySettings";
            this.Load += new EventHandler(this.VC_ProxySettings_Load);
            ((ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((ISupportInitialize)(this.cbUseScript.Properties)).EndInit();
            ((ISupportInitialize)(this.cbUseAuth.Properties)).EndInit();
            ((ISupportInitialize)(this.cboAuthType.Properties)).EndInit();
            ((ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
