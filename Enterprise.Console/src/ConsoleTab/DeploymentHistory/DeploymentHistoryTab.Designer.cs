namespace Enterprise.Console.ConsoleTab.DeploymentHistory
{
    partial class DeploymentHistoryTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentHistoryTab));
            this.grdDeploymentHistory = new DevExpress.XtraGrid.GridControl();
            this.gvDeploymentHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.clmPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmAgentNameOrIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastDeployAttemptAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastDeployStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmManualPush = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmLastStatusCheckAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastDeployReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWin32LastDeployStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmUpdateAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clmAgentGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeployAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDeployStatusID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncompatibleSoftware = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gvDeploymentHistory.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.gvDeploymentHistory.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDeploymentHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmPolicy,
            this.colAgentDomain,
            this.clmAgentNameOrIp,
            this.clmLastDeployAttemptAt,
            this.clmLastDeployStatus,
            this.clmManualPush,
            this.clmLastStatusCheckAt,
            this.colLastDeployReason,
            this.colWin32LastDeployStatus,
            this.clmUpdateAt,
            this.clmAgentGuid,
            this.colDeployAt,
            this.colPolicyGuid,
            this.colAgentDeployStatusID,
            this.colIncompatibleSoftware});
            this.gvDeploymentHistory.CustomizationFormBounds = new System.Drawing.Rectangle(398, 262, 208, 191);
            this.gvDeploymentHistory.GridControl = this.grdDeploymentHistory;
            this.gvDeploymentHistory.Name = "gvDeploymentHistory";
            this.gvDeploymentHistory.OptionsBehavior.Editable = false;
            this.gvDeploymentHistory.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gvDeploymentHistory.OptionsCustomization.AllowGroup = false;
            this.gvDeploymentHistory.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDeploymentHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeploymentHistory.OptionsSelection.MultiSelect = true;
            this.gvDeploymentHistory.OptionsView.ColumnAutoWidth = false;
            this.gvDeploymentHistory.OptionsView.ShowGroupPanel = false;
            this.gvDeploymentHistory.OptionsView.ShowIndicator = false;
            this.gvDeploymentHistory.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeploymentHistory.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.clmLastDeployAttemptAt, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvDeploymentHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_ShowGridMenu);
            this.gvDeploymentHistory.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvDeploymentHistory_CustomColumnDisplayText);
            this.gvDeploymentHistory.OptionsFilter.AllowFilterEditor = false;
            this.gvDeploymentHistory.OptionsFind.AllowFindPanel = false;
            this.gvDeploymentHistory.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // clmPolicy
            // 
            resources.ApplyResources(this.clmPolicy, "clmPolicy");
            this.clmPolicy.FieldName = "POLICYNAME";
            this.clmPolicy.Name = "clmPolicy";
            this.clmPolicy.OptionsColumn.AllowFocus = false;
            this.clmPolicy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmPolicy.OptionsColumn.ReadOnly = true;
            // 
            // colAgentDomain
            // 
            resources.ApplyResources(this.colAgentDomain, "colAgentDomain");
            this.colAgentDomain.FieldName = "AGENTDOMAIN";
            this.colAgentDomain.Name = "colAgentDomain";
            // 
            // clmAgentNameOrIp
            // 
            resources.ApplyResources(this.clmAgentNameOrIp, "clmAgentNameOrIp");
            this.clmAgentNameOrIp.FieldName = "AGENTNAMEORIP";
            this.clmAgentNameOrIp.Name = "clmAgentNameOrIp";
            this.clmAgentNameOrIp.OptionsColumn.AllowFocus = false;
            this.clmAgentNameOrIp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmAgentNameOrIp.OptionsColumn.ReadOnly = true;
            // 
            // clmLastDeployAttemptAt
            // 
            resources.ApplyResources(this.clmLastDeployAttemptAt, "clmLastDeployAttemptAt");
            this.clmLastDeployAttemptAt.DisplayFormat.FormatString = "G";
            this.clmLastDeployAttemptAt.FieldName = "LASTDEPLOYATTEMPTEDAT";
            this.clmLastDeployAttemptAt.Name = "clmLastDeployAttemptAt";
            this.clmLastDeployAttemptAt.OptionsColumn.AllowFocus = false;
            this.clmLastDeployAttemptAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmLastDeployAttemptAt.OptionsColumn.ReadOnly = true;
            // 
            // clmLastDeployStatus
            // 
            this.clmLastDeployStatus.AppearanceCell.Options.UseTextOptions = true;
            this.clmLastDeployStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.clmLastDeployStatus, "clmLastDeployStatus");
            this.clmLastDeployStatus.FieldName = "LASTDEPLOYSTATUSID";
            this.clmLastDeployStatus.Name = "clmLastDeployStatus";
            this.clmLastDeployStatus.OptionsColumn.AllowFocus = false;
            this.clmLastDeployStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmLastDeployStatus.OptionsColumn.ReadOnly = true;
            // 
            // clmManualPush
            // 
            resources.ApplyResources(this.clmManualPush, "clmManualPush");
            this.clmManualPush.FieldName = "MANUALPUSH";
            this.clmManualPush.Name = "clmManualPush";
            this.clmManualPush.OptionsColumn.AllowFocus = false;
            this.clmManualPush.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmManualPush.OptionsColumn.ReadOnly = true;
            // 
            // clmLastStatusCheckAt
            // 
            this.clmLastStatusCheckAt.AppearanceCell.Options.UseTextOptions = true;
            this.clmLastStatusCheckAt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.clmLastStatusCheckAt, "clmLastStatusCheckAt");
            this.clmLastStatusCheckAt.DisplayFormat.FormatString = "G";
            this.clmLastStatusCheckAt.FieldName = "LASTSTATUSCHECKAT";
            this.clmLastStatusCheckAt.Name = "clmLastStatusCheckAt";
            this.clmLastStatusCheckAt.OptionsColumn.AllowFocus = false;
            this.clmLastStatusCheckAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmLastStatusCheckAt.OptionsColumn.ReadOnly = true;
            // 
            // colLastDeployReason
            // 
            this.colLastDeployReason.AppearanceCell.Options.UseTextOptions = true;
            this.colLastDeployReason.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLastDeployReason, "colLastDeployReason");
            this.colLastDeployReason.FieldName = "LASTDEPLOYREASONID";
            this.colLastDeployReason.Name = "colLastDeployReason";
            // 
            // colWin32LastDeployStatus
            // 
            this.colWin32LastDeployStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colWin32LastDeployStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWin32LastDeployStatus, "colWin32LastDeployStatus");
            this.colWin32LastDeployStatus.FieldName = "WIN32LASTDEPLOYSTATUSID";
            this.colWin32LastDeployStatus.Name = "colWin32LastDeployStatus";
            // 
            // clmUpdateAt
            // 
            resources.ApplyResources(this.clmUpdateAt, "clmUpdateAt");
            this.clmUpdateAt.DisplayFormat.FormatString = "G";
            this.clmUpdateAt.FieldName = "UPDATEDAT";
            this.clmUpdateAt.Name = "clmUpdateAt";
            this.clmUpdateAt.OptionsColumn.AllowFocus = false;
            this.clmUpdateAt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmUpdateAt.OptionsColumn.ReadOnly = true;
            // 
            // clmAgentGuid
            // 
            resources.ApplyResources(this.clmAgentGuid, "clmAgentGuid");
            this.clmAgentGuid.FieldName = "AGENTGUID";
            this.clmAgentGuid.Name = "clmAgentGuid";
            this.clmAgentGuid.OptionsColumn.AllowFocus = false;
            this.clmAgentGuid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.clmAgentGuid.OptionsColumn.ReadOnly = true;
            // 
            // colDeployAt
            // 
            resources.ApplyResources(this.colDeployAt, "colDeployAt");
            this.colDeployAt.DisplayFormat.FormatString = "G";
            this.colDeployAt.FieldName = "DEPLOYAT";
            this.colDeployAt.Name = "colDeployAt";
            // 
            // colPolicyGuid
            // 
            resources.ApplyResources(this.colPolicyGuid, "colPolicyGuid");
            this.colPolicyGuid.FieldName = "PolicyGuid";
            this.colPolicyGuid.Name = "colPolicyGuid";
            this.colPolicyGuid.OptionsColumn.AllowShowHide = false;
            // 
            // colAgentDeployStatusID
            // 
            resources.ApplyResources(this.colAgentDeployStatusID, "colAgentDeployStatusID");
            this.colAgentDeployStatusID.FieldName = "AgentDeployStatusID";
            this.colAgentDeployStatusID.Name = "colAgentDeployStatusID";
            this.colAgentDeployStatusID.OptionsColumn.AllowShowHide = false;
            // 
            // colIncompatibleSoftware
            // 
            this.colIncompatibleSoftware.AppearanceCell.Options.UseTextOptions = true;
            this.colIncompatibleSoftware.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIncompatibleSoftware, "colIncompatibleSoftware");
            this.colIncompatibleSoftware.FieldName = "COMPETITIVESOFTWARE";
            this.colIncompatibleSoftware.Name = "colIncompatibleSoftware";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdDeploymentHistory;
            this.gridView2.Name = "gridView2";
            // 
            // DeploymentHistoryTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDeploymentHistory);
            this.Name = "DeploymentHistoryTab";
            this.Load += new System.EventHandler(this.DeploymentHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeploymentHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeploymentHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gvDeploymentHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn clmAgentNameOrIp;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastDeployAttemptAt;
        private DevExpress.XtraGrid.Columns.GridColumn clmPolicy;
        private DevExpress.XtraGrid.Columns.GridColumn clmAgentGuid;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastStatusCheckAt;
        private DevExpress.XtraGrid.Columns.GridColumn clmLastDeployStatus;
        private DevExpress.XtraGrid.Columns.GridColumn clmManualPush;
        private DevExpress.XtraGrid.Columns.GridColumn clmUpdateAt;
        private DevExpress.XtraGrid.Columns.GridColumn colDeployAt;
        private DevExpress.XtraGrid.Columns.GridColumn colWin32LastDeployStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colLastDeployReason;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDomain;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyGuid;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDeployStatusID;
        private DevExpress.XtraGrid.Columns.GridColumn colIncompatibleSoftware;
        public DevExpress.XtraGrid.GridControl grdDeploymentHistory;


    }
}
