namespace Enterprise.Console.UI.AgentInstallation
{
    partial class MoreOptions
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.UI.AgentInstallation.MoreOptions));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbHideComputersWithInstalledAgent = new DevExpress.XtraEditors.CheckEdit();
            this.cbFindComputersUsingAD = new DevExpress.XtraEditors.CheckEdit();
            this.lblSelectedComputerCount = new DevExpress.XtraEditors.LabelControl();
            this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.lblComputerNameOrIP = new DevExpress.XtraEditors.LabelControl();
            this.txtComputerNameOrIP = new DevExpress.XtraEditors.TextEdit();
            this.btnInstallByNameOrIP = new DevExpress.XtraEditors.SimpleButton();
            this.gbMiddle = new System.Windows.Forms.GroupBox();
            this.lblPolicies = new DevExpress.XtraEditors.LabelControl();
            this.cboPolicies = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboAgentTypes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentTypes = new DevExpress.XtraEditors.LabelControl();
            this.cboAgentLanguages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentLanguages = new DevExpress.XtraEditors.LabelControl();
            this.gbBottom = new System.Windows.Forms.GroupBox();
            this.grdComputers = new DevExpress.XtraGrid.GridControl();
            this.gvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ComputerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlcDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideComputersWithInstalledAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFindComputersUsingAD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputerNameOrIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPolicies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentLanguages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.DisabledImage")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.HoverImage")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.PressedImage")));
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbHideComputersWithInstalledAgent
            // 
            resources.ApplyResources(this.cbHideComputersWithInstalledAgent, "cbHideComputersWithInstalledAgent");
            this.cbHideComputersWithInstalledAgent.Name = "cbHideComputersWithInstalledAgent";
            this.cbHideComputersWithInstalledAgent.Properties.AccessibleDescription = resources.GetString("cbHideComputersWithInstalledAgent.Properties.AccessibleDescription");
            this.cbHideComputersWithInstalledAgent.Properties.AccessibleName = resources.GetString("cbHideComputersWithInstalledAgent.Properties.AccessibleName");
            this.cbHideComputersWithInstalledAgent.Properties.AutoHeight = ((bool)(resources.GetObject("cbHideComputersWithInstalledAgent.Properties.AutoHeight")));
            this.cbHideComputersWithInstalledAgent.Properties.Caption = resources.GetString("cbHideComputersWithInstalledAgent.Properties.Caption");
            this.cbHideComputersWithInstalledAgent.Properties.DisplayValueChecked = resources.GetString("cbHideComputersWithInstalledAgent.Properties.DisplayValueChecked");
            this.cbHideComputersWithInstalledAgent.Properties.DisplayValueGrayed = resources.GetString("cbHideComputersWithInstalledAgent.Properties.DisplayValueGrayed");
            this.cbHideComputersWithInstalledAgent.Properties.DisplayValueUnchecked = resources.GetString("cbHideComputersWithInstalledAgent.Properties.DisplayValueUnchecked");
            this.cbHideComputersWithInstalledAgent.CheckedChanged += new System.EventHandler(this.cbHideComputersWithInstalledAgent_CheckedChanged);
            // 
            // cbFindComputersUsingAD
            // 
            resources.ApplyResources(this.cbFindComputersUsingAD, "cbFindComputersUsingAD");
            this.cbFindComputersUsingAD.Name = "cbFindComputersUsingAD";
            this.cbFindComputersUsingAD.Properties.AccessibleDescription = resources.GetString("cbFindComputersUsingAD.Properties.AccessibleDescription");
            this.cbFindComputersUsingAD.Properties.AccessibleName = resources.GetString("cbFindComputersUsingAD.Properties.AccessibleName");
            this.cbFindComputersUsingAD.Properties.AutoHeight = ((bool)(resources.GetObject("cbFindComputersUsingAD.Properties.AutoHeight")));
            this.cbFindComputersUsingAD.Properties.Caption = resources.GetString("cbFindComputersUsingAD.Properties.Caption");
            this.cbFindComputersUsingAD.Properties.DisplayValueChecked = resources.GetString("cbFindComputersUsingAD.Properties.DisplayValueChecked");
            this.cbFindComputersUsingAD.Properties.DisplayValueGrayed = resources.GetString("cbFindComputersUsingAD.Properties.DisplayValueGrayed");
            this.cbFindComputersUsingAD.Properties.DisplayValueUnchecked = resources.GetString("cbFindComputersUsingAD.Properties.DisplayValueUnchecked");
            this.cbFindComputersUsingAD.CheckedChanged += new System.EventHandler(this.cbFindComputersUsingAD_CheckedChanged);
            // 
            // lblSelectedComputerCount
            // 
            resources.ApplyResources(this.lblSelectedComputerCount, "lblSelectedComputerCount");
            this.lblSelectedComputerCount.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblSelectedComputerCount.Appearance.DisabledImage")));
            this.lblSelectedComputerCount.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblSelectedComputerCount.Appearance.GradientMode")));
            this.lblSelectedComputerCount.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblSelectedComputerCount.Appearance.HoverImage")));
            this.lblSelectedComputerCount.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblSelectedComputerCount.Appearance.Image")));
            this.lblSelectedComputerCount.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblSelectedComputerCount.Appearance.PressedImage")));
            this.lblSelectedComputerCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblSelectedComputerCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSelectedComputerCount.Name = "lblSelectedComputerCount";
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // gbTop
            // 
            resources.ApplyResources(this.gbTop, "gbTop");
            this.gbTop.Name = "gbTop";
            this.gbTop.TabStop = false;
            // 
            // lblComputerNameOrIP
            // 
            resources.ApplyResources(this.lblComputerNameOrIP, "lblComputerNameOrIP");
            this.lblComputerNameOrIP.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblComputerNameOrIP.Appearance.DisabledImage")));
            this.lblComputerNameOrIP.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblComputerNameOrIP.Appearance.GradientMode")));
            this.lblComputerNameOrIP.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblComputerNameOrIP.Appearance.HoverImage")));
            this.lblComputerNameOrIP.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblComputerNameOrIP.Appearance.Image")));
            this.lblComputerNameOrIP.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblComputerNameOrIP.Appearance.PressedImage")));
            this.lblComputerNameOrIP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblComputerNameOrIP.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblComputerNameOrIP.Name = "lblComputerNameOrIP";
            // 
            // txtComputerNameOrIP
            // 
            resources.ApplyResources(this.txtComputerNameOrIP, "txtComputerNameOrIP");
            this.txtComputerNameOrIP.Name = "txtComputerNameOrIP";
            this.txtComputerNameOrIP.Properties.AccessibleDescription = resources.GetString("txtComputerNameOrIP.Properties.AccessibleDescription");
            this.txtComputerNameOrIP.Properties.AccessibleName = resources.GetString("txtComputerNameOrIP.Properties.AccessibleName");
            this.txtComputerNameOrIP.Properties.AutoHeight = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.AutoHeight")));
            this.txtComputerNameOrIP.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.AutoComplete")));
            this.txtComputerNameOrIP.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.BeepOnError")));
            this.txtComputerNameOrIP.Properties.Mask.EditMask = resources.GetString("txtComputerNameOrIP.Properties.Mask.EditMask");
            this.txtComputerNameOrIP.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.IgnoreMaskBlank")));
            this.txtComputerNameOrIP.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.MaskType")));
            this.txtComputerNameOrIP.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.PlaceHolder")));
            this.txtComputerNameOrIP.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.SaveLiteral")));
            this.txtComputerNameOrIP.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.ShowPlaceHolders")));
            this.txtComputerNameOrIP.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtComputerNameOrIP.Properties.NullValuePrompt = resources.GetString("txtComputerNameOrIP.Properties.NullValuePrompt");
            this.txtComputerNameOrIP.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtComputerNameOrIP.Properties.NullValuePromptShowForEmptyValue")));
            this.txtComputerNameOrIP.EditValueChanged += new System.EventHandler(this.txtComputerNameOrIP_EditValueChanged);
            this.txtComputerNameOrIP.Enter += new System.EventHandler(this.txtComputerNameOrIP_Enter);
            this.txtComputerNameOrIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComputerNameOrIP_KeyDown);
            // 
            // btnInstallByNameOrIP
            // 
            resources.ApplyResources(this.btnInstallByNameOrIP, "btnInstallByNameOrIP");
            this.btnInstallByNameOrIP.Name = "btnInstallByNameOrIP";
            this.btnInstallByNameOrIP.Click += new System.EventHandler(this.btnInstallByNameOrIP_Click);
            // 
            // gbMiddle
            // 
            resources.ApplyResources(this.gbMiddle, "gbMiddle");
            this.gbMiddle.Name = "gbMiddle";
            this.gbMiddle.TabStop = false;
            // 
            // lblPolicies
            // 
            resources.ApplyResources(this.lblPolicies, "lblPolicies");
            this.lblPolicies.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPolicies.Appearance.DisabledImage")));
            this.lblPolicies.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPolicies.Appearance.GradientMode")));
            this.lblPolicies.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPolicies.Appearance.HoverImage")));
            this.lblPolicies.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPolicies.Appearance.Image")));
            this.lblPolicies.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPolicies.Appearance.PressedImage")));
            this.lblPolicies.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblPolicies.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblPolicies.Name = "lblPolicies";
            // 
            // cboPolicies
            // 
            resources.ApplyResources(this.cboPolicies, "cboPolicies");
            this.cboPolicies.Name = "cboPolicies";
            this.cboPolicies.Properties.AccessibleDescription = resources.GetString("cboPolicies.Properties.AccessibleDescription");
            this.cboPolicies.Properties.AccessibleName = resources.GetString("cboPolicies.Properties.AccessibleName");
            this.cboPolicies.Properties.AutoHeight = ((bool)(resources.GetObject("cboPolicies.Properties.AutoHeight")));
            this.cboPolicies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPolicies.Properties.Buttons"))))});
            this.cboPolicies.Properties.NullValuePrompt = resources.GetString("cboPolicies.Properties.NullValuePrompt");
            this.cboPolicies.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboPolicies.Properties.NullValuePromptShowForEmptyValue")));
            this.cboPolicies.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPolicies.SelectedIndexChanged += new System.EventHandler(this.cboPolicies_SelectedIndexChanged);
            // 
            // cboAgentTypes
            // 
            resources.ApplyResources(this.cboAgentTypes, "cboAgentTypes");
            this.cboAgentTypes.Name = "cboAgentTypes";
            this.cboAgentTypes.Properties.AccessibleDescription = resources.GetString("cboAgentTypes.Properties.AccessibleDescription");
            this.cboAgentTypes.Properties.AccessibleName = resources.GetString("cboAgentTypes.Properties.AccessibleName");
            this.cboAgentTypes.Properties.AutoHeight = ((bool)(resources.GetObject("cboAgentTypes.Properties.AutoHeight")));
            this.cboAgentTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAgentTypes.Properties.Buttons"))))});
            this.cboAgentTypes.Properties.NullValuePrompt = resources.GetString("cboAgentTypes.Properties.NullValuePrompt");
            this.cboAgentTypes.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboAgentTypes.Properties.NullValuePromptShowForEmptyValue")));
            this.cboAgentTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblAgentTypes
            // 
            resources.ApplyResources(this.lblAgentTypes, "lblAgentTypes");
            this.lblAgentTypes.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblAgentTypes.Appearance.DisabledImage")));
            this.lblAgentTypes.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblAgentTypes.Appearance.GradientMode")));
            this.lblAgentTypes.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblAgentTypes.Appearance.HoverImage")));
            this.lblAgentTypes.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblAgentTypes.Appearance.Image")));
            this.lblAgentTypes.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblAgentTypes.Appearance.PressedImage")));
            this.lblAgentTypes.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblAgentTypes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblAgentTypes.Name = "lblAgentTypes";
            // 
            // cboAgentLanguages
            // 
            resources.ApplyResources(this.cboAgentLanguages, "cboAgentLanguages");
            this.cboAgentLanguages.Name = "cboAgentLanguages";
            this.cboAgentLanguages.Properties.AccessibleDescription = resources.GetString("cboAgentLanguages.Properties.AccessibleDescription");
            this.cboAgentLanguages.Properties.AccessibleName = resources.GetString("cboAgentLanguages.Properties.AccessibleName");
            this.cboAgentLanguages.Properties.AutoHeight = ((bool)(resources.GetObject("cboAgentLanguages.Properties.AutoHeight")));
            this.cboAgentLanguages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboAgentLanguages.Properties.Buttons"))))});
            this.cboAgentLanguages.Properties.NullValuePrompt = resources.GetString("cboAgentLanguages.Properties.NullValuePrompt");
            this.cboAgentLanguages.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboAgentLanguages.Properties.NullValuePromptShowForEmptyValue")));
            this.cboAgentLanguages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblAgentLanguages
            // 
            resources.ApplyResources(this.lblAgentLanguages, "lblAgentLanguages");
            this.lblAgentLanguages.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblAgentLanguages.Appearance.DisabledImage")));
            this.lblAgentLanguages.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblAgentLanguages.Appearance.GradientMode")));
            this.lblAgentLanguages.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblAgentLanguages.Appearance.HoverImage")));
            this.lblAgentLanguages.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblAgentLanguages.Appearance.Image")));
            this.lblAgentLanguages.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblAgentLanguages.Appearance.PressedImage")));
            this.lblAgentLanguages.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblAgentLanguages.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblAgentLanguages.Name = "lblAgentLanguages";
            // 
            // gbBottom
            // 
            resources.ApplyResources(this.gbBottom, "gbBottom");
            this.gbBottom.Name = "gbBottom";
            this.gbBottom.TabStop = false;
            // 
            // grdComputers
            // 
            resources.ApplyResources(this.grdComputers, "grdComputers");
            // 
            // grdComputers.EmbeddedNavigator
            // 
            this.grdComputers.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdComputers.EmbeddedNavigator.AccessibleDescription");
            this.grdComputers.EmbeddedNavigator.AccessibleName = resources.GetString("grdComputers.EmbeddedNavigator.AccessibleName");
            this.grdComputers.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdComputers.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdComputers.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdComputers.EmbeddedNavigator.Anchor")));
            this.grdComputers.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdComputers.EmbeddedNavigator.BackgroundImage")));
            this.grdComputers.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdComputers.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdComputers.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdComputers.EmbeddedNavigator.ImeMode")));
            this.grdComputers.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdComputers.EmbeddedNavigator.TextLocation")));
            this.grdComputers.EmbeddedNavigator.ToolTip = resources.GetString("grdComputers.EmbeddedNavigator.ToolTip");
            this.grdComputers.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdComputers.EmbeddedNavigator.ToolTipIconType")));
            this.grdComputers.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdComputers.EmbeddedNavigator.ToolTipTitle");
            this.grdComputers.MainView = this.gvComputers;
            this.grdComputers.Name = "grdComputers";
            this.grdComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputers});
            this.grdComputers.DataSourceChanged += new System.EventHandler(this.grdComputers_DataSourceChanged);
            this.grdComputers.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdComputers_ProcessGridKey);
            // 
            // gvComputers
            // 
            resources.ApplyResources(this.gvComputers, "gvComputers");
            this.gvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ComputerName,
            this.Description});
            this.gvComputers.GridControl = this.grdComputers;
            this.gvComputers.Name = "gvComputers";
            this.gvComputers.OptionsBehavior.Editable = false;
            this.gvComputers.OptionsCustomization.AllowGroup = false;
            this.gvComputers.OptionsFilter.AllowFilterEditor = false;
            this.gvComputers.OptionsFind.AllowFindPanel = false;
            this.gvComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvComputers.OptionsSelection.MultiSelect = true;
            this.gvComputers.OptionsSelection.UseIndicatorForSelection = false;
            this.gvComputers.OptionsView.ShowGroupPanel = false;
            this.gvComputers.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputers.OptionsView.ShowIndicator = false;
            this.gvComputers.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            this.gvComputers.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvComputers_SelectionChanged);
            // 
            // ComputerName
            // 
            resources.ApplyResources(this.ComputerName, "ComputerName");
            this.ComputerName.FieldName = "ComputerName";
            this.ComputerName.Name = "ComputerName";
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.FieldName = "Description";
            this.Description.Name = "Description";
            // 
            // tlcDomain
            // 
            resources.ApplyResources(this.tlcDomain, "tlcDomain");
            this.tlcDomain.FieldName = "Domain";
            this.tlcDomain.Name = "tlcDomain";
            // 
            // tlDomains
            // 
            resources.ApplyResources(this.tlDomains, "tlDomains");
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDomain});
            this.tlDomains.Name = "tlDomains";
            this.tlDomains.OptionsBehavior.Editable = false;
            this.tlDomains.OptionsBehavior.PopulateServiceColumns = true;
            this.tlDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDomains.OptionsView.ShowHorzLines = false;
            this.tlDomains.OptionsView.ShowIndicator = false;
            this.tlDomains.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDomains_FocusedNodeChanged);
            // 
            // MoreOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlDomains);
            this.Controls.Add(this.grdComputers);
            this.Controls.Add(this.gbBottom);
            this.Controls.Add(this.cboAgentLanguages);
            this.Controls.Add(this.lblAgentLanguages);
            this.Controls.Add(this.cboAgentTypes);
            this.Controls.Add(this.lblAgentTypes);
            this.Controls.Add(this.cboPolicies);
            this.Controls.Add(this.lblPolicies);
            this.Controls.Add(this.gbMiddle);
            this.Controls.Add(this.btnInstallByNameOrIP);
            this.Controls.Add(this.txtComputerNameOrIP);
            this.Controls.Add(this.lblComputerNameOrIP);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.gbTop);
            this.Controls.Add(this.lblSelectedComputerCount);
            this.Controls.Add(this.cbFindComputersUsingAD);
            this.Controls.Add(this.cbHideComputersWithInstalledAgent);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelControl1);
            this.Name = "MoreOptions";
            this.VisibleChanged += new System.EventHandler(this.MoreOptions_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.cbHideComputersWithInstalledAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFindComputersUsingAD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputerNameOrIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPolicies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentLanguages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit cbHideComputersWithInstalledAgent;
        private DevExpress.XtraEditors.CheckEdit cbFindComputersUsingAD;
        private DevExpress.XtraEditors.LabelControl lblSelectedComputerCount;
        private DevExpress.XtraEditors.SimpleButton btnInstall;
        private System.Windows.Forms.GroupBox gbTop;
        private DevExpress.XtraEditors.LabelControl lblComputerNameOrIP;
        private DevExpress.XtraEditors.TextEdit txtComputerNameOrIP;
        private DevExpress.XtraEditors.SimpleButton btnInstallByNameOrIP;
        private System.Windows.Forms.GroupBox gbMiddle;
        private DevExpress.XtraEditors.LabelControl lblPolicies;
        private DevExpress.XtraEditors.ComboBoxEdit cboPolicies;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgentTypes;
        private DevExpress.XtraEditors.LabelControl lblAgentTypes;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgentLanguages;
        private DevExpress.XtraEditors.LabelControl lblAgentLanguages;
        private System.Windows.Forms.GroupBox gbBottom;
        private DevExpress.XtraGrid.GridControl grdComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputers;
        private DevExpress.XtraGrid.Columns.GridColumn ComputerName;
        private DevExpress.XtraGrid.Columns.GridColumn Description;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomain;
        private DevExpress.XtraTreeList.TreeList tlDomains;
    }
}
