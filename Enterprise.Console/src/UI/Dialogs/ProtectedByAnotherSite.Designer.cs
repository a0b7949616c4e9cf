namespace Enterprise.Console.UI.Dialogs
{
    partial class ProtectedByAnotherSite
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtectedByAnotherSite));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.grdComputers = new DevExpress.XtraGrid.GridControl();
            this.agentDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvComputer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPatchUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTSTATUSDESCRIPTION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTDOMAIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTOS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryPatchNameHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputer)).BeginInit();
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
            // grdComputers
            // 
            resources.ApplyResources(this.grdComputers, "grdComputers");
            this.grdComputers.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdComputers.DataSource = this.agentDataBindingSource;
            this.grdComputers.EmbeddedNavigator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.agentDataBindingSource, "PatchID", true));
            this.grdComputers.MainView = this.gvComputer;
            this.grdComputers.Name = "grdComputers";
            this.grdComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryPatchNameHyperLinkEdit});
            this.grdComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputer});
            // 
            // agentDataBindingSource
            // 
            this.agentDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Agent.AgentData);
            // 
            // gvComputer
            // 
            this.gvComputer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPatchUrl,
            this.colAGENTNAME,
            this.colAGENTIP,
            this.colAGENTSTATUSDESCRIPTION,
            this.colAGENTDOMAIN,
            this.colAGENTOS});
            this.gvComputer.GridControl = this.grdComputers;
            this.gvComputer.Name = "gvComputer";
            this.gvComputer.OptionsBehavior.Editable = false;
            this.gvComputer.OptionsDetail.ShowDetailTabs = false;
            this.gvComputer.OptionsFilter.AllowFilterEditor = false;
            this.gvComputer.OptionsFind.AllowFindPanel = false;
            this.gvComputer.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvComputer.OptionsSelection.UseIndicatorForSelection = false;
            this.gvComputer.OptionsView.ColumnAutoWidth = false;
            this.gvComputer.OptionsView.ShowGroupPanel = false;
            this.gvComputer.OptionsView.ShowIndicator = false;
            this.gvComputer.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colPatchUrl
            // 
            resources.ApplyResources(this.colPatchUrl, "colPatchUrl");
            this.colPatchUrl.FieldName = "Url";
            this.colPatchUrl.Name = "colPatchUrl";
            // 
            // colAGENTNAME
            // 
            resources.ApplyResources(this.colAGENTNAME, "colAGENTNAME");
            this.colAGENTNAME.FieldName = "AGENTNAME";
            this.colAGENTNAME.Name = "colAGENTNAME";
            // 
            // colAGENTIP
            // 
            resources.ApplyResources(this.colAGENTIP, "colAGENTIP");
            this.colAGENTIP.FieldName = "AGENTIP";
            this.colAGENTIP.Name = "colAGENTIP";
            // 
            // colAGENTSTATUSDESCRIPTION
            // 
            resources.ApplyResources(this.colAGENTSTATUSDESCRIPTION, "colAGENTSTATUSDESCRIPTION");
            this.colAGENTSTATUSDESCRIPTION.FieldName = "AGENTSTATUSDESCRIPTION";
            this.colAGENTSTATUSDESCRIPTION.Name = "colAGENTSTATUSDESCRIPTION";
            // 
            // colAGENTDOMAIN
            // 
            resources.ApplyResources(this.colAGENTDOMAIN, "colAGENTDOMAIN");
            this.colAGENTDOMAIN.FieldName = "AGENTDOMAIN";
            this.colAGENTDOMAIN.Name = "colAGENTDOMAIN";
            // 
            // colAGENTOS
            // 
            resources.ApplyResources(this.colAGENTOS, "colAGENTOS");
            this.colAGENTOS.FieldName = "AGENTOS";
            this.colAGENTOS.Name = "colAGENTOS";
            // 
            // repositoryPatchNameHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryPatchNameHyperLinkEdit, "repositoryPatchNameHyperLinkEdit");
            this.repositoryPatchNameHyperLinkEdit.Name = "repositoryPatchNameHyperLinkEdit";
            this.repositoryPatchNameHyperLinkEdit.ReadOnly = true;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ProtectedByAnotherSite
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdComputers);
            this.KeyPreview = true;
            this.Name = "ProtectedByAnotherSite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProtectedByAnotherSite_FormClosing);
            this.Load += new System.EventHandler(this.ProtectedByAnotherSite_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProtectedByAnotherSite_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPatchNameHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraGrid.GridControl grdComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputer;
        private System.Windows.Forms.BindingSource agentDataBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryPatchNameHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colPatchUrl;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTIP;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTSTATUSDESCRIPTION;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTDOMAIN;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTOS;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
    }
}
