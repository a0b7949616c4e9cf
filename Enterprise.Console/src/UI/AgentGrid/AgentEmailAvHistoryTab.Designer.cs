namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentEmailAvHistoryTab
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentEmailAvHistoryTab));
            this.grdEmailAVEvents = new DevExpress.XtraGrid.GridControl();
            this.emailAvEventsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.agentEmailAvHistory = new Enterprise.Arsenal.Data.Reporting.AgentEmailAvHistory();
            this.gvEmailAVEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAttachmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailAVEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAvEventsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentEmailAvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmailAVEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // grdEmailAVEvents
            // 
            resources.ApplyResources(this.grdEmailAVEvents, "grdEmailAVEvents");
            this.grdEmailAVEvents.DataSource = this.emailAvEventsBindingSource;
            this.grdEmailAVEvents.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdEmailAVEvents.EmbeddedNavigator.AccessibleDescription");
            this.grdEmailAVEvents.EmbeddedNavigator.AccessibleName = resources.GetString("grdEmailAVEvents.EmbeddedNavigator.AccessibleName");
            this.grdEmailAVEvents.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdEmailAVEvents.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.Anchor")));
            this.grdEmailAVEvents.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.BackgroundImage")));
            this.grdEmailAVEvents.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdEmailAVEvents.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.ImeMode")));
            this.grdEmailAVEvents.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.TextLocation")));
            this.grdEmailAVEvents.EmbeddedNavigator.ToolTip = resources.GetString("grdEmailAVEvents.EmbeddedNavigator.ToolTip");
            this.grdEmailAVEvents.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdEmailAVEvents.EmbeddedNavigator.ToolTipIconType")));
            this.grdEmailAVEvents.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdEmailAVEvents.EmbeddedNavigator.ToolTipTitle");
            this.grdEmailAVEvents.MainView = this.gvEmailAVEvents;
            this.grdEmailAVEvents.Name = "grdEmailAVEvents";
            this.grdEmailAVEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmailAVEvents});
            this.grdEmailAVEvents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdEmailAVEvents_KeyUp);
            // 
            // emailAvEventsBindingSource
            // 
            this.emailAvEventsBindingSource.DataMember = "EmailAvEvents";
            this.emailAvEventsBindingSource.DataSource = this.agentEmailAvHistory;
            // 
            // agentEmailAvHistory
            // 
            this.agentEmailAvHistory.DataSetName = "AgentEmailAvHistory";
            this.agentEmailAvHistory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvEmailAVEvents
            // 
            resources.ApplyResources(this.gvEmailAVEvents, "gvEmailAVEvents");
            this.gvEmailAVEvents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAttachmentName,
            this.colDescription,
            this.colThreatID,
            this.colScanAt});
            this.gvEmailAVEvents.GridControl = this.grdEmailAVEvents;
            this.gvEmailAVEvents.Name = "gvEmailAVEvents";
            this.gvEmailAVEvents.OptionsBehavior.Editable = false;
            this.gvEmailAVEvents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvEmailAVEvents.OptionsView.ColumnAutoWidth = false;
            this.gvEmailAVEvents.OptionsView.ShowGroupPanel = false;
            this.gvEmailAVEvents.OptionsView.ShowIndicator = false;
            this.gvEmailAVEvents.OptionsFilter.AllowFilterEditor = false;
            this.gvEmailAVEvents.OptionsFind.AllowFindPanel = false;
            this.gvEmailAVEvents.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvEmailAVEvents.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvEmailAVEvents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdEmailAVEvents_MouseUp);
            // 
            // colAttachmentName
            // 
            resources.ApplyResources(this.colAttachmentName, "colAttachmentName");
            this.colAttachmentName.FieldName = "AttachmentName";
            this.colAttachmentName.Name = "colAttachmentName";
            this.colAttachmentName.OptionsColumn.AllowFocus = false;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowFocus = false;
            // 
            // colThreatID
            // 
            this.colThreatID.AppearanceCell.Options.UseTextOptions = true;
            this.colThreatID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colThreatID, "colThreatID");
            this.colThreatID.FieldName = "ThreatID";
            this.colThreatID.Name = "colThreatID";
            this.colThreatID.OptionsColumn.AllowFocus = false;
            // 
            // colScanAt
            // 
            resources.ApplyResources(this.colScanAt, "colScanAt");
            this.colScanAt.DisplayFormat.FormatString = "G";
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowFocus = false;
            // 
            // AgentEmailAvHistoryTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdEmailAVEvents);
            this.Name = "AgentEmailAvHistoryTab";
            this.Load += new System.EventHandler(this.AgentEmailAvHistoryTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdEmailAVEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAvEventsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentEmailAvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmailAVEvents)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl grdEmailAVEvents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmailAVEvents;
        private System.Windows.Forms.BindingSource emailAvEventsBindingSource;
        private Enterprise.Arsenal.Data.Reporting.AgentEmailAvHistory agentEmailAvHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colAttachmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatID;
        private DevExpress.XtraGrid.Columns.GridColumn colScanAt;
    }
}
