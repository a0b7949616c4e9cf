namespace Enterprise.Console
{
    partial class EnterpriseConsole
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterpriseConsole));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tlSites = new DevExpress.XtraTreeList.TreeList();
            this.tlcSites = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imgConsole16x16 = new DevExpress.Utils.ImageCollection(this.components);
            this.resultTabs = new DevExpress.XtraTab.XtraTabControl();
            this.tabDashboard = new DevExpress.XtraTab.XtraTabPage();
            this.tabPendingRoamingInstallations = new DevExpress.XtraTab.XtraTabPage();
            this.tabUnprotectedComputers = new DevExpress.XtraTab.XtraTabPage();
            this.tabAgents = new DevExpress.XtraTab.XtraTabPage();
            this.tabSettings = new DevExpress.XtraTab.XtraTabPage();
            this.tabPatchManagement = new DevExpress.XtraTab.XtraTabPage();
            this.tabQuarantine = new DevExpress.XtraTab.XtraTabPage();
            this.tabAuditTrail = new DevExpress.XtraTab.XtraTabPage();
            this.tabPendingDeployments = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeploymentHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeviceControlAudit = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.mnuFile = new DevExpress.XtraBars.BarSubItem();
            this.mnuFileReportViewer = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFileAddSite = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFileExit = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployment = new DevExpress.XtraBars.BarSubItem();
            this.mnuAgentDeployAddAndDeployAgent = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployStartAutoDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployStopAutoDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployMsiInstaller = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployExeInstaller = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployRoamingInstaller = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHVAgentDeployMsiInstaller = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
            this.mnuHelpGettingStarted = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpHelp = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpResearchCenter = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpSupport = new DevExpress.XtraBars.BarButtonItem();
            this.barDiagnostics = new DevExpress.XtraBars.BarSubItem();
            this.barServerDiagnostics = new DevExpress.XtraBars.BarButtonItem();
            this.barAgentDiagnostics = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpRegistration = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnQuarantine = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnSiteProperties = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnReportViewer = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnAgentInstallation = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnAddPolicy = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnPolicyProperties = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnDashboard = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnSupport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popSiteAllAgents = new DevExpress.XtraBars.BarSubItem();
            this.popSiteAgentsPurgeDeferredWork = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsSayHello = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsPolicyUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsShutdownAgents = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsStartAgents = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteIssueRemoteRestart = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteExpandSite = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteCollapseSite = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAddPolicy = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsSoftwareUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsThreatUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteAgentsForceFull = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyAgents = new DevExpress.XtraBars.BarSubItem();
            this.popPolicyPurgeDeferredWork = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicySayHello = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyPolicyUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyShutdownAgents = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyStartAgents = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyIssueRemoteRestart = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyCopy = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyDelete = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyRename = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyProperties = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicySoftwareUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyThreatUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyForceFull = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteFromQuar = new DevExpress.XtraBars.BarButtonItem();
            this.barUnquarThreat = new DevExpress.XtraBars.BarButtonItem();
            this.barUnquarSendThreat = new DevExpress.XtraBars.BarButtonItem();
            this.barSendAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.barAllowThreat = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyConfigurationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployAutoDeployStatus = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployManualDeployStatus = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAgentDeployViewDeploymentHistory = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteConfigurationWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.popSiteAgentsScheduleAgentUpgrades = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteApplyAgentUpgrade = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyAgentUpdates = new DevExpress.XtraBars.BarSubItem();
            this.barPolicyScheduleAgentUpgrades = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyApplyAgentUpgrade = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteDeployHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barReschedule = new DevExpress.XtraBars.BarButtonItem();
            this.barCancelDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteStartVSS = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteStopVSS = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyExport = new DevExpress.XtraBars.BarButtonItem();
            this.popPolicyImport = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteImportPolicy = new DevExpress.XtraBars.BarButtonItem();
            this.barViewMsiLog = new DevExpress.XtraBars.BarButtonItem();
            this.popSiteRename = new DevExpress.XtraBars.BarButtonItem();
            this.barAddToDeploymentScope = new DevExpress.XtraBars.BarButtonItem();
            this.barDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.barEditNote = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.popWinGroupAllAgents = new DevExpress.XtraBars.BarSubItem();
            this.popWinGroupAgentUpdates = new DevExpress.XtraBars.BarSubItem();
            this.popGroupMacAllAgents = new DevExpress.XtraBars.BarSubItem();
            this.popMacGroupAgentUpdates = new DevExpress.XtraBars.BarSubItem();
            this.popGroupAndroidAllAgents = new DevExpress.XtraBars.BarSubItem();
            this.barReScanSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barPingComputer = new DevExpress.XtraBars.BarButtonItem();
            this.barIssueRemoteRestart = new DevExpress.XtraBars.BarButtonItem();
            this.barHideComputer = new DevExpress.XtraBars.BarButtonItem();
            this.popGroupHVVMCommands = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.popHyperVHostUpdates = new DevExpress.XtraBars.BarSubItem();
            this.popHyperVGroupAll = new DevExpress.XtraBars.BarSubItem();
            this.barRemoveHyperVAgentFromCatalog = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemApprove = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReject = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRelatedInstallations = new DevExpress.XtraBars.BarButtonItem();
            this.barRemoveComputer = new DevExpress.XtraBars.BarButtonItem();
            this.barExcludeUser = new DevExpress.XtraBars.BarButtonItem();
            this.barExcludeDevice = new DevExpress.XtraBars.BarButtonItem();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.popupSite = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupPolicy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pnlFiller = new System.Windows.Forms.Panel();
            this.popupWinGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMacGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupAndroidGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupPolicyMac = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupPolicyAndroid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupPolicyHyperV = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupHyperVGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupPendingRoamingInstallations = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgConsole16x16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultTabs)).BeginInit();
            this.resultTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupWinGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMacGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAndroidGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyMac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyAndroid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyHyperV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupHyperVGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPendingRoamingInstallations)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.tlSites);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.resultTabs);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 189;
            // 
            // tlSites
            // 
            this.tlSites.AllowDrop = true;
            this.tlSites.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.FooterPanel.BackColor")));
            this.tlSites.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.FooterPanel.BorderColor")));
            this.tlSites.Appearance.FooterPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlSites.Appearance.FooterPanel.Font")));
            this.tlSites.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlSites.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlSites.Appearance.FooterPanel.Options.UseFont = true;
            this.tlSites.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlSites.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupButton.BackColor")));
            this.tlSites.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupButton.BorderColor")));
            this.tlSites.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupButton.ForeColor")));
            this.tlSites.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlSites.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlSites.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlSites.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupFooter.BackColor")));
            this.tlSites.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupFooter.BorderColor")));
            this.tlSites.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.GroupFooter.ForeColor")));
            this.tlSites.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlSites.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlSites.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlSites.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlSites.Appearance.HeaderPanel.Font")));
            this.tlSites.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlSites.Appearance.HeaderPanel.GradientMode")));
            this.tlSites.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlSites.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlSites.Appearance.OddRow.Options.UseBackColor = true;
            this.tlSites.Appearance.OddRow.Options.UseForeColor = true;
            this.tlSites.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.Preview.BackColor")));
            this.tlSites.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.Preview.ForeColor")));
            this.tlSites.Appearance.Preview.Options.UseBackColor = true;
            this.tlSites.Appearance.Preview.Options.UseForeColor = true;
            this.tlSites.Appearance.Preview.Options.UseTextOptions = true;
            this.tlSites.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlSites.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.Row.ForeColor")));
            this.tlSites.Appearance.Row.Options.UseForeColor = true;
            this.tlSites.Appearance.Row.Options.UseImage = true;
            this.tlSites.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.SelectedRow.BackColor")));
            this.tlSites.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlSites.Appearance.SelectedRow.ForeColor")));
            this.tlSites.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlSites.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlSites.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlSites.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSites});
            resources.ApplyResources(this.tlSites, "tlSites");
            this.tlSites.Name = "tlSites";
            this.tlSites.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlSites.OptionsBehavior.AutoNodeHeight = false;
            this.tlSites.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlSites.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlSites.OptionsBehavior.Editable = false;
            this.tlSites.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlSites.OptionsBehavior.ResizeNodes = false;
            this.tlSites.OptionsBehavior.SmartMouseHover = false;
            this.tlSites.OptionsMenu.EnableColumnMenu = false;
            this.tlSites.OptionsMenu.EnableFooterMenu = false;
            this.tlSites.OptionsPrint.PrintHorzLines = false;
            this.tlSites.OptionsPrint.PrintVertLines = false;
            this.tlSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSites.OptionsView.ShowFocusedFrame = false;
            this.tlSites.OptionsView.ShowHorzLines = false;
            this.tlSites.OptionsView.ShowIndicator = false;
            this.tlSites.OptionsView.ShowVertLines = false;
            this.tlSites.SelectImageList = this.imgConsole16x16;
            this.tlSites.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlSites.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlSites_GetSelectImage);
            this.tlSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlSites_FocusedNodeChanged);
            this.tlSites.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tlSites_CompareNodeValues);
            this.tlSites.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.tlSites_CustomDrawColumnHeader);
            this.tlSites.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlSites_DragDrop);
            this.tlSites.DragOver += new System.Windows.Forms.DragEventHandler(this.tlSites_DragOver);
            this.tlSites.DoubleClick += new System.EventHandler(this.tlSites_DoubleClick);
            this.tlSites.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlSites_MouseUp);
            this.tlSites.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tlSites_PreviewKeyDown);
            // 
            // tlcSites
            // 
            resources.ApplyResources(this.tlcSites, "tlcSites");
            this.tlcSites.FieldName = "Sites";
            this.tlcSites.Name = "tlcSites";
            this.tlcSites.OptionsColumn.AllowEdit = false;
            this.tlcSites.OptionsColumn.AllowMove = false;
            this.tlcSites.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSites.OptionsColumn.AllowSize = false;
            this.tlcSites.OptionsColumn.AllowSort = false;
            this.tlcSites.OptionsColumn.ReadOnly = true;
            this.tlcSites.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imgConsole16x16
            // 
            this.imgConsole16x16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgConsole16x16.ImageStream")));
            // 
            // resultTabs
            // 
            resources.ApplyResources(this.resultTabs, "resultTabs");
            this.resultTabs.Name = "resultTabs";
            this.resultTabs.SelectedTabPage = this.tabDashboard;
            this.resultTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDashboard,
            this.tabPendingRoamingInstallations,
            this.tabUnprotectedComputers,
            this.tabAgents,
            this.tabSettings,
            this.tabPatchManagement,
            this.tabQuarantine,
            this.tabAuditTrail,
            this.tabPendingDeployments,
            this.tabDeploymentHistory,
            this.tabDeviceControlAudit});
            // 
            // tabDashboard
            // 
            resources.ApplyResources(this.tabDashboard, "tabDashboard");
            this.tabDashboard.Name = "tabDashboard";
            // 
            // tabPendingRoamingInstallations
            // 
            this.tabPendingRoamingInstallations.Name = "tabPendingRoamingInstallations";
            resources.ApplyResources(this.tabPendingRoamingInstallations, "tabPendingRoamingInstallations");
            // 
            // tabUnprotectedComputers
            // 
            this.tabUnprotectedComputers.Name = "tabUnprotectedComputers";
            resources.ApplyResources(this.tabUnprotectedComputers, "tabUnprotectedComputers");
            // 
            // tabAgents
            // 
            this.tabAgents.Name = "tabAgents";
            resources.ApplyResources(this.tabAgents, "tabAgents");
            // 
            // tabSettings
            // 
            this.tabSettings.Name = "tabSettings";
            resources.ApplyResources(this.tabSettings, "tabSettings");
            // 
            // tabPatchManagement
            // 
            this.tabPatchManagement.Name = "tabPatchManagement";
            this.tabPatchManagement.PageVisible = false;
            resources.ApplyResources(this.tabPatchManagement, "tabPatchManagement");
            // 
            // tabQuarantine
            // 
            this.tabQuarantine.Name = "tabQuarantine";
            resources.ApplyResources(this.tabQuarantine, "tabQuarantine");
            // 
            // tabAuditTrail
            // 
            this.tabAuditTrail.Name = "tabAuditTrail";
            resources.ApplyResources(this.tabAuditTrail, "tabAuditTrail");
            // 
            // tabPendingDeployments
            // 
            this.tabPendingDeployments.Name = "tabPendingDeployments";
            resources.ApplyResources(this.tabPendingDeployments, "tabPendingDeployments");
            // 
            // tabDeploymentHistory
            // 
            this.tabDeploymentHistory.Name = "tabDeploymentHistory";
            resources.ApplyResources(this.tabDeploymentHistory, "tabDeploymentHistory");
            // 
            // tabDeviceControlAudit
            // 
            this.tabDeviceControlAudit.Name = "tabDeviceControlAudit";
            resources.ApplyResources(this.tabDeviceControlAudit, "tabDeviceControlAudit");
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mnuMain,
            this.bar1});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories3"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories4"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories5"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories6"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories7")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuFile,
            this.mnuFileAddSite,
            this.mnuFileExit,
            this.mnuHelp,
            this.mnuHelpHelp,
            this.mnuHelpResearchCenter,
            this.mnuHelpSupport,
            this.mnuHelpAbout,
            this.popSiteAllAgents,
            this.popSiteRefresh,
            this.popSiteExpandSite,
            this.popSiteCollapseSite,
            this.popSiteAddPolicy,
            this.popSiteProperties,
            this.popSiteAgentsSoftwareUpdate,
            this.popSiteAgentsThreatUpdate,
            this.popSiteAgentsForceFull,
            this.popSiteAgentsPurgeDeferredWork,
            this.popSiteAgentsSayHello,
            this.popSiteAgentsPolicyUpdate,
            this.popSiteAgentsShutdownAgents,
            this.popSiteAgentsStartAgents,
            this.popPolicyAgents,
            this.popPolicyCopy,
            this.popPolicyDelete,
            this.popPolicyRename,
            this.popPolicyProperties,
            this.popPolicySoftwareUpdates,
            this.popPolicyThreatUpdates,
            this.popPolicyForceFull,
            this.popPolicyPurgeDeferredWork,
            this.popPolicySayHello,
            this.popPolicyPolicyUpdate,
            this.popPolicyShutdownAgents,
            this.popPolicyStartAgents,
            this.barSubItem1,
            this.barPrint,
            this.barCollapseAll,
            this.barExpandAll,
            this.barRefresh,
            this.barDetails,
            this.barDeleteFromQuar,
            this.barUnquarThreat,
            this.barUnquarSendThreat,
            this.barSendAnalysis,
            this.barAllowThreat,
            this.popPolicyConfigurationWizard,
            this.mnuAgentDeployment,
            this.mnuAgentDeployAddAndDeployAgent,
            this.mnuAgentDeployStartAutoDeploy,
            this.mnuAgentDeployAutoDeployStatus,
            this.mnuAgentDeployManualDeployStatus,
            this.mnuAgentDeployViewDeploymentHistory,
            this.mnuAgentDeployMsiInstaller,
            this.mnuAgentDeployExeInstaller,
            this.mnuAgentDeployStopAutoDeploy,
            this.popSiteConfigurationWizard,
            this.mnuFileReportViewer,
            this.barSubItem2,
            this.popPolicyAgentUpdates,
            this.barButtonItem1,
            this.popSiteIssueRemoteRestart,
            this.popPolicyIssueRemoteRestart,
            this.popSiteAgentsScheduleAgentUpgrades,
            this.barPolicyScheduleAgentUpgrades,
            this.barDeleteDeployHistory,
            this.barReschedule,
            this.barCancelDeploy,
            this.btnQuarantine,
            this.btnSiteProperties,
            this.btnReportViewer,
            this.btnAgentInstallation,
            this.btnPolicyProperties,
            this.btnAddPolicy,
            this.btnDashboard,
            this.btnSupport,
            this.popSiteStartVSS,
            this.popSiteStopVSS,
            this.popPolicyApplyAgentUpgrade,
            this.popSiteApplyAgentUpgrade,
            this.popPolicyExport,
            this.popPolicyImport,
            this.popSiteImportPolicy,
            this.barViewMsiLog,
            this.mnuHelpGettingStarted,
            this.barDiagnostics,
            this.barServerDiagnostics,
            this.barAgentDiagnostics,
            this.popSiteRename,
            this.barAddToDeploymentScope,
            this.barDeploy,
            this.barEditNote,
            this.mnuHelpRegistration,
            this.barSubItem4,
            this.popWinGroupAllAgents,
            this.popWinGroupAgentUpdates,
            this.popGroupMacAllAgents,
            this.popMacGroupAgentUpdates,
            this.popGroupAndroidAllAgents,
            this.barReScanSelected,
            this.barPingComputer,
            this.barIssueRemoteRestart,
            this.barHideComputer,
            this.popGroupHVVMCommands,
            this.barButtonItem2,
            this.popHyperVHostUpdates,
            this.popHyperVGroupAll,
            this.mnuHVAgentDeployMsiInstaller,
            this.mnuAgentDeployRoamingInstaller,
            this.barRemoveHyperVAgentFromCatalog,
            this.barButtonItemApprove,
            this.barButtonItemReject,
            this.barButtonItemRelatedInstallations,
            this.barRemoveComputer,
            this.barExcludeUser,
            this.barExcludeDevice});
            this.barManager1.MainMenu = this.mnuMain;
            this.barManager1.MaxItemId = 171;
            this.barManager1.ShowScreenTipsInToolbars = false;
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployment),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelp)});
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.DrawDragBorder = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.Id = 3;
            this.mnuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFileReportViewer),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFileAddSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFileExit, true)});
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuFileReportViewer
            // 
            resources.ApplyResources(this.mnuFileReportViewer, "mnuFileReportViewer");
            this.mnuFileReportViewer.Id = 97;
            this.mnuFileReportViewer.Name = "mnuFileReportViewer";
            this.mnuFileReportViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFileReportViewer_ItemClick);
            // 
            // mnuFileAddSite
            // 
            resources.ApplyResources(this.mnuFileAddSite, "mnuFileAddSite");
            this.mnuFileAddSite.Id = 4;
            this.mnuFileAddSite.Name = "mnuFileAddSite";
            this.mnuFileAddSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // mnuFileExit
            // 
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            this.mnuFileExit.Id = 5;
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // mnuAgentDeployment
            // 
            resources.ApplyResources(this.mnuAgentDeployment, "mnuAgentDeployment");
            this.mnuAgentDeployment.Id = 86;
            this.mnuAgentDeployment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployAddAndDeployAgent),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployStartAutoDeploy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployStopAutoDeploy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployMsiInstaller, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployExeInstaller),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAgentDeployRoamingInstaller),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHVAgentDeployMsiInstaller, true)});
            this.mnuAgentDeployment.Name = "mnuAgentDeployment";
            // 
            // mnuAgentDeployAddAndDeployAgent
            // 
            resources.ApplyResources(this.mnuAgentDeployAddAndDeployAgent, "mnuAgentDeployAddAndDeployAgent");
            this.mnuAgentDeployAddAndDeployAgent.Id = 87;
            this.mnuAgentDeployAddAndDeployAgent.Name = "mnuAgentDeployAddAndDeployAgent";
            this.mnuAgentDeployAddAndDeployAgent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAgentInstallation_ItemClick);
            // 
            // mnuAgentDeployStartAutoDeploy
            // 
            resources.ApplyResources(this.mnuAgentDeployStartAutoDeploy, "mnuAgentDeployStartAutoDeploy");
            this.mnuAgentDeployStartAutoDeploy.Id = 88;
            this.mnuAgentDeployStartAutoDeploy.Name = "mnuAgentDeployStartAutoDeploy";
            this.mnuAgentDeployStartAutoDeploy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAgentDeployStartAutoDeploy_ItemClick);
            // 
            // mnuAgentDeployStopAutoDeploy
            // 
            resources.ApplyResources(this.mnuAgentDeployStopAutoDeploy, "mnuAgentDeployStopAutoDeploy");
            this.mnuAgentDeployStopAutoDeploy.Id = 95;
            this.mnuAgentDeployStopAutoDeploy.Name = "mnuAgentDeployStopAutoDeploy";
            this.mnuAgentDeployStopAutoDeploy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAgentDeployStopAutoDeploy_ItemClick);
            // 
            // mnuAgentDeployMsiInstaller
            // 
            resources.ApplyResources(this.mnuAgentDeployMsiInstaller, "mnuAgentDeployMsiInstaller");
            this.mnuAgentDeployMsiInstaller.Id = 92;
            this.mnuAgentDeployMsiInstaller.Name = "mnuAgentDeployMsiInstaller";
            this.mnuAgentDeployMsiInstaller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAgentDeployMsiInstaller_ItemClick);
            // 
            // mnuAgentDeployExeInstaller
            // 
            resources.ApplyResources(this.mnuAgentDeployExeInstaller, "mnuAgentDeployExeInstaller");
            this.mnuAgentDeployExeInstaller.Id = 94;
            this.mnuAgentDeployExeInstaller.Name = "mnuAgentDeployExeInstaller";
            this.mnuAgentDeployExeInstaller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAgentDeployExeInstaller_ItemClick);
            // 
            // mnuAgentDeployRoamingInstaller
            // 
            resources.ApplyResources(this.mnuAgentDeployRoamingInstaller, "mnuAgentDeployRoamingInstaller");
            this.mnuAgentDeployRoamingInstaller.Id = 159;
            this.mnuAgentDeployRoamingInstaller.Name = "mnuAgentDeployRoamingInstaller";
            this.mnuAgentDeployRoamingInstaller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAgentDeployRoamingInstaller_ItemClick);
            // 
            // mnuHVAgentDeployMsiInstaller
            // 
            resources.ApplyResources(this.mnuHVAgentDeployMsiInstaller, "mnuHVAgentDeployMsiInstaller");
            this.mnuHVAgentDeployMsiInstaller.Id = 158;
            this.mnuHVAgentDeployMsiInstaller.Name = "mnuHVAgentDeployMsiInstaller";
            this.mnuHVAgentDeployMsiInstaller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuHVAgentDeployMsiInstaller_ItemClick);
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Id = 6;
            this.mnuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpGettingStarted),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpResearchCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpSupport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDiagnostics, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpRegistration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpAbout)});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Popup += new System.EventHandler(this.mnuHelp_Popup);
            // 
            // mnuHelpGettingStarted
            // 
            resources.ApplyResources(this.mnuHelpGettingStarted, "mnuHelpGettingStarted");
            this.mnuHelpGettingStarted.Id = 126;
            this.mnuHelpGettingStarted.Name = "mnuHelpGettingStarted";
            this.mnuHelpGettingStarted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuHelpGettingStarted_ItemClick);
            // 
            // mnuHelpHelp
            // 
            resources.ApplyResources(this.mnuHelpHelp, "mnuHelpHelp");
            this.mnuHelpHelp.Id = 7;
            this.mnuHelpHelp.Name = "mnuHelpHelp";
            this.mnuHelpHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // mnuHelpResearchCenter
            // 
            resources.ApplyResources(this.mnuHelpResearchCenter, "mnuHelpResearchCenter");
            this.mnuHelpResearchCenter.Id = 8;
            this.mnuHelpResearchCenter.Name = "mnuHelpResearchCenter";
            this.mnuHelpResearchCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // mnuHelpSupport
            // 
            resources.ApplyResources(this.mnuHelpSupport, "mnuHelpSupport");
            this.mnuHelpSupport.Id = 9;
            this.mnuHelpSupport.Name = "mnuHelpSupport";
            this.mnuHelpSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // barDiagnostics
            // 
            resources.ApplyResources(this.barDiagnostics, "barDiagnostics");
            this.barDiagnostics.Id = 133;
            this.barDiagnostics.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barServerDiagnostics),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barAgentDiagnostics, false)});
            this.barDiagnostics.Name = "barDiagnostics";
            // 
            // barServerDiagnostics
            // 
            resources.ApplyResources(this.barServerDiagnostics, "barServerDiagnostics");
            this.barServerDiagnostics.Id = 134;
            this.barServerDiagnostics.Name = "barServerDiagnostics";
            this.barServerDiagnostics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barServerDiagnostics_ItemClick);
            // 
            // barAgentDiagnostics
            // 
            resources.ApplyResources(this.barAgentDiagnostics, "barAgentDiagnostics");
            this.barAgentDiagnostics.Id = 135;
            this.barAgentDiagnostics.Name = "barAgentDiagnostics";
            // 
            // mnuHelpRegistration
            // 
            resources.ApplyResources(this.mnuHelpRegistration, "mnuHelpRegistration");
            this.mnuHelpRegistration.Id = 142;
            this.mnuHelpRegistration.Name = "mnuHelpRegistration";
            this.mnuHelpRegistration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // mnuHelpAbout
            // 
            resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
            this.mnuHelpAbout.Id = 10;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Site Toolbar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnQuarantine),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSiteProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportViewer),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAgentInstallation),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddPolicy),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPolicyProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDashboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSupport)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnQuarantine
            // 
            resources.ApplyResources(this.btnQuarantine, "btnQuarantine");
            this.btnQuarantine.Id = 108;
            this.btnQuarantine.ItemAppearance.Normal.Options.UseImage = true;
            this.btnQuarantine.LargeGlyph = StringResources.Quarantine24_EN_US;
            this.btnQuarantine.Name = "btnQuarantine";
            this.btnQuarantine.ShowCaptionOnBar = false;
            this.btnQuarantine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuarantine_ItemClick);
            // 
            // btnSiteProperties
            // 
            resources.ApplyResources(this.btnSiteProperties, "btnSiteProperties");
            this.btnSiteProperties.Id = 109;
            this.btnSiteProperties.ItemAppearance.Normal.Options.UseImage = true;
            this.btnSiteProperties.LargeGlyph = StringResources.SiteProperties24_EN_US;
            this.btnSiteProperties.Name = "btnSiteProperties";
            this.btnSiteProperties.ShowCaptionOnBar = false;
            this.btnSiteProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSiteProperties_ItemClick);
            // 
            // btnReportViewer
            // 
            resources.ApplyResources(this.btnReportViewer, "btnReportViewer");
            this.btnReportViewer.Id = 110;
            this.btnReportViewer.ItemAppearance.Normal.Options.UseImage = true;
            this.btnReportViewer.LargeGlyph = StringResources.ReportViewer24_EN_US;
            this.btnReportViewer.Name = "btnReportViewer";
            this.btnReportViewer.ShowCaptionOnBar = false;
            this.btnReportViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportViewer_ItemClick);
            // 
            // btnAgentInstallation
            // 
            resources.ApplyResources(this.btnAgentInstallation, "btnAgentInstallation");
            this.btnAgentInstallation.Id = 111;
            this.btnAgentInstallation.ItemAppearance.Normal.Options.UseImage = true;
            this.btnAgentInstallation.LargeGlyph = StringResources.AddDeployAgent24_EN_US;
            this.btnAgentInstallation.Name = "btnAgentInstallation";
            this.btnAgentInstallation.ShowCaptionOnBar = false;
            this.btnAgentInstallation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAgentInstallation_ItemClick);
            // 
            // btnAddPolicy
            // 
            resources.ApplyResources(this.btnAddPolicy, "btnAddPolicy");
            this.btnAddPolicy.Id = 113;
            this.btnAddPolicy.ItemAppearance.Normal.Options.UseImage = true;
            this.btnAddPolicy.LargeGlyph = StringResources.AddPolicy24_EN_US;
            this.btnAddPolicy.Name = "btnAddPolicy";
            this.btnAddPolicy.ShowCaptionOnBar = false;
            this.btnAddPolicy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddPolicy_ItemClick);
            // 
            // btnPolicyProperties
            // 
            resources.ApplyResources(this.btnPolicyProperties, "btnPolicyProperties");
            this.btnPolicyProperties.Id = 112;
            this.btnPolicyProperties.ItemAppearance.Normal.Options.UseImage = true;
            this.btnPolicyProperties.LargeGlyph = StringResources.PolicyProperties24_EN_US;
            this.btnPolicyProperties.Name = "btnPolicyProperties";
            this.btnPolicyProperties.ShowCaptionOnBar = false;
            this.btnPolicyProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPolicyProperties_ItemClick);
            // 
            // btnDashboard
            // 
            resources.ApplyResources(this.btnDashboard, "btnDashboard");
            this.btnDashboard.Id = 114;
            this.btnDashboard.ItemAppearance.Normal.Options.UseImage = true;
            this.btnDashboard.LargeGlyph = StringResources.Dashboard24_EN_US;
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.ShowCaptionOnBar = false;
            this.btnDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDashboard_ItemClick);
            // 
            // btnSupport
            // 
            resources.ApplyResources(this.btnSupport, "btnSupport");
            this.btnSupport.Id = 115;
            this.btnSupport.ItemAppearance.Normal.Options.UseImage = true;
            this.btnSupport.LargeGlyph = StringResources.Support24_EN_US;
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.ShowCaptionOnBar = false;
            this.btnSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupport_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // popSiteAllAgents
            // 
            resources.ApplyResources(this.popSiteAllAgents, "popSiteAllAgents");
            this.popSiteAllAgents.Id = 11;
            this.popSiteAllAgents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsShutdownAgents, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsStartAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteIssueRemoteRestart, true)});
            this.popSiteAllAgents.Name = "popSiteAllAgents";
            // 
            // popSiteAgentsPurgeDeferredWork
            // 
            resources.ApplyResources(this.popSiteAgentsPurgeDeferredWork, "popSiteAgentsPurgeDeferredWork");
            this.popSiteAgentsPurgeDeferredWork.Id = 26;
            this.popSiteAgentsPurgeDeferredWork.Name = "popSiteAgentsPurgeDeferredWork";
            this.popSiteAgentsPurgeDeferredWork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsPurgeDeferredWork_ItemClick);
            // 
            // popSiteAgentsSayHello
            // 
            resources.ApplyResources(this.popSiteAgentsSayHello, "popSiteAgentsSayHello");
            this.popSiteAgentsSayHello.Id = 27;
            this.popSiteAgentsSayHello.Name = "popSiteAgentsSayHello";
            this.popSiteAgentsSayHello.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsSayHello_ItemClick);
            // 
            // popSiteAgentsPolicyUpdate
            // 
            resources.ApplyResources(this.popSiteAgentsPolicyUpdate, "popSiteAgentsPolicyUpdate");
            this.popSiteAgentsPolicyUpdate.Id = 28;
            this.popSiteAgentsPolicyUpdate.Name = "popSiteAgentsPolicyUpdate";
            this.popSiteAgentsPolicyUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsPolicyUpdate_ItemClick);
            // 
            // popSiteAgentsShutdownAgents
            // 
            resources.ApplyResources(this.popSiteAgentsShutdownAgents, "popSiteAgentsShutdownAgents");
            this.popSiteAgentsShutdownAgents.Id = 29;
            this.popSiteAgentsShutdownAgents.Name = "popSiteAgentsShutdownAgents";
            this.popSiteAgentsShutdownAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsShutdownAgents_ItemClick);
            // 
            // popSiteAgentsStartAgents
            // 
            resources.ApplyResources(this.popSiteAgentsStartAgents, "popSiteAgentsStartAgents");
            this.popSiteAgentsStartAgents.Id = 30;
            this.popSiteAgentsStartAgents.Name = "popSiteAgentsStartAgents";
            this.popSiteAgentsStartAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsStartAgents_ItemClick);
            // 
            // popSiteIssueRemoteRestart
            // 
            resources.ApplyResources(this.popSiteIssueRemoteRestart, "popSiteIssueRemoteRestart");
            this.popSiteIssueRemoteRestart.Id = 101;
            this.popSiteIssueRemoteRestart.Name = "popSiteIssueRemoteRestart";
            this.popSiteIssueRemoteRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteForceReboot_ItemClick);
            // 
            // popSiteRefresh
            // 
            resources.ApplyResources(this.popSiteRefresh, "popSiteRefresh");
            this.popSiteRefresh.Id = 17;
            this.popSiteRefresh.Name = "popSiteRefresh";
            this.popSiteRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteRefresh_ItemClick);
            // 
            // popSiteExpandSite
            // 
            resources.ApplyResources(this.popSiteExpandSite, "popSiteExpandSite");
            this.popSiteExpandSite.Id = 18;
            this.popSiteExpandSite.Name = "popSiteExpandSite";
            this.popSiteExpandSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteExpandSite_ItemClick);
            // 
            // popSiteCollapseSite
            // 
            resources.ApplyResources(this.popSiteCollapseSite, "popSiteCollapseSite");
            this.popSiteCollapseSite.Id = 19;
            this.popSiteCollapseSite.Name = "popSiteCollapseSite";
            this.popSiteCollapseSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteCollapseSite_ItemClick);
            // 
            // popSiteAddPolicy
            // 
            resources.ApplyResources(this.popSiteAddPolicy, "popSiteAddPolicy");
            this.popSiteAddPolicy.Id = 20;
            this.popSiteAddPolicy.Name = "popSiteAddPolicy";
            this.popSiteAddPolicy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAddPolicy_ItemClick);
            // 
            // popSiteProperties
            // 
            resources.ApplyResources(this.popSiteProperties, "popSiteProperties");
            this.popSiteProperties.Id = 22;
            this.popSiteProperties.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("popSiteProperties.ItemAppearance.Normal.Font")));
            this.popSiteProperties.ItemAppearance.Normal.Options.UseFont = true;
            this.popSiteProperties.Name = "popSiteProperties";
            this.popSiteProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteProperties_ItemClick);
            // 
            // popSiteAgentsSoftwareUpdate
            // 
            resources.ApplyResources(this.popSiteAgentsSoftwareUpdate, "popSiteAgentsSoftwareUpdate");
            this.popSiteAgentsSoftwareUpdate.Id = 23;
            this.popSiteAgentsSoftwareUpdate.Name = "popSiteAgentsSoftwareUpdate";
            this.popSiteAgentsSoftwareUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsSoftwareUpdate_ItemClick);
            // 
            // popSiteAgentsThreatUpdate
            // 
            resources.ApplyResources(this.popSiteAgentsThreatUpdate, "popSiteAgentsThreatUpdate");
            this.popSiteAgentsThreatUpdate.Id = 24;
            this.popSiteAgentsThreatUpdate.Name = "popSiteAgentsThreatUpdate";
            this.popSiteAgentsThreatUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsThreatUpdate_ItemClick);
            // 
            // popSiteAgentsForceFull
            // 
            resources.ApplyResources(this.popSiteAgentsForceFull, "popSiteAgentsForceFull");
            this.popSiteAgentsForceFull.Id = 25;
            this.popSiteAgentsForceFull.Name = "popSiteAgentsForceFull";
            this.popSiteAgentsForceFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsForceFull_ItemClick);
            // 
            // popPolicyAgents
            // 
            resources.ApplyResources(this.popPolicyAgents, "popPolicyAgents");
            this.popPolicyAgents.Id = 31;
            this.popPolicyAgents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicySayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyShutdownAgents, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyStartAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyIssueRemoteRestart, true)});
            this.popPolicyAgents.Name = "popPolicyAgents";
            // 
            // popPolicyPurgeDeferredWork
            // 
            resources.ApplyResources(this.popPolicyPurgeDeferredWork, "popPolicyPurgeDeferredWork");
            this.popPolicyPurgeDeferredWork.Id = 39;
            this.popPolicyPurgeDeferredWork.Name = "popPolicyPurgeDeferredWork";
            this.popPolicyPurgeDeferredWork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyPurgeDeferredWork_ItemClick);
            // 
            // popPolicySayHello
            // 
            resources.ApplyResources(this.popPolicySayHello, "popPolicySayHello");
            this.popPolicySayHello.Id = 40;
            this.popPolicySayHello.Name = "popPolicySayHello";
            this.popPolicySayHello.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicySayHello_ItemClick);
            // 
            // popPolicyPolicyUpdate
            // 
            resources.ApplyResources(this.popPolicyPolicyUpdate, "popPolicyPolicyUpdate");
            this.popPolicyPolicyUpdate.Id = 41;
            this.popPolicyPolicyUpdate.Name = "popPolicyPolicyUpdate";
            this.popPolicyPolicyUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyPolicyUpdate_ItemClick);
            // 
            // popPolicyShutdownAgents
            // 
            resources.ApplyResources(this.popPolicyShutdownAgents, "popPolicyShutdownAgents");
            this.popPolicyShutdownAgents.Id = 42;
            this.popPolicyShutdownAgents.Name = "popPolicyShutdownAgents";
            this.popPolicyShutdownAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyShutdownAgents_ItemClick);
            // 
            // popPolicyStartAgents
            // 
            resources.ApplyResources(this.popPolicyStartAgents, "popPolicyStartAgents");
            this.popPolicyStartAgents.Id = 43;
            this.popPolicyStartAgents.Name = "popPolicyStartAgents";
            this.popPolicyStartAgents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyStartAgents_ItemClick);
            // 
            // popPolicyIssueRemoteRestart
            // 
            resources.ApplyResources(this.popPolicyIssueRemoteRestart, "popPolicyIssueRemoteRestart");
            this.popPolicyIssueRemoteRestart.Id = 102;
            this.popPolicyIssueRemoteRestart.Name = "popPolicyIssueRemoteRestart";
            this.popPolicyIssueRemoteRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyIssueRemoteRestart_ItemClick);
            // 
            // popPolicyCopy
            // 
            resources.ApplyResources(this.popPolicyCopy, "popPolicyCopy");
            this.popPolicyCopy.Id = 32;
            this.popPolicyCopy.Name = "popPolicyCopy";
            this.popPolicyCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyCopy_ItemClick);
            // 
            // popPolicyDelete
            // 
            resources.ApplyResources(this.popPolicyDelete, "popPolicyDelete");
            this.popPolicyDelete.Id = 33;
            this.popPolicyDelete.Name = "popPolicyDelete";
            this.popPolicyDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyDelete_ItemClick);
            // 
            // popPolicyRename
            // 
            resources.ApplyResources(this.popPolicyRename, "popPolicyRename");
            this.popPolicyRename.Id = 34;
            this.popPolicyRename.Name = "popPolicyRename";
            this.popPolicyRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyRename_ItemClick);
            // 
            // popPolicyProperties
            // 
            resources.ApplyResources(this.popPolicyProperties, "popPolicyProperties");
            this.popPolicyProperties.Id = 35;
            this.popPolicyProperties.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("popPolicyProperties.ItemAppearance.Normal.Font")));
            this.popPolicyProperties.ItemAppearance.Normal.Options.UseFont = true;
            this.popPolicyProperties.Name = "popPolicyProperties";
            this.popPolicyProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyProperties_ItemClick);
            // 
            // popPolicySoftwareUpdates
            // 
            resources.ApplyResources(this.popPolicySoftwareUpdates, "popPolicySoftwareUpdates");
            this.popPolicySoftwareUpdates.Id = 36;
            this.popPolicySoftwareUpdates.Name = "popPolicySoftwareUpdates";
            this.popPolicySoftwareUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicySoftwareUpdates_ItemClick);
            // 
            // popPolicyThreatUpdates
            // 
            resources.ApplyResources(this.popPolicyThreatUpdates, "popPolicyThreatUpdates");
            this.popPolicyThreatUpdates.Id = 37;
            this.popPolicyThreatUpdates.Name = "popPolicyThreatUpdates";
            this.popPolicyThreatUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyThreatUpdates_ItemClick);
            // 
            // popPolicyForceFull
            // 
            resources.ApplyResources(this.popPolicyForceFull, "popPolicyForceFull");
            this.popPolicyForceFull.Id = 38;
            this.popPolicyForceFull.Name = "popPolicyForceFull";
            this.popPolicyForceFull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyForceFull_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Id = 50;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barPrint
            // 
            resources.ApplyResources(this.barPrint, "barPrint");
            this.barPrint.CategoryGuid = new System.Guid("bb82547c-3837-4fed-958f-0ec8a280f258");
            this.barPrint.Id = 48;
            this.barPrint.Name = "barPrint";
            // 
            // barCollapseAll
            // 
            resources.ApplyResources(this.barCollapseAll, "barCollapseAll");
            this.barCollapseAll.CategoryGuid = new System.Guid("d9950101-bbef-4303-9968-eb26451a2763");
            this.barCollapseAll.Id = 51;
            this.barCollapseAll.Name = "barCollapseAll";
            // 
            // barExpandAll
            // 
            resources.ApplyResources(this.barExpandAll, "barExpandAll");
            this.barExpandAll.CategoryGuid = new System.Guid("d9950101-bbef-4303-9968-eb26451a2763");
            this.barExpandAll.Id = 52;
            this.barExpandAll.Name = "barExpandAll";
            // 
            // barRefresh
            // 
            resources.ApplyResources(this.barRefresh, "barRefresh");
            this.barRefresh.CategoryGuid = new System.Guid("a148f29a-7cfc-4cad-a965-257c1c775ce9");
            this.barRefresh.Id = 53;
            this.barRefresh.Name = "barRefresh";
            // 
            // barDetails
            // 
            resources.ApplyResources(this.barDetails, "barDetails");
            this.barDetails.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barDetails.Id = 54;
            this.barDetails.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barDetails.ItemAppearance.Normal.Font")));
            this.barDetails.ItemAppearance.Normal.Options.UseFont = true;
            this.barDetails.Name = "barDetails";
            // 
            // barDeleteFromQuar
            // 
            resources.ApplyResources(this.barDeleteFromQuar, "barDeleteFromQuar");
            this.barDeleteFromQuar.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barDeleteFromQuar.Id = 55;
            this.barDeleteFromQuar.Name = "barDeleteFromQuar";
            // 
            // barUnquarThreat
            // 
            resources.ApplyResources(this.barUnquarThreat, "barUnquarThreat");
            this.barUnquarThreat.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barUnquarThreat.Id = 56;
            this.barUnquarThreat.Name = "barUnquarThreat";
            // 
            // barUnquarSendThreat
            // 
            resources.ApplyResources(this.barUnquarSendThreat, "barUnquarSendThreat");
            this.barUnquarSendThreat.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barUnquarSendThreat.Id = 57;
            this.barUnquarSendThreat.Name = "barUnquarSendThreat";
            // 
            // barSendAnalysis
            // 
            resources.ApplyResources(this.barSendAnalysis, "barSendAnalysis");
            this.barSendAnalysis.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barSendAnalysis.Id = 58;
            this.barSendAnalysis.Name = "barSendAnalysis";
            // 
            // barAllowThreat
            // 
            resources.ApplyResources(this.barAllowThreat, "barAllowThreat");
            this.barAllowThreat.CategoryGuid = new System.Guid("a3ceea43-9afc-4785-a4ff-01166e40feea");
            this.barAllowThreat.Id = 59;
            this.barAllowThreat.Name = "barAllowThreat";
            // 
            // popPolicyConfigurationWizard
            // 
            resources.ApplyResources(this.popPolicyConfigurationWizard, "popPolicyConfigurationWizard");
            this.popPolicyConfigurationWizard.Id = 85;
            this.popPolicyConfigurationWizard.Name = "popPolicyConfigurationWizard";
            this.popPolicyConfigurationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyConfigurationWizard_ItemClick);
            // 
            // mnuAgentDeployAutoDeployStatus
            // 
            resources.ApplyResources(this.mnuAgentDeployAutoDeployStatus, "mnuAgentDeployAutoDeployStatus");
            this.mnuAgentDeployAutoDeployStatus.Id = 89;
            this.mnuAgentDeployAutoDeployStatus.Name = "mnuAgentDeployAutoDeployStatus";
            // 
            // mnuAgentDeployManualDeployStatus
            // 
            resources.ApplyResources(this.mnuAgentDeployManualDeployStatus, "mnuAgentDeployManualDeployStatus");
            this.mnuAgentDeployManualDeployStatus.Id = 90;
            this.mnuAgentDeployManualDeployStatus.Name = "mnuAgentDeployManualDeployStatus";
            // 
            // mnuAgentDeployViewDeploymentHistory
            // 
            resources.ApplyResources(this.mnuAgentDeployViewDeploymentHistory, "mnuAgentDeployViewDeploymentHistory");
            this.mnuAgentDeployViewDeploymentHistory.Id = 91;
            this.mnuAgentDeployViewDeploymentHistory.Name = "mnuAgentDeployViewDeploymentHistory";
            // 
            // popSiteConfigurationWizard
            // 
            resources.ApplyResources(this.popSiteConfigurationWizard, "popSiteConfigurationWizard");
            this.popSiteConfigurationWizard.Id = 96;
            this.popSiteConfigurationWizard.Name = "popSiteConfigurationWizard";
            this.popSiteConfigurationWizard.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.popSiteConfigurationWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteConfigurationWizard_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 98;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSoftwareUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsScheduleAgentUpgrades),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteApplyAgentUpgrade, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsThreatUpdate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsForceFull)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // popSiteAgentsScheduleAgentUpgrades
            // 
            resources.ApplyResources(this.popSiteAgentsScheduleAgentUpgrades, "popSiteAgentsScheduleAgentUpgrades");
            this.popSiteAgentsScheduleAgentUpgrades.Id = 103;
            this.popSiteAgentsScheduleAgentUpgrades.Name = "popSiteAgentsScheduleAgentUpgrades";
            this.popSiteAgentsScheduleAgentUpgrades.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteAgentsScheduleAgentUpgrades_ItemClick);
            // 
            // popSiteApplyAgentUpgrade
            // 
            resources.ApplyResources(this.popSiteApplyAgentUpgrade, "popSiteApplyAgentUpgrade");
            this.popSiteApplyAgentUpgrade.Id = 119;
            this.popSiteApplyAgentUpgrade.Name = "popSiteApplyAgentUpgrade";
            this.popSiteApplyAgentUpgrade.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.popSiteApplyAgentUpgrade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteApplyAgentUpgrade_ItemClick);
            // 
            // popPolicyAgentUpdates
            // 
            resources.ApplyResources(this.popPolicyAgentUpdates, "popPolicyAgentUpdates");
            this.popPolicyAgentUpdates.Id = 99;
            this.popPolicyAgentUpdates.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicySoftwareUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPolicyScheduleAgentUpgrades),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyApplyAgentUpgrade, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyThreatUpdates, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyForceFull)});
            this.popPolicyAgentUpdates.Name = "popPolicyAgentUpdates";
            // 
            // barPolicyScheduleAgentUpgrades
            // 
            resources.ApplyResources(this.barPolicyScheduleAgentUpgrades, "barPolicyScheduleAgentUpgrades");
            this.barPolicyScheduleAgentUpgrades.Id = 104;
            this.barPolicyScheduleAgentUpgrades.Name = "barPolicyScheduleAgentUpgrades";
            this.barPolicyScheduleAgentUpgrades.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPolicyScheduleAgentUpgrades_ItemClick);
            // 
            // popPolicyApplyAgentUpgrade
            // 
            resources.ApplyResources(this.popPolicyApplyAgentUpgrade, "popPolicyApplyAgentUpgrade");
            this.popPolicyApplyAgentUpgrade.Id = 118;
            this.popPolicyApplyAgentUpgrade.Name = "popPolicyApplyAgentUpgrade";
            this.popPolicyApplyAgentUpgrade.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.popPolicyApplyAgentUpgrade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyApplyAgentUpgrade_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 100;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barDeleteDeployHistory
            // 
            resources.ApplyResources(this.barDeleteDeployHistory, "barDeleteDeployHistory");
            this.barDeleteDeployHistory.CategoryGuid = new System.Guid("5910b7ac-e39f-4def-af98-fc7604f6e1fc");
            this.barDeleteDeployHistory.Id = 105;
            this.barDeleteDeployHistory.Name = "barDeleteDeployHistory";
            // 
            // barReschedule
            // 
            resources.ApplyResources(this.barReschedule, "barReschedule");
            this.barReschedule.CategoryGuid = new System.Guid("987f8f36-0619-4f34-8cf8-fbfe7dbcb038");
            this.barReschedule.Id = 106;
            this.barReschedule.Name = "barReschedule";
            // 
            // barCancelDeploy
            // 
            resources.ApplyResources(this.barCancelDeploy, "barCancelDeploy");
            this.barCancelDeploy.CategoryGuid = new System.Guid("987f8f36-0619-4f34-8cf8-fbfe7dbcb038");
            this.barCancelDeploy.Id = 107;
            this.barCancelDeploy.Name = "barCancelDeploy";
            // 
            // popSiteStartVSS
            // 
            resources.ApplyResources(this.popSiteStartVSS, "popSiteStartVSS");
            this.popSiteStartVSS.Id = 116;
            this.popSiteStartVSS.Name = "popSiteStartVSS";
            this.popSiteStartVSS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteStartVSS_ItemClick);
            // 
            // popSiteStopVSS
            // 
            resources.ApplyResources(this.popSiteStopVSS, "popSiteStopVSS");
            this.popSiteStopVSS.Id = 117;
            this.popSiteStopVSS.Name = "popSiteStopVSS";
            this.popSiteStopVSS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteStopVSS_ItemClick);
            // 
            // popPolicyExport
            // 
            resources.ApplyResources(this.popPolicyExport, "popPolicyExport");
            this.popPolicyExport.Id = 120;
            this.popPolicyExport.Name = "popPolicyExport";
            this.popPolicyExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyExport_ItemClick);
            // 
            // popPolicyImport
            // 
            resources.ApplyResources(this.popPolicyImport, "popPolicyImport");
            this.popPolicyImport.Id = 121;
            this.popPolicyImport.Name = "popPolicyImport";
            this.popPolicyImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popPolicyImport_ItemClick);
            // 
            // popSiteImportPolicy
            // 
            resources.ApplyResources(this.popSiteImportPolicy, "popSiteImportPolicy");
            this.popSiteImportPolicy.Id = 122;
            this.popSiteImportPolicy.Name = "popSiteImportPolicy";
            this.popSiteImportPolicy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteImportPolicy_ItemClick);
            // 
            // barViewMsiLog
            // 
            resources.ApplyResources(this.barViewMsiLog, "barViewMsiLog");
            this.barViewMsiLog.CategoryGuid = new System.Guid("5910b7ac-e39f-4def-af98-fc7604f6e1fc");
            this.barViewMsiLog.Id = 123;
            this.barViewMsiLog.Name = "barViewMsiLog";
            // 
            // popSiteRename
            // 
            resources.ApplyResources(this.popSiteRename, "popSiteRename");
            this.popSiteRename.Id = 136;
            this.popSiteRename.Name = "popSiteRename";
            this.popSiteRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popSiteRename_ItemClick);
            // 
            // barAddToDeploymentScope
            // 
            resources.ApplyResources(this.barAddToDeploymentScope, "barAddToDeploymentScope");
            this.barAddToDeploymentScope.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barAddToDeploymentScope.Id = 150;
            this.barAddToDeploymentScope.Name = "barAddToDeploymentScope";
            // 
            // barDeploy
            // 
            resources.ApplyResources(this.barDeploy, "barDeploy");
            this.barDeploy.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barDeploy.Id = 140;
            this.barDeploy.Name = "barDeploy";
            // 
            // barEditNote
            // 
            resources.ApplyResources(this.barEditNote, "barEditNote");
            this.barEditNote.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barEditNote.Id = 141;
            this.barEditNote.Name = "barEditNote";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Id = 143;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // popWinGroupAllAgents
            // 
            resources.ApplyResources(this.popWinGroupAllAgents, "popWinGroupAllAgents");
            this.popWinGroupAllAgents.Id = 144;
            this.popWinGroupAllAgents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsShutdownAgents, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsStartAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteIssueRemoteRestart, true)});
            this.popWinGroupAllAgents.Name = "popWinGroupAllAgents";
            // 
            // popWinGroupAgentUpdates
            // 
            resources.ApplyResources(this.popWinGroupAgentUpdates, "popWinGroupAgentUpdates");
            this.popWinGroupAgentUpdates.Id = 145;
            this.popWinGroupAgentUpdates.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSoftwareUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsScheduleAgentUpgrades),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsThreatUpdate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsForceFull)});
            this.popWinGroupAgentUpdates.Name = "popWinGroupAgentUpdates";
            // 
            // popGroupMacAllAgents
            // 
            resources.ApplyResources(this.popGroupMacAllAgents, "popGroupMacAllAgents");
            this.popGroupMacAllAgents.Id = 146;
            this.popGroupMacAllAgents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPolicyUpdate)});
            this.popGroupMacAllAgents.Name = "popGroupMacAllAgents";
            // 
            // popMacGroupAgentUpdates
            // 
            resources.ApplyResources(this.popMacGroupAgentUpdates, "popMacGroupAgentUpdates");
            this.popMacGroupAgentUpdates.Id = 147;
            this.popMacGroupAgentUpdates.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsThreatUpdate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsForceFull)});
            this.popMacGroupAgentUpdates.Name = "popMacGroupAgentUpdates";
            // 
            // popGroupAndroidAllAgents
            // 
            resources.ApplyResources(this.popGroupAndroidAllAgents, "popGroupAndroidAllAgents");
            this.popGroupAndroidAllAgents.Id = 148;
            this.popGroupAndroidAllAgents.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPurgeDeferredWork, true)});
            this.popGroupAndroidAllAgents.Name = "popGroupAndroidAllAgents";
            // 
            // barReScanSelected
            // 
            resources.ApplyResources(this.barReScanSelected, "barReScanSelected");
            this.barReScanSelected.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barReScanSelected.Id = 149;
            this.barReScanSelected.Name = "barReScanSelected";
            // 
            // barPingComputer
            // 
            resources.ApplyResources(this.barPingComputer, "barPingComputer");
            this.barPingComputer.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barPingComputer.Id = 151;
            this.barPingComputer.Name = "barPingComputer";
            // 
            // barIssueRemoteRestart
            // 
            resources.ApplyResources(this.barIssueRemoteRestart, "barIssueRemoteRestart");
            this.barIssueRemoteRestart.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barIssueRemoteRestart.Id = 152;
            this.barIssueRemoteRestart.Name = "barIssueRemoteRestart";
            // 
            // barHideComputer
            // 
            resources.ApplyResources(this.barHideComputer, "barHideComputer");
            this.barHideComputer.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barHideComputer.Id = 153;
            this.barHideComputer.Name = "barHideComputer";
            // 
            // popGroupHVVMCommands
            // 
            resources.ApplyResources(this.popGroupHVVMCommands, "popGroupHVVMCommands");
            this.popGroupHVVMCommands.Id = 154;
            this.popGroupHVVMCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicySayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyIssueRemoteRestart, true)});
            this.popGroupHVVMCommands.Name = "popGroupHVVMCommands";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 155;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // popHyperVHostUpdates
            // 
            resources.ApplyResources(this.popHyperVHostUpdates, "popHyperVHostUpdates");
            this.popHyperVHostUpdates.Id = 156;
            this.popHyperVHostUpdates.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyThreatUpdates, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyForceFull)});
            this.popHyperVHostUpdates.Name = "popHyperVHostUpdates";
            // 
            // popHyperVGroupAll
            // 
            resources.ApplyResources(this.popHyperVGroupAll, "popHyperVGroupAll");
            this.popHyperVGroupAll.Id = 157;
            this.popHyperVGroupAll.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsSayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAgentsPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteIssueRemoteRestart, true)});
            this.popHyperVGroupAll.Name = "popHyperVGroupAll";
            // 
            // barRemoveHyperVAgentFromCatalog
            // 
            resources.ApplyResources(this.barRemoveHyperVAgentFromCatalog, "barRemoveHyperVAgentFromCatalog");
            this.barRemoveHyperVAgentFromCatalog.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barRemoveHyperVAgentFromCatalog.Id = 159;
            this.barRemoveHyperVAgentFromCatalog.Name = "barRemoveHyperVAgentFromCatalog";
            // 
            // barButtonItemApprove
            // 
            resources.ApplyResources(this.barButtonItemApprove, "barButtonItemApprove");
            this.barButtonItemApprove.Id = 161;
            this.barButtonItemApprove.Name = "barButtonItemApprove";
            // 
            // barButtonItemReject
            // 
            resources.ApplyResources(this.barButtonItemReject, "barButtonItemReject");
            this.barButtonItemReject.Id = 162;
            this.barButtonItemReject.Name = "barButtonItemReject";
            // 
            // barButtonItemRelatedInstallations
            // 
            resources.ApplyResources(this.barButtonItemRelatedInstallations, "barButtonItemRelatedInstallations");
            this.barButtonItemRelatedInstallations.Id = 164;
            this.barButtonItemRelatedInstallations.Name = "barButtonItemRelatedInstallations";
            // 
            // barRemoveComputer
            // 
            resources.ApplyResources(this.barRemoveComputer, "barRemoveComputer");
            this.barRemoveComputer.CategoryGuid = new System.Guid("6e9612c7-10f7-4284-aeaf-3cb1b41179f5");
            this.barRemoveComputer.Id = 167;
            this.barRemoveComputer.Name = "barRemoveComputer";
            // 
            // barExcludeUser
            // 
            resources.ApplyResources(this.barExcludeUser, "barExcludeUser");
            this.barExcludeUser.CategoryGuid = new System.Guid("bcfce7eb-d093-452b-b3a5-f64d36cf105f");
            this.barExcludeUser.Id = 169;
            this.barExcludeUser.Name = "barExcludeUser";
            // 
            // barExcludeDevice
            // 
            resources.ApplyResources(this.barExcludeDevice, "barExcludeDevice");
            this.barExcludeDevice.CategoryGuid = new System.Guid("bcfce7eb-d093-452b-b3a5-f64d36cf105f");
            this.barExcludeDevice.Id = 170;
            this.barExcludeDevice.Name = "barExcludeDevice";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.BackgroundImage = StringResources.ConsoleMainPage;
            this.pnlLogo.Name = "pnlLogo";
            // 
            // popupSite
            // 
            this.popupSite.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteExpandSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteCollapseSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteStartVSS),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteStopVSS)});
            this.popupSite.Manager = this.barManager1;
            this.popupSite.Name = "popupSite";
            // 
            // popupPolicy
            // 
            this.popupPolicy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyAgentUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyProperties, true)});
            this.popupPolicy.Manager = this.barManager1;
            this.popupPolicy.Name = "popupPolicy";
            this.popupPolicy.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupPolicy_BeforePopup);
            // 
            // popupGrid
            // 
            this.popupGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDetails, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteFromQuar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnquarThreat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnquarSendThreat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSendAnalysis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAllowThreat, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barViewMsiLog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteDeployHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReschedule, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCancelDeploy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddToDeploymentScope, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeploy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemoveHyperVAgentFromCatalog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditNote, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReScanSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPingComputer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barIssueRemoteRestart),
            new DevExpress.XtraBars.LinkPersistInfo(this.barHideComputer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemoveComputer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExcludeUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExcludeDevice)});
            this.popupGrid.Manager = this.barManager1;
            this.popupGrid.Name = "popupGrid";
            // 
            // pnlFiller
            // 
            resources.ApplyResources(this.pnlFiller, "pnlFiller");
            this.pnlFiller.BackgroundImage = StringResources.ConsoleMainPage_blank;
            this.pnlFiller.Name = "pnlFiller";
            // 
            // popupWinGroup
            // 
            this.popupWinGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popWinGroupAllAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popWinGroupAgentUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteExpandSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteCollapseSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAddPolicy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteImportPolicy)});
            this.popupWinGroup.Manager = this.barManager1;
            this.popupWinGroup.Name = "popupWinGroup";
            // 
            // popupMacGroup
            // 
            this.popupMacGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popGroupMacAllAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popMacGroupAgentUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteExpandSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteCollapseSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAddPolicy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteImportPolicy)});
            this.popupMacGroup.Manager = this.barManager1;
            this.popupMacGroup.Name = "popupMacGroup";
            // 
            // popupAndroidGroup
            // 
            this.popupAndroidGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popGroupAndroidAllAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteExpandSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteCollapseSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAddPolicy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteImportPolicy)});
            this.popupAndroidGroup.Manager = this.barManager1;
            this.popupAndroidGroup.Name = "popupAndroidGroup";
            // 
            // popupPolicyMac
            // 
            this.popupPolicyMac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popGroupMacAllAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popMacGroupAgentUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyProperties, true)});
            this.popupPolicyMac.Manager = this.barManager1;
            this.popupPolicyMac.Name = "popupPolicyMac";
            this.popupPolicyMac.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupPolicyMac_BeforePopup);
            // 
            // popupPolicyAndroid
            // 
            this.popupPolicyAndroid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popGroupAndroidAllAgents),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyProperties, true)});
            this.popupPolicyAndroid.Manager = this.barManager1;
            this.popupPolicyAndroid.Name = "popupPolicyAndroid";
            this.popupPolicyAndroid.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupPolicyAndroid_BeforePopup);
            // 
            // popupPolicyHyperV
            // 
            this.popupPolicyHyperV.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popGroupHVVMCommands),
            new DevExpress.XtraBars.LinkPersistInfo(this.popHyperVHostUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyRename),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.popPolicyProperties, true)});
            this.popupPolicyHyperV.Manager = this.barManager1;
            this.popupPolicyHyperV.Name = "popupPolicyHyperV";
            this.popupPolicyHyperV.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupPolicyHyperV_BeforePopup);
            // 
            // popupHyperVGroup
            // 
            this.popupHyperVGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popHyperVGroupAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.popHyperVHostUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteExpandSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteCollapseSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteAddPolicy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popSiteImportPolicy)});
            this.popupHyperVGroup.Manager = this.barManager1;
            this.popupHyperVGroup.Name = "popupHyperVGroup";
            // 
            // popupPendingRoamingInstallations
            // 
            this.popupPendingRoamingInstallations.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApprove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRelatedInstallations, true)});
            this.popupPendingRoamingInstallations.Manager = this.barManager1;
            this.popupPendingRoamingInstallations.Name = "popupPendingRoamingInstallations";
            // 
            // EnterpriseConsole
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFiller);
            this.Controls.Add(this.pnlLogo);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "EnterpriseConsole";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnterpriseConsole_FormClosing);
            this.Load += new System.EventHandler(this.EnterpriseConsole_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterpriseConsole_KeyDown);
            this.Resize += new System.EventHandler(this.EnterpriseConsole_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgConsole16x16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultTabs)).EndInit();
            this.resultTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupWinGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMacGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAndroidGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyMac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyAndroid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPolicyHyperV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupHyperVGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupPendingRoamingInstallations)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
