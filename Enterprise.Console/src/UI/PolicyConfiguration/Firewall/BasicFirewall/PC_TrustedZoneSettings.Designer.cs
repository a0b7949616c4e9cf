namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    partial class PC_TrustedZoneSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_TrustedZoneSettings));
            this.lblTrustedZones = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboAddressType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblIPAddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txtIPAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lblIPAddress2 = new DevExpress.XtraEditors.LabelControl();
            this.txtIPAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.grdTrustedZones = new DevExpress.XtraGrid.GridControl();
            this.gvTrustedZones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colZoneName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZoneDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueAddressType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddressType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrustedZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrustedZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAddressType)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // lblTrustedZones
            // 
            this.lblTrustedZones.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTrustedZones.Appearance.Font")));
            resources.ApplyResources(this.lblTrustedZones, "lblTrustedZones");
            this.lblTrustedZones.Name = "lblTrustedZones";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 255;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 255;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cboAddressType
            // 
            resources.ApplyResources(this.cboAddressType, "cboAddressType");
            this.cboAddressType.Name = "cboAddressType";
            this.cboAddressType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAddressType.Properties.Buttons"))))});
            this.cboAddressType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboAddressType.SelectedIndexChanged += new System.EventHandler(this.cboAddressType_SelectedIndexChanged);
            // 
            // lblIPAddress1
            // 
            resources.ApplyResources(this.lblIPAddress1, "lblIPAddress1");
            this.lblIPAddress1.Name = "lblIPAddress1";
            // 
            // txtIPAddress1
            // 
            resources.ApplyResources(this.txtIPAddress1, "txtIPAddress1");
            this.txtIPAddress1.Name = "txtIPAddress1";
            this.txtIPAddress1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtIPAddress1.Properties.Mask.ShowPlaceHolders")));
            this.txtIPAddress1.Properties.MaxLength = 45;
            this.txtIPAddress1.TextChanged += new System.EventHandler(this.txtIPAddress1_TextChanged);
            this.txtIPAddress1.Enter += new System.EventHandler(this.txtIPAddress1_Enter);
            this.txtIPAddress1.Leave += new System.EventHandler(this.txtIPAddress1_Leave);
            // 
            // lblIPAddress2
            // 
            resources.ApplyResources(this.lblIPAddress2, "lblIPAddress2");
            this.lblIPAddress2.Name = "lblIPAddress2";
            // 
            // txtIPAddress2
            // 
            resources.ApplyResources(this.txtIPAddress2, "txtIPAddress2");
            this.txtIPAddress2.Name = "txtIPAddress2";
            this.txtIPAddress2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtIPAddress2.Properties.Mask.ShowPlaceHolders")));
            this.txtIPAddress2.Properties.MaxLength = 45;
            this.txtIPAddress2.TextChanged += new System.EventHandler(this.txtIPAddress2_TextChanged);
            this.txtIPAddress2.Enter += new System.EventHandler(this.txtIPAddress1_Enter);
            this.txtIPAddress2.Leave += new System.EventHandler(this.txtIPAddress2_Leave);
            // 
            // grdTrustedZones
            // 
            resources.ApplyResources(this.grdTrustedZones, "grdTrustedZones");
            this.grdTrustedZones.MainView = this.gvTrustedZones;
            this.grdTrustedZones.Name = "grdTrustedZones";
            this.grdTrustedZones.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueAddressType});
            this.grdTrustedZones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrustedZones});
            // 
            // gvTrustedZones
            // 
            this.gvTrustedZones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colZoneName,
            this.colZoneDescription,
            this.colAddressType,
            this.colAddress});
            this.gvTrustedZones.GridControl = this.grdTrustedZones;
            this.gvTrustedZones.Name = "gvTrustedZones";
            this.gvTrustedZones.OptionsBehavior.Editable = false;
            this.gvTrustedZones.OptionsCustomization.AllowGroup = false;
            this.gvTrustedZones.OptionsFilter.AllowFilterEditor = false;
            this.gvTrustedZones.OptionsFind.AllowFindPanel = false;
            this.gvTrustedZones.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTrustedZones.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvTrustedZones.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvTrustedZones.OptionsNavigation.AutoFocusNewRow = true;
            this.gvTrustedZones.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTrustedZones.OptionsSelection.UseIndicatorForSelection = false;
            this.gvTrustedZones.OptionsView.ColumnAutoWidth = false;
            this.gvTrustedZones.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvTrustedZones.OptionsView.ShowGroupPanel = false;
            this.gvTrustedZones.OptionsView.ShowIndicator = false;
            this.gvTrustedZones.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTrustedZones_CustomDrawCell);
            this.gvTrustedZones.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvTrustedZones_ShowGridMenu);
            this.gvTrustedZones.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTrustedZones_FocusedRowChanged);
            // 
            // colZoneName
            // 
            resources.ApplyResources(this.colZoneName, "colZoneName");
            this.colZoneName.FieldName = "ZoneName";
            this.colZoneName.Name = "colZoneName";
            // 
            // colZoneDescription
            // 
            resources.ApplyResources(this.colZoneDescription, "colZoneDescription");
            this.colZoneDescription.FieldName = "ZoneDescription";
            this.colZoneDescription.Name = "colZoneDescription";
            // 
            // colAddressType
            // 
            resources.ApplyResources(this.colAddressType, "colAddressType");
            this.colAddressType.ColumnEdit = this.lueAddressType;
            this.colAddressType.FieldName = "AddressType";
            this.colAddressType.Name = "colAddressType";
            // 
            // lueAddressType
            // 
            resources.ApplyResources(this.lueAddressType, "lueAddressType");
            this.lueAddressType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueAddressType.Buttons"))))});
            this.lueAddressType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAddressType.Columns"), resources.GetString("lueAddressType.Columns1"), ((int)(resources.GetObject("lueAddressType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAddressType.Columns3"))), resources.GetString("lueAddressType.Columns4"), ((bool)(resources.GetObject("lueAddressType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAddressType.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAddressType.Columns7"), resources.GetString("lueAddressType.Columns8"), ((int)(resources.GetObject("lueAddressType.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAddressType.Columns10"))), resources.GetString("lueAddressType.Columns11"), ((bool)(resources.GetObject("lueAddressType.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAddressType.Columns13"))))});
            this.lueAddressType.DisplayMember = "Description";
            this.lueAddressType.Name = "lueAddressType";
            this.lueAddressType.ValueMember = "Value";
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.Name = "colAddress";
            // 
            // PC_TrustedZoneSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdTrustedZones);
            this.Controls.Add(this.lblIPAddress2);
            this.Controls.Add(this.txtIPAddress2);
            this.Controls.Add(this.lblIPAddress1);
            this.Controls.Add(this.txtIPAddress1);
            this.Controls.Add(this.cboAddressType);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblTrustedZones);
            this.ImageName = "TrustedZones16";
            this.ImageNameSelected = "TrustedZones16";
            this.Name = "PC_TrustedZoneSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_TrustedZonesSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_TrustedZoneSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblTrustedZones, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cboAddressType, 0);
            this.Controls.SetChildIndex(this.txtIPAddress1, 0);
            this.Controls.SetChildIndex(this.lblIPAddress1, 0);
            this.Controls.SetChildIndex(this.txtIPAddress2, 0);
            this.Controls.SetChildIndex(this.lblIPAddress2, 0);
            this.Controls.SetChildIndex(this.grdTrustedZones, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddressType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrustedZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrustedZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAddressType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTrustedZones;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cboAddressType;
        private DevExpress.XtraEditors.LabelControl lblIPAddress1;
        private DevExpress.XtraEditors.TextEdit txtIPAddress1;
        private DevExpress.XtraEditors.LabelControl lblIPAddress2;
        private DevExpress.XtraEditors.TextEdit txtIPAddress2;
        private DevExpress.XtraGrid.GridControl grdTrustedZones;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrustedZones;
        private DevExpress.XtraGrid.Columns.GridColumn colZoneName;
        private DevExpress.XtraGrid.Columns.GridColumn colZoneDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressType;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueAddressType;
    }
}
