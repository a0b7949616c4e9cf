namespace Enterprise.Console.ConsoleTab.PendingDeployments
{
    partial class PendingDeploymentsTab
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingDeploymentsTab));
            this.grdDeploymentHistory = new DevExpress.XtraGrid.GridControl();
            this.gvDeploymentHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmAgentNameOrIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeployAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastDeployAttemptAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastStatusCheckAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastDeployStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmManualPush = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmUpdateAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmAgentGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmnAgentSKU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeploymentHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeploymentHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDeploymentHistory
            // 
            resources.ApplyResources(this.grdDeploymentHistory, "grdDeploymentHistory");
            this.grdDeploymentHistory.MainView = this.gvDeploymentHistory;
            this.grdDeploymentHistory.Name = "grdDeploymentHistory";
            this.grdDeploymentHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeploymentHistory,
            this.gridView2});
            this.grdDeploymentHistory.Load += new System.EventHandler(this.grdDeploymentHistory_Load);
            this.grdDeploymentHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdDeploymentHistory_MouseUp);
            // 
            // gvDeploymentHistory
            // 
            this.gvDeploymentHistory.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvDeploymentHistory.Appearance.EvenRow.BackColor")));
            this.gvDeploymentHistory.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDeploymentHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmPolicy,
            this.clmAgentNameOrIp,
            this.colDeployAt,
            this.clmLastDeployAttemptAt,
            this.clmLastStatusCheckAt,
            this.clmLastDeployStatus,
            this.clmManualPush,
            this.clmUpdateAt,
            this.clmAgentGuid,
            this.cmnAgentSKU});
            this.gvDeploymentHistory.CustomizationFormBounds = new System.Drawing.Rectangle(398, 262, 208, 191);
            this.gvDeploymentHistory.GridControl = this.grdDeploymentHistory;
            this.gvDeploymentHistory.Name = "gvDeploymentHistory";
            this.gvDeploymentHistory.OptionsBehavior.Editable = false;
            this.gvDeploymentHistory.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gvDeploymentHistory.OptionsCustomization.AllowGroup = false;
            this.gvDeploymentHistory.OptionsFilter.AllowFilterEditor = false;
            this.gvDeploymentHistory.OptionsFind.AllowFindPanel = false;
            this.gvDeploymentHistory.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDeploymentHistory.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvDeploymentHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeploymentHistory.OptionsView.ColumnAutoWidth = false;
            this.gvDeploymentHistory.OptionsView.ShowGroupPanel = false;
            this.gvDeploymentHistory.OptionsView.ShowIndicator = false;
            this.gvDeploymentHistory.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeploymentHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.clmLastDeployAttemptAt, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvDeploymentHistory.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvDeploymentHistory_CustomDrawCell);
            this.gvDeploymentHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_ShowGridMenu);
            // 
            // clmPolicy
            // 
            resources.ApplyResources(this.clmPolicy, "clmPolicy");
            this.clmPolicy.FieldName = "POLICYNAME";
            this.clmPolicy.Name = "clmPolicy";
            this.clmPolicy.OptionsColumn.AllowFocus = false;
            this.clmPolicy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmPolicy.OptionsColumn.ReadOnly = true;
            // 
            // clmAgentNameOrIp
            // 
            resources.ApplyResources(this.clmAgentNameOrIp, "clmAgentNameOrIp");
            this.clmAgentNameOrIp.FieldName = "AGENTNAMEORIP";
            this.clmAgentNameOrIp.Name = "clmAgentNameOrIp";
            this.clmAgentNameOrIp.OptionsColumn.AllowFocus = false;
            this.clmAgentNameOrIp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmAgentNameOrIp.OptionsColumn.ReadOnly = true;
            // 
            // colDeployAt
            // 
            resources.ApplyResources(this.colDeployAt, "colDeployAt");
            this.colDeployAt.DisplayFormat.FormatString = "G";
            this.colDeployAt.FieldName = "DEPLOYAT";
            this.colDeployAt.Name = "colDeployAt";
            // 
            // clmLastDeployAttemptAt
            // 
            resources.ApplyResources(this.clmLastDeployAttemptAt, "clmLastDeployAttemptAt");
            this.clmLastDeployAttemptAt.DisplayFormat.FormatString = "G";
            this.clmLastDeployAttemptAt.FieldName = "LASTDEPLOYATTEMPTEDAT";
            this.clmLastDeployAttemptAt.Name = "clmLastDeployAttemptAt";
            this.clmLastDeployAttemptAt.OptionsColumn.AllowFocus = false;
            this.clmLastDeployAttemptAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmLastDeployAttemptAt.OptionsColumn.ReadOnly = true;
            // 
            // clmLastStatusCheckAt
            // 
            resources.ApplyResources(this.clmLastStatusCheckAt, "clmLastStatusCheckAt");
            this.clmLastStatusCheckAt.DisplayFormat.FormatString = "G";
            this.clmLastStatusCheckAt.FieldName = "LASTSTATUSCHECKAT";
            this.clmLastStatusCheckAt.Name = "clmLastStatusCheckAt";
            this.clmLastStatusCheckAt.OptionsColumn.AllowFocus = false;
            this.clmLastStatusCheckAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmLastStatusCheckAt.OptionsColumn.ReadOnly = true;
            // 
            // clmLastDeployStatus
            // 
            resources.ApplyResources(this.clmLastDeployStatus, "clmLastDeployStatus");
            this.clmLastDeployStatus.FieldName = "LASTDEPLOYSTATUSID";
            this.clmLastDeployStatus.Name = "clmLastDeployStatus";
            this.clmLastDeployStatus.OptionsColumn.AllowFocus = false;
            this.clmLastDeployStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmLastDeployStatus.OptionsColumn.ReadOnly = true;
            // 
            // clmManualPush
            // 
            resources.ApplyResources(this.clmManualPush, "clmManualPush");
            this.clmManualPush.FieldName = "MANUALPUSH";
            this.clmManualPush.Name = "clmManualPush";
            this.clmManualPush.OptionsColumn.AllowFocus = false;
            this.clmManualPush.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmManualPush.OptionsColumn.ReadOnly = true;
            // 
            // clmUpdateAt
            // 
            resources.ApplyResources(this.clmUpdateAt, "clmUpdateAt");
            this.clmUpdateAt.DisplayFormat.FormatString = "G";
            this.clmUpdateAt.FieldName = "UPDATEDAT";
            this.clmUpdateAt.Name = "clmUpdateAt";
            this.clmUpdateAt.OptionsColumn.AllowFocus = false;
            this.clmUpdateAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmUpdateAt.OptionsColumn.ReadOnly = true;
            // 
            // clmAgentGuid
            // 
            resources.ApplyResources(this.clmAgentGuid, "clmAgentGuid");
            this.clmAgentGuid.FieldName = "AGENTGUID";
            this.clmAgentGuid.Name = "clmAgentGuid";
            this.clmAgentGuid.OptionsColumn.AllowFocus = false;
            this.clmAgentGuid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.clmAgentGuid.OptionsColumn.ReadOnly = true;
            // 
            // cmnAgentSKU
            // 
            this.cmnAgentSKU.AppearanceCell.Options.UseTextOptions = true;
            this.cmnAgentSKU.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.cmnAgentSKU, "cmnAgentSKU");
            this.cmnAgentSKU.FieldName = "AGENTSKU";
            this.cmnAgentSKU.Name = "cmnAgentSKU";
            this.cmnAgentSKU.OptionsColumn.AllowFocus = false;
            this.cmnAgentSKU.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.cmnAgentSKU.OptionsColumn.ReadOnly = true;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdDeploymentHistory;
            this.gridView2.Name = "gridView2";
            // 
            // PendingDeploymentsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDeploymentHistory);
            this.Name = "PendingDeploymentsTab";
            this.Load += new System.EventHandler(this.DeploymentHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeploymentHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeploymentHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gvDeploymentHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        public DevExpress.XtraGrid.GridControl grdDeploymentHistory;
        private DevExpress.XtraGrid.Columns.GridColumn clmAgentNameOrIp;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastDeployAttemptAt;
        private DevExpress.XtraGrid.Columns.GridColumn clmPolicy;
        private DevExpress.XtraGrid.Columns.GridColumn clmAgentGuid;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastStatusCheckAt;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastDeployStatus;
        private DevExpress.XtraGrid.Columns.GridColumn clmManualPush;
        private DevExpress.XtraGrid.Columns.GridColumn clmUpdateAt;
        private DevExpress.XtraGrid.Columns.GridColumn colDeployAt;
        private DevExpress.XtraGrid.Columns.GridColumn cmnAgentSKU;
    }
}
