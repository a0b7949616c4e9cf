namespace Enterprise.Console.UI.PolicyConfiguration.AllowedThreats
{
    partial class PC_AllowedThreats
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AllowedThreats));
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdAllowedThreats = new DevExpress.XtraGrid.GridControl();
            this.threatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.allowedThreatsDataSet = new AllowedThreatsDataSet();
            this.gvAllowedThreats = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colThreatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barThreatDetails = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblAddThreats = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllowedThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowedThreatsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdAllowedThreats;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // grdAllowedThreats
            // 
            resources.ApplyResources(this.grdAllowedThreats, "grdAllowedThreats");
            this.grdAllowedThreats.DataSource = this.threatsBindingSource;
            this.grdAllowedThreats.MainView = this.gvAllowedThreats;
            this.grdAllowedThreats.Name = "grdAllowedThreats";
            this.grdAllowedThreats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAllowedThreats,
            this.gridView1});
            this.grdAllowedThreats.DoubleClick += new System.EventHandler(this.grdAllowedThreats_DoubleClick);
            this.grdAllowedThreats.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdAllowedThreats_MouseUp);
            // 
            // threatsBindingSource
            // 
            this.threatsBindingSource.DataMember = "Threats";
            this.threatsBindingSource.DataSource = this.allowedThreatsDataSet;
            // 
            // allowedThreatsDataSet
            // 
            this.allowedThreatsDataSet.DataSetName = "AllowedThreatsDataSet";
            this.allowedThreatsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gvAllowedThreats
            // 
            this.gvAllowedThreats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colThreatName,
            this.colCategory,
            this.colSeverity});
            this.gvAllowedThreats.GridControl = this.grdAllowedThreats;
            this.gvAllowedThreats.Name = "gvAllowedThreats";
            this.gvAllowedThreats.OptionsBehavior.Editable = false;
            this.gvAllowedThreats.OptionsCustomization.AllowGroup = false;
            this.gvAllowedThreats.OptionsFilter.AllowFilterEditor = false;
            this.gvAllowedThreats.OptionsFind.AllowFindPanel = false;
            this.gvAllowedThreats.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvAllowedThreats.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAllowedThreats.OptionsSelection.MultiSelect = true;
            this.gvAllowedThreats.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvAllowedThreats.OptionsView.ShowGroupPanel = false;
            this.gvAllowedThreats.OptionsView.ShowIndicator = false;
            this.gvAllowedThreats.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colThreatName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvAllowedThreats.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAllowedThreats_ShowGridMenu);
            this.gvAllowedThreats.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvAllowedThreats_SelectionChanged);
            this.gvAllowedThreats.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvAllowedThreats_CustomColumnSort);
            // 
            // colThreatName
            // 
            resources.ApplyResources(this.colThreatName, "colThreatName");
            this.colThreatName.FieldName = "ThreatName";
            this.colThreatName.Name = "colThreatName";
            // 
            // colCategory
            // 
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            // 
            // colSeverity
            // 
            resources.ApplyResources(this.colSeverity, "colSeverity");
            this.colSeverity.FieldName = "Severity";
            this.colSeverity.Name = "colSeverity";
            this.colSeverity.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barRemove,
            this.barThreatDetails});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barRemove
            // 
            resources.ApplyResources(this.barRemove, "barRemove");
            this.barRemove.Id = 0;
            this.barRemove.Name = "barRemove";
            this.barRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRemove_ItemClick);
            // 
            // barThreatDetails
            // 
            resources.ApplyResources(this.barThreatDetails, "barThreatDetails");
            this.barThreatDetails.Id = 1;
            this.barThreatDetails.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barThreatDetails.ItemAppearance.Normal.Font")));
            this.barThreatDetails.ItemAppearance.Normal.Options.UseFont = true;
            this.barThreatDetails.Name = "barThreatDetails";
            this.barThreatDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barThreatDetails_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barThreatDetails, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // lblAddThreats
            // 
            resources.ApplyResources(this.lblAddThreats, "lblAddThreats");
            this.lblAddThreats.Name = "lblAddThreats";
            // 
            // PC_AllowedThreats
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAddThreats);
            this.Controls.Add(this.grdAllowedThreats);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.ImageName = "PolicyAllowedThreats16";
            this.ImageNameSelected = "PolicyAllowedThreats16";
            this.Name = "PC_AllowedThreats";
            this.Load += new System.EventHandler(this.PC_AllowedThreats_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.grdAllowedThreats, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblAddThreats, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllowedThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threatsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allowedThreatsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl grdAllowedThreats;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAllowedThreats;
        private System.Windows.Forms.BindingSource threatsBindingSource;
        private AllowedThreatsDataSet allowedThreatsDataSet;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barRemove;
        private DevExpress.XtraBars.BarButtonItem barThreatDetails;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.LabelControl lblAddThreats;
    }
}
