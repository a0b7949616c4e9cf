namespace Enterprise.Console.UI.AgentGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.Data.Quarantine;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Console.Helpers;
    using Enterprise.Console.UI.Dialogs;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors.Mask;

    using Enterprise.Console.UI.AgentGrid;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Licensing;

    using ZENVIVIO.Business.CommonSDK;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonUI.Dialogs;
    using ZENVIVIO.Business.CommonUI.Help;
    using ZENVIVIO.Business.CommonUI.Tools;

    public class AgentQuarantineTab : XtraUserControl, IAgentTabPage
    {
        #region INITIALIZATION
        public string AgentGuid { get; set; } 

        public PopupMenu GridPopupMenu { get; set; }

        public SiteAccessLayerClient SALC { get; set; }

        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_QUARANTINE; }
        }

        public AgentQuarantineTab()
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        public void RefreshControlData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // Get the currently selected row
                    int rowHandle = this.gvThreat.FocusedRowHandle;

                    // Deal with any database changes
                    this.SALC.FillAgentQuarantineThreats(this.AgentGuid, ref this.agentQuarantinedThreats);

                    this.threatsBindingSource.DataSource = this.agentQuarantinedThreats;

                    // Set to be the same as before the refresh
                    this.gvThreat.FocusedRowHandle = rowHandle;
                }
                catch (Exception e)
                {
                    Enterprise.Logging.Logger.Instance.Error(e, "Failed to refresh agent details quarantine tab data.");
                }
            }
            return;
        }
        #endregion

        #region EVENTS

        private void grdQuarantinedThreats_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GridHitInfo hi = this.gvThreat.CalcHitInfo(new Point(e.X, e.Y));

                AgentData conData = this.SALC.Agents[AgentGuid];
                bool allowDelete = this.SALC.AccessControlList.CanWritePolicy(conData.POLICYGUID);

                this.GridPopupMenu.CloseUp += new EventHandler(this.DetailsPopupMenu_CloseUp);

                // Show actions that require a selected and valid threat
                bool bValidInfo = this.GetThreatList().Count > 0 && !this.gvThreat.IsGroupRow(this.gvThreat.FocusedRowHandle);

                // Setup all menu data
                foreach (BarItemLink currentLink in this.GridPopupMenu.ItemLinks)
                {
                    if (currentLink.Item.Category.Name == "Refresh" ||
                        currentLink.Item.Category.Name == "Print" ||
                        currentLink.Item.Category.Name == "Quarantine" ||
                        currentLink.Item.Category.Name == "GroupBy")
                    {
                        currentLink.Visible = true;

                        switch (currentLink.Item.Name)
                        {
                            case "barPrint":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.Print);
                                currentLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                break;
                            case "barRefresh":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.RefreshClick);
                                currentLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                break;
                            case "barCollapseAll":
                                currentLink.Item.Enabled = (SALC.VssLicense.NotJunkLicense && this.gvThreat.RowCount > 0);
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.CollapseAll);
                                break;
                            case "barExpandAll":
                                currentLink.Item.Enabled = (SALC.VssLicense.NotJunkLicense && this.gvThreat.RowCount > 0);
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.ExpandAll);
                                break;
                            case "barThreatDetails":
                                if (this.gvThreat.SelectedRowsCount == 1 && hi.HitTest.ToString() == "RowCell")
                                {
                                    currentLink.Visible = bValidInfo && SALC.VssLicense.NotJunkLicense;
                                    currentLink.Item.ItemClick += new ItemClickEventHandler(this.Details);
                                }
                                else
                                {
                                    currentLink.Visible = false;
                                }
                                break;
                            case "barDeleteQuarantine":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.DeleteFromQuarantine);
                                currentLink.Visible = (allowDelete && hi.HitTest.ToString() == "RowCell");
                                break;
                            case "barUnquarantineThreat":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.UnquarantineThreat);
                                currentLink.Visible = (allowDelete && hi.HitTest.ToString() == "RowCell");
                                break;
                            case "barUnquarantineSend":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.UnquarantineAndSendAnalysis);
                                currentLink.Visible = (IsNotHyperVAgent(conData) && allowDelete && hi.HitTest.ToString() == "RowCell");
                                break;
                            case "barSendAnalysis":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.SendForAnalysis);
                                currentLink.Visible = (IsNotHyperVAgent(conData) && allowDelete && hi.HitTest.ToString() == "RowCell");
                                break;
                            case "barAllowThreat":
                                currentLink.Item.ItemClick += new ItemClickEventHandler(this.AllowThreat);
                                currentLink.Visible = (allowDelete && hi.HitTest.ToString() == "RowCell");
                                break;
                        }

                        if (currentLink.Item.Category.Name == "Quarantine" &&
                            currentLink.Item.Name != "barThreatDetails")
                        {
                            currentLink.Item.Enabled = bValidInfo && SALC.VssLicense.NotSemiLockedDown;
                        }
                    }
                    else
                    {
                        currentLink.Visible = false;
                    }
                }
                this.GridPopupMenu.ShowPopup(Control.MousePosition);
            }
        }
        #endregion

        #region MENU HELPERS

        private bool IsNotHyperVAgent(AgentData agentEntry)
        {
            return agentEntry != null && (int)agentEntry.AGENTTYPE != (int)AgentTypeEnum.HyperVHost;
        }

        private void DetailsPopupMenu_CloseUp(object sender, EventArgs e)
        {
            this.GridPopupMenu.CloseUp -= new EventHandler(this.DetailsPopupMenu_CloseUp);

            foreach (BarItemLink currentLink in this.GridPopupMenu.ItemLinks)
            {
                switch (currentLink.Item.Name)
                {
                    case "barPrint":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.Print);
                        break;
                    case "barRefresh":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.RefreshClick);
                        break;
                    case "barCollapseAll":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.CollapseAll);
                        break;
                    case "barExpandAll":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.ExpandAll);
                        break;
                    case "barThreatDetails":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.Details);
                        break;
                    case "barDeleteQuarantine":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.DeleteFromQuarantine);
                        break;
                    case "barUnquarantineThreat":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.UnquarantineThreat);
                        break;
                    case "barUnquarantineSend":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.UnquarantineAndSendAnalysis);
                        break;
                    case "barSendAnalysis":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.SendForAnalysis);
                        break;
                    case "barAllowThreat":
                        currentLink.Item.ItemClick -= new ItemClickEventHandler(this.AllowThreat);
                        break;
                }
            }
            return;
        }
        #endregion

        #region TOP BUTTONS

        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            this.RefreshControlData();
        }

        public void Print(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Check for too much data
                if (this.grdQuarantinedThreats.MainView.RowCount > 1850)
                {
                    if (XtraMessageBox.Show(this, StringResources.RES_LotsaData, StringResources.RES_Alert, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.grdQuarantinedThreats.ShowPrintPreview();
                    }
                }
                else
                {
                    this.grdQuarantinedThreats.ShowPrintPreview();
                }
            }
            return;
        }

        public void CollapseAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                this.gvThreat.CollapseAllGroups();
                this.gvThreat.CollapseAllDetails();
            }
            return;
        }

        public void ExpandAll(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Expand group rows
                this.gvThreat.ExpandAllGroups();

                // Expand detail rows
                for (int i = 0; i < gvThreat.RowCount; i++)
                {
                    this.gvThreat.ExpandMasterRow(i);
                }
            }
            return;
        }
        #endregion

        #region ROW ACTIONS

        public void Details(object sender, ItemClickEventArgs e)
        {
            ShowThreatDetails(gvThreat.GetFocusedRowCellValue("ThreatID").ToString(),
                gvThreat.GetFocusedRowCellValue("ThreatName").ToString(),
                gvThreat.GetFocusedRowCellValue("CategoryName").ToString());
        }

        private void ShowThreatDetails(string ThreatID, string ThreatName, string CategoryName)
        {
            try
            {
                using (new WaitCursorChanger(this))
                {
                    Process.Start(Enterprise.Arsenal.Utility.BuildThreatsUrl(ThreatID, ThreatName, CategoryName));
                }
            }
            catch
            {
                XtraMessageBox.Show(this, "Error displaying threat detail data", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gets the headers of the selected threats
        /// </summary>
        /// <returns>List of selected threat headers</returns>
        private List<ThreatHeader> GetThreatList()
        {
            List<ThreatHeader> lstThreats = new List<ThreatHeader>();

            int[] intSelectedRows = this.gvThreat.GetSelectedRows();

            foreach (int intSelectedRow in intSelectedRows)
            {
                // A focused detail view means no threat rows are selected.
                GridView gridView = (GridView)this.gvThreat.GetDetailView(intSelectedRow, 0);
                if (gridView != null && gridView.IsFocusedView == true)
                {
                    return new List<ThreatHeader>();
                }

                if (this.gvThreat.IsGroupRow(intSelectedRow))
                {
                    continue;
                }

                AgentQuarantinedThreats.AgentQuarantinedThreatsRow row = (AgentQuarantinedThreats.AgentQuarantinedThreatsRow)((DataRowView)gvThreat.GetRow(intSelectedRow)).Row;

                lstThreats.Add(new ThreatHeader() 
                { 
                    QuarantineID = row.QuarantineID, 
                    ThreatID = row.ThreatID, 
                    ThreatName = row.ThreatName, 
                    CategoryName = row.CategoryName
                });
            }
            return lstThreats;
        }

        public void DeleteFromQuarantine(object sender, ItemClickEventArgs e)
        {
            this.DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.DFQ, UnquarantineLevel.None);
        }

        public void UnquarantineThreat(object sender, ItemClickEventArgs e)
        {
            this.DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.None);
        }

        public void UnquarantineAndSendAnalysis(object sender, ItemClickEventArgs e)
        {
            this.DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.UnquarantineAndSendForAnalysis);
        }

        public void SendForAnalysis(object sender, ItemClickEventArgs e)
        {
            this.DoQuarantinedThreatAction(DeferredWorkItemTypeEnum.UNQ, UnquarantineLevel.SendForAnalysisOnly);
        }

        public void AllowThreat(object sender, ItemClickEventArgs e)
        {
            foreach (ThreatHeader threatName in GetThreatList())
            {
                if (threatName.ThreatID == 44239 || threatName.ThreatID == 4150696)
                {
                    XtraMessageBox.Show(this, StringResources.RES_ErrorCanNotAllowThreat + threatName.ThreatName, StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            using (new WaitCursorChanger(this))
            {
                using (PolicyLevelQuarantineAction plta = new PolicyLevelQuarantineAction()
                {
                    PolicyLevelAction = PolicyLevelQuarantineAction.PolicyLevelActionEnum.Allow,
                    ThreatDataList = this.GetThreatList(),
                    UnquarantineLevel = UnquarantineLevel.None,
                    SALC = this.SALC
                })
                {
                    plta.ShowDialog();
                }
            }
            return;
        }

        private void DoQuarantinedThreatAction(DeferredWorkItemTypeEnum deferredWorkItemType, UnquarantineLevel unquarantineLevel)
        {
            using (new WaitCursorChanger(this))
            {
                // Get current agent record
                AgentData agentEntry = this.SALC.Agents[AgentGuid];
                if (agentEntry != null)
                {
                    // Get the list that will need to be cleared
                    List<ThreatHeader> cleanThreatNameDataList = this.GetThreatList();

                    if (UnquarantineLevel.SendForAnalysisOnly != unquarantineLevel)
                    {
                        using (var confirmationDialog = new QuarantinedThreatAction(cleanThreatNameDataList, deferredWorkItemType, unquarantineLevel)
                            {
                                SALC = this.SALC
                            })
                        {
                           if (System.Windows.Forms.DialogResult.Yes != confirmationDialog.ShowDialog())
                           {
                              return;
                           }
                        }

                    }

                    // Queue up agent command
                    foreach (ThreatHeader threatName in cleanThreatNameDataList)
                    {
                        string label = null;
                        if (!String.IsNullOrEmpty(agentEntry.AGENTVERSION))
                        {
                            Version agentVersion = new Version(agentEntry.AGENTVERSION);
                            Version cutoffVersion = new Version(3, 1, 2300);

                            if (agentVersion < cutoffVersion || (int)agentEntry.AGENTTYPE == (int)AgentTypeEnum.HyperVHost)
                            {
                                //This is legacy format pre version 3.1.2300
                                label = threatName.QuarantineID;
                            }
                        }
                        //This is the new format
                        if (label == null)
                        {
                            if (unquarantineLevel == UnquarantineLevel.SendForAnalysisOnly)
                            {
                               label = String.Format("{0};FPO", threatName.QuarantineID);
                            }
                            else if (unquarantineLevel == UnquarantineLevel.UnquarantineAndSendForAnalysis)
                            {
                               label = String.Format("{0};FP", threatName.QuarantineID);

                            }
                            else {
                                //This option could be either COD or delete.
                               label = threatName.QuarantineID;
                            }
                        }

                        SALC.QueueAgentCommand(deferredWorkItemType, label, true, new List<string> { AgentGuid });
                    }

                    if (UnquarantineLevel.SendForAnalysisOnly == unquarantineLevel)
                    {
                        NotificationControl notificationControl = new NotificationControl();
                        notificationControl.Show(this.FindForm(), "Send for Analysis", String.Format("Agent: {0} has been notified to send file for analysis.", agentEntry.AGENTNAME), false);
                    }
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error("Agent NOT Found in Configuration DB: {0}", AgentGuid);
                }
                this.RefreshControlData();
            }
            return;
        }
        #endregion

        #region BOTTOM BUTTONS

        private void grdQuarantinedThreats_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                this.RefreshControlData();
            }
            return;
        }
        #endregion

        private void AgentQuarantineTab_Load(object sender, EventArgs e)
        {
            DevExpressHelper.InitializeGrid(gvThreat, "AgentQuarantineThreatLayout.xml");
            DevExpressHelper.InitializeGrid(gvTrace, "AgentQuarantineTraceLayout.xml");

            if (gvThreat.RowCount != 0)
            {
                this.gvThreat.SelectRow(0);
            }
        }

        private void gvThreat_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "ItemStatus")
            {
                int dataIndex = this.gvThreat.GetDataSourceRowIndex(e.RowHandle);
                e.DisplayText = Enterprise.Arsenal.Utility.GetEnumDescription((QuarantineStatusEnum)this.agentQuarantinedThreats._AgentQuarantinedThreats[dataIndex].ItemStatus);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected internal void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentQuarantineTab));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvTrace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTypeDesc1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdQuarantinedThreats = new DevExpress.XtraGrid.GridControl();
            this.threatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.agentQuarantinedThreats = new Enterprise.Arsenal.Data.Quarantine.AgentQuarantinedThreats();
            this.gvThreat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatSeverityDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuarantinedThreatID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuarantinedThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentQuarantinedThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreat)).BeginInit();
            this.SuspendLayout();
            // 
            // gvTrace
            // 
            this.gvTrace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTypeDesc1,
            this.colData});
            this.gvTrace.GridControl = this.grdQuarantinedThreats;
            this.gvTrace.Name = "gvTrace";
            this.gvTrace.OptionsBehavior.Editable = false;
            this.gvTrace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTrace.OptionsSelection.UseIndicatorForSelection = false;
            this.gvTrace.OptionsView.ColumnAutoWidth = false;
            this.gvTrace.OptionsView.ShowGroupPanel = false;
            this.gvTrace.OptionsView.ShowIndicator = false;
            this.gvTrace.OptionsFilter.AllowFilterEditor = false;
            this.gvTrace.OptionsFind.AllowFindPanel = false;
            this.gvTrace.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvTrace.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colTypeDesc1
            // 
            resources.ApplyResources(this.colTypeDesc1, "colTypeDesc1");
            this.colTypeDesc1.FieldName = "TraceTypeDesc";
            this.colTypeDesc1.Name = "colTypeDesc1";
            this.colTypeDesc1.OptionsColumn.AllowFocus = false;
            // 
            // colData
            // 
            resources.ApplyResources(this.colData, "colData");
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            this.colData.OptionsColumn.AllowFocus = false;
            // 
            // grdQuarantinedThreats
            // 
            this.grdQuarantinedThreats.DataSource = this.threatsBindingSource;
            resources.ApplyResources(this.grdQuarantinedThreats, "grdQuarantinedThreats");
            // 
            // 
            // 
            gridLevelNode1.LevelTemplate = this.gvTrace;
            gridLevelNode1.RelationName = "Threats_Traces";
            this.grdQuarantinedThreats.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdQuarantinedThreats.MainView = this.gvThreat;
            this.grdQuarantinedThreats.Name = "grdQuarantinedThreats";
            this.grdQuarantinedThreats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvThreat,
            this.gvTrace});
            this.grdQuarantinedThreats.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdQuarantinedThreats_MouseUp);
            this.grdQuarantinedThreats.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdQuarantinedThreats_KeyUp);
            // 
            // threatsBindingSource
            // 
            this.threatsBindingSource.DataMember = "AgentQuarantinedThreats";
            this.threatsBindingSource.DataSource = this.agentQuarantinedThreats;
            // 
            // agentQuarantinedThreats
            // 
            this.agentQuarantinedThreats.DataSetName = "AgentQuarantinedThreats";
            this.agentQuarantinedThreats.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvThreat
            // 
            this.gvThreat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScanAt,
            this.colTypeDesc,
            this.colThreatName,
            this.colItemStatus,
            this.colThreatSeverityDesc,
            this.colCategoryName,
            this.colThreatType,
            this.colQuarantinedThreatID});
            this.gvThreat.GridControl = this.grdQuarantinedThreats;
            this.gvThreat.Name = "gvThreat";
            this.gvThreat.OptionsBehavior.Editable = false;
            this.gvThreat.OptionsDetail.ShowDetailTabs = false;
            this.gvThreat.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvThreat.OptionsSelection.MultiSelect = true;
            this.gvThreat.OptionsSelection.UseIndicatorForSelection = false;
            this.gvThreat.OptionsView.ColumnAutoWidth = false;
            this.gvThreat.OptionsView.ShowGroupPanel = false;
            this.gvThreat.OptionsView.ShowIndicator = false;
            this.gvThreat.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvThreat.OptionsFilter.AllowFilterEditor = false;
            this.gvThreat.OptionsFind.AllowFindPanel = false;
            this.gvThreat.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvThreat.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvThreat_CustomDrawCell);
            // 
            // colScanAt
            // 
            resources.ApplyResources(this.colScanAt, "colScanAt");
            this.colScanAt.DisplayFormat.FormatString = "G";
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowFocus = false;
            // 
            // colTypeDesc
            // 
            resources.ApplyResources(this.colTypeDesc, "colTypeDesc");
            this.colTypeDesc.FieldName = "TypeDesc";
            this.colTypeDesc.Name = "colTypeDesc";
            this.colTypeDesc.OptionsColumn.AllowFocus = false;
            // 
            // colThreatName
            // 
            resources.ApplyResources(this.colThreatName, "colThreatName");
            this.colThreatName.FieldName = "ThreatName";
            this.colThreatName.Name = "colThreatName";
            this.colThreatName.OptionsColumn.AllowFocus = false;
            // 
            // colItemStatus
            // 
            resources.ApplyResources(this.colItemStatus, "colItemStatus");
            this.colItemStatus.FieldName = "ItemStatus";
            this.colItemStatus.Name = "colItemStatus";
            this.colItemStatus.OptionsColumn.AllowFocus = false;
            // 
            // colThreatSeverityDesc
            // 
            resources.ApplyResources(this.colThreatSeverityDesc, "colThreatSeverityDesc");
            this.colThreatSeverityDesc.FieldName = "ThreatSeverityDesc";
            this.colThreatSeverityDesc.Name = "colThreatSeverityDesc";
            this.colThreatSeverityDesc.OptionsColumn.AllowFocus = false;
            // 
            // colCategoryName
            // 
            resources.ApplyResources(this.colCategoryName, "colCategoryName");
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.OptionsColumn.AllowFocus = false;
            // 
            // colThreatType
            // 
            resources.ApplyResources(this.colThreatType, "colThreatType");
            this.colThreatType.FieldName = "ThreatType";
            this.colThreatType.Name = "colThreatType";
            this.colThreatType.OptionsColumn.AllowFocus = false;
            // 
            // colQuarantinedThreatID
            // 
            this.colQuarantinedThreatID.FieldName = "QuarantinedThreatID";
            this.colQuarantinedThreatID.Name = "colQuarantinedThreatID";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdQuarantinedThreats);
            this.Name = "AgentQuarantineTab";
            this.Load += new System.EventHandler(this.AgentQuarantineTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuarantinedThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentQuarantinedThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private GridControl grdQuarantinedThreats;
        private GridView gvThreat;
        private GridView gvTrace;
        private BindingSource threatsBindingSource;
        private AgentQuarantinedThreats agentQuarantinedThreats;
        private GridColumn colScanAt;
        private GridColumn colTypeDesc;
        private GridColumn colThreatName;
        private GridColumn colItemStatus;
        private GridColumn colThreatSeverityDesc;
        private GridColumn colTypeDesc1;
        private GridColumn colData;
        private GridColumn colCategoryName;
        private GridColumn colThreatType;
        private GridColumn colQuarantinedThreatID;
    }
}
