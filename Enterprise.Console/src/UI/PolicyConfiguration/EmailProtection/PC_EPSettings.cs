using ZENVIVIO.Business.CommonUI.Help;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Enterprise.Console.UI.PolicyConfiguration.EmailProtection
{
    public partial class PC_EPSettings : PC_BasePolicyControl
    {
        public override HelpTopicEnum HelpTopic
        {
            // This links the page to its help topic in the console's help system.
            get { return HelpTopicEnum.HELP_POLICY_EMAIL_AV; }
        }

        private bool _showAntiPhishing = true;

        public PC_EPSettings()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // setup our title
            this.lblPageTitle.Text = StringResources.RES_PC_EPSettings_PageTitle;
        }

        private void PC_EPSettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The branded image is only fetched at run time. In the designer the picture box
                // keeps its resource appearance.
                this.pb32x32.Image = Brand.PolicyEP32;

                // Remove right-click menus from port numbers.
                this.txtInboundPOP3Port.ContextMenuStrip = new ContextMenuStrip();
                // An empty ContextMenuStrip replaces the editor's default right-click menu.
                // Nothing can be pasted into the port boxes that way.
                this.txtOutboundSMPTPort.ContextMenuStrip = new ContextMenuStrip();
            }
        }
        #region PolicyInfoBase Methods

        /// <summary>
        /// load policy values
        /// </summary>
        public override void LoadPolicyValues()
        {
            // call the base
            base.LoadPolicyValues();

            // populate values
            ResetPolicyValues();
        }

        /// <summary>
        /// Reset all values back to their current policy values
        /// </summary>
        public override void ResetPolicyValues()
        {
            // base
            base.ResetPolicyValues();

            // load active protection settings
            this.cbEnabled.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_Enabled;
            // Every checkbox and port is read from the current policy here and written back to the
            // local policy in SavePolicyValues. A new setting needs a line in both places and in
            // IsDirty, or it will not be loaded, saved or detected as changed.
            this.cbEnableAntiPhishing.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_EnableAntiPhishing;
            this.cbOutboundFooter.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_NotationOutbound;
            this.cbInboundFooter.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_NotationInbound;

            this.cbAllowUserToManage.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_AllowUserToManage;

            this.cbUseOutlook.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_UseOutlook;

            this.cbUseOtherEmailClient.Checked = this._currentPolicy.ActiveProtectionSettings.EmailAV_UseOtherEmailClient;
            // Setting Value here raises EditValueChanged, so a stored port of 80 triggers the
            // warning during load.
            this.txtInboundPOP3Port.Value = this._currentPolicy.ActiveProtectionSettings.EmailAV_InboundPOP3Port;
            this.txtOutboundSMPTPort.Value = this._currentPolicy.ActiveProtectionSettings.EmailAV_OutboundSMTPPort;

            // Enable/Disable controls
            EnableControls();
        }

        /// <summary>
        /// save the current values into the local policy variable
        /// </summary>
        public override void SavePolicyValues()
        {
            // base
            base.SavePolicyValues();

            // save active protection settings
            this._localPolicy.ActiveProtectionSettings.EmailAV_Enabled = this.cbEnabled.Checked;
            // Only the local policy is written. The current policy stays untouched, so IsDirty and
            // the port 80 handlers can still compare against it.
            this._localPolicy.ActiveProtectionSettings.EmailAV_EnableAntiPhishing = this.cbEnableAntiPhishing.Checked;
            this._localPolicy.ActiveProtectionSettings.EmailAV_NotationOutbound = this.cbOutboundFooter.Checked;
            this._localPolicy.ActiveProtectionSettings.EmailAV_NotationInbound = this.cbInboundFooter.Checked;
            this._localPolicy.ActiveProtectionSettings.EmailAV_AllowUserToManage = this.cbAllowUserToManage.Checked;
            this._localPolicy.ActiveProtectionSettings.EmailAV_UseOutlook = this.cbUseOutlook.Checked;
            this._localPolicy.ActiveProtectionSettings.EmailAV_UseOtherEmailClient = this.cbUseOtherEmailClient.Checked;
            // SpinEdit.Value is a decimal. The designer sets IsFloatValue off and caps it at
            // 65535, so the cast to int keeps the whole port number.
            this._localPolicy.ActiveProtectionSettings.EmailAV_InboundPOP3Port = (int)this.txtInboundPOP3Port.Value;
            this._localPolicy.ActiveProtectionSettings.EmailAV_OutboundSMTPPort = (int)this.txtOutboundSMPTPort.Value;

        }

        /// <summary>
        /// Move control up 31 pixels
        /// </summary>
        /// <param name="c">Control to move</param>
        public void MoveUp(Control c)
        {
            // The shift is fixed at 31 pixels, one checkbox row. For example, a control at Y = 120
            // ends at Y = 89. X is left unchanged.
            Point p = c.Location;
            p = new Point(p.X, c.Location.Y - 31);
            c.Location = p;
        }

        /// <summary>
        /// Move control down 31 pixels
        /// </summary>
        /// <param name="c">Control to move</param>
        public void MoveDown(Control c)
        {
            // This is the inverse of MoveUp. A control at Y = 89 returns to Y = 120.
            Point p = c.Location;
            p = new Point(p.X, c.Location.Y + 31);
            c.Location = p;
        }

        /// <summary>
        /// Enable/Disables controls on the UI differently for read only mode vs read/write mode
        /// and dependent on the user managed policy settings
        /// </summary>
        public override void EnableControls()
        {
            // base
            base.EnableControls();

            // _showAntiPhishing records whether the layout currently has the anti-phishing row.
            // EnableControls runs on every checkbox change, so this flag keeps each shift from
            // being applied more than once.
            if (SALC.IsStandard && _showAntiPhishing)
            {
                // Hiding the anti-phishing checkbox frees one row, so everything below it is
                // pulled up one row.
                cbEnableAntiPhishing.Visible = false;
                MoveUp(cbInboundFooter);
                MoveUp(cbOutboundFooter);
                MoveUp(gbTop);
                MoveUp(lblEmailClients);
                MoveUp(lblNote);
                MoveUp(lblEmailClientsNote);
                MoveUp(cbUseOutlook);
                MoveUp(cbUseOtherEmailClient);
                MoveUp(gbMiddle);
                MoveUp(lblEmailClientPorts);
                MoveUp(lblEmailClientPortsText);
                MoveUp(lblInbound);
                MoveUp(txtInboundPOP3Port);
                MoveUp(lblOutbound);
                MoveUp(txtOutboundSMPTPort);
                MoveUp(gbBottom);
                MoveUp(lblUserControl);
                MoveUp(cbAllowUserToManage);
                _showAntiPhishing = false;
            }
            // This undoes the block above. Every control that was moved up is moved back down by
            // the same 31 pixels, so the two blocks must name the same controls. If a control is
            // added to one list and not the other, it drifts by 31 pixels each time the tier
            // changes.
            if (SALC.IsPremiumOrBetter && !_showAntiPhishing)
            {
                MoveDown(gbTop);
                MoveDown(lblEmailClients);
                MoveDown(lblNote);
                MoveDown(lblEmailClientsNote);
                MoveDown(cbUseOutlook);
                MoveDown(cbUseOtherEmailClient);
                MoveDown(gbMiddle);
                MoveDown(lblEmailClientPorts);
                MoveDown(lblEmailClientPortsText);
                MoveDown(lblInbound);
                MoveDown(txtInboundPOP3Port);
                MoveDown(lblOutbound);
                MoveDown(txtOutboundSMPTPort);
                MoveDown(gbBottom);
                MoveDown(lblUserControl);
                MoveDown(cbAllowUserToManage);
                cbEnableAntiPhishing.Visible = true;
                MoveDown(cbInboundFooter);
                MoveDown(cbOutboundFooter);
                _showAntiPhishing = true;
            }

            // no need to check if it is enabled all the rest are user managed checkboxes
            this.ShowUserManagedText = this.cbAllowUserToManage.Checked;
            // The heading text switches with the user-managed setting, so the page shows whether
            // end users may override these values.
            if (this.cbAllowUserToManage.Checked)
            {
                lblSettings.Text = StringResources.RES_SettingsLabelsUserManaged;
            }
            else
            {
                lblSettings.Text = StringResources.RES_SettingsLabel;
            }
            // otherwise enable/disable things accordingly
            if (!IsReadOnly)
            {
                // Each of these controls follows the master email scanning checkbox. In read-only
                // mode none of these lines run, and enabled states are left as the base class set
                // them.
                this.cbEnableAntiPhishing.Enabled = this.cbEnabled.Checked;
                this.cbInboundFooter.Enabled = this.cbEnabled.Checked;
                this.cbOutboundFooter.Enabled = this.cbEnabled.Checked;
                this.cbUseOutlook.Enabled = this.cbEnabled.Checked;
                this.cbUseOtherEmailClient.Enabled = this.cbEnabled.Checked;
                // The port boxes are enabled only when the other-client checkbox is both enabled
                // and checked. Clearing cbEnabled disables that checkbox, so it also disables the
                // ports, even if the checkbox stays checked.
                this.txtInboundPOP3Port.Enabled = this.cbUseOtherEmailClient.Enabled && this.cbUseOtherEmailClient.Checked;
                this.txtOutboundSMPTPort.Enabled = this.cbUseOtherEmailClient.Enabled && this.cbUseOtherEmailClient.Checked;
            }
        }

        #endregion

        #region Overridden Methods...

        /// <summary>
        /// Check if this control is dirty, to be called by OnSave() or otherwise.
        /// </summary>
        public override bool IsDirty()
        {
            // base
            base.IsDirty();

            // check stuffs
            return (this._currentPolicy != null
                && (!(this._currentPolicy.ActiveProtectionSettings.EmailAV_Enabled == this.cbEnabled.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_EnableAntiPhishing == this.cbEnableAntiPhishing.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_NotationOutbound == this.cbOutboundFooter.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_NotationInbound == this.cbInboundFooter.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_AllowUserToManage == this.cbAllowUserToManage.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_UseOutlook == this.cbUseOutlook.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_UseOtherEmailClient == this.cbUseOtherEmailClient.Checked)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_InboundPOP3Port == (int)this.txtInboundPOP3Port.Value)
                    || !(this._currentPolicy.ActiveProtectionSettings.EmailAV_OutboundSMTPPort == (int)this.txtOutboundSMPTPort.Value)));
        }

        #endregion

        #region Control Event Methods...
        /// <summary>
        /// Event method that is handled for CheckedChanged event on the cbEnabled control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Every checkbox change re-runs the full layout and enable logic, so the dependent
            // controls always match the checkbox states.
            EnableControls();
        }

        /// <summary>
        /// Event method that is handled for CheckedChanged event on the cbUseOtherEmailClient control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbUseOtherEmailClient_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Event method that is handled for CheckedChanged event on the cbAllowUserToManage control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAllowUserToManage_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// This event method handles the EditValueChanged event for the txtInboundPOP3Port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInboundPOP3Port_EditValueChanged(object sender, EventArgs e)
        {
            // Port 80 is refused here. The box is reset to the value from the current saved
            // policy, not to the last value typed, and focus is returned so the administrator can
            // enter another port.
            if (txtInboundPOP3Port.Value == 80)
            {
                MessageBox.Show(StringResources.RES_PC_EPSettings_Port80Warning,
                    StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Assigning Value raises EditValueChanged again. The check runs a second time on
                // the restored value.
                txtInboundPOP3Port.Value = _currentPolicy.ActiveProtectionSettings.EmailAV_InboundPOP3Port;
                txtInboundPOP3Port.Focus();
            }
        }

        /// <summary>
        /// This event method handles the EditValueChanged event for the txtOutboundSMPTPort
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOutboundSMPTPort_EditValueChanged(object sender, EventArgs e)
        {
            // This follows the same port 80 rule as the inbound POP3 box. The box is reset to the
            // saved policy's SMTP port.
            if (txtOutboundSMPTPort.Value == 80)
            {
                MessageBox.Show(StringResources.RES_PC_EPSettings_Port80Warning,
                    StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtOutboundSMPTPort.Value = _currentPolicy.ActiveProtectionSettings.EmailAV_OutboundSMTPPort;
                this.txtOutboundSMPTPort.Focus();
            }
        }
        #endregion

    }
}
