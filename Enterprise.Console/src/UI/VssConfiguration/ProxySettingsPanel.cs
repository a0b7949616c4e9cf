using System;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// The proxy server editors of the policy's agent proxy page and of the site's proxy page: the
    /// address and port or the automatic configuration script, and the proxy's authentication.
    /// The pages read and write the editors themselves.
    /// </summary>
    public class ProxySettingsPanel : XtraUserControl
    {
        internal CheckEdit cbEnabled;
        private LabelControl lblAddress;
        internal TextEdit txtAddress;
        private LabelControl lblPort;
        internal SpinEdit txtPort;
        internal CheckEdit cbUseScript;
        internal CheckEdit cbUseAuth;
        private LabelControl lblAuthType;
        internal ComboBoxEdit cboAuthType;
        private LabelControl lblUserName;
        internal TextEdit txtUserName;
        private LabelControl lblPassword;
        internal TextEdit txtPassword;
        private LabelControl lblDomain;
        internal TextEdit txtDomain;

        /// <summary>
        /// Raised when an option that enables other editors is checked or unchecked.
        /// </summary>
        public event EventHandler OptionChanged;

        public ProxySettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enables the address and port unless the script is used, and the authentication editors
        /// when the proxy requires it.
        /// </summary>
        public void EnableControls()
        {
            // Unchecking cbEnabled disables every other editor whatever their own boxes say.
            // cbUseAuth only gates the four authentication editors, and only while the proxy is
            // on.
            bool useProxy = cbEnabled.Checked;
            // Address and port stay disabled while the configuration script is checked.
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

        /// <summary>
        /// Only the three check boxes are wired here. The panel never calls EnableControls itself,
        /// so a subscriber must call it to refresh the editors.
        /// </summary>
        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            if (OptionChanged != null)
            {
                OptionChanged(this, e);
            }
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
            this.cbEnabled.Location = new System.Drawing.Point(19, 7);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Properties.Caption = "Use a proxy server";
            this.cbEnabled.Size = new System.Drawing.Size(300, 19);
            this.cbEnabled.TabIndex = 0;
            this.cbEnabled.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(38, 38);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(140, 35);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(350, 38);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPort.Location = new System.Drawing.Point(385, 35);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.IsFloatValue = false;
            this.txtPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtPort.Size = new System.Drawing.Size(70, 20);
            this.txtPort.TabIndex = 2;
            // 
            // cbUseScript
            // 
            this.cbUseScript.Location = new System.Drawing.Point(36, 64);
            this.cbUseScript.Name = "cbUseScript";
            this.cbUseScript.Properties.Caption = "Use the automatic configuration script";
            this.cbUseScript.Size = new System.Drawing.Size(300, 19);
            this.cbUseScript.TabIndex = 3;
            this.cbUseScript.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // cbUseAuth
            // 
            this.cbUseAuth.Location = new System.Drawing.Point(36, 92);
            this.cbUseAuth.Name = "cbUseAuth";
            this.cbUseAuth.Properties.Caption = "The proxy server requires authentication";
            this.cbUseAuth.Size = new System.Drawing.Size(300, 19);
            this.cbUseAuth.TabIndex = 4;
            this.cbUseAuth.CheckedChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // lblAuthType
            // 
            this.lblAuthType.Location = new System.Drawing.Point(56, 123);
            this.lblAuthType.Name = "lblAuthType";
            this.lblAuthType.Text = "Authentication:";
            // 
            // cboAuthType
            // 
            this.cboAuthType.Location = new System.Drawing.Point(160, 120);
            this.cboAuthType.Name = "cboAuthType";
            this.cboAuthType.Properties.Items.AddRange(new object[] { "NTLM", "Negotiate", "Digest", "Basic" });
            this.cboAuthType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAuthType.Size = new System.Drawing.Size(180, 20);
            this.cboAuthType.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(56, 149);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(160, 146);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            this.txtUserName.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(56, 175);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 172);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 7;
            // 
            // lblDomain
            // 
            this.lblDomain.Location = new System.Drawing.Point(56, 201);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(160, 198);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(180, 20);
            this.txtDomain.TabIndex = 8;
            // 
            // ProxySettingsPanel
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
            this.Name = "ProxySettingsPanel";
            this.Size = new System.Drawing.Size(460, 222);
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
