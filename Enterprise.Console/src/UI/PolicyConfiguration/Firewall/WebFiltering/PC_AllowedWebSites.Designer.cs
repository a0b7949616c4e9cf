namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering
{
    partial class PC_AllowedWebSites
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AllowedWebSites));
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbFilterForeignCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterSessionCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterPersistentCookies = new DevExpress.XtraEditors.CheckEdit();
            this.cbFilterTraceLocation = new DevExpress.XtraEditors.CheckEdit();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbUseRegex = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.grdAllowedWebsites = new DevExpress.XtraGrid.GridControl();
            this.gvAllowedWebsites = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUseRegex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterPersistentCookies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterSessionCookies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterForeignCookies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterTraceLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterForeignCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterSessionCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterPersistentCookies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterTraceLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRegex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllowedWebsites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedWebsites)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pb32x32.Properties.Appearance.GradientMode")));
            this.pb32x32.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pb32x32.Properties.Appearance.Image")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.DisabledImage")));
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            this.lblPageTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPageTitle.Appearance.GradientMode")));
            this.lblPageTitle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.HoverImage")));
            this.lblPageTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.Image")));
            this.lblPageTitle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.PressedImage")));
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.DisabledImage")));
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl5.Appearance.GradientMode")));
            this.labelControl5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.HoverImage")));
            this.labelControl5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.Image")));
            this.labelControl5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl5.Appearance.PressedImage")));
            this.labelControl5.Name = "labelControl5";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbFilterForeignCookies
            // 
            resources.ApplyResources(this.cbFilterForeignCookies, "cbFilterForeignCookies");
            this.cbFilterForeignCookies.Name = "cbFilterForeignCookies";
            this.cbFilterForeignCookies.Properties.AccessibleDescription = resources.GetString("cbFilterForeignCookies.Properties.AccessibleDescription");
            this.cbFilterForeignCookies.Properties.AccessibleName = resources.GetString("cbFilterForeignCookies.Properties.AccessibleName");
            this.cbFilterForeignCookies.Properties.AutoHeight = ((bool)(resources.GetObject("cbFilterForeignCookies.Properties.AutoHeight")));
            this.cbFilterForeignCookies.Properties.Caption = resources.GetString("cbFilterForeignCookies.Properties.Caption");
            this.cbFilterForeignCookies.Properties.DisplayValueChecked = resources.GetString("cbFilterForeignCookies.Properties.DisplayValueChecked");
            this.cbFilterForeignCookies.Properties.DisplayValueGrayed = resources.GetString("cbFilterForeignCookies.Properties.DisplayValueGrayed");
            this.cbFilterForeignCookies.Properties.DisplayValueUnchecked = resources.GetString("cbFilterForeignCookies.Properties.DisplayValueUnchecked");
            this.cbFilterForeignCookies.CheckedChanged += new System.EventHandler(this.cbFilterForeignCookies_CheckedChanged);
            // 
            // cbFilterSessionCookies
            // 
            resources.ApplyResources(this.cbFilterSessionCookies, "cbFilterSessionCookies");
            this.cbFilterSessionCookies.Name = "cbFilterSessionCookies";
            this.cbFilterSessionCookies.Properties.AccessibleDescription = resources.GetString("cbFilterSessionCookies.Properties.AccessibleDescription");
            this.cbFilterSessionCookies.Properties.AccessibleName = resources.GetString("cbFilterSessionCookies.Properties.AccessibleName");
            this.cbFilterSessionCookies.Properties.AutoHeight = ((bool)(resources.GetObject("cbFilterSessionCookies.Properties.AutoHeight")));
            this.cbFilterSessionCookies.Properties.Caption = resources.GetString("cbFilterSessionCookies.Properties.Caption");
            this.cbFilterSessionCookies.Properties.DisplayValueChecked = resources.GetString("cbFilterSessionCookies.Properties.DisplayValueChecked");
            this.cbFilterSessionCookies.Properties.DisplayValueGrayed = resources.GetString("cbFilterSessionCookies.Properties.DisplayValueGrayed");
            this.cbFilterSessionCookies.Properties.DisplayValueUnchecked = resources.GetString("cbFilterSessionCookies.Properties.DisplayValueUnchecked");
            this.cbFilterSessionCookies.CheckedChanged += new System.EventHandler(this.cbFilterSessionCookies_CheckedChanged);
            // 
            // cbFilterPersistentCookies
            // 
            resources.ApplyResources(this.cbFilterPersistentCookies, "cbFilterPersistentCookies");
            this.cbFilterPersistentCookies.Name = "cbFilterPersistentCookies";
            this.cbFilterPersistentCookies.Properties.AccessibleDescription = resources.GetString("cbFilterPersistentCookies.Properties.AccessibleDescription");
            this.cbFilterPersistentCookies.Properties.AccessibleName = resources.GetString("cbFilterPersistentCookies.Properties.AccessibleName");
            this.cbFilterPersistentCookies.Properties.AutoHeight = ((bool)(resources.GetObject("cbFilterPersistentCookies.Properties.AutoHeight")));
            this.cbFilterPersistentCookies.Properties.Caption = resources.GetString("cbFilterPersistentCookies.Properties.Caption");
            this.cbFilterPersistentCookies.Properties.DisplayValueChecked = resources.GetString("cbFilterPersistentCookies.Properties.DisplayValueChecked");
            this.cbFilterPersistentCookies.Properties.DisplayValueGrayed = resources.GetString("cbFilterPersistentCookies.Properties.DisplayValueGrayed");
            this.cbFilterPersistentCookies.Properties.DisplayValueUnchecked = resources.GetString("cbFilterPersistentCookies.Properties.DisplayValueUnchecked");
            this.cbFilterPersistentCookies.CheckedChanged += new System.EventHandler(this.cbFilterPersistentCookies_CheckedChanged);
            // 
            // cbFilterTraceLocation
            // 
            resources.ApplyResources(this.cbFilterTraceLocation, "cbFilterTraceLocation");
            this.cbFilterTraceLocation.Name = "cbFilterTraceLocation";
            this.cbFilterTraceLocation.Properties.AccessibleDescription = resources.GetString("cbFilterTraceLocation.Properties.AccessibleDescription");
            this.cbFilterTraceLocation.Properties.AccessibleName = resources.GetString("cbFilterTraceLocation.Properties.AccessibleName");
            this.cbFilterTraceLocation.Properties.AutoHeight = ((bool)(resources.GetObject("cbFilterTraceLocation.Properties.AutoHeight")));
            this.cbFilterTraceLocation.Properties.Caption = resources.GetString("cbFilterTraceLocation.Properties.Caption");
            this.cbFilterTraceLocation.Properties.DisplayValueChecked = resources.GetString("cbFilterTraceLocation.Properties.DisplayValueChecked");
            this.cbFilterTraceLocation.Properties.DisplayValueGrayed = resources.GetString("cbFilterTraceLocation.Properties.DisplayValueGrayed");
            this.cbFilterTraceLocation.Properties.DisplayValueUnchecked = resources.GetString("cbFilterTraceLocation.Properties.DisplayValueUnchecked");
            this.cbFilterTraceLocation.CheckedChanged += new System.EventHandler(this.cbFilterTraceLocation_CheckedChanged);
            // 
            // txtURL
            // 
            resources.ApplyResources(this.txtURL, "txtURL");
            this.txtURL.Name = "txtURL";
            this.txtURL.Properties.AccessibleDescription = resources.GetString("txtURL.Properties.AccessibleDescription");
            this.txtURL.Properties.AccessibleName = resources.GetString("txtURL.Properties.AccessibleName");
            this.txtURL.Properties.AutoHeight = ((bool)(resources.GetObject("txtURL.Properties.AutoHeight")));
            this.txtURL.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtURL.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtURL.Properties.Mask.AutoComplete")));
            this.txtURL.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtURL.Properties.Mask.BeepOnError")));
            this.txtURL.Properties.Mask.EditMask = resources.GetString("txtURL.Properties.Mask.EditMask");
            this.txtURL.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtURL.Properties.Mask.IgnoreMaskBlank")));
            this.txtURL.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtURL.Properties.Mask.MaskType")));
            this.txtURL.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtURL.Properties.Mask.PlaceHolder")));
            this.txtURL.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtURL.Properties.Mask.SaveLiteral")));
            this.txtURL.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtURL.Properties.Mask.ShowPlaceHolders")));
            this.txtURL.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtURL.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtURL.Properties.MaxLength = 255;
            this.txtURL.Properties.NullValuePrompt = resources.GetString("txtURL.Properties.NullValuePrompt");
            this.txtURL.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtURL.Properties.NullValuePromptShowForEmptyValue")));
            this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
            this.txtURL.Leave += new System.EventHandler(this.txtURL_Leave);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cbUseRegex
            // 
            resources.ApplyResources(this.cbUseRegex, "cbUseRegex");
            this.cbUseRegex.Name = "cbUseRegex";
            this.cbUseRegex.Properties.AccessibleDescription = resources.GetString("cbUseRegex.Properties.AccessibleDescription");
            this.cbUseRegex.Properties.AccessibleName = resources.GetString("cbUseRegex.Properties.AccessibleName");
            this.cbUseRegex.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseRegex.Properties.AutoHeight")));
            this.cbUseRegex.Properties.Caption = resources.GetString("cbUseRegex.Properties.Caption");
            this.cbUseRegex.Properties.DisplayValueChecked = resources.GetString("cbUseRegex.Properties.DisplayValueChecked");
            this.cbUseRegex.Properties.DisplayValueGrayed = resources.GetString("cbUseRegex.Properties.DisplayValueGrayed");
            this.cbUseRegex.Properties.DisplayValueUnchecked = resources.GetString("cbUseRegex.Properties.DisplayValueUnchecked");
            this.cbUseRegex.CheckedChanged += new System.EventHandler(this.cbUseRegex_CheckedChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.DisabledImage")));
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            this.labelControl6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl6.Appearance.GradientMode")));
            this.labelControl6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.HoverImage")));
            this.labelControl6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.Image")));
            this.labelControl6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl6.Appearance.PressedImage")));
            this.labelControl6.Name = "labelControl6";
            // 
            // grdAllowedWebsites
            // 
            resources.ApplyResources(this.grdAllowedWebsites, "grdAllowedWebsites");
            this.grdAllowedWebsites.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdAllowedWebsites.EmbeddedNavigator.AccessibleDescription");
            this.grdAllowedWebsites.EmbeddedNavigator.AccessibleName = resources.GetString("grdAllowedWebsites.EmbeddedNavigator.AccessibleName");
            this.grdAllowedWebsites.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdAllowedWebsites.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.Anchor")));
            this.grdAllowedWebsites.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.BackgroundImage")));
            this.grdAllowedWebsites.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdAllowedWebsites.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.ImeMode")));
            this.grdAllowedWebsites.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.TextLocation")));
            this.grdAllowedWebsites.EmbeddedNavigator.ToolTip = resources.GetString("grdAllowedWebsites.EmbeddedNavigator.ToolTip");
            this.grdAllowedWebsites.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdAllowedWebsites.EmbeddedNavigator.ToolTipIconType")));
            this.grdAllowedWebsites.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdAllowedWebsites.EmbeddedNavigator.ToolTipTitle");
            this.grdAllowedWebsites.MainView = this.gvAllowedWebsites;
            this.grdAllowedWebsites.Name = "grdAllowedWebsites";
            this.grdAllowedWebsites.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAllowedWebsites});
            // 
            // gvAllowedWebsites
            // 
            resources.ApplyResources(this.gvAllowedWebsites, "gvAllowedWebsites");
            this.gvAllowedWebsites.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colURL,
            this.colUseRegex,
            this.colFilterPersistentCookies,
            this.colFilterSessionCookies,
            this.colFilterForeignCookies,
            this.colFilterTraceLocation});
            this.gvAllowedWebsites.GridControl = this.grdAllowedWebsites;
            this.gvAllowedWebsites.Name = "gvAllowedWebsites";
            this.gvAllowedWebsites.OptionsBehavior.Editable = false;
            this.gvAllowedWebsites.OptionsCustomization.AllowGroup = false;
            this.gvAllowedWebsites.OptionsFilter.AllowFilterEditor = false;
            this.gvAllowedWebsites.OptionsFind.AllowFindPanel = false;
            this.gvAllowedWebsites.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvAllowedWebsites.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvAllowedWebsites.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvAllowedWebsites.OptionsNavigation.AutoFocusNewRow = true;
            this.gvAllowedWebsites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAllowedWebsites.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAllowedWebsites.OptionsView.ColumnAutoWidth = false;
            this.gvAllowedWebsites.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gvAllowedWebsites.OptionsView.ShowGroupPanel = false;
            this.gvAllowedWebsites.OptionsView.ShowIndicator = false;
            this.gvAllowedWebsites.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvAllowedWebsites_ShowGridMenu);
            this.gvAllowedWebsites.EndSorting += new System.EventHandler(this.gvAllowedWebsites_EndSorting);
            this.gvAllowedWebsites.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAllowedWebsites_FocusedRowChanged);
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            // 
            // colURL
            // 
            resources.ApplyResources(this.colURL, "colURL");
            this.colURL.FieldName = "URL";
            this.colURL.Name = "colURL";
            // 
            // colUseRegex
            // 
            resources.ApplyResources(this.colUseRegex, "colUseRegex");
            this.colUseRegex.FieldName = "UseRegex";
            this.colUseRegex.Name = "colUseRegex";
            // 
            // colFilterPersistentCookies
            // 
            resources.ApplyResources(this.colFilterPersistentCookies, "colFilterPersistentCookies");
            this.colFilterPersistentCookies.FieldName = "FilterPersistentCookies";
            this.colFilterPersistentCookies.Name = "colFilterPersistentCookies";
            // 
            // colFilterSessionCookies
            // 
            resources.ApplyResources(this.colFilterSessionCookies, "colFilterSessionCookies");
            this.colFilterSessionCookies.FieldName = "FilterSessionCookies";
            this.colFilterSessionCookies.Name = "colFilterSessionCookies";
            // 
            // colFilterForeignCookies
            // 
            resources.ApplyResources(this.colFilterForeignCookies, "colFilterForeignCookies");
            this.colFilterForeignCookies.FieldName = "FilterForeignCookies";
            this.colFilterForeignCookies.Name = "colFilterForeignCookies";
            // 
            // colFilterTraceLocation
            // 
            resources.ApplyResources(this.colFilterTraceLocation, "colFilterTraceLocation");
            this.colFilterTraceLocation.FieldName = "FilterTraceLocation";
            this.colFilterTraceLocation.Name = "colFilterTraceLocation";
            // 
            // PC_AllowedWebSites
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdAllowedWebsites);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cbUseRegex);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.cbFilterTraceLocation);
            this.Controls.Add(this.cbFilterForeignCookies);
            this.Controls.Add(this.cbFilterSessionCookies);
            this.Controls.Add(this.cbFilterPersistentCookies);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.btnAdd);
            this.ImageName = "AllowedWebSites16";
            this.ImageNameSelected = "AllowedWebSites16";
            this.Name = "PC_AllowedWebSites";
            this.ShowUserManagedText = true;
            this.Load += new System.EventHandler(this.PC_AllowedWebSites_Load);
            this.VisibleChanged += new System.EventHandler(this.PC_AllowedWebSites_VisibleChanged);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cbFilterPersistentCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterSessionCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterForeignCookies, 0);
            this.Controls.SetChildIndex(this.cbFilterTraceLocation, 0);
            this.Controls.SetChildIndex(this.txtURL, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.cbUseRegex, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.grdAllowedWebsites, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterForeignCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterSessionCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterPersistentCookies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFilterTraceLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseRegex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllowedWebsites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedWebsites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit cbFilterForeignCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterSessionCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterPersistentCookies;
        private DevExpress.XtraEditors.CheckEdit cbFilterTraceLocation;
        private DevExpress.XtraEditors.TextEdit txtURL;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit cbUseRegex;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl grdAllowedWebsites;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAllowedWebsites;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colURL;
        private DevExpress.XtraGrid.Columns.GridColumn colUseRegex;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterPersistentCookies;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterSessionCookies;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterForeignCookies;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterTraceLocation;
    }
}
