namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    partial class PC_NetworkExceptionSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_NetworkExceptionSettings));
            this.lblNetworkExceptions = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboNotTrustedInbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cboNotTrustedOutbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTrustedInbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTrustedOutbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grdNetworkExceptions = new DevExpress.XtraGrid.GridControl();
            this.networkExceptionXmlDataBindingSource = new System.Windows.Forms.BindingSource();
            this.gvNetworkExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueFirewallExceptionAction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrustedInboundRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrustedOutboundRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedInboundRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedOutboundRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueProtocolType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.luePortDirection = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedInbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedOutbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedInbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedOutbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNetworkExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkExceptionXmlDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNetworkExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFirewallExceptionAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProtocolType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePortDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // lblNetworkExceptions
            // 
            this.lblNetworkExceptions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNetworkExceptions.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblNetworkExceptions, "lblNetworkExceptions");
            this.lblNetworkExceptions.Name = "lblNetworkExceptions";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cboNotTrustedInbound
            // 
            resources.ApplyResources(this.cboNotTrustedInbound, "cboNotTrustedInbound");
            this.cboNotTrustedInbound.Name = "cboNotTrustedInbound";
            this.cboNotTrustedInbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboNotTrustedInbound.Properties.Buttons"))))}
);
            this.cboNotTrustedInbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboNotTrustedInbound.SelectedIndexChanged += new System.EventHandler(this.cboNotTrustedInbound_SelectedIndexChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cboNotTrustedOutbound
            // 
            resources.ApplyResources(this.cboNotTrustedOutbound, "cboNotTrustedOutbound");
            this.cboNotTrustedOutbound.Name = "cboNotTrustedOutbound";
            this.cboNotTrustedOutbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboNotTrustedOutbound.Properties.Buttons"))))}
);
            this.cboNotTrustedOutbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboNotTrustedOutbound.SelectedIndexChanged += new System.EventHandler(this.cboNotTrustedOutbound_SelectedIndexChanged);
            // 
            // cboTrustedInbound
            // 
            resources.ApplyResources(this.cboTrustedInbound, "cboTrustedInbound");
            this.cboTrustedInbound.Name = "cboTrustedInbound";
            this.cboTrustedInbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTrustedInbound.Properties.Buttons"))))}
);
            this.cboTrustedInbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTrustedInbound.SelectedIndexChanged += new System.EventHandler(this.cboTrustedInbound_SelectedIndexChanged);
            // 
            // cboTrustedOutbound
            // 
            resources.ApplyResources(this.cboTrustedOutbound, "cboTrustedOutbound");
            this.cboTrustedOutbound.Name = "cboTrustedOutbound";
            this.cboTrustedOutbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTrustedOutbound.Properties.Buttons"))))}
);
            this.cboTrustedOutbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTrustedOutbound.SelectedIndexChanged += new System.EventHandler(this.cboTrustedOutbound_SelectedIndexChanged);
            // 
            // grdNetworkExceptions
            // 
            this.grdNetworkExceptions.DataSource = this.networkExceptionXmlDataBindingSource;
            resources.ApplyResources(this.grdNetworkExceptions, "grdNetworkExceptions");
            this.grdNetworkExceptions.MainView = this.gvNetworkExceptions;
            this.grdNetworkExceptions.Name = "grdNetworkExceptions";
            this.grdNetworkExceptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueFirewallExceptionAction,
            this.lueProtocolType,
            this.luePortDirection});
            this.grdNetworkExceptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNetworkExceptions});
            // 
            // networkExceptionXmlDataBindingSource
            // 
            this.networkExceptionXmlDataBindingSource.DataSource = typeof(Enterprise.Arsenal.NetworkExceptionXmlData);
            // 
            // gvNetworkExceptions
            // 
            this.gvNetworkExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTrustedInboundAction,
            this.colTrustedOutboundAction,
            this.colNotTrustedInboundAction,
            this.colNotTrustedOutboundAction,
            this.colDescription,
            this.colTrustedInboundRule,
            this.colTrustedOutboundRule,
            this.colNotTrustedInboundRule,
            this.colNotTrustedOutboundRule});
            this.gvNetworkExceptions.GridControl = this.grdNetworkExceptions;
            this.gvNetworkExceptions.Name = "gvNetworkExceptions";
            this.gvNetworkExceptions.OptionsBehavior.Editable = false;
            this.gvNetworkExceptions.OptionsCustomization.AllowGroup = false;
            this.gvNetworkExceptions.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvNetworkExceptions.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvNetworkExceptions.OptionsNavigation.AutoFocusNewRow = true;
            this.gvNetworkExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvNetworkExceptions.OptionsSelection.UseIndicatorForSelection = false;
            this.gvNetworkExceptions.OptionsView.ColumnAutoWidth = false;
            this.gvNetworkExceptions.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvNetworkExceptions.OptionsView.ShowGroupPanel = false;
            this.gvNetworkExceptions.OptionsView.ShowIndicator = false;
            this.gvNetworkExceptions.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvNetworkExceptions_ShowGridMenu);
            this.gvNetworkExceptions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvNetworkExceptions_FocusedRowChanged);
            this.gvNetworkExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvNetworkExceptions.OptionsFind.AllowFindPanel = false;
            this.gvNetworkExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colTrustedInboundAction
            // 
            resources.ApplyResources(this.colTrustedInboundAction, "colTrustedInboundAction");
            this.colTrustedInboundAction.ColumnEdit = this.lueFirewallExceptionAction;
            this.colTrustedInboundAction.FieldName = "TrustedInboundAction";
            this.colTrustedInboundAction.Name = "colTrustedInboundAction";
            // 
            // lueFirewallExceptionAction
            // 
            resources.ApplyResources(this.lueFirewallExceptionAction, "lueFirewallExceptionAction");
            this.lueFirewallExceptionAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueFirewallExceptionAction.Buttons"))))}
);
            this.lueFirewallExceptionAction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueFirewallExceptionAction.Columns"), resources.GetString("lueFirewallExceptionAction.Columns1"), ((int)(resources.GetObject("lueFirewallExceptionAction.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueFirewallExceptionAction.Columns3"))), resources.GetString("lueFirewallExceptionAction.Columns4"), ((bool)(resources.GetObject("lueFirewallExceptionAction.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueFirewallExceptionAction.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueFirewallExceptionAction.Columns7"), resources.GetString("lueFirewallExceptionAction.Columns8"), ((int)(resources.GetObject("lueFirewallExceptionAction.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueFirewallExceptionAction.Columns10"))), resources.GetString("lueFirewallExceptionAction.Columns11"), ((bool)(resources.GetObject("lueFirewallExceptionAction.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueFirewallExceptionAction.Columns13"))))});
            this.lueFirewallExceptionAction.DisplayMember = "Description";
            this.lueFirewallExceptionAction.Name = "lueFirewallExceptionAction";
            this.lueFirewallExceptionAction.ReadOnly = true;
            this.lueFirewallExceptionAction.ValueMember = "Value";
            // 
            // colTrustedOutboundAction
            // 
            resources.ApplyResources(this.colTrustedOutboundAction, "colTrustedOutboundAction");
            this.colTrustedOutboundAction.ColumnEdit = this.lueFirewallExceptionAction;
            this.colTrustedOutboundAction.FieldName = "TrustedOutboundAction";
            this.colTrustedOutboundAction.Name = "colTrustedOutboundAction";
            // 
            // colNotTrustedInboundAction
            // 
            resources.ApplyResources(this.colNotTrustedInboundAction, "colNotTrustedInboundAction");
            this.colNotTrustedInboundAction.ColumnEdit = this.lueFirewallExceptionAction;
            this.colNotTrustedInboundAction.FieldName = "NotTrustedInboundAction";
            this.colNotTrustedInboundAction.Name = "colNotTrustedInboundAction";
            // 
            // colNotTrustedOutboundAction
            // 
            resources.ApplyResources(this.colNotTrustedOutboundAction, "colNotTrustedOutboundAction");
            this.colNotTrustedOutboundAction.ColumnEdit = this.lueFirewallExceptionAction;
            this.colNotTrustedOutboundAction.FieldName = "NotTrustedOutboundAction";
            this.colNotTrustedOutboundAction.Name = "colNotTrustedOutboundAction";
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colTrustedInboundRule
            // 
            resources.ApplyResources(this.colTrustedInboundRule, "colTrustedInboundRule");
            this.colTrustedInboundRule.FieldName = "TrustedInboundRule";
            this.colTrustedInboundRule.Name = "colTrustedInboundRule";
            // 
            // colTrustedOutboundRule
            // 
            resources.ApplyResources(this.colTrustedOutboundRule, "colTrustedOutboundRule");
            this.colTrustedOutboundRule.FieldName = "TrustedOutboundRule";
            this.colTrustedOutboundRule.Name = "colTrustedOutboundRule";
            // 
            // colNotTrustedInboundRule
            // 
            resources.ApplyResources(this.colNotTrustedInboundRule, "colNotTrustedInboundRule");
            this.colNotTrustedInboundRule.FieldName = "NotTrustedInboundRule";
            this.colNotTrustedInboundRule.Name = "colNotTrustedInboundRule";
            // 
            // colNotTrustedOutboundRule
            // 
            resources.ApplyResources(this.colNotTrustedOutboundRule, "colNotTrustedOutboundRule");
            this.colNotTrustedOutboundRule.FieldName = "NotTrustedOutboundRule";
            this.colNotTrustedOutboundRule.Name = "colNotTrustedOutboundRule";
            // 
            // lueProtocolType
            // 
            resources.ApplyResources(this.lueProtocolType, "lueProtocolType");
            this.lueProtocolType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueProtocolType.Buttons"))))}
);
            this.lueProtocolType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueProtocolType.Columns"), resources.GetString("lueProtocolType.Columns1"), ((int)(resources.GetObject("lueProtocolType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueProtocolType.Columns3"))), resources.GetString("lueProtocolType.Columns4"), ((bool)(resources.GetObject("lueProtocolType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueProtocolType.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueProtocolType.Columns7"), resources.GetString("lueProtocolType.Columns8"), ((int)(resources.GetObject("lueProtocolType.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueProtocolType.Columns10"))), resources.GetString("lueProtocolType.Columns11"), ((bool)(resources.GetObject("lueProtocolType.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueProtocolType.Columns13"))))});
            this.lueProtocolType.DisplayMember = "Description";
            this.lueProtocolType.Name = "lueProtocolType";
            this.lueProtocolType.ValueMember = "Value";
            // 
            // luePortDirection
            // 
            resources.ApplyResources(this.luePortDirection, "luePortDirection");
            this.luePortDirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luePortDirection.Buttons"))))}
);
            this.luePortDirection.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luePortDirection.Columns"), resources.GetString("luePortDirection.Columns1"), ((int)(resources.GetObject("luePortDirection.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luePortDirection.Columns3"))), resources.GetString("luePortDirection.Columns4"), ((bool)(resources.GetObject("luePortDirection.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luePortDirection.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luePortDirection.Columns7"), resources.GetString("luePortDirection.Columns8"), ((int)(resources.GetObject("luePortDirection.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luePortDirection.Columns10"))), resources.GetString("luePortDirection.Columns11"), ((bool)(resources.GetObject("luePortDirection.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luePortDirection.Columns13"))))});
            this.luePortDirection.DisplayMember = "Description";
            this.luePortDirection.Name = "luePortDirection";
            this.luePortDirection.ValueMember = "Value";
            // 
            // PC_NetworkExceptionSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdNetworkExceptions);
            this.Controls.Add(this.cboTrustedOutbound);
            this.Controls.Add(this.cboTrustedInbound);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cboNotTrustedOutbound);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cboNotTrustedInbound);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblNetworkExceptions);
            this.ImageName = "NetworkExceptions16";
            this.ImageNameSelected = "NetworkExceptions16";
            this.Name = "PC_NetworkExceptionSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_NetworkExceptionSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_NetworkExceptionSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblNetworkExceptions, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.cboNotTrustedInbound, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.cboNotTrustedOutbound, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.cboTrustedInbound, 0);
            this.Controls.SetChildIndex(this.cboTrustedOutbound, 0);
            this.Controls.SetChildIndex(this.grdNetworkExceptions, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedInbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedOutbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedInbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedOutbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNetworkExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkExceptionXmlDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNetworkExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueFirewallExceptionAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProtocolType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePortDirection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
