using System;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Console.UI.VssConfiguration;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    /// <summary>
    /// The proxy the policy's agents use to reach the site and the internet.
    /// </summary>
    public class PC_ProxySettings : PC_BasePolicyControl
    {
        private ProxySettingsPanel pnlProxy;

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_PROXY; } }

        public PC_ProxySettings()
        {
            InitializeComponent();
            this.ImageName = "AgentProxy16";
            this.ImageNameSelected = "AgentProxy16";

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
            pnlProxy.cbEnabled.Checked = proxy.Enabled;
            pnlProxy.txtAddress.Text = proxy.Address;
            pnlProxy.txtPort.Value = proxy.Port;
            pnlProxy.cbUseScript.Checked = proxy.UseScript;
            pnlProxy.cbUseAuth.Checked = proxy.UseAuth;
            pnlProxy.cboAuthType.Text = proxy.AuthType;
            pnlProxy.txtUserName.Text = proxy.UserName;
            pnlProxy.txtPassword.Text = proxy.PasswordClearText;
            pnlProxy.txtDomain.Text = proxy.Domain;

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            ProxySettingsXmlData proxy = _localPolicy.ProxySettings;
            proxy.Enabled = pnlProxy.cbEnabled.Checked;
            // Address, user name and domain are trimmed here and in IsDirty, so trailing spaces
            // alone never make the page dirty. Auth type and password are kept as typed, so
            // whitespace in them does count.
            proxy.Address = pnlProxy.txtAddress.Text.Trim();
            // The spinner value is cast to int, which drops any fraction.
            proxy.Port = (int)pnlProxy.txtPort.Value;
            proxy.UseScript = pnlProxy.cbUseScript.Checked;
            proxy.UseAuth = pnlProxy.cbUseAuth.Checked;
            proxy.AuthType = pnlProxy.cboAuthType.Text;
            proxy.UserName = pnlProxy.txtUserName.Text.Trim();
            proxy.PasswordClearText = pnlProxy.txtPassword.Text;
            proxy.Domain = pnlProxy.txtDomain.Text.Trim();
        }

        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                // The panel decides which of its fields are enabled from its own options. When
                // read-only, the state set by the base class is kept.
                pnlProxy.EnableControls();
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
            // This must compare the same fields, trimmed the same way, as SavePolicyValues writes.
            // Otherwise the page would stay dirty after a save.
            return proxy.Enabled != pnlProxy.cbEnabled.Checked ||
                   proxy.Address != pnlProxy.txtAddress.Text.Trim() ||
                   proxy.Port != (int)pnlProxy.txtPort.Value ||
                   proxy.UseScript != pnlProxy.cbUseScript.Checked ||
                   proxy.UseAuth != pnlProxy.cbUseAuth.Checked ||
                   proxy.AuthType != pnlProxy.cboAuthType.Text ||
                   proxy.UserName != pnlProxy.txtUserName.Text.Trim() ||
                   proxy.PasswordClearText != pnlProxy.txtPassword.Text ||
                   proxy.Domain != pnlProxy.txtDomain.Text.Trim();
        }

        /// <summary>
        /// Raised by the panel when one of its options changes, so the enable rules run again.
        /// </summary>
        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlProxy = new ProxySettingsPanel();
            this.SuspendLayout();
            // 
            // pnlProxy
            // 
            this.pnlProxy.Location = new System.Drawing.Point(0, 50);
            this.pnlProxy.Name = "pnlProxy";
            this.pnlProxy.TabIndex = 0;
            this.pnlProxy.OptionChanged += new EventHandler(this.Option_CheckedChanged);
            // 
            // PC_ProxySettings
            // 
            this.Controls.Add(this.pnlProxy);
            this.Name = "PC_ProxySettings";
            this.Load += new EventHandler(this.PC_ProxySettings_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
