namespace Enterprise.Console.UI.Dialogs
{
    partial class HiddenPatches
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.UI.Dialogs.HiddenPatches));
            this.cbSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.grdHiddenPatches = new DevExpress.XtraGrid.GridControl();
            this.hiddenPatchesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvHiddenPatches = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPatchName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMissing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstalled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUnhide = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHiddenPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenPatchesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHiddenPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSelectAll
            // 
            resources.ApplyResources(this.cbSelectAll, "cbSelectAll");
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Properties.Caption = resources.GetString("cbSelectAll.Properties.Caption");
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // grdHiddenPatches
            // 
            resources.ApplyResources(this.grdHiddenPatches, "grdHiddenPatches");
            this.grdHiddenPatches.DataSource = this.hiddenPatchesBindingSource;
            this.grdHiddenPatches.MainView = this.gvHiddenPatches;
            this.grdHiddenPatches.Name = "grdHiddenPatches";
            this.grdHiddenPatches.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.grdHiddenPatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHiddenPatches});
            this.grdHiddenPatches.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdHiddenPatches_MouseUp);
            // 
            // hiddenPatchesBindingSource
            // 
            this.hiddenPatchesBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.PatchData);
            // 
            // gvHiddenPatches
            // 
            this.gvHiddenPatches.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelect,
            this.colManufacturer,
            this.colProduct,
            this.colPatchName,
            this.colSeverity,
            this.colMissing,
            this.colInstalled});
            this.gvHiddenPatches.GridControl = this.grdHiddenPatches;
            this.gvHiddenPatches.Name = "gvHiddenPatches";
            this.gvHiddenPatches.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvHiddenPatches.OptionsView.ShowGroupPanel = false;
            this.gvHiddenPatches.OptionsView.ShowIndicator = false;
            this.gvHiddenPatches.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvHiddenPatches_CellValueChanging);
            this.gvHiddenPatches.OptionsFilter.AllowFilterEditor = false;
            gvHiddenPatches.OptionsFind.AllowFindPanel = false;
            this.gvHiddenPatches.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colSelect
            // 
            this.colSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.colSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSelect, "colSelect");
            this.colSelect.FieldName = "IsApproved";
            this.colSelect.MinWidth = 45;
            this.colSelect.Name = "colSelect";
            this.colSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colManufacturer
            // 
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.FieldName = "Manufacturer";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowEdit = false;
            this.colManufacturer.OptionsColumn.ReadOnly = true;
            // 
            // colProduct
            // 
            resources.ApplyResources(this.colProduct, "colProduct");
            this.colProduct.FieldName = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.OptionsColumn.AllowEdit = false;
            this.colProduct.OptionsColumn.ReadOnly = true;
            // 
            // colPatchName
            // 
            resources.ApplyResources(this.colPatchName, "colPatchName");
            this.colPatchName.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.colPatchName.FieldName = "PatchName";
            this.colPatchName.Name = "colPatchName";
            this.colPatchName.OptionsColumn.AllowEdit = false;
            this.colPatchName.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // colSeverity
            // 
            resources.ApplyResources(this.colSeverity, "colSeverity");
            this.colSeverity.FieldName = "SeverityDesc";
            this.colSeverity.Name = "colSeverity";
            this.colSeverity.OptionsColumn.AllowEdit = false;
            this.colSeverity.OptionsColumn.ReadOnly = true;
            // 
            // colMissing
            // 
            this.colMissing.AppearanceCell.Options.UseTextOptions = true;
            this.colMissing.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMissing.AppearanceHeader.Options.UseTextOptions = true;
            this.colMissing.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colMissing, "colMissing");
            this.colMissing.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.colMissing.FieldName = "MissingCount";
            this.colMissing.Name = "colMissing";
            this.colMissing.OptionsColumn.AllowEdit = false;
            this.colMissing.OptionsColumn.ReadOnly = true;
            // 
            // colInstalled
            // 
            this.colInstalled.AppearanceCell.Options.UseTextOptions = true;
            this.colInstalled.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colInstalled.AppearanceHeader.Options.UseTextOptions = true;
            this.colInstalled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colInstalled, "colInstalled");
            this.colInstalled.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.colInstalled.FieldName = "InstalledCount";
            this.colInstalled.Name = "colInstalled";
            this.colInstalled.OptionsColumn.AllowEdit = false;
            this.colInstalled.OptionsColumn.ReadOnly = true;
            // 
            // btnUnhide
            // 
            resources.ApplyResources(this.btnUnhide, "btnUnhide");
            this.btnUnhide.Name = "btnUnhide";
            this.btnUnhide.Click += new System.EventHandler(this.btnUnhide_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // HiddenPatches
            // 
            this.AcceptButton = this.btnUnhide;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUnhide);
            this.Controls.Add(this.grdHiddenPatches);
            this.Controls.Add(this.cbSelectAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HiddenPatches";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HiddenPatches_FormClosing);
            this.Load += new System.EventHandler(this.HiddenPatches_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHiddenPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenPatchesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHiddenPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbSelectAll;
        private DevExpress.XtraGrid.GridControl grdHiddenPatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHiddenPatches;
        private DevExpress.XtraEditors.SimpleButton btnUnhide;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Columns.GridColumn colSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colManufacturer;
        private DevExpress.XtraGrid.Columns.GridColumn colProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchName;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private DevExpress.XtraGrid.Columns.GridColumn colMissing;
        private DevExpress.XtraGrid.Columns.GridColumn colInstalled;
        private System.Windows.Forms.BindingSource hiddenPatchesBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
    }
}
