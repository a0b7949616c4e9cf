namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    partial class PC_NetworkTrafficProtection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_NetworkTrafficProtection));
            this.gbDivider = new System.Windows.Forms.GroupBox();
            this.lblHighPriorityAction = new DevExpress.XtraEditors.LabelControl();
            this.lblMediumPriorityAction = new DevExpress.XtraEditors.LabelControl();
            this.lblLowPriorityAction = new DevExpress.XtraEditors.LabelControl();
            this.lblRules = new DevExpress.XtraEditors.LabelControl();
            this.lblIntrusionActions = new DevExpress.XtraEditors.LabelControl();
            this.cboHighPriorityAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboMediumPriorityAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboLowPriorityAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grdNetworkTrafficProtection = new DevExpress.XtraGrid.GridControl();
            this.snortRuleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvNetowrkTrafficProtection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDefsRuleID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRuleEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdminCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbRuleEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtRule = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.cboPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRule = new DevExpress.XtraEditors.LabelControl();
            this.lblPriority = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.txtCategory = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHighPriorityAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMediumPriorityAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLowPriorityAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNetworkTrafficProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snortRuleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNetowrkTrafficProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRuleEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory.Properties)).BeginInit();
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
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // gbDivider
            // 
            resources.ApplyResources(this.gbDivider, "gbDivider");
            this.gbDivider.Name = "gbDivider";
            this.gbDivider.TabStop = false;
            // 
            // lblHighPriorityAction
            // 
            this.lblHighPriorityAction.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHighPriorityAction.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblHighPriorityAction, "lblHighPriorityAction");
            this.lblHighPriorityAction.Name = "lblHighPriorityAction";
            // 
            // lblMediumPriorityAction
            // 
            this.lblMediumPriorityAction.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblMediumPriorityAction.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblMediumPriorityAction, "lblMediumPriorityAction");
            this.lblMediumPriorityAction.Name = "lblMediumPriorityAction";
            // 
            // lblLowPriorityAction
            // 
            this.lblLowPriorityAction.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLowPriorityAction.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblLowPriorityAction, "lblLowPriorityAction");
            this.lblLowPriorityAction.Name = "lblLowPriorityAction";
            // 
            // lblRules
            // 
            this.lblRules.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRules.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblRules, "lblRules");
            this.lblRules.Name = "lblRules";
            // 
            // lblIntrusionActions
            // 
            this.lblIntrusionActions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblIntrusionActions.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblIntrusionActions, "lblIntrusionActions");
            this.lblIntrusionActions.Name = "lblIntrusionActions";
            // 
            // cboHighPriorityAction
            // 
            resources.ApplyResources(this.cboHighPriorityAction, "cboHighPriorityAction");
            this.cboHighPriorityAction.Name = "cboHighPriorityAction";
            this.cboHighPriorityAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboHighPriorityAction.Properties.Buttons"))))});
            this.cboHighPriorityAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboMediumPriorityAction
            // 
            resources.ApplyResources(this.cboMediumPriorityAction, "cboMediumPriorityAction");
            this.cboMediumPriorityAction.Name = "cboMediumPriorityAction";
            this.cboMediumPriorityAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboMediumPriorityAction.Properties.Buttons"))))});
            this.cboMediumPriorityAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboLowPriorityAction
            // 
            resources.ApplyResources(this.cboLowPriorityAction, "cboLowPriorityAction");
            this.cboLowPriorityAction.Name = "cboLowPriorityAction";
            this.cboLowPriorityAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLowPriorityAction.Properties.Buttons"))))});
            this.cboLowPriorityAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // grdNetworkTrafficProtection
            // 
            this.grdNetworkTrafficProtection.DataSource = this.snortRuleBindingSource;
            resources.ApplyResources(this.grdNetworkTrafficProtection, "grdNetworkTrafficProtection");
            this.grdNetworkTrafficProtection.MainView = this.gvNetowrkTrafficProtection;
            this.grdNetworkTrafficProtection.Name = "grdNetworkTrafficProtection";
            this.grdNetworkTrafficProtection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNetowrkTrafficProtection});
            // 
            // snortRuleBindingSource
            // 
            this.snortRuleBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.SnortRule);
            // 
            // gvNetowrkTrafficProtection
            // 
            this.gvNetowrkTrafficProtection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colDefsRuleID,
            this.colRuleEnabled,
            this.colAdminCreated,
            this.colLevel,
            this.colCategory,
            this.colRule});
            this.gvNetowrkTrafficProtection.GridControl = this.grdNetworkTrafficProtection;
            this.gvNetowrkTrafficProtection.Name = "gvNetowrkTrafficProtection";
            this.gvNetowrkTrafficProtection.OptionsBehavior.Editable = false;
            this.gvNetowrkTrafficProtection.OptionsCustomization.AllowGroup = false;
            this.gvNetowrkTrafficProtection.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvNetowrkTrafficProtection.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvNetowrkTrafficProtection.OptionsNavigation.AutoFocusNewRow = true;
            this.gvNetowrkTrafficProtection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvNetowrkTrafficProtection.OptionsSelection.UseIndicatorForSelection = false;
            this.gvNetowrkTrafficProtection.OptionsView.ColumnAutoWidth = false;
            this.gvNetowrkTrafficProtection.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvNetowrkTrafficProtection.OptionsView.ShowGroupPanel = false;
            this.gvNetowrkTrafficProtection.OptionsView.ShowIndicator = false;
            this.gvNetowrkTrafficProtection.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAllowedWebsites_ShowGridMenu);
            this.gvNetowrkTrafficProtection.EndSorting += new System.EventHandler(this.gvNetowrkTrafficProtection_EndSorting);
            this.gvNetowrkTrafficProtection.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAllowedWebsites_FocusedRowChanged);
            this.gvNetowrkTrafficProtection.OptionsFilter.AllowFilterEditor = false;
            this.gvNetowrkTrafficProtection.OptionsFind.AllowFindPanel = false;
            this.gvNetowrkTrafficProtection.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colDefsRuleID
            // 
            resources.ApplyResources(this.colDefsRuleID, "colDefsRuleID");
            this.colDefsRuleID.FieldName = "DefsRuleID";
            this.colDefsRuleID.Name = "colDefsRuleID";
            this.colDefsRuleID.OptionsColumn.AllowEdit = false;
            this.colDefsRuleID.OptionsColumn.AllowFocus = false;
            // 
            // colRuleEnabled
            // 
            resources.ApplyResources(this.colRuleEnabled, "colRuleEnabled");
            this.colRuleEnabled.FieldName = "RuleEnabled";
            this.colRuleEnabled.Name = "colRuleEnabled";
            // 
            // colCategory
            // 
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            // 
            // colRule
            // 
            resources.ApplyResources(this.colRule, "colRule");
            this.colRule.FieldName = "Rule";
            this.colRule.Name = "colRule";
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            // 
            // colAdminCreated
            // 
            resources.ApplyResources(this.colAdminCreated, "colAdminCreated");
            this.colAdminCreated.FieldName = "AdminCreated";
            this.colAdminCreated.Name = "colAdminCreated";
            // 
            // colLevel
            // 
            resources.ApplyResources(this.colLevel, "colLevel");
            this.colLevel.FieldName = "Level";
            this.colLevel.Name = "colLevel";
            // 
            // cbRuleEnabled
            // 
            resources.ApplyResources(this.cbRuleEnabled, "cbRuleEnabled");
            this.cbRuleEnabled.Name = "cbRuleEnabled";
            this.cbRuleEnabled.Properties.Caption = resources.GetString("cbRuleEnabled.Properties.Caption");
            this.cbRuleEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // txtRule
            // 
            resources.ApplyResources(this.txtRule, "txtRule");
            this.txtRule.Name = "txtRule";
            this.txtRule.Properties.MaxLength = 1000;
            this.txtRule.EditValueChanged += new System.EventHandler(this.txtRule_EditValueChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cboPriority
            // 
            resources.ApplyResources(this.cboPriority, "cboPriority");
            this.cboPriority.Name = "cboPriority";
            this.cboPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPriority.Properties.Buttons"))))});
            this.cboPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPriority.SelectedIndexChanged += new System.EventHandler(this.cboPriority_SelectedIndexChanged);
            // 
            // lblRule
            // 
            resources.ApplyResources(this.lblRule, "lblRule");
            this.lblRule.Name = "lblRule";
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // txtCategory
            // 
            resources.ApplyResources(this.txtCategory, "txtCategory");
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Properties.MaxLength = 50;
            this.txtCategory.EditValueChanged += new System.EventHandler(this.txtCategory_EditValueChanged);
            // 
            // PC_NetworkTrafficProtection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblRule);
            this.Controls.Add(this.cboPriority);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtRule);
            this.Controls.Add(this.cbRuleEnabled);
            this.Controls.Add(this.grdNetworkTrafficProtection);
            this.Controls.Add(this.lblIntrusionActions);
            this.Controls.Add(this.cboLowPriorityAction);
            this.Controls.Add(this.cboMediumPriorityAction);
            this.Controls.Add(this.cboHighPriorityAction);
            this.Controls.Add(this.lblRules);
            this.Controls.Add(this.lblLowPriorityAction);
            this.Controls.Add(this.lblMediumPriorityAction);
            this.Controls.Add(this.lblHighPriorityAction);
            this.Controls.Add(this.gbDivider);
            this.ImageName = "NetworkTrafficProtection16";
            this.ImageNameSelected = "NetworkTrafficProtection16";
            this.Name = "PC_NetworkTrafficProtection";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_NetworkTrafficProtection_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_NetworkTrafficProtection_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.gbDivider, 0);
            this.Controls.SetChildIndex(this.lblHighPriorityAction, 0);
            this.Controls.SetChildIndex(this.lblMediumPriorityAction, 0);
            this.Controls.SetChildIndex(this.lblLowPriorityAction, 0);
            this.Controls.SetChildIndex(this.lblRules, 0);
            this.Controls.SetChildIndex(this.cboHighPriorityAction, 0);
            this.Controls.SetChildIndex(this.cboMediumPriorityAction, 0);
            this.Controls.SetChildIndex(this.cboLowPriorityAction, 0);
            this.Controls.SetChildIndex(this.lblIntrusionActions, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.grdNetworkTrafficProtection, 0);
            this.Controls.SetChildIndex(this.cbRuleEnabled, 0);
            this.Controls.SetChildIndex(this.txtRule, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.cboPriority, 0);
            this.Controls.SetChildIndex(this.lblRule, 0);
            this.Controls.SetChildIndex(this.lblPriority, 0);
            this.Controls.SetChildIndex(this.lblCategory, 0);
            this.Controls.SetChildIndex(this.txtCategory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHighPriorityAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMediumPriorityAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLowPriorityAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNetworkTrafficProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snortRuleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNetowrkTrafficProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRuleEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbDivider;
        private DevExpress.XtraEditors.LabelControl lblHighPriorityAction;
        private DevExpress.XtraEditors.LabelControl lblMediumPriorityAction;
        private DevExpress.XtraEditors.LabelControl lblLowPriorityAction;
        private DevExpress.XtraEditors.LabelControl lblRules;
        private DevExpress.XtraEditors.LabelControl lblIntrusionActions;
        private DevExpress.XtraEditors.ComboBoxEdit cboHighPriorityAction;
        private DevExpress.XtraEditors.ComboBoxEdit cboMediumPriorityAction;
        private DevExpress.XtraEditors.ComboBoxEdit cboLowPriorityAction;
        private DevExpress.XtraGrid.GridControl grdNetworkTrafficProtection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNetowrkTrafficProtection;
        private DevExpress.XtraEditors.CheckEdit cbRuleEnabled;
        private System.Windows.Forms.BindingSource snortRuleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRuleEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colRule;
        private DevExpress.XtraEditors.TextEdit txtRule;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.ComboBoxEdit cboPriority;
        private DevExpress.XtraEditors.LabelControl lblRule;
        private DevExpress.XtraEditors.LabelControl lblPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.TextEdit txtCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colAdminCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colDefsRuleID;
    }
}
