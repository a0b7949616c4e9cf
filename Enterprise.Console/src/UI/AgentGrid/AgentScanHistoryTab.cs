/*
 * Shows one agent's scan history as a three-level grid of scans, their threats and each threat's
 * traces, backed by an AgentScanHistory dataset that RefreshControlData fills through SALC for
 * AgentGuid. Focus events on the threat level record the current threat in SelectedThreat, which
 * the context menu and the details and allow actions then read. A right-click shows the host's
 * GridPopupMenu: items are matched by name, shown or hidden, and given handlers for that popup
 * only, and GridPopupMenu_CloseUp detaches those handlers again. SALC and AgentGuid must be set
 * before the control loads or refreshes, since both the load and refresh paths read them.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Console.Helpers;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentScanHistoryTab : XtraUserControl, IAgentTabPage
    {
        #region Properties and Constructor

        /// <summary>
        /// Popup menu supplied by the host; this control only touches items named barPrint,
        /// barRefresh, barCollapseAll, barExpandAll, barThreatDetails and barAllowThreat and leaves
        /// the rest hidden.
        /// </summary>
        public PopupMenu GridPopupMenu
        {
            get;
            set;
        }

        /// <summary>
        /// Data-access client used to fill the dataset, look up the agent's device type on load,
        /// check the license and pass to the allow dialog.
        /// </summary>
        public SiteAccessLayerClient SALC
        {
            get;
            set;
        }

        /// <summary>
        /// Key of the agent whose history is shown; used both for the dataset fill and as the index
        /// into SALC.Agents.
        /// </summary>
        public string AgentGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Threat focused in the threat-level view, or null; it is kept across focus moves to the
        /// scan or trace level, so menu actions still act on the last threat focused.
        /// </summary>
        private ThreatHeader SelectedThreat
        {
            get;
            set;
        }

        public HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_SCAN_HISTORY;
            }
        }

        public AgentScanHistoryTab()
        {
            this.InitializeComponent();
            
            // ensure control is docked or anchored to all sides
            Dock = DockStyle.Fill;
        }

        #endregion

        #region IConsoleControl Members
        /// <summary>
        /// Reloads the dataset and tries to keep the scans view on the same row. The saved value is
        /// a row handle, a position, so if the reload adds or removes rows the focus lands on
        /// whichever scan now sits there. Failures are only logged, leaving the previous data on
        /// screen.
        /// </summary>
        public void RefreshControlData()
        {
            int focusedRowHandle;

            using (new WaitCursorChanger(this))
            {
                try
                {
                    focusedRowHandle = gvScans.FocusedRowHandle;
                    // The dataset is passed by ref, so the call may hand back a different
                    // instance; rebinding on the next line makes the grid follow it.
                    SALC.FillAgentScanHistory(AgentGuid, ref agentScanHistory);
                    scansBindingSource.DataSource = agentScanHistory;
                    gvScans.FocusedRowHandle = focusedRowHandle;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to refresh agen details scan history data.");
                }
            }
        }

        #endregion

        #region Event Handlers

        private void gvScans_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Elapsed seconds are shown as hh:mm:ss, for example 3725 becomes 01:02:05.
            if (e.Column.Name == "colScanElapse")
            {
                TimeSpan time = TimeSpan.FromSeconds(Convert.ToInt32(e.CellValue));

                e.DisplayText = string.Format("{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
            }
        }

        /// <summary>
        /// Detail level 1 is the threat level (Scans_Threats in the designer's level tree);
        /// focusing the scans (0) or traces (2) level leaves SelectedThreat as it was.
        /// </summary>
        private void grdScanHistory_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            if (e.View != null && e.View.DetailLevel == 1)
            {
                SelectedThreat = GetSelectedThreat((GridView)e.View);
            }
        }

        /// <summary>
        /// Reads from the grid's focused view rather than the sender, and again only updates the
        /// selection when that view is at the threat level.
        /// </summary>
        private void gvThreats_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView focusedView = (GridView)grdScanHistory.FocusedView;

            if (focusedView != null)
            {
                if (focusedView.DetailLevel == 1)
                {
                    SelectedThreat = GetSelectedThreat(focusedView);
                }
            }
        }

        private void AgentScanHistoryTab_MouseUp(object sender, MouseEventArgs e)
        {
            // Handlers are attached fresh on every right-click and removed in
            // GridPopupMenu_CloseUp, so each popup works against the current selection and the
            // license state at that moment.
            if(e.Button == MouseButtons.Right && GridPopupMenu != null)
            {
                this.GridPopupMenu.CloseUp += new EventHandler(GridPopupMenu_CloseUp);
                
                foreach(BarItemLink link in GridPopupMenu.ItemLinks)
                {
                    // Hide every link first, so items not handled below stay hidden in this tab.
                    link.Visible = false;

                    switch (link.Item.Name)
                    {
                        case "barPrint":
                            WireUpBarItemLink(link, SALC.VssLicense.NotJunkLicense, Print);
                            break;

                        case "barRefresh":
                            WireUpBarItemLink(link, SALC.VssLicense.NotJunkLicense, RefreshClick);
                            break;

                        case "barCollapseAll":
                            WireUpBarItemLink(link, SALC.VssLicense.NotJunkLicense, CollapseAll);
                            break;

                        case "barExpandAll":
                            WireUpBarItemLink(link, SALC.VssLicense.NotJunkLicense, ExpandAll);
                            break;

                        case "barThreatDetails":
                            // Threat actions need a selected threat with a non-zero ID in addition
                            // to the license check that gates every item.
                            WireUpBarItemLink(link, IsSelectedThreatValid(SelectedThreat) && SALC.VssLicense.NotJunkLicense, ShowThreatDetails);
                            break;

                        case "barAllowThreat":
                            WireUpBarItemLink(link, IsSelectedThreatValid(SelectedThreat) && SALC.VssLicense.NotJunkLicense, AllowThreat);
                            break;

                        default:
                            break;
                    }
                }

                GridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Shows or hides the link and adds or removes the click handler to match. Removing a
        /// handler that was never added does nothing, so a hidden item ends up with no handler from
        /// this control.
        /// </summary>
        private void WireUpBarItemLink(BarItemLink link, bool visible, ItemClickEventHandler iceh)
        {
            link.Visible = visible;
            
            if(visible)
            {
                link.Item.ItemClick += iceh;
            }
            else
            {
                link.Item.ItemClick -= iceh;
            }
        }

        private bool IsSelectedThreatValid(ThreatHeader threat)
        {
            return threat != null && threat.ThreatID != 0;
        }

        /// <summary>
        /// Undoes what the right-click handler wired up: the CloseUp subscription itself and the
        /// click handler of each named item, so handlers do not pile up across popups.
        /// </summary>
        private void GridPopupMenu_CloseUp(object sender, EventArgs e)
        {
            if(GridPopupMenu != null)
            {
                this.GridPopupMenu.CloseUp -= new EventHandler(GridPopupMenu_CloseUp);

                foreach (BarItemLink link in GridPopupMenu.ItemLinks)
                {
                    switch (link.Item.Name)
                    {
                        case "barPrint":
                            link.Item.ItemClick -= Print;
                            break;

                        case "barRefresh":
                            link.Item.ItemClick -= RefreshClick;
                            break;

                        case "barCollapseAll":
                            link.Item.ItemClick -= CollapseAll;
                            break;

                        case "barExpandAll":
                            link.Item.ItemClick -= ExpandAll;
                            break;

                        case "barThreatDetails":
                            link.Item.ItemClick -= ShowThreatDetails;
                            break;

                        case "barAllowThreat":
                            link.Item.ItemClick -= AllowThreat;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        private void Print(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Above this many scan rows the user must confirm before the preview is built;
                // 2000 rows prompts, while 1850 or fewer goes straight to the preview.
                const int MAXTHREATFORPREVIEW = 1850;

                if (this.gvScans.RowCount > MAXTHREATFORPREVIEW)
                {
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.grdScanHistory.ShowPrintPreview();
                    }
                }
                else
                {
                    this.grdScanHistory.ShowPrintPreview();
                }
            }
        }

        private void RefreshClick(object sender, ItemClickEventArgs e)
        {
            this.RefreshControlData();
        }

        public void CollapseAll(object sender, ItemClickEventArgs e)
        {
            using(new WaitCursorChanger(this))
            {
                this.gvScans.CollapseAllGroups();
                this.gvScans.CollapseAllDetails();
            }
        }

        /// <summary>
        /// Expands every scan row, then the first detail view of each (the threats) and every
        /// threat row within it, so traces show as well. A scan with no threats yields a null
        /// detail view and is skipped.
        /// </summary>
        public void ExpandAll(object sender, ItemClickEventArgs e)
        {
            int row;
            GridView detailGrid;
            int detailRow;
            
            using(new WaitCursorChanger(this))
            {
                this.gvScans.ExpandAllGroups();

                for (row = 0; row < this.gvScans.RowCount; row++)
                {
                    this.gvScans.ExpandMasterRow(row);

                    detailGrid = (GridView)this.gvScans.GetDetailView(row, 0);

                    if (detailGrid != null)
                    {
                        detailGrid.Focus();
                        
                        for (detailRow = 0; detailRow < detailGrid.RowCount; detailRow++)
                        {
                            detailGrid.ExpandMasterRow(detailRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a ThreatHeader from the focused row of a threat-level view. It returns null when
        /// no data row is focused, and also when the cast or lookup throws, after logging the
        /// error.
        /// </summary>
        private ThreatHeader GetSelectedThreat(GridView view)
        {
            ThreatHeader threat = null;

            try
            {
                AgentScanHistory.AgentScanThreatsRow tRow = (AgentScanHistory.AgentScanThreatsRow)view.GetDataRow(view.FocusedRowHandle);

                if (tRow != null)
                {
                    threat = new ThreatHeader()
                                 {
                                     ThreatID = tRow.ThreatID,
                                     ThreatName = tRow.ThreatName,
                                     CategoryName = tRow.CategoryName
                                 };
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error("Could not get selected threat ID on from agent's scan history tab.", e);
            }

            return threat;
        }

        /// <summary>
        /// Opens the policy-level quarantine dialog set to Allow for the selected threat alone.
        /// </summary>
        private void AllowThreat(object sender, ItemClickEventArgs e)
        {
            var threatToAllow = SelectedThreat;

            if (threatToAllow != null)
            {
                // These two threat IDs are refused with an error message and the dialog is never
                // opened.
                if(SelectedThreat.ThreatID == 44239 ||SelectedThreat.ThreatID == 4150696)
                {
                    XtraMessageBox.Show(this, StringResources.RES_ErrorCanNotAllowThreat + SelectedThreat.ThreatName, StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                using (new WaitCursorChanger(this))
                using (var ploa = new PolicyLevelQuarantineAction())
                {
                    ploa.PolicyLevelAction = PolicyLevelQuarantineAction.PolicyLevelActionEnum.Allow;
                    ploa.ThreatDataList = new List<ThreatHeader> { SelectedThreat };
                    ploa.UnquarantineLevel = UnquarantineLevel.Policy;
                    ploa.SALC = SALC;
                    ploa.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the threat's details page built from its ID, name and category. Any failure,
        /// including a null SelectedThreat, is caught and shown as a warning.
        /// </summary>
        private void ShowThreatDetails(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (new WaitCursorChanger(this))
                {
                    Process.Start(Utility.BuildThreatsUrl(SelectedThreat.ThreatID.ToString(),
                                                          SelectedThreat.ThreatName,
                                                          SelectedThreat.CategoryName));
                }
            }
            catch
            {
                XtraMessageBox.Show(this, StringResources.RES_AgentScanHistoryTab_ErrorDisplayingThreatDetail, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void grdScanHistory_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                RefreshControlData();
            }
        }

        #endregion

        /// <summary>
        /// Restores saved column layouts for the three views. It indexes SALC.Agents by AgentGuid,
        /// so both must already be set when the control loads.
        /// </summary>
        private void AgentScanHistoryTab_Load(object sender, EventArgs e)
        {
            // An android DEVICETYPE picks a different saved column layout for the scans grid; the threat
            // and trace layouts are the same for every device type.
            if (this.SALC.Agents[this.AgentGuid].DEVICETYPE == (int)AgentDeviceTypeEnum.android)
            {
                DevExpressHelper.InitializeGrid(gvScans, "AndroidAgentScanHistoryLayout.xml");
            }
            else
            {
                DevExpressHelper.InitializeGrid(gvScans, "AgentScanHistoryLayout.xml");
            }
            DevExpressHelper.InitializeGrid(gvThreats, "AgentThreatHistoryLayout.xml");
            DevExpressHelper.InitializeGrid(gvTraces, "AgentTraceHistoryLayout.xml");
        }

        /// <summary>
        /// The event arguments are cast to MouseEventArgs to hit-test the click; the details open
        /// only when the hit lands on a row, not on headers or empty space, and they use
        /// SelectedThreat rather than the clicked row.
        /// </summary>
        private void gvThreats_DoubleClick(object sender, EventArgs e)
        {
            var grid = (GridView)sender;
            var info = grid.CalcHitInfo(((MouseEventArgs)e).Location);

            if (info != null && info.InRow)
            {
                this.ShowThreatDetails(sender, null);
            }
        }
    }
}
