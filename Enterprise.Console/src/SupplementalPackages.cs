/*
 * Read-only dialog listing the supplemental packages its caller passes in, with name, version and
 * release date columns. The constructor only builds the controls and stores the list. Binding
 * waits for Load, which restores the saved grid layout and then points the binding source at that
 * list. The close button ends the dialog with Cancel, and Escape does the same.
 */
namespace Enterprise.Console
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Enterprise.Arsenal.Data;
    using Enterprise.Console.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SupplementalPackages : XtraForm
    {
        private List<Enterprise.Arsenal.Data.SupplementalPackage> Packages;
        private IContainer components;
        private DevExpress.XtraGrid.GridControl grdSupplementalPackages;
        private GridView gvSupplementalPackages;
        private SimpleButton btnClose;
        private BindingSource supplementalPackagesBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private GridColumn colVersion;
        private GridColumn colReleasedAt;
        private GridColumn colName;

        public SupplementalPackages(List<Enterprise.Arsenal.Data.SupplementalPackage> packages)
        {
            this.InitializeComponent();
            this.Packages = packages;
        }

        private void SupplementalPackages_Load(object sender, EventArgs e)
        {
            // Skipping this in design mode keeps the designer from loading the saved layout or
            // binding data that does not exist there.
            if (!base.DesignMode)
            {
                base.Icon = Brand.BrandedIcon;
                DevExpressHelper.InitializeGrid(this.gvSupplementalPackages, "SupplementalPackagesGridLayout.xml");
                this.grdSupplementalPackages.DataSource = this.supplementalPackagesBindingSource;
                // Replaces the typeof(SupplementalPackage) placeholder from InitializeComponent,
                // which supplied only the column schema, with the actual rows.
                this.supplementalPackagesBindingSource.DataSource = this.Packages;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplementalPackages));
            this.grdSupplementalPackages = new DevExpress.XtraGrid.GridControl();
            this.supplementalPackagesBindingSource = new System.Windows.Forms.BindingSource();
            this.gvSupplementalPackages = new GridView();
            this.colName = new GridColumn();
            this.colVersion = new GridColumn();
            this.colReleasedAt = new GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.btnClose = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSupplementalPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplementalPackagesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSupplementalPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            base.SuspendLayout();
            this.grdSupplementalPackages.DataSource = this.supplementalPackagesBindingSource;
            resources.ApplyResources(this.grdSupplementalPackages, "grdSupplementalPackages");
            this.grdSupplementalPackages.MainView = this.gvSupplementalPackages;
            this.grdSupplementalPackages.Name = "grdSupplementalPackages";
            this.grdSupplementalPackages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemHyperLinkEdit });
            this.grdSupplementalPackages.ViewCollection.AddRange(new BaseView[] { this.gvSupplementalPackages });
            this.supplementalPackagesBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.SupplementalPackage);
            this.gvSupplementalPackages.Columns.AddRange(new GridColumn[] { this.colName, this.colVersion, this.colReleasedAt });
            this.gvSupplementalPackages.GridControl = this.grdSupplementalPackages;
            this.gvSupplementalPackages.Name = "gvSupplementalPackages";
            this.gvSupplementalPackages.OptionsFilter.AllowFilterEditor = false;
            this.gvSupplementalPackages.OptionsFind.AllowFindPanel = false;
            this.gvSupplementalPackages.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvSupplementalPackages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSupplementalPackages.OptionsView.ShowGroupPanel = false;
            this.gvSupplementalPackages.OptionsView.ShowIndicator = false;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.colVersion, "colVersion");
            this.colVersion.FieldName = "Version";
            this.colVersion.Name = "colVersion";
            this.colVersion.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.colReleasedAt, "colReleasedAt");
            this.colReleasedAt.FieldName = "ReleaseDate";
            this.colReleasedAt.Name = "colReleasedAt";
            this.colReleasedAt.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.grdSupplementalPackages);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MinimizeBox = false;
            base.Name = "SupplementalPackages";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.SupplementalPackages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSupplementalPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplementalPackagesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSupplementalPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
