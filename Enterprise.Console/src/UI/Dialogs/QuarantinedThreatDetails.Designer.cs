namespace Enterprise.Console.UI.Dialogs
{
    using System;
    partial class QuarantinedThreatDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuarantinedThreatDetails));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvTrace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmTraceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdQuarantinedItems = new DevExpress.XtraGrid.GridControl();
            this.threatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.quarantinedThreatMasterDetail = new Enterprise.Arsenal.Data.Quarantine.QuarantinedThreatMasterDetail();
            this.gvThreat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colThreatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentIP1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentVersion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatVersion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvFoundTrace = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmFoundTraceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmFoundTraceData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdScanHistory = new DevExpress.XtraGrid.GridControl();
            this.threatsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.foundThreatsMasterDetail = new Enterprise.Arsenal.Data.Reporting.FoundThreatsMasterDetail();
            this.gvFoundThreat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScanAt1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionDesc1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDomain1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DetailsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.QuarantinedItemsPage = new DevExpress.XtraTab.XtraTabPage();
            this.ScanHistoryPage = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteQuar = new DevExpress.XtraBars.BarButtonItem();
            this.barUnquarantine = new DevExpress.XtraBars.BarButtonItem();
            this.barUnqaurAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.barAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.gridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvTrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuarantinedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quarantinedThreatMasterDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFoundTrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foundThreatsMasterDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFoundThreat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsTabControl)).BeginInit();
            this.DetailsTabControl.SuspendLayout();
            this.QuarantinedItemsPage.SuspendLayout();
            this.ScanHistoryPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gvTrace
            // 
            this.gvTrace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmTraceType,
            this.clmData});
            this.gvTrace.GridControl = this.grdQuarantinedItems;
            this.gvTrace.Name = "gvTrace";
            this.gvTrace.OptionsBehavior.Editable = false;
            this.gvTrace.OptionsDetail.AllowZoomDetail = false;
            this.gvTrace.OptionsDetail.ShowDetailTabs = false;
            this.gvTrace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTrace.OptionsView.ColumnAutoWidth = false;
            this.gvTrace.OptionsView.ShowGroupPanel = false;
            this.gvTrace.OptionsView.ShowIndicator = false;
            this.gvTrace.OptionsFilter.AllowFilterEditor = false;
            this.gvTrace.OptionsFind.AllowFindPanel = false;
            this.gvTrace.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // clmTraceType
            // 
            resources.ApplyResources(this.clmTraceType, "clmTraceType");
            this.clmTraceType.FieldName = "TraceTypeDesc";
            this.clmTraceType.Name = "clmTraceType";
            this.clmTraceType.OptionsColumn.AllowFocus = false;
            // 
            // clmData
            // 
            resources.ApplyResources(this.clmData, "clmData");
            this.clmData.FieldName = "Data";
            this.clmData.Name = "clmData";
            this.clmData.OptionsColumn.AllowFocus = false;
            // 
            // grdQuarantinedItems
            // 
            this.grdQuarantinedItems.DataSource = this.threatsBindingSource;
            resources.ApplyResources(this.grdQuarantinedItems, "grdQuarantinedItems");
            gridLevelNode1.LevelTemplate = this.gvTrace;
            gridLevelNode1.RelationName = "ThreatsTraces";
            this.grdQuarantinedItems.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdQuarantinedItems.MainView = this.gvThreat;
            this.grdQuarantinedItems.Name = "grdQuarantinedItems";
            this.grdQuarantinedItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvThreat,
            this.gvTrace});
            this.grdQuarantinedItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdQuarantinedItems_MouseUp);
            // 
            // threatsBindingSource
            // 
            this.threatsBindingSource.DataMember = "QuarantinedThreats";
            this.threatsBindingSource.DataSource = this.quarantinedThreatMasterDetail;
            // 
            // quarantinedThreatMasterDetail
            // 
            this.quarantinedThreatMasterDetail.DataSetName = "QuarantinedThreatMasterDetail";
            this.quarantinedThreatMasterDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvThreat
            // 
            resources.ApplyResources(this.gvThreat, "gvThreat");
            this.gvThreat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colThreatID,
            this.colScanAt,
            this.colAgentName,
            this.colItemStatus,
            this.colPolicyName,
            this.colAgentDomain,
            this.colAgentIP1,
            this.colAgentVersion1,
            this.colThreatVersion1,
            this.colTypeDesc});
            this.gvThreat.CustomizationFormBounds = new System.Drawing.Rectangle(430, 407, 208, 191);
            this.gvThreat.GridControl = this.grdQuarantinedItems;
            this.gvThreat.Name = "gvThreat";
            this.gvThreat.OptionsBehavior.Editable = false;
            this.gvThreat.OptionsDetail.AllowZoomDetail = false;
            this.gvThreat.OptionsDetail.ShowDetailTabs = false;
            this.gvThreat.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvThreat.OptionsView.ColumnAutoWidth = false;
            this.gvThreat.OptionsView.ShowGroupPanel = false;
            this.gvThreat.OptionsView.ShowIndicator = false;
            this.gvThreat.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvThreat.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvThreat_CustomDrawCell);
            this.gvThreat.OptionsFilter.AllowFilterEditor = false;
            this.gvThreat.OptionsFind.AllowFindPanel = false;
            this.gvThreat.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colThreatID
            // 
            resources.ApplyResources(this.colThreatID, "colThreatID");
            this.colThreatID.FieldName = "ThreatID";
            this.colThreatID.Name = "colThreatID";
            this.colThreatID.OptionsColumn.AllowFocus = false;
            // 
            // colScanAt
            // 
            resources.ApplyResources(this.colScanAt, "colScanAt");
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowFocus = false;
            // 
            // colAgentName
            // 
            resources.ApplyResources(this.colAgentName, "colAgentName");
            this.colAgentName.FieldName = "AgentName";
            this.colAgentName.Name = "colAgentName";
            this.colAgentName.OptionsColumn.AllowFocus = false;
            // 
            // colItemStatus
            // 
            resources.ApplyResources(this.colItemStatus, "colItemStatus");
            this.colItemStatus.FieldName = "ItemStatus";
            this.colItemStatus.Name = "colItemStatus";
            this.colItemStatus.OptionsColumn.AllowFocus = false;
            // 
            // colPolicyName
            // 
            resources.ApplyResources(this.colPolicyName, "colPolicyName");
            this.colPolicyName.FieldName = "PolicyName";
            this.colPolicyName.Name = "colPolicyName";
            this.colPolicyName.OptionsColumn.AllowFocus = false;
            // 
            // colAgentDomain
            // 
            resources.ApplyResources(this.colAgentDomain, "colAgentDomain");
            this.colAgentDomain.FieldName = "AgentDomain";
            this.colAgentDomain.Name = "colAgentDomain";
            this.colAgentDomain.OptionsColumn.AllowFocus = false;
            // 
            // colAgentIP1
            // 
            resources.ApplyResources(this.colAgentIP1, "colAgentIP1");
            this.colAgentIP1.FieldName = "AgentIP";
            this.colAgentIP1.Name = "colAgentIP1";
            this.colAgentIP1.OptionsColumn.AllowFocus = false;
            // 
            // colAgentVersion1
            // 
            resources.ApplyResources(this.colAgentVersion1, "colAgentVersion1");
            this.colAgentVersion1.FieldName = "AgentVersion";
            this.colAgentVersion1.Name = "colAgentVersion1";
            this.colAgentVersion1.OptionsColumn.AllowFocus = false;
            // 
            // colThreatVersion1
            // 
            resources.ApplyResources(this.colThreatVersion1, "colThreatVersion1");
            this.colThreatVersion1.FieldName = "ThreatVersion";
            this.colThreatVersion1.Name = "colThreatVersion1";
            this.colThreatVersion1.OptionsColumn.AllowFocus = false;
            // 
            // colTypeDesc
            // 
            resources.ApplyResources(this.colTypeDesc, "colTypeDesc");
            this.colTypeDesc.FieldName = "TypeDesc";
            this.colTypeDesc.Name = "colTypeDesc";
            this.colTypeDesc.OptionsColumn.AllowFocus = false;
            // 
            // gvFoundTrace
            // 
            this.gvFoundTrace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmFoundTraceType,
            this.clmFoundTraceData});
            this.gvFoundTrace.GridControl = this.grdScanHistory;
            this.gvFoundTrace.Name = "gvFoundTrace";
            this.gvFoundTrace.OptionsBehavior.Editable = false;
            this.gvFoundTrace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFoundTrace.OptionsView.ColumnAutoWidth = false;
            this.gvFoundTrace.OptionsView.ShowGroupPanel = false;
            this.gvFoundTrace.OptionsView.ShowIndicator = false;
            this.gvFoundTrace.OptionsFilter.AllowFilterEditor = false;
            this.gvFoundTrace.OptionsFind.AllowFindPanel = false;
            this.gvFoundTrace.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // clmFoundTraceType
            // 
            resources.ApplyResources(this.clmFoundTraceType, "clmFoundTraceType");
            this.clmFoundTraceType.FieldName = "TraceTypeDesc";
            this.clmFoundTraceType.Name = "clmFoundTraceType";
            this.clmFoundTraceType.OptionsColumn.AllowFocus = false;
            // 
            // clmFoundTraceData
            // 
            resources.ApplyResources(this.clmFoundTraceData, "clmFoundTraceData");
            this.clmFoundTraceData.FieldName = "Data";
            this.clmFoundTraceData.Name = "clmFoundTraceData";
            this.clmFoundTraceData.OptionsColumn.AllowFocus = false;
            // 
            // grdScanHistory
            // 
            this.grdScanHistory.DataSource = this.threatsBindingSource1;
            resources.ApplyResources(this.grdScanHistory, "grdScanHistory");
            gridLevelNode2.LevelTemplate = this.gvFoundTrace;
            gridLevelNode2.RelationName = "Threats_Traces";
            this.grdScanHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.grdScanHistory.MainView = this.gvFoundThreat;
            this.grdScanHistory.Name = "grdScanHistory";
            this.grdScanHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFoundThreat,
            this.gvFoundTrace});
            this.grdScanHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdScanHistory_MouseUp);
            // 
            // threatsBindingSource1
            // 
            this.threatsBindingSource1.DataMember = "FoundThreats";
            this.threatsBindingSource1.DataSource = this.foundThreatsMasterDetail;
            // 
            // foundThreatsMasterDetail
            // 
            this.foundThreatsMasterDetail.DataSetName = "FoundThreatsMasterDetail";
            this.foundThreatsMasterDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvFoundThreat
            // 
            this.gvFoundThreat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScanAt1,
            this.colActionDesc1,
            this.colPolicyName1,
            this.colAgentDomain1,
            this.colAgentName1,
            this.colAgentIP,
            this.colAgentVersion,
            this.colThreatVersion});
            this.gvFoundThreat.CustomizationFormBounds = new System.Drawing.Rectangle(384, 303, 208, 191);
            this.gvFoundThreat.GridControl = this.grdScanHistory;
            this.gvFoundThreat.Name = "gvFoundThreat";
            this.gvFoundThreat.OptionsBehavior.Editable = false;
            this.gvFoundThreat.OptionsDetail.ShowDetailTabs = false;
            this.gvFoundThreat.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFoundThreat.OptionsView.ColumnAutoWidth = false;
            this.gvFoundThreat.OptionsView.ShowGroupPanel = false;
            this.gvFoundThreat.OptionsView.ShowIndicator = false;
            this.gvFoundThreat.OptionsFilter.AllowFilterEditor = false;
            this.gvFoundThreat.OptionsFind.AllowFindPanel = false;
            this.gvFoundThreat.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colScanAt1
            // 
            resources.ApplyResources(this.colScanAt1, "colScanAt1");
            this.colScanAt1.FieldName = "ScanAt";
            this.colScanAt1.Name = "colScanAt1";
            this.colScanAt1.OptionsColumn.AllowFocus = false;
            // 
            // colActionDesc1
            // 
            resources.ApplyResources(this.colActionDesc1, "colActionDesc1");
            this.colActionDesc1.FieldName = "ActionDesc";
            this.colActionDesc1.Name = "colActionDesc1";
            this.colActionDesc1.OptionsColumn.AllowFocus = false;
            // 
            // colPolicyName1
            // 
            resources.ApplyResources(this.colPolicyName1, "colPolicyName1");
            this.colPolicyName1.FieldName = "PolicyName";
            this.colPolicyName1.Name = "colPolicyName1";
            this.colPolicyName1.OptionsColumn.AllowFocus = false;
            // 
            // colAgentDomain1
            // 
            resources.ApplyResources(this.colAgentDomain1, "colAgentDomain1");
            this.colAgentDomain1.FieldName = "AgentDomain";
            this.colAgentDomain1.Name = "colAgentDomain1";
            this.colAgentDomain1.OptionsColumn.AllowFocus = false;
            // 
            // colAgentName1
            // 
            resources.ApplyResources(this.colAgentName1, "colAgentName1");
            this.colAgentName1.FieldName = "AgentName";
            this.colAgentName1.Name = "colAgentName1";
            this.colAgentName1.OptionsColumn.AllowFocus = false;
            // 
            // colAgentIP
            // 
            resources.ApplyResources(this.colAgentIP, "colAgentIP");
            this.colAgentIP.FieldName = "AgentIP";
            this.colAgentIP.Name = "colAgentIP";
            this.colAgentIP.OptionsColumn.AllowFocus = false;
            // 
            // colAgentVersion
            // 
            resources.ApplyResources(this.colAgentVersion, "colAgentVersion");
            this.colAgentVersion.FieldName = "AgentVersion";
            this.colAgentVersion.Name = "colAgentVersion";
            this.colAgentVersion.OptionsColumn.AllowFocus = false;
            // 
            // colThreatVersion
            // 
            resources.ApplyResources(this.colThreatVersion, "colThreatVersion");
            this.colThreatVersion.FieldName = "ThreatVersion";
            this.colThreatVersion.Name = "colThreatVersion";
            this.colThreatVersion.OptionsColumn.AllowFocus = false;
            this.colThreatVersion.OptionsFilter.AllowFilter = false;
            // 
            // DetailsTabControl
            // 
            resources.ApplyResources(this.DetailsTabControl, "DetailsTabControl");
            this.DetailsTabControl.Name = "DetailsTabControl";
            this.DetailsTabControl.SelectedTabPage = this.QuarantinedItemsPage;
            this.DetailsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.QuarantinedItemsPage,
            this.ScanHistoryPage});
            // 
            // QuarantinedItemsPage
            // 
            this.QuarantinedItemsPage.Controls.Add(this.grdQuarantinedItems);
            this.QuarantinedItemsPage.Name = "QuarantinedItemsPage";
            resources.ApplyResources(this.QuarantinedItemsPage, "QuarantinedItemsPage");
            // 
            // ScanHistoryPage
            // 
            this.ScanHistoryPage.Controls.Add(this.grdScanHistory);
            this.ScanHistoryPage.Name = "ScanHistoryPage";
            resources.ApplyResources(this.ScanHistoryPage, "ScanHistoryPage");
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barRefresh,
            this.barExpandAll,
            this.barCollapseAll,
            this.barPrint,
            this.barDeleteQuar,
            this.barUnquarantine,
            this.barUnqaurAnalysis,
            this.barAnalysis});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 8;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.Visible = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.Visible = false;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.Visible = false;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barRefresh
            // 
            resources.ApplyResources(this.barRefresh, "barRefresh");
            this.barRefresh.Id = 0;
            this.barRefresh.Name = "barRefresh";
            this.barRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefresh_ItemClick);
            // 
            // barExpandAll
            // 
            resources.ApplyResources(this.barExpandAll, "barExpandAll");
            this.barExpandAll.Id = 1;
            this.barExpandAll.Name = "barExpandAll";
            this.barExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExpandAll_ItemClick);
            // 
            // barCollapseAll
            // 
            resources.ApplyResources(this.barCollapseAll, "barCollapseAll");
            this.barCollapseAll.Id = 2;
            this.barCollapseAll.Name = "barCollapseAll";
            this.barCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCollapseAll_ItemClick);
            // 
            // barPrint
            // 
            resources.ApplyResources(this.barPrint, "barPrint");
            this.barPrint.Id = 3;
            this.barPrint.Name = "barPrint";
            this.barPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrint_ItemClick);
            // 
            // barDeleteQuar
            // 
            resources.ApplyResources(this.barDeleteQuar, "barDeleteQuar");
            this.barDeleteQuar.CategoryGuid = new System.Guid("289adbb6-13d2-4002-99c1-440f1b6a9e03");
            this.barDeleteQuar.Id = 4;
            this.barDeleteQuar.Name = "barDeleteQuar";
            this.barDeleteQuar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteQuar_ItemClick);
            // 
            // barUnquarantine
            // 
            resources.ApplyResources(this.barUnquarantine, "barUnquarantine");
            this.barUnquarantine.CategoryGuid = new System.Guid("289adbb6-13d2-4002-99c1-440f1b6a9e03");
            this.barUnquarantine.Id = 5;
            this.barUnquarantine.Name = "barUnquarantine";
            this.barUnquarantine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUnquarantine_ItemClick);
            // 
            // barUnqaurAnalysis
            // 
            resources.ApplyResources(this.barUnqaurAnalysis, "barUnqaurAnalysis");
            this.barUnqaurAnalysis.CategoryGuid = new System.Guid("289adbb6-13d2-4002-99c1-440f1b6a9e03");
            this.barUnqaurAnalysis.Id = 6;
            this.barUnqaurAnalysis.Name = "barUnqaurAnalysis";
            this.barUnqaurAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUnqaurAnalysis_ItemClick);
            // 
            // barAnalysis
            // 
            resources.ApplyResources(this.barAnalysis, "barAnalysis");
            this.barAnalysis.CategoryGuid = new System.Guid("289adbb6-13d2-4002-99c1-440f1b6a9e03");
            this.barAnalysis.Id = 7;
            this.barAnalysis.Name = "barAnalysis";
            this.barAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAnalysis_ItemClick);
            // 
            // gridPopupMenu
            // 
            this.gridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteQuar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnquarantine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnqaurAnalysis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAnalysis)});
            this.gridPopupMenu.Manager = this.barManager1;
            this.gridPopupMenu.Name = "gridPopupMenu";
            // 
            // QuarantinedThreatDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DetailsTabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "QuarantinedThreatDetails";
            this.Load += new System.EventHandler(this.QuarantinedThreatDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuarantinedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quarantinedThreatMasterDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFoundTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foundThreatsMasterDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFoundThreat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsTabControl)).EndInit();
            this.DetailsTabControl.ResumeLayout(false);
            this.QuarantinedItemsPage.ResumeLayout(false);
            this.ScanHistoryPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl DetailsTabControl;
        private DevExpress.XtraTab.XtraTabPage QuarantinedItemsPage;
        private DevExpress.XtraTab.XtraTabPage ScanHistoryPage;
        private DevExpress.XtraGrid.GridControl grdScanHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFoundThreat;
        private DevExpress.XtraGrid.GridControl grdQuarantinedItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvThreat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrace;
        private DevExpress.XtraGrid.Columns.GridColumn clmTraceType;
        private DevExpress.XtraGrid.Columns.GridColumn clmData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFoundTrace;
        private DevExpress.XtraGrid.Columns.GridColumn clmFoundTraceType;
        private DevExpress.XtraGrid.Columns.GridColumn colScanAt1;
        private DevExpress.XtraGrid.Columns.GridColumn colActionDesc1;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDomain1;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentIP;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatVersion;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.XtraBars.BarButtonItem barExpandAll;
        private DevExpress.XtraBars.BarButtonItem barCollapseAll;
        private DevExpress.XtraBars.BarButtonItem barPrint;
        private DevExpress.XtraBars.PopupMenu gridPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barDeleteQuar;
        private DevExpress.XtraBars.BarButtonItem barUnquarantine;
        private DevExpress.XtraBars.BarButtonItem barUnqaurAnalysis;
        private DevExpress.XtraBars.BarButtonItem barAnalysis;
        private DevExpress.XtraGrid.Columns.GridColumn clmFoundTraceData;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatID;
        private DevExpress.XtraGrid.Columns.GridColumn colScanAt;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName;
        private DevExpress.XtraGrid.Columns.GridColumn colItemStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyName;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDomain;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentIP1;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentVersion1;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatVersion1;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeDesc;
        private System.Windows.Forms.BindingSource threatsBindingSource;
        private Enterprise.Arsenal.Data.Quarantine.QuarantinedThreatMasterDetail quarantinedThreatMasterDetail;
        private System.Windows.Forms.BindingSource threatsBindingSource1;
        private Enterprise.Arsenal.Data.Reporting.FoundThreatsMasterDetail foundThreatsMasterDetail;
    }
}
