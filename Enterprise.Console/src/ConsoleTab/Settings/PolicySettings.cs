/*
 * Shows a read-only summary of one policy's settings in a DevExpress user control. The caller sets
 * SALC and CurrentPolicyXml and then calls LoadControl, which fills the labels through
 * UpdateControls and subscribes to SALC.PolicyChanged. When that event fires, the handler fetches
 * the policy again by GUID and runs UpdateControls on the UI thread through Invoke. UpdateControls
 * hides rows that do not apply to the policy type or licence and shifts the labels below them up
 * by a fixed row height, using HideControl and MoveUp. The properties button opens a separate
 * property page for the same site host and policy GUID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.ConsoleTab.Settings
{
    public partial class PolicySettings : XtraUserControl, IConsoleTabPage
    {
        /// <summary>
        /// Wraps UpdateControls so Invoke can run it on the thread that owns the control's handle.
        /// </summary>
        delegate void UpdatePolicySettingsDelegate();

        /// <summary>
        /// Help topic the console shows for this tab.
        /// </summary>
        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_CONSOLE_POLICY_SETTINGS; }
        }

        public DevExpress.XtraBars.PopupMenu PopupGrid { get; set; }
        /// <summary>
        /// Source of policy data, the protected-computer list, the licence level and PolicyChanged
        /// events; it must be set before LoadControl, which reads it straight away.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Must be set before LoadControl; the PolicyChanged handler replaces it with a freshly
        /// fetched copy.
        /// </summary>
        public PolicyXmlData CurrentPolicyXml { get; set; }

        public PolicySettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the PolicyChanged handler that LoadControl adds, if SALC was ever set.
        /// </summary>
        ~PolicySettings()
        {
            if (SALC != null)
            {
                SALC.PolicyChanged -= SALC_PolicyChanged;
            }
        }

        /// <summary>
        /// Loads Control with the current settings for the policy
        /// </summary>
        public void LoadControl(List<string> policyGuids)
        {
            // Labels are filled before subscribing, so a change event only ever refreshes a
            // control that is already populated.
            UpdateControls();
            SALC.PolicyChanged += SALC_PolicyChanged;
        }

        /// <summary>
        /// May be raised off the UI thread, which is why the refresh goes through Invoke.
        /// </summary>
        private void SALC_PolicyChanged(object sender, PolicyChangedEventArgs e)
        {
            // Invoke needs a window handle, and a null policy leaves no GUID to fetch.
            if (IsHandleCreated && CurrentPolicyXml != null)
            {
                // If the fetch returns null, the policy becomes null, the labels keep their old
                // text and the guard above ignores all later events.
                CurrentPolicyXml = SALC.GetPolicyByGuid(CurrentPolicyXml.GUID);
                if (CurrentPolicyXml != null)
                    Invoke(new UpdatePolicySettingsDelegate(UpdateControls));
            }
        }

        /// <summary>
        /// Updates the controls with the data of the current policy
        /// </summary>
        private void UpdateControls()
        {
            // UpdatedAt is converted to local time and formatted with "G", the current culture's
            // short date and long time.
            lblPolicyName.Text = CurrentPolicyXml.DisplayName;
            lblUpdatedAt.Text = CurrentPolicyXml.UpdatedAt.ToLocalTime().ToString("G");
            // Counts protected computers whose POLICYGUID matches this policy; for example, three
            // matching entries show "3".
            lblNumberOfAgents.Text = SALC.ProtectedComputers.Where(a => a.Value.POLICYGUID == CurrentPolicyXml.GUID).Count().ToString();

            // Paired with ResumeLayout(true) at the end, so the many text, visibility and location
            // changes are laid out in one pass.
            SuspendLayout();

            // AgentType is stored as an int and cast to the enum to get its description text.
            lblDefaultAgent.Text = ((AgentProductCodeEnum)CurrentPolicyXml.AgentSettings.AgentType).Description();
            // The language code is used as a resource key, so the label shows that key's localised
            // text.
            lblAgentLanguage.Text = Resource.ResourceManager[CurrentPolicyXml.AgentSettings.LanguageCode];
            lblAgentIcon.Text = CurrentPolicyXml.AgentSettings.ShowIcon ? StringResources.Visible : StringResources.Hidden;
            lblAutomaticThreatDefinitions.Text = CurrentPolicyXml.AgentSettings.UpdateDatabase ? StringResources.Enabled : StringResources.Disabled;
            lblAutomaticSoftwareUpdates.Text = CurrentPolicyXml.AgentSettings.UpdateSoftware ? StringResources.Enabled : StringResources.Disabled;
            lblActiveProtection.Text = CurrentPolicyXml.ActiveProtectionSettings.Enabled ? StringResources.Enabled : StringResources.Disabled;
            lblEmailAV.Text = CurrentPolicyXml.ActiveProtectionSettings.EmailAV_Enabled ? StringResources.Enabled : StringResources.Disabled;

            // For this policy type, rows that do not apply are hidden. HideControl does nothing
            // for a row whose title is already hidden, so later refreshes do not shift the
            // controls again.
            if (CurrentPolicyXml.PolicyType == (int)AgentProductCodeEnum.SolidShieldAgent)
            {
                HideControl(lblDefaultAgentLabel, lblDefaultAgent, lblAgentLanguage);
                HideControl(lblAutomaticSoftwareUpdatesLabel, lblAutomaticSoftwareUpdates, null);
                HideControl(lblActiveProtectionLabel, lblActiveProtection, null);
                HideControl(lblEmailAVLabel, lblEmailAV, null);
                HideControl(lblFirewallLabel, lblFirewall, null);
                // HideControl takes only one extra label, so the quick-scan time is hidden here
                // and the row's title, value and days are hidden by the next call.
                lblQuickScanTime.Visible = false;
                HideControl(lblQuickScansLabel, lblQuickScans, lblQuickScanDays);
            }
            else if (SALC.IsPremiumOrBetter)
            {
                // The firewall state is only shown for premium-or-better licences; otherwise the
                // branch below hides the row.
                lblFirewall.Text = CurrentPolicyXml.FirewallSettings.BasicFirewallSettings.BasicFirewallEnabled ? StringResources.Enabled : StringResources.Disabled;
            }
            else
            {
                HideControl(lblFirewallLabel, lblFirewall, null);
            }

            // Shows "Defined" when at least one notification exists, otherwise "None".
            lblEmailAlerts.Text = CurrentPolicyXml.Notifications.List.Count > 0 ? StringResources.Defined : StringResources.None;

            // Enabled days are appended Sunday through Saturday with no separator added here. For
            // example, Monday and Wednesday enabled gives the Monday abbreviation followed
            // directly by the Wednesday one.
            if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableScan)
            {
                lblDeepScans.Text = StringResources.Enabled;

                string deepScanDaysString = String.Empty;
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableSun)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Sunday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableMon)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Monday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableTue)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Tuesday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableWed)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Wednesday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableThu)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Thursday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableFri)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Friday;
                }
                if (CurrentPolicyXml.ScanSchedules.DeepScan.EnableSat)
                {
                    deepScanDaysString += StringResources.DOW_Abbreviation_Saturday;
                }

                lblDeepScanDays.Text = deepScanDaysString;
                // The start time is shown exactly as stored, with no formatting.
                lblDeepScanTime.Text = CurrentPolicyXml.ScanSchedules.DeepScan.StartTime;
            }
            else
            {
                // Days and time are cleared so text left over from an earlier refresh does not
                // remain.
                lblDeepScans.Text = StringResources.Disabled;
                lblDeepScanDays.Text = string.Empty;
                lblDeepScanTime.Text = string.Empty;
            }

            // Built the same way as the deep-scan row.
            if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableScan)
            {
                lblQuickScans.Text = StringResources.Enabled;

                string quickScanDaysString = String.Empty;
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableSun)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Sunday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableMon)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Monday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableTue)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Tuesday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableWed)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Wednesday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableThu)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Thursday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableFri)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Friday;
                }
                if (CurrentPolicyXml.ScanSchedules.QuickScan.EnableSat)
                {
                    quickScanDaysString += StringResources.DOW_Abbreviation_Saturday;
                }

                lblQuickScanDays.Text = quickScanDaysString;
                lblQuickScanTime.Text = CurrentPolicyXml.ScanSchedules.QuickScan.StartTime;
            }
            else
            {
                lblQuickScans.Text = StringResources.Disabled;
                lblQuickScanDays.Text = string.Empty;
                lblQuickScanTime.Text = string.Empty;
            }
            // The default remediation is the action of the first threat-action entry. An empty
            // list, or any other exception here, falls through to Report Only.
            try
            {
                lblDefaultRemediation.Text = ((PolicyCategoryTypeActionsEnum)CurrentPolicyXml.ThreatActions.List[0].Action).GetEnumDescription();
            }
            catch (Exception)
            {
                Logger.Instance.Verbose("Threat Actions collection has zero members, default remediation = Report Only");
                lblDefaultRemediation.Text = ((PolicyCategoryTypeActionsEnum)PolicyCategoryTypeActionsEnum.ReportOnly).GetEnumDescription();
            }

            // The always-blocked row is hidden only once. The flag stops the four allowed-threat
            // labels from being moved up again on later refreshes.
            if (CurrentPolicyXml.ActiveProtectionSettings.CustomKnownBad.List.Count > 0)
            {
                lblAlwaysBlocked.Text = StringResources.Defined;
            }
            else if(!_alwaysBlockedAlreadyMoved)
            {
                lblAlwaysBlocked.Visible = false;
                lblAlwaysBlockedLabel.Visible = false;

                MoveUp(lblAlwaysAllowedLabel);
                MoveUp(lblAlwaysAllowed);
                MoveUp(lblAllowedThreatsLabel);
                MoveUp(lblAllowedThreats);

                _alwaysBlockedAlreadyMoved = true;
            }

            lblAlwaysAllowed.Text = CurrentPolicyXml.ActiveProtectionSettings.CustomKnownGood.List.Count > 0 ? StringResources.Defined : StringResources.None;
            lblAllowedThreats.Text = CurrentPolicyXml.AllowedThreats.List.Count > 0 ? StringResources.Defined : StringResources.None;

            ResumeLayout(true);
        }

        /// <summary>
        /// Set after the always-blocked row has been hidden and the labels below it moved up.
        /// </summary>
        private bool _alwaysBlockedAlreadyMoved = false;

        /// <summary>
        /// Hides a row of controls and moves up all of the controls below it
        /// </summary>
        private void HideControl(LabelControl titleLabel, LabelControl valueLabel, LabelControl additionalLabel)
        {
            // Using the title's visibility as the guard makes a second call for the same row a
            // no-op, so nothing is shifted twice.
            if (titleLabel.Visible)
            {
                 titleLabel.Visible = false;
                 valueLabel.Visible = false;
                 if (additionalLabel != null) additionalLabel.Visible = false;
                 // Every child whose top is below the title's top moves up one row, including
                 // hidden labels. Controls on the same row are not moved, and the properties
                 // button keeps its position.
                 foreach (Control x in Controls)
                 {
                     if (x != btnProperties)
                     {
                         Point xLoc = x.Location;
                         if (xLoc.Y > titleLabel.Location.Y)
                         {
                             MoveUp(x);
                         }
                     }
                 }
            }
        }

        /// <summary>
        /// Moves the control up by one row
        /// </summary>
        public void MoveUp(Control c)
        {
            Point newPos;
            Point controlLoc = c.Location;
            // One row is a fixed 19 pixels; for example, a label at Y=120 moves to Y=101.
            newPos = new Point(controlLoc.X, c.Location.Y - 19);
            c.Location = newPos;
        }

        private void SaveSettings()
        {
        }

        private void hlElvetoSoftware_Properties_Click(object sender, EventArgs e)
        {
            try
            {
                // The resource key is "AboutTemplatePoliciesURI_" followed by the product code
                // string, and the resource value is opened with the shell.
                Process.Start(InternalResources.ResourceManager.GetString("AboutTemplatePoliciesURI_" + SALC.ProductCodeAsIntToString));
            }
            catch (Exception ex)
            {
                // Logs the same resource string as the failed call, then tells the user the link
                // could not be opened.
                Logger.Instance.Error(ex, InternalResources.ResourceManager.GetString("AboutTemplatePoliciesURI_" + SALC.ProductCodeAsIntToString));
                XtraMessageBox.Show(this, StringResources.UnableToNavURL, "Error");
            }
        }

        private void btnProperties_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor while the property page is built. Show is non-modal, so Dispose
            // restores the cursor as soon as the window opens.
            WaitCursorChanger waitCursor = new WaitCursorChanger(this);
            // The page gets only the site host and policy GUID and loads the policy itself.
            new PC_PropertyPage(){
                InitialSiteHost = this.SALC.SiteHost,
                InitialPolicyGuid = this.CurrentPolicyXml.GUID}.Show();
            waitCursor.Dispose();
        }
    }
}
