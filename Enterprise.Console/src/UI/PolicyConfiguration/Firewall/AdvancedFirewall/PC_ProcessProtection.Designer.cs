namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    partial class PC_ProcessProtection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_ProcessProtection));
            this.lblCodeInjection = new DevExpress.XtraEditors.LabelControl();
            this.seperatorLine = new System.Windows.Forms.GroupBox();
            this.lblAllowedInjectors = new DevExpress.XtraEditors.LabelControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.grdProcessProtection = new DevExpress.XtraGrid.GridControl();
            this.gvProcessProtection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInjectorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInjectorFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.lblPath = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.cboUnkownInjectorAction = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProcessProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnkownInjectorAction.Properties)).BeginInit();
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
            // lblCodeInjection
            // 
            resources.ApplyResources(this.lblCodeInjection, "lblCodeInjection");
            this.lblCodeInjection.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCodeInjection.Appearance.Options.UseFont = true;
            this.lblCodeInjection.Name = "lblCodeInjection";
            // 
            // seperatorLine
            // 
            resources.ApplyResources(this.seperatorLine, "seperatorLine");
            this.seperatorLine.Name = "seperatorLine";
            this.seperatorLine.TabStop = false;
            // 
            // lblAllowedInjectors
            // 
            resources.ApplyResources(this.lblAllowedInjectors, "lblAllowedInjectors");
            this.lblAllowedInjectors.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAllowedInjectors.Appearance.Options.UseFont = true;
            this.lblAllowedInjectors.Name = "lblAllowedInjectors";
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // grdProcessProtection
            // 
            resources.ApplyResources(this.grdProcessProtection, "grdProcessProtection");
            this.grdProcessProtection.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdProcessProtection.EmbeddedNavigator.AccessibleDescription");
            this.grdProcessProtection.EmbeddedNavigator.AccessibleName = resources.GetString("grdProcessProtection.EmbeddedNavigator.AccessibleName");
            this.grdProcessProtection.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdProcessProtection.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.Anchor")));
            this.grdProcessProtection.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.BackgroundImage")));
            this.grdProcessProtection.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdProcessProtection.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.ImeMode")));
            this.grdProcessProtection.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.TextLocation")));
            this.grdProcessProtection.EmbeddedNavigator.ToolTip = resources.GetString("grdProcessProtection.EmbeddedNavigator.ToolTip");
            this.grdProcessProtection.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdProcessProtection.EmbeddedNavigator.ToolTipIconType")));
            this.grdProcessProtection.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdProcessProtection.EmbeddedNavigator.ToolTipTitle");
            this.grdProcessProtection.MainView = this.gvProcessProtection;
            this.grdProcessProtection.Name = "grdProcessProtection";
            this.grdProcessProtection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.grdProcessProtection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProcessProtection});
            // 
            // gvProcessProtection
            // 
            resources.ApplyResources(this.gvProcessProtection, "gvProcessProtection");
            this.gvProcessProtection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colInjectorName,
            this.colInjectorFilePath});
            this.gvProcessProtection.GridControl = this.grdProcessProtection;
            this.gvProcessProtection.Name = "gvProcessProtection";
            this.gvProcessProtection.OptionsBehavior.Editable = false;
            this.gvProcessProtection.OptionsCustomization.AllowGroup = false;
            this.gvProcessProtection.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvProcessProtection.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvProcessProtection.OptionsNavigation.AutoFocusNewRow = true;
            this.gvProcessProtection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvProcessProtection.OptionsSelection.UseIndicatorForSelection = false;
            this.gvProcessProtection.OptionsView.ColumnAutoWidth = false;
            this.gvProcessProtection.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvProcessProtection.OptionsView.ShowGroupPanel = false;
            this.gvProcessProtection.OptionsView.ShowIndicator = false;
            this.gvProcessProtection.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvProcessProtection_ShowGridMenu);
            this.gvProcessProtection.EndSorting += new System.EventHandler(this.gvProcessProtection_EndSorting);
            this.gvProcessProtection.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gvProcessProtection.OptionsFilter.AllowFilterEditor = false;
            this.gvProcessProtection.OptionsFind.AllowFindPanel = false;
            this.gvProcessProtection.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            // 
            // colInjectorName
            // 
            resources.ApplyResources(this.colInjectorName, "colInjectorName");
            this.colInjectorName.FieldName = "InjectorName";
            this.colInjectorName.Name = "colInjectorName";
            // 
            // colInjectorFilePath
            // 
            resources.ApplyResources(this.colInjectorFilePath, "colInjectorFilePath");
            this.colInjectorFilePath.FieldName = "InjectorFilePath";
            this.colInjectorFilePath.Name = "colInjectorFilePath";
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
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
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
            // cboUnkownInjectorAction
            // 
            resources.ApplyResources(this.cboUnkownInjectorAction, "cboUnkownInjectorAction");
            this.cboUnkownInjectorAction.Name = "cboUnkownInjectorAction";
            this.cboUnkownInjectorAction.Properties.AccessibleDescription = resources.GetString("cboUnkownInjectorAction.Properties.AccessibleDescription");
            this.cboUnkownInjectorAction.Properties.AccessibleName = resources.GetString("cboUnkownInjectorAction.Properties.AccessibleName");
            this.cboUnkownInjectorAction.Properties.AutoHeight = ((bool)(resources.GetObject("cboUnkownInjectorAction.Properties.AutoHeight")));
            this.cboUnkownInjectorAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboUnkownInjectorAction.Properties.Buttons"))))});
            this.cboUnkownInjectorAction.Properties.NullValuePrompt = resources.GetString("cboUnkownInjectorAction.Properties.NullValuePrompt");
            this.cboUnkownInjectorAction.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboUnkownInjectorAction.Properties.NullValuePromptShowForEmptyValue")));
            this.cboUnkownInjectorAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // PC_ProcessProtection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboUnkownInjectorAction);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.grdProcessProtection);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblCodeInjection);
            this.Controls.Add(this.seperatorLine);
            this.Controls.Add(this.lblAllowedInjectors);
            this.ImageName = "ProcessProtection16";
            this.ImageNameSelected = "ProcessProtection16";
            this.Name = "PC_ProcessProtection";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_ProcessProtection_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_ProcessProtection_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.lblAllowedInjectors, 0);
            this.Controls.SetChildIndex(this.seperatorLine, 0);
            this.Controls.SetChildIndex(this.lblCodeInjection, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.grdProcessProtection, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.lblPath, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.cboUnkownInjectorAction, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcessProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProcessProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnkownInjectorAction.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCodeInjection;
        private System.Windows.Forms.GroupBox seperatorLine;
        private DevExpress.XtraEditors.LabelControl lblAllowedInjectors;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraGrid.GridControl grdProcessProtection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProcessProtection;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.LabelControl lblPath;
        private DevExpress.XtraEditors.TextEdit txtFilePath;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colInjectorName;
        private DevExpress.XtraGrid.Columns.GridColumn colInjectorFilePath;
        private DevExpress.XtraEditors.ComboBoxEdit cboUnkownInjectorAction;
    }
}
