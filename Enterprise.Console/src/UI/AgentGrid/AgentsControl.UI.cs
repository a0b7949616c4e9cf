using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Enterprise.Console.UI.AgentGrid
{
	public partial class AgentsControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentsControl));
            this.colScanPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentStatusDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAgents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAgentGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHostName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDWQStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDispositioningNeeded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNeedsReboot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyGuid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastAgentVersionCheckAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoftwareAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatDefVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastThreatDefVersionCheckAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatDbAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastContactAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastScanCompleteAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastSevereDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastHighDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastElevatedDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastModerateDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastLowDetectionAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThreatsFoundLastScan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMostSevereLevelFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSevereThreatsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHighThreatsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colElevatedThreatsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModerateThreatsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLowThreatsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistryScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCookiesScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilesScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessesScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistryFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCookiesFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilesFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessesFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colScanElapsedSeconds = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentOS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivesScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivesFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRootkitsScanned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRootkitsFound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoggedInUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentSKU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguageCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastPatchScanAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHighestSeverityPatchMissing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumberOfMissingPathes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountOfPatchesApplied = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWUAStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAndroidAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coliOSAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAndroidAgentOS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastRefreshed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModelNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWiFiMAC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdAgents = new DevExpress.XtraGrid.GridControl();
            this.agentDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemRoaming = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemLaptop = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemWorkstation = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemServer = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemAlert = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemInformationalAlert = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.AgentsControlImageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barAdvanced = new DevExpress.XtraBars.BarSubItem();
            this.barPurgeDeferredWork = new DevExpress.XtraBars.BarButtonItem();
            this.barSayHello = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckPolicyUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barPingAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barShutdownAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barStartAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barIssueRestartCommand = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckAgentSoftUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckAgentThreat = new DevExpress.XtraBars.BarButtonItem();
            this.barForceFullThreatUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barAgentDetails = new DevExpress.XtraBars.BarButtonItem();
            this.barScanning = new DevExpress.XtraBars.BarSubItem();
            this.barDeepScan = new DevExpress.XtraBars.BarButtonItem();
            this.barQuickScan = new DevExpress.XtraBars.BarButtonItem();
            this.barAbortScan = new DevExpress.XtraBars.BarButtonItem();
            this.barPauseScan = new DevExpress.XtraBars.BarButtonItem();
            this.barResumeScan = new DevExpress.XtraBars.BarButtonItem();
            this.barReassignAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barDisposition = new DevExpress.XtraBars.BarButtonItem();
            this.barAddAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barDeploy = new DevExpress.XtraBars.BarButtonItem();
            this.barUninstallAgent = new DevExpress.XtraBars.BarButtonItem();
            this.barAddToDeploymentScope = new DevExpress.XtraBars.BarButtonItem();
            this.barRemoveAgentFromCatalog = new DevExpress.XtraBars.BarButtonItem();
            this.barGridColor = new DevExpress.XtraBars.BarButtonItem();
            this.barEditNote = new DevExpress.XtraBars.BarButtonItem();
            this.barAgentUpdates = new DevExpress.XtraBars.BarSubItem();
            this.barScheduleAgentUpgrades = new DevExpress.XtraBars.BarButtonItem();
            this.barApplyAgentUpgrade = new DevExpress.XtraBars.BarButtonItem();
            this.barRemoveHyperVAgentFromCatalogForVM = new DevExpress.XtraBars.BarButtonItem();
            this.barPatchManagement = new DevExpress.XtraBars.BarSubItem();
            this.barInstallApprovedPatches = new DevExpress.XtraBars.BarButtonItem();
            this.barScanForMissingPatches = new DevExpress.XtraBars.BarButtonItem();
            this.barScanAndroid = new DevExpress.XtraBars.BarButtonItem();
            this.barForceFullThreatUpdateAndroid = new DevExpress.XtraBars.BarButtonItem();
            this.barLostDevice = new DevExpress.XtraBars.BarButtonItem();
            this.barDeactivateDevice = new DevExpress.XtraBars.BarButtonItem();
            this.barRemoveHyperVAgentFromCatalog = new DevExpress.XtraBars.BarButtonItem();
            this.gridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gvAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRoaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLaptop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWorkstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInformationalAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // colScanPercent
            // 
            this.colScanPercent.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colScanPercent.AppearanceCell.ForeColor")));
            this.colScanPercent.AppearanceCell.Options.HighPriority = true;
            this.colScanPercent.AppearanceCell.Options.UseForeColor = true;
            this.colScanPercent.AppearanceCell.Options.UseTextOptions = true;
            this.colScanPercent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colScanPercent, "colScanPercent");
            this.colScanPercent.FieldName = "SCANPERCENT";
            this.colScanPercent.Name = "colScanPercent";
            this.colScanPercent.OptionsColumn.AllowFocus = false;
            // 
            // colAgentStatusDescription
            // 
            resources.ApplyResources(this.colAgentStatusDescription, "colAgentStatusDescription");
            this.colAgentStatusDescription.FieldName = "AGENTSTATUSDESCRIPTION";
            this.colAgentStatusDescription.Name = "colAgentStatusDescription";
            this.colAgentStatusDescription.OptionsColumn.AllowFocus = false;
            this.colAgentStatusDescription.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // gvAgents
            // 
            this.gvAgents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInfo,
            this.colAgentGuid,
            this.colAgentName,
            this.colHostName,
            this.colAgentDomain,
            this.colAgentIP,
            this.colPolicyName,
            this.colAgentDWQStatus,
            this.colAgentStatusDescription,
            this.colScanPercent,
            this.colDispositioningNeeded,
            this.colNeedsReboot,
            this.colPolicyGuid,
            this.colAgentVersion,
            this.colLastAgentVersionCheckAt,
            this.colSoftwareAvailable,
            this.colThreatDefVersion,
            this.colLastThreatDefVersionCheckAt,
            this.colThreatDbAvailable,
            this.colLastContactAt,
            this.colLastScanCompleteAt,
            this.colLastDetectionAt,
            this.colLastSevereDetectionAt,
            this.colLastHighDetectionAt,
            this.colLastElevatedDetectionAt,
            this.colLastModerateDetectionAt,
            this.colLastLowDetectionAt,
            this.colThreatsFoundLastScan,
            this.colMostSevereLevelFound,
            this.colSevereThreatsFound,
            this.colHighThreatsFound,
            this.colElevatedThreatsFound,
            this.colModerateThreatsFound,
            this.colLowThreatsFound,
            this.colRegistryScanned,
            this.colCookiesScanned,
            this.colFilesScanned,
            this.colProcessesScanned,
            this.colTotalScanned,
            this.colRegistryFound,
            this.colCookiesFound,
            this.colFilesFound,
            this.colProcessesFound,
            this.colTotalFound,
            this.colScanElapsedSeconds,
            this.colAgentOS,
            this.colArchivesScanned,
            this.colArchivesFound,
            this.colRootkitsScanned,
            this.colRootkitsFound,
            this.colLoggedInUser,
            this.colCreatedAt,
            this.colUpdatedAt,
            this.colNote,
            this.colAgentType,
            this.colAgentSKU,
            this.colLanguageCode,
            this.colLastPatchScanAt,
            this.colHighestSeverityPatchMissing,
            this.colNumberOfMissingPathes,
            this.colCountOfPatchesApplied,
            this.colDeviceType,
            this.colWUAStatus,
            this.colAndroidAgentName,
            this.coliOSAgentName,
            this.colDeviceModel,
            this.colAndroidAgentOS,
            this.colLastRefreshed,
            this.colProductName,
            this.colModelNumber,
            this.colWiFiMAC});
            this.gvAgents.CustomizationFormBounds = new System.Drawing.Rectangle(258, 323, 208, 191);
            this.gvAgents.GridControl = this.grdAgents;
            this.gvAgents.Images = this.AgentsControlImageList;
            this.gvAgents.Name = "gvAgents";
            this.gvAgents.OptionsBehavior.Editable = false;
            this.gvAgents.OptionsFilter.AllowFilterEditor = false;
            this.gvAgents.OptionsFind.AllowFindPanel = false;
            this.gvAgents.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvAgents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAgents.OptionsSelection.MultiSelect = true;
            this.gvAgents.OptionsSelection.UseIndicatorForSelection = false;
            this.gvAgents.OptionsView.ColumnAutoWidth = false;
            this.gvAgents.OptionsView.ShowGroupPanel = false;
            this.gvAgents.OptionsView.ShowIndicator = false;
            this.gvAgents.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLanguageCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvAgents.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvAgents_CustomDrawCell);
            this.gvAgents.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvAgents_CustomDrawGroupRow);
            this.gvAgents.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvAgents_CustomRowCellEdit);
            this.gvAgents.ColumnFilterChanged += new System.EventHandler(this.gvAgents_ColumnFilterChanged);
            this.gvAgents.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvAgents_CustomColumnSort);
            this.gvAgents.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvAgents_CustomColumnDisplayText);
            this.gvAgents.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvAgents_KeyPress);
            this.gvAgents.RowCountChanged += new System.EventHandler(this.gvAgents_RowCountChanged);
            // 
            // colInfo
            // 
            this.colInfo.AppearanceCell.Options.UseTextOptions = true;
            this.colInfo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colInfo, "colInfo");
            this.colInfo.ColumnEdit = this.repositoryItemTextEdit2;
            this.colInfo.FieldName = "INFO_COLUMN";
            this.colInfo.MinWidth = 40;
            this.colInfo.Name = "colInfo";
            this.colInfo.OptionsColumn.AllowFocus = false;
            this.colInfo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInfo.OptionsColumn.AllowSize = false;
            this.colInfo.OptionsColumn.ShowCaption = false;
            this.colInfo.OptionsFilter.AllowAutoFilter = false;
            this.colInfo.OptionsFilter.AllowFilter = false;
            this.colInfo.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // colAgentGuid
            // 
            resources.ApplyResources(this.colAgentGuid, "colAgentGuid");
            this.colAgentGuid.FieldName = "AGENTGUID";
            this.colAgentGuid.Name = "colAgentGuid";
            this.colAgentGuid.OptionsColumn.AllowFocus = false;
            // 
            // colAgentName
            // 
            resources.ApplyResources(this.colAgentName, "colAgentName");
            this.colAgentName.FieldName = "AGENTNAME";
            this.colAgentName.Name = "colAgentName";
            this.colAgentName.OptionsColumn.AllowFocus = false;
            // 
            // colHostName
            // 
            resources.ApplyResources(this.colHostName, "colHostName");
            this.colHostName.FieldName = "PARENTAGENTGUID";
            this.colHostName.Name = "colHostName";
            this.colHostName.OptionsColumn.AllowFocus = false;
            // 
            // colAgentDomain
            // 
            resources.ApplyResources(this.colAgentDomain, "colAgentDomain");
            this.colAgentDomain.FieldName = "AGENTDOMAIN";
            this.colAgentDomain.Name = "colAgentDomain";
            this.colAgentDomain.OptionsColumn.AllowFocus = false;
            // 
            // colAgentIP
            // 
            resources.ApplyResources(this.colAgentIP, "colAgentIP");
            this.colAgentIP.FieldName = "AGENTIP";
            this.colAgentIP.Name = "colAgentIP";
            this.colAgentIP.OptionsColumn.AllowFocus = false;
            // 
            // colPolicyName
            // 
            resources.ApplyResources(this.colPolicyName, "colPolicyName");
            this.colPolicyName.FieldName = "POLICYNAME";
            this.colPolicyName.Name = "colPolicyName";
            this.colPolicyName.OptionsColumn.AllowFocus = false;
            // 
            // colAgentDWQStatus
            // 
            resources.ApplyResources(this.colAgentDWQStatus, "colAgentDWQStatus");
            this.colAgentDWQStatus.ColumnEdit = this.repositoryItemTextEdit1;
            this.colAgentDWQStatus.FieldName = "AGENTDWQSTATUS";
            this.colAgentDWQStatus.Name = "colAgentDWQStatus";
            this.colAgentDWQStatus.OptionsColumn.AllowFocus = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colDispositioningNeeded
            // 
            resources.ApplyResources(this.colDispositioningNeeded, "colDispositioningNeeded");
            this.colDispositioningNeeded.ColumnEdit = this.repositoryItemTextEdit1;
            this.colDispositioningNeeded.FieldName = "DISPOSITIONING_NEEDED";
            this.colDispositioningNeeded.Name = "colDispositioningNeeded";
            this.colDispositioningNeeded.OptionsColumn.AllowFocus = false;
            // 
            // colNeedsReboot
            // 
            resources.ApplyResources(this.colNeedsReboot, "colNeedsReboot");
            this.colNeedsReboot.ColumnEdit = this.repositoryItemTextEdit1;
            this.colNeedsReboot.FieldName = "NEEDSREBOOT";
            this.colNeedsReboot.Name = "colNeedsReboot";
            this.colNeedsReboot.OptionsColumn.AllowFocus = false;
            // 
            // colPolicyGuid
            // 
            resources.ApplyResources(this.colPolicyGuid, "colPolicyGuid");
            this.colPolicyGuid.FieldName = "POLICYGUID";
            this.colPolicyGuid.Name = "colPolicyGuid";
            this.colPolicyGuid.OptionsColumn.AllowFocus = false;
            // 
            // colAgentVersion
            // 
            resources.ApplyResources(this.colAgentVersion, "colAgentVersion");
            this.colAgentVersion.FieldName = "AGENTVERSION";
            this.colAgentVersion.Name = "colAgentVersion";
            this.colAgentVersion.OptionsColumn.AllowFocus = false;
            // 
            // colLastAgentVersionCheckAt
            // 
            resources.ApplyResources(this.colLastAgentVersionCheckAt, "colLastAgentVersionCheckAt");
            this.colLastAgentVersionCheckAt.FieldName = "LASTAGENTVERSIONCHECKAT";
            this.colLastAgentVersionCheckAt.Name = "colLastAgentVersionCheckAt";
            this.colLastAgentVersionCheckAt.OptionsColumn.AllowFocus = false;
            // 
            // colSoftwareAvailable
            // 
            resources.ApplyResources(this.colSoftwareAvailable, "colSoftwareAvailable");
            this.colSoftwareAvailable.ColumnEdit = this.repositoryItemTextEdit1;
            this.colSoftwareAvailable.FieldName = "SOFTWAREAVAILABLE";
            this.colSoftwareAvailable.Name = "colSoftwareAvailable";
            this.colSoftwareAvailable.OptionsColumn.AllowFocus = false;
            // 
            // colThreatDefVersion
            // 
            resources.ApplyResources(this.colThreatDefVersion, "colThreatDefVersion");
            this.colThreatDefVersion.FieldName = "ThreatDefVersionDesc";
            this.colThreatDefVersion.Name = "colThreatDefVersion";
            this.colThreatDefVersion.OptionsColumn.AllowFocus = false;
            // 
            // colLastThreatDefVersionCheckAt
            // 
            resources.ApplyResources(this.colLastThreatDefVersionCheckAt, "colLastThreatDefVersionCheckAt");
            this.colLastThreatDefVersionCheckAt.FieldName = "LASTTHREATDEFVERSIONCHECKAT";
            this.colLastThreatDefVersionCheckAt.Name = "colLastThreatDefVersionCheckAt";
            this.colLastThreatDefVersionCheckAt.OptionsColumn.AllowFocus = false;
            // 
            // colThreatDbAvailable
            // 
            resources.ApplyResources(this.colThreatDbAvailable, "colThreatDbAvailable");
            this.colThreatDbAvailable.ColumnEdit = this.repositoryItemTextEdit1;
            this.colThreatDbAvailable.FieldName = "THREATDEFAVAILABLE";
            this.colThreatDbAvailable.Name = "colThreatDbAvailable";
            this.colThreatDbAvailable.OptionsColumn.AllowFocus = false;
            // 
            // colLastContactAt
            // 
            resources.ApplyResources(this.colLastContactAt, "colLastContactAt");
            this.colLastContactAt.DisplayFormat.FormatString = "G";
            this.colLastContactAt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastContactAt.FieldName = "LASTCONTACTAT";
            this.colLastContactAt.Name = "colLastContactAt";
            this.colLastContactAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastScanCompleteAt
            // 
            resources.ApplyResources(this.colLastScanCompleteAt, "colLastScanCompleteAt");
            this.colLastScanCompleteAt.DisplayFormat.FormatString = "G";
            this.colLastScanCompleteAt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastScanCompleteAt.FieldName = "LASTSCANCOMPLETEAT";
            this.colLastScanCompleteAt.Name = "colLastScanCompleteAt";
            this.colLastScanCompleteAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastDetectionAt
            // 
            resources.ApplyResources(this.colLastDetectionAt, "colLastDetectionAt");
            this.colLastDetectionAt.FieldName = "LASTDETECTIONAT";
            this.colLastDetectionAt.Name = "colLastDetectionAt";
            this.colLastDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastSevereDetectionAt
            // 
            resources.ApplyResources(this.colLastSevereDetectionAt, "colLastSevereDetectionAt");
            this.colLastSevereDetectionAt.FieldName = "LASTSEVEREDETECTIONAT";
            this.colLastSevereDetectionAt.Name = "colLastSevereDetectionAt";
            this.colLastSevereDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastHighDetectionAt
            // 
            resources.ApplyResources(this.colLastHighDetectionAt, "colLastHighDetectionAt");
            this.colLastHighDetectionAt.FieldName = "LASTHIGHDETECTIONAT";
            this.colLastHighDetectionAt.Name = "colLastHighDetectionAt";
            this.colLastHighDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastElevatedDetectionAt
            // 
            resources.ApplyResources(this.colLastElevatedDetectionAt, "colLastElevatedDetectionAt");
            this.colLastElevatedDetectionAt.FieldName = "LASTELEVATEDDETECTIONAT";
            this.colLastElevatedDetectionAt.Name = "colLastElevatedDetectionAt";
            this.colLastElevatedDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastModerateDetectionAt
            // 
            resources.ApplyResources(this.colLastModerateDetectionAt, "colLastModerateDetectionAt");
            this.colLastModerateDetectionAt.FieldName = "LASTMODERATEDETECTIONAT";
            this.colLastModerateDetectionAt.Name = "colLastModerateDetectionAt";
            this.colLastModerateDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colLastLowDetectionAt
            // 
            resources.ApplyResources(this.colLastLowDetectionAt, "colLastLowDetectionAt");
            this.colLastLowDetectionAt.FieldName = "LASTLOWDETECTIONAT";
            this.colLastLowDetectionAt.Name = "colLastLowDetectionAt";
            this.colLastLowDetectionAt.OptionsColumn.AllowFocus = false;
            // 
            // colThreatsFoundLastScan
            // 
            resources.ApplyResources(this.colThreatsFoundLastScan, "colThreatsFoundLastScan");
            this.colThreatsFoundLastScan.FieldName = "THREATSFOUNDLASTSCAN";
            this.colThreatsFoundLastScan.Name = "colThreatsFoundLastScan";
            this.colThreatsFoundLastScan.OptionsColumn.AllowFocus = false;
            // 
            // colMostSevereLevelFound
            // 
            resources.ApplyResources(this.colMostSevereLevelFound, "colMostSevereLevelFound");
            this.colMostSevereLevelFound.FieldName = "MOSTSEVERELEVELFOUND";
            this.colMostSevereLevelFound.Name = "colMostSevereLevelFound";
            this.colMostSevereLevelFound.OptionsColumn.AllowFocus = false;
            this.colMostSevereLevelFound.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colSevereThreatsFound
            // 
            resources.ApplyResources(this.colSevereThreatsFound, "colSevereThreatsFound");
            this.colSevereThreatsFound.FieldName = "SEVERETHREATSFOUND";
            this.colSevereThreatsFound.Name = "colSevereThreatsFound";
            this.colSevereThreatsFound.OptionsColumn.AllowFocus = false;
            // 
            // colHighThreatsFound
            // 
            resources.ApplyResources(this.colHighThreatsFound, "colHighThreatsFound");
            this.colHighThreatsFound.FieldName = "HIGHTHREATSFOUND";
            this.colHighThreatsFound.Name = "colHighThreatsFound";
            this.colHighThreatsFound.OptionsColumn.AllowFocus = false;
            // 
            // colElevatedThreatsFound
            // 
            resources.ApplyResources(this.colElevatedThreatsFound, "colElevatedThreatsFound");
            this.colElevatedThreatsFound.FieldName = "ELEVATEDTHREATSFOUND";
            this.colElevatedThreatsFound.Name = "colElevatedThreatsFound";
            this.colElevatedThreatsFound.OptionsColumn.AllowFocus = false;
            // 
            // colModerateThreatsFound
            // 
            resources.ApplyResources(this.colModerateThreatsFound, "colModerateThreatsFound");
            this.colModerateThreatsFound.FieldName = "MODERATETHREATSFOUND";
            this.colModerateThreatsFound.Name = "colModerateThreatsFound";
            this.colModerateThreatsFound.OptionsColumn.AllowFocus = false;
            // 
            // colLowThreatsFound
            // 
            resources.ApplyResources(this.colLowThreatsFound, "colLowThreatsFound");
            this.colLowThreatsFound.FieldName = "LOWTHREATSFOUND";
            this.colLowThreatsFound.Name = "colLowThreatsFound";
            this.colLowThreatsFound.OptionsColumn.AllowFocus = false;
            // 
            // colRegistryScanned
            // 
            resources.ApplyResources(this.colRegistryScanned, "colRegistryScanned");
            this.colRegistryScanned.FieldName = "REGISTRYSCANNED";
            this.colRegistryScanned.Name = "colRegistryScanned";
            this.colRegistryScanned.OptionsColumn.AllowFocus = false;
            // 
            // colCookiesScanned
            // 
            resources.ApplyResources(this.colCookiesScanned, "colCookiesScanned");
            this.colCookiesScanned.FieldName = "COOKIESSCANNED";
            this.colCookiesScanned.Name = "colCookiesScanned";
            this.colCookiesScanned.OptionsColumn.AllowFocus = false;
            // 
            // colFilesScanned
            // 
            resources.ApplyResources(this.colFilesScanned, "colFilesScanned");
            this.colFilesScanned.FieldName = "FILESSCANNED";
            this.colFilesScanned.Name = "colFilesScanned";
            this.colFilesScanned.OptionsColumn.AllowFocus = false;
            // 
            // colProcessesScanned
            // 
            resources.ApplyResources(this.colProcessesScanned, "colProcessesScanned");
            this.colProcessesScanned.FieldName = "PROCESSESSCANNED";
            this.colProcessesScanned.Name = "colProcessesScanned";
            this.colProcessesScanned.OptionsColumn.AllowFocus = false;
            // 
            // colTotalScanned
            // 
            resources.ApplyResources(this.colTotalScanned, "colTotalScanned");
            this.colTotalScanned.FieldName = "TOTALSCANNED";
            this.colTotalScanned.Name = "colTotalScanned";
            this.colTotalScanned.OptionsColumn.AllowFocus = false;
            // 
            // colRegistryFound
            // 
            resources.ApplyResources(this.colRegistryFound, "colRegistryFound");
            this.colRegistryFound.FieldName = "REGISTRYFOUND";
            this.colRegistryFound.Name = "colRegistryFound";
            this.colRegistryFound.OptionsColumn.AllowFocus = false;
            // 
            // colCookiesFound
            // 
            resources.ApplyResources(this.colCookiesFound, "colCookiesFound");
            this.colCookiesFound.FieldName = "COOKIESFOUND";
            this.colCookiesFound.Name = "colCookiesFound";
            this.colCookiesFound.OptionsColumn.AllowFocus = false;
            // 
            // colFilesFound
            // 
            resources.ApplyResources(this.colFilesFound, "colFilesFound");
            this.colFilesFound.FieldName = "FILESFOUND";
            this.colFilesFound.Name = "colFilesFound";
            this.colFilesFound.OptionsColumn.AllowFocus = false;
            // 
            // colProcessesFound
            // 
            resources.ApplyResources(this.colProcessesFound, "colProcessesFound");
            this.colProcessesFound.FieldName = "PROCESSESFOUND";
            this.colProcessesFound.Name = "colProcessesFound";
            this.colProcessesFound.OptionsColumn.AllowFocus = false;
            // 
            // colTotalFound
            // 
            resources.ApplyResources(this.colTotalFound, "colTotalFound");
            this.colTotalFound.FieldName = "TOTALFOUND";
            this.colTotalFound.Name = "colTotalFound";
            this.colTotalFound.OptionsColumn.AllowFocus = false;
            // 
            // colScanElapsedSeconds
            // 
            this.colScanElapsedSeconds.AppearanceCell.Options.UseTextOptions = true;
            this.colScanElapsedSeconds.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colScanElapsedSeconds, "colScanElapsedSeconds");
            this.colScanElapsedSeconds.FieldName = "SCANELAPSEDSECONDS";
            this.colScanElapsedSeconds.Name = "colScanElapsedSeconds";
            this.colScanElapsedSeconds.OptionsColumn.AllowFocus = false;
            // 
            // colAgentOS
            // 
            resources.ApplyResources(this.colAgentOS, "colAgentOS");
            this.colAgentOS.FieldName = "AGENTOS";
            this.colAgentOS.Name = "colAgentOS";
            this.colAgentOS.OptionsColumn.AllowFocus = false;
            // 
            // colArchivesScanned
            // 
            resources.ApplyResources(this.colArchivesScanned, "colArchivesScanned");
            this.colArchivesScanned.FieldName = "ARCHIVESSCANNED";
            this.colArchivesScanned.Name = "colArchivesScanned";
            this.colArchivesScanned.OptionsColumn.AllowFocus = false;
            // 
            // colArchivesFound
            // 
            resources.ApplyResources(this.colArchivesFound, "colArchivesFound");
            this.colArchivesFound.FieldName = "ARCHIVESFOUND";
            this.colArchivesFound.Name = "colArchivesFound";
            this.colArchivesFound.OptionsColumn.AllowFocus = false;
            // 
            // colRootkitsScanned
            // 
            resources.ApplyResources(this.colRootkitsScanned, "colRootkitsScanned");
            this.colRootkitsScanned.FieldName = "ROOTKITSSCANNED";
            this.colRootkitsScanned.Name = "colRootkitsScanned";
            this.colRootkitsScanned.OptionsColumn.AllowFocus = false;
            // 
            // colRootkitsFound
            // 
            resources.ApplyResources(this.colRootkitsFound, "colRootkitsFound");
            this.colRootkitsFound.FieldName = "ROOTKITSFOUND";
            this.colRootkitsFound.Name = "colRootkitsFound";
            this.colRootkitsFound.OptionsColumn.AllowFocus = false;
            // 
            // colLoggedInUser
            // 
            resources.ApplyResources(this.colLoggedInUser, "colLoggedInUser");
            this.colLoggedInUser.FieldName = "LOGGEDINUSER";
            this.colLoggedInUser.Name = "colLoggedInUser";
            this.colLoggedInUser.OptionsColumn.AllowFocus = false;
            // 
            // colCreatedAt
            // 
            resources.ApplyResources(this.colCreatedAt, "colCreatedAt");
            this.colCreatedAt.FieldName = "CREATEDAT";
            this.colCreatedAt.Name = "colCreatedAt";
            this.colCreatedAt.OptionsColumn.AllowFocus = false;
            // 
            // colUpdatedAt
            // 
            resources.ApplyResources(this.colUpdatedAt, "colUpdatedAt");
            this.colUpdatedAt.FieldName = "UPDATEDAT";
            this.colUpdatedAt.Name = "colUpdatedAt";
            this.colUpdatedAt.OptionsColumn.AllowFocus = false;
            // 
            // colNote
            // 
            resources.ApplyResources(this.colNote, "colNote");
            this.colNote.FieldName = "NOTE";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowFocus = false;
            // 
            // colAgentType
            // 
            resources.ApplyResources(this.colAgentType, "colAgentType");
            this.colAgentType.FieldName = "AGENTTYPE";
            this.colAgentType.Name = "colAgentType";
            this.colAgentType.AppearanceCell.Options.UseTextOptions = true;
            this.colAgentType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colAgentType.OptionsColumn.AllowFocus = false;
            // 
            // colAgentSKU
            // 
            this.colAgentSKU.FieldName = "AGENTSKU";
            this.colAgentSKU.Name = "colAgentSKU";
            this.colAgentSKU.OptionsColumn.AllowShowHide = false;
            this.colAgentSKU.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLanguageCode
            // 
            resources.ApplyResources(this.colLanguageCode, "colLanguageCode");
            this.colLanguageCode.FieldName = "LANGUAGECODE";
            this.colLanguageCode.Name = "colLanguageCode";
            // 
            // colLastPatchScanAt
            // 
            resources.ApplyResources(this.colLastPatchScanAt, "colLastPatchScanAt");
            this.colLastPatchScanAt.FieldName = "LASTPATCHDETECTEDAT";
            this.colLastPatchScanAt.Name = "colLastPatchScanAt";
            this.colLastPatchScanAt.OptionsColumn.AllowFocus = false;
            // 
            // colHighestSeverityPatchMissing
            // 
            resources.ApplyResources(this.colHighestSeverityPatchMissing, "colHighestSeverityPatchMissing");
            this.colHighestSeverityPatchMissing.FieldName = "HIGHESTSEVERITYPATCHMISSING";
            this.colHighestSeverityPatchMissing.Name = "colHighestSeverityPatchMissing";
            this.colHighestSeverityPatchMissing.OptionsColumn.AllowFocus = false;
            // 
            // colNumberOfMissingPathes
            // 
            resources.ApplyResources(this.colNumberOfMissingPathes, "colNumberOfMissingPathes");
            this.colNumberOfMissingPathes.FieldName = "NUMBERMISSINGPATCHES";
            this.colNumberOfMissingPathes.Name = "colNumberOfMissingPathes";
            this.colNumberOfMissingPathes.OptionsColumn.AllowFocus = false;
            // 
            // colCountOfPatchesApplied
            // 
            resources.ApplyResources(this.colCountOfPatchesApplied, "colCountOfPatchesApplied");
            this.colCountOfPatchesApplied.FieldName = "COUNTOFPATCHESAPPLIED";
            this.colCountOfPatchesApplied.Name = "colCountOfPatchesApplied";
            this.colCountOfPatchesApplied.OptionsColumn.AllowFocus = false;
            // 
            // colDeviceType
            // 
            resources.ApplyResources(this.colDeviceType, "colDeviceType");
            this.colDeviceType.FieldName = "DEVICETYPE";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.OptionsColumn.AllowFocus = false;
            // 
            // colWUAStatus
            // 
            resources.ApplyResources(this.colWUAStatus, "colWUAStatus");
            this.colWUAStatus.FieldName = "WUASTATUS";
            this.colWUAStatus.Name = "colWUAStatus";
            this.colWUAStatus.OptionsColumn.AllowFocus = false;
            // 
            // colAndroidAgentName
            // 
            resources.ApplyResources(this.colAndroidAgentName, "colAndroidAgentName");
            this.colAndroidAgentName.FieldName = "AGENTNAME";
            this.colAndroidAgentName.Name = "colAndroidAgentName";
            this.colAndroidAgentName.OptionsColumn.AllowFocus = false;
            // 
            // coliOSAgentName
            // 
            resources.ApplyResources(this.coliOSAgentName, "coliOSAgentName");
            this.coliOSAgentName.FieldName = "AGENTNAME";
            this.coliOSAgentName.Name = "coliOSAgentName";
            this.coliOSAgentName.OptionsColumn.AllowFocus = false;
            // 
            // colDeviceModel
            // 
            resources.ApplyResources(this.colDeviceModel, "colDeviceModel");
            this.colDeviceModel.FieldName = "DEVICEMODEL";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.OptionsColumn.AllowFocus = false;
            // 
            // colAndroidAgentOS
            // 
            resources.ApplyResources(this.colAndroidAgentOS, "colAndroidAgentOS");
            this.colAndroidAgentOS.FieldName = "AGENTOS";
            this.colAndroidAgentOS.Name = "colAndroidAgentOS";
            this.colAndroidAgentOS.OptionsColumn.AllowFocus = false;
            // 
            // colLastRefreshed
            // 
            resources.ApplyResources(this.colLastRefreshed, "colLastRefreshed");
            this.colLastRefreshed.FieldName = "UPDATEDAT";
            this.colLastRefreshed.Name = "colLastRefreshed";
            this.colLastRefreshed.OptionsColumn.AllowFocus = false;
            // 
            // colProductName
            // 
            resources.ApplyResources(this.colProductName, "colProductName");
            this.colProductName.FieldName = "AGENTDOMAIN";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.AllowFocus = false;
            // 
            // colModelNumber
            // 
            resources.ApplyResources(this.colModelNumber, "colModelNumber");
            this.colModelNumber.FieldName = "AGENTOSCODE";
            this.colModelNumber.Name = "colModelNumber";
            this.colModelNumber.OptionsColumn.AllowFocus = false;
            // 
            // colWiFiMAC
            // 
            resources.ApplyResources(this.colWiFiMAC, "colWiFiMAC");
            this.colWiFiMAC.FieldName = "MACADDRESS";
            this.colWiFiMAC.Name = "colWiFiMAC";
            this.colWiFiMAC.OptionsColumn.AllowFocus = false;
            // 
            // grdAgents
            // 
            resources.ApplyResources(this.grdAgents, "grdAgents");
            this.grdAgents.DataSource = this.agentDataBindingSource;
            this.grdAgents.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.EnabledAutoRepeat = false;
            this.grdAgents.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.grdAgents.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdAgents.EmbeddedNavigator.TextStringFormat = resources.GetString("grdAgents.EmbeddedNavigator.TextStringFormat");
            this.grdAgents.MainView = this.gvAgents;
            this.grdAgents.Name = "grdAgents";
            this.grdAgents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemRoaming,
            this.repositoryItemTextEdit2,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemLaptop,
            this.repositoryItemWorkstation,
            this.repositoryItemServer,
            this.repositoryItemAlert,
            this.repositoryItemInformationalAlert});
            this.grdAgents.UseEmbeddedNavigator = true;
            this.grdAgents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAgents});
            this.grdAgents.DoubleClick += new System.EventHandler(this.grdAgents_DoubleClick);
            this.grdAgents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdAgents_KeyUp);
            this.grdAgents.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdAgents_MouseDown);
            this.grdAgents.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdAgents_MouseMove);
            this.grdAgents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdAgents_MouseUp);
            // 
            // agentDataBindingSource
            // 
            this.agentDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Agent.AgentData);
            this.agentDataBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.agentDataBindingSource_ListChanged);
            // 
            // repositoryItemRoaming
            // 
            resources.ApplyResources(this.repositoryItemRoaming, "repositoryItemRoaming");
            this.repositoryItemRoaming.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemRoaming.Name = "repositoryItemRoaming";
            this.repositoryItemRoaming.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemRoaming.PictureChecked")));
            this.repositoryItemRoaming.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemRoaming.PictureGrayed")));
            this.repositoryItemRoaming.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemRoaming.PictureUnchecked")));
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemLaptop
            // 
            this.repositoryItemLaptop.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemLaptop.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.repositoryItemLaptop.Name = "repositoryItemLaptop";
            this.repositoryItemLaptop.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureChecked")));
            this.repositoryItemLaptop.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureGrayed")));
            this.repositoryItemLaptop.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureUnchecked")));
            this.repositoryItemLaptop.ReadOnly = true;
            // 
            // repositoryItemWorkstation
            // 
            this.repositoryItemWorkstation.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemWorkstation.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.repositoryItemWorkstation.Name = "repositoryItemWorkstation";
            this.repositoryItemWorkstation.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureChecked")));
            this.repositoryItemWorkstation.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureGrayed")));
            this.repositoryItemWorkstation.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureUnchecked")));
            this.repositoryItemWorkstation.ReadOnly = true;
            // 
            // repositoryItemServer
            // 
            this.repositoryItemServer.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemServer.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.repositoryItemServer.Name = "repositoryItemServer";
            this.repositoryItemServer.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureChecked")));
            this.repositoryItemServer.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureGrayed")));
            this.repositoryItemServer.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureUnchecked")));
            this.repositoryItemServer.ReadOnly = true;
            // 
            // repositoryItemAlert
            // 
            resources.ApplyResources(this.repositoryItemAlert, "repositoryItemAlert");
            this.repositoryItemAlert.Image = ((System.Drawing.Image)(resources.GetObject("repositoryItemAlert.Image")));
            this.repositoryItemAlert.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemAlert.Name = "repositoryItemAlert";
            // 
            // repositoryItemInformationalAlert
            // 
            resources.ApplyResources(this.repositoryItemInformationalAlert, "repositoryItemInformationalAlert");
            this.repositoryItemInformationalAlert.Image = ((System.Drawing.Image)(resources.GetObject("repositoryItemInformationalAlert.Image")));
            this.repositoryItemInformationalAlert.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemInformationalAlert.Name = "repositoryItemInformationalAlert";
            // 
            // AgentsControlImageList
            // 
            this.AgentsControlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("AgentsControlImageList.ImageStream")));
            this.AgentsControlImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.AgentsControlImageList.Images.SetKeyName(0, "Information16.png");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mnuMain});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories3"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager1.Categories4")))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barPrint,
            this.barCollapseAll,
            this.barExpandAll,
            this.barRefresh,
            this.barAdvanced,
            this.barCheckAgentSoftUpdate,
            this.barCheckAgentThreat,
            this.barForceFullThreatUpdate,
            this.barPurgeDeferredWork,
            this.barSayHello,
            this.barCheckPolicyUpdate,
            this.barPingAgent,
            this.barShutdownAgent,
            this.barStartAgent,
            this.barIssueRestartCommand,
            this.barAgentDetails,
            this.barScanning,
            this.barDeepScan,
            this.barQuickScan,
            this.barAbortScan,
            this.barPauseScan,
            this.barResumeScan,
            this.barReassignAgent,
            this.barDisposition,
            this.barAddAgent,
            this.barDeploy,
            this.barUninstallAgent,
            this.barAddToDeploymentScope,
            this.barRemoveAgentFromCatalog,
            this.barGridColor,
            this.barEditNote,
            this.barAgentUpdates,
            this.barScheduleAgentUpgrades,
            this.barApplyAgentUpgrade,
            this.barPatchManagement,
            this.barInstallApprovedPatches,
            this.barScanForMissingPatches,
            this.barScanAndroid,
            this.barForceFullThreatUpdateAndroid,
            this.barLostDevice,
            this.barDeactivateDevice,
            this.barRemoveHyperVAgentFromCatalog,
            this.barRemoveHyperVAgentFromCatalogForVM});
            this.barManager1.MainMenu = this.mnuMain;
            this.barManager1.MaxItemId = 102;
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.DrawDragBorder = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Visible = false;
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
            // barAdvanced
            // 
            resources.ApplyResources(this.barAdvanced, "barAdvanced");
            this.barAdvanced.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAdvanced.Id = 61;
            this.barAdvanced.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barPurgeDeferredWork, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSayHello, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckPolicyUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPingAgent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barShutdownAgent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStartAgent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barIssueRestartCommand, true)});
            this.barAdvanced.Name = "barAdvanced";
            // 
            // barPurgeDeferredWork
            // 
            resources.ApplyResources(this.barPurgeDeferredWork, "barPurgeDeferredWork");
            this.barPurgeDeferredWork.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barPurgeDeferredWork.Id = 65;
            this.barPurgeDeferredWork.Name = "barPurgeDeferredWork";
            // 
            // barSayHello
            // 
            resources.ApplyResources(this.barSayHello, "barSayHello");
            this.barSayHello.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barSayHello.Id = 66;
            this.barSayHello.Name = "barSayHello";
            // 
            // barCheckPolicyUpdate
            // 
            resources.ApplyResources(this.barCheckPolicyUpdate, "barCheckPolicyUpdate");
            this.barCheckPolicyUpdate.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barCheckPolicyUpdate.Id = 67;
            this.barCheckPolicyUpdate.Name = "barCheckPolicyUpdate";
            // 
            // barPingAgent
            // 
            resources.ApplyResources(this.barPingAgent, "barPingAgent");
            this.barPingAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barPingAgent.Id = 68;
            this.barPingAgent.Name = "barPingAgent";
            // 
            // barShutdownAgent
            // 
            resources.ApplyResources(this.barShutdownAgent, "barShutdownAgent");
            this.barShutdownAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barShutdownAgent.Id = 69;
            this.barShutdownAgent.Name = "barShutdownAgent";
            // 
            // barStartAgent
            // 
            resources.ApplyResources(this.barStartAgent, "barStartAgent");
            this.barStartAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barStartAgent.Id = 70;
            this.barStartAgent.Name = "barStartAgent";
            // 
            // barIssueRestartCommand
            // 
            resources.ApplyResources(this.barIssueRestartCommand, "barIssueRestartCommand");
            this.barIssueRestartCommand.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barIssueRestartCommand.Id = 87;
            this.barIssueRestartCommand.Name = "barIssueRestartCommand";
            // 
            // barCheckAgentSoftUpdate
            // 
            resources.ApplyResources(this.barCheckAgentSoftUpdate, "barCheckAgentSoftUpdate");
            this.barCheckAgentSoftUpdate.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barCheckAgentSoftUpdate.Id = 62;
            this.barCheckAgentSoftUpdate.Name = "barCheckAgentSoftUpdate";
            // 
            // barCheckAgentThreat
            // 
            resources.ApplyResources(this.barCheckAgentThreat, "barCheckAgentThreat");
            this.barCheckAgentThreat.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barCheckAgentThreat.Id = 63;
            this.barCheckAgentThreat.Name = "barCheckAgentThreat";
            // 
            // barForceFullThreatUpdate
            // 
            resources.ApplyResources(this.barForceFullThreatUpdate, "barForceFullThreatUpdate");
            this.barForceFullThreatUpdate.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barForceFullThreatUpdate.Id = 64;
            this.barForceFullThreatUpdate.Name = "barForceFullThreatUpdate";
            // 
            // barAgentDetails
            // 
            resources.ApplyResources(this.barAgentDetails, "barAgentDetails");
            this.barAgentDetails.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAgentDetails.Id = 71;
            this.barAgentDetails.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("barAgentDetails.ItemAppearance.Normal.Font")));
            this.barAgentDetails.ItemAppearance.Normal.Options.UseFont = true;
            this.barAgentDetails.Name = "barAgentDetails";
            // 
            // barScanning
            // 
            resources.ApplyResources(this.barScanning, "barScanning");
            this.barScanning.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barScanning.Id = 72;
            this.barScanning.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeepScan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barQuickScan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAbortScan, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPauseScan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barResumeScan)});
            this.barScanning.Name = "barScanning";
            // 
            // barDeepScan
            // 
            resources.ApplyResources(this.barDeepScan, "barDeepScan");
            this.barDeepScan.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barDeepScan.Id = 73;
            this.barDeepScan.Name = "barDeepScan";
            // 
            // barQuickScan
            // 
            resources.ApplyResources(this.barQuickScan, "barQuickScan");
            this.barQuickScan.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barQuickScan.Id = 85;
            this.barQuickScan.Name = "barQuickScan";
            // 
            // barAbortScan
            // 
            resources.ApplyResources(this.barAbortScan, "barAbortScan");
            this.barAbortScan.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAbortScan.Id = 74;
            this.barAbortScan.Name = "barAbortScan";
            // 
            // barPauseScan
            // 
            resources.ApplyResources(this.barPauseScan, "barPauseScan");
            this.barPauseScan.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barPauseScan.Id = 75;
            this.barPauseScan.Name = "barPauseScan";
            // 
            // barResumeScan
            // 
            resources.ApplyResources(this.barResumeScan, "barResumeScan");
            this.barResumeScan.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barResumeScan.Id = 76;
            this.barResumeScan.Name = "barResumeScan";
            // 
            // barReassignAgent
            // 
            resources.ApplyResources(this.barReassignAgent, "barReassignAgent");
            this.barReassignAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barReassignAgent.Id = 77;
            this.barReassignAgent.Name = "barReassignAgent";
            // 
            // barDisposition
            // 
            resources.ApplyResources(this.barDisposition, "barDisposition");
            this.barDisposition.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barDisposition.Id = 78;
            this.barDisposition.Name = "barDisposition";
            // 
            // barAddAgent
            // 
            resources.ApplyResources(this.barAddAgent, "barAddAgent");
            this.barAddAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAddAgent.Id = 79;
            this.barAddAgent.Name = "barAddAgent";
            // 
            // barDeploy
            // 
            resources.ApplyResources(this.barDeploy, "barDeploy");
            this.barDeploy.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barDeploy.Id = 80;
            this.barDeploy.Name = "barDeploy";
            // 
            // barUninstallAgent
            // 
            resources.ApplyResources(this.barUninstallAgent, "barUninstallAgent");
            this.barUninstallAgent.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barUninstallAgent.Id = 81;
            this.barUninstallAgent.Name = "barUninstallAgent";
            // 
            // barAddToDeploymentScope
            // 
            resources.ApplyResources(this.barAddToDeploymentScope, "barAddToDeploymentScope");
            this.barAddToDeploymentScope.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAddToDeploymentScope.Id = 82;
            this.barAddToDeploymentScope.Name = "barAddToDeploymentScope";
            // 
            // barRemoveAgentFromCatalog
            // 
            resources.ApplyResources(this.barRemoveAgentFromCatalog, "barRemoveAgentFromCatalog");
            this.barRemoveAgentFromCatalog.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barRemoveAgentFromCatalog.Id = 83;
            this.barRemoveAgentFromCatalog.Name = "barRemoveAgentFromCatalog";
            // 
            // barGridColor
            // 
            resources.ApplyResources(this.barGridColor, "barGridColor");
            this.barGridColor.CategoryGuid = new System.Guid("49746403-156c-4f4f-9fa8-84cb1bc2c98f");
            this.barGridColor.Id = 84;
            this.barGridColor.Name = "barGridColor";
            // 
            // barEditNote
            // 
            resources.ApplyResources(this.barEditNote, "barEditNote");
            this.barEditNote.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barEditNote.Id = 86;
            this.barEditNote.Name = "barEditNote";
            // 
            // barAgentUpdates
            // 
            resources.ApplyResources(this.barAgentUpdates, "barAgentUpdates");
            this.barAgentUpdates.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barAgentUpdates.Id = 88;
            this.barAgentUpdates.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckAgentSoftUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScheduleAgentUpgrades),
            new DevExpress.XtraBars.LinkPersistInfo(this.barApplyAgentUpgrade, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckAgentThreat, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barForceFullThreatUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemoveHyperVAgentFromCatalogForVM, true)});
            this.barAgentUpdates.Name = "barAgentUpdates";
            // 
            // barScheduleAgentUpgrades
            // 
            resources.ApplyResources(this.barScheduleAgentUpgrades, "barScheduleAgentUpgrades");
            this.barScheduleAgentUpgrades.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barScheduleAgentUpgrades.Id = 89;
            this.barScheduleAgentUpgrades.Name = "barScheduleAgentUpgrades";
            // 
            // barApplyAgentUpgrade
            // 
            resources.ApplyResources(this.barApplyAgentUpgrade, "barApplyAgentUpgrade");
            this.barApplyAgentUpgrade.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barApplyAgentUpgrade.Id = 90;
            this.barApplyAgentUpgrade.Name = "barApplyAgentUpgrade";
            this.barApplyAgentUpgrade.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // barRemoveHyperVAgentFromCatalogForVM
            // 
            resources.ApplyResources(this.barRemoveHyperVAgentFromCatalogForVM, "barRemoveHyperVAgentFromCatalogForVM");
            this.barRemoveHyperVAgentFromCatalogForVM.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barRemoveHyperVAgentFromCatalogForVM.Id = 101;
            this.barRemoveHyperVAgentFromCatalogForVM.Name = "barRemoveHyperVAgentFromCatalogForVM";
            // 
            // barPatchManagement
            // 
            resources.ApplyResources(this.barPatchManagement, "barPatchManagement");
            this.barPatchManagement.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barPatchManagement.Id = 91;
            this.barPatchManagement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barInstallApprovedPatches),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScanForMissingPatches)});
            this.barPatchManagement.Name = "barPatchManagement";
            // 
            // barInstallApprovedPatches
            // 
            resources.ApplyResources(this.barInstallApprovedPatches, "barInstallApprovedPatches");
            this.barInstallApprovedPatches.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barInstallApprovedPatches.Id = 92;
            this.barInstallApprovedPatches.Name = "barInstallApprovedPatches";
            // 
            // barScanForMissingPatches
            // 
            resources.ApplyResources(this.barScanForMissingPatches, "barScanForMissingPatches");
            this.barScanForMissingPatches.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barScanForMissingPatches.Id = 93;
            this.barScanForMissingPatches.Name = "barScanForMissingPatches";
            // 
            // barScanAndroid
            // 
            resources.ApplyResources(this.barScanAndroid, "barScanAndroid");
            this.barScanAndroid.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barScanAndroid.Id = 95;
            this.barScanAndroid.Name = "barScanAndroid";
            // 
            // barForceFullThreatUpdateAndroid
            // 
            resources.ApplyResources(this.barForceFullThreatUpdateAndroid, "barForceFullThreatUpdateAndroid");
            this.barForceFullThreatUpdateAndroid.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barForceFullThreatUpdateAndroid.Id = 96;
            this.barForceFullThreatUpdateAndroid.Name = "barForceFullThreatUpdateAndroid";
            // 
            // barLostDevice
            // 
            resources.ApplyResources(this.barLostDevice, "barLostDevice");
            this.barLostDevice.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barLostDevice.Id = 97;
            this.barLostDevice.Name = "barLostDevice";
            // 
            // barDeactivateDevice
            // 
            resources.ApplyResources(this.barDeactivateDevice, "barDeactivateDevice");
            this.barDeactivateDevice.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barDeactivateDevice.Id = 99;
            this.barDeactivateDevice.Name = "barDeactivateDevice";
            // 
            // barRemoveHyperVAgentFromCatalog
            // 
            resources.ApplyResources(this.barRemoveHyperVAgentFromCatalog, "barRemoveHyperVAgentFromCatalog");
            this.barRemoveHyperVAgentFromCatalog.CategoryGuid = new System.Guid("eec13d20-f794-4907-920e-b74d86c73dbf");
            this.barRemoveHyperVAgentFromCatalog.Id = 100;
            this.barRemoveHyperVAgentFromCatalog.Name = "barRemoveHyperVAgentFromCatalog";
            // 
            // gridPopupMenu
            // 
            this.gridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAdvanced, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAgentUpdates),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAgentDetails),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScanAndroid, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barForceFullThreatUpdateAndroid),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLostDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeactivateDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScanning),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPatchManagement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barReassignAgent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDisposition, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddAgent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeploy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barUninstallAgent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemoveHyperVAgentFromCatalog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAddToDeploymentScope, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barRemoveAgentFromCatalog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barGridColor, true)});
            this.gridPopupMenu.Manager = this.barManager1;
            this.gridPopupMenu.Name = "gridPopupMenu";
            // 
            // AgentsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdAgents);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AgentsControl";
            this.Load += new System.EventHandler(this.AgentsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRoaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLaptop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWorkstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInformationalAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPopupMenu)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
