namespace Enterprise.Console.UI.Dialogs
{
    partial class ProductAgentDetails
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductAgentDetails));
            this.grdAgents = new DevExpress.XtraGrid.GridControl();
            this.gvAgents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblProductDesc = new DevExpress.XtraEditors.LabelControl();
            this.lblManufacturerDesc = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblManufacturer = new DevExpress.XtraEditors.LabelControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAgents)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAgents
            // 
            resources.ApplyResources(this.grdAgents, "grdAgents");
            this.grdAgents.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdAgents.MainView = this.gvAgents;
            this.grdAgents.Name = "grdAgents";
            this.grdAgents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAgents});
            // 
            // gvAgents
            // 
            this.gvAgents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAgentName,
            this.colAgentNote});
            this.gvAgents.GridControl = this.grdAgents;
            this.gvAgents.Name = "gvAgents";
            this.gvAgents.OptionsBehavior.Editable = false;
            this.gvAgents.OptionsDetail.ShowDetailTabs = false;
            this.gvAgents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAgents.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAgents.OptionsView.ShowGroupPanel = false;
            this.gvAgents.OptionsView.ShowIndicator = false;
            this.gvAgents.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvAgents.OptionsFilter.AllowFilterEditor = false;
            this.gvAgents.OptionsFind.AllowFindPanel = false;
            this.gvAgents.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colAgentName
            // 
            resources.ApplyResources(this.colAgentName, "colAgentName");
            this.colAgentName.FieldName = "AGENTNAME";
            this.colAgentName.Name = "colAgentName";
            // 
            // colAgentNote
            // 
            resources.ApplyResources(this.colAgentNote, "colAgentNote");
            this.colAgentNote.FieldName = "NOTE";
            this.colAgentNote.Name = "colAgentNote";
            // 
            // lblProductDesc
            // 
            resources.ApplyResources(this.lblProductDesc, "lblProductDesc");
            this.lblProductDesc.Name = "lblProductDesc";
            // 
            // lblManufacturerDesc
            // 
            resources.ApplyResources(this.lblManufacturerDesc, "lblManufacturerDesc");
            this.lblManufacturerDesc.Name = "lblManufacturerDesc";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // lblProduct
            // 
            resources.ApplyResources(this.lblProduct, "lblProduct");
            this.lblProduct.Name = "lblProduct";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // ProductAgentDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblManufacturer);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblManufacturerDesc);
            this.Controls.Add(this.lblProductDesc);
            this.Controls.Add(this.grdAgents);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAgentDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProductDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAgents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdAgents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAgents;
        private DevExpress.XtraEditors.LabelControl lblProductDesc;
        private DevExpress.XtraEditors.LabelControl lblManufacturerDesc;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.LabelControl lblManufacturer;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentNote;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
