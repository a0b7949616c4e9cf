/*
 * Runs the report viewer's main window. On load it applies branding and makes sure at least one
 * site connection is configured. It then builds a fixed tree of available reports with an empty
 * scheduled-jobs branch, and fills the site selector. Selecting a site sets _currentSalc, replaces
 * the criteria control, clears the criteria cached in node Tags and reloads that site's scheduled
 * jobs. Focusing a report node builds or fetches a ScheduledReport into the node's Tag and hands
 * it to the criteria control. Preview, schedule and delete all read the focused node's Tag, reach
 * the site through _currentSalc and call WakeupAndPollSite when they fail, while EnableControls
 * gates the UI on whether that site is connected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Security.Principal;
using System.Text;
using System.Threading;
using ZENVIVIO.Business.CommonUI.Configuration;
using ZENVIVIO.Business.Reporting;
using ZENVIVIO.Business.Reporting.Reports;
using Enterprise.Logging;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Help;
using DevExpress.XtraEditors;
using ZENVIVIO.Business.CommonUI;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraBars;
using Enterprise.ReportViewer.Dialogs;
using DevExpress.XtraTreeList.Nodes;
using ZENVIVIO.Business.Common.Cryptography;
using DevExpress.XtraTreeList;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.ReportViewer
{
  public class EnterpriseReportViewer : XtraForm
  {
    /// <summary>
    /// Client for the site chosen in cboSites. Only cboSites_SelectedIndexChanged sets it, and it
    /// stays null until the first selection. EnableControls and every site call read it.
    /// </summary>
    private SiteAccessLayerClient _currentSalc;
    /// <summary>
    /// ScheduledReport of the focused report node, taken from that node's Tag by
    /// tlReports_FocusedNodeChanged.
    /// </summary>
    private ScheduledReport _currentReportData;
    /// <summary>
    /// Host to preselect when GetSites first runs. GetSites clears it after that first fill,
    /// whether or not the host was found.
    /// </summary>
    private string _initialSiteHost;
    /// <summary>
    /// Root of the fixed report list. Its children carry a name column and an identifier column,
    /// and their Tags are filled lazily.
    /// </summary>
    private TreeListNode _availableReportNode;
    /// <summary>
    /// Root whose children LoadScheduledReportsFromDB rebuilds from the current site's jobs. Each
    /// child's Tag is the ScheduledReport returned by the site.
    /// </summary>
    private TreeListNode _scheduledReportNode;

    private IContainer components;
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
    private PanelControl panelControl1;
    private ComboBoxEdit cboSites;
    private LabelControl lblSite;
    private ReportCriteriaControl reportCriteriaControl1;
    private SimpleButton btnSchedule;
    private SimpleButton btnPreview;
    private LabelControl lblSiteName;
    private LabelControl lblReportInstructions;
    private System.Windows.Forms.Panel pnlBlank;
    private System.Windows.Forms.Panel pnlLogo;
    private TreeList tlReports;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcReports;
    private BarButtonItem barRunReportNow;
    private BarButtonItem barEditScheduledReport;
    private BarButtonItem barDeleteScheduledReport;
    private PopupMenu popScheduledReport;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcReportIdentifier;

    /// <summary>
    /// Has the EventHandler signature, so the connection-state handler can marshal
    /// cboSites_SelectedIndexChanged through Invoke.
    /// </summary>
    private delegate void cboSites_SelectedIndexChangedDelegate(object sender, EventArgs e);

    #region Constructors

    public EnterpriseReportViewer()
    {
      try
      {
        // The culture is set before InitializeComponent so that localized resources load in the
        // registry culture. If the culture cannot be set, the error is logged and the default
        // culture stays.
        CultureInfo newCulture = new CultureInfo(Utility.GetCultureCodeFromRegistry());
        Thread.CurrentThread.CurrentCulture = newCulture;
        Thread.CurrentThread.CurrentUICulture = newCulture;
      }
      catch (Exception ex)
      {
        Logger.Instance.Error("Error setting culture code on EnterpriseReportViewer thread: {0}", Utility.GetExMessage(ex));
      }

      InitializeComponent();
      // No site is chosen yet, so _currentSalc is null and the split container and both buttons
      // start disabled.
      EnableControls();
    }

    /// <summary>
    /// Same culture setup as the parameterless constructor, plus a host that GetSites tries to
    /// select on its first fill.
    /// </summary>
    public EnterpriseReportViewer(string InitialSiteHost)
    {
      try
      {
        CultureInfo newCulture = new CultureInfo(Utility.GetCultureCodeFromRegistry());
        Thread.CurrentThread.CurrentCulture = newCulture;
        Thread.CurrentThread.CurrentUICulture = newCulture;
      }
      catch (Exception ex)
      {
        Logger.Instance.Error("Error setting culture code on EnterpriseReportViewer thread: {0}", Utility.GetExMessage(ex));
      }

      InitializeComponent();
      // Stored after InitializeComponent and read later, when the Load handler calls GetSites.
      _initialSiteHost = InitialSiteHost;
      EnableControls();
    }

    #endregion

    #region Form Related Methods

    /// <summary>
    /// Startup sequence, skipped in the designer because it touches the firewall, the configuration
    /// cache and live site connections. The steps run in order: skin and brand, check sites, build
    /// the tree, set cache options, then fill the sites.
    /// </summary>
    private void EnterpriseReportViewer_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        using (new WaitCursorChanger(this))
        {
          using (SplashForm sf = new SplashForm())
          {
            sf.Show();
            sf.Label = StringResources.RES_EnterpriseReportViewer_LoadingSplashLabel;
            // DoEvents lets the splash paint before the slow setup calls below.
            Application.DoEvents();

            Utility.AlterWindowsFirewallRule(Path.Combine(Utility.GetInstallPath(), "EnterpriseReportViewer.exe"), "Report Viewer");

            Utility.SkinMe();

            Application.DoEvents();
            BrandMe();

            // With no site defined, the site manager is offered once. If the user still adds none,
            // the application exits.
            if (ConsoleConfigCache.Instance.Config.SiteConnections.Count == 0)
            {
              XtraMessageBox.Show(this, StringResources.RES_EnterpriseReportViewer_NoReportDBDefinedMessagePartI + Environment.NewLine + Environment.NewLine + StringResources.RES_EnterpriseReportViewer_NoReportDBDefinedMessagePartII + Environment.NewLine + Environment.NewLine + StringResources.RES_EnterpriseReportViewer_NoReportDBDefinedMessagePartIII, StringResources.RES_EnterpriseReportViewer_NoReportDBDefinedTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              showSiteManager();
              if (ConsoleConfigCache.Instance.Config.SiteConnections.Count == 0)
              {
                Application.Exit();
                return;
              }
            }

            // The tree must exist before GetSites, because selecting a site runs
            // LoadScheduledReportsFromDB, which fills _scheduledReportNode and focuses the first
            // report node.
            LoadConfigurationPages();

            // Both cache settings are made before GetSites refreshes the connection list, so they
            // apply to the clients it creates and reports on.
            SiteAccessLayerClientCache.DisableCaching = true;
            SiteAccessLayerClientCache.ConnectionStateChangedGlobal += SiteAccessLayerClientCache_ConnectionStateChangedGlobal;

            GetSites();

            // This relies on LoadConfigurationPages having created _availableReportNode with at
            // least one child.
            tlReports.FocusedNode = _availableReportNode.Nodes.FirstNode;
          }

          // Runs after the splash is disposed, so the controls reflect the connection state of
          // whichever site GetSites selected.
          EnableControls();
          BringToFront();
        }
      }
    }

    void SiteAccessLayerClientCache_ConnectionStateChangedGlobal(object sender, ConnectionStateChangedEventArgs e)
    {
      // This event can be raised for any site and possibly off the UI thread. Only changes for the
      // selected site matter. Invoke needs a window handle, so it is skipped until one exists.
      // Re-running the site selection rebuilds the criteria panel and scheduled list for the new
      // connection state.
      if ((_currentSalc != null && e.SiteHost == _currentSalc.SiteHost) && IsHandleCreated)
        Invoke(new cboSites_SelectedIndexChangedDelegate(cboSites_SelectedIndexChanged), new object[] { this, new EventArgs() });
    }

    /// <summary>
    /// One handler serves every File and Help item and dispatches on the item's Name as set in
    /// InitializeComponent. An item whose Name matches no case does nothing. Exceptions are logged
    /// and shown, not rethrown.
    /// </summary>
    private void menu_ItemClick(object sender, ItemClickEventArgs e)
    {
      try
      {
        switch (e.Item.Name)
        {
          case "mnuFileAddSite":
            showSiteManager();
            break;

          case "mnuFileExit":
            Shutdown();
            break;

          case "mnuHelpHelp":
            HelpManager.ShowHelp(this, HelpTopicEnum.HELP_REPORT_VIEWER);
            break;

          case "mnuHelpSupport":
            // Opens the brand's support URI with the shell's default handler. The research center
            // item below works the same way.
            Process.Start(Brand.SupportURI);
            break;

          case "mnuHelpResearchCenter":
            Process.Start(Brand.ResearchCenterURI);
            break;

          case "mnuHelpAbout":
            ShowAbout();
            break;
        }
      }
      catch (Exception ex)
      {
        Logger.Instance.Error(ex, "Error in Toolbar Manager");
        XtraMessageBox.Show(this, ex.Message, StringResources.RES_EnterpriseReportViewer_ToolbarManagerErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    #endregion

    #region Shutdown Methods

    /// <summary>
    /// Set on the first Shutdown call and never cleared, so every later call returns at once.
    /// </summary>
    private bool _shuttingDown;

    /// <summary>
    /// Both the Exit menu item and FormClosing call this. Application.Exit closes the form, which
    /// raises FormClosing and re-enters here, and the flag stops that second pass.
    /// </summary>
    private void Shutdown()
    {
      // Application.Exit raises FormClosing again on Mono, which would call back here without end.
      if (_shuttingDown)
      {
        return;
      }
      _shuttingDown = true;
      Application.Exit();
    }

    #endregion

    #region About Dialog

    /// <summary>
    /// Shows the about dialog modally and disposes it when it returns.
    /// </summary>
    private void ShowAbout()
    {
      using (ReportViewerAboutDialog ef = new ReportViewerAboutDialog())
      {
        ef.ShowDialog();
      }
    }

    #endregion

    #region Site Manager

    /// <summary>
    /// Refreshes the site list only when the manager returns OK. A cancelled dialog leaves the
    /// combo box and the current site unchanged.
    /// </summary>
    private void showSiteManager()
    {
      using (new WaitCursorChanger(this))
      {
        using (SiteManager sm = new SiteManager())
        {
          if (DialogResult.OK == sm.ShowDialog())
          {
            GetSites();
          }
        }
      }
    }

    #endregion

    #region Site Management

    /// <summary>
    /// Rebuilds the site list from configuration and selects a site. Selecting it loads the site's
    /// data through cboSites_SelectedIndexChanged.
    /// </summary>
    private void GetSites()
    {
      // The cache is refreshed from configuration first, so SALCS matches the configured
      // connections before the combo box reads it.
      SiteAccessLayerClientCache.RefreshConnectionList(ConsoleConfigCache.Instance.Config.SiteConnections);
      // The handler is detached while the list is refilled. Clearing and adding items would
      // otherwise run a site load for each change.
      cboSites.SelectedIndexChanged -= cboSites_SelectedIndexChanged;
      using (new WaitCursorChanger(this))
      {
        cboSites.Properties.Items.Clear();
        foreach (SiteAccessLayerClient salc in SiteAccessLayerClientCache.SALCS.Values)
        {
          // The client objects themselves are the items. Their ToString supplies the displayed
          // text, as it does for lblSiteName.
          cboSites.Properties.Items.Add(salc);
        }
      }
      cboSites.SelectedIndexChanged += cboSites_SelectedIndexChanged;
      // The handler is reattached first, so the selection made below (index 0 or the initial host)
      // triggers loading that site.
      cboSites.SelectedIndex = -1;

      // With no sites the combo box stays empty at index -1. The handler then only calls
      // EnableControls, and _currentSalc keeps its previous value.
      if (cboSites.Properties.Items.Count > 0)
      {
        if (!String.IsNullOrEmpty(_initialSiteHost))
        {
          // A host missing from SALCS is ignored, and selection falls through to index 0 below.
          if (SiteAccessLayerClientCache.SALCS.ContainsKey(_initialSiteHost))
          {
            SiteAccessLayerClient salc = SiteAccessLayerClientCache.SALCS[_initialSiteHost];
            if (cboSites.Properties.Items.Contains(salc))
              cboSites.SelectedItem = salc;
          }
          // The initial host applies only to the first fill. Later refreshes from the site manager
          // fall back to index 0.
          _initialSiteHost = null;
        }

        // Example: with three sites and no initial host, index 0 is selected here and its data
        // loaded through the handler.
        if (cboSites.SelectedItem == null)
          cboSites.SelectedIndex = 0;

        // With two or more sites the combo box is shown. The block below overrides this for a
        // single site.
        lblSiteName.Visible = false;
        cboSites.Visible = true;
      }
      // With exactly one site, a label replaces the combo box. _currentSalc was set by the
      // selection handler above.
      if (cboSites.Properties.Items.Count == 1)
      {
        lblSiteName.Text = _currentSalc.ToString();
        lblSiteName.Visible = true;
        cboSites.Visible = false;
      }
    }
    #endregion

    #region Tree and Criteria Page Management

    /// <summary>
    /// Lists common reports always, premium reports only when SKU.IsPremiumOrBetter, and the device
    /// control report only when SKU.IsEndpointSecurity. The order of the AddNode calls is the
    /// display order. The first report added is the one focused after load.
    /// </summary>
    private void LoadConfigurationPages()
    {
      tlReports.FocusedNodeChanged -= tlReports_FocusedNodeChanged;
      // The handler is detached while nodes are appended, so building the tree does not load
      // criteria.
      _availableReportNode = tlReports.AppendNode(new object[] { StringResources.RES_EnterpriseReportViewer_AvailableReportsNodeName }, -1);
      AddNode(_availableReportNode.Id, new AgentListByPolicy());
      AddNode(_availableReportNode.Id, new ExecutiveSummary());
      if(SKU.IsPremiumOrBetter)
      {
        AddNode(_availableReportNode.Id, new FirewallDailyIntrusionsBlockedReport());
        AddNode(_availableReportNode.Id, new FirewallNetworkDailyActivityReport());
        AddNode(_availableReportNode.Id, new FirewallWebFilteringReport());
        AddNode(_availableReportNode.Id, new PatchManagementSummaryReport());
        AddNode(_availableReportNode.Id, new AppliedPatchesDetailReport());
        AddNode(_availableReportNode.Id, new MissingPatchesDetailReport());
        AddNode(_availableReportNode.Id, new AppliedPatchesSummaryReport());
        AddNode(_availableReportNode.Id, new MissingPatchesSummaryReport());
        AddNode(_availableReportNode.Id, new ManagedProductReport());
        AddNode(_availableReportNode.Id, new PatchManagementAlertsReport());
      }
      if (SKU.IsEndpointSecurity)
      {
        AddNode(_availableReportNode.Id, new DeviceControlDetailReport());
      }
      AddNode(_availableReportNode.Id, new HealthSummary());
      AddNode(_availableReportNode.Id, new InfectedMachineDetail());
      AddNode(_availableReportNode.Id, new InfectedMachineSummary());
      AddNode(_availableReportNode.Id, new ThreatCountByMachine());
      AddNode(_availableReportNode.Id, new ThreatFoundDetail());
      AddNode(_availableReportNode.Id, new ThreatSeverityDetail());
      AddNode(_availableReportNode.Id, new ThreatSeveritySummary());
      AddNode(_availableReportNode.Id, new Top25InfectedMachines());

      // Created empty here. Its children come from the site in LoadScheduledReportsFromDB.
      _scheduledReportNode = tlReports.AppendNode(new object[] { StringResources.RES_EnterpriseReportViewer_ScheduledReportsNodeName }, -1);
      tlReports.FocusedNodeChanged += new FocusedNodeChangedEventHandler(tlReports_FocusedNodeChanged);
    }

    /// <summary>
    /// Appends one child under parentNodeID, using the name and identifier from the report's screen
    /// layout.
    /// </summary>
    private void AddNode(int parentNodeID, BaseReport rpt)
    {
      // Column 0 is displayed. Column 1 carries the identifier read back by GetDisplayText(1).
      tlReports.AppendNode(new Object[] { rpt.ReportScreenLayout.ReportName, rpt.ReportScreenLayout.ReportIdentifier }, parentNodeID);
    }

    private void BrandMe()
    {
      Utility.SkinMe();
      Icon = Brand.BrandedIcon;
      pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
      pnlBlank.BackgroundImage = Brand.ConsoleMainPage_blank;
      // Each channel passes through ToString and int.Parse. Color.FromArgb below throws
      // ArgumentException for any value outside 0 to 255, which would fail Load.
      int siteR = int.Parse(Brand.ColorSiteR.ToString());
      int siteG = int.Parse(Brand.ColorSiteG.ToString());
      int siteB = int.Parse(Brand.ColorSiteB.ToString());
      int polR = int.Parse(Brand.ColorPolicyR.ToString());
      int polG = int.Parse(Brand.ColorPolicyG.ToString());
      int polB = int.Parse(Brand.ColorPolicyB.ToString());
      // Transparent backgrounds let the pnlBlank brand image show through these controls.
      // Instructions and the site caption take the site color, while the site name and selector
      // take the policy color.
      lblReportInstructions.BackColor = lblSite.BackColor = lblSiteName.BackColor = cboSites.BackColor = Color.Transparent;
      lblReportInstructions.ForeColor = lblSite.ForeColor = Color.FromArgb(255, siteR, siteG, siteB);
      lblSiteName.ForeColor = cboSites.ForeColor = Color.FromArgb(255, polR, polG, polB);
      // The title is the brand's product name, a spaced dash, then the application's product
      // version.
      Text = Brand.ProductName + " - " + Application.ProductVersion;
    }

    #endregion

    #region CriteriaControl Event handlers

    /// <summary>
    /// Loads criteria for the newly focused report. It does this only when a node is focused and
    /// the current site is connected. Otherwise it just refreshes the control states.
    /// </summary>
    private void tlReports_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      if (tlReports.FocusedNode != null && _currentSalc.IsConnected)
      {
        // Level 0 holds the two header nodes, "available" and "scheduled". Focus is put back on
        // the previous node with this handler detached, so the reset does not re-enter here.
        if (e.Node.Level != 1)
        {
          tlReports.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(tlReports_FocusedNodeChanged);
          tlReports.FocusedNode = e.OldNode;
          tlReports.FocusedNodeChanged += new FocusedNodeChangedEventHandler(tlReports_FocusedNodeChanged);
          return;
        }

        try
        {
          using (new WaitCursorChanger(this))
          {
            if (e.OldNode != null)
            {
              // Values for the report being left are saved first. Its ScheduledReport lives in
              // that node's Tag and would otherwise lose the user's edits.
              reportCriteriaControl1.SaveReportValues();
            }

            // The Tag is filled lazily on first focus. The site selection handler clears the Tags
            // of available reports, so their criteria are rebuilt for each site.
            if (tlReports.FocusedNode.Tag == null)
            {
              // Column 1 holds the value added by AddNode. The lookups below use it as the report
              // name.
              string reportName = tlReports.FocusedNode.GetDisplayText(1);
              if (tlReports.FocusedNode.ParentNode == _scheduledReportNode)
              {
                tlReports.FocusedNode.Tag = _currentSalc.GetScheduledReportByJobName(reportName);
              }
              else
              {
                // The new ScheduledReport wraps the default criteria of the report type found by
                // name. Nothing is stored at the site until the user schedules it.
                tlReports.FocusedNode.Tag = new ScheduledReport() { ReportCriteria = BaseReport.GetBaseReportByReportName(reportName).Criteria, ReportName = reportName };
              }
            }

            // The cast throws if the Tag is not a ScheduledReport. The catch below then logs the
            // error and polls the site.
            _currentReportData = (ScheduledReport)tlReports.FocusedNode.Tag;

            // The control receives the site first, then the node's Tag object under both report
            // properties.
            reportCriteriaControl1.SALC = _currentSalc;
            reportCriteriaControl1.CurrentScheduledReportR = _currentReportData;
            reportCriteriaControl1.LocalScheduledReportR = _currentReportData;
            // Scheduled jobs are shown read-only here and are changed only through the scheduler
            // dialog.
            reportCriteriaControl1.Enabled = (tlReports.FocusedNode.ParentNode != _scheduledReportNode);
            if (tlReports.FocusedNode.ParentNode == _scheduledReportNode)
            {
              reportCriteriaControl1.HideDateRange = true;
            }
          }
        }
        catch (Exception ex)
        {
          // Any failure in loading, including the site lookup, is logged and followed by a request
          // to poll the site again.
          Logger.Instance.Error(ex, "Failed to connect to database while loading report criteria.");
          _currentSalc.WakeupAndPollSite();
        }
      }
      // Runs on every focus change, including the early returns that load nothing.
      EnableControls();
    }

    private void tlReports_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        // Hit-testing uses the event's coordinates, which are relative to the tree, while the
        // popup is placed at the screen position from MousePosition.
        TreeListHitInfo hitInfo = tlReports.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

        // The popup is offered only for scheduled job nodes. The node is focused first so the menu
        // actions act on it.
        if (hitInfo.Node != null && hitInfo.Node.ParentNode != null && hitInfo.Node.ParentNode == _scheduledReportNode)
        {
          tlReports.FocusedNode = hitInfo.Node;
          popScheduledReport.ShowPopup(MousePosition);
        }       
      }
    }

    #endregion CriteriaControl Event handlers

    #region Site Combobox Events

    private void cboSites_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index -1 occurs while GetSites resets the selection. In that case only EnableControls
      // runs.
      if (cboSites.SelectedIndex != -1)
      {
        try
        {
          // Set first, so EnableControls and the catch below refer to the new site even if a later
          // step fails.
          _currentSalc = (SiteAccessLayerClient)cboSites.SelectedItem;

          // A fresh criteria control replaces the old one for each site, so no state carries over
          // between sites.
          splitContainerControl1.Panel2.Controls.Clear();

          reportCriteriaControl1 = new ReportCriteriaControl();
          reportCriteriaControl1.Dock = DockStyle.Fill;
          splitContainerControl1.Panel2.Controls.Add(reportCriteriaControl1);

          // Focus is cleared before the Tags are reset. The handler then runs with no focused node
          // and saves nothing into objects from the old site.
          tlReports.FocusedNode = null;
          foreach (TreeListNode tln in tlReports.Nodes)
          {
            // Scheduled nodes are skipped because LoadScheduledReportsFromDB clears and rebuilds
            // them.
            if (tln != _scheduledReportNode)
            {
              foreach (TreeListNode tlNode in tln.Nodes)
              {
                tlNode.Tag = null;
              }
            }
          }

          // Loads jobs only when the new site is connected. For a disconnected site the scheduled
          // branch is left empty.
          LoadScheduledReportsFromDB();
        }
        catch (Exception ex)
        {
          // After a failure _currentSalc still points to the new site, and EnableControls then
          // hides the criteria panel unless that site reports a connection.
          Logger.Instance.Error(ex, "Failed to connect to reporting DB. Deactivating database connection.");
          if (_currentSalc != null)
            _currentSalc.WakeupAndPollSite();
        }
      }
      EnableControls();
    }
    /// <summary>
    /// Replaces the scheduled branch with the current site's jobs. Each child shows JobName and has
    /// its ScheduledReport as the Tag.
    /// </summary>
    private void LoadScheduledReportsFromDB()
    {
      // Cleared even when disconnected, so jobs from the previously selected site never stay in
      // the tree.
      _scheduledReportNode.Nodes.Clear();
      if (_currentSalc.IsConnected)
      {
        List<ScheduledReport> reports =	_currentSalc.GetScheduledReports();

        foreach (ScheduledReport sr in reports)
        {
          tlReports.AppendNode(new Object[] { sr.JobName }, _scheduledReportNode.Id, sr);
        }
        _scheduledReportNode.ExpandAll();
        // This is the first report under the first root node. Focusing it raises
        // FocusedNodeChanged, which loads its criteria.
        tlReports.FocusedNode = tlReports.Nodes.FirstNode.FirstNode;
      }
    }

    #endregion

    #region Misc methods

    /// <summary>
    /// True only for a child of the scheduled branch. The root nodes and the available reports give
    /// false.
    /// </summary>
    private bool IsScheduledReportNodeSelected()
    {
      return tlReports.FocusedNode != null && tlReports.FocusedNode.ParentNode != null && tlReports.FocusedNode.ParentNode == _scheduledReportNode;
    }

    /// <summary>
    /// Called after every action that can change the selected site or its connection state.
    /// </summary>
    private void EnableControls()
    {
      // Everything except the site selector is usable only while the selected site is connected.
      bool enableAll = _currentSalc != null && _currentSalc.IsConnected;
      splitContainerControl1.Enabled = enableAll;
      // Panel2 holds the criteria control. It is hidden, not just disabled, while disconnected.
      splitContainerControl1.Panel2.Visible = enableAll;
      btnPreview.Enabled = enableAll;
      btnSchedule.Enabled = enableAll;
    }

    #endregion

    #region Report Manipulation Methods

    private void btnPreview_Click(object sender, EventArgs e)
    {
      PreviewReport();
    }

    /// <summary>
    /// Builds a report object from the focused node's Tag and shows a preview. Saving must succeed
    /// first so the Tag holds the user's latest values.
    /// </summary>
    private void PreviewReport()
    {
      using (new WaitCursorChanger(this))
      {
        // Nothing runs unless the criteria control accepts and saves its current values.
        if (reportCriteriaControl1.SaveReportValues() && tlReports.FocusedNode != null)
        {
          ScheduledReport sr = tlReports.FocusedNode.Tag as ScheduledReport;
          if (sr != null)
          {
            string errorMessage = string.Empty;
            // Criteria is assigned after Initialize, so Fill uses the node's criteria and not
            // whatever Initialize may set.
            BaseReport report = BaseReport.GetBaseReportByReportName(sr.ReportName);
            report.Initialize();
            report.Criteria = sr.ReportCriteria;
            // A scheduled job has no fixed dates. Its range is derived from its schedule each time
            // it is previewed.
            if (tlReports.FocusedNode.ParentNode == _scheduledReportNode)
            {
              DateTime startTime, endTime;
              Utility.GetScheduledReportStartTime(sr, out startTime, out endTime);
              report.Criteria.StartDate = startTime;
              report.Criteria.EndDate = endTime;
            }
            // Fill reports problems through errorMessage rather than by throwing. A false result
            // means nothing is previewed.
            if (report.Fill(ref errorMessage, _currentSalc))
            {
              report.Preview();
            }
            else
            {
              // A failed fill may mean the connection dropped. The site is polled again and the
              // controls follow its state.
              XtraMessageBox.Show(this, errorMessage, StringResources.RES_ReportExecutionError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              _currentSalc.WakeupAndPollSite();
              EnableControls();
            }
          }
        }
      }
    }

    private void btnSchedule_Click(object sender, EventArgs e)
    {
      EditScheduledReport();
    }

    /// <summary>
    /// Opens the scheduler for the focused report. An available report is first turned into a new
    /// job with a unique name and default schedule. A scheduled job is edited as stored.
    /// </summary>
    private void EditScheduledReport()
    {
      try
      {
        if (tlReports.FocusedNode != null)
        {
          // The Tag object is changed in place. Pressing Schedule again on the same available
          // report therefore reapplies the defaults and picks a fresh name.
          ScheduledReport sr = tlReports.FocusedNode.Tag as ScheduledReport;
          if (sr != null && reportCriteriaControl1.SaveReportValues())
          {
            if (!IsScheduledReportNodeSelected())
            {
              // The counter is tried as 1, 2, 3 and so on until the site has no job with the
              // resulting name. For example, if jobs built with 1 and 2 exist, 3 is used. Each
              // attempt is a round trip to the site.
              int iCounter = 1;
              while (true)
              {
                // Column 0 is the visible report title. The resource format string combines the
                // counter with it to form the candidate job name.
                sr.JobName = string.Format(StringResources.RES_EnterpriseReportViewer_ScheduledReportJobName, iCounter, tlReports.FocusedNode.GetDisplayText(0));
                ScheduledReport tempSR = _currentSalc.GetScheduledReportByJobName(sr.JobName);
                if (tempSR == null)
                {
                  break;
                }
                iCounter++;
              }

              // Defaults for a new job: monthly on day 1, covering the last 72 hours, Excel
              // output, with no delivery targets. An existing scheduled job skips this block and
              // keeps its stored values.
              sr.DayOfMonth = 1;
              sr.EmailAsAttachment = false;
              sr.FtpFolder = string.Empty;
              sr.FtpHostName = string.Empty;
              sr.FtpPassword = string.Empty;
              sr.FtpPort = 21;
              sr.FtpToLocation = false;
              sr.FtpUseAnonymousLogin = false;
              sr.FtpUserName = string.Empty;
              sr.LastRunAt = Utility.NEVER;
              sr.LastRunSuccessfull = true;
              sr.MessageBody = string.Empty;
              sr.NumberOfDays = 14;
              sr.NumberOfHours = 72;
              sr.NumberOfMonths = 3;
              sr.OutputFormat = (int)Enterprise.Arsenal.Data.ReportExportFormatEnum.XLS;
              sr.Recipient = string.Empty;
              sr.RunAt = DateTime.Today;
              sr.RunFriday = false;
              sr.RunMonday = false;
              sr.RunMonthly = true;
              sr.RunOnce = false;
              // The one-off run date defaults to one day after now in UTC, although RunOnce stays
              // off.
              sr.RunOnceDate = DateTime.UtcNow.AddDays(1);
              sr.RunSaturday = false;
              sr.RunSunday = false;
              sr.RunThursday = false;
              sr.RunTuesday = false;
              sr.RunWednesday = false;
              sr.RunWeekly = false;
              sr.SaveToDisk = false;
              sr.SaveToLocation = string.Empty;
              // A new GUID identifies the job at the site. barDeleteScheduledReport_ItemClick
              // deletes by this value.
              sr.ScheduledReportGuid = Hashing.NewGuid;
              sr.Subject = string.Empty;
              sr.UseDaysRange = false;
              sr.UseHoursRange = true;
              sr.UseMonthsRange = false;
              sr.UseMonthToDate = false;
              sr.UseYearToDate = false;
            }
            using (ReportScheduler rsf = new ReportScheduler(_currentSalc, sr))
            {
              rsf.ShowDialog();
              // The list is reloaded whatever the dialog result, because the dialog works on the
              // site directly.
              LoadScheduledReportsFromDB();
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The resource message is followed by the exception text. The site is then polled, as in
        // the other failure paths.
        XtraMessageBox.Show(StringResources.RES_EnterpriseReportViewer_ScheduledReportEditErrorMessage + " " + ex.Message, 
          StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        _currentSalc.WakeupAndPollSite();
      }
    }

    #endregion

    #region Help Events

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so F1 reaches the form even while a child control
    /// has focus.
    /// </summary>
    private void EnterpriseReportViewer_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
        HelpManager.ShowHelp(this, HelpTopicEnum.HELP_REPORT_VIEWER);
    }

    /// <summary>
    /// Popup items act on the focused node, which tlReports_MouseUp set before it showed the menu.
    /// </summary>
    private void barRunReportNow_ItemClick(object sender, ItemClickEventArgs e)
    {
      PreviewReport();
    }

    /// <summary>
    /// Same path as the Schedule button. With a scheduled job focused, the stored job is edited and
    /// not copied.
    /// </summary>
    private void barEditScheduledReport_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditScheduledReport();
    }

    private void barDeleteScheduledReport_ItemClick(object sender, ItemClickEventArgs e)
    {
      try
      {
        if (tlReports.FocusedNode != null && tlReports.FocusedNode.ParentNode == _scheduledReportNode)
        {
          // The job is deleted at the site before its node is removed. If the call throws, the
          // node stays in the tree.
          _currentSalc.DeleteScheduledReport(((ScheduledReport)tlReports.FocusedNode.Tag).ScheduledReportGuid);
          _scheduledReportNode.Nodes.Remove(tlReports.FocusedNode);
        }
      }
      catch (Exception ex)
      {
        Logger.Instance.Error(ex, "Failed to delete scheduled report.");
        XtraMessageBox.Show(StringResources.RES_EnterpriseReportViewer_ScheduledReportDeleteFailedMessage, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        _currentSalc.WakeupAndPollSite();
      }
    }

    /// <summary>
    /// Double-click opens the editor only for scheduled jobs. AllowExpandOnDblClick is off, so
    /// double-clicking a root does nothing.
    /// </summary>
    private void tlReports_DoubleClick(object sender, EventArgs e)
    {
      if (tlReports.FocusedNode != null && tlReports.FocusedNode.ParentNode != null && tlReports.FocusedNode.ParentNode == _scheduledReportNode)
      {
        EditScheduledReport();
      }
    }

    private void EnterpriseReportViewer_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing the main form ends the whole application.
      Shutdown();
    }

    #endregion

    #region Designer

    /// <summary>
    /// Disposes the components registered with the container, such as the bar manager and the popup
    /// menu. Child controls are disposed by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the two tree columns, the File and Help menus, and the popup with run, edit and
    /// delete items, then wires every event handler. The item Name strings set here are the values
    /// menu_ItemClick switches on.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(EnterpriseReportViewer));
      splitContainerControl1 = new SplitContainerControl();
      tlReports = new TreeList();
      tlcReports = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      tlcReportIdentifier = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      reportCriteriaControl1 = new ReportCriteriaControl();
      barManager1 = new BarManager(components);
      mnuMain = new Bar();
      mnuFile = new BarSubItem();
      mnuFileAddSite = new BarButtonItem();
      mnuFileExit = new BarButtonItem();
      mnuHelp = new BarSubItem();
      mnuHelpHelp = new BarButtonItem();
      mnuHelpResearchCenter = new BarButtonItem();
      mnuHelpSupport = new BarButtonItem();
      mnuHelpAbout = new BarButtonItem();
      barDockControlTop = new BarDockControl();
      barDockControlBottom = new BarDockControl();
      barDockControlLeft = new BarDockControl();
      barDockControlRight = new BarDockControl();
      barRunReportNow = new BarButtonItem();
      barEditScheduledReport = new BarButtonItem();
      barDeleteScheduledReport = new BarButtonItem();
      panelControl1 = new PanelControl();
      pnlLogo = new System.Windows.Forms.Panel();
      pnlBlank = new System.Windows.Forms.Panel();
      lblSite = new LabelControl();
      lblSiteName = new LabelControl();
      lblReportInstructions = new LabelControl();
      cboSites = new ComboBoxEdit();
      btnPreview = new SimpleButton();
      btnSchedule = new SimpleButton();
      popScheduledReport = new PopupMenu(components);
      ((ISupportInitialize)splitContainerControl1).BeginInit();
      splitContainerControl1.SuspendLayout();
      ((ISupportInitialize)tlReports).BeginInit();
      ((ISupportInitialize)barManager1).BeginInit();
      ((ISupportInitialize)panelControl1).BeginInit();
      panelControl1.SuspendLayout();
      pnlBlank.SuspendLayout();
      ((ISupportInitialize)cboSites.Properties).BeginInit();
      ((ISupportInitialize)popScheduledReport).BeginInit();
      SuspendLayout();
      // 
      // splitContainerControl1
      // 
      resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
      splitContainerControl1.Name = "splitContainerControl1";
      splitContainerControl1.Panel1.Controls.Add(tlReports);
      resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
      splitContainerControl1.Panel2.Controls.Add(reportCriteriaControl1);
      resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
      splitContainerControl1.SplitterPosition = 189;
      // 
      // tlReports
      // 
      tlReports.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcReports, tlcReportIdentifier });
      resources.ApplyResources(tlReports, "tlReports");
      tlReports.Name = "tlReports";
      tlReports.OptionsBehavior.AllowExpandOnDblClick = false;
      tlReports.OptionsBehavior.Editable = false;
      tlReports.OptionsMenu.EnableColumnMenu = false;
      tlReports.OptionsMenu.EnableFooterMenu = false;
      tlReports.OptionsSelection.EnableAppearanceFocusedCell = false;
      tlReports.OptionsView.ShowHorzLines = false;
      tlReports.OptionsView.ShowIndicator = false;
      tlReports.OptionsView.ShowRoot = false;
      tlReports.OptionsView.ShowVertLines = false;
      tlReports.DoubleClick += new EventHandler(tlReports_DoubleClick);
      tlReports.MouseUp += new MouseEventHandler(tlReports_MouseUp);
      // 
      // tlcReports
      // 
      resources.ApplyResources(tlcReports, "tlcReports");
      tlcReports.FieldName = "Reports";
      tlcReports.Name = "tlcReports";
      tlcReports.OptionsColumn.AllowEdit = false;
      tlcReports.OptionsColumn.AllowFocus = false;
      tlcReports.OptionsColumn.AllowMove = false;
      tlcReports.OptionsColumn.AllowMoveToCustomizationForm = false;
      tlcReports.OptionsColumn.AllowSize = false;
      tlcReports.OptionsColumn.AllowSort = false;
      tlcReports.OptionsColumn.ReadOnly = true;
      tlcReports.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // tlcReportIdentifier
      // 
      tlcReportIdentifier.FieldName = "tlcReportIdentifier";
      tlcReportIdentifier.Name = "tlcReportIdentifier";
      tlcReportIdentifier.OptionsColumn.AllowEdit = false;
      tlcReportIdentifier.OptionsColumn.AllowFocus = false;
      tlcReportIdentifier.OptionsColumn.AllowMove = false;
      tlcReportIdentifier.OptionsColumn.AllowMoveToCustomizationForm = false;
      tlcReportIdentifier.OptionsColumn.AllowSize = false;
      tlcReportIdentifier.OptionsColumn.AllowSort = false;
      tlcReportIdentifier.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // reportCriteriaControl1
      // 
      resources.ApplyResources(reportCriteriaControl1, "reportCriteriaControl1");
      reportCriteriaControl1.HideDateRange = false;
      reportCriteriaControl1.LocalScheduledReportR = null;
      reportCriteriaControl1.Name = "reportCriteriaControl1";
      reportCriteriaControl1.SALC = null;
      // 
      // barManager1
      // 
      barManager1.Bars.AddRange(new Bar[] { mnuMain });
      barManager1.Categories.AddRange(new BarManagerCategory[] { (BarManagerCategory)resources.GetObject("barManager1.Categories") });
      barManager1.DockControls.Add(barDockControlTop);
      barManager1.DockControls.Add(barDockControlBottom);
      barManager1.DockControls.Add(barDockControlLeft);
      barManager1.DockControls.Add(barDockControlRight);
      barManager1.Form = this;
      barManager1.Items.AddRange(new BarItem[] { mnuFile, mnuFileAddSite, mnuFileExit, mnuHelp, mnuHelpHelp, mnuHelpResearchCenter, mnuHelpSupport, mnuHelpAbout, barRunReportNow, barEditScheduledReport, barDeleteScheduledReport });
      barManager1.MainMenu = mnuMain;
      barManager1.MaxItemId = 48;
      // 
      // mnuMain
      // 
      mnuMain.BarName = "Main menu";
      mnuMain.DockCol = 0;
      mnuMain.DockRow = 0;
      mnuMain.DockStyle = BarDockStyle.Top;
      mnuMain.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuFile), new LinkPersistInfo(mnuHelp) });
      mnuMain.OptionsBar.AllowQuickCustomization = false;
      mnuMain.OptionsBar.DrawDragBorder = false;
      mnuMain.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(mnuMain, "mnuMain");
      // 
      // mnuFile
      // 
      resources.ApplyResources(mnuFile, "mnuFile");
      mnuFile.Id = 3;
      mnuFile.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuFileAddSite), new LinkPersistInfo(mnuFileExit) });
      mnuFile.Name = "mnuFile";
      // 
      // mnuFileAddSite
      // 
      resources.ApplyResources(mnuFileAddSite, "mnuFileAddSite");
      mnuFileAddSite.Id = 4;
      mnuFileAddSite.Name = "mnuFileAddSite";
      mnuFileAddSite.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // mnuFileExit
      // 
      resources.ApplyResources(mnuFileExit, "mnuFileExit");
      mnuFileExit.Id = 5;
      mnuFileExit.Name = "mnuFileExit";
      mnuFileExit.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // mnuHelp
      // 
      resources.ApplyResources(mnuHelp, "mnuHelp");
      mnuHelp.Id = 6;
      mnuHelp.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuHelpHelp), new LinkPersistInfo(mnuHelpResearchCenter), new LinkPersistInfo(mnuHelpSupport), new LinkPersistInfo(mnuHelpAbout, true) });
      mnuHelp.Name = "mnuHelp";
      // 
      // mnuHelpHelp
      // 
      resources.ApplyResources(mnuHelpHelp, "mnuHelpHelp");
      mnuHelpHelp.Id = 7;
      mnuHelpHelp.Name = "mnuHelpHelp";
      mnuHelpHelp.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // mnuHelpResearchCenter
      // 
      resources.ApplyResources(mnuHelpResearchCenter, "mnuHelpResearchCenter");
      mnuHelpResearchCenter.Id = 8;
      mnuHelpResearchCenter.Name = "mnuHelpResearchCenter";
      mnuHelpResearchCenter.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // mnuHelpSupport
      // 
      resources.ApplyResources(mnuHelpSupport, "mnuHelpSupport");
      mnuHelpSupport.Id = 9;
      mnuHelpSupport.Name = "mnuHelpSupport";
      mnuHelpSupport.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // mnuHelpAbout
      // 
      resources.ApplyResources(mnuHelpAbout, "mnuHelpAbout");
      mnuHelpAbout.Id = 10;
      mnuHelpAbout.Name = "mnuHelpAbout";
      mnuHelpAbout.ItemClick += new ItemClickEventHandler(menu_ItemClick);
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      resources.ApplyResources(barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      resources.ApplyResources(barDockControlRight, "barDockControlRight");
      // 
      // barRunReportNow
      // 
      resources.ApplyResources(barRunReportNow, "barRunReportNow");
      barRunReportNow.CategoryGuid = new Guid("fc445612-f60d-48f9-98a2-8ef91be6a9bf");
      barRunReportNow.Id = 45;
      barRunReportNow.Name = "barRunReportNow";
      barRunReportNow.ItemClick += new ItemClickEventHandler(barRunReportNow_ItemClick);
      // 
      // barEditScheduledReport
      // 
      resources.ApplyResources(barEditScheduledReport, "barEditScheduledReport");
      barEditScheduledReport.CategoryGuid = new Guid("fc445612-f60d-48f9-98a2-8ef91be6a9bf");
      barEditScheduledReport.Id = 46;
      barEditScheduledReport.ItemAppearance.Normal.Font = (Font)resources.GetObject("barEditScheduledReport.ItemAppearance.Normal.Font");
      barEditScheduledReport.ItemAppearance.Normal.Options.UseFont = true;
      barEditScheduledReport.Name = "barEditScheduledReport";
      barEditScheduledReport.ItemClick += new ItemClickEventHandler(barEditScheduledReport_ItemClick);
      // 
      // barDeleteScheduledReport
      // 
      resources.ApplyResources(barDeleteScheduledReport, "barDeleteScheduledReport");
      barDeleteScheduledReport.CategoryGuid = new Guid("fc445612-f60d-48f9-98a2-8ef91be6a9bf");
      barDeleteScheduledReport.Id = 47;
      barDeleteScheduledReport.Name = "barDeleteScheduledReport";
      barDeleteScheduledReport.ItemClick += new ItemClickEventHandler(barDeleteScheduledReport_ItemClick);
      // 
      // panelControl1
      // 
      panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl1.Controls.Add(pnlLogo);
      panelControl1.Controls.Add(pnlBlank);
      resources.ApplyResources(panelControl1, "panelControl1");
      panelControl1.Name = "panelControl1";
      // 
      // pnlLogo
      // 
      resources.ApplyResources(pnlLogo, "pnlLogo");
      pnlLogo.Name = "pnlLogo";
      // 
      // pnlBlank
      // 
      resources.ApplyResources(pnlBlank, "pnlBlank");
      pnlBlank.Controls.Add(lblSite);
      pnlBlank.Controls.Add(lblSiteName);
      pnlBlank.Controls.Add(lblReportInstructions);
      pnlBlank.Controls.Add(cboSites);
      pnlBlank.Controls.Add(btnPreview);
      pnlBlank.Controls.Add(btnSchedule);
      pnlBlank.Name = "pnlBlank";
      // 
      // lblSite
      // 
      lblSite.Appearance.Font = (Font)resources.GetObject("lblSite.Appearance.Font");
      resources.ApplyResources(lblSite, "lblSite");
      lblSite.Name = "lblSite";
      // 
      // lblSiteName
      // 
      lblSiteName.Appearance.Font = (Font)resources.GetObject("lblSiteName.Appearance.Font");
      lblSiteName.AutoEllipsis = true;
      resources.ApplyResources(lblSiteName, "lblSiteName");
      lblSiteName.Name = "lblSiteName";
      // 
      // lblReportInstructions
      // 
      lblReportInstructions.Appearance.Font = (Font)resources.GetObject("lblReportInstructions.Appearance.Font");
      lblReportInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      resources.ApplyResources(lblReportInstructions, "lblReportInstructions");
      lblReportInstructions.Name = "lblReportInstructions";
      // 
      // cboSites
      // 
      resources.ApplyResources(cboSites, "cboSites");
      cboSites.Name = "cboSites";
      cboSites.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      cboSites.Properties.Appearance.Font = (Font)resources.GetObject("cboSites.Properties.Appearance.Font");
      cboSites.Properties.Appearance.Options.UseFont = true;
      cboSites.Properties.AppearanceDropDown.Font = (Font)resources.GetObject("cboSites.Properties.AppearanceDropDown.Font");
      cboSites.Properties.AppearanceDropDown.Options.UseFont = true;
      cboSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cboSites.Properties.Buttons")) });
      cboSites.Properties.DropDownRows = 15;
      cboSites.Properties.NullValuePrompt = resources.GetString("cboSites.Properties.NullValuePrompt");
      cboSites.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      cboSites.SelectedIndexChanged += new EventHandler(cboSites_SelectedIndexChanged);
      // 
      // btnPreview
      // 
      resources.ApplyResources(btnPreview, "btnPreview");
      btnPreview.Name = "btnPreview";
      btnPreview.Click += new EventHandler(btnPreview_Click);
      // 
      // btnSchedule
      // 
      resources.ApplyResources(btnSchedule, "btnSchedule");
      btnSchedule.Name = "btnSchedule";
      btnSchedule.Click += new EventHandler(btnSchedule_Click);
      // 
      // popScheduledReport
      // 
      popScheduledReport.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barRunReportNow), new LinkPersistInfo(barEditScheduledReport, true), new LinkPersistInfo(barDeleteScheduledReport, true) });
      popScheduledReport.Manager = barManager1;
      popScheduledReport.Name = "popScheduledReport";
      // 
      // EnterpriseReportViewer
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(splitContainerControl1);
      Controls.Add(panelControl1);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      KeyPreview = true;
      Name = "EnterpriseReportViewer";
      FormClosing += new FormClosingEventHandler(EnterpriseReportViewer_FormClosing);
      Load += new EventHandler(EnterpriseReportViewer_Load);
      KeyDown += new KeyEventHandler(EnterpriseReportViewer_KeyDown);
      ((ISupportInitialize)splitContainerControl1).EndInit();
      splitContainerControl1.ResumeLayout(false);
      ((ISupportInitialize)tlReports).EndInit();
      ((ISupportInitialize)barManager1).EndInit();
      ((ISupportInitialize)panelControl1).EndInit();
      panelControl1.ResumeLayout(false);
      pnlBlank.ResumeLayout(false);
      pnlBlank.PerformLayout();
      ((ISupportInitialize)cboSites.Properties).EndInit();
      ((ISupportInitialize)popScheduledReport).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }

}
