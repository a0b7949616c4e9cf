namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentMissingPatchesTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentMissingPatchesTab));
            this.grdPatches = new DevExpress.XtraGrid.GridControl();
            this.patchDataBindingSource = new System.Windows.Forms.BindingSource();
            this.gvPatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colManufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPatchNameHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblNextInstallation = new DevExpress.XtraEditors.LabelControl();
            this.btnInstallNow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPatches
            // 
            resources.ApplyResources(this.grdPatches, "grdPatches");
            this.grdPatches.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPatches.DataSource = this.patchDataBindingSource;
            // 
            // grdPatches.EmbeddedNavigator
            // 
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
            this.colPatchStatus,
            this.colPatchUrl});
            this.gvPatch.GridControl = this.grdPatches;
            this.gvPatch.Name = "gvPatch";
            this.gvPatch.OptionsBehavior.Editable = false;
            this.gvPatch.OptionsDetail.ShowDetailTabs = false;
            this.gvPatch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPatch.OptionsSelection.UseIndicatorForSelection = false;
            this.gvPatch.OptionsView.ColumnAutoWidth = false;
            this.gvPatch.OptionsView.ShowGroupPanel = false;
            this.gvPatch.OptionsView.ShowIndicator = false;
            this.gvPatch.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvPatch.OptionsFilter.AllowFilterEditor = false;
            this.gvPatch.OptionsFind.AllowFindPanel = false;
            this.gvPatch.OptionsMenu.ShowAutoFilterRowItem = false;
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
            // colPatchStatus
            // 
            resources.ApplyResources(this.colPatchStatus, "colPatchStatus");
            this.colPatchStatus.FieldName = "PatchStatusDesc";
            this.colPatchStatus.Name = "colPatchStatus";
            // 
            // colPatchUrl
            // 
            this.colPatchUrl.FieldName = "Url";
            this.colPatchUrl.Name = "colPatchUrl";
            // 
            // lblNextInstallation
            // 
            resources.ApplyResources(this.lblNextInstallation, "lblNextInstallation");
            this.lblNextInstallation.Name = "lblNextInstallation";
            // 
            // btnInstallNow
            // 
            resources.ApplyResources(this.btnInstallNow, "btnInstallNow");
            this.btnInstallNow.Name = "btnInstallNow";
            this.btnInstallNow.Click += new System.EventHandler(this.btnInstallNow_Click);
            // 
            // AgentMissingPatchesTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnInstallNow);
            this.Controls.Add(this.lblNextInstallation);
            this.Controls.Add(this.grdPatches);
            this.Name = "AgentMissingPatchesTab";
            this.Load += new System.EventHandler(this.AgentMissingPatchesTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patchDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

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
        private DevExpress.XtraGrid.Columns.GridColumn colPatchStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryPatchNameHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchUrl;
        private DevExpress.XtraEditors.LabelControl lblNextInstallation;
        private DevExpress.XtraEditors.SimpleButton btnInstallNow;
    }
}
