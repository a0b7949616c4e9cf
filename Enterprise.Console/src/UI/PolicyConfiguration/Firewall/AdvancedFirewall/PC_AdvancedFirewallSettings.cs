/*
 * Binds three advanced firewall flags to check boxes on a policy page. LoadPolicyValues calls
 * ResetPolicyValues, which copies the flags from _currentPolicy into the boxes and then refreshes
 * the labels through EnableControls. SavePolicyValues writes the box states into _localPolicy, and
 * IsDirty compares the boxes against _currentPolicy. EnableControls reads
 * AllowUsersToConfigureFirewall from _localPolicy, so the label text follows that policy copy
 * rather than the one the boxes were loaded from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    public partial class PC_AdvancedFirewallSettings : PC_BasePolicyControl
    {
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_ADVANCED_FW_PROTECTION; }
        }
        public PC_AdvancedFirewallSettings()
        {
            InitializeComponent();
            this.lblPageTitle.Text = StringResources.RES_PC_AdvancedFirewallSettings_PageTitle;
        }

        private void PC_WebFiltering_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Skipped in design mode, so the designer never reads the brand image.
                this.pb32x32.Image = Brand.AdvancedFirewallProtection32;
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

            // Reads from _currentPolicy, so a reset discards any unsaved box changes.
            cbHIPSEnabled.Checked = _currentPolicy.FirewallSettings.AdvancedFirewallSettings.HIPSEnabled;
            cbBootTimeProtectionEnabled.Checked = _currentPolicy.FirewallSettings.AdvancedFirewallSettings.BootTimeProtectionEnabled;
            cbLogCodeInjectionAttempts.Checked = _currentPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.LogCodeInjectionAttempts;

            // Runs after the boxes are set so the labels match the policy just loaded.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // Writes only to _localPolicy; _currentPolicy stays unchanged, so IsDirty keeps
            // comparing against the loaded values.
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.HIPSEnabled = cbHIPSEnabled.Checked;
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.BootTimeProtectionEnabled = cbBootTimeProtectionEnabled.Checked;
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.LogCodeInjectionAttempts = cbLogCodeInjectionAttempts.Checked;
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // The settings label and the user-managed text both switch on this same flag.
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                lblSettings.Text = StringResources.RES_PC_AdvancedFirewallSettings_UserManagedSettingsLabel;
            }
            else
            {
                lblSettings.Text = StringResources.RES_PC_AdvancedFirewallSettings_SettingsLabel;
            }
        }

        public override bool IsDirty()
        {
            base.IsDirty();

            // Gives false when no policy is loaded; otherwise true if any box differs, e.g.
            // HIPSEnabled true with cbHIPSEnabled unchecked.
            return _currentPolicy != null
                && (_currentPolicy.FirewallSettings.AdvancedFirewallSettings.HIPSEnabled != cbHIPSEnabled.Checked
                    | _currentPolicy.FirewallSettings.AdvancedFirewallSettings.BootTimeProtectionEnabled != cbBootTimeProtectionEnabled.Checked
                    | _currentPolicy.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.LogCodeInjectionAttempts != cbLogCodeInjectionAttempts.Checked);
        }

        private void PC_AdvancedFirewallSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Rerunning EnableControls each time the page is shown makes the labels follow the
            // current value of AllowUsersToConfigureFirewall.
            if (!DesignMode && Visible)
            {
                EnableControls();
            }
        }
    }
}
