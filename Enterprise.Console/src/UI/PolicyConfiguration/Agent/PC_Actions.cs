/*
 * Shows a policy's agent settings (Windows Defender, WSC integration, NT event logging, quarantine
 * and scan-history purge days) and moves them between the policy objects and the controls.
 * ResetPolicyValues fills the controls from _currentPolicy, SavePolicyValues writes them into
 * _localPolicy, and IsDirty compares the controls against _currentPolicy. LoadPolicyValues fills
 * the controls first and then adjusts the page for Mac policies, hiding the operating-system panel
 * and moving the retention panel up. The quarantine days box is enabled only while its purge
 * checkbox is checked, and this is re-checked on every checkbox change.
 */
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    public partial class PC_Actions : PC_BasePolicyControl
    {
        #region Constructor
        public PC_Actions()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_Actions_PageTitle;
        }
        #endregion

        /// <summary>
        /// Reads _localPolicy, so the policy must be assigned before the help topic is requested.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                if (_localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Mac)
                {
                    return HelpTopicEnum.HELP_MAC_POLICY_AGENT_ACTIONS;
                }
                return HelpTopicEnum.HELP_POLICY_AGENT_ACTIONS;
            }
        }

        #region Event Handlers

        private void Actions_Load(object sender, EventArgs e)
        {
            // The brand image and context menus are only set at run time, so the designer can open
            // the page without them.
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.AgentSettings32;

                // Each spin edit gets its own new, empty menu instead of sharing one.
                txtQuarantinePurgeDays.ContextMenuStrip = new ContextMenuStrip();
                txtScanHistoryPurgeDays.ContextMenuStrip = new ContextMenuStrip();
            }
        }
        #endregion

        #region Private Methods

        void ResetOptionsForMacPolicy()
        {
            if (_localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Mac)
            {
                pnlOperatingSystem.Visible = false;

                // These set Text from _localPolicy after ResetPolicyValues has already set Value
                // from _currentPolicy, so a Mac page shows the local policy's day counts.
                txtQuarantinePurgeDays.Text = _localPolicy.AgentSettings.QuarantinePurgeDays.ToString();
                txtScanHistoryPurgeDays.Text = _localPolicy.AgentSettings.ScanHistoryPurgeDays.ToString();

                // Moves the retention panel up into the space left by the hidden OS panel; 171
                // places it back below that panel for other policy types.
                pnlDataRetention.Location = new System.Drawing.Point(19, 57);
            }
            else
            {
                pnlOperatingSystem.Visible = true;

                pnlDataRetention.Location = new System.Drawing.Point(19, 171);
            }
        }

        #endregion

        #region Protected Methods
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Order matters: controls are filled first so the Mac branch can then override their
            // text and layout.
            ResetPolicyValues();
            ResetOptionsForMacPolicy();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            cbDisableWindowsDefender.Checked = _currentPolicy.AgentSettings.DisableWindowsDefender;
            cbIntegrateAgentWithWSC.Checked = _currentPolicy.AgentSettings.IntegrateAgentWithWSC;
            cbEnableNTEventLogging.Checked = _currentPolicy.AgentSettings.EnableNTEventLogging;
            cbQuarantinePurgeEnabled.Checked = _currentPolicy.AgentSettings.QuarantinePurgeEnabled;
            // The designer caps both boxes at 365 and the quarantine box at a minimum of 1.
            txtQuarantinePurgeDays.Value = _currentPolicy.AgentSettings.QuarantinePurgeDays;
            txtScanHistoryPurgeDays.Value = _currentPolicy.AgentSettings.ScanHistoryPurgeDays;

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            _localPolicy.AgentSettings.DisableWindowsDefender = cbDisableWindowsDefender.Checked;
            _localPolicy.AgentSettings.IntegrateAgentWithWSC = cbIntegrateAgentWithWSC.Checked;
            _localPolicy.AgentSettings.EnableNTEventLogging = cbEnableNTEventLogging.Checked;
            _localPolicy.AgentSettings.QuarantinePurgeEnabled = cbQuarantinePurgeEnabled.Checked;
            // The boxes are whole-number editors (IsFloatValue is false), so the int cast keeps
            // the day count as entered.
            _localPolicy.AgentSettings.QuarantinePurgeDays = (int)txtQuarantinePurgeDays.Value;
            _localPolicy.AgentSettings.ScanHistoryPurgeDays = (int)txtScanHistoryPurgeDays.Value;        
    }

        public override void EnableControls()
        {
            base.EnableControls();

            // On a read-only page, the enabled state is left as the base class set it.
            if (!IsReadOnly)
            {
                txtQuarantinePurgeDays.Enabled = cbQuarantinePurgeEnabled.Checked;
            }
        }

        public override bool IsDirty()
        {
            // The base result is discarded; dirtiness depends only on the six settings below, and
            // a null _currentPolicy always reports clean.
            base.IsDirty();

            return _currentPolicy != null && (_currentPolicy.AgentSettings.DisableWindowsDefender != cbDisableWindowsDefender.Checked ||
                                              _currentPolicy.AgentSettings.IntegrateAgentWithWSC != cbIntegrateAgentWithWSC.Checked ||
                                              _currentPolicy.AgentSettings.EnableNTEventLogging != cbEnableNTEventLogging.Checked ||
                                              _currentPolicy.AgentSettings.QuarantinePurgeEnabled != cbQuarantinePurgeEnabled.Checked ||
                                              _currentPolicy.AgentSettings.QuarantinePurgeDays != (int)txtQuarantinePurgeDays.Value ||
                                              _currentPolicy.AgentSettings.ScanHistoryPurgeDays != (int)txtScanHistoryPurgeDays.Value);
        }
        #endregion

        private void cbQuarantinePurgeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies the rule that the quarantine days box follows this checkbox.
            EnableControls();
        }        
    }
}
