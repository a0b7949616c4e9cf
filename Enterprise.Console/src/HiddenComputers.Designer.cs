namespace Enterprise.Console
{
    partial class HiddenComputers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HiddenComputers));
            this.cbSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.grdHiddenComputers = new DevExpress.XtraGrid.GridControl();
            this.hiddenComputersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvHiddenComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPOLICYNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTSTATUSDESCRIPTION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLOGGEDINUSER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTDOMAIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTOS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNOTE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.btnUnhide = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHiddenComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenComputersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHiddenComputers)).BeginInit();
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
            // grdHiddenComputers
            // 
            resources.ApplyResources(this.grdHiddenComputers, "grdHiddenComputers");
            this.grdHiddenComputers.DataSource = this.hiddenComputersBindingSource;
            this.grdHiddenComputers.MainView = this.gvHiddenComputers;
            this.grdHiddenComputers.Name = "grdHiddenComputers";
            this.grdHiddenComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.grdHiddenComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHiddenComputers});
            // 
            // hiddenComputersBindingSource
            // 
            this.hiddenComputersBindingSource.DataSource = typeof(Enterprise.Arsenal.Agent.AgentData);
            // 
            // gvHiddenComputers
            // 
            this.gvHiddenComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelect,
            this.colPOLICYNAME,
            this.colAGENTNAME,
            this.colAGENTIP,
            this.colAGENTSTATUSDESCRIPTION,
            this.colLOGGEDINUSER,
            this.colAGENTDOMAIN,
            this.colAGENTOS,
            this.colNOTE});
            this.gvHiddenComputers.GridControl = this.grdHiddenComputers;
            this.gvHiddenComputers.Name = "gvHiddenComputers";
            this.gvHiddenComputers.OptionsFilter.AllowFilterEditor = false;
            this.gvHiddenComputers.OptionsFind.AllowFindPanel = false;
            this.gvHiddenComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvHiddenComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvHiddenComputers.OptionsView.ShowGroupPanel = false;
            this.gvHiddenComputers.OptionsView.ShowIndicator = false;
            this.gvHiddenComputers.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvHiddenComputers_CellValueChanging);
            // 
            // colSelect
            // 
            this.colSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.colSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSelect, "colSelect");
            this.colSelect.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colSelect.FieldName = "CheckedToBeUnhide";
            this.colSelect.MinWidth = 45;
            this.colSelect.Name = "colSelect";
            this.colSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colPOLICYNAME
            // 
            resources.ApplyResources(this.colPOLICYNAME, "colPOLICYNAME");
            this.colPOLICYNAME.FieldName = "POLICYNAME";
            this.colPOLICYNAME.Name = "colPOLICYNAME";
            this.colPOLICYNAME.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTNAME
            // 
            resources.ApplyResources(this.colAGENTNAME, "colAGENTNAME");
            this.colAGENTNAME.FieldName = "AGENTNAME";
            this.colAGENTNAME.Name = "colAGENTNAME";
            this.colAGENTNAME.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTIP
            // 
            resources.ApplyResources(this.colAGENTIP, "colAGENTIP");
            this.colAGENTIP.FieldName = "AGENTIP";
            this.colAGENTIP.Name = "colAGENTIP";
            this.colAGENTIP.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTSTATUSDESCRIPTION
            // 
            resources.ApplyResources(this.colAGENTSTATUSDESCRIPTION, "colAGENTSTATUSDESCRIPTION");
            this.colAGENTSTATUSDESCRIPTION.FieldName = "AGENTSTATUSDESCRIPTION";
            this.colAGENTSTATUSDESCRIPTION.Name = "colAGENTSTATUSDESCRIPTION";
            this.colAGENTSTATUSDESCRIPTION.OptionsColumn.AllowEdit = false;
            // 
            // colLOGGEDINUSER
            // 
            resources.ApplyResources(this.colLOGGEDINUSER, "colLOGGEDINUSER");
            this.colLOGGEDINUSER.FieldName = "LOGGEDINUSER";
            this.colLOGGEDINUSER.Name = "colLOGGEDINUSER";
            this.colLOGGEDINUSER.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTDOMAIN
            // 
            resources.ApplyResources(this.colAGENTDOMAIN, "colAGENTDOMAIN");
            this.colAGENTDOMAIN.FieldName = "AGENTDOMAIN";
            this.colAGENTDOMAIN.Name = "colAGENTDOMAIN";
            this.colAGENTDOMAIN.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTOS
            // 
            resources.ApplyResources(this.colAGENTOS, "colAGENTOS");
            this.colAGENTOS.FieldName = "AGENTOS";
            this.colAGENTOS.Name = "colAGENTOS";
            this.colAGENTOS.OptionsColumn.AllowEdit = false;
            // 
            // colNOTE
            // 
            resources.ApplyResources(this.colNOTE, "colNOTE");
            this.colNOTE.FieldName = "NOTE";
            this.colNOTE.Name = "colNOTE";
            this.colNOTE.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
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
            // HiddenComputers
            // 
            this.AcceptButton = this.btnUnhide;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUnhide);
            this.Controls.Add(this.grdHiddenComputers);
            this.Controls.Add(this.cbSelectAll);
            this.MinimizeBox = false;
            this.Name = "HiddenComputers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HiddenComputers_FormClosing);
            this.Load += new System.EventHandler(this.HiddenComputers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHiddenComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenComputersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHiddenComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit cbSelectAll;
        private DevExpress.XtraGrid.GridControl grdHiddenComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHiddenComputers;
        private DevExpress.XtraEditors.SimpleButton btnUnhide;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Columns.GridColumn colSelect;
        private System.Windows.Forms.BindingSource hiddenComputersBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTDOMAIN;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTIP;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTOS;
        private DevExpress.XtraGrid.Columns.GridColumn colNOTE;
        private DevExpress.XtraGrid.Columns.GridColumn colPOLICYNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTSTATUSDESCRIPTION;
        private DevExpress.XtraGrid.Columns.GridColumn colLOGGEDINUSER;



    }
}
