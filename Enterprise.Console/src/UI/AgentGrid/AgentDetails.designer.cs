namespace Enterprise.Console.UI.AgentGrid
{
  partial class AgentDetails
  {

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem barRefresh;
    private DevExpress.XtraBars.PopupMenu DetailsPopupMenu;
    private DevExpress.XtraBars.BarButtonItem barExpandAll;
    private DevExpress.XtraBars.BarButtonItem barCollapseAll;
    private DevExpress.XtraBars.BarButtonItem barPrint;
    private DevExpress.XtraBars.BarButtonItem barThreatDetails;
    private DevExpress.XtraBars.BarButtonItem barDeleteQuarantine;
    private DevExpress.XtraBars.BarButtonItem barUnquarantineThreat;
    private DevExpress.XtraBars.BarButtonItem barUnquarantineSend;
    private DevExpress.XtraBars.BarButtonItem barSendAnalysis;
    private DevExpress.XtraBars.BarButtonItem barAllowThreat;
    private DevExpress.XtraBars.BarButtonItem barApEventDetails;
        private DevExpress.XtraTab.XtraTabControl AgentTabs;
        private DevExpress.XtraTab.XtraTabPage tabInstalledPatches;
        private DevExpress.XtraTab.XtraTabPage tabAgentDetails;
        private DevExpress.XtraTab.XtraTabPage tabAgentEnvironment;
        private DevExpress.XtraTab.XtraTabPage tabLastScanSummary;
        private DevExpress.XtraTab.XtraTabPage tabQuarantine;
        private DevExpress.XtraTab.XtraTabPage tabScanHistory;
        private DevExpress.XtraTab.XtraTabPage tabLostDevice;
        private DevExpress.XtraTab.XtraTabPage tabApHistory;
        private DevExpress.XtraTab.XtraTabPage tabEmailAvHistory;
        private DevExpress.XtraTab.XtraTabPage tabMissingPatches;
        private DevExpress.XtraTab.XtraTabPage tabDeviceControl;
    private DevExpress.XtraBars.BarButtonItem barExcludeUser;
    private DevExpress.XtraBars.BarButtonItem barExcludeDevice;
    private DevExpress.XtraTab.XtraTabPage tabFilteredContent;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentDetails));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barThreatDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteQuarantine = new DevExpress.XtraBars.BarButtonItem();
            this.barUnquarantineThreat = new DevExpress.XtraBars.BarButtonItem();
            this.barUnquarantineSend = new DevExpress.XtraBars.BarButtonItem();
            this.barSendAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.barAllowThreat = new DevExpress.XtraBars.BarButtonItem();
            this.barApEventDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barExcludeUser = new DevExpress.XtraBars.BarButtonItem();
            this.barExcludeDevice = new DevExpress.XtraBars.BarButtonItem();
            this.DetailsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabMissingPatches = new DevExpress.XtraTab.XtraTabPage();
            this.tabEmailAvHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabApHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabLostDevice = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanHistory = new DevExpress.XtraTab.XtraTabPage();
            this.tabQuarantine = new DevExpress.XtraTab.XtraTabPage();
            this.tabLastScanSummary = new DevExpress.XtraTab.XtraTabPage();
            this.tabAgentEnvironment = new DevExpress.XtraTab.XtraTabPage();
            this.tabAgentDetails = new DevExpress.XtraTab.XtraTabPage();
            this.tabInstalledPatches = new DevExpress.XtraTab.XtraTabPage();
            this.AgentTabs = new DevExpress.XtraTab.XtraTabControl();
            this.tabDeviceControl = new DevExpress.XtraTab.XtraTabPage();
            this.tabFilteredContent = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AgentTabs)).BeginInit();
            this.AgentTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories3"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories4"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories5")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barRefresh,
            this.barExpandAll,
            this.barCollapseAll,
            this.barPrint,
            this.barThreatDetails,
            this.barDeleteQuarantine,
            this.barUnquarantineThreat,
            this.barUnquarantineSend,
            this.barSendAnalysis,
            this.barAllowThreat,
            this.barApEventDetails,
            this.barExcludeUser,
            this.barExcludeDevice});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 13;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.Visible = false;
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
            // barRefresh
            // 
            resources.ApplyResources(this.barRefresh, "barRefresh");
            this.barRefresh.CategoryGuid = new System.Guid("939fb5e9-a9af-4129-ad37-7ee2a2e0d22b");
            this.barRefresh.Id = 0;
            this.barRefresh.Name = "barRefresh";
            // 
            // barExpandAll
            // 
            resources.ApplyResources(this.barExpandAll, "barExpandAll");
            this.barExpandAll.CategoryGuid = new System.Guid("24acc12a-7eea-4615-adeb-6a250645f3d1");
            this.barExpandAll.Id = 1;
            this.barExpandAll.Name = "barExpandAll";
            // 
            // barCollapseAll
            // 
            resources.ApplyResources(this.barCollapseAll, "barCollapseAll");
            this.barCollapseAll.CategoryGuid = new System.Guid("24acc12a-7eea-4615-adeb-6a250645f3d1");
            this.barCollapseAll.Id = 2;
            this.barCollapseAll.Name = "barCollapseAll";
            // 
            // barPrint
            // 
            resources.ApplyResources(this.barPrint, "barPrint");
            this.barPrint.CategoryGuid = new System.Guid("8dd80a12-ba3c-4481-a3c4-8d7db36ea756");
            this.barPrint.Id = 3;
            this.barPrint.Name = "barPrint";
            // 
            // barThreatDetails
            // 
            resources.ApplyResources(this.barThreatDetails, "barThreatDetails");
            this.barThreatDetails.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barThreatDetails.Id = 4;
            this.barThreatDetails.Name = "barThreatDetails";
            // 
            // barDeleteQuarantine
            // 
            resources.ApplyResources(this.barDeleteQuarantine, "barDeleteQuarantine");
            this.barDeleteQuarantine.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barDeleteQuarantine.Id = 5;
            this.barDeleteQuarantine.Name = "barDeleteQuarantine";
            // 
            // barUnquarantineThreat
            // 
            resources.ApplyResources(this.barUnquarantineThreat, "barUnquarantineThreat");
            this.barUnquarantineThreat.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barUnquarantineThreat.Id = 6;
            this.barUnquarantineThreat.Name = "barUnquarantineThreat";
            // 
            // barUnquarantineSend
            // 
            resources.ApplyResources(this.barUnquarantineSend, "barUnquarantineSend");
            this.barUnquarantineSend.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barUnquarantineSend.Id = 7;
            this.barUnquarantineSend.Name = "barUnquarantineSend";
            // 
            // barSendAnalysis
            // 
            resources.ApplyResources(this.barSendAnalysis, "barSendAnalysis");
            this.barSendAnalysis.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barSendAnalysis.Id = 8;
            this.barSendAnalysis.Name = "barSendAnalysis";
            // 
            // barAllowThreat
            // 
            resources.ApplyResources(this.barAllowThreat, "barAllowThreat");
            this.barAllowThreat.CategoryGuid = new System.Guid("8dd8f991-3dba-4b9f-b5d0-6624f475fe04");
            this.barAllowThreat.Id = 9;
            this.barAllowThreat.Name = "barAllowThreat";
            // 
            // barApEventDetails
            // 
            resources.ApplyResources(this.barApEventDetails, "barApEventDetails");
            this.barApEventDetails.CategoryGuid = new System.Guid("5962af85-4379-4b85-8ce4-24da1968d329");
            this.barApEventDetails.Id = 10;
            this.barApEventDetails.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barApEventDetails.ItemAppearance.Normal.Font")));
            this.barApEventDetails.ItemAppearance.Normal.Options.UseFont = true;
            this.barApEventDetails.Name = "barApEventDetails";
            // 
            // barExcludeUser
            // 
            resources.ApplyResources(this.barExcludeUser, "barExcludeUser");
            this.barExcludeUser.CategoryGuid = new System.Guid("b73e5325-6290-4dc3-9277-b2e171ca73de");
            this.barExcludeUser.Id = 11;
            this.barExcludeUser.Name = "barExcludeUser";
            // 
            // barExcludeDevice
            // 
            resources.ApplyResources(this.barExcludeDevice, "barExcludeDevice");
            this.barExcludeDevice.CategoryGuid = new System.Guid("b73e5325-6290-4dc3-9277-b2e171ca73de");
            this.barExcludeDevice.Id = 12;
            this.barExcludeDevice.Name = "barExcludeDevice";
            // 
            // DetailsPopupMenu
            // 
            this.DetailsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barThreatDetails, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteQuarantine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnquarantineThreat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUnquarantineSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSendAnalysis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAllowThreat, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barApEventDetails, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExcludeUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExcludeDevice)});
            this.DetailsPopupMenu.Manager = this.barManager1;
            this.DetailsPopupMenu.Name = "DetailsPopupMenu";
            // 
            // tabMissingPatches
            // 
            this.tabMissingPatches.Name = "tabMissingPatches";
            this.tabMissingPatches.PageVisible = false;
            resources.ApplyResources(this.tabMissingPatches, "tabMissingPatches");
            // 
            // tabEmailAvHistory
            // 
            this.tabEmailAvHistory.Name = "tabEmailAvHistory";
            resources.ApplyResources(this.tabEmailAvHistory, "tabEmailAvHistory");
            this.tabEmailAvHistory.Tag = "Email AV History";
            // 
            // tabApHistory
            // 
            this.tabApHistory.Name = "tabApHistory";
            resources.ApplyResources(this.tabApHistory, "tabApHistory");
            this.tabApHistory.Tag = "AP History";
            // 
            // tabLostDevice
            // 
            this.tabLostDevice.Name = "tabLostDevice";
            resources.ApplyResources(this.tabLostDevice, "tabLostDevice");
            // 
            // tabScanHistory
            // 
            this.tabScanHistory.Name = "tabScanHistory";
            resources.ApplyResources(this.tabScanHistory, "tabScanHistory");
            this.tabScanHistory.Tag = "Scan History";
            // 
            // tabQuarantine
            // 
            this.tabQuarantine.Name = "tabQuarantine";
            resources.ApplyResources(this.tabQuarantine, "tabQuarantine");
            this.tabQuarantine.Tag = "Quarantine";
            // 
            // tabLastScanSummary
            // 
            this.tabLastScanSummary.Name = "tabLastScanSummary";
            resources.ApplyResources(this.tabLastScanSummary, "tabLastScanSummary");
            this.tabLastScanSummary.Tag = "Last Scan Summary";
            // 
            // tabAgentEnvironment
            // 
            this.tabAgentEnvironment.Name = "tabAgentEnvironment";
            resources.ApplyResources(this.tabAgentEnvironment, "tabAgentEnvironment");
            this.tabAgentEnvironment.Tag = "Agent Environment";
            // 
            // tabAgentDetails
            // 
            this.tabAgentDetails.Name = "tabAgentDetails";
            resources.ApplyResources(this.tabAgentDetails, "tabAgentDetails");
            // 
            // tabInstalledPatches
            // 
            this.tabInstalledPatches.Name = "tabInstalledPatches";
            resources.ApplyResources(this.tabInstalledPatches, "tabInstalledPatches");
            // 
            // AgentTabs
            // 
            resources.ApplyResources(this.AgentTabs, "AgentTabs");
            this.AgentTabs.Name = "AgentTabs";
            this.AgentTabs.SelectedTabPage = this.tabInstalledPatches;
            this.AgentTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabAgentDetails,
            this.tabAgentEnvironment,
            this.tabLastScanSummary,
            this.tabQuarantine,
            this.tabScanHistory,
            this.tabLostDevice,
            this.tabApHistory,
            this.tabEmailAvHistory,
            this.tabMissingPatches,
            this.tabInstalledPatches,
            this.tabDeviceControl,
            this.tabFilteredContent});
            this.AgentTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.AgentTabs_SelectedPageChanged);
            // 
            // tabDeviceControl
            // 
            this.tabDeviceControl.Name = "tabDeviceControl";
            this.tabDeviceControl.PageVisible = false;
            resources.ApplyResources(this.tabDeviceControl, "tabDeviceControl");
            // 
            // tabFilteredContent
            // 
            this.tabFilteredContent.Name = "tabFilteredContent";
            this.tabFilteredContent.PageVisible = false;
            resources.ApplyResources(this.tabFilteredContent, "tabFilteredContent");
            // 
            // AgentDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.AgentTabs);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "AgentDetails";
            this.Load += new System.EventHandler(this.AgentDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AgentDetails_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AgentTabs)).EndInit();
            this.AgentTabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
