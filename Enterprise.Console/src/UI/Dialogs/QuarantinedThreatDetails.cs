/*
 * Shows one threat's quarantined items and scan history on two tabs, each a master-detail grid
 * bound to its own dataset that the site access layer client fills by threat ID. On load the form
 * sets its title, fills both datasets, then hands each of the four grid views a layout file name.
 * Toolbar and menu commands act on whichever tab is selected: index 0 is quarantined items, any
 * other index is scan history. A right-click on either grid opens one shared popup menu, whose
 * links are reconfigured each time for that grid and the current license. Quarantine actions read
 * the focused row of gvThreat, build a payload from the agent version and unquarantine level,
 * queue an agent command, and then refill the quarantine data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Tools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Logging;
using System.Collections.Generic;
using Enterprise.Arsenal.DeferredWorkQueue;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class QuarantinedThreatDetails : XtraForm
    {
        /// <summary>
        /// Key for both dataset fills; also sent as the whole payload to agents older than the
        /// quarantine-ID cutoff in DoQuarantinedThreatAction.
        /// </summary>
        private long _threatID;
        /// <summary>
        /// Never null, because the constructor swaps null for an empty string; shown in the title
        /// and passed to the action dialog.
        /// </summary>
        private string _threatName = string.Empty;
        private string _categoryName = string.Empty;
        /// <summary>
        /// Used for every data fill, license check and command queue on this form.
        /// </summary>
        private SiteAccessLayerClient _salc;

        /// <summary>
        /// Only stores its arguments; no data is fetched until the Load event.
        /// </summary>
        public QuarantinedThreatDetails(long ThreatID, string ThreatName, string CategoryName, SiteAccessLayerClient SALC)
        {
            InitializeComponent();
            _threatID = ThreatID;
            _threatName = ThreatName ?? string.Empty;
            _categoryName = CategoryName ?? string.Empty;
            _salc = SALC;
        }

        #region Events

        /// <summary>
        /// Both datasets are filled before InitializeGrid is called, so the views already hold rows
        /// when their layouts are applied.
        /// </summary>
        private void QuarantinedThreatDetails_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;
            this.Text = StringResources.RES_QuarantinedThreatDetails_LoadLabelText + " " + _threatName;
            RefreshQuarantineData();
            RefreshReportingData();

            DevExpressHelper.InitializeGrid(this.gvThreat, "QuarThreatLayout.xml");
            DevExpressHelper.InitializeGrid(this.gvTrace, "QuarTraceLayout.xml");
            DevExpressHelper.InitializeGrid(this.gvFoundThreat, "FoundThreatLayout.xml");
            DevExpressHelper.InitializeGrid(this.gvFoundTrace, "FoundTraceLayout.xml");
        }

        /// <summary>
        /// The fill takes the dataset by ref and may hand back another instance, so the binding
        /// source is pointed at whatever the field holds afterwards. The focused row handle is
        /// saved before the fill and put back afterwards, which restores a position in the view
        /// rather than a particular record.
        /// </summary>
        private void RefreshQuarantineData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    int selectedRowHandle = this.gvThreat.FocusedRowHandle;
                    _salc.FillQuarantinedThreatDetails(_threatID, ref quarantinedThreatMasterDetail);
                    this.threatsBindingSource.DataSource = quarantinedThreatMasterDetail;
                    this.gvThreat.FocusedRowHandle = selectedRowHandle;
                }
                catch (Exception ex)
                {
                    // A failure is only logged; the user sees no message, and the using block
                    // still restores the cursor.
                    Logger.Instance.Error(ex, "Failed to refresh quarantined threat details tab data.");
                }
            }
        }

        /// <summary>
        /// Same steps as RefreshQuarantineData, but for the scan history dataset and the second
        /// binding source.
        /// </summary>
        private void RefreshReportingData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    int selectedRowHandle = this.gvFoundThreat.FocusedRowHandle;
                    _salc.FillScanHistory(_threatID, ref foundThreatsMasterDetail);
                    this.threatsBindingSource1.DataSource = foundThreatsMasterDetail;
                    this.gvFoundThreat.FocusedRowHandle = selectedRowHandle;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to refresh scan history tab data.");
                }
            }
        }

        /// <summary>
        /// Refreshes only the visible tab; the other tab keeps its data until it is refreshed while
        /// selected.
        /// </summary>
        private void barRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.DetailsTabControl.SelectedTabPageIndex == 0)
            {
                RefreshQuarantineData();
            }
            else
            {
                RefreshReportingData();
            }
        }

        /// <summary>
        /// Closes both grouping and the trace detail rows of the main view on the selected tab.
        /// </summary>
        private void barCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.DetailsTabControl.SelectedTabPageIndex == 0)
            {
                ((GridView)this.grdQuarantinedItems.MainView).CollapseAllGroups();
                ((GridView)this.grdQuarantinedItems.MainView).CollapseAllDetails();
            }
            else
            {
                ((GridView)this.grdScanHistory.MainView).CollapseAllGroups();
                ((GridView)this.grdScanHistory.MainView).CollapseAllDetails();
            }
        }

        private void barExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.DetailsTabControl.SelectedTabPageIndex == 0)
            {
                ((GridView)this.grdQuarantinedItems.MainView).ExpandAllGroups();
                // Groups are expanded first; then each index below RowCount is passed as a row
                // handle to ExpandMasterRow to open its trace detail level.
                for (int i = 0; i < this.grdQuarantinedItems.MainView.RowCount; i++)
                {
                    ((GridView)this.grdQuarantinedItems.MainView).ExpandMasterRow(i);
                }
            }
            else
            {
                ((GridView)this.grdScanHistory.MainView).ExpandAllGroups();
                for (int i = 0; i < this.grdScanHistory.MainView.RowCount; i++)
                {
                    ((GridView)this.grdScanHistory.MainView).ExpandMasterRow(i);
                }
            }
        }

        private void barPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.DetailsTabControl.SelectedTabPageIndex == 0)
            {
                // Above 1850 rows the user has to confirm before the preview opens: 1851 rows
                // prompts, 1850 does not. Answering No does nothing.
                if (this.grdQuarantinedItems.MainView.RowCount > 1850)
                {
                    //printing this much data is going to cause an OutOfMemoryException, so don't print unless the user really wants to do it
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.grdQuarantinedItems.ShowPrintPreview();
                    }
                }
                else
                {
                    this.grdQuarantinedItems.ShowPrintPreview();
                }
            }
            else
            {
                if (this.grdScanHistory.MainView.RowCount > 1850)
                {
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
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

        /// <summary>
        /// Deletion uses the Standard level, so newer agents receive the bare quarantine ID.
        /// </summary>
        private void barDeleteQuar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.DFQ, UnquarantineLevel.Standard);
        }

        private void barUnquarantine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.Standard);
        }

        /// <summary>
        /// AnalysisMode makes newer agents receive the quarantine ID with an ";FP" suffix.
        /// </summary>
        private void barUnqaurAnalysis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.AnalysisMode);
        }

        /// <summary>
        /// FalsePositiveOverride adds an ";FPO" suffix and is the one action that is queued without
        /// a confirmation dialog.
        /// </summary>
        private void barAnalysis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.FalsePositiveOverride);
        }

        /// <summary>
        /// Every link is made visible, because the scan history grid may have hidden some of them
        /// in the shared menu. Quarantine-category items are enabled only when the focused gvThreat
        /// row is not a group row and the license is NotSemiLockedDown. They are shown only while
        /// gvThreat, not the trace detail view, is focused. All other items depend on
        /// NotJunkLicense; both of those branches set the same value.
        /// </summary>
        private void grdQuarantinedItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                foreach (DevExpress.XtraBars.BarItemLink itemLink in this.gridPopupMenu.ItemLinks)
                {
                    itemLink.Visible = true;
                    if (itemLink.Item.Category.Name == "Quarantine")
                    {
                        itemLink.Item.Enabled = this.gvThreat.IsGroupRow(this.gvThreat.FocusedRowHandle) == false && _salc.VssLicense.NotSemiLockedDown;
                        itemLink.Item.Visibility = this.gvThreat.IsFocusedView ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    else if (itemLink.Item.Name == "barCollapseAll" || itemLink.Item.Name == "barExpandAll")
                    {
                        itemLink.Item.Enabled = _salc.VssLicense.NotJunkLicense;
                    }
                    else
                    {
                        itemLink.Item.Enabled = _salc.VssLicense.NotJunkLicense;
                    }
                }

                this.gridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Quarantine-category links are hidden here, because those actions read the focused row of
        /// gvThreat on the other tab, not this grid.
        /// </summary>
        private void grdScanHistory_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                foreach (DevExpress.XtraBars.BarItemLink itemLink in this.gridPopupMenu.ItemLinks)
                {
                    itemLink.Visible = itemLink.Item.Category.Name != "Quarantine";
                    if (itemLink.Item.Name == "barCollapseAll" || itemLink.Item.Name == "barExpandAll")
                    {
                        itemLink.Item.Enabled = _salc.VssLicense.NotJunkLicense;
                    }
                    else
                    {
                        itemLink.Item.Enabled = _salc.VssLicense.NotJunkLicense;
                    }
                }

                this.gridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        #endregion Events

        /// <summary>
        /// Acts on the single focused quarantined item. The agent version decides between the
        /// legacy payload (the threat ID) and the quarantine-ID forms, and the level decides the
        /// suffix and whether a confirmation dialog is shown.
        /// </summary>
        private void DoQuarantinedThreatAction(DeferredWorkItemTypeEnum deferredWorkItemType, UnquarantineLevel unquarantineLevel)
        {
            List<AgentDWDataPair> agents = new List<Arsenal.DeferredWorkQueue.AgentDWDataPair>();
            string dataToSend = null;
            // Without a focused data row the method returns before anything is queued or
            // refreshed.
            System.Data.DataRow quarantineRow = this.gvThreat.GetDataRow(this.gvThreat.FocusedRowHandle);
            if (quarantineRow == null)
            {
                return;
            }
            string agentGuid = quarantineRow.Field<string>("AgentGuid");
            string quarantineId = quarantineRow.Field<string>("QuarantineID");
            // AgentVersion must parse as a Version with at least major and minor parts.
            var agentVersion = new Version(quarantineRow.Field<string>("AgentVersion"));
            Version minimumFP0Version = new Version(3, 1, 2300);

            //if there are agents out there that are not at least the minimum version, 
            //then we will revert to sending only the threat Ids, instead of the new quarantine ids.
            if (agentVersion < minimumFP0Version)
            {
                dataToSend = _threatID.ToString();
            }
            else if (unquarantineLevel == UnquarantineLevel.FalsePositiveOverride)
            {
                // For example, quarantine ID 42 becomes "42;FPO".
                dataToSend = $"{quarantineId};FPO";
            }
            else if (unquarantineLevel == UnquarantineLevel.AnalysisMode)
            {
                dataToSend = $"{quarantineId};FP";
            }
            else
            {
                dataToSend = quarantineId;
            }

            agents.Add(new Arsenal.DeferredWorkQueue.AgentDWDataPair() { AgentGuid = agentGuid, Data = dataToSend });
            // The payload is empty only when a Standard action for a newer agent has an empty
            // quarantine ID; then nothing is queued and no refresh runs.
            if (!string.IsNullOrEmpty(dataToSend))
            {
                if (UnquarantineLevel.FalsePositiveOverride == unquarantineLevel)
                {
                    // Queued at once with no confirmation, and then a notification naming the
                    // agent GUID is shown.
                    _salc.QueueAgentCommand(deferredWorkItemType, true, agents);
                    ZENVIVIO.Business.CommonUI.Dialogs.NotificationControl notificationBox = new ZENVIVIO.Business.CommonUI.Dialogs.NotificationControl();
                    notificationBox.Show(this, StringResources.RES_QuarantinedThreatDetails_AgentAnalysisLabel, string.Format(StringResources.RES_QuarantinedThreatDetails_AgentModifiedForAnalysisText, agentGuid), false);
                }
                else
                {
                    // The dialog receives a one-item ThreatHeader list built from this form's
                    // fields. The command is queued only on Yes, and the finally block disposes
                    // the dialog whatever the answer.
                    var quarantinedThreatActionDialog = new QuarantinedThreatAction(new List<Arsenal.Data.ThreatHeader>() { new Arsenal.Data.ThreatHeader() { QuarantineID = quarantineId, ThreatID = _threatID, ThreatName = _threatName, CategoryName = _categoryName } }, deferredWorkItemType, unquarantineLevel);
                    try
                    {
                        quarantinedThreatActionDialog.SALC = _salc;
                        if (DialogResult.Yes == quarantinedThreatActionDialog.ShowDialog())
                        {
                            _salc.QueueAgentCommand(deferredWorkItemType, true, agents);
                        }
                    }
                    finally
                    {
                        quarantinedThreatActionDialog.Dispose();
                    }
                }
                // Runs after either path, even when the user declined; scan history is not
                // refreshed here.
                RefreshQuarantineData();
            }
        }

        /// <summary>
        /// ItemStatus cells show the enum's description instead of the stored number. The cell
        /// value is converted to text and parsed as an int, so it must hold an integer value of
        /// QuarantineStatusEnum.
        /// </summary>
        private void gvThreat_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "ItemStatus")
            {
                e.DisplayText = Arsenal.Utility.GetEnumDescription((QuarantineStatusEnum)int.Parse(Convert.ToString(e.CellValue)));
            }
        }
    }
}
