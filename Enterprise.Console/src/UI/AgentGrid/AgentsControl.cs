/*
 * Shows protected computers from a SiteAccessLayerClient in a DevExpress grid, picking which ones
 * by the Query setting and the policy GUIDs. A caller sets SALC, and optionally Query, PolicyGuids
 * and LayoutFileName, then calls InitializeAgentGrid once. That call restores the saved layout,
 * subscribes to the client's AgentsChanged event, binds the query result, applies colours and
 * limits the column chooser by policy type. Later change events are marshalled to the UI thread
 * with Invoke. The AllAgentsOnPolicy view passes the event arguments to an incremental update,
 * while the top-10 views rebuild their whole list. The policy type of the grid is decided by the
 * first policy GUID only.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Dialogs;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentsControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler AgentsControl_RightClickedToInstallWindowsAgent;

        private NotificationControl _notify = new NotificationControl();

        /// <summary>
        /// Filled with six scan-progress images when the control loads, and read through the
        /// ScanPercentImages property.
        /// </summary>
        private ImageList _scanPercentImages = new ImageList();

        //Stores hit info for mouse down.
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo _downHitInfo = null;
        private bool _highlightRow = false;

        private IContainer components;
        private GridView gvAgents;
        private GridColumn colAgentGuid;
        private GridColumn colAgentName;
        private GridColumn colAgentDomain;
        private GridColumn colAgentIP;
        private GridColumn colPolicyName;
        private GridColumn colAgentDWQStatus;
        private GridColumn colAgentStatusDescription;
        private GridColumn colScanPercent;
        private GridColumn colDispositioningNeeded;
        private GridColumn colNeedsReboot;
        private GridColumn colPolicyGuid;
        private GridColumn colAgentVersion;
        private GridColumn colLastAgentVersionCheckAt;
        private GridColumn colSoftwareAvailable;
        private GridColumn colThreatDefVersion;
        private GridColumn colLastThreatDefVersionCheckAt;
        private GridColumn colThreatDbAvailable;
        private GridColumn colLastContactAt;
        private GridColumn colLastScanCompleteAt;
        private GridColumn colLastDetectionAt;
        private GridColumn colLastSevereDetectionAt;
        private GridColumn colLastHighDetectionAt;
        private GridColumn colLastElevatedDetectionAt;
        private GridColumn colLastModerateDetectionAt;
        private GridColumn colLastLowDetectionAt;
        private GridColumn colThreatsFoundLastScan;
        private GridColumn colMostSevereLevelFound;
        private GridColumn colSevereThreatsFound;
        private GridColumn colHighThreatsFound;
        private GridColumn colElevatedThreatsFound;
        private GridColumn colModerateThreatsFound;
        private GridColumn colLowThreatsFound;
        private GridColumn colRegistryScanned;
        private GridColumn colCookiesScanned;
        private GridColumn colFilesScanned;
        private GridColumn colProcessesScanned;
        private GridColumn colTotalScanned;
        private GridColumn colRegistryFound;
        private GridColumn colCookiesFound;
        private GridColumn colFilesFound;
        private GridColumn colProcessesFound;
        private GridColumn colTotalFound;
        private GridColumn colScanElapsedSeconds;
        private GridColumn colAgentOS;
        private GridColumn colArchivesScanned;
        private GridColumn colArchivesFound;
        private GridColumn colRootkitsScanned;
        private GridColumn colRootkitsFound;
        private GridColumn colLoggedInUser;
        private GridColumn colCreatedAt;
        private GridColumn colUpdatedAt;
        private GridControl grdAgents;
        private BarManager barManager1;
        private Bar mnuMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barPrint;
        private BarButtonItem barCollapseAll;
        private BarButtonItem barExpandAll;
        private BarButtonItem barRefresh;
        private BarSubItem barAdvanced;
        private BarButtonItem barCheckAgentSoftUpdate;
        private BarButtonItem barCheckAgentThreat;
        private BarButtonItem barForceFullThreatUpdate;
        private BarButtonItem barPurgeDeferredWork;
        private BarButtonItem barSayHello;
        private BarButtonItem barCheckPolicyUpdate;
        private BarButtonItem barPingAgent;
        private BarButtonItem barShutdownAgent;
        private BarButtonItem barStartAgent;
        private BarButtonItem barIssueRestartCommand;
        private BarButtonItem barAgentDetails;
        private BarSubItem barScanning;
        private BarButtonItem barDeepScan;
        private BarButtonItem barAbortScan;
        private BarButtonItem barPauseScan;
        private BarButtonItem barResumeScan;
        private BarButtonItem barReassignAgent;
        private BarButtonItem barDisposition;
        private BarButtonItem barAddAgent;
        private BarButtonItem barDeploy;
        private BarButtonItem barUninstallAgent;
        private BarButtonItem barAddToDeploymentScope;
        private BarButtonItem barRemoveAgentFromCatalog;
        private PopupMenu gridPopupMenu;
        private BarButtonItem barGridColor;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem barQuickScan;
        private GridColumn colNote;
        private BarButtonItem barEditNote;
        private BarSubItem barAgentUpdates;
        private BarButtonItem barScheduleAgentUpgrades;
        private BarButtonItem barApplyAgentUpgrade;
        private GridColumn colAgentType;
        private GridColumn colAgentSKU;
        private GridColumn colLanguageCode;
        private BindingSource agentDataBindingSource;
        private GridColumn colLastPatchScanAt;
        private GridColumn colHighestSeverityPatchMissing;
        private GridColumn colNumberOfMissingPathes;
        private GridColumn colCountOfPatchesApplied;
        private GridColumn colDeviceType;
        private BarSubItem barPatchManagement;
        private BarButtonItem barInstallApprovedPatches;
        private BarButtonItem barScanForMissingPatches;
        private GridColumn colWUAStatus;
        private GridColumn colAndroidAgentName;
        private GridColumn colDeviceModel;
        private GridColumn colAndroidAgentOS;
        private BarButtonItem barScanAndroid;
        private BarButtonItem barForceFullThreatUpdateAndroid;
        private BarButtonItem barLostDevice;
        private BarButtonItem barDeactivateDevice;
        private GridColumn colLastRefreshed;
        private GridColumn coliOSAgentName;
        private GridColumn colProductName;
        private GridColumn colModelNumber;
        private GridColumn colWiFiMAC;
        private GridColumn colInfo;
        private RepositoryItemCheckEdit repositoryItemRoaming;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private GridColumn colHostName;
        private RepositoryItemCheckEdit repositoryItemLaptop;
        private RepositoryItemCheckEdit repositoryItemWorkstation;
        private RepositoryItemCheckEdit repositoryItemServer;
        private ImageList AgentsControlImageList;
        private RepositoryItemHyperLinkEdit repositoryItemAlert;
        private RepositoryItemHyperLinkEdit repositoryItemInformationalAlert;
        private BarButtonItem barRemoveHyperVAgentFromCatalog;
        private BarButtonItem barRemoveHyperVAgentFromCatalogForVM;

        /// <summary>
        /// Foreground and background colour pairs, one pair per agent state, that all start as
        /// Black text on White until they are changed.
        /// </summary>
        private Color _clrScanningBackground = Color.White;
        private Color _clrScanningForeground = Color.Black;

        private Color _clrNotInstalledBackground = Color.White;
        private Color _clrNotInstalledForeground = Color.Black;

        private Color _clrNormalOperationBackground = Color.White;
        private Color _clrNormalOperationForeground = Color.Black;

        private Color _clrInactiveBackground = Color.White;
        private Color _clrInactiveForeground = Color.Black;

        private Color _clrProblemBackground = Color.White;
        private Color _clrProblemForeground = Color.Black;

        private Color _clrAgentShutdownBackground = Color.White;
        private Color _clrAgentShutdownForeground = Color.Black;

        private Color _clrUpdatingDefsBackground = Color.White;
        private Color _clrUpdatingDefsForeground = Color.Black;

        private Color _clrUpdatingSoftwareBackground = Color.White;
        private Color _clrUpdatingSoftwareForeground = Color.Black;

        private Color _clrScanPausedBackground = Color.White;
        private Color _clrScanPausedForeground = Color.Black;

        private Color _clrRebootRequiredBackground = Color.White;
        private Color _clrRebootRequiredForeground = Color.Black;

        private Color _clrDeployingBackground = Color.White;
        private Color _clrDeployingForeground = Color.Black;

        /// <summary>
        /// The selected-row pair is the only one whose default differs, with White text on Blue.
        /// </summary>
        private Color _clrSelectedBackground = Color.Blue;
        private Color _clrSelectedForeground = Color.White;

        private Color _clrSoftwareUpdateAvailableBackground = Color.White;
        private Color _clrSoftwareUpdateAvailableForeground = Color.Black;

        /// <summary>
        /// Used only by the Last10WithSeverityFound query, to match a computer's most severe level found.
        /// </summary>
        public ThreatSeverityEnum QuerySeverity { get; set; }
        /// <summary>
        /// Set to AllAgentsOnPolicy by the constructor. It picks the branch of
        /// InitializeAgentGridData and decides whether a change event updates the grid or rebuilds
        /// it.
        /// </summary>
        public AgentControlQueryEnum Query { get; set; }
        /// <summary>
        /// Every entry contributes its computers to an AllAgentsOnPolicy grid. A GUID listed twice adds its
        /// computers twice.
        /// </summary>
        public List<string> PolicyGuids { get; set; }
        /// <summary>
        /// Must be non-null before InitializeAgentGrid, which throws otherwise. It also supplies
        /// the policy lookup behind every Is...Grid property.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// True when the first policy GUID names an Android or an iOS policy.
        /// SetColumnChooserColumnsVisibility uses it to choose its mobile branch.
        /// </summary>
        public bool IsAndroidOriOSGrid
        {
            get
            {
                return IsAndroidGrid || IsiOSGrid;
            }
        }
        /// <summary>
        /// Only PolicyGuids' first entry is looked up, so a mixed list is classed by its head. For
        /// example, with ["A","B"], where A is Android and B is Mac, this is true and IsMacGrid is
        /// false. With SALC null, an empty list or a null first entry it returns false without
        /// touching Policies.
        /// </summary>
        public bool IsAndroidGrid
        {
            get
            {
                return SALC != null && PolicyGuids.FirstOrDefault() != null && SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.Android;
            }
        }
        public bool IsiOSGrid
        {
            get
            {
                return SALC != null && PolicyGuids.FirstOrDefault() != null && SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.iOS;
            }
        }
        public bool IsMacGrid
        {
            get
            {
                return SALC != null && PolicyGuids.FirstOrDefault() != null && SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.Mac;
            }
        }
        public bool IsHyperVGrid
        {
            get
            {
                return SALC != null && PolicyGuids.FirstOrDefault() != null && SALC.Policies[PolicyGuids.FirstOrDefault()].PolicyType == (int)PolicyTypeEnum.HyperV;
            }
        }
        /// <summary>
        /// When null or empty, InitializeAgentGrid skips restoring the grid layout.
        /// </summary>
        [Category("Behavior"), Description("Filename prefix to use when saving grid layouts.")]
        public string LayoutFileName { get; set; }

        /// <summary>
        /// Private wrapper over _scanPercentImages, so images added in AgentsControl_Load are the
        /// ones it returns.
        /// </summary>
        private ImageList ScanPercentImages
        {
            get
            {
            	return _scanPercentImages;
            }
            set
            {
            	_scanPercentImages = value;
            }
        }

        /// <summary>
        /// Delegate types that Invoke needs to run the grid refresh methods on the control's UI
        /// thread.
        /// </summary>
        delegate void InitializeAgentGridDelegate();
        delegate void UpdateAgentGridDelegate(AgentsChangedEventArgs e);

        /// <summary>
        /// PolicyGuids starts as an empty list so the Is...Grid properties and the
        /// AllAgentsOnPolicy loop never meet a null list unless a caller assigns one.
        /// </summary>
        public AgentsControl()
        {
            InitializeComponent();

            PolicyGuids = new List<string>();

            Query = AgentControlQueryEnum.AllAgentsOnPolicy;
        }

        /// <summary>
        /// Detaches OnAgentsChanged from the client's event if SALC was set, so the client no
        /// longer calls into this control.
        /// </summary>
        ~AgentsControl()
        {
            if (SALC != null)
            {
                SALC.AgentsChanged -= OnAgentsChanged;
            }
        }

        /// <summary>
        /// Appends the images in ascending order, so index 0 holds Brand._00 and index 5 holds
        /// Brand._100.
        /// </summary>
        private void AgentsControl_Load(object sender, EventArgs e)
        {
            _scanPercentImages.Images.Add(Brand._00);
            _scanPercentImages.Images.Add(Brand._20);
            _scanPercentImages.Images.Add(Brand._40);
            _scanPercentImages.Images.Add(Brand._60);
            _scanPercentImages.Images.Add(Brand._80);
            _scanPercentImages.Images.Add(Brand._100);
        }

        /// <summary>
        /// Order matters here. SALC is checked first, the handler is attached before the first
        /// load, and colours and chooser settings are applied after the data is bound. Calling it
        /// twice attaches OnAgentsChanged twice, so each change would then be handled twice.
        /// </summary>
        public void InitializeAgentGrid()
        {
            if (SALC == null)
            {
                throw new InvalidOperationException(StringResources.RES_AgentsControl_GridException);
            }

            // The saved layout is applied before data binding so the restored columns and sorting
            // govern the first display.
            if (!string.IsNullOrEmpty(LayoutFileName))
            {
                DevExpressHelper.InitializeGrid(gvAgents, LayoutFileName);
            }

            // Subscribing before the initial load means a change raised during the load still
            // reaches the grid once the handle exists.
            SALC.AgentsChanged += OnAgentsChanged;

            InitializeAgentGridData();
            UpdateGridColors();
            SetColumnChooserColumnsVisibility();
        }
        /// <summary>
        /// Controls only which columns the customization form lists. For Android or iOS it hides
        /// every column, then re-lists a fixed set. For other policies it unlists the mobile-only
        /// columns, plus extras for Mac and Hyper-V. colDeviceType is never listed by either
        /// branch.
        /// </summary>
        private void SetColumnChooserColumnsVisibility()
        {
            if (IsAndroidOriOSGrid)
            {
                // Starting from all hidden means a mobile grid offers only the columns named
                // below, whatever the designer or a restored layout set.
                foreach (GridColumn column in gvAgents.Columns)
                {
                    column.OptionsColumn.ShowInCustomizationForm = false;
                }
                // Android grids also offer the Android name and threat definition version.
                if (IsAndroidGrid)
                {
                    colAndroidAgentName.OptionsColumn.ShowInCustomizationForm = true;
                    colThreatDefVersion.OptionsColumn.ShowInCustomizationForm = true;
                }
                // iOS grids also offer their own name, product name and model number.
                if (IsiOSGrid)
                {
                    coliOSAgentName.OptionsColumn.ShowInCustomizationForm = true;
                    colProductName.OptionsColumn.ShowInCustomizationForm = true;
                    colModelNumber.OptionsColumn.ShowInCustomizationForm = true;
                }
                // Shared by both mobile types, so an iOS grid also lists colAndroidAgentOS.
                colDeviceModel.OptionsColumn.ShowInCustomizationForm = true;
                colLastContactAt.OptionsColumn.ShowInCustomizationForm = true;
                colLastRefreshed.OptionsColumn.ShowInCustomizationForm = true;
                colAndroidAgentOS.OptionsColumn.ShowInCustomizationForm = true;
                colPolicyName.OptionsColumn.ShowInCustomizationForm = true;
                colAgentVersion.OptionsColumn.ShowInCustomizationForm = true;
                colCreatedAt.OptionsColumn.ShowInCustomizationForm = true;
            }
            else
            {
                // Mac and Hyper-V only unlist columns, so any column not named keeps its earlier
                // chooser setting.
                if (IsMacGrid)
                {
                    colScanPercent.OptionsColumn.ShowInCustomizationForm = false;
                    colWUAStatus.OptionsColumn.ShowInCustomizationForm = false;
                    colInfo.OptionsColumn.ShowInCustomizationForm = false;
                }
                if (IsHyperVGrid)
                {
                    colLastAgentVersionCheckAt.OptionsColumn.ShowInCustomizationForm = false;
                    colLastPatchScanAt.OptionsColumn.ShowInCustomizationForm = false;
                    colCountOfPatchesApplied.OptionsColumn.ShowInCustomizationForm = false;
                    colHighestSeverityPatchMissing.OptionsColumn.ShowInCustomizationForm = false;
                    colNumberOfMissingPathes.OptionsColumn.ShowInCustomizationForm = false;
                    colWUAStatus.OptionsColumn.ShowInCustomizationForm = false;
                    colSoftwareAvailable.OptionsColumn.ShowInCustomizationForm = false;
                    colWiFiMAC.OptionsColumn.ShowInCustomizationForm = false;
                }
                // Mobile-only columns are unlisted for every non-mobile grid, Mac and Hyper-V
                // included.
                colLastRefreshed.OptionsColumn.ShowInCustomizationForm = false;
                colAndroidAgentName.OptionsColumn.ShowInCustomizationForm = false;
                colDeviceModel.OptionsColumn.ShowInCustomizationForm = false;
                colAndroidAgentOS.OptionsColumn.ShowInCustomizationForm = false;
                colDeviceType.OptionsColumn.ShowInCustomizationForm = false;
            }

        }
        /// <summary>
        /// Runs on whatever thread the client raises AgentsChanged from, so all grid work is passed
        /// to the UI thread through Invoke.
        /// </summary>
        private void OnAgentsChanged(object sender, AgentsChangedEventArgs e)
        {
            // Invoke needs a window handle. Before the handle exists the event is dropped, and the
            // grid shows nothing new until a later event or an explicit load.
            if (IsHandleCreated)
            {
                switch (Query)
                {
                    case AgentControlQueryEnum.AllAgentsOnPolicy:
                        // Invoke blocks the raising thread until UpdateAgentGridData has finished
                        // with the event arguments.
                        Invoke(new UpdateAgentGridDelegate(UpdateAgentGridData), e);
                        break;
                    case AgentControlQueryEnum.TenNewest:
                    case AgentControlQueryEnum.Last10WithSeverityFound:
                    case AgentControlQueryEnum.Last10WithThreatsFound:
                    // A capped top-10 list can gain or lose members after any agent change, so
                    // these queries and any unknown value re-run the whole query.
                    default:
                        Invoke(new InitializeAgentGridDelegate(InitializeAgentGridData));
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the binding source for the current Query. Every exception is logged, not
        /// rethrown. After a failure the source is left null, so the grid shows no rows.
        /// </summary>
        private void InitializeAgentGridData()
        {
            try
            {
                // Suspending layout keeps the grid from redrawing during the rebind, and the
                // finally block resumes it even when a query throws.
                SuspendLayout();

                // Clearing the source first means a failed query leaves an empty grid rather than
                // the previous rows.
                agentDataBindingSource.DataSource = null;

                switch (Query)
                {
                    case AgentControlQueryEnum.AllAgentsOnPolicy:
                        {
                            // Only the full per-policy view shows the embedded navigator. The
                            // capped views turn it off.
                            grdAgents.UseEmbeddedNavigator = true;
                            var queryResults = new List<AgentData>();
                            // Rows are grouped in PolicyGuids order, and each group follows the
                            // enumeration order of ProtectedComputers.Values. An empty PolicyGuids
                            // binds an empty list.
                            foreach (var policyGuid in PolicyGuids)
                            {
                                queryResults.AddRange(SALC.ProtectedComputers.Values.Where(a => a.POLICYGUID == policyGuid).ToList());
                            }
                            agentDataBindingSource.DataSource = queryResults;
                        }
                        break;
                    case AgentControlQueryEnum.TenNewest:
                        // Newest CREATEDAT first, at most 10 rows. With fewer than 10 computers
                        // every one is shown.
                        agentDataBindingSource.DataSource = SALC.ProtectedComputers.Values.OrderByDescending(a => a.CREATEDAT).Take(10).ToList();
                        grdAgents.UseEmbeddedNavigator = false;
                        break;
                    case AgentControlQueryEnum.Last10WithSeverityFound:
                        // A computer qualifies only when its last detection time equals its last
                        // scan completion time and its most severe level equals QuerySeverity. For
                        // example, a scan completed at T2 with the last detection at an earlier T1
                        // is excluded. Equal scan times keep source order, because
                        // OrderByDescending is a stable sort.
                        agentDataBindingSource.DataSource =
                            SALC.ProtectedComputers.Values.Where(a => a.LASTDETECTIONAT == a.LASTSCANCOMPLETEAT &&
                                                                      a.MOSTSEVERELEVELFOUNDENUM == QuerySeverity).
                                                                      OrderByDescending(a => a.LASTSCANCOMPLETEAT).Take(10).ToList();
                        grdAgents.UseEmbeddedNavigator = false;
                        break;
                    case AgentControlQueryEnum.Last10WithThreatsFound:
                        // Uses the same timestamp match as Last10WithSeverityFound, with severity tested
                        // against None instead of QuerySeverity. The result is capped to 10,
                        // newest scan first.
                        agentDataBindingSource.DataSource =
                            SALC.ProtectedComputers.Values.Where(a => a.LASTDETECTIONAT == a.LASTSCANCOMPLETEAT &&
                                                                      a.MOSTSEVERELEVELFOUNDENUM != ThreatSeverityEnum.NoneFound).
                                                                      OrderByDescending(a => a.LASTSCANCOMPLETEAT).Take(10).ToList();
                        grdAgents.UseEmbeddedNavigator = false;
                        break;
                    default:
                        // The catch below handles this throw, so an unknown Query is logged and
                        // the grid stays empty.
                        throw new ArgumentException("Query");
                }
            }
            catch (Exception ex)
            {
                // Logging without rethrowing keeps both InitializeAgentGrid and the Invoke from
                // OnAgentsChanged from failing on a bad query.
                Logger.Instance.Error(ex, "Failed to initialize agents grid data.");
            }
            finally
            {
                // Placed in finally so every SuspendLayout is matched, whether the query
                // succeeded, threw or hit the default case.
                ResumeLayout();
            }
        }
    }
}
