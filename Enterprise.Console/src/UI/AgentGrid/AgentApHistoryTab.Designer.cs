namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentApHistoryTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentApHistoryTab));
            this.grdApHistory = new DevExpress.XtraGrid.GridControl();
            this.apEventsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.agentApHistory = new Enterprise.Arsenal.Data.Reporting.AgentApHistory();
            this.gvApEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonitorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonitorTypeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExecutable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKnownAsDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDispositionDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorityDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemoteClientAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdApHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apEventsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentApHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // grdApHistory
            // 
            this.grdApHistory.DataSource = this.apEventsBindingSource;
            resources.ApplyResources(this.grdApHistory, "grdApHistory");
            this.grdApHistory.MainView = this.gvApEvents;
            this.grdApHistory.Name = "grdApHistory";
            this.grdApHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvApEvents});
            this.grdApHistory.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdApHistory_KeyUp);
            this.grdApHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdApHistory_MouseUp);
            // 
            // apEventsBindingSource
            // 
            this.apEventsBindingSource.DataMember = "ApEvents";
            this.apEventsBindingSource.DataSource = this.agentApHistory;
            // 
            // agentApHistory
            // 
            this.agentApHistory.DataSetName = "AgentApHistory";
            this.agentApHistory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvApEvents
            // 
            this.gvApEvents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colScanAt,
            this.colMonitorName,
            this.colMonitorTypeDescription,
            this.colExecutable,
            this.colKnownAsDescription,
            this.colEventTypeName,
            this.colDispositionDescription,
            this.colUserName,
            this.colAuthorityDescription,
            this.colRemoteClientAddress});
            this.gvApEvents.GridControl = this.grdApHistory;
            this.gvApEvents.Name = "gvApEvents";
            this.gvApEvents.OptionsBehavior.Editable = false;
            this.gvApEvents.OptionsFilter.AllowFilterEditor = false;
            this.gvApEvents.OptionsFind.AllowFindPanel = false;
            this.gvApEvents.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvApEvents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvApEvents.OptionsView.ColumnAutoWidth = false;
            this.gvApEvents.OptionsView.ShowGroupPanel = false;
            this.gvApEvents.OptionsView.ShowIndicator = false;
            this.gvApEvents.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvApEvents.DoubleClick += new System.EventHandler(this.gvApEvents_DoubleClick);
            // 
            // colScanAt
            // 
            resources.ApplyResources(this.colScanAt, "colScanAt");
            this.colScanAt.DisplayFormat.FormatString = "G";
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowFocus = false;
            // 
            // colMonitorName
            // 
            resources.ApplyResources(this.colMonitorName, "colMonitorName");
            this.colMonitorName.FieldName = "MonitorName";
            this.colMonitorName.Name = "colMonitorName";
            this.colMonitorName.OptionsColumn.AllowFocus = false;
            // 
            // colMonitorTypeDescription
            // 
            resources.ApplyResources(this.colMonitorTypeDescription, "colMonitorTypeDescription");
            this.colMonitorTypeDescription.FieldName = "MonitorTypeDescription";
            this.colMonitorTypeDescription.Name = "colMonitorTypeDescription";
            this.colMonitorTypeDescription.OptionsColumn.AllowFocus = false;
            // 
            // colExecutable
            // 
            resources.ApplyResources(this.colExecutable, "colExecutable");
            this.colExecutable.FieldName = "Executable";
            this.colExecutable.Name = "colExecutable";
            this.colExecutable.OptionsColumn.AllowFocus = false;
            // 
            // colKnownAsDescription
            // 
            resources.ApplyResources(this.colKnownAsDescription, "colKnownAsDescription");
            this.colKnownAsDescription.FieldName = "KnownAsDescription";
            this.colKnownAsDescription.Name = "colKnownAsDescription";
            this.colKnownAsDescription.OptionsColumn.AllowFocus = false;
            // 
            // colEventTypeName
            // 
            resources.ApplyResources(this.colEventTypeName, "colEventTypeName");
            this.colEventTypeName.FieldName = "EventTypeName";
            this.colEventTypeName.Name = "colEventTypeName";
            this.colEventTypeName.OptionsColumn.AllowFocus = false;
            // 
            // colDispositionDescription
            // 
            resources.ApplyResources(this.colDispositionDescription, "colDispositionDescription");
            this.colDispositionDescription.FieldName = "DispositionDescription";
            this.colDispositionDescription.Name = "colDispositionDescription";
            this.colDispositionDescription.OptionsColumn.AllowFocus = false;
            // 
            // colUserName
            // 
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.AllowFocus = false;
            // 
            // colAuthorityDescription
            // 
            resources.ApplyResources(this.colAuthorityDescription, "colAuthorityDescription");
            this.colAuthorityDescription.FieldName = "AuthorityDescription";
            this.colAuthorityDescription.Name = "colAuthorityDescription";
            this.colAuthorityDescription.OptionsColumn.AllowFocus = false;
            // 
            // colRemoteClientAddress
            // 
            resources.ApplyResources(this.colRemoteClientAddress, "colRemoteClientAddress");
            this.colRemoteClientAddress.FieldName = "RemoteClientAddress";
            this.colRemoteClientAddress.Name = "colRemoteClientAddress";
            this.colRemoteClientAddress.OptionsColumn.AllowFocus = false;
            // 
            // AgentApHistoryTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdApHistory);
            this.Name = "AgentApHistoryTab";
            this.Load += new System.EventHandler(this.AgentApHistoryTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdApHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apEventsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentApHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApEvents)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdApHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvApEvents;
        private System.Windows.Forms.BindingSource apEventsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colScanAt;
        private DevExpress.XtraGrid.Columns.GridColumn colMonitorName;
        private DevExpress.XtraGrid.Columns.GridColumn colMonitorTypeDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colExecutable;
        private DevExpress.XtraGrid.Columns.GridColumn colKnownAsDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colEventTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colDispositionDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthorityDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colRemoteClientAddress;
    }
}
