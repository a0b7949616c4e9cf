/*
 * Builds the patch management summary for a policy, or for the whole site when no policy is set,
 * as an alert list, two pie charts and buttons that open property and detail dialogs. LoadControl
 * and policy-change events both call UpdateControls, which fetches alerts and patch summary data
 * through SALC into the shared patchManagementData1 dataset that both chart series are bound to.
 * When the data cannot fill a chart, that chart is hidden and a label explains why, worded for
 * site or policy scope. SALC must be assigned before any refresh, because every query goes through
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonUI.Tools;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.UI;
using Enterprise.Console.ConsoleTab;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.PolicyConfiguration;

namespace Enterprise.Console.ConsoleTab.PatchManagment
{
    public partial class PatchManagementTab : XtraUserControl, IConsoleTabPage
    {
        #region Properties

        /// <summary>
        /// Gives a fixed help topic for this tab, whatever policy is shown.
        /// </summary>
        public ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_CONSOLE_PATCH_MANAGEMENT; }
        }

        public PopupMenu PopupGrid { get; set; }
        /// <summary>
        /// Client for every alert, policy, computer and patch query made here; UpdateControls and
        /// both button handlers dereference it without a null check.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        public PolicyXmlData CurrentPolicyXml { get; set; }

        /// <summary>
        /// A null or empty result means site scope: alerts use ScopeEnum.All, patch data covers all
        /// Windows policies and the empty-chart texts use their site wording.
        /// </summary>
        private string PolicyGuid
        {
            get
            {
                if (CurrentPolicyXml == null)
                {
                    return null;
                }

                return CurrentPolicyXml.GUID;
            }
        }
        
        #endregion Properties

        #region Constructor / Destructor

        public PatchManagementTab(PolicyXmlData policyXml)
        {
            InitializeComponent();

            CurrentPolicyXml = policyXml;
            // The palette must be added under this key before PaletteName refers to it, so the
            // names in each pair of lines must match.
            chartUnpatchedToPatchedComputers.PaletteRepository.Add("UnpatchedToPatchedComputersPalette", Arsenal.UI.Constants.UnpatchedToPatchedPalette);
            chartUnpatchedToPatchedComputers.PaletteName = "UnpatchedToPatchedComputersPalette";

            chartSeverityOfUnappliedPatches.PaletteRepository.Add("SeverityOfUnappliedPatchesPalette", Arsenal.UI.Constants.SeverityOfUnappliedPatchesPalette);
            chartSeverityOfUnappliedPatches.PaletteName = "SeverityOfUnappliedPatchesPalette";
        }

        /// <summary>
        /// Detaches the policy-change handler from the client, if one was assigned, when the tab is
        /// finalized.
        /// </summary>
        ~PatchManagementTab()
        {
            if (SALC != null)
            {
                SALC.PolicyChanged -= SALC_PolicyChanged;
            }
        }

        #endregion Constructor / Destructor

        #region Functions

        /// <summary>
        /// Rebuilds the whole display through UpdateControls using the tab's own policy scope.
        /// </summary>
        public void LoadControl(List<string> PolicyGuids)
        {
            UpdateControls();
        }       

        /// <summary>
        /// Policy's guid could change, re-query the policy xml for this tab with current guid
        /// </summary>
        void SALC_PolicyChanged(object sender, PolicyChangedEventArgs e)
        {
            // Invoke needs a window handle, so events arriving before the handle exists, or for a
            // site-scope tab with no policy, are ignored. The lookup runs on the raising thread,
            // and only the assignment and refresh are marshalled to the UI thread.
            if (IsHandleCreated && CurrentPolicyXml != null)
            {
                // If the lookup returns null, the refresh is skipped and the current policy is
                // kept.
                var policyXml = SALC.GetPolicyByGuid(CurrentPolicyXml.GUID);

                if (policyXml != null)
                {
                    Invoke(new UpdatePolicySettingsDelegate(() =>
                    {
                        CurrentPolicyXml = policyXml;
                        UpdateControls();
                    }));
                }
            }
        }

        private void UpdateControls()
        {
            // The wait cursor covers the whole refresh, including the error path, because the
            // using block encloses the try.
            using (var waitCursor = new WaitCursorChanger(this))
            {
                try
                {
                    var PolicyAlerts = SALC.GetAlerts(String.IsNullOrEmpty(PolicyGuid) ? ScopeEnum.All : ScopeEnum.Policy, PolicyGuid, AlertTypeEnumExtensions.PatchManagementAlerts);
                    lbAlerts.DataSource = PolicyAlerts;
                    if (PolicyAlerts.Count() > 0)
                    {
                        pbWarning.Image = Brand.Warning16;
                        pbWarning.Visible = true;
                    }
                    else
                    {
                        // With no alerts the warning icon is hidden and the label moves into its
                        // place so no gap is left.
                        pbWarning.Visible = false;
                        lblAlerts.Location = pbWarning.Location;
                    }

                    // Clearing first keeps rows from an earlier refresh from being merged with the
                    // new summary.
                    patchManagementData1.Clear();
                    List<string> PolicyGuids = new List<string>();
                    bool ProtectedComputersExist;

                    if (String.IsNullOrEmpty(PolicyGuid))
                    {
                        ProtectedComputersExist = SALC.ProtectedComputers.Count() > 0;
                        // Site scope counts every protected computer and asks for data on each
                        // policy whose type is Windows; policy scope counts only computers
                        // assigned to that policy.
                        PolicyGuids = SALC.Policies.Values.Where(p => p.PolicyType == (int)PolicyTypeEnum.Windows).Select(p => p.GUID).ToList();
                    }
                    else
                    {
                        ProtectedComputersExist = SALC.ProtectedComputers.Values.Where(a => a.POLICYGUID == PolicyGuid).Count() > 0;
                        PolicyGuids.Add(PolicyGuid);
                    }

                    // The properties button needs a specific policy to open, so it is hidden in
                    // site scope.
                    btnProperties.Visible = !String.IsNullOrEmpty(PolicyGuid);

                    if (ProtectedComputersExist)
                    {
                        // protected computers exist, load their patch summary data
                        SALC.GetPatchManagementSummaryData(PolicyGuids, ref patchManagementData1);
                        chartUnpatchedToPatchedComputers.Series[0].DataSource = patchManagementData1;             

                        // Row 0 of UnpatchedVsPatched holds the patched count and row 1 the
                        // unpatched count. Both rows must exist whenever protected computers exist,
                        // or this throws into the catch below.
                        int patchedComputersCount = patchManagementData1.UnpatchedVsPatched[0].ComputersCount;
                        int unpatchedComputersCount = patchManagementData1.UnpatchedVsPatched[1].ComputersCount;

                        //show or hide the patch details button
                        btnPatchDetails.Visible = (unpatchedComputersCount > 0 || patchedComputersCount > 0);

                        if (unpatchedComputersCount > 0)
                        {
                            // The severity chart is bound only when some computer is unpatched;
                            // otherwise it is replaced by an explanatory label.
                            chartSeverityOfUnappliedPatches.Series[0].DataSource = patchManagementData1;
                        }
                        else
                        {
                            int notYetScannedComputersCount = 0;
                            // A third row, if present, holds the not-yet-scanned count; with only
                            // two rows it stays 0.
                            if (patchManagementData1.UnpatchedVsPatched.Rows.Count > 2)
                            {
                                notYetScannedComputersCount = patchManagementData1.UnpatchedVsPatched[2].ComputersCount;
                            }
                            // In this branch the unpatched count is 0. The second argument receives
                            // the patched count.
                            DisplayEmptyChartTextForSeverityChart(ProtectedComputersExist, patchedComputersCount, notYetScannedComputersCount);
                        }
                    }
                    else
                    {
                        btnPatchDetails.Visible = false;

                        // no protected computers, show the empty chart texts
                        DisplayEmptyChartTextForSeverityChart(ProtectedComputersExist, 0, 0);
                        DisplayEmptyChartTextForUnpatchedToPatchedChart();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and the refresh stops where it failed, so controls set
                    // before the error keep their new state.
                    Logger.Instance.Error(ex, "Failed to display pie charts or alerts for patch managment");
                }
            }
        }

        /// <summary>
        /// Hides the severity chart and chooses its label text. For example patched 5 and
        /// not-yet-scanned 0 gives the all-up-to-date text; patched 0, or no agents, gives the
        /// no-computers-scanned text; patched 3 and not-yet-scanned 2 gives the no-data-to-report
        /// text.
        /// </summary>
        private void DisplayEmptyChartTextForSeverityChart(bool agentsExists, int patchedComputersCount, int notYetScannedComputersCount)
        {
            chartSeverityOfUnappliedPatches.Visible = false;
            if (notYetScannedComputersCount == 0 && patchedComputersCount > 0)
            {
                lblSeverityChartEmptyText.Text = StringResources.RES_SeverityOfUnappliedPatches_AllUpToDateChartText;
            }
            else if (!agentsExists || patchedComputersCount == 0)
            {
                if (string.IsNullOrEmpty(PolicyGuid))
                {
                    lblSeverityChartEmptyText.Text = StringResources.RES_SeverityOfUnappliedPatches_Site_NoComputersScannedChartText;
                }
                else
                {
                    lblSeverityChartEmptyText.Text = StringResources.RES_SeverityOfUnappliedPatches_Policy_NoComputersScannedChartText;
                }
            }
            else
            {
                lblSeverityChartEmptyText.Text = StringResources.RES_SeverityOfUnappliedPatches_NoDataToReportChartText;
            }

            lblSeverityChartEmptyText.Visible = true;
        }

        /// <summary>
        /// Hides the patch-level chart and shows a no-computers message worded for site or policy
        /// scope.
        /// </summary>
        private void DisplayEmptyChartTextForUnpatchedToPatchedChart()
        {
            chartUnpatchedToPatchedComputers.Visible = false;
            
            if (string.IsNullOrEmpty(PolicyGuid))
            {
                lblPatchLevelChartEmptyText.Text = StringResources.RES_UnpatchedToPatchedComputers_Site_NoComputersChartText;
            }
            else {
                lblPatchLevelChartEmptyText.Text = StringResources.RES_UnpatchedToPatchedComputers_Policy_NoComputersChartText;
            }

            lblPatchLevelChartEmptyText.Visible = true;
        }

        /// <summary>
        /// Opens the policy property page focused on its patch management node. It reads
        /// CurrentPolicyXml.GUID directly, relying on the button being visible only when a policy
        /// is set.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            using (var waitCursor = new WaitCursorChanger(this))
            {
                var pf = new PC_PropertyPage();

                pf.InitialSiteHost = SALC.SiteHost;
                pf.InitialPolicyGuid = CurrentPolicyXml.GUID;
                pf.FocusPatchManagementNode = true;

                // Show returns at once, so the wait cursor covers only building the page, not the
                // time it stays open.
                pf.Show();
            }
        }

        /// <summary>
        /// Opens the patch detail dialog modally for the same scope as the charts, passing null in
        /// site scope; construction or display errors are logged rather than raised.
        /// </summary>
        private void btnPatchDetails_Click(object sender, EventArgs e)
        {
            try
            { 
                PatchDetails patchDetails = new PatchDetails(PolicyGuid, SALC);
                patchDetails.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to display patch details dialog");
            }
        }

        #endregion Functions

        /// <summary>
        /// Gives the lambda in SALC_PolicyChanged a concrete delegate type, which Invoke needs
        /// because it accepts a general Delegate.
        /// </summary>
        private delegate void UpdatePolicySettingsDelegate();
    }
}
