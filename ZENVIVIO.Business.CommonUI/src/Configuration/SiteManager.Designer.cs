namespace ZENVIVIO.Business.CommonUI.Configuration
{
    partial class SiteManager
    {
        private global::System.ComponentModel.IContainer components;
        private global::DevExpress.XtraEditors.PanelControl panelControl1;
        private global::DevExpress.XtraReports.UserDesigner.XRDesignPanel xrDesignPanel1;
        private global::DevExpress.XtraBars.Bar mnuMain;
        private global::DevExpress.XtraBars.BarSubItem mnuFile;
        private global::DevExpress.XtraBars.BarButtonItem mnuFileImport;
        private global::DevExpress.XtraBars.BarButtonItem mnuFileExport;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::DevExpress.XtraBars.BarSubItem mnuHelp;
        private global::DevExpress.XtraBars.BarButtonItem btnHelpAbout;
        private global::DevExpress.XtraEditors.SimpleButton btnCancel;
        private global::DevExpress.XtraEditors.SimpleButton btnOK;
        private global::System.Windows.Forms.GroupBox groupBox1;
        private global::DevExpress.XtraEditors.GroupControl grpDbConnection;
        private global::DevExpress.XtraEditors.MemoEdit txtComments;
        private global::DevExpress.XtraEditors.CheckEdit cbShowPolicies;
        private global::DevExpress.XtraEditors.LabelControl lblComments;
        private global::DevExpress.XtraEditors.LabelControl lblPortNumber;
        private global::DevExpress.XtraEditors.TextEdit txtServerName;
        private global::DevExpress.XtraEditors.LabelControl lblServerName;
        private global::DevExpress.XtraEditors.TextEdit txtSiteName;
        private global::DevExpress.XtraEditors.LabelControl lblSiteName;
        private global::DevExpress.XtraEditors.SimpleButton btnDown;
        private global::DevExpress.XtraEditors.SimpleButton btnUp;
        private global::DevExpress.XtraTreeList.TreeList tlSites;
        private global::DevExpress.XtraTreeList.Columns.TreeListColumn Sites;
        private global::DevExpress.XtraEditors.SimpleButton btnRemove;
        private global::DevExpress.XtraEditors.SimpleButton btnAdd;
        private global::DevExpress.XtraEditors.CheckEdit cbUseLoggedOnAccount;
        private global::DevExpress.XtraEditors.TextEdit txtDomain;
        private global::DevExpress.XtraEditors.LabelControl lblDomain;
        private global::DevExpress.XtraEditors.TextEdit txtPassword;
        private global::DevExpress.XtraEditors.LabelControl lblPassword;
        private global::DevExpress.XtraEditors.TextEdit txtUser;
        private global::DevExpress.XtraEditors.LabelControl lblUser;
        private global::DevExpress.XtraEditors.SpinEdit txtPortNumber;
        private global::DevExpress.XtraBars.Bar mainMenu;
        private global::DevExpress.XtraEditors.SpinEdit txtDisplayUpdateIntervalSeconds;
        private global::DevExpress.XtraEditors.LabelControl labelControl1;

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::ZENVIVIO.Business.CommonUI.Configuration.SiteManager));
            this.panelControl1 = new global::DevExpress.XtraEditors.PanelControl();
            this.btnDown = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new global::DevExpress.XtraEditors.SimpleButton();
            this.tlSites = new global::DevExpress.XtraTreeList.TreeList();
            this.Sites = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRemove = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new global::DevExpress.XtraEditors.SimpleButton();
            this.grpDbConnection = new global::DevExpress.XtraEditors.GroupControl();
            this.txtDisplayUpdateIntervalSeconds = new global::DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
            this.txtPortNumber = new global::DevExpress.XtraEditors.SpinEdit();
            this.txtDomain = new global::DevExpress.XtraEditors.TextEdit();
            this.lblDomain = new global::DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new global::DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new global::DevExpress.XtraEditors.LabelControl();
            this.txtUser = new global::DevExpress.XtraEditors.TextEdit();
            this.lblUser = new global::DevExpress.XtraEditors.LabelControl();
            this.cbUseLoggedOnAccount = new global::DevExpress.XtraEditors.CheckEdit();
            this.txtComments = new global::DevExpress.XtraEditors.MemoEdit();
            this.cbShowPolicies = new global::DevExpress.XtraEditors.CheckEdit();
            this.lblComments = new global::DevExpress.XtraEditors.LabelControl();
            this.lblPortNumber = new global::DevExpress.XtraEditors.LabelControl();
            this.txtServerName = new global::DevExpress.XtraEditors.TextEdit();
            this.lblServerName = new global::DevExpress.XtraEditors.LabelControl();
            this.txtSiteName = new global::DevExpress.XtraEditors.TextEdit();
            this.lblSiteName = new global::DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
            this.xrDesignPanel1 = new global::DevExpress.XtraReports.UserDesigner.XRDesignPanel();
            this.mnuFile = new global::DevExpress.XtraBars.BarSubItem();
            this.mnuFileImport = new global::DevExpress.XtraBars.BarButtonItem();
            this.mnuFileExport = new global::DevExpress.XtraBars.BarButtonItem();
            this.mnuHelp = new global::DevExpress.XtraBars.BarSubItem();
            this.btnHelpAbout = new global::DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            this.mnuMain = new global::DevExpress.XtraBars.Bar();
            this.mainMenu = new global::DevExpress.XtraBars.Bar();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.tlSites)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grpDbConnection)).BeginInit();
            this.grpDbConnection.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDisplayUpdateIntervalSeconds.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbUseLoggedOnAccount.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtComments.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbShowPolicies.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSiteName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrDesignPanel1)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.btnDown);
            this.panelControl1.Controls.Add(this.btnUp);
            this.panelControl1.Controls.Add(this.tlSites);
            this.panelControl1.Controls.Add(this.btnRemove);
            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Controls.Add(this.grpDbConnection);
            this.panelControl1.Controls.Add(this.groupBox1);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.xrDesignPanel1);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new global::System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new global::System.EventHandler(this.btnUp_Click);
            // 
            // tlSites
            // 
            resources.ApplyResources(this.tlSites, "tlSites");
            this.tlSites.Appearance.FooterPanel.BackColor = global::System.Drawing.Color.NavajoWhite;
            this.tlSites.Appearance.FooterPanel.BorderColor = global::System.Drawing.Color.NavajoWhite;
            this.tlSites.Appearance.FooterPanel.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.tlSites.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlSites.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlSites.Appearance.FooterPanel.Options.UseFont = true;
            this.tlSites.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlSites.Appearance.GroupButton.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlSites.Appearance.GroupButton.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tlSites.Appearance.GroupButton.ForeColor = global::System.Drawing.Color.Black;
            this.tlSites.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlSites.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlSites.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlSites.Appearance.GroupFooter.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlSites.Appearance.GroupFooter.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(194)))), ((int)(((byte)(145)))));
            this.tlSites.Appearance.GroupFooter.ForeColor = global::System.Drawing.Color.Black;
            this.tlSites.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlSites.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlSites.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlSites.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.tlSites.Appearance.HeaderPanel.ForeColor = global::System.Drawing.Color.Black;
            this.tlSites.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.tlSites.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.tlSites.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlSites.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.tlSites.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlSites.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlSites.Appearance.OddRow.Options.UseBackColor = true;
            this.tlSites.Appearance.OddRow.Options.UseForeColor = true;
            this.tlSites.Appearance.Preview.BackColor = global::System.Drawing.Color.Cornsilk;
            this.tlSites.Appearance.Preview.ForeColor = global::System.Drawing.Color.Blue;
            this.tlSites.Appearance.Preview.Options.UseBackColor = true;
            this.tlSites.Appearance.Preview.Options.UseForeColor = true;
            this.tlSites.Appearance.Preview.Options.UseTextOptions = true;
            this.tlSites.Appearance.Preview.TextOptions.VAlignment = global::DevExpress.Utils.VertAlignment.Top;
            this.tlSites.Appearance.Row.BackColor = global::System.Drawing.Color.Ivory;
            this.tlSites.Appearance.Row.ForeColor = global::System.Drawing.Color.MidnightBlue;
            this.tlSites.Appearance.Row.Options.UseBackColor = true;
            this.tlSites.Appearance.Row.Options.UseForeColor = true;
            this.tlSites.Appearance.SelectedRow.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(138)))));
            this.tlSites.Appearance.SelectedRow.ForeColor = global::System.Drawing.Color.White;
            this.tlSites.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlSites.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlSites.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlSites.Columns.AddRange(new global::DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.Sites });
            this.tlSites.Name = "tlSites";
            this.tlSites.OptionsBehavior.AutoNodeHeight = false;
            this.tlSites.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlSites.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlSites.OptionsBehavior.Editable = false;
            this.tlSites.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlSites.OptionsBehavior.ResizeNodes = false;
            this.tlSites.OptionsBehavior.SmartMouseHover = false;
            this.tlSites.OptionsMenu.EnableFooterMenu = false;
            this.tlSites.OptionsPrint.PrintHorzLines = false;
            this.tlSites.OptionsPrint.PrintVertLines = false;
            this.tlSites.OptionsPrint.UsePrintStyles = true;
            this.tlSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSites.OptionsView.ShowFocusedFrame = false;
            this.tlSites.OptionsView.ShowHorzLines = false;
            this.tlSites.OptionsView.ShowIndicator = false;
            this.tlSites.OptionsView.ShowVertLines = false;
            this.tlSites.TreeLineStyle = global::DevExpress.XtraTreeList.LineStyle.None;
            this.tlSites.FocusedNodeChanged += new global::DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlSites_FocusedNodeChanged);
            // 
            // Sites
            // 
            resources.ApplyResources(this.Sites, "Sites");
            this.Sites.FieldName = "Sites";
            this.Sites.Name = "Sites";
            this.Sites.OptionsColumn.AllowEdit = false;
            this.Sites.OptionsColumn.AllowMove = false;
            this.Sites.OptionsColumn.AllowSort = false;
            this.Sites.OptionsColumn.ReadOnly = true;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new global::System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new global::System.EventHandler(this.btnAdd_Click);
            // 
            // grpDbConnection
            // 
            resources.ApplyResources(this.grpDbConnection, "grpDbConnection");
            this.grpDbConnection.Controls.Add(this.txtDisplayUpdateIntervalSeconds);
            this.grpDbConnection.Controls.Add(this.labelControl1);
            this.grpDbConnection.Controls.Add(this.txtPortNumber);
            this.grpDbConnection.Controls.Add(this.txtDomain);
            this.grpDbConnection.Controls.Add(this.lblDomain);
            this.grpDbConnection.Controls.Add(this.txtPassword);
            this.grpDbConnection.Controls.Add(this.lblPassword);
            this.grpDbConnection.Controls.Add(this.txtUser);
            this.grpDbConnection.Controls.Add(this.lblUser);
            this.grpDbConnection.Controls.Add(this.cbUseLoggedOnAccount);
            this.grpDbConnection.Controls.Add(this.txtComments);
            this.grpDbConnection.Controls.Add(this.cbShowPolicies);
            this.grpDbConnection.Controls.Add(this.lblComments);
            this.grpDbConnection.Controls.Add(this.lblPortNumber);
            this.grpDbConnection.Controls.Add(this.txtServerName);
            this.grpDbConnection.Controls.Add(this.lblServerName);
            this.grpDbConnection.Controls.Add(this.txtSiteName);
            this.grpDbConnection.Controls.Add(this.lblSiteName);
            this.grpDbConnection.Name = "grpDbConnection";
            // 
            // txtDisplayUpdateIntervalSeconds
            // 
            resources.ApplyResources(this.txtDisplayUpdateIntervalSeconds, "txtDisplayUpdateIntervalSeconds");
            this.txtDisplayUpdateIntervalSeconds.Name = "txtDisplayUpdateIntervalSeconds";
            this.txtDisplayUpdateIntervalSeconds.Properties.AccessibleDescription = resources.GetString("txtDisplayUpdateIntervalSeconds.Properties.AccessibleDescription");
            this.txtDisplayUpdateIntervalSeconds.Properties.AccessibleName = resources.GetString("txtDisplayUpdateIntervalSeconds.Properties.AccessibleName");
            this.txtDisplayUpdateIntervalSeconds.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDisplayUpdateIntervalSeconds.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.txtDisplayUpdateIntervalSeconds.Properties.AutoHeight = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.AutoHeight")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.AutoComplete")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.BeepOnError")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.EditMask = resources.GetString("txtDisplayUpdateIntervalSeconds.Properties.Mask.EditMask");
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.IgnoreMaskBlank")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.MaskType")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.PlaceHolder")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.SaveLiteral")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.ShowPlaceHolders")));
            this.txtDisplayUpdateIntervalSeconds.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDisplayUpdateIntervalSeconds.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
            this.txtDisplayUpdateIntervalSeconds.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtDisplayUpdateIntervalSeconds.Properties.NullValuePrompt = resources.GetString("txtDisplayUpdateIntervalSeconds.Properties.NullValuePrompt");
            this.txtDisplayUpdateIntervalSeconds.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDisplayUpdateIntervalSeconds.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtPortNumber
            // 
            resources.ApplyResources(this.txtPortNumber, "txtPortNumber");
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Properties.AccessibleDescription = resources.GetString("txtPortNumber.Properties.AccessibleDescription");
            this.txtPortNumber.Properties.AccessibleName = resources.GetString("txtPortNumber.Properties.AccessibleName");
            this.txtPortNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPortNumber.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.txtPortNumber.Properties.AutoHeight = ((bool)(resources.GetObject("txtPortNumber.Properties.AutoHeight")));
            this.txtPortNumber.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPortNumber.Properties.Mask.AutoComplete")));
            this.txtPortNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPortNumber.Properties.Mask.BeepOnError")));
            this.txtPortNumber.Properties.Mask.EditMask = resources.GetString("txtPortNumber.Properties.Mask.EditMask");
            this.txtPortNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPortNumber.Properties.Mask.IgnoreMaskBlank")));
            this.txtPortNumber.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPortNumber.Properties.Mask.MaskType")));
            this.txtPortNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPortNumber.Properties.Mask.PlaceHolder")));
            this.txtPortNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPortNumber.Properties.Mask.SaveLiteral")));
            this.txtPortNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPortNumber.Properties.Mask.ShowPlaceHolders")));
            this.txtPortNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPortNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPortNumber.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtPortNumber.Properties.NullValuePrompt = resources.GetString("txtPortNumber.Properties.NullValuePrompt");
            this.txtPortNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPortNumber.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Properties.AccessibleDescription = resources.GetString("txtDomain.Properties.AccessibleDescription");
            this.txtDomain.Properties.AccessibleName = resources.GetString("txtDomain.Properties.AccessibleName");
            this.txtDomain.Properties.AutoHeight = ((bool)(resources.GetObject("txtDomain.Properties.AutoHeight")));
            this.txtDomain.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDomain.Properties.Mask.AutoComplete")));
            this.txtDomain.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDomain.Properties.Mask.BeepOnError")));
            this.txtDomain.Properties.Mask.EditMask = resources.GetString("txtDomain.Properties.Mask.EditMask");
            this.txtDomain.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDomain.Properties.Mask.IgnoreMaskBlank")));
            this.txtDomain.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDomain.Properties.Mask.MaskType")));
            this.txtDomain.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDomain.Properties.Mask.PlaceHolder")));
            this.txtDomain.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDomain.Properties.Mask.SaveLiteral")));
            this.txtDomain.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDomain.Properties.Mask.ShowPlaceHolders")));
            this.txtDomain.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDomain.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDomain.Properties.NullValuePrompt = resources.GetString("txtDomain.Properties.NullValuePrompt");
            this.txtDomain.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDomain.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblDomain
            // 
            resources.ApplyResources(this.lblDomain, "lblDomain");
            this.lblDomain.Name = "lblDomain";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.AccessibleDescription = resources.GetString("txtPassword.Properties.AccessibleDescription");
            this.txtPassword.Properties.AccessibleName = resources.GetString("txtPassword.Properties.AccessibleName");
            this.txtPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword.Properties.AutoHeight")));
            this.txtPassword.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword.Properties.Mask.AutoComplete")));
            this.txtPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword.Properties.Mask.BeepOnError")));
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword.Properties.Mask.PlaceHolder")));
            this.txtPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword.Properties.Mask.SaveLiteral")));
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword.Properties.NullValuePrompt = resources.GetString("txtPassword.Properties.NullValuePrompt");
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassword.Properties.PasswordChar = '*';
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtUser
            // 
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.Name = "txtUser";
            this.txtUser.Properties.AccessibleDescription = resources.GetString("txtUser.Properties.AccessibleDescription");
            this.txtUser.Properties.AccessibleName = resources.GetString("txtUser.Properties.AccessibleName");
            this.txtUser.Properties.AutoHeight = ((bool)(resources.GetObject("txtUser.Properties.AutoHeight")));
            this.txtUser.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtUser.Properties.Mask.AutoComplete")));
            this.txtUser.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtUser.Properties.Mask.BeepOnError")));
            this.txtUser.Properties.Mask.EditMask = resources.GetString("txtUser.Properties.Mask.EditMask");
            this.txtUser.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtUser.Properties.Mask.IgnoreMaskBlank")));
            this.txtUser.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtUser.Properties.Mask.MaskType")));
            this.txtUser.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtUser.Properties.Mask.PlaceHolder")));
            this.txtUser.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtUser.Properties.Mask.SaveLiteral")));
            this.txtUser.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtUser.Properties.Mask.ShowPlaceHolders")));
            this.txtUser.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtUser.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtUser.Properties.NullValuePrompt = resources.GetString("txtUser.Properties.NullValuePrompt");
            this.txtUser.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtUser.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // cbUseLoggedOnAccount
            // 
            resources.ApplyResources(this.cbUseLoggedOnAccount, "cbUseLoggedOnAccount");
            this.cbUseLoggedOnAccount.Name = "cbUseLoggedOnAccount";
            this.cbUseLoggedOnAccount.Properties.AccessibleDescription = resources.GetString("cbUseLoggedOnAccount.Properties.AccessibleDescription");
            this.cbUseLoggedOnAccount.Properties.AccessibleName = resources.GetString("cbUseLoggedOnAccount.Properties.AccessibleName");
            this.cbUseLoggedOnAccount.Properties.AutoHeight = ((bool)(resources.GetObject("cbUseLoggedOnAccount.Properties.AutoHeight")));
            this.cbUseLoggedOnAccount.Properties.Caption = resources.GetString("cbUseLoggedOnAccount.Properties.Caption");
            this.cbUseLoggedOnAccount.Properties.DisplayValueChecked = resources.GetString("cbUseLoggedOnAccount.Properties.DisplayValueChecked");
            this.cbUseLoggedOnAccount.Properties.DisplayValueGrayed = resources.GetString("cbUseLoggedOnAccount.Properties.DisplayValueGrayed");
            this.cbUseLoggedOnAccount.Properties.DisplayValueUnchecked = resources.GetString("cbUseLoggedOnAccount.Properties.DisplayValueUnchecked");
            this.cbUseLoggedOnAccount.CheckedChanged += new global::System.EventHandler(this.cbUseLoggedOnAccount_CheckedChanged);
            // 
            // txtComments
            // 
            resources.ApplyResources(this.txtComments, "txtComments");
            this.txtComments.Name = "txtComments";
            this.txtComments.Properties.AccessibleDescription = resources.GetString("txtComments.Properties.AccessibleDescription");
            this.txtComments.Properties.AccessibleName = resources.GetString("txtComments.Properties.AccessibleName");
            this.txtComments.Properties.MaxLength = 2000;
            this.txtComments.Properties.NullValuePrompt = resources.GetString("txtComments.Properties.NullValuePrompt");
            this.txtComments.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtComments.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbShowPolicies
            // 
            resources.ApplyResources(this.cbShowPolicies, "cbShowPolicies");
            this.cbShowPolicies.Name = "cbShowPolicies";
            this.cbShowPolicies.Properties.AccessibleDescription = resources.GetString("cbShowPolicies.Properties.AccessibleDescription");
            this.cbShowPolicies.Properties.AccessibleName = resources.GetString("cbShowPolicies.Properties.AccessibleName");
            this.cbShowPolicies.Properties.AutoHeight = ((bool)(resources.GetObject("cbShowPolicies.Properties.AutoHeight")));
            this.cbShowPolicies.Properties.Caption = resources.GetString("cbShowPolicies.Properties.Caption");
            this.cbShowPolicies.Properties.DisplayValueChecked = resources.GetString("cbShowPolicies.Properties.DisplayValueChecked");
            this.cbShowPolicies.Properties.DisplayValueGrayed = resources.GetString("cbShowPolicies.Properties.DisplayValueGrayed");
            this.cbShowPolicies.Properties.DisplayValueUnchecked = resources.GetString("cbShowPolicies.Properties.DisplayValueUnchecked");
            // 
            // lblComments
            // 
            resources.ApplyResources(this.lblComments, "lblComments");
            this.lblComments.Name = "lblComments";
            // 
            // lblPortNumber
            // 
            resources.ApplyResources(this.lblPortNumber, "lblPortNumber");
            this.lblPortNumber.Name = "lblPortNumber";
            // 
            // txtServerName
            // 
            resources.ApplyResources(this.txtServerName, "txtServerName");
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Properties.AccessibleDescription = resources.GetString("txtServerName.Properties.AccessibleDescription");
            this.txtServerName.Properties.AccessibleName = resources.GetString("txtServerName.Properties.AccessibleName");
            this.txtServerName.Properties.AutoHeight = ((bool)(resources.GetObject("txtServerName.Properties.AutoHeight")));
            this.txtServerName.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtServerName.Properties.Mask.AutoComplete")));
            this.txtServerName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtServerName.Properties.Mask.BeepOnError")));
            this.txtServerName.Properties.Mask.EditMask = resources.GetString("txtServerName.Properties.Mask.EditMask");
            this.txtServerName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtServerName.Properties.Mask.IgnoreMaskBlank")));
            this.txtServerName.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtServerName.Properties.Mask.MaskType")));
            this.txtServerName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtServerName.Properties.Mask.PlaceHolder")));
            this.txtServerName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtServerName.Properties.Mask.SaveLiteral")));
            this.txtServerName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtServerName.Properties.Mask.ShowPlaceHolders")));
            this.txtServerName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtServerName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtServerName.Properties.NullValuePrompt = resources.GetString("txtServerName.Properties.NullValuePrompt");
            this.txtServerName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtServerName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtServerName.Properties.ReadOnly = true;
            // 
            // lblServerName
            // 
            resources.ApplyResources(this.lblServerName, "lblServerName");
            this.lblServerName.Name = "lblServerName";
            // 
            // txtSiteName
            // 
            resources.ApplyResources(this.txtSiteName, "txtSiteName");
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Properties.AccessibleDescription = resources.GetString("txtSiteName.Properties.AccessibleDescription");
            this.txtSiteName.Properties.AccessibleName = resources.GetString("txtSiteName.Properties.AccessibleName");
            this.txtSiteName.Properties.AutoHeight = ((bool)(resources.GetObject("txtSiteName.Properties.AutoHeight")));
            this.txtSiteName.Properties.Mask.AutoComplete = ((global::DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSiteName.Properties.Mask.AutoComplete")));
            this.txtSiteName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSiteName.Properties.Mask.BeepOnError")));
            this.txtSiteName.Properties.Mask.EditMask = resources.GetString("txtSiteName.Properties.Mask.EditMask");
            this.txtSiteName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSiteName.Properties.Mask.IgnoreMaskBlank")));
            this.txtSiteName.Properties.Mask.MaskType = ((global::DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSiteName.Properties.Mask.MaskType")));
            this.txtSiteName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSiteName.Properties.Mask.PlaceHolder")));
            this.txtSiteName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSiteName.Properties.Mask.SaveLiteral")));
            this.txtSiteName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSiteName.Properties.Mask.ShowPlaceHolders")));
            this.txtSiteName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSiteName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSiteName.Properties.NullValuePrompt = resources.GetString("txtSiteName.Properties.NullValuePrompt");
            this.txtSiteName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSiteName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtSiteName.Properties.ReadOnly = true;
            // 
            // lblSiteName
            // 
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.Name = "lblSiteName";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            // 
            // xrDesignPanel1
            // 
            resources.ApplyResources(this.xrDesignPanel1, "xrDesignPanel1");
            this.xrDesignPanel1.Name = "xrDesignPanel1";
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.Id = -1;
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuFileImport
            // 
            resources.ApplyResources(this.mnuFileImport, "mnuFileImport");
            this.mnuFileImport.Id = -1;
            this.mnuFileImport.Name = "mnuFileImport";
            // 
            // mnuFileExport
            // 
            resources.ApplyResources(this.mnuFileExport, "mnuFileExport");
            this.mnuFileExport.Id = -1;
            this.mnuFileExport.Name = "mnuFileExport";
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Id = -1;
            this.mnuHelp.Name = "mnuHelp";
            // 
            // btnHelpAbout
            // 
            resources.ApplyResources(this.btnHelpAbout, "btnHelpAbout");
            this.btnHelpAbout.Id = -1;
            this.btnHelpAbout.Name = "btnHelpAbout";
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.DrawDragBorder = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            // 
            // mainMenu
            // 
            this.mainMenu.BarName = "Main menu";
            this.mainMenu.DockCol = 0;
            this.mainMenu.DockRow = 0;
            this.mainMenu.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenu.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
            new global::DevExpress.XtraBars.LinkPersistInfo(this.mnuFile),
            new global::DevExpress.XtraBars.LinkPersistInfo(this.mnuHelp)});
            this.mainMenu.OptionsBar.AllowQuickCustomization = false;
            this.mainMenu.OptionsBar.DrawDragBorder = false;
            this.mainMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mainMenu, "mainMenu");
            // 
            // SiteManager
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SiteManager";
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new global::System.EventHandler(this.SiteManager_Load);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.SiteManager_KeyDown);
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.tlSites)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grpDbConnection)).EndInit();
            this.grpDbConnection.ResumeLayout(false);
            this.grpDbConnection.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDisplayUpdateIntervalSeconds.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtDomain.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbUseLoggedOnAccount.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtComments.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbShowPolicies.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSiteName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xrDesignPanel1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
