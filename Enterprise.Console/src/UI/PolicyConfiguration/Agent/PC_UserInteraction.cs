/*
 * Edits the agent user-interaction settings of a policy within the policy-configuration dialog.
 * ResetPolicyValues copies the flags from _currentPolicy into the check boxes and then calls
 * EnableControls. SavePolicyValues writes the boxes into _localPolicy, and IsDirty compares them
 * against _currentPolicy. Unchecking the icon box writes ShowIcon straight into _localPolicy and
 * can clear device control's temporary-access flag after a Yes/No prompt. EnableControls sets
 * visibility and enabled state by license status, read-only state and policy type. The
 * removal-password box is kept as the state codes 6543 and 6943 together with a plaintext
 * password.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Licensing;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    public partial class PC_UserInteraction : PC_BasePolicyControl
    {
        /// <summary>
        /// Every policy type yields the same user-interaction topic; the type is read from
        /// _localPolicy.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                if (_localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Server)
                    return HelpTopicEnum.HELP_POLICY_AGENT_USER_INTERACTION;
                else
                    return HelpTopicEnum.HELP_POLICY_AGENT_USER_INTERACTION;
            }
        }

        #region Constructor

        public PC_UserInteraction()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the designer-created label exists and its resource
            // font is already applied; only the text comes from string resources here.
            lblPageTitle.Text = StringResources.RES_PC_UserInteraction_PageTitle;
        }

        #endregion

        #region Events
        /// <summary>
        /// Initialize images on load, 
        /// because the user control is only created once
        /// and is being shown/hidden when navigation changes.
        /// </summary>
        private void PC_UserInteraction_Load(object sender, EventArgs e)
        {
            // The Brand image is loaded only at run time, so the designer surface never touches
            // it.
            if (!DesignMode)
            {
                this.pb32x32.Image = (Image)Brand.UserInteraction32;
            }
        }

        #endregion

        #region PolicyDialog Implementations

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            // Loading and resetting share one path, so a fresh load fills the boxes exactly as a
            // reset does.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Values come from _currentPolicy. Assigning Checked can raise the boxes'
            // CheckedChanged handlers: cbShowIcon's writes ShowIcon into _localPolicy, and
            // cbEnableAPPU's enables or disables the password field.
            this.cbAllowUserToManageScanSchedule.Checked = _currentPolicy.AgentSettings.AllowUserToManageScanSchedules;
            this.cbAllowUserToDispositionUserManagedScans.Checked = _currentPolicy.AgentSettings.AllowUserToDispositionUserManagedScans;
            this.cbShowIcon.Checked = _currentPolicy.AgentSettings.ShowIcon;
            this.cbAllowUserToOpenZENVIVIO.Checked = _currentPolicy.AgentSettings.ShowOpenZenvivioMenu;
            this.cbAllowManualScan.Checked = _currentPolicy.AgentSettings.AllowManualScan;
            this.cbAllowAbortRunningScan.Checked = _currentPolicy.AgentSettings.AllowAbortRunningScan;
            this.cbAllowManageScanHistory.Checked = _currentPolicy.AgentSettings.AllowUserToManageScanHistory;
            this.cbAllowUserToManageQuarantine.Checked = _currentPolicy.AgentSettings.AllowUserToManageQuarantine;
            this.cbAllowUserToManuallyAddKnownTraces.Checked = _currentPolicy.AgentSettings.AllowUserToManuallyAddKnownTraces;
            this.cbHideARP.Checked = _currentPolicy.AgentSettings.HideARP;
            // Only the exact code 6543 checks the box; 6943 or any other stored value leaves it
            // clear.
            this.cbEnableAPPU.Checked = _currentPolicy.AgentSettings.AgentRemovalPasswordProtectionState == 6543;
            this.txtPasswordProtectAgentUninstall.Text = _currentPolicy.AgentSettings.PlaintextPasswordProtection;

            // Runs last, so enabling follows the freshly loaded icon and license state rather than
            // the previous policy's.
            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // ShowIcon is not written here, because cbShowIcon_CheckedChanged already stores it in
            // _localPolicy on every change.
            _localPolicy.AgentSettings.AllowUserToManageScanSchedules = this.cbAllowUserToManageScanSchedule.Checked;
            _localPolicy.AgentSettings.AllowUserToDispositionUserManagedScans = this.cbAllowUserToDispositionUserManagedScans.Checked;
            _localPolicy.AgentSettings.ShowOpenZenvivioMenu = this.cbAllowUserToOpenZENVIVIO.Checked;
            _localPolicy.AgentSettings.AllowManualScan = this.cbAllowManualScan.Checked;
            _localPolicy.AgentSettings.AllowAbortRunningScan = this.cbAllowAbortRunningScan.Checked;
            _localPolicy.AgentSettings.AllowUserToManageScanHistory = this.cbAllowManageScanHistory.Checked;
            _localPolicy.AgentSettings.AllowUserToManageQuarantine = this.cbAllowUserToManageQuarantine.Checked;
            _localPolicy.AgentSettings.AllowUserToManuallyAddKnownTraces = this.cbAllowUserToManuallyAddKnownTraces.Checked;
            _localPolicy.AgentSettings.HideARP = this.cbHideARP.Checked;
            // Both conditions are needed for 6543. For example, a checked box with an empty
            // password field saves 6943, so on reload the box appears unchecked.
            _localPolicy.AgentSettings.AgentRemovalPasswordProtectionState = cbEnableAPPU.Checked && this.txtPasswordProtectAgentUninstall.Text.Length > 0 ? (uint)6543 : (uint)6943;

            // The password is only updated when the text differs from the stored plaintext,
            // whatever the box state, so an untouched field leaves the stored password alone.
            if (_localPolicy.AgentSettings.PlaintextPasswordProtection != this.txtPasswordProtectAgentUninstall.Text)
                _localPolicy.AgentSettings.UpdateAgentRemovalPassword(this.txtPasswordProtectAgentUninstall.Text);
        }

        private void cbShowIcon_CheckedChanged(object sender, EventArgs e)
        {
            _localPolicy.AgentSettings.ShowIcon = this.cbShowIcon.Checked;

            // Don't allow Temporary Access unless the tray icon is showing 
            if (!this.cbShowIcon.Checked && _localPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess)
            {
                // Shown only when the icon is being turned off while temporary access is still
                // allowed; turning it on never prompts.
                DialogResult result = XtraMessageBox.Show(
                    StringResources.RES_PC_UserInteraction_ShowIconText,
                    StringResources.RES_PC_UserInteraction_ShowIconTitle,
                    MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    // Answering Yes keeps the icon off and withdraws the temporary-access
                    // permission in the same local policy.
                    _localPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess = false;
                }
                else
                {
                    // The handler is detached while the box is re-checked; otherwise the
                    // assignment would re-enter this method.
                    this.cbShowIcon.CheckedChanged -= cbShowIcon_CheckedChanged;
                    this.cbShowIcon.Checked = true;
                    this.cbShowIcon.CheckedChanged += cbShowIcon_CheckedChanged;
                }
            }

            // Reached on every path, so the dependent permission boxes always follow the final
            // icon state.
            EnableControls();
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // Clearing this box runs cbShowPassword_CheckedChanged when it was checked, which
            // masks the password again each time controls are refreshed.
            cbShowPassword.Checked = false;

            // Valid, NoKeyEvaluation and Grace are the three statuses that count as licensed here;
            // any other status takes the else branch.
            if (SALC.VssLicense.LicenseStatus == Enterprise.Arsenal.Licensing.LicenseStatusEnum.Valid
                || SALC.VssLicense.LicenseStatus == Enterprise.Arsenal.Licensing.LicenseStatusEnum.NoKeyEvaluation
                || SALC.VssLicense.LicenseStatus == Enterprise.Arsenal.Licensing.LicenseStatusEnum.Grace)
            {
                // The policy-type branches further down assign Visible and Enabled for these same
                // controls again, and those later assignments are the ones left in effect.
                grpHideARP.Visible = true;
                lblHideARP.Visible = true;
                cbHideARP.Visible = true;

                cbEnableAPPU.Visible = true;
                cbEnableAPPU.Enabled = true;
            }
            else
            {
                grpHideARP.Visible = false;
                lblHideARP.Visible = false;
                cbHideARP.Visible = false;

                cbEnableAPPU.Visible = false;
                cbEnableAPPU.Enabled = false;
            }

            // On an agent policy the else branch below applies the same icon-based enabling to
            // these boxes.
            if (!IsReadOnly)
            {
                this.cbAllowUserToManageScanSchedule.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToOpenZENVIVIO.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToDispositionUserManagedScans.Enabled = this.cbShowIcon.Checked;
                this.cbAllowManualScan.Enabled = this.cbShowIcon.Checked;
                this.cbAllowAbortRunningScan.Enabled = this.cbShowIcon.Checked;
                this.cbAllowManageScanHistory.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToManuallyAddKnownTraces.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToManageQuarantine.Enabled = this.cbShowIcon.Checked;
            }

            // Agent Removal Password Protection.
            txtPasswordProtectAgentUninstall.Visible = _currentPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Windows;
            // The password field and its show box appear only for Windows policies; this check
            // reads _currentPolicy, while the branch below reads _localPolicy.
            cbShowPassword.Visible = _currentPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Windows;

            // On a server policy only the icon box stays usable, relabeled for the menu bar. Every
            // permission box, the HideARP group and the removal-password box are hidden and
            // disabled.
            if (_localPolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Server)
            {
                this.cbShowIcon.Text = StringResources.ShowMenuBarIcon;
                this.cbAllowUserToOpenZENVIVIO.Visible = false;
                this.cbAllowUserToOpenZENVIVIO.Enabled = false;
                this.cbAllowManualScan.Visible = false;
                this.cbAllowManualScan.Enabled = false;
                this.cbAllowAbortRunningScan.Visible = false;
                this.cbAllowAbortRunningScan.Enabled = false;
                this.cbAllowManageScanHistory.Visible = false;
                this.cbAllowManageScanHistory.Enabled = false;
                this.cbAllowUserToDispositionUserManagedScans.Visible = false;
                this.cbAllowUserToDispositionUserManagedScans.Enabled = false;
                this.cbAllowUserToManageQuarantine.Visible = false;
                this.cbAllowUserToManageQuarantine.Enabled = false;
                this.cbAllowUserToManageScanSchedule.Visible = false;
                this.cbAllowUserToManageScanSchedule.Enabled = false;
                this.cbAllowUserToManuallyAddKnownTraces.Visible = false;
                this.cbAllowUserToManuallyAddKnownTraces.Enabled = false;
                this.cbHideARP.Visible = false;
                this.cbHideARP.Enabled = false;
                this.grpHideARP.Visible = false;
                this.lblHideARP.Visible = false;
                this.cbEnableAPPU.Visible = false;
                this.cbEnableAPPU.Enabled = false;
            }
            else
            {
                // On other policy types each permission box is usable only while the icon box is
                // checked. HideARP and the removal-password box are always enabled here.
                this.cbShowIcon.Text = StringResources.ShowTaskbarIcon;
                this.cbAllowUserToOpenZENVIVIO.Visible = true;
                this.cbAllowUserToOpenZENVIVIO.Enabled = this.cbShowIcon.Checked;
                this.cbAllowManualScan.Visible = true;
                this.cbAllowManualScan.Enabled = this.cbShowIcon.Checked;
                this.cbAllowAbortRunningScan.Visible = true;
                this.cbAllowAbortRunningScan.Enabled = this.cbShowIcon.Checked;
                this.cbAllowManageScanHistory.Visible = true;
                this.cbAllowManageScanHistory.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToDispositionUserManagedScans.Visible = true;
                this.cbAllowUserToDispositionUserManagedScans.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToManageQuarantine.Visible = true;
                this.cbAllowUserToManageQuarantine.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToManageScanSchedule.Visible = true;
                this.cbAllowUserToManageScanSchedule.Enabled = this.cbShowIcon.Checked;
                this.cbAllowUserToManuallyAddKnownTraces.Visible = true;
                this.cbAllowUserToManuallyAddKnownTraces.Enabled = this.cbShowIcon.Checked;
                this.cbHideARP.Visible = true;
                this.cbHideARP.Enabled = true;
                this.grpHideARP.Visible = true;
                this.lblHideARP.Visible = true;
                this.cbEnableAPPU.Visible = true;
                this.cbEnableAPPU.Enabled = true;
            }
        }

        public override bool IsDirty()
        {
            base.IsDirty();

            // With no current policy the page reports clean.
            if (_currentPolicy != null)
            {
                // The page is clean only if every box matches _currentPolicy. For the removal box,
                // stored 6543 with the box unchecked, or stored 6943 with it checked, marks it
                // dirty. Any other stored code never makes that clause dirty.
                if (_currentPolicy.AgentSettings.AllowUserToManageScanSchedules == this.cbAllowUserToManageScanSchedule.Checked &&
                    _currentPolicy.AgentSettings.AllowUserToDispositionUserManagedScans == this.cbAllowUserToDispositionUserManagedScans.Checked &&
                    _currentPolicy.AgentSettings.ShowIcon == this.cbShowIcon.Checked &&
                    _currentPolicy.AgentSettings.ShowOpenZenvivioMenu == this.cbAllowUserToOpenZENVIVIO.Checked &&
                    _currentPolicy.AgentSettings.AllowManualScan == this.cbAllowManualScan.Checked &&
                    _currentPolicy.AgentSettings.AllowAbortRunningScan == this.cbAllowAbortRunningScan.Checked &&
                    _currentPolicy.AgentSettings.AllowUserToManageScanHistory == this.cbAllowManageScanHistory.Checked &&
                    _currentPolicy.AgentSettings.AllowUserToManageQuarantine == this.cbAllowUserToManageQuarantine.Checked &&
                    _currentPolicy.AgentSettings.AllowUserToManuallyAddKnownTraces == this.cbAllowUserToManuallyAddKnownTraces.Checked &&
                    _currentPolicy.AgentSettings.HideARP == this.cbHideARP.Checked &&
                    !((_currentPolicy.AgentSettings.AgentRemovalPasswordProtectionState == 6543 && !cbEnableAPPU.Checked) || (_currentPolicy.AgentSettings.AgentRemovalPasswordProtectionState == 6943 && cbEnableAPPU.Checked)) &&
                    _currentPolicy.AgentSettings.PlaintextPasswordProtection == this.txtPasswordProtectAgentUninstall.Text)
                    return false;
                else return true;
            }
            else return false;
        }

        private void PC_UserInteraction_VisibleChanged(object sender, EventArgs e)
        {
            // Save first time entry if the agent is installed but disabled when this page is visited
            if (!DesignMode && !base.Visible && _localPolicy != null)
            {
                // Only the schedule flag is copied, and only when the page is being hidden, so it
                // reaches _localPolicy even without a SavePolicyValues call.
                _localPolicy.AgentSettings.AllowUserToManageScanSchedules = this.cbAllowUserToManageScanSchedule.Checked;
            }
        }

        #endregion

        private void cbEnableAPPU_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the field but keeps its text. SavePolicyValues then stores 6943
            // yet still updates the password if the text changed.
            if (cbEnableAPPU.Checked)
            {
                txtPasswordProtectAgentUninstall.Enabled = true;
                cbShowPassword.Enabled = true;
            }
            else
            {
                txtPasswordProtectAgentUninstall.Enabled = false;
                cbShowPassword.Enabled = false;
            }
        }

        private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // The show box only toggles masking of the field; it never changes the stored
            // password.
            if (cbShowPassword.Checked)
            {
                txtPasswordProtectAgentUninstall.Properties.UseSystemPasswordChar = false;
            }
            else
            {
                txtPasswordProtectAgentUninstall.Properties.UseSystemPasswordChar = true;
            }
        }

       }
}
