/*
 * Main window of the management console, built on DevExpress forms, bars and tree list. On load it
 * sets the thread culture, shows a splash form and stops if a site upgrade utility is launched. If
 * no site connection is stored yet, it registers the local service host as a site and, when none
 * exists, opens the site manager. It then subscribes to the global connection,
 * service-configuration and policy change events of the client cache, loads the sites and restores
 * the last selected result tab. Menu clicks are dispatched by item name to dialogs, help,
 * shell-opened links or closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Globalization;
using System.Diagnostics;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList;

using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.CommonSDK.Enums;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using Enterprise.Console.UI.Dialogs;
using ZENVIVIO.Business.CommonUI.Configuration;
using Enterprise.Arsenal.SiteUpgrade;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Agent;
using System.Security.Permissions;
using System.Management;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole : DevExpress.XtraEditors.XtraForm
    {

        #region Imported Methods

        /// <summary>
        /// Win32 call that ends any impersonation on the calling thread and returns to the process
        /// identity.
        /// </summary>
        [DllImport("Advapi32.DLL")]
        public static extern bool RevertToSelf();

        /// <summary>
        /// Win32 logon with explicit credentials; on success the token handle arrives in phToken
        /// and must later be released with CloseHandle.
        /// </summary>
        [DllImport("Advapi32.dll")]
        static extern bool LogonUser(String userName, String domain, String password, uint logonType, uint logonProvider, out IntPtr phToken);

        /// <summary>
        /// Releases a Win32 handle, such as a token from LogonUser.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);
        
        #endregion

        #region Private Members

        /// <summary>
        /// Site client used as the current site context; ShowAbout hands it to the About dialog as
        /// is.
        /// </summary>
        private SiteAccessLayerClient _currentSALC;
        private PolicyXmlData _currentPolicy = null;
        private bool _isOnlyRightMouseButtonPressed;

        /// <summary>
        /// Lazily filled backing value for LogGathererFullPath.
        /// </summary>
        private string _logGathererPath;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private BarManager barManager1;
        private Bar mnuMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem mnuFile;
        private BarButtonItem mnuFileAddSite;
        private BarButtonItem mnuFileExit;
        private BarSubItem mnuHelp;
        private BarButtonItem mnuHelpHelp;
        private BarButtonItem mnuHelpResearchCenter;
        private BarButtonItem mnuHelpSupport;
        private BarButtonItem mnuHelpAbout;
        private SplitContainerControl splitContainerControl1;
        private XtraTabControl resultTabs;
        private XtraTabPage tabDashboard;
        private XtraTabPage tabAgents;
        private XtraTabPage tabQuarantine;
        private BarSubItem popSiteAllAgents;
        private PopupMenu popupSite;
        private BarButtonItem popSiteRefresh;
        private BarButtonItem popSiteExpandSite;
        private BarButtonItem popSiteCollapseSite;
        private BarButtonItem popSiteAddPolicy;
        private BarButtonItem popSiteAgentsSoftwareUpdate;
        private BarButtonItem popSiteAgentsThreatUpdate;
        private BarButtonItem popSiteProperties;
        private BarButtonItem popSiteAgentsForceFull;
        private PopupMenu popupPolicy;
        private BarButtonItem popSiteAgentsPurgeDeferredWork;
        private BarButtonItem popSiteAgentsSayHello;
        private BarButtonItem popSiteAgentsPolicyUpdate;
        private BarButtonItem popSiteAgentsShutdownAgents;
        private BarButtonItem popSiteAgentsStartAgents;
        private BarSubItem popPolicyAgents;
        private BarButtonItem popPolicyCopy;
        private BarButtonItem popPolicyDelete;
        private BarButtonItem popPolicyRename;
        private BarButtonItem popPolicyProperties;
        private BarButtonItem popPolicySoftwareUpdates;
        private BarButtonItem popPolicyThreatUpdates;
        private BarButtonItem popPolicyForceFull;
        private BarButtonItem popPolicyPurgeDeferredWork;
        private BarButtonItem popPolicySayHello;
        private BarButtonItem popPolicyPolicyUpdate;
        private BarButtonItem popPolicyShutdownAgents;
        private BarButtonItem popPolicyStartAgents;
        private TreeList tlSites;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSites;
        private DevExpress.Utils.ImageCollection imgConsole16x16;
        private BarSubItem barSubItem1;
        public PopupMenu popupGrid;
        private BarButtonItem barCollapseAll;
        private BarButtonItem barExpandAll;
        private BarButtonItem barPrint;
        private BarButtonItem barRefresh;
        private BarButtonItem barDetails;
        private BarButtonItem barDeleteFromQuar;
        private BarButtonItem barUnquarThreat;
        private BarButtonItem barUnquarSendThreat;
        private BarButtonItem barSendAnalysis;
        private BarButtonItem barAllowThreat;
        private BarButtonItem popPolicyConfigurationWizard;
        private BarSubItem mnuAgentDeployment;
        private BarButtonItem mnuAgentDeployAddAndDeployAgent;
        private BarButtonItem mnuAgentDeployStartAutoDeploy;
        private BarButtonItem mnuAgentDeployManualDeployStatus;
        private BarButtonItem mnuAgentDeployAutoDeployStatus;
        private BarButtonItem mnuAgentDeployViewDeploymentHistory;
        private BarButtonItem mnuAgentDeployMsiInstaller;
        private BarButtonItem mnuAgentDeployExeInstaller;
        private BarButtonItem mnuAgentDeployStopAutoDeploy;
        private BarButtonItem popSiteConfigurationWizard;
        private System.Windows.Forms.Panel pnlLogo;
        private BarButtonItem mnuFileReportViewer;
        private BarSubItem barSubItem2;
        private BarSubItem popPolicyAgentUpdates;
        private BarButtonItem barButtonItem1;
        private BarButtonItem popSiteIssueRemoteRestart;
        private BarButtonItem popPolicyIssueRemoteRestart;
        private BarButtonItem popSiteAgentsScheduleAgentUpgrades;
        private BarButtonItem barPolicyScheduleAgentUpgrades;
        private BarButtonItem barDeleteDeployHistory;
        private BarButtonItem barReschedule;
        private BarButtonItem barCancelDeploy;
        private Bar bar1;
        private BarLargeButtonItem btnQuarantine;
        private BarLargeButtonItem btnSiteProperties;
        private BarLargeButtonItem btnReportViewer;
        private BarLargeButtonItem btnAgentInstallation;
        private BarLargeButtonItem btnPolicyProperties;
        private BarLargeButtonItem btnAddPolicy;
        private BarLargeButtonItem btnDashboard;
        private BarLargeButtonItem btnSupport;
        private BarButtonItem popSiteStartVSS;
        private BarButtonItem popSiteStopVSS;
        private BarButtonItem popSiteApplyAgentUpgrade;
        private BarButtonItem popPolicyApplyAgentUpgrade;
        private BarButtonItem popPolicyExport;
        private BarButtonItem popPolicyImport;
        private BarButtonItem popSiteImportPolicy;
        private BarButtonItem barViewMsiLog;
        private BarButtonItem mnuHelpGettingStarted;
        private XtraTabPage tabSettings;
        private BarSubItem barDiagnostics;
        private BarButtonItem barServerDiagnostics;
        private BarButtonItem barAgentDiagnostics;
        private XtraTabPage tabPendingDeployments;
        private XtraTabPage tabDeploymentHistory;
        private System.Windows.Forms.Panel pnlFiller;
        private XtraTabPage tabAuditTrail;
        private BarButtonItem popSiteRename;
        private XtraTabPage tabPatchManagement;
        private XtraTabPage tabUnprotectedComputers;
        private BarButtonItem barDeploy;
        private BarButtonItem barEditNote;
        private BarButtonItem mnuHelpRegistration;
        private PopupMenu popupWinGroup;
        private BarSubItem barSubItem4;
        private PopupMenu popupMacGroup;
        private PopupMenu popupAndroidGroup;
        private BarSubItem popWinGroupAllAgents;
        private BarSubItem popWinGroupAgentUpdates;
        private BarSubItem popGroupMacAllAgents;
        private BarSubItem popMacGroupAgentUpdates;
        private BarSubItem popGroupAndroidAllAgents;
        private PopupMenu popupPolicyMac;
        private PopupMenu popupPolicyAndroid;
        private BarButtonItem barReScanSelected;
        private BarButtonItem barAddToDeploymentScope;
        private BarButtonItem barPingComputer;
        private BarButtonItem barIssueRemoteRestart;
        private BarButtonItem barHideComputer;
        private BarSubItem popGroupHVVMCommands;
        private BarButtonItem barButtonItem2;
        private PopupMenu popupPolicyHyperV;
        private BarSubItem popHyperVHostUpdates;
        private PopupMenu popupHyperVGroup;
        private BarSubItem popHyperVGroupAll;
        private BarButtonItem mnuHVAgentDeployMsiInstaller;
        private BarButtonItem mnuAgentDeployRoamingInstaller;
        private XtraTabPage tabPendingRoamingInstallations;
        private BarButtonItem barRemoveHyperVAgentFromCatalog;
        private BarButtonItem barButtonItemApprove;
        private BarButtonItem barButtonItemReject;
        private PopupMenu popupPendingRoamingInstallations;
        private BarButtonItem barButtonItemRelatedInstallations;
        private BarButtonItem barRemoveComputer;
        private XtraTabPage tabDeviceControlAudit;
        private BarButtonItem barExcludeUser;
        private BarButtonItem barExcludeDevice;

        #endregion

        #region public properties

        /// <summary>
        /// Raised within this form; EnterpriseConsole_Load attaches RunPostInstallWizard to it.
        /// </summary>
        private event TimeToRunPostInstallWizardEventHandler TimeToRunPostInstallWizard;

        public string LogGathererFullPath
        {
            get
            {
                // The path is built only once and then cached; a null, empty or whitespace value
                // counts as unset and triggers the build.
                if (string.IsNullOrWhiteSpace(_logGathererPath))
                {
                    // The result has the form <volatile data repository>\ZENVIVIO
                    // Business\LogGatherer\Gatherer.exe.
                    string folder = Path.Combine(Utility.GetVolatileDataRepository(), "ZENVIVIO Business");
                    folder = Path.Combine(folder, "LogGatherer");
                    _logGathererPath = Path.Combine(folder, "Gatherer.exe");
                }

                return _logGathererPath;
            }
        }

        #endregion


        #region Constructor

        public EnterpriseConsole()
        {
            if (DesignMode == false)
            {
                try
                {
                    // An unknown or malformed culture code makes the CultureInfo constructor
                    // throw, so the thread keeps its current culture and only an error is logged.
                    System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromRegistry());
                    // Both the formatting culture and the UI culture are set before
                    // InitializeComponent, so resources loaded while building controls use the
                    // configured culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("Error setting culture code on EnterpriseConsole thread: {0}", ex.Message);
                }
            }
           
        
            // Runs in every mode, including the designer, while the culture step above is skipped
            // in design mode.
            InitializeComponent();


        
        }

        #endregion


        #region Form Events

        /// <summary>
        /// Site sub-tree nodes keyed by string.
        /// </summary>
        private Dictionary<string, SiteSubTreeNodes> _siteNodes = new Dictionary<string, SiteSubTreeNodes>();

        /// <summary>
        /// Exists only while EnterpriseConsole_Load runs; the finally block there disposes it and
        /// sets it back to null.
        /// </summary>
        private SplashForm _splashForm = null;

        private void EnterpriseConsole_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and none of the startup work below should run there.
            if (this.DesignMode)
            {
                return;
            }

            try
            {
                // The using block disposes the wait-cursor helper on every exit path, including
                // the early returns after Close.
                using (WaitCursorChanger waitCursorChanger = new WaitCursorChanger(this))
                {

                    _splashForm = new SplashForm();
                    _splashForm.Show();
                    _splashForm.Label = " " + StringResources.SplashScreen_Loading;
                    // Pumps pending messages so the splash form can paint its label before the
                    // slower steps that follow.
                    Application.DoEvents();

                    // When an upgrade utility was launched, the console closes at once; the
                    // finally block still disposes the splash form.
                    if (this.IsUpgradeRequired())
                    {
                        this.Close();
                        return;
                    }

                    _splashForm.Label = " " + StringResources.SplashScreen_LoadingConfig;
                    Application.DoEvents();

                    Logger.Instance.Verbose("Current user: {0}", WindowsIdentity.GetCurrent().Name);

                    // The firewall rule is applied to the console executable inside the install
                    // path, under the name "Console".
                    Utility.AlterWindowsFirewallRule(Path.Combine(Utility.GetInstallPath(), @"EnterpriseConsole.exe"), "Console");

                    WorkingSetManager.Instance.Start(2.0);                    

                    // Branding is applied before any site is added or loaded.
                    this.BrandMe();

                    // Runs before the empty-list check, so a machine that hosts the service gets a
                    // site entry and skips the site manager on first start.
                    this.AddLocalVssToSiteList();

                    // No stored connection even after the local check: the splash is hidden so the
                    // modal site manager is not covered.
                    if (ConsoleConfigCache.Instance.Config.SiteConnections.Count == 0)
                    {
                        _splashForm.Visible = false;

                        //Load site manager
                        this.ShowSiteManager();

                        // If the user leaves the site manager without adding a site, the tree
                        // stays empty, so the user is warned and the form closes.
                        if (this.tlSites.Nodes.Count == 0)
                        {
                            XtraMessageBox.Show(this, StringResources.SiteManager_ZeroSitesPopup, this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            this.Close();
                            return;
                        }

                        _splashForm.Visible = true;
                        Application.DoEvents();
                    }

                    //Turn off post installation help
                    if (ConsoleConfigCache.Instance.Config.ShowGettingStarted)
                    {
                        // The getting-started flag is cleared and saved at once, so it stays set
                        // for one console start only.
                        ConsoleConfigCache.Instance.Config.ShowGettingStarted = false;
                        ConsoleConfigCache.Save();
                    }

                    // Static events of the client cache: the handlers are attached before GetSites
                    // runs and stay attached for the life of the process unless removed elsewhere.
                    SiteAccessLayerClientCache.ConnectionStateChangedGlobal += UpdateSiteStatuses;
                    SiteAccessLayerClientCache.VssConfigChangedGlobal += UpdateVssConfigs;
                    SiteAccessLayerClientCache.PolicyChangedGlobal += UpdatePolicies;

                    this.TimeToRunPostInstallWizard += this.RunPostInstallWizard;

                    this.GetSites();
                    

                    // Restores the tab index saved in the configuration.
                    this.resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentSiteTabIndex;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns after Close and any exception,
                // so the splash form never outlives the load.
                if (_splashForm != null)
                {
                    _splashForm.Dispose();
                    _splashForm = null;
                }
                try
                {
                    // Trims the working set once loading is done.
                    WorkingSetManager.Instance.TrimNow();
                }
                catch (DllNotFoundException)
                {
                    // kernel32 is not there off Windows (Mono); the trim is skipped.
                }
                catch (EntryPointNotFoundException)
                {
                    // Mono maps kernel32 to a library without the call; the trim is skipped.
                }
                // Brings the main form above other windows once the splash form is gone.
                this.BringToFront();
            }
        }

        private bool IsUpgradeRequired()
        {
            // The && short-circuits: the upgrade utility is launched only when an upgrade is
            // required, and the result is true only when both checks return true.
            return SiteUpgradeHelper.IsSiteUpgradeRequired() && SiteUpgradeHelper.LaunchVssUpgradeUtility();
        }

        private void AddLocalVssToSiteList()
        {
            // Host names are compared in upper case, while LastKnownSiteName below keeps the
            // machine name as the system returns it.
            string localHostname = Environment.MachineName.ToUpper();

            // The match is ordinal and case-sensitive, so for machine "pc01" an existing entry
            // with SiteHost "PC01" stops the method, while one stored as "pc01" does not.
            if (ConsoleConfigCache.Instance.Config.SiteConnections.Where(c => c.SiteHost == localHostname).Count() > 0)
            {
                return;
            }

            // Registry.GetValue returns the null default both when the service key is missing and
            // when it has no ImagePath value, so either case means no local service and nothing is
            // added.
            object vssPath = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\services\ZENVIVIO Business Service", @"ImagePath", null);
            if (vssPath == null)
            {
                return;
            }

            // Only a positive port is used; a port of zero or below leaves the site list unchanged
            // and nothing is saved.
            int port = Utility.GetDALPort();
            if (port > 0)
            {
                ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData()
                {
                    Comments = string.Empty,
                    Impersonate = false,
                    LastKnownSiteName = Environment.MachineName,
                    SiteHost = localHostname,
                    SitePort = port,
                });

                // Persists the new local entry at once, so later starts find it in the duplicate
                // check above.
                ConsoleConfigCache.Save();
            }
        }

        #endregion

        #region Navigation Events

        #region Menu and Toolbar Actions

        /// <summary>
        /// Shared click handler for the menu items; it selects the action by the item's Name, and
        /// names not listed fall through without action.
        /// </summary>
        private void menu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                switch (e.Item.Name)
                {
                    case "mnuFileAddSite":
                        this.ShowSiteManager();
                        break;
                    case "mnuFileExit":
                        this.Shutdown();
                        break;
                    case "mnuHelpHelp":
                        HelpManager.ShowHelp(this, HelpTopicEnum.HELP_CONSOLE_DASHBOARD);
                        break;
                    case "mnuHelpSupport":
                        // UseShellExecute makes the shell open the support URI with its default
                        // handler instead of starting it as a program.
                        ProcessStartInfo startInfo = new ProcessStartInfo(Brand.SupportURI);
                        startInfo.UseShellExecute = true;
                        Process.Start(startInfo);
                        break;
                    case "mnuHelpResearchCenter":
                        // Same shell launch as above, for the research center URI.
                        ProcessStartInfo startInfoResearchCenter = new ProcessStartInfo(Brand.ResearchCenterURI);
                        startInfoResearchCenter.UseShellExecute = true;
                        Process.Start(startInfoResearchCenter);
                        break;
                    case "mnuHelpRegistration":
                        // Registration has no dialog of its own here; it opens the site properties
                        // view.
                        this.ShowRegistration();
                        break;
                    case "mnuHelpAbout":
                        this.ShowAbout();
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any failure from a dialog, help call or shell launch is logged with the item
                // name and shown to the user; the form stays open.
                Logger.Instance.Error(exception, "Failed to launch menu. ItemName: {0}", e.Item.Name);
                XtraMessageBox.Show(this, exception.Message, StringResources.ToolbarManagerErrorMessage, MessageBoxButtons.OK,
                           MessageBoxIcon.Error);

            }

        }

        #endregion

        #region Menu and Toolbar Events

        private void Shutdown()
        {
            // Closing the main form is all that File > Exit does here.
            Close();
        }

        private void ShowAbout()
        {
            using (AboutDialog dialog = new AboutDialog())
            {
                // The dialog receives whatever site client is current when it opens.
                dialog.SALC = _currentSALC;
                dialog.ShowDialog();
            }

        }

        private void ShowRegistration()
        {
            ShowSiteProperties();           
        }

        private void ShowSiteManager()
        {
            using (new WaitCursorChanger(this))
            using (SiteManager dialog = new SiteManager())
            {
                // The site list is reloaded only when the site manager closes with OK; Cancel
                // leaves the tree as it was.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    this.GetSites();
                }
            }
        }

        #endregion
        #endregion
    }
}
