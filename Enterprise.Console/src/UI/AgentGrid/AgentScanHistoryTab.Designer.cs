namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentScanHistoryTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentScanHistoryTab));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvThreats = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colThreatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatSeverityDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdScanHistory = new DevExpress.XtraGrid.GridControl();
            this.scansBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.agentScanHistory = new Enterprise.Arsenal.Data.Reporting.AgentScanHistory();
            this.gvScans = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundThreats = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundCookies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundReg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundFiles = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundMem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReportOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuarantined = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanElapse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvTraces = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTraceTypeDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colData = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentScanHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTraces)).BeginInit();
            this.SuspendLayout();
            // 
            // gvThreats
            // 
            this.gvThreats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colThreatName,
            this.colActionDesc,
            this.colThreatSeverityDesc,
            this.colThreatID,
            this.colCategoryName,
            this.colThreatType});
            this.gvThreats.GridControl = this.grdScanHistory;
            this.gvThreats.Name = "gvThreats";
            this.gvThreats.OptionsBehavior.Editable = false;
            this.gvThreats.OptionsDetail.ShowDetailTabs = false;
            this.gvThreats.OptionsFilter.AllowFilterEditor = false;
            this.gvThreats.OptionsFind.AllowFindPanel = false;
            this.gvThreats.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvThreats.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvThreats.OptionsView.ColumnAutoWidth = false;
            this.gvThreats.OptionsView.ShowGroupPanel = false;
            this.gvThreats.OptionsView.ShowIndicator = false;
            this.gvThreats.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvThreats.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvThreats_FocusedRowChanged);
            this.gvThreats.DoubleClick += new System.EventHandler(this.gvThreats_DoubleClick);
            // 
            // colThreatName
            // 
            resources.ApplyResources(this.colThreatName, "colThreatName");
            this.colThreatName.FieldName = "ThreatName";
            this.colThreatName.Name = "colThreatName";
            this.colThreatName.OptionsColumn.AllowFocus = false;
            // 
            // colActionDesc
            // 
            resources.ApplyResources(this.colActionDesc, "colActionDesc");
            this.colActionDesc.FieldName = "ActionDesc";
            this.colActionDesc.Name = "colActionDesc";
            this.colActionDesc.OptionsColumn.AllowFocus = false;
            // 
            // colThreatSeverityDesc
            // 
            resources.ApplyResources(this.colThreatSeverityDesc, "colThreatSeverityDesc");
            this.colThreatSeverityDesc.FieldName = "ThreatSeverityDesc";
            this.colThreatSeverityDesc.Name = "colThreatSeverityDesc";
            this.colThreatSeverityDesc.OptionsColumn.AllowFocus = false;
            // 
            // colThreatID
            // 
            resources.ApplyResources(this.colThreatID, "colThreatID");
            this.colThreatID.FieldName = "ThreatID";
            this.colThreatID.Name = "colThreatID";
            this.colThreatID.OptionsColumn.AllowFocus = false;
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
            // grdScanHistory
            // 
            this.grdScanHistory.DataSource = this.scansBindingSource;
            resources.ApplyResources(this.grdScanHistory, "grdScanHistory");
            gridLevelNode1.LevelTemplate = this.gvThreats;
            gridLevelNode2.LevelTemplate = this.gvTraces;
            gridLevelNode2.RelationName = "Threats_Traces";
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode1.RelationName = "Scans_Threats";
            this.grdScanHistory.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdScanHistory.MainView = this.gvScans;
            this.grdScanHistory.Name = "grdScanHistory";
            this.grdScanHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvScans,
            this.gvTraces,
            this.gvThreats});
            this.grdScanHistory.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.grdScanHistory_FocusedViewChanged);
            this.grdScanHistory.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdScanHistory_KeyUp);
            this.grdScanHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AgentScanHistoryTab_MouseUp);
            // 
            // scansBindingSource
            // 
            this.scansBindingSource.DataMember = "Scans";
            this.scansBindingSource.DataSource = this.agentScanHistory;
            // 
            // agentScanHistory
            // 
            this.agentScanHistory.DataSetName = "AgentScanHistory";
            this.agentScanHistory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvScans
            // 
            this.gvScans.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScanAt,
            this.colAgentVersion,
            this.colThreatVersion,
            this.colFoundThreats,
            this.colFoundCookies,
            this.colFoundReg,
            this.colFoundFiles,
            this.colFoundMem,
            this.colDeleted,
            this.colReportOnly,
            this.colQuarantined,
            this.colTypeDesc,
            this.colScanElapse});
            this.gvScans.GridControl = this.grdScanHistory;
            this.gvScans.Name = "gvScans";
            this.gvScans.OptionsBehavior.Editable = false;
            this.gvScans.OptionsDetail.ShowDetailTabs = false;
            this.gvScans.OptionsFilter.AllowFilterEditor = false;
            this.gvScans.OptionsFind.AllowFindPanel = false;
            this.gvScans.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvScans.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvScans.OptionsView.ColumnAutoWidth = false;
            this.gvScans.OptionsView.ShowGroupPanel = false;
            this.gvScans.OptionsView.ShowIndicator = false;
            this.gvScans.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvScans.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvScans_CustomDrawCell);
            // 
            // colScanAt
            // 
            resources.ApplyResources(this.colScanAt, "colScanAt");
            this.colScanAt.DisplayFormat.FormatString = "G";
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowFocus = false;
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
            // 
            // colFoundThreats
            // 
            this.colFoundThreats.AppearanceCell.Options.UseTextOptions = true;
            this.colFoundThreats.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colFoundThreats, "colFoundThreats");
            this.colFoundThreats.FieldName = "FoundThreats";
            this.colFoundThreats.Name = "colFoundThreats";
            this.colFoundThreats.OptionsColumn.AllowFocus = false;
            // 
            // colFoundCookies
            // 
            this.colFoundCookies.AppearanceCell.Options.UseTextOptions = true;
            this.colFoundCookies.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colFoundCookies, "colFoundCookies");
            this.colFoundCookies.FieldName = "FoundCookies";
            this.colFoundCookies.Name = "colFoundCookies";
            this.colFoundCookies.OptionsColumn.AllowFocus = false;
            // 
            // colFoundReg
            // 
            this.colFoundReg.AppearanceCell.Options.UseTextOptions = true;
            this.colFoundReg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colFoundReg, "colFoundReg");
            this.colFoundReg.FieldName = "FoundReg";
            this.colFoundReg.Name = "colFoundReg";
            this.colFoundReg.OptionsColumn.AllowFocus = false;
            // 
            // colFoundFiles
            // 
            this.colFoundFiles.AppearanceCell.Options.UseTextOptions = true;
            this.colFoundFiles.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colFoundFiles, "colFoundFiles");
            this.colFoundFiles.FieldName = "FoundFiles";
            this.colFoundFiles.Name = "colFoundFiles";
            this.colFoundFiles.OptionsColumn.AllowFocus = false;
            // 
            // colFoundMem
            // 
            this.colFoundMem.AppearanceCell.Options.UseTextOptions = true;
            this.colFoundMem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colFoundMem, "colFoundMem");
            this.colFoundMem.FieldName = "FoundMem";
            this.colFoundMem.Name = "colFoundMem";
            this.colFoundMem.OptionsColumn.AllowFocus = false;
            // 
            // colDeleted
            // 
            this.colDeleted.AppearanceCell.Options.UseTextOptions = true;
            this.colDeleted.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colDeleted, "colDeleted");
            this.colDeleted.FieldName = "Deleted";
            this.colDeleted.Name = "colDeleted";
            this.colDeleted.OptionsColumn.AllowFocus = false;
            // 
            // colReportOnly
            // 
            resources.ApplyResources(this.colReportOnly, "colReportOnly");
            this.colReportOnly.FieldName = "ReportOnly";
            this.colReportOnly.Name = "colReportOnly";
            this.colReportOnly.OptionsColumn.AllowFocus = false;
            // 
            // colQuarantined
            // 
            resources.ApplyResources(this.colQuarantined, "colQuarantined");
            this.colQuarantined.FieldName = "Quarantined";
            this.colQuarantined.Name = "colQuarantined";
            this.colQuarantined.OptionsColumn.AllowFocus = false;
            // 
            // colTypeDesc
            // 
            resources.ApplyResources(this.colTypeDesc, "colTypeDesc");
            this.colTypeDesc.FieldName = "TypeDesc";
            this.colTypeDesc.Name = "colTypeDesc";
            this.colTypeDesc.OptionsColumn.AllowFocus = false;
            // 
            // colScanElapse
            // 
            resources.ApplyResources(this.colScanElapse, "colScanElapse");
            this.colScanElapse.FieldName = "ScanElapse";
            this.colScanElapse.Name = "colScanElapse";
            this.colScanElapse.OptionsColumn.AllowFocus = false;
            // 
            // gvTraces
            // 
            this.gvTraces.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTraceTypeDesc,
            this.colData});
            this.gvTraces.GridControl = this.grdScanHistory;
            this.gvTraces.Name = "gvTraces";
            this.gvTraces.OptionsBehavior.Editable = false;
            this.gvTraces.OptionsFilter.AllowFilterEditor = false;
            this.gvTraces.OptionsFind.AllowFindPanel = false;
            this.gvTraces.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvTraces.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTraces.OptionsView.ColumnAutoWidth = false;
            this.gvTraces.OptionsView.ShowGroupPanel = false;
            this.gvTraces.OptionsView.ShowIndicator = false;
            this.gvTraces.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colTraceTypeDesc
            // 
            resources.ApplyResources(this.colTraceTypeDesc, "colTraceTypeDesc");
            this.colTraceTypeDesc.FieldName = "TraceTypeDesc";
            this.colTraceTypeDesc.Name = "colTraceTypeDesc";
            this.colTraceTypeDesc.OptionsColumn.AllowFocus = false;
            // 
            // colData
            // 
            resources.ApplyResources(this.colData, "colData");
            this.colData.FieldName = "Data";
            this.colData.Name = "colData";
            this.colData.OptionsColumn.AllowFocus = false;
            // 
            // AgentScanHistoryTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdScanHistory);
            this.Name = "AgentScanHistoryTab";
            this.Load += new System.EventHandler(this.AgentScanHistoryTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScanHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentScanHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTraces)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdScanHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvScans;
        private System.Windows.Forms.BindingSource scansBindingSource;
        private Enterprise.Arsenal.Data.Reporting.AgentScanHistory agentScanHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvThreats;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTraces;
        private DevExpress.XtraGrid.Columns.GridColumn colScanAt;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colFoundThreats;
        private DevExpress.XtraGrid.Columns.GridColumn colFoundCookies;
        private DevExpress.XtraGrid.Columns.GridColumn colFoundReg;
        private DevExpress.XtraGrid.Columns.GridColumn colFoundFiles;
        private DevExpress.XtraGrid.Columns.GridColumn colFoundMem;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleted;
        private DevExpress.XtraGrid.Columns.GridColumn colReportOnly;
        private DevExpress.XtraGrid.Columns.GridColumn colQuarantined;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatName;
        private DevExpress.XtraGrid.Columns.GridColumn colActionDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatSeverityDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatID;
        private DevExpress.XtraGrid.Columns.GridColumn colTraceTypeDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colData;
        private DevExpress.XtraGrid.Columns.GridColumn colCategoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatType;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colScanElapse;
    }
}
