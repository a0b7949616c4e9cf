/*
 * Edits the agent's user-prompt policy settings: tray balloons, whether to prompt for a reboot,
 * the reboot message, and automatic reboot after a timeout. ResetPolicyValues copies
 * _currentPolicy.AgentSettings into the controls, SavePolicyValues writes the controls into
 * _localPolicy, and IsDirty compares the controls with _currentPolicy. The prompt radio button
 * drives EnableControls, which ties the three reboot-prompt controls to that choice.
 */
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using System;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    public partial class PC_UserPrompts : PC_BasePolicyControl
    {
        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_USER_PROMPTS; } }

        public PC_UserPrompts() : base()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_UserPrompts_PageTitle;
        }

        private void PC_UserPrompts_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                pb32x32.Image = Brand.UserPrompts32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Loading fills the controls through the same path as a reset, after the base load.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            cbShowBalloons.Checked = _currentPolicy.AgentSettings.ShowBalloons;
            // Both radio buttons share RadioGroupIndex 0, so checking one unchecks the other and
            // only one needs setting.
            if (_currentPolicy.AgentSettings.PromptForReboot)
            {
                rbPromptUserToReboot.Checked = true;
            }
            else
            {
                rbDoNotPromptUserForReboot.Checked = true;
            }
            txtRebootMessage.Text = _currentPolicy.AgentSettings.RebootMessage;
            cbAutoRebootIfNoUserReply.Checked = _currentPolicy.AgentSettings.AutoRebootIfNoUserReply;
            txtAutoRebootInSeconds.Value = _currentPolicy.AgentSettings.AutoRebootInSeconds;

            // Called explicitly because CheckedChanged does not fire when the prompt button keeps
            // its previous state.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            _localPolicy.AgentSettings.ShowBalloons = cbShowBalloons.Checked;
            _localPolicy.AgentSettings.PromptForReboot = rbPromptUserToReboot.Checked;
            _localPolicy.AgentSettings.RebootMessage = txtRebootMessage.Text;
            _localPolicy.AgentSettings.AutoRebootIfNoUserReply = cbAutoRebootIfNoUserReply.Checked;
            // The decimal spin value goes to int through its string form; the editor holds whole
            // numbers stepping by 60 up to 86400.
            _localPolicy.AgentSettings.AutoRebootInSeconds = int.Parse(txtAutoRebootInSeconds.Value.ToString());
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // On a read-only page the reboot-prompt controls keep whatever state the base set.
            if (!IsReadOnly)
            {
                txtRebootMessage.Enabled = rbPromptUserToReboot.Checked;
                cbAutoRebootIfNoUserReply.Enabled = rbPromptUserToReboot.Checked;
                txtAutoRebootInSeconds.Enabled = rbPromptUserToReboot.Checked;
            }
        }

        public override bool IsDirty()
        {
            // The base result is not used; the answer comes only from comparing this page's five
            // settings.
            base.IsDirty();

            if (_currentPolicy != null)
            {
                return (_currentPolicy.AgentSettings.ShowBalloons != cbShowBalloons.Checked ||
                        _currentPolicy.AgentSettings.PromptForReboot != rbPromptUserToReboot.Checked ||
                        _currentPolicy.AgentSettings.RebootMessage != txtRebootMessage.Text ||
                        _currentPolicy.AgentSettings.AutoRebootIfNoUserReply != cbAutoRebootIfNoUserReply.Checked ||
                        _currentPolicy.AgentSettings.AutoRebootInSeconds != int.Parse(txtAutoRebootInSeconds.Value.ToString()));
            }

            // With no current policy the page reports no changes.
            return false;
        }

        private void rbPromptUserToReboot_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void txtRebootMessage_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Shows characters left against MaxLength 200, e.g. 150 typed gives 50.
            lblRemaining.Text = string.Format(StringResources.RES_PC_UserPrompts_RebootMessageCharsRemainingText, txtRebootMessage.Properties.MaxLength - txtRebootMessage.Text.Length);
        }
    }
}
