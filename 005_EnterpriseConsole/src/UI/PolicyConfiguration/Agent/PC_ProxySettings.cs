using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    /// <summary>
    /// The proxy the policy's agents use to reach the site and the internet.
    /// </summary>
    public class PC_ProxySettings : PC_BasePolicyControl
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

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_PROXY; } }

        public PC_ProxySettings()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_ProxySettings_PageTitle;
        }

        private void PC_ProxySettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AgentProxy32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            ProxySettingsXmlData proxy = _currentPolicy.ProxySettings;
            cbEnabled.Checked = proxy.Enabled;
            txtAddress.Text = proxy.Address;
            txtPort.Value = proxy.Port;
            cbUseScript.Checked = proxy.UseScript;
            cbUseAuth.Checked = proxy.UseAuth;
            cboAuthType.Text = proxy.AuthType;
            txtUserName.Text = proxy.UserName;
            txtPassword.Text = proxy.PasswordClearText;
            txtDomain.Text = proxy.Domain;

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            ProxySettingsXmlData proxy = _localPolicy.ProxySettings;
            proxy.Enabled = cbEnabled.Checked;
            proxy.Address = txtAddress.Text.Trim();
            proxy.Port = (int)txtPort.Value;
            proxy.UseScript = cbUseScript.Checked;
            proxy.UseAuth = cbUseAuth.Checked;
            proxy.AuthType = cboAuthType.Text;
            proxy.UserName = txtUserName.Text.Trim();
            proxy.PasswordClearText = txtPassword.Text;
            proxy.Domain = txtDomain.Text.Trim();
        }

        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                bool useProxy = cbEnabled.Checked;
                txtAddress.Enabled = useProxy && !cbUseScript.Checked;
                txtPort.Enabled = useProxy && !cbUseScript.Checked;
                cbUseScript.Enabled = useProxy;
                cbUseAuth.Enabled = useProxy;
                bool useAuth = useProxy && cbUseAuth.Checked;
                cboAuthType.Enabled = useAuth;
                txtUserName.Enabled = useAuth;
                txtPassword.Enabled = useAuth;
                txtDomain.Enabled = useAuth;
            }
        }

        public override bool IsDirty()
        {
            base.IsDirty();

            if (_currentPolicy == null)
            {
                return false;
            }
            ProxySettingsXmlData proxy = _currentPolicy.ProxySettings;
            return proxy.Enabled != cbEnabled.Checked ||
                   proxy.Address != txtAddress.Text.Trim() ||
                   proxy.Port != (int)txtPort.Value ||
                   proxy.UseScript != cbUseScript.Checked ||
                   proxy.UseAuth != cbUseAuth.Checked ||
                   proxy.AuthType != cboAuthType.Text ||
                   proxy.UserName != txtUserName.Text.Trim() ||
                   proxy.PasswordClearText != txtPassword.Text ||
                   proxy.Domain != txtDomain.Text.Trim();
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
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
            // PC_ProxySettings
            // 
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
            this.Name = "PC_ProxySettings";
            this.Load += new EventHandler(this.PC_ProxySettings_Load);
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
