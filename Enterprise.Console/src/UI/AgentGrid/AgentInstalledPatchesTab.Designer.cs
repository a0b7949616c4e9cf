namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentInstalledPatchesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentInstalledPatchesTab));
            this.grdPatches = new DevExpress.XtraGrid.GridControl();
            this.patchDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvPatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colManufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPatchNameHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReleaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPatches
            // 
            this.grdPatches.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPatches.DataSource = this.patchDataBindingSource;
            resources.ApplyResources(this.grdPatches, "grdPatches");
            this.grdPatches.EmbeddedNavigator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patchDataBindingSource, "PatchID", true));
            this.grdPatches.MainView = this.gvPatch;
            this.grdPatches.Name = "grdPatches";
            this.grdPatches.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryPatchNameHyperLinkEdit});
            this.grdPatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPatch});
            this.grdPatches.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdPatches_KeyUp);
            this.grdPatches.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdPatches_MouseUp);
            // 
            // patchDataBindingSource
            // 
            this.patchDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.AgentPatchData);
            // 
            // gvPatch
            // 
            this.gvPatch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colManufacturer,
            this.colProduct,
            this.colPatchName,
            this.colSeverity,
            this.colPatchID,
            this.colReleaseDate,
            this.colPatchUrl});
            this.gvPatch.GridControl = this.grdPatches;
            this.gvPatch.Name = "gvPatch";
            this.gvPatch.OptionsBehavior.Editable = false;
            this.gvPatch.OptionsDetail.ShowDetailTabs = false;
            this.gvPatch.OptionsFilter.AllowFilterEditor = false;
            this.gvPatch.OptionsFind.AllowFindPanel = false;
            this.gvPatch.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvPatch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPatch.OptionsSelection.UseIndicatorForSelection = false;
            this.gvPatch.OptionsView.ColumnAutoWidth = false;
            this.gvPatch.OptionsView.ShowGroupPanel = false;
            this.gvPatch.OptionsView.ShowIndicator = false;
            this.gvPatch.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvPatch_MouseDown);
            // 
            // colManufacturer
            // 
            this.colManufacturer.FieldName = "Manufacturer";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowFocus = false;
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            // 
            // colProduct
            // 
            this.colProduct.FieldName = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.OptionsColumn.AllowFocus = false;
            resources.ApplyResources(this.colProduct, "colProduct");
            // 
            // colPatchName
            // 
            resources.ApplyResources(this.colPatchName, "colPatchName");
            this.colPatchName.ColumnEdit = this.repositoryPatchNameHyperLinkEdit;
            this.colPatchName.FieldName = "PatchName";
            this.colPatchName.Name = "colPatchName";
            this.colPatchName.OptionsColumn.AllowFocus = false;
            // 
            // repositoryPatchNameHyperLinkEdit
            // 
            this.repositoryPatchNameHyperLinkEdit.Name = "repositoryPatchNameHyperLinkEdit";
            this.repositoryPatchNameHyperLinkEdit.ReadOnly = true;
            // 
            // colSeverity
            // 
            resources.ApplyResources(this.colSeverity, "colSeverity");
            this.colSeverity.FieldName = "SeverityDesc";
            this.colSeverity.Name = "colSeverity";
            this.colSeverity.OptionsColumn.AllowFocus = false;
            // 
            // colPatchID
            // 
            this.colPatchID.FieldName = "PatchID";
            this.colPatchID.Name = "colPatchID";
            // 
            // colReleaseDate
            // 
            resources.ApplyResources(this.colReleaseDate, "colReleaseDate");
            this.colReleaseDate.FieldName = "ReleasedAt";
            this.colReleaseDate.Name = "colReleaseDate";
            // 
            // colPatchUrl
            // 
            this.colPatchUrl.FieldName = "Url";
            this.colPatchUrl.Name = "colPatchUrl";
            // 
            // AgentInstalledPatchesTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdPatches);
            this.Name = "AgentInstalledPatchesTab";
            this.Load += new System.EventHandler(this.AgentMissingPatchesTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdPatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPatch;
        private DevExpress.XtraGrid.Columns.GridColumn colManufacturer;
        private DevExpress.XtraGrid.Columns.GridColumn colProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchName;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private System.Windows.Forms.BindingSource patchDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchID;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryPatchNameHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchUrl;
    }
}
