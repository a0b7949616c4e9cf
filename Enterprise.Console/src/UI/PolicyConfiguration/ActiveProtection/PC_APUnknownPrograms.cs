/*
 * Shows the active-protection monitor responses as one of four radio presets (High, Medium, Low,
 * Custom) plus a prompt-on-suspicious-file check box. ResetPolicyValues clones the current
 * policy's monitor list into a working copy, builds a type-to-response table from it and checks
 * the preset whose pattern matches, falling back to Custom. After that, the preset handlers
 * rewrite the working copy in place and the monitor-settings dialog may replace it.
 * SavePolicyValues hands the working copy to the local policy, and IsDirty compares it entry by
 * entry against the current policy. The clone must exist before any preset handler or the dialog
 * runs, because all of them read it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


using Enterprise.Arsenal;


namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    public partial class PC_APUnknownPrograms : PC_BasePolicyControl
    {

        #region Constructors (1) 

        /// <summary>
        /// The page title is set after InitializeComponent because the resource pass inside it
        /// applies stored properties to lblPageTitle and would overwrite any text set earlier.
        /// </summary>
        public PC_APUnknownPrograms()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_APUnknownPrograms_DialogTitle;
        }

        #endregion Constructors 

        #region Events (13) 

        #region Internal Methods (2) 

        // Initialize
        private void PC_APSettings_Load(object sender, EventArgs e)
        {
            // The brand image lookup is skipped in the designer, where the image would not be
            // needed.
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.APUnknown32;       
            }
        }

        #endregion Internal Methods 

        #region Public Methods (5) 

        /// <summary>
        /// The base load runs first and the control state is then rebuilt through
        /// ResetPolicyValues, so loading and resetting fill the page the same way.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // The working copy must be assigned before any radio button is checked below, because
            // checking a preset runs its handler against this copy and rewrites its action types.
            _holdMonitorSettingsXmlData = _currentPolicy.ActiveProtectionSettings.Monitors.Clone();
            cbPromptForActionOnSuspiciousFile.Checked = _currentPolicy.ActiveProtectionSettings.PromptForActionOnSuspiciousFile;

            // The capacity is only a size hint. The list sorts monitors by their integer Type, and
            // that order is used when the lookup table is filled.
            SortedList list = new SortedList(_currentPolicy.ActiveProtectionSettings.Monitors.List.Count);

            foreach (MonitorSettingsXmlData monitor in _currentPolicy.ActiveProtectionSettings.Monitors.List)
            {
                try
                {
                    // SortedList.Add throws on a key that is already present, so when two monitors
                    // share a Type only the first one met is kept and the later ones are dropped
                    // silently.
                    list.Add(monitor.Type, monitor);
                }
                catch
                {
                    // ignore duplicates
                }
            }

            // The table is rebuilt on every reset, so it reflects only the policy being loaded
            // now. In the shown code it is read only by the preset detection below.
            _monitorsHash.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                int key = (int)list.GetKey(i);
                MonitorSettingsXmlData monitorSetting = (MonitorSettingsXmlData)list[key];
                // Both values are cast to their enum types before storing. Hashtable compares
                // boxed keys with Equals, so a boxed int key would never match the enum keys used
                // in the lookups below.
                _monitorsHash.Add((ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum)monitorSetting.Type, 
                    (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)monitorSetting.ActionType);
            }

            // is/are the option(s) selected?

            try
            {
                // Each lookup casts the stored object back to the response enum. When a listed
                // monitor type is missing from the table, the indexer returns null and unboxing it
                // throws NullReferenceException, which the catch turns into Custom. High requires
                // all thirteen listed types to be PromptUserForAction. Monitor types outside these
                // thirteen never affect which preset is chosen.
                if ((ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverInstall] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Enable] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_ModifyHOSTS] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RDP] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SearchIndexer] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SvcDll] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverIntegrity] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RNG] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Policy] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_WMI] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_FileExtAssociate] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.System_IFrame] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.Computer_SpecificFile] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction)
                {
                    // All four radio buttons share RadioGroupIndex 0, so checking one unchecks the
                    // others. The CheckedChanged handlers of both buttons fire only if the state
                    // actually changes.
                    rbHigh.Checked = true;
                }
                else if ((ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverInstall] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Enable] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_ModifyHOSTS] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RDP] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SearchIndexer] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SvcDll] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverIntegrity] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RNG] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Policy] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_WMI] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_FileExtAssociate] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.System_IFrame] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.Computer_SpecificFile] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify)
                {
                    // Medium matches when the first twelve listed types are PromptUserForAction
                    // and Computer_SpecificFile alone is AllowWithoutNotify. For example, if all
                    // thirteen are PromptUserForAction, the High test above has already matched
                    // and this test is never reached.
                    rbMedium.Checked = true;
                }
                else if ((ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverInstall] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Enable] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_ModifyHOSTS] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RDP] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SearchIndexer] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_SvcDll] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_DriverIntegrity] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_RNG] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_Policy] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_WMI] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.SystemGUARD_FileExtAssociate] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.System_IFrame] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                    && (ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum)_monitorsHash[ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.Computer_SpecificFile] == ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify)
                {
                    // Low matches only when all thirteen listed types are AllowWithoutNotify.
                    rbLow.Checked = true;
                }

                else
                {
                    // Any mix not covered above, such as one listed type set to
                    // BlockWithoutNotify, selects Custom.
                    rbCustom.Checked = true;
                }
            }
            catch
            {
                    // This branch handles a listed monitor type that is absent from the policy, in
                    // which case the lookup throws before any branch is chosen.
                    rbCustom.Checked = true;
            }

            // This runs after a radio button has been chosen, so the custom-settings button is
            // enabled to match the final selection.
            EnableControls();
        }

        // Saves policy values into the local policy instance
        public override void SavePolicyValues()
        {
            // The preset handlers and the dialog have already written every monitor change into
            // the working copy, so saving only has to assign it.
            base.SavePolicyValues();

            _localPolicy.ActiveProtectionSettings.PromptForActionOnSuspiciousFile = cbPromptForActionOnSuspiciousFile.Checked;
            // the monitor values are saved as selections are made 
            _localPolicy.ActiveProtectionSettings.Monitors = _holdMonitorSettingsXmlData;
        }

        /// <summary>
        /// Refreshes the page's label and button from the local policy and the radio selection.
        /// Preset changes, Custom changes and visibility changes all call it.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // The user-managed text and the settings label both follow AllowUsersToConfigure from
            // the local policy, not the current one.
            ShowUserManagedText = _localPolicy.ActiveProtectionSettings.AllowUsersToConfigure;


            if (_localPolicy.ActiveProtectionSettings.AllowUsersToConfigure)
                lblSettings.Text = StringResources.RES_SettingsLabelsUserManaged;
            else
                lblSettings.Text = StringResources.RES_SettingsLabel;

            // When the page is read-only, the button's Enabled state is left unchanged here.
            if (!IsReadOnly)
            {
                // Monitor settings can be edited individually only under Custom. The presets fix
                // every action type themselves.
                btnMonitorSettings.Enabled = rbCustom.Checked;
            }
        }

        /// <summary>
        /// Returns true when the check box or the working monitor list differs from the current
        /// policy. Returns false when there is no current policy.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy != null)
            {
                if (_currentPolicy.ActiveProtectionSettings.PromptForActionOnSuspiciousFile != cbPromptForActionOnSuspiciousFile.Checked)
                {
                    return true;
                }

                // Counts are compared first as a cheap test. Equal counts alone do not prove the
                // lists match, so the element checks follow.
                if (_holdMonitorSettingsXmlData.List.Count() != _currentPolicy.ActiveProtectionSettings.Monitors.List.Count())
                {
                    return true;
                }

                // Compare the other list to the one we're using
                if (this.CompareMonitors(_holdMonitorSettingsXmlData.List, _currentPolicy.ActiveProtectionSettings.Monitors.List))
                {
                    return true;
                }

                // Compare the one we're using to the other list
                if (this.CompareMonitors(_currentPolicy.ActiveProtectionSettings.Monitors.List, _holdMonitorSettingsXmlData.List))
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as some entry of list has no entry in list2 with the same Type and
        /// ActionType. Returns false when every entry finds a match, which includes the case of an
        /// empty list. It performs a linear scan of list2 for each entry of list.
        /// </summary>
        private bool CompareMonitors(List<MonitorSettingsXmlData> list, List<MonitorSettingsXmlData> list2)
        {
            foreach (MonitorSettingsXmlData monitor in list)
            {
                if (list2.Where(m => (m.ActionType == monitor.ActionType) && (m.Type == monitor.Type)).Count() == 0)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Public Methods 

        #region Private Methods (6) 

        private void linkRecommended_OpenLink(object sender, OpenLinkEventArgs e)
        {
        }

        /// <summary>
        /// The dialog receives the working copy. Only on OK is the copy replaced with what the
        /// dialog returns, so Cancel leaves the working copy as it was before the dialog opened.
        /// </summary>
        private void btnMonitorSettings_Click(object sender, EventArgs e)
        {

            using (PC_APMonitorsDialog dlg = new PC_APMonitorsDialog())
            {
                dlg.MonitorsXmlData = _holdMonitorSettingsXmlData;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    _holdMonitorSettingsXmlData = dlg.MonitorsXmlData; ;
                }
            }
        }

        /// <summary>
        /// Because the radio group also raises this event when the button is unchecked, the early
        /// return limits the handler to selection.
        /// </summary>
        private void rbLow_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbLow.Checked)
                return;
            foreach (MonitorSettingsXmlData monitor in _holdMonitorSettingsXmlData.List)
            {
                // Every monitor in the working copy is set to AllowWithoutNotify, including types
                // the preset detection never examines.
                monitor.ActionType = (int)ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify;
            }
        }

        private void rbMedium_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbMedium.Checked)
                return;
            foreach (MonitorSettingsXmlData monitor in _holdMonitorSettingsXmlData.List)
            {
                // Computer_SpecificFile is the only type treated differently: it gets
                // AllowWithoutNotify, while every other monitor gets BlockWithoutNotify.
                if (monitor.Type != (int)ZENVIVIO.Business.CommonSDK.Enums.MonitorTypesEnum.Computer_SpecificFile)
                {
                    monitor.ActionType = (int)ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.BlockWithoutNotify;
                }
                else
                {
                    monitor.ActionType = (int)ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.AllowWithoutNotify;
                }
            }
        }

        private void rbHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbHigh.Checked)
                return;
            foreach (MonitorSettingsXmlData monitor in _holdMonitorSettingsXmlData.List)
            {
                // Every monitor in the working copy is set to BlockWithoutNotify.
                monitor.ActionType = (int)ZENVIVIO.Business.CommonSDK.Enums.ActiveProtectionResponseTypesEnum.BlockWithoutNotify;
            }
        }

        /// <summary>
        /// This handler has no checked test because it must run both when Custom is selected and
        /// when it is cleared, so that the custom-settings button follows Custom either way.
        /// </summary>
        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// The page is refreshed each time it becomes visible, so the label and button reflect the
        /// local policy's current values at that moment.
        /// </summary>
        private void PC_APUnknownPrograms_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (Visible == true)
                {
                    EnableControls();
                }
            }
        }

        #endregion Private Methods 

        #endregion Events 

        #region Fields (2) 

        /// <summary>
        /// Working copy of the monitor list. It is created by cloning in ResetPolicyValues, edited
        /// by the preset handlers and the dialog, assigned to the local policy on save, and
        /// compared with the current policy in IsDirty.
        /// </summary>
        private MonitorsSettingsXmlData _holdMonitorSettingsXmlData;
        /// <summary>
        /// Maps each monitor type to its response type. It holds one entry per type, keyed by enum
        /// values, and is used only to choose the preset during a reset.
        /// </summary>
        private Hashtable _monitorsHash = new Hashtable();

        #endregion Fields 

        #region Overridden Properties (1) 

        /// <summary>
        /// Sends help requests from this page to the topic for handling unknown programs.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_AP_HANDLING_UNKNOWN; }
        }

        #endregion Overridden Properties 
    }
}
