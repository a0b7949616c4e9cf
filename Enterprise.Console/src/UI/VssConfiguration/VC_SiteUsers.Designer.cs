namespace Enterprise.Console.UI.VssConfiguration
{
    partial class VC_SiteUsers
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_SiteUsers));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gbUserSettings = new DevExpress.XtraEditors.GroupControl();
            this.cboSiteAccessLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tlPolicies = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.policyAccessDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboAllPoliciesAccessLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnAddUser = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveUser = new DevExpress.XtraEditors.SimpleButton();
            this.tlUsers = new DevExpress.XtraTreeList.TreeList();
            this.colUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.consoleUserXmlDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUserSettings)).BeginInit();
            this.gbUserSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSiteAccessLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyAccessDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAllPoliciesAccessLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleUserXmlDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // gbUserSettings
            // 
            this.gbUserSettings.Controls.Add(this.cboSiteAccessLevel);
            this.gbUserSettings.Controls.Add(this.labelControl1);
            this.gbUserSettings.Controls.Add(this.tlPolicies);
            this.gbUserSettings.Controls.Add(this.labelControl3);
            this.gbUserSettings.Controls.Add(this.cboAllPoliciesAccessLevel);
            resources.ApplyResources(this.gbUserSettings, "gbUserSettings");
            this.gbUserSettings.Name = "gbUserSettings";
            // 
            // cboSiteAccessLevel
            // 
            resources.ApplyResources(this.cboSiteAccessLevel, "cboSiteAccessLevel");
            this.cboSiteAccessLevel.Name = "cboSiteAccessLevel";
            this.cboSiteAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSiteAccessLevel.Properties.Buttons"))))});
            this.cboSiteAccessLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSiteAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cboSiteAccessLevel_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tlPolicies
            // 
            resources.ApplyResources(this.tlPolicies, "tlPolicies");
            this.tlPolicies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn3});
            this.tlPolicies.DataSource = this.policyAccessDataBindingSource;
            this.tlPolicies.Name = "tlPolicies";
            this.tlPolicies.OptionsMenu.EnableColumnMenu = false;
            this.tlPolicies.OptionsMenu.EnableFooterMenu = false;
            this.tlPolicies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlPolicies.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlPolicies.OptionsView.ShowIndicator = false;
            this.tlPolicies.OptionsView.ShowRoot = false;
            this.tlPolicies.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.treeListColumn3.FieldName = "AccessLevel";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns2"), resources.GetString("repositoryItemLookUpEdit1.Columns3"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns4"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), resources.GetString("repositoryItemLookUpEdit1.Columns6"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns8"))))});
            this.repositoryItemLookUpEdit1.DisplayMember = "Description";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            this.repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit1_EditValueChanged);
            // 
            // policyAccessDataBindingSource
            // 
            this.policyAccessDataBindingSource.DataSource = typeof(VC_SiteUsers.PolicyAccessData);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboAllPoliciesAccessLevel
            // 
            resources.ApplyResources(this.cboAllPoliciesAccessLevel, "cboAllPoliciesAccessLevel");
            this.cboAllPoliciesAccessLevel.Name = "cboAllPoliciesAccessLevel";
            this.cboAllPoliciesAccessLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAllPoliciesAccessLevel.Properties.Buttons"))))});
            this.cboAllPoliciesAccessLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAllPoliciesAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cboAllPoliciesAccessLevel_SelectedIndexChanged);
            // 
            // btnAddUser
            // 
            resources.ApplyResources(this.btnAddUser, "btnAddUser");
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnRemoveUser
            // 
            resources.ApplyResources(this.btnRemoveUser, "btnRemoveUser");
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // tlUsers
            // 
            this.tlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUserName});
            this.tlUsers.DataSource = this.consoleUserXmlDataBindingSource;
            this.tlUsers.KeyFieldName = "UserName";
            resources.ApplyResources(this.tlUsers, "tlUsers");
            this.tlUsers.Name = "tlUsers";
            this.tlUsers.OptionsBehavior.Editable = false;
            this.tlUsers.OptionsMenu.EnableColumnMenu = false;
            this.tlUsers.OptionsMenu.EnableFooterMenu = false;
            this.tlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlUsers.OptionsView.ShowIndicator = false;
            this.tlUsers.OptionsView.ShowRoot = false;
            this.tlUsers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlUsers_FocusedNodeChanged);
            // 
            // colUserName
            // 
            resources.ApplyResources(this.colUserName, "colUserName");
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            // 
            // consoleUserXmlDataBindingSource
            // 
            this.consoleUserXmlDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Configuration.ConsoleUserXmlData);
            // 
            // VC_SiteUsers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbUserSettings);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.btnRemoveUser);
            this.Controls.Add(this.tlUsers);
            this.Controls.Add(this.labelControl2);
            this.ImageName = "SiteSecurityUsers16";
            this.ImageNameSelected = "SiteSecurityUsers16";
            this.Name = "VC_SiteUsers";
            this.Load += new System.EventHandler(this.VC_SiteUsers_Load);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.tlUsers, 0);
            this.Controls.SetChildIndex(this.btnRemoveUser, 0);
            this.Controls.SetChildIndex(this.btnAddUser, 0);
            this.Controls.SetChildIndex(this.gbUserSettings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUserSettings)).EndInit();
            this.gbUserSettings.ResumeLayout(false);
            this.gbUserSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSiteAccessLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyAccessDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAllPoliciesAccessLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleUserXmlDataBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl gbUserSettings;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cboAllPoliciesAccessLevel;
        private DevExpress.XtraEditors.SimpleButton btnAddUser;
        private DevExpress.XtraEditors.SimpleButton btnRemoveUser;
        private DevExpress.XtraTreeList.TreeList tlUsers;
        private DevExpress.XtraEditors.ComboBoxEdit cboSiteAccessLevel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTreeList.TreeList tlPolicies;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUserName;
        private System.Windows.Forms.BindingSource consoleUserXmlDataBindingSource;
        private System.Windows.Forms.BindingSource policyAccessDataBindingSource;
    }
}
