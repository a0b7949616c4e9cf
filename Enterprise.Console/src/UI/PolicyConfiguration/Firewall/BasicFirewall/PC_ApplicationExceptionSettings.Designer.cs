namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
    partial class PC_ApplicationExceptionSettings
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_ApplicationExceptionSettings));
            this.lblApplicationExceptions = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboNotTrustedInbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cboNotTrustedOutbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTrustedInbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTrustedOutbound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.grdApplicationExceptions = new DevExpress.XtraGrid.GridControl();
            this.applicationExceptionXmlDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvAppExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDefaultRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRuleFromDefs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedInbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedOutbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedInbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedOutbound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdApplicationExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationExceptionXmlDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAppExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // lblApplicationExceptions
            // 
            resources.ApplyResources(this.lblApplicationExceptions, "lblApplicationExceptions");
            this.lblApplicationExceptions.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblApplicationExceptions.Appearance.Options.UseFont = true;
            this.lblApplicationExceptions.Name = "lblApplicationExceptions";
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
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Properties.AccessibleDescription = resources.GetString("txtFilePath.Properties.AccessibleDescription");
            this.txtFilePath.Properties.AccessibleName = resources.GetString("txtFilePath.Properties.AccessibleName");
            this.txtFilePath.Properties.AutoHeight = ((bool)(resources.GetObject("txtFilePath.Properties.AutoHeight")));
            this.txtFilePath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFilePath.Properties.Mask.AutoComplete")));
            this.txtFilePath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.BeepOnError")));
            this.txtFilePath.Properties.Mask.EditMask = resources.GetString("txtFilePath.Properties.Mask.EditMask");
            this.txtFilePath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.IgnoreMaskBlank")));
            this.txtFilePath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFilePath.Properties.Mask.MaskType")));
            this.txtFilePath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFilePath.Properties.Mask.PlaceHolder")));
            this.txtFilePath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.SaveLiteral")));
            this.txtFilePath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.ShowPlaceHolders")));
            this.txtFilePath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFilePath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFilePath.Properties.MaxLength = 255;
            this.txtFilePath.Properties.NullValuePrompt = resources.GetString("txtFilePath.Properties.NullValuePrompt");
            this.txtFilePath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFilePath.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            this.txtFilePath.Leave += new System.EventHandler(this.txtFilePath_Leave);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.AccessibleDescription = resources.GetString("txtDescription.Properties.AccessibleDescription");
            this.txtDescription.Properties.AccessibleName = resources.GetString("txtDescription.Properties.AccessibleName");
            this.txtDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtDescription.Properties.AutoHeight")));
            this.txtDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDescription.Properties.Mask.AutoComplete")));
            this.txtDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDescription.Properties.Mask.BeepOnError")));
            this.txtDescription.Properties.Mask.EditMask = resources.GetString("txtDescription.Properties.Mask.EditMask");
            this.txtDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDescription.Properties.Mask.MaskType")));
            this.txtDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDescription.Properties.Mask.PlaceHolder")));
            this.txtDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDescription.Properties.Mask.SaveLiteral")));
            this.txtDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDescription.Properties.MaxLength = 255;
            this.txtDescription.Properties.NullValuePrompt = resources.GetString("txtDescription.Properties.NullValuePrompt");
            this.txtDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDescription.Properties.NullValuePromptShowForEmptyValue")));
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
            this.cboNotTrustedInbound.Properties.AccessibleDescription = resources.GetString("cboNotTrustedInbound.Properties.AccessibleDescription");
            this.cboNotTrustedInbound.Properties.AccessibleName = resources.GetString("cboNotTrustedInbound.Properties.AccessibleName");
            this.cboNotTrustedInbound.Properties.AutoHeight = ((bool)(resources.GetObject("cboNotTrustedInbound.Properties.AutoHeight")));
            this.cboNotTrustedInbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboNotTrustedInbound.Properties.Buttons"))))});
            this.cboNotTrustedInbound.Properties.NullValuePrompt = resources.GetString("cboNotTrustedInbound.Properties.NullValuePrompt");
            this.cboNotTrustedInbound.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboNotTrustedInbound.Properties.NullValuePromptShowForEmptyValue")));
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
            this.cboNotTrustedOutbound.Properties.AccessibleDescription = resources.GetString("cboNotTrustedOutbound.Properties.AccessibleDescription");
            this.cboNotTrustedOutbound.Properties.AccessibleName = resources.GetString("cboNotTrustedOutbound.Properties.AccessibleName");
            this.cboNotTrustedOutbound.Properties.AutoHeight = ((bool)(resources.GetObject("cboNotTrustedOutbound.Properties.AutoHeight")));
            this.cboNotTrustedOutbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboNotTrustedOutbound.Properties.Buttons"))))});
            this.cboNotTrustedOutbound.Properties.NullValuePrompt = resources.GetString("cboNotTrustedOutbound.Properties.NullValuePrompt");
            this.cboNotTrustedOutbound.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboNotTrustedOutbound.Properties.NullValuePromptShowForEmptyValue")));
            this.cboNotTrustedOutbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboNotTrustedOutbound.SelectedIndexChanged += new System.EventHandler(this.cboNotTrustedOutbound_SelectedIndexChanged);
            // 
            // cboTrustedInbound
            // 
            resources.ApplyResources(this.cboTrustedInbound, "cboTrustedInbound");
            this.cboTrustedInbound.Name = "cboTrustedInbound";
            this.cboTrustedInbound.Properties.AccessibleDescription = resources.GetString("cboTrustedInbound.Properties.AccessibleDescription");
            this.cboTrustedInbound.Properties.AccessibleName = resources.GetString("cboTrustedInbound.Properties.AccessibleName");
            this.cboTrustedInbound.Properties.AutoHeight = ((bool)(resources.GetObject("cboTrustedInbound.Properties.AutoHeight")));
            this.cboTrustedInbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTrustedInbound.Properties.Buttons"))))});
            this.cboTrustedInbound.Properties.NullValuePrompt = resources.GetString("cboTrustedInbound.Properties.NullValuePrompt");
            this.cboTrustedInbound.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboTrustedInbound.Properties.NullValuePromptShowForEmptyValue")));
            this.cboTrustedInbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTrustedInbound.SelectedIndexChanged += new System.EventHandler(this.cboTrustedInbound_SelectedIndexChanged);
            // 
            // cboTrustedOutbound
            // 
            resources.ApplyResources(this.cboTrustedOutbound, "cboTrustedOutbound");
            this.cboTrustedOutbound.Name = "cboTrustedOutbound";
            this.cboTrustedOutbound.Properties.AccessibleDescription = resources.GetString("cboTrustedOutbound.Properties.AccessibleDescription");
            this.cboTrustedOutbound.Properties.AccessibleName = resources.GetString("cboTrustedOutbound.Properties.AccessibleName");
            this.cboTrustedOutbound.Properties.AutoHeight = ((bool)(resources.GetObject("cboTrustedOutbound.Properties.AutoHeight")));
            this.cboTrustedOutbound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTrustedOutbound.Properties.Buttons"))))});
            this.cboTrustedOutbound.Properties.NullValuePrompt = resources.GetString("cboTrustedOutbound.Properties.NullValuePrompt");
            this.cboTrustedOutbound.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboTrustedOutbound.Properties.NullValuePromptShowForEmptyValue")));
            this.cboTrustedOutbound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTrustedOutbound.SelectedIndexChanged += new System.EventHandler(this.cboTrustedOutbound_SelectedIndexChanged);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // grdApplicationExceptions
            // 
            resources.ApplyResources(this.grdApplicationExceptions, "grdApplicationExceptions");
            this.grdApplicationExceptions.DataSource = this.applicationExceptionXmlDataBindingSource;
            this.grdApplicationExceptions.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdApplicationExceptions.EmbeddedNavigator.AccessibleDescription");
            this.grdApplicationExceptions.EmbeddedNavigator.AccessibleName = resources.GetString("grdApplicationExceptions.EmbeddedNavigator.AccessibleName");
            this.grdApplicationExceptions.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdApplicationExceptions.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.Anchor")));
            this.grdApplicationExceptions.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.BackgroundImage")));
            this.grdApplicationExceptions.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdApplicationExceptions.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.ImeMode")));
            this.grdApplicationExceptions.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.TextLocation")));
            this.grdApplicationExceptions.EmbeddedNavigator.ToolTip = resources.GetString("grdApplicationExceptions.EmbeddedNavigator.ToolTip");
            this.grdApplicationExceptions.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdApplicationExceptions.EmbeddedNavigator.ToolTipIconType")));
            this.grdApplicationExceptions.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdApplicationExceptions.EmbeddedNavigator.ToolTipTitle");
            this.grdApplicationExceptions.MainView = this.gvAppExceptions;
            this.grdApplicationExceptions.Name = "grdApplicationExceptions";
            this.grdApplicationExceptions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.grdApplicationExceptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAppExceptions});
            // 
            // applicationExceptionXmlDataBindingSource
            // 
            this.applicationExceptionXmlDataBindingSource.DataSource = typeof(Enterprise.Arsenal.ApplicationExceptionXmlData);
            // 
            // gvAppExceptions
            // 
            resources.ApplyResources(this.gvAppExceptions, "gvAppExceptions");
            this.gvAppExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colDescription,
            this.colApplicationName,
            this.colApplicationPath,
            this.colTrustedInboundAction,
            this.colTrustedOutboundAction,
            this.colNotTrustedInboundAction,
            this.colNotTrustedOutboundAction,
            this.colIsDefaultRule,
            this.colIsRuleFromDefs});
            this.gvAppExceptions.GridControl = this.grdApplicationExceptions;
            this.gvAppExceptions.Name = "gvAppExceptions";
            this.gvAppExceptions.OptionsBehavior.Editable = false;
            this.gvAppExceptions.OptionsCustomization.AllowGroup = false;
            this.gvAppExceptions.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAppExceptions.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvAppExceptions.OptionsNavigation.AutoFocusNewRow = true;
            this.gvAppExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAppExceptions.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAppExceptions.OptionsView.ColumnAutoWidth = false;
            this.gvAppExceptions.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvAppExceptions.OptionsView.ShowGroupPanel = false;
            this.gvAppExceptions.OptionsView.ShowIndicator = false;
            this.gvAppExceptions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIsDefaultRule, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvAppExceptions.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAppExceptions_ShowGridMenu);
            this.gvAppExceptions.EndSorting += new System.EventHandler(this.gvAppExceptions_EndSorting);
            this.gvAppExceptions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gvAppExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvAppExceptions.OptionsFind.AllowFindPanel = false;
            this.gvAppExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colApplicationName
            // 
            resources.ApplyResources(this.colApplicationName, "colApplicationName");
            this.colApplicationName.FieldName = "ApplicationName";
            this.colApplicationName.Name = "colApplicationName";
            // 
            // colApplicationPath
            // 
            resources.ApplyResources(this.colApplicationPath, "colApplicationPath");
            this.colApplicationPath.FieldName = "ApplicationPath";
            this.colApplicationPath.Name = "colApplicationPath";
            // 
            // colTrustedInboundAction
            // 
            resources.ApplyResources(this.colTrustedInboundAction, "colTrustedInboundAction");
            this.colTrustedInboundAction.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colTrustedInboundAction.FieldName = "TrustedInboundAction";
            this.colTrustedInboundAction.Name = "colTrustedInboundAction";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns7"), resources.GetString("repositoryItemLookUpEdit1.Columns8"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns10"))), resources.GetString("repositoryItemLookUpEdit1.Columns11"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns13"))))});
            this.repositoryItemLookUpEdit1.DisplayMember = "Description";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ReadOnly = true;
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            // 
            // colTrustedOutboundAction
            // 
            resources.ApplyResources(this.colTrustedOutboundAction, "colTrustedOutboundAction");
            this.colTrustedOutboundAction.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colTrustedOutboundAction.FieldName = "TrustedOutboundAction";
            this.colTrustedOutboundAction.Name = "colTrustedOutboundAction";
            // 
            // colNotTrustedInboundAction
            // 
            resources.ApplyResources(this.colNotTrustedInboundAction, "colNotTrustedInboundAction");
            this.colNotTrustedInboundAction.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colNotTrustedInboundAction.FieldName = "NotTrustedInboundAction";
            this.colNotTrustedInboundAction.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colNotTrustedInboundAction.Name = "colNotTrustedInboundAction";
            // 
            // colNotTrustedOutboundAction
            // 
            resources.ApplyResources(this.colNotTrustedOutboundAction, "colNotTrustedOutboundAction");
            this.colNotTrustedOutboundAction.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colNotTrustedOutboundAction.FieldName = "NotTrustedOutboundAction";
            this.colNotTrustedOutboundAction.Name = "colNotTrustedOutboundAction";
            // 
            // colIsDefaultRule
            // 
            resources.ApplyResources(this.colIsDefaultRule, "colIsDefaultRule");
            this.colIsDefaultRule.FieldName = "IsDefaultRule";
            this.colIsDefaultRule.Name = "colIsDefaultRule";
            // 
            // colIsRuleFromDefs
            // 
            resources.ApplyResources(this.colIsRuleFromDefs, "colIsRuleFromDefs");
            this.colIsRuleFromDefs.FieldName = "IsRuleFromDefs";
            this.colIsRuleFromDefs.Name = "colIsRuleFromDefs";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.AccessibleDescription = resources.GetString("txtName.Properties.AccessibleDescription");
            this.txtName.Properties.AccessibleName = resources.GetString("txtName.Properties.AccessibleName");
            this.txtName.Properties.AutoHeight = ((bool)(resources.GetObject("txtName.Properties.AutoHeight")));
            this.txtName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtName.Properties.Mask.AutoComplete")));
            this.txtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtName.Properties.Mask.BeepOnError")));
            this.txtName.Properties.Mask.EditMask = resources.GetString("txtName.Properties.Mask.EditMask");
            this.txtName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtName.Properties.Mask.IgnoreMaskBlank")));
            this.txtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtName.Properties.Mask.MaskType")));
            this.txtName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtName.Properties.Mask.PlaceHolder")));
            this.txtName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtName.Properties.Mask.SaveLiteral")));
            this.txtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtName.Properties.Mask.ShowPlaceHolders")));
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtName.Properties.MaxLength = 255;
            this.txtName.Properties.NullValuePrompt = resources.GetString("txtName.Properties.NullValuePrompt");
            this.txtName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // PC_ApplicationExceptionSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.grdApplicationExceptions);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.cboTrustedOutbound);
            this.Controls.Add(this.cboTrustedInbound);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cboNotTrustedOutbound);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cboNotTrustedInbound);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblApplicationExceptions);
            this.ImageName = "ApplicationExceptions16";
            this.ImageNameSelected = "ApplicationExceptions16";
            this.Name = "PC_ApplicationExceptionSettings";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_ApplicationExceptionSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_ApplicationExceptionSettings_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblApplicationExceptions, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.cboNotTrustedInbound, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.cboNotTrustedOutbound, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.cboTrustedInbound, 0);
            this.Controls.SetChildIndex(this.cboTrustedOutbound, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.grdApplicationExceptions, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedInbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNotTrustedOutbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedInbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrustedOutbound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdApplicationExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationExceptionXmlDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAppExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblApplicationExceptions;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtFilePath;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cboNotTrustedInbound;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cboNotTrustedOutbound;
        private DevExpress.XtraEditors.ComboBoxEdit cboTrustedInbound;
        private DevExpress.XtraEditors.ComboBoxEdit cboTrustedOutbound;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraGrid.GridControl grdApplicationExceptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAppExceptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationName;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationPath;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedOutboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedOutboundAction;
        private System.Windows.Forms.BindingSource applicationExceptionXmlDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDefaultRule;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRuleFromDefs;
    }
}
