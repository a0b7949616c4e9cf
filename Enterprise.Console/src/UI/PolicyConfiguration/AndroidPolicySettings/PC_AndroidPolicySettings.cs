/*
 * Shows four Android device-management settings and one site-service archiving setting as check
 * boxes, filling them from `_currentPolicy`. Saving writes the boxes back into `_localPolicy`, and
 * `IsDirty` compares them against `_currentPolicy`. Ticking the schedule box enables the
 * daily/weekly pair.
 */
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.AndroidPolicySettings
{
    public partial class PC_AndroidPolicySettings : PC_BasePolicyControl
    {
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_ANDROID_DEVICEMANAGEMENT_SETTINGS; }
        }

        public PC_AndroidPolicySettings()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_AndroidPolicySettings_PageTitle;
        }

        private void PC_AndroidPolicySettings_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.MobileDeviceManagement32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            
            this.ResetPolicyValues();
        }

        /// <summary>
        /// Copies every box into `_localPolicy`. The daily/weekly states are written even when
        /// scheduling is off, because disabling them keeps their checked values.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            
            this._localPolicy.AndroidDeviceManagement.AutomaticallyScanAppsAfterInstall = cbAutomaticallyScanAppsAfterInstall.Checked;
            this._localPolicy.AndroidDeviceManagement.ScheduleScans = cbScheduleScans.Checked;
            this._localPolicy.AndroidDeviceManagement.ScheduleScansDaily = rbDaily.Checked;
            this._localPolicy.AndroidDeviceManagement.ScheduleScansWeekly = rbWeekly.Checked;
            this._localPolicy.SiteServiceSettings.ArchiveAgentEventFiles = cbArchiveAgentEventFiles.Checked;
        }

        /// <summary>
        /// Discards edits by reloading all five boxes from `_currentPolicy`. A new setting must be
        /// added here, in `SavePolicyValues` and in `IsDirty`.
        /// </summary>
        public override void ResetPolicyValues()
        {
            this.cbAutomaticallyScanAppsAfterInstall.Checked = this._currentPolicy.AndroidDeviceManagement.AutomaticallyScanAppsAfterInstall;
            this.cbScheduleScans.Checked = this._currentPolicy.AndroidDeviceManagement.ScheduleScans;
            this.rbDaily.Checked = this._currentPolicy.AndroidDeviceManagement.ScheduleScansDaily;
            this.rbWeekly.Checked = this._currentPolicy.AndroidDeviceManagement.ScheduleScansWeekly;
            this.cbArchiveAgentEventFiles.Checked = this._currentPolicy.SiteServiceSettings.ArchiveAgentEventFiles;
            
            // Called explicitly because setting `cbScheduleScans.Checked` to its existing value
            // raises no `CheckedChanged`, which would leave the radios' enabled state stale.
            this.EnableControls();
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // Both radios share `RadioGroupIndex` 0, so at most one can be checked. Disabling them
            // does not uncheck them.
            this.rbDaily.Enabled = cbScheduleScans.Checked;
            this.rbWeekly.Enabled = cbScheduleScans.Checked;
        }

        public override bool IsDirty()
        {
            // Any single difference from `_currentPolicy` marks the page dirty. For example,
            // ticking Weekly when the stored policy says Daily changes both radios, and either
            // comparison returns true.
            return (
                (this.cbAutomaticallyScanAppsAfterInstall.Checked != this._currentPolicy.AndroidDeviceManagement.AutomaticallyScanAppsAfterInstall) ||
                (this.cbScheduleScans.Checked != this._currentPolicy.AndroidDeviceManagement.ScheduleScans) ||
                (this.rbDaily.Checked != this._currentPolicy.AndroidDeviceManagement.ScheduleScansDaily) ||
                (this.rbWeekly.Checked != this._currentPolicy.AndroidDeviceManagement.ScheduleScansWeekly) ||
                (this.cbArchiveAgentEventFiles.Checked != this._currentPolicy.SiteServiceSettings.ArchiveAgentEventFiles)
                );
        }

        private void cbScheduleScans_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the enabling logic whenever the schedule box toggles, so the radios follow
            // it immediately.
            this.EnableControls();
        }
    }
}
