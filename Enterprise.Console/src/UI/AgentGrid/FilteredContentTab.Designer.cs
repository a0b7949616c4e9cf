namespace Enterprise.Console.UI.AgentGrid
{
    partial class FilteredContentTab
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
            this.grdFilteredContent = new DevExpress.XtraGrid.GridControl();
            this.filteredContentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvFilteredContent = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBlockedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilteredContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filteredContentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilteredContent)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFilteredContent
            // 
            this.grdFilteredContent.DataSource = this.filteredContentBindingSource;
            this.grdFilteredContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFilteredContent.Location = new System.Drawing.Point(0, 0);
            this.grdFilteredContent.MainView = this.gvFilteredContent;
            this.grdFilteredContent.Name = "grdFilteredContent";
            this.grdFilteredContent.Size = new System.Drawing.Size(861, 477);
            this.grdFilteredContent.TabIndex = 0;
            this.grdFilteredContent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFilteredContent});
            // 
            // filteredContentBindingSource
            // 
            this.filteredContentBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.URLContentFilteringData);
            // 
            // gvFilteredContent
            // 
            this.gvFilteredContent.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBlockedAt,
            this.colURL,
            this.colCategory});
            this.gvFilteredContent.GridControl = this.grdFilteredContent;
            this.gvFilteredContent.Name = "gvFilteredContent";
            this.gvFilteredContent.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFilteredContent.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFilteredContent.OptionsBehavior.Editable = false;
            this.gvFilteredContent.OptionsBehavior.ReadOnly = true;
            this.gvFilteredContent.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFilteredContent.OptionsView.ShowIndicator = false;
            this.gvFilteredContent.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvFilteredContent_CustomDrawCell);
            this.gvFilteredContent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvFilteredContent_MouseUp);
            // 
            // colBlockedAt
            // 
            this.colBlockedAt.Caption = "Blocked At";
            this.colBlockedAt.FieldName = "BlockedAt";
            this.colBlockedAt.Name = "colBlockedAt";
            this.colBlockedAt.Visible = true;
            this.colBlockedAt.VisibleIndex = 0;
            this.colBlockedAt.Width = 200;
            // 
            // colURL
            // 
            this.colURL.Caption = "URL";
            this.colURL.FieldName = "URL";
            this.colURL.Name = "colURL";
            this.colURL.Visible = true;
            this.colURL.VisibleIndex = 1;
            this.colURL.Width = 330;
            // 
            // colCategory
            // 
            this.colCategory.Caption = "Category";
            this.colCategory.FieldName = "BlockedByCategory";
            this.colCategory.Name = "colCategory";
            this.colCategory.Visible = true;
            this.colCategory.VisibleIndex = 2;
            this.colCategory.Width = 330;
            // 
            // FilteredContentTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdFilteredContent);
            this.Name = "FilteredContentTab";
            this.Size = new System.Drawing.Size(861, 477);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilteredContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filteredContentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilteredContent)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdFilteredContent;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFilteredContent;
        private System.Windows.Forms.BindingSource filteredContentBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBlockedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colURL;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
    }
}
