namespace Enterprise.Console.UI.Dialogs
{
    partial class PatchDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchDetails));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.grdPatches = new DevExpress.XtraGrid.GridControl();
            this.patchDataBindingSource = new System.Windows.Forms.BindingSource();
            this.gvPatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colManufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPatchNameHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMissing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstalled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotNeeded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReleaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grdPatches
            // 
            resources.ApplyResources(this.grdPatches, "grdPatches");
            this.grdPatches.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPatches.DataSource = this.patchDataBindingSource;
            this.grdPatches.EmbeddedNavigator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.patchDataBindingSource, "PatchID", true));
            this.grdPatches.MainView = this.gvPatch;
            this.grdPatches.Name = "grdPatches";
            this.grdPatches.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryPatchNameHyperLinkEdit});
            this.grdPatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPatch});
            // 
            // patchDataBindingSource
            // 
            this.patchDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.PatchData);
            // 
            // gvPatch
            // 
            this.gvPatch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colManufacturer,
            this.colProduct,
            this.colPatchName,
            this.colSeverity,
            this.colMissing,
            this.colInstalled,
            this.colNotNeeded,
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
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.FieldName = "Manufacturer";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowFocus = false;
            // 
            // colProduct
            // 
            resources.ApplyResources(this.colProduct, "colProduct");
            this.colProduct.FieldName = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.OptionsColumn.AllowFocus = false;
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
            resources.ApplyResources(this.repositoryPatchNameHyperLinkEdit, "repositoryPatchNameHyperLinkEdit");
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
            // colMissing
            // 
            this.colMissing.AppearanceHeader.Options.UseTextOptions = true;
            this.colMissing.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colMissing, "colMissing");
            this.colMissing.ColumnEdit = this.repositoryPatchNameHyperLinkEdit;
            this.colMissing.FieldName = "MissingCount";
            this.colMissing.Name = "colMissing";
            this.colMissing.OptionsColumn.AllowFocus = false;
            // 
            // colInstalled
            // 
            this.colInstalled.AppearanceHeader.Options.UseTextOptions = true;
            this.colInstalled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colInstalled, "colInstalled");
            this.colInstalled.ColumnEdit = this.repositoryPatchNameHyperLinkEdit;
            this.colInstalled.FieldName = "InstalledCount";
            this.colInstalled.Name = "colInstalled";
            this.colInstalled.OptionsColumn.AllowFocus = false;
            // 
            // colNotNeeded
            // 
            this.colNotNeeded.AppearanceHeader.Options.UseTextOptions = true;
            this.colNotNeeded.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colNotNeeded, "colNotNeeded");
            this.colNotNeeded.ColumnEdit = this.repositoryPatchNameHyperLinkEdit;
            this.colNotNeeded.FieldName = "NotNeededCount";
            this.colNotNeeded.Name = "colNotNeeded";
            this.colNotNeeded.OptionsColumn.AllowFocus = false;
            // 
            // colPatchID
            // 
            resources.ApplyResources(this.colPatchID, "colPatchID");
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
            resources.ApplyResources(this.colPatchUrl, "colPatchUrl");
            this.colPatchUrl.FieldName = "Url";
            this.colPatchUrl.Name = "colPatchUrl";
            // 
            // PatchDetails
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdPatches);
            this.KeyPreview = true;
            this.Name = "PatchDetails";
            this.Load += new System.EventHandler(this.PatchDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PatchDetails_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraGrid.GridControl grdPatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPatch;
        private DevExpress.XtraGrid.Columns.GridColumn colManufacturer;
        private DevExpress.XtraGrid.Columns.GridColumn colProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchName;
        private DevExpress.XtraGrid.Columns.GridColumn colMissing;
        private DevExpress.XtraGrid.Columns.GridColumn colInstalled;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private DevExpress.XtraGrid.Columns.GridColumn colNotNeeded;
        private System.Windows.Forms.BindingSource patchDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchID;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryPatchNameHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchUrl;
    }
}
