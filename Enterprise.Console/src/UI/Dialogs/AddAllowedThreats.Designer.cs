namespace Enterprise.Console.UI.Dialogs
{
    partial class AddAllowedThreats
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAllowedThreats));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.grdThreats = new DevExpress.XtraGrid.GridControl();
            this.ThreatListBindingSource = new System.Windows.Forms.BindingSource();
            this.gvThreats = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.categoryLookupEditor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.severityLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.linqServerModeSource1 = new DevExpress.Data.Linq.LinqServerModeSource();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barThreatDetails = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.tlThreatCategortNames = new DevExpress.XtraTreeList.TreeList();
            this.tlCategoryName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreatListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryLookupEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.severityLookupEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linqServerModeSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlThreatCategortNames)).BeginInit();
            this.SuspendLayout();
            // 
            // grdThreats
            // 
            this.grdThreats.DataSource = this.ThreatListBindingSource;
            resources.ApplyResources(this.grdThreats, "grdThreats");
            this.grdThreats.MainView = this.gvThreats;
            this.grdThreats.Name = "grdThreats";
            this.grdThreats.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.categoryLookupEditor,
            this.severityLookupEdit,
            this.repositoryItemCheckEdit1});
            this.grdThreats.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvThreats});
            this.grdThreats.DoubleClick += new System.EventHandler(this.grdThreats_DoubleClick);
            this.grdThreats.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdThreats_MouseUp);
            // 
            // gvThreats
            // 
            this.gvThreats.ActiveFilterEnabled = false;
            this.gvThreats.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colCategory,
            this.colThreatLevel,
            this.colAgentCount,
            this.colLastFound});
            this.gvThreats.GridControl = this.grdThreats;
            this.gvThreats.Name = "gvThreats";
            this.gvThreats.OptionsBehavior.Editable = false;
            this.gvThreats.OptionsCustomization.AllowGroup = false;
            this.gvThreats.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvThreats.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvThreats.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvThreats.OptionsSelection.MultiSelect = true;
            this.gvThreats.OptionsView.ColumnAutoWidth = false;
            this.gvThreats.OptionsView.ShowAutoFilterRow = true;
            this.gvThreats.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvThreats.OptionsView.ShowGroupPanel = false;
            this.gvThreats.OptionsView.ShowIndicator = false;
            this.gvThreats.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvThreats.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvThreats_CustomDrawCell);
            this.gvThreats.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvThreats_ShowGridMenu);
            this.gvThreats.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvThreats_SelectionChanged);
            this.gvThreats.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvThreats_FocusedRowChanged);
            this.gvThreats.OptionsFilter.AllowFilterEditor = false;
            this.gvThreats.OptionsFind.AllowFindPanel = false;
            this.gvThreats.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "ThreatName";
            this.colName.Name = "colName";
            // 
            // colCategory
            // 
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.FieldName = "ThreatCategoryName";
            this.colCategory.Name = "colCategory";
            // 
            // colThreatLevel
            // 
            resources.ApplyResources(this.colThreatLevel, "colThreatLevel");
            this.colThreatLevel.FieldName = "ThreatLevel";
            this.colThreatLevel.Name = "colThreatLevel";
            this.colThreatLevel.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            // 
            // colAgentCount
            // 
            resources.ApplyResources(this.colAgentCount, "colAgentCount");
            this.colAgentCount.FieldName = "AgentCount";
            this.colAgentCount.Name = "colAgentCount";
            this.colAgentCount.OptionsFilter.AllowAutoFilter = false;
            // 
            // colLastFound
            // 
            resources.ApplyResources(this.colLastFound, "colLastFound");
            this.colLastFound.FieldName = "LastFound";
            this.colLastFound.Name = "colLastFound";
            this.colLastFound.OptionsFilter.AllowAutoFilter = false;
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))), resources.GetString("repositoryItemComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemComboBox1.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemComboBox1.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemComboBox1.Buttons8"), resources.GetObject("repositoryItemComboBox1.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemComboBox1.Buttons10"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons12"))), resources.GetString("repositoryItemComboBox1.Buttons13"), ((int)(resources.GetObject("repositoryItemComboBox1.Buttons14"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons15"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons16"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemComboBox1.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemComboBox1.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryItemComboBox1.Buttons20"), resources.GetObject("repositoryItemComboBox1.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemComboBox1.Buttons22"))), ((bool)(resources.GetObject("repositoryItemComboBox1.Buttons23"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // categoryLookupEditor
            // 
            resources.ApplyResources(this.categoryLookupEditor, "categoryLookupEditor");
            this.categoryLookupEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("categoryLookupEditor.Buttons"))))});
            this.categoryLookupEditor.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("categoryLookupEditor.Columns"), resources.GetString("categoryLookupEditor.Columns1"), ((int)(resources.GetObject("categoryLookupEditor.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("categoryLookupEditor.Columns3"))), resources.GetString("categoryLookupEditor.Columns4"), ((bool)(resources.GetObject("categoryLookupEditor.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("categoryLookupEditor.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("categoryLookupEditor.Columns7"), resources.GetString("categoryLookupEditor.Columns8"))});
            this.categoryLookupEditor.DisplayMember = "text";
            this.categoryLookupEditor.Name = "categoryLookupEditor";
            this.categoryLookupEditor.ValueMember = "value";
            // 
            // severityLookupEdit
            // 
            resources.ApplyResources(this.severityLookupEdit, "severityLookupEdit");
            this.severityLookupEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("severityLookupEdit.Buttons"))))});
            this.severityLookupEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("severityLookupEdit.Columns"), resources.GetString("severityLookupEdit.Columns1"))});
            this.severityLookupEdit.DisplayMember = "ThreatSeverityDesc";
            this.severityLookupEdit.Name = "severityLookupEdit";
            this.severityLookupEdit.ValueMember = "ThreatSeverityLookupID";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barThreatDetails});
            this.barManager1.MaxItemId = 1;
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
            // barThreatDetails
            // 
            this.barThreatDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barThreatDetails.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.barThreatDetails, "barThreatDetails");
            this.barThreatDetails.Id = 0;
            this.barThreatDetails.Name = "barThreatDetails";
            this.barThreatDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barThreatDetails_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barThreatDetails)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // tlThreatCategortNames
            // 
            this.tlThreatCategortNames.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlCategoryName});
            resources.ApplyResources(this.tlThreatCategortNames, "tlThreatCategortNames");
            this.tlThreatCategortNames.Name = "tlThreatCategortNames";
            this.tlThreatCategortNames.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlThreatCategortNames_FocusedNodeChanged);
            // 
            // tlCategoryName
            // 
            resources.ApplyResources(this.tlCategoryName, "tlCategoryName");
            this.tlCategoryName.FieldName = "Threat Category";
            this.tlCategoryName.Name = "tlCategoryName";
            this.tlCategoryName.OptionsColumn.AllowEdit = false;
            this.tlCategoryName.OptionsColumn.AllowMove = false;
            this.tlCategoryName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlCategoryName.OptionsColumn.AllowSize = false;
            this.tlCategoryName.OptionsColumn.AllowSort = false;
            this.tlCategoryName.OptionsColumn.FixedWidth = true;
            this.tlCategoryName.OptionsColumn.ReadOnly = true;
            this.tlCategoryName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // AddAllowedThreats
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tlThreatCategortNames);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdThreats);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAllowedThreats";
            this.Load += new System.EventHandler(this.AddAllowedThreats_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreatListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvThreats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryLookupEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.severityLookupEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linqServerModeSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlThreatCategortNames)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdThreats;
        private DevExpress.XtraGrid.Views.Grid.GridView gvThreats;
        private DevExpress.Data.Linq.LinqServerModeSource linqServerModeSource1;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn colThreatLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentCount;
        private DevExpress.XtraGrid.Columns.GridColumn colLastFound;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit categoryLookupEditor;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit severityLookupEdit;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barThreatDetails;
        private System.Windows.Forms.BindingSource ThreatListBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.TreeList tlThreatCategortNames;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlCategoryName;
    }
}
