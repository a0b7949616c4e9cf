/*
 * Shows the agent records from SALC.UnprotectedComputersShownOnUI in a DevExpress grid, filtered
 * by policy, by the HIDDEN flag and by AGENTSKU, and lets the user deploy agents to them, rescan,
 * ping, hide, restart or remove them, or install to a typed name or address. LoadControl sets
 * PolicyGuid, subscribes to SALC's AgentsChanged, ServiceStatusChanged and VssConfigChanged events
 * and fills the grid once; after that, config changes rebuild the whole list and agent changes
 * patch it row by row. The SALC handlers go through Invoke, so grid work runs on the control's
 * thread. Hiding and installing store a GUID in ComputerToFocusGuid, and the next agent-change
 * update focuses that row and clears the GUID. The shared PopupGrid menu gets its item handlers
 * attached on each right-click and detached again in PopupGrid_CloseUp.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.AgentInstallation;
using Enterprise.Console.ConsoleTab;
using Enterprise.Console.Dialogs.Deployment;
using Enterprise.Console.Helpers;
using Enterprise.Console.UI.AgentGrid;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.Dialogs.Installation;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Types;
using ZENVIVIO.Business.Common.Enums;

namespace Enterprise.Console.ConsoleTab.UnprotectedComputers
{
    /// <summary>
    /// Nearly every member reads SALC directly, so the host must set SALC before calling
    /// LoadControl; PopupGrid is optional (the right-click menu is skipped while it is null), and
    /// CurrentPolicy is read only by CreateStandAloneHyperVMSIPackage.
    /// </summary>
    public class UnprotectedComputersTab : DevExpress.XtraEditors.XtraUserControl, IConsoleTabPage
    {
        /// <summary>
        /// Private lock object used only by the ComputerToFocusGuid accessors.
        /// </summary>
        private object _syncRoot = new object();
        /// <summary>
        /// Empty means no row is waiting to be focused; a non-empty GUID is consumed once by
        /// UpdateUnprotectedComputersGridData and then reset to empty.
        /// </summary>
        private string _computerToFocusGuid = string.Empty;
        /// <summary>
        /// Hit info saved by grdUnprotectedComputers_MouseDown and read by
        /// grdUnprotectedComputers_MouseMove to decide when a drag starts; null means no drag is
        /// pending.
        /// </summary>
        private GridHitInfo _downHitInfo;

        /// <summary>
        /// Null or empty means the tab shows computers from all policies; otherwise every list,
        /// count and hyperlink on this tab is narrowed to records whose POLICYGUID equals this
        /// value.
        /// </summary>
        public string PolicyGuid { get; set; }

        /// <summary>
        /// Menu supplied by the host and shared with other tabs: gvComputers_MouseUp shows only the
        /// items in the Print, Refresh and UnprotectedComputers categories and hides the rest.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu PopupGrid { get; set; }

        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Only its SiteGUID is read, to pick the remembered save folder for the standalone
        /// installer package.
        /// </summary>
        public PolicyXmlData CurrentPolicy { get; set; }

        /// <summary>
        /// Every read and write takes _syncRoot, so a value set by InstallAgentByNameOrIP or
        /// HideComputer and read by UpdateUnprotectedComputersGridData is never seen half-updated.
        /// </summary>
        private string ComputerToFocusGuid
        {
            get
            {
                lock (_syncRoot)
                {
                    return _computerToFocusGuid;
                }
            }
            set
            {
                lock (_syncRoot)
                {
                    _computerToFocusGuid = value;
                }
            }
        }

        /// <summary>
        /// Tells the host console which help topic belongs to this tab.
        /// </summary>
        public HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_CONSOLE_UNPROTECTED_COMPUTERS; }
        }

        public UnprotectedComputersTab()
        {
            InitializeComponent();

            // Fills whatever container the host places the tab in.
            this.Dock = DockStyle.Fill;
        }

        ~UnprotectedComputersTab()
        {
            // Detaches the same three SALC handlers that LoadControl attached; Dispose does the
            // same when the control is disposed, so this only covers objects that reach
            // finalization with SALC still set.
            if (SALC != null)
            {
                SALC.VssConfigChanged -= OnConfigChanged;
                SALC.ServiceStatusChanged -= OnServiceStatusChanged;
                SALC.AgentsChanged -= OnComputersChanged;
            }
        }

        #region IConsoleTabPage Members

        /// <summary>
        /// A config change can alter which records qualify, so the whole list is rebuilt rather
        /// than patched; the call is skipped until the window handle exists because Invoke needs
        /// it.
        /// </summary>
        public void OnConfigChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                Invoke(new MethodInvoker(() => InitializeUnprotectedComputersGridData()));
        }

        /// <summary>
        /// Sets the search button and the "searched at" label from the discoverer status;
        /// LoadControl also calls it once directly so the controls are right before the first event
        /// arrives.
        /// </summary>
        public void OnServiceStatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        // While discovery is InProgress the button is disabled, so a second search
                        // cannot be started from this tab until the status changes back.
                        if (SALC.ServiceStatus.ComputerDiscoverer == VssSubSystemStatusEnum.InProgress)
                        {
                            btnSearchComputers.Enabled = false;
                            btnSearchComputers.Text = StringResources.UnprotectedComputersTab_ComputerDiscoverer_Searching;
                            lblSearchedAt.Text = String.Format(StringResources.UnprotectedComputersTab_ComputerDiscoverer_SearchingLabelText);
                        }
                        else
                        {
                            btnSearchComputers.Enabled = true;
                            btnSearchComputers.Text = StringResources.UnprotectedComputersTab_ComputerDiscoverer_Search;

                            // Utility.NEVER is the marker for a discoverer that has not run yet;
                            // any other value is shown as a local date through
                            // Utility.GetLocalDateOrNever.
                            if (SALC.VssConfig.LastDiscovererRunAt != Utility.NEVER)
                            {
                                lblSearchedAt.Text = String.Format(StringResources.UnprotectedComputersTab_SearchedAt, Utility.GetLocalDateOrNever(SALC.VssConfig.LastDiscovererRunAt));
                            }
                            else
                            {
                                lblSearchedAt.Text = String.Format(StringResources.UnprotectedComputersTab_ComputerDiscoverer_SearchingNeverPerformedLabel);
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged at debug level, so a failed update leaves the
                // button and label as they were.
                Logger.Instance.Debug("Exception occured in UnprotectedComputersTab.OnServiceStatusChanged " + ex.ToString());
            }
        }

        #endregion IConsoleTabPage Members

        /// <summary>
        /// Invoke blocks the event-raising thread until the grid patch has finished on the
        /// control's thread, so the event arguments stay valid for the whole update.
        /// </summary>
        private void OnComputersChanged(object sender, AgentsChangedEventArgs e)
        {
            if (IsHandleCreated)
            {
                Invoke(new UpdateUnprotectedComputersGridDelegate(UpdateUnprotectedComputersGridData), e);
            }
        }

        /// <summary>
        /// Typed delegate needed because Invoke takes a Delegate plus an argument array, and the
        /// update method takes the event arguments.
        /// </summary>
        private delegate void UpdateUnprotectedComputersGridDelegate(AgentsChangedEventArgs e);

        /// <summary>
        /// Patches the grid for just the GUIDs named in the event instead of rebuilding it, which
        /// keeps sort order, grouping and focus on unchanged rows.
        /// </summary>
        private void UpdateUnprotectedComputersGridData(AgentsChangedEventArgs e)
        {
            try
            {
                SuspendLayout();

                // Requires InitializeUnprotectedComputersGridData to have run first, because only
                // then does DataSource hold the List<AgentData> this cast expects; before that it
                // holds the design-time type.
                var currentGridDataSource = (List<AgentData>)unprotectedComputersBindingSource.DataSource;

                foreach (var agentGuid in e.ChangedAgentGuids)
                {
                    // Null when the changed agent is not currently in the grid; that decides below
                    // between replacing and appending.
                    var gridAgent = currentGridDataSource.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();

                    // A GUID stays on screen only if it is still in the shown set and not hidden;
                    // anything else falls to the removal branch at the bottom of the loop.
                    if (SALC.UnprotectedComputersShownOnUI.Any(a => !a.Value.HIDDEN && a.Key == agentGuid))
                    {
                        // The row is refreshed from SALC.Agents rather than from the shown-set
                        // entry, so the grid holds the same object that later lookups by GUID
                        // return.
                        var sqlAgent = SALC.Agents[agentGuid];

                        //Skip SKU 435
                        if (sqlAgent.AGENTSKU != 435)
                        {
                            // Same policy rule as InitializeUnprotectedComputersGridData: with no
                            // PolicyGuid every policy qualifies, otherwise a record that moved to
                            // another policy is dropped from this tab.
                            if (string.IsNullOrEmpty(PolicyGuid) || sqlAgent.POLICYGUID == PolicyGuid)
                            {
                                //Update it if it is already in the grid, otherwise add it to the end of the grid bindings data source
                                if (gridAgent != null)
                                {
                                    // Writing straight into the list swaps the row object without
                                    // a list-changed notification; the ResetBindings call in the
                                    // finally block is what makes the grid redraw it.
                                    currentGridDataSource[currentGridDataSource.IndexOf(gridAgent)] = sqlAgent;
                                }
                                else
                                {
                                    // Adding through the binding source appends to the same
                                    // underlying list and raises ListChanged, which also refreshes
                                    // the navigator text.
                                    unprotectedComputersBindingSource.Add(sqlAgent);
                                }
                            }
                            else //Not in the current policy now, so remove it from the grid if it is there
                            {
                                if (gridAgent != null)
                                {
                                    // A record that is still unprotected but now belongs to
                                    // another policy leaves this tab's grid.
                                    unprotectedComputersBindingSource.Remove(gridAgent);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A GUID that left the shown set, or was just hidden, loses its row here;
                        // this is how rows hidden by HideComputer disappear once SALC reports the
                        // change.
                        unprotectedComputersBindingSource.Remove(gridAgent);
                    }
                }

                // Hidden and protected-elsewhere counts can change with any agent change, so both
                // links are re-evaluated after every patch.
                UpdateAndPositionHyperlinks();
            }
            catch (Exception ex)
            {
                // An exception stops the loop part-way; the finally block still resumes layout and
                // resets bindings, so the rows already patched are shown.
                Logger.Instance.Error(ex, "Failed to update unprotected computers grid data.");
            }
            finally
            {
                ResumeLayout();
                // Passing false tells the binding source that only the items changed, not the
                // property schema, so the grid reloads rows but keeps its columns.
                unprotectedComputersBindingSource.ResetBindings(false);
            }

            // Focusing runs after the bindings reset so LocateByValue searches the updated rows;
            // for example a computer just installed by name is focused once its record arrives in
            // this update.
            if (!string.IsNullOrEmpty(ComputerToFocusGuid))
            {
                FocusComputerRowByGUID(ComputerToFocusGuid);
                ComputerToFocusGuid = String.Empty;
            }
        }

        /// <summary>
        /// Shows the hidden-computers link when hidden records exist under the current policy
        /// filter, shows the protected-elsewhere link when any agent with status
        /// ProtectedByOtherVSS matches that filter, and then moves the second link so the two do
        /// not overlap.
        /// </summary>
        private void UpdateAndPositionHyperlinks()
        {
            //update hidden hyperlink
            hlViewHiddenComputers.Visible = IsHiddenComputersLinkShown(SALC.UnprotectedComputersShownOnUI.Values);

            //update protected hyperlink
            hlViewProtectedByAnotherVSSComputers.Visible = SALC.Agents.Values.Any(a => a.AGENTSTATUSENUM == (AgentStatusEnum)(AgentStatusEnum.ProtectedByOtherVSS) && (string.IsNullOrEmpty(PolicyGuid) || a.POLICYGUID == PolicyGuid));

            //if both are visible, shift the hyperlinks over to make room between them
            if (hlViewProtectedByAnotherVSSComputers.Visible)
            {
                if (hlViewHiddenComputers.Visible)
                {
                    // Puts the protected link to the left of the hidden link with a gap of twice
                    // its right margin; for example hidden link at X 500, protected link width 200
                    // and right margin 3 gives X = 500 - 200 - 6 = 294.
                    hlViewProtectedByAnotherVSSComputers.Location = new Point(hlViewHiddenComputers.Location.X - hlViewProtectedByAnotherVSSComputers.Width - hlViewProtectedByAnotherVSSComputers.Margin.Right * 2, hlViewProtectedByAnotherVSSComputers.Location.Y);
                }
                else
                {
                    //It occassionally gets of out of alignment (off screen to the far left) if it is shown by itself, so manually check and adjust
                    hlViewProtectedByAnotherVSSComputers.Location = hlViewHiddenComputers.Location;
                    // Aligns the right edge of the protected link with the right edge of the
                    // hidden link; for example hidden link at X 500 and width 120 with protected
                    // width 200 gives X = 500 + 120 - 200 = 420.
                    hlViewProtectedByAnotherVSSComputers.Location = new Point(hlViewHiddenComputers.Location.X + hlViewHiddenComputers.Width - hlViewProtectedByAnotherVSSComputers.Width, hlViewProtectedByAnotherVSSComputers.Location.Y);
                }
            }
        }

        //returns true if there are any hidden computers to show to the user
        private bool IsHiddenComputersLinkShown(Dictionary<string, AgentData>.ValueCollection unprotectedComputers)
        {
            // Counts hidden records under the same policy and SKU filters as the grid, and also
            // sets the link caption as a side effect, so callers must use the return value for
            // Visible right after this call.
            int hiddenComputersCount = 0;

            if (string.IsNullOrEmpty(PolicyGuid))
            {
                hiddenComputersCount = unprotectedComputers.Where(a => a.HIDDEN && a.AGENTSKU != 435).Count(); //Skip SKU 435
            }
            else
            {
                hiddenComputersCount = unprotectedComputers.Where(a => a.HIDDEN && a.POLICYGUID == PolicyGuid && a.AGENTSKU != 435).Count();
            }

            // A count of exactly 1 picks the singular caption; 0 or 2 and more pick the plural
            // one, for example 3 becomes the plural text formatted with 3.
            hlViewHiddenComputers.Text = String.Format(hiddenComputersCount == 1 ? StringResources.ViewHiddenComputer : StringResources.ViewHiddenComputers, hiddenComputersCount);

            return hiddenComputersCount > 0;
        }

        //This populates what is shown on the grid when the page is first opened
        private void InitializeUnprotectedComputersGridData()
        {
            try
            {
                SuspendLayout();

                // Detaching first means the binding source never holds a mix of the old list and
                // the new filter while the replacement list is built.
                unprotectedComputersBindingSource.DataSource = null;

                // ToList creates a fresh List<AgentData> owned by this tab;
                // UpdateUnprotectedComputersGridData later casts DataSource back to that list and
                // edits it in place.
                if (string.IsNullOrEmpty(PolicyGuid))
                {
                    unprotectedComputersBindingSource.DataSource = SALC.UnprotectedComputersShownOnUI.Values.Where(a => !a.HIDDEN && a.AGENTSKU != 435).ToList(); //Skip SKU 435
                }
                else
                {
                    unprotectedComputersBindingSource.DataSource = SALC.UnprotectedComputersShownOnUI.Values.Where(a => !a.HIDDEN && a.POLICYGUID == PolicyGuid && a.AGENTSKU != 435).ToList(); //Skip SKU 435
                }

                UpdateAndPositionHyperlinks();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to initialize unprotected computers grid data.");
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Entry point called by the host after SALC is set; order matters because the handlers are
        /// attached before the first fill and the status refresh follows the fill.
        /// </summary>
        public void LoadControl(List<string> policyGuids)
        {
            try
            {
                // Exactly one GUID narrows the tab to that policy; an empty list or two or more
                // GUIDs give null, meaning all policies.
                PolicyGuid = policyGuids.Count == 1 ? policyGuids[0] : null;

                // Loads the saved column layout for gvComputers under this file name through the
                // shared helper.
                DevExpressHelper.InitializeGrid(gvComputers, "UnprotectedComputersGridLayout.xml");

                SALC.AgentsChanged += OnComputersChanged;
                SALC.ServiceStatusChanged += OnServiceStatusChanged;
                SALC.VssConfigChanged += OnConfigChanged;

                InitializeUnprotectedComputersGridData();
                OnServiceStatusChanged(this, new EventArgs());

                // When the console config asks for it, the agent install dialog opens modally over
                // the tab as soon as it has loaded.
                if (ConsoleConfigCache.Instance.Config.ShowUnprotectedComputersPrompt)
                {
                    using (WindowsAgentInstallDialog dialog = new WindowsAgentInstallDialog())
                    {
                        dialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is only logged at debug level, leaving the tab partly
                // initialized.
                Logger.Instance.Debug("Exception occured in UnprotectedComputersTab.LoadControl " + ex.ToString());
            }
        }

        /// <summary>
        /// Right-click builds and shows the context menu; left-click on a cell runs the action tied
        /// to the status, install or info column of that row.
        /// </summary>
        private void gvComputers_MouseUp(object sender, MouseEventArgs e)
        {
            // While SALC is disconnected mouse releases on the grid do nothing at all, including
            // the popup menu.
            if (!SALC.IsConnected)
            {
                return;
            }
            else if (e.Button == MouseButtons.Right && PopupGrid != null)
            {
                bool singleRowSelected = gvComputers.SelectedRowsCount == 1;

                // Group-row handles fail this test, so most row actions are hidden when the focus
                // sits on a group header.
                bool validRowFocused = !gvComputers.IsGroupRow(gvComputers.FocusedRowHandle);

                bool validAccess = false;

                // Stops at the first selected row whose policy is not ReadWrite, so validAccess
                // ends true only when every checked row allows writing; rows with no POLICYGUID
                // are skipped, and if none has one it stays false. For example ReadWrite,
                // ReadWrite, Read gives false.
                foreach (int row in gvComputers.GetSelectedRows())
                {
                    if (!gvComputers.IsGroupRow(row))
                    {
                        string policyGuid = (string)gvComputers.GetRowCellValue(row, "POLICYGUID");

                        if (policyGuid != null)
                        {
                            validAccess = SALC.AccessControlList.GetPolicyAccess(policyGuid) == AccessLevelEnum.ReadWrite;

                            if (!validAccess)
                            {
                                break;
                            }
                        }
                    }
                }

                // The agent GUID is read only for a single selection; otherwise it stays empty and
                // IsHyperVHost returns false, which hides the Hyper-V removal item.
                string agentGuid = string.Empty;
                if (singleRowSelected)
                {
                    agentGuid = (string)gvComputers.GetRowCellValue(gvComputers.GetSelectedRows().FirstOrDefault(), "AGENTGUID");
                }

                // Paired with PopupGrid_CloseUp, which removes this handler and the item handlers
                // again so the next right-click does not stack a second copy of each.
                PopupGrid.CloseUp += PopupGrid_CloseUp;

                // Items outside the three categories are hidden for this tab, since the same menu
                // carries items for other tabs.
                foreach (BarItemLink link in PopupGrid.ItemLinks)
                {
                    if (link.Item.Category.Name == "Print" ||
                        link.Item.Category.Name == "Refresh" ||
                        link.Item.Category.Name == "UnprotectedComputers")
                    {
                        link.Visible = true;

                        switch (link.Item.Name)
                        {
                            case "barRefresh":
                                // Each case attaches a new delegate to the method;
                                // PopupGrid_CloseUp removes it with an equal delegate, which works
                                // because delegates to the same method on the same instance
                                // compare equal.
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += new ItemClickEventHandler(RefreshClick);
                                break;

                            case "barPrint":
                                link.Item.ItemClick += new ItemClickEventHandler(Print);
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                break;

                            case "barEditNote":
                                // Edit note needs write access and a non-group focus to be
                                // visible, but is enabled only for a single selection because
                                // EditNote works on the focused row alone.
                                link.Item.Visibility = (validRowFocused && validAccess) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = (singleRowSelected && SALC.VssLicense.NotJunkLicense);
                                link.Item.ItemClick += new ItemClickEventHandler(EditNote);
                                break;

                            case "barDeploy":
                                // Deploy, rescan, add-to-scope and ping only need a non-group
                                // focus; their enabled state comes from the license flags.
                                link.Item.Visibility = (!validRowFocused ? BarItemVisibility.Never : BarItemVisibility.Always);
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(Deploy);
                                break;

                            case "barReScanSelected":
                                link.Item.Visibility = (!validRowFocused ? BarItemVisibility.Never : BarItemVisibility.Always);
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(ReScan);
                                break;

                            case "barAddToDeploymentScope":
                                link.Item.Visibility = (!validRowFocused ? BarItemVisibility.Never : BarItemVisibility.Always);
                                link.Item.Enabled = SALC.VssLicense.NotSemiLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(AddToDeploymentScope);
                                break;

                            case "barPingComputer":
                                link.Item.Visibility = (!validRowFocused ? BarItemVisibility.Never : BarItemVisibility.Always);
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(PingComputer);
                                break;

                            case "barIssueRemoteRestart":
                                link.Item.Visibility = (validRowFocused && validAccess) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(IssueRestartCommand);
                                break;

                            case "barHideComputer":
                                link.Item.Visibility = (validRowFocused && validAccess) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(HideComputer);
                                break;

                            case "barRemoveComputer":
                                link.Item.Visibility = (validRowFocused && validAccess) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += new ItemClickEventHandler(RemoveComputerFromCatalog);
                                break;

                            case "barRemoveHyperVAgentFromCatalog":
                                // Shown only for one selected row that has write access and whose
                                // agent record is a HyperV_Host.
                                link.Item.Visibility = (validRowFocused && singleRowSelected && validAccess && IsHyperVHost(agentGuid)) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += new ItemClickEventHandler(RemoveHyperVAgentFromCatalog);
                                break;
                        }
                    }
                    else
                    {
                        link.Visible = false;
                    }
                }

                // MousePosition is in screen coordinates, which is what ShowPopup expects.
                PopupGrid.ShowPopup(MousePosition);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Only clicks inside a data cell count; empty grid space and group rows are
                // ignored.
                GridHitInfo hitInfo = gvComputers.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.InRowCell && hitInfo.HitTest != GridHitTest.EmptyRow && !gvComputers.IsGroupRow(hitInfo.RowHandle))
                {
                    AgentData agent = gvComputers.GetRow(hitInfo.RowHandle) as AgentData;

                    if (hitInfo.Column == colAgentStatusDescription)
                    {
                        // Checked in order: Pending, or AccessFailed or Unreachable while endpoint
                        // inquiry is disabled, starts deployment; with inquiry enabled an
                        // Unreachable status instead reaches the credentials branch below. For
                        // example inquiry on and ComputerUnreachable opens
                        // EditDeploymentCredentials.
                        if (agent.AGENTSTATUSENUM == AgentStatusEnum.Pending || (!SALC.VssConfig.EnableEndpointInquiry && (agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerAccessFailed || agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerUnreachable)))
                        {
                            DeployAgents();
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerUnreachable)
                        {
                            // Asks for new deployment credentials; on OK SALC re-inquires this one
                            // computer.
                            EditDeploymentCredentials(agent);
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.FileNotFound)
                        {
                            XtraMessageBox.Show(this, StringResources.DeploymentFailed_Error1316_Text, StringResources.DeploymentFailed_Error1316_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.CertificateFailed)
                        {
                            DeploymentFailed_Error1606 certFailedDialog = new DeploymentFailed_Error1606();
                            certFailedDialog.ShowDialog();
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.DeploymentFailed_LoginFailed)
                        {
                            DeploymentFailed_LoginFailed loginFailedDialog = new DeploymentFailed_LoginFailed();
                            // Retry on the login-failed dialog leads on to the credentials dialog
                            // for the same agent; any other result ends here.
                            if (loginFailedDialog.ShowDialog() == DialogResult.Retry)
                            {
                                EditDeploymentCredentials(agent);
                            }
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.SkuNotCompatibleWithOS)
                        {
                            // AGENTSKU 443 gets its own dialog; every other SKU with this status
                            // gets a plain message box.
                            if (agent.AGENTSKU == 443)
                            {
                                DeploymentFailed_SkuNotSupported macNotSupportedDialog = new DeploymentFailed_SkuNotSupported();
                                macNotSupportedDialog.ShowDialog();
                            }
                            else
                            {
                                XtraMessageBox.Show(this, StringResources.DeploymentFailed_SkuNotSupported_Text, StringResources.DeploymentFailed_SkuNotSupported_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (agent.AGENTSTATUSENUM == AgentStatusEnum.CannotConnect)
                        {
                            DeploymentFailed_CannotConnect cannotConnectDialog = new DeploymentFailed_CannotConnect();
                            cannotConnectDialog.ShowDialog();
                        }
                    }

                    //Install Now Link in the grid
                    if (hitInfo.Column == colInstallNow && IsAgentInstallationAllowed(agent))
                    {
                        // Adds the clicked row to the selection if needed; DeployAgents then
                        // deploys every selected row that qualifies, so rows selected earlier are
                        // included too.
                        if (!gvComputers.IsRowSelected(hitInfo.RowHandle))
                        {
                            gvComputers.SelectRow(hitInfo.RowHandle);
                        }

                        DeployAgents();
                    }
                    else if (hitInfo.Column == colInfo)
                    {
                        // Alerts take priority over the Hyper-V host action when a row has both.
                        if (agent.CRITICAL_ALERT || agent.INFORMATIONAL_ALERT)
                        {
                            ShowAlertsForAgent(agent);
                        }
                        else if (agent.VMROLE == (int)VMRoleEnum.HyperV_Host)
                        {
                            ZENVIVIO.Business.CommonUI.Dialogs.HyperVInstallerDialog.CreateStandAloneHyperVMSIPackage(SALC);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the status-column clicks; the re-inquiry runs only when the dialog returns OK.
        /// </summary>
        private void EditDeploymentCredentials(AgentData agent)
        {
            using (DeploymentCredentialsDialog dialog = new DeploymentCredentialsDialog(agent.AGENTNAME))
            {
                dialog.SALC = SALC;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    SALC.InquireComputersDueCredentialChanges(agent.AGENTGUID);
                }
            }
        }

        /// <summary>
        /// Returns false for an empty GUID or a GUID not found in SALC.Agents; TryGetValue avoids
        /// an exception for the missing case.
        /// </summary>
        private bool IsHyperVHost(string agentGUID)
        {
            var isHost = false;

            if (!string.IsNullOrEmpty(agentGUID))
            {
                AgentData sqlAgent = null;
                SALC.Agents.TryGetValue(agentGUID, out sqlAgent);

                if (sqlAgent != null)
                {
                    isHost = (VMRoleEnum)sqlAgent.VMROLE == VMRoleEnum.HyperV_Host;
                }
            }

            return isHost;
        }

        /// <summary>
        /// Only the first AgentCommunicationFailed alert text is used; with none, no dialog opens.
        /// </summary>
        private void ShowAlertsForAgent(AgentData agent)
        {
            var alert = SALC.GetAlerts(ScopeEnum.Agent, agent.AGENTGUID, new[] { AlertTypeEnum.AgentCommunicationFailed }).FirstOrDefault();

            if (!string.IsNullOrEmpty(alert))
            {
                using (var dlg = new AgentAlertDialog(SALC, agent.AGENTGUID, AlertTypeEnum.AgentCommunicationFailed, agent.AGENTNAME, alert))
                {
                    var result = dlg.ShowDialog();

                    // Retry leads to the credentials dialog; on OK the computer is re-inquired and
                    // the alert is removed in the same step.
                    if (result == DialogResult.Retry)
                    {
                        using (var deploymentCredentials = new DeploymentCredentialsDialog(agent.AGENTNAME))
                        {
                            deploymentCredentials.SALC = this.SALC;

                            if (DialogResult.OK == deploymentCredentials.ShowDialog())
                            {
                                SALC.InquireComputersDueCredentialChanges(agent.AGENTGUID);
                                SALC.RemoveAlert(AlertTypeEnum.AgentCommunicationFailed, agent.AGENTGUID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the standalone installer bytes only after the settings dialog returns OK, then
        /// lets the user pick where to save them, starting from the folder last used for this site.
        /// </summary>
        private void CreateStandAloneHyperVMSIPackage()
        {
            using (var hyperVSettingsDialog = new ZENVIVIO.Business.CommonUI.Dialogs.HyperVInstallerDialog())
            {
                if (hyperVSettingsDialog.ShowDialog(this) == DialogResult.OK)
                {
                    var downloadData = SALC.CreateStandAloneHyperVMsiInstaller();
                    // The remembered folder is keyed by the site GUID of CurrentPolicy; the first
                    // match wins.
                    var installSavePath = ConsoleConfigCache.Instance.Config.InstallPackageSavePaths.Where(p => p.VSSSiteGuid == CurrentPolicy.SiteGUID).FirstOrDefault();

                    if (installSavePath == null)
                    {
                        // A site seen for the first time defaults to the desktop, and its entry is
                        // added to the cached config even if the user cancels the save.
                        installSavePath = new VSSInstallPackageSavePath() { VSSSiteGuid = CurrentPolicy.SiteGUID, InstallPackageSavePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) };
                        Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.InstallPackageSavePaths.Add(installSavePath);
                    }

                    using (var saveDialog = new SaveFileDialog())
                    {
                        saveDialog.FileName = "HyperVAgentInstaller.msi";
                        saveDialog.Filter = "msi|*.msi";
                        // Path.GetExtension keeps the leading dot, so the default extension
                        // becomes ".msi".
                        saveDialog.DefaultExt = Path.GetExtension(saveDialog.FileName);
                        saveDialog.InitialDirectory = installSavePath.InstallPackageSavePath;
                        saveDialog.OverwritePrompt = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            File.WriteAllBytes(saveDialog.FileName, downloadData);
                            // The chosen folder is remembered for this site and the config is
                            // saved only after the file has been written.
                            installSavePath.InstallPackageSavePath = Path.GetDirectoryName(saveDialog.FileName);
                            ConsoleConfigCache.Save();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes exactly what gvComputers_MouseUp attached, one case per item name, so both
        /// switches must list the same items and handlers.
        /// </summary>
        private void PopupGrid_CloseUp(object sender, EventArgs e)
        {
            PopupGrid.CloseUp -= PopupGrid_CloseUp;

            foreach (BarItemLink link in PopupGrid.ItemLinks)
            {
                switch (link.Item.Name)
                {
                    case "barRefresh":
                        link.Item.ItemClick -= new ItemClickEventHandler(RefreshClick);
                        break;

                    case "barPrint":
                        link.Item.ItemClick -= new ItemClickEventHandler(Print);
                        break;

                    case "barEditNote":
                        link.Item.ItemClick -= new ItemClickEventHandler(EditNote);
                        break;

                    case "barDeploy":
                        link.Item.ItemClick -= new ItemClickEventHandler(Deploy);
                        break;

                    case "barReScanSelected":
                        link.Item.ItemClick -= new ItemClickEventHandler(ReScan);
                        break;

                    case "barAddToDeploymentScope":
                        link.Item.ItemClick -= new ItemClickEventHandler(AddToDeploymentScope);
                        break;

                    case "barPingComputer":
                        link.Item.ItemClick -= new ItemClickEventHandler(PingComputer);
                        break;

                    case "barIssueRemoteRestart":
                        link.Item.ItemClick -= new ItemClickEventHandler(IssueRestartCommand);
                        break;

                    case "barHideComputer":
                        link.Item.ItemClick -= new ItemClickEventHandler(HideComputer);
                        break;

                    case "barRemoveComputer":
                        link.Item.ItemClick -= new ItemClickEventHandler(RemoveComputerFromCatalog);
                        break;

                    case "barRemoveHyperVAgentFromCatalog":
                        link.Item.ItemClick -= new ItemClickEventHandler(RemoveHyperVAgentFromCatalog);
                        break;
                }
            }
        }

        private void HideComputer(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Group rows in the selection are skipped below; an empty selection or a lost
                // connection makes this a no-op.
                var selectedRows = gvComputers.GetSelectedRows();

                if (selectedRows.Length > 0 && SALC.IsConnected)
                {
                    // Picks the row to focus once the hidden rows vanish: the row above the first
                    // selected, or, when that is below 0, the row after the last selected. For
                    // example [4,5,6] gives 3 and [0,1] gives 2.
                    var focusedRow = selectedRows[0] - 1;

                    if (focusedRow < 0)
                    {
                        focusedRow = selectedRows.Last() + 1;
                    }

                    // Nothing is stored when the neighbour lies past the last row or is a group
                    // row, and focus then stays wherever the grid leaves it.
                    if (focusedRow < gvComputers.RowCount && !gvComputers.IsGroupRow(focusedRow))
                    {
                        // Stored rather than applied now, because the rows leave the grid only
                        // when SALC raises AgentsChanged and UpdateUnprotectedComputersGridData
                        // consumes this GUID.
                        ComputerToFocusGuid = ((AgentData)gvComputers.GetRow(focusedRow)).AGENTGUID;
                    }

                    AgentData agent;

                    foreach (int rowIndex in selectedRows)
                    {
                        if (!gvComputers.IsGroupRow(rowIndex))
                        {
                            agent = (AgentData)gvComputers.GetRow(rowIndex);

                            // Sets HIDDEN on the row object and saves it through SALC; the grid
                            // row itself is not removed here.
                            agent.HIDDEN = true;
                            SALC.SaveAgent(agent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to hide selected computers.");
            }
        }

        private void RemoveComputerFromCatalog(object sender, ItemClickEventArgs e)
        {
            // Yes is the default button, so pressing Enter confirms the removal.
            if (DialogResult.Yes == XtraMessageBox.Show(ParentForm,
                              StringResources.UnprotectedComputersTab_RemoveFromCatalogQuestion,
                              StringResources.UnprotectedComputersTab_RemoveComputers,
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                // The remove command carries no data of its own; the target GUIDs come from the
                // current selection.
                QueueDeferredWork(DeferredWorkItemTypeEnum.RemoveAgentFromCatalog, string.Empty);
            }
        }

        /// <summary>
        /// Sends one command of the given type for all selected non-group rows, with the wait
        /// cursor restored when the using block ends, even after an exception.
        /// </summary>
        private void QueueDeferredWork(DeferredWorkItemTypeEnum type, string data)
        {
            try
            {
                using (new WaitCursorChanger(this))
                {
                    var agentGuids = GetSelectedAgentGuids();
                    SALC.QueueAgentCommand(type, data, true, agentGuids);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to queue deferred work for agents.");
            }
        }

        /// <summary>
        /// Group rows are left out; each GUID is read from the AGENTGUID cell and converted with
        /// ToString.
        /// </summary>
        private List<string> GetSelectedAgentGuids()
        {
            List<string> agentGuids = new List<string>();

            foreach (int rowIndex in gvComputers.GetSelectedRows())
            {
                if (!gvComputers.IsGroupRow(rowIndex))
                {
                    agentGuids.Add((gvComputers.GetRowCellValue(rowIndex, "AGENTGUID")).ToString());
                }
            }

            return agentGuids;
        }

        private void RemoveHyperVAgentFromCatalog(object sender, ItemClickEventArgs e)
        {
            // Reads FOREIGNAGENTGUID, not AGENTGUID, from the first selected row; the menu item is
            // shown only for a single selected HyperV_Host row.
            string agentGUID = (string)gvComputers.GetRowCellValue(gvComputers.GetSelectedRows().FirstOrDefault(), "FOREIGNAGENTGUID");

            using (RemoveHyperVAgentDialog dialog = new RemoveHyperVAgentDialog(SALC, agentGUID))
            {
                dialog.ShowDialog();
            }
        }

        private void PingComputer(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Uses the focused row, not the selection, so with several rows selected only the
                // focused computer is pinged.
                int focusedRow = gvComputers.FocusedRowHandle;
                string agentName = (string)gvComputers.GetRowCellValue(focusedRow, "AGENTNAME");
                string agentIp = (string)gvComputers.GetRowCellValue(focusedRow, "AGENTIP");
                PingMachineOrVM(this, agentName, agentIp);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to ping selected computer.");
            }
        }

        /// <summary>
        /// Static so other controls can reuse it; it pings the name and then the address and
        /// reports one of three outcomes, all under a wait cursor.
        /// </summary>
        public static void PingMachineOrVM(Control parentControl, string machine, string ip)
        {
            using (new WaitCursorChanger(parentControl))
            {
                var machineFailed = false;
                string machinePingResult = string.Empty;

                if (Utility.Ping(machine))
                {
                    machinePingResult = StringResources.RES_UnprotectedComputersTab_SuccessMachinePing + " " + machine;
                }
                else
                {
                    machinePingResult = StringResources.RES_UnprotectedComputersTab_UnsuccessMachinePing + " " + machine;
                    machineFailed = true;
                }

                var ipFailed = false;
                string ipPingResult = string.Empty;

                // An empty address is not pinged at all and counts as a failed address ping.
                if (!string.IsNullOrEmpty(ip) && Utility.Ping(ip))
                {
                    ipPingResult = StringResources.RES_UnprotectedComputersTab_SuccessIPPing + " " + ip;
                }
                else
                {
                    ipPingResult = StringResources.RES_UnprotectedComputersTab_UnsuccessIPPing + " " + ip;
                    ipFailed = true;
                }

                // Both failing gives an error box, exactly one failing gives a warning with both
                // results, and both succeeding gives a non-modal notification.
                if (machineFailed && ipFailed)
                {
                    XtraMessageBox.Show(parentControl,
                        String.Format(StringResources.RES_UnprotectedComputersTab_PingFailed + ": " + machine + Environment.NewLine + Environment.NewLine +
                        StringResources.RES_UnprotectedComputersTab_TriedBoth + Environment.NewLine +
                        StringResources.RES_UnprotectedComputersTab_MachineNameis + machine + Environment.NewLine +
                        StringResources.RES_UnprotectedComputersTab_IPlabel + ip)
                        , StringResources.RES_UnprotectedComputersTab_PingFailed_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (machineFailed || ipFailed)
                {
                    XtraMessageBox.Show(parentControl,
                        String.Format(StringResources.RES_UnprotectedComputersTab_PartialPingSuccess + ": " + machine + Environment.NewLine + Environment.NewLine +
                        machinePingResult + Environment.NewLine + ipPingResult)
                        , StringResources.RES_UnprotectedComputersTab_PartialPingSuccess, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    NotificationControl notification = new NotificationControl();

                    notification.Show(parentControl, StringResources.RES_UnprotectedComputersTab_PingSuccessful,
                        StringResources.RES_UnprotectedComputersTab_PingSuccessful + ": " + machine + Environment.NewLine + Environment.NewLine +
                        machinePingResult + Environment.NewLine + ipPingResult,
                        false);
                }
            }
        }

        private void IssueRestartCommand(object sender, ItemClickEventArgs e)
        {
            using (ForceAgentReboot restartDialog = new ForceAgentReboot())
            {
                if (DialogResult.OK == restartDialog.ShowDialog())
                {
                    List<AgentData> agentsToReboot = new List<AgentData>();

                    foreach (int rowIndex in gvComputers.GetSelectedRows())
                    {
                        if (!gvComputers.IsGroupRow(rowIndex))
                        {
                            string agentGuid = (string)gvComputers.GetRowCellValue(rowIndex, "AGENTGUID");
                            // Looks up each selected GUID in SALC.Agents so the reboot dialog gets
                            // the full records.
                            agentsToReboot.Add(SALC.Agents[agentGuid]);
                        }
                    }

                    // The message and delay chosen in the first dialog are passed on to the dialog
                    // that issues the restart to each listed agent.
                    using (IssueRebootAgentGridDialog restartNotificationDialog = new IssueRebootAgentGridDialog(SALC, agentsToReboot, restartDialog.RebootMessage, restartDialog.RebootInSeconds))
                    {
                        restartNotificationDialog.ShowDialog();
                    }
                }
            }
        }

        private void ReScan(object sender, ItemClickEventArgs e)
        {
            try
            {
                var selectedRows = gvComputers.GetSelectedRows();

                // Does nothing when no row is selected or SALC is disconnected.
                if (selectedRows.Length > 0 && SALC.IsConnected)
                {
                    List<string> rescanAgentGuids = new List<string>();

                    foreach (int rowIndex in selectedRows)
                    {
                        if (!gvComputers.IsGroupRow(rowIndex))
                        {
                            rescanAgentGuids.Add((string)gvComputers.GetRowCellValue(rowIndex, "AGENTGUID"));
                        }
                    }

                    // One inquiry call for all selected non-group rows.
                    SALC.InquireComputers(rescanAgentGuids);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to re-scan selected agents.");
            }
        }

        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // Asks SALC to poll the site right away; the grid updates later through the usual
                // change events.
                SALC.WakeupAndPollSite();
            }
        }

        public void Print(object sender, ItemClickEventArgs e)
        {
            // More than 1850 rows needs the user's Yes before the print preview opens; 1850 or
            // fewer opens it directly.
            if (grdUnprotectedComputers.MainView.RowCount > 1850)
            {
                if (XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    grdUnprotectedComputers.ShowPrintPreview();
                }
            }
            else
            {
                grdUnprotectedComputers.ShowPrintPreview();
            }
        }

        public void EditNote(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                using (EditAgentNote editAgentNote = new EditAgentNote())
                {
                    var agentGuid = (string)gvComputers.GetFocusedRowCellValue("AGENTGUID");
                    editAgentNote.AgentName = (string)gvComputers.GetFocusedRowCellValue("AGENTNAME");
                    // A null NOTE becomes an empty string so the dialog always starts with text.
                    editAgentNote.Note = gvComputers.GetFocusedRowCellValue("NOTE") as string ?? string.Empty;

                    if (DialogResult.OK == editAgentNote.ShowDialog())
                    {
                        // The grid cell is set first, then the record found by the focused GUID is
                        // saved through SALC.
                        gvComputers.SetFocusedRowCellValue("NOTE", editAgentNote.Note);
                        SALC.SaveAgent(SALC.Agents[agentGuid]);
                    }
                }
            }
        }

        private void AddToDeploymentScope(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                var selectedRows = gvComputers.GetSelectedRows();

                // Each row adds its own AGENTNAME and saves its policy at once, so two rows in the
                // same policy save that policy twice, the second time with both names.
                if (selectedRows.Length > 0)
                {
                    foreach (int rowIndex in selectedRows)
                    {
                        string policyGuid = (string)gvComputers.GetRowCellValue(rowIndex, "POLICYGUID");
                        // A group row, or a row whose policy GUID matches no policy, is skipped.
                        var editedPolicy = SALC.Policies.Values.Where(p => p.GUID == policyGuid).FirstOrDefault();
                        if (editedPolicy == null || gvComputers.IsGroupRow(rowIndex))
                        {
                            continue;
                        }
                        string agent = (string)gvComputers.GetRowCellValue(rowIndex, "AGENTNAME");

                        // The machine name, not the GUID, goes into the policy's machine-list
                        // scope.
                        editedPolicy.DeploymentSettings.Scopes.AddMachineListScope(agent);
                        SALC.SavePolicy(editedPolicy);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the raw enum value in device-type group headers with its description, as
        /// "Caption: description".
        /// </summary>
        private void gvComputers_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            GridGroupRowInfo gInfo = e.Info as GridGroupRowInfo;
            if (gInfo.Column == colDeviceType)
            {
                // The group value is boxed, so it is cast back to AgentDeviceTypeEnum before its
                // description is looked up.
                AgentDeviceTypeEnum deviceType = (AgentDeviceTypeEnum)view.GetGroupRowValue(e.RowHandle, gInfo.Column);
                gInfo.GroupText = string.Format("{0}: {1}", gInfo.Column.Caption, deviceType.GetEnumDescription());
            }
        }

        /// <summary>
        /// Changes only the displayed text; the underlying values, and so sorting and filtering,
        /// stay as they are.
        /// </summary>
        private void gvComputers_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null)
            {
                if (e.Column == colDeviceType)
                {
                    // Shows the enum description instead of its name.
                    e.DisplayText = ((AgentDeviceTypeEnum)e.CellValue).Description();
                }
                else if (e.Column == colCreatedAt)
                {
                    // CREATEDAT is shown through Utility.GetLocalDateOrNever, the same conversion
                    // the search label uses.
                    e.DisplayText = Utility.GetLocalDateOrNever((DateTime)e.CellValue);
                }
                else if (e.Column == colNeedsReboot)
                {
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;

                    // A true NEEDSREBOOT shows a centered "X" and false shows nothing.
                    if ((bool)e.CellValue)
                    {
                        e.DisplayText = "X";
                    }
                    else
                    {
                        e.DisplayText = string.Empty;
                    }
                }
                else if (e.Column == colAgentStatusDescription && !SALC.VssConfig.EnableEndpointInquiry)
                {
                    // With inquiry disabled, AccessFailed and Unreachable rows read as the
                    // install-now text, matching IsAgentInstallationAllowed, which treats them as
                    // installable.
                    if (e.CellValue != null && (e.CellValue.ToString() == AgentStatusEnum.ComputerAccessFailed.Description() || e.CellValue.ToString() == AgentStatusEnum.ComputerUnreachable.Description()))
                    {
                        e.DisplayText = StringResources.RES_InstallAgentNow;
                    }
                }
            }
        }

        /// <summary>
        /// Picks a per-cell editor so the grid shows links, buttons or icons; cells left unmatched
        /// keep the column's own editor.
        /// </summary>
        private void gvComputers_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (!gvComputers.IsGroupRow(e.RowHandle))
            {
                var agent = gvComputers.GetRow(e.RowHandle) as AgentData;

                if (e.Column == colAgentStatusDescription)
                {
                    if (e.CellValue != null)
                    {
                        string cellDisplayText = e.CellValue.ToString();

                        // These statuses, and a raw value equal to the install-now text, get the
                        // hyperlink editor, and gvComputers_MouseUp handles the click on those
                        // cells.
                        if (agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerUnreachable ||
                            agent.AGENTSTATUSENUM == AgentStatusEnum.DeploymentFailed_LoginFailed ||
                            agent.AGENTSTATUSENUM == AgentStatusEnum.FileNotFound ||
                            agent.AGENTSTATUSENUM == AgentStatusEnum.CertificateFailed ||
                            agent.AGENTSTATUSENUM == AgentStatusEnum.SkuNotCompatibleWithOS ||
                            agent.AGENTSTATUSENUM == AgentStatusEnum.CannotConnect ||
                            cellDisplayText == StringResources.RES_InstallAgentNow)
                        {
                            e.RepositoryItem = hlStatus;
                        }
                    }
                }
                if (e.Column == colInstallNow)
                {
                    if (IsAgentInstallationAllowed(agent))
                    {
                        // Configures the one shared button editor each time it is used, hiding its
                        // text box so only the install button shows.
                        repositoryItemButtonEdit1.TextEditStyle = TextEditStyles.HideTextEditor;
                        repositoryItemButtonEdit1.Buttons[0].Caption = StringResources.RES_InstallAgentNow;
                        repositoryItemButtonEdit1.Buttons[0].Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
                        e.RepositoryItem = repositoryItemButtonEdit1;
                    }
                }
                else if (e.Column == colInfo)
                {
                    var agent2 = (AgentData)gvComputers.GetRow(e.RowHandle);

                    // Critical alerts win over informational ones; without alerts the VM role
                    // decides, and only then the computer type.
                    if (agent2.CRITICAL_ALERT)
                    {
                        e.RepositoryItem = repositoryItemAlert;
                    }
                    else if (agent2.INFORMATIONAL_ALERT && !agent2.CRITICAL_ALERT)
                    {
                        e.RepositoryItem = repositoryItemInformationalAlert;
                    }
                    else
                    {
                        var role = (VMRoleEnum)agent2.VMROLE;

                        if (role == VMRoleEnum.HyperV_Host)
                        {
                            e.RepositoryItem = repositoryItemHyperLinkEdit1;
                        }
                        else if (role == VMRoleEnum.HyperV_VM)
                        {
                            e.RepositoryItem = repositoryItemTextEdit3;
                        }
                        else
                        {
                            // A COMPUTERTYPE other than the three listed keeps the column default,
                            // repositoryItemTextEdit3.
                            var type = (ComputerTypeEnum)agent2.COMPUTERTYPE;

                            if (type == ComputerTypeEnum.WORKSTATION)
                            {
                                e.RepositoryItem = repositoryItemWorkstation;
                            }
                            else if (type == ComputerTypeEnum.SERVER)
                            {
                                e.RepositoryItem = repositoryItemServer;
                            }
                            else if (type == ComputerTypeEnum.LAPTOP)
                            {
                                e.RepositoryItem = repositoryItemLaptop;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null gives false, so callers can pass an unresolved lookup straight in.
        /// </summary>
        private bool IsAgentInstallationAllowed(AgentData agent)
        {
            if (agent == null)
            {
                return false;
            }

            // Installable when the certificate failed, the file was missing, the status text is
            // the install-now text, the SKU does not fit the OS, or, with inquiry disabled, access
            // failed or the computer was unreachable. For example inquiry enabled and
            // ComputerUnreachable gives false.
            return agent.AGENTSTATUSENUM == AgentStatusEnum.CertificateFailed ||
                agent.AGENTSTATUSENUM == AgentStatusEnum.FileNotFound ||
                agent.AGENTSTATUSDESCRIPTION == StringResources.RES_InstallAgentNow ||
                agent.AGENTSTATUSENUM == AgentStatusEnum.SkuNotCompatibleWithOS ||
                (!SALC.VssConfig.EnableEndpointInquiry && (agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerAccessFailed || agent.AGENTSTATUSENUM == AgentStatusEnum.ComputerUnreachable));
        }

        private void UpdateGridNavigatorTextFormat()
        {
            try
            {
                // Exactly one visible row uses the singular format; zero rows use the plural one.
                if (gvComputers.RowCount == 1)
                {
                    grdUnprotectedComputers.EmbeddedNavigator.TextStringFormat = StringResources.UnprotectedComputersTab_Computer;
                }
                else
                {
                    grdUnprotectedComputers.EmbeddedNavigator.TextStringFormat = StringResources.UnprotectedComputersTab_Computers;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("Exception occured in UnprotectedComputersTab.UpdateGridNavigatorTextFormat " + ex.ToString());
            }
        }

        /// <summary>
        /// Rows added or removed through the binding source change the count text.
        /// </summary>
        private void unprotectedComputersBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }

        /// <summary>
        /// Keeps the navigator text in step when grouping or filtering changes the row count.
        /// </summary>
        private void gvComputers_RowCountChanged(object sender, EventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }

        private void gvComputers_ColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }

        private void btnInstallByNameOrIP_Click(object sender, EventArgs e)
        {
            InstallAgentByNameOrIP();
        }

        /// <summary>
        /// Any non-empty text enables the button, including spaces alone; the text is trimmed only
        /// when the install runs.
        /// </summary>
        private void txtComputerNameOrIP_EditValueChanged(object sender, EventArgs e)
        {
            btnInstallByNameOrIP.Enabled = txtComputerNameOrIP.Text.Length > 0;
        }

        /// <summary>
        /// KeyData includes modifier keys, so only a bare Return starts the install, and only while
        /// the button is enabled.
        /// </summary>
        private void txtComputerNameOrIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && btnInstallByNameOrIP.Enabled)
            {
                InstallAgentByNameOrIP();
            }
        }

        /// <summary>
        /// Resolves the typed name or address, reuses an existing agent record when one matches,
        /// creates one otherwise, and deploys to it; an existing protected or already listed
        /// computer is reported or focused instead.
        /// </summary>
        private void InstallAgentByNameOrIP()
        {
            try
            {
                // In a trial without a key, reaching the seat limit blocks the install: for
                // example 10 licensed seats and 10 active agents stop here, 9 active agents do
                // not.
                if ((SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation || SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired) && SALC.GetActiveAgentsCount() >= SALC.VssLicense.NumberOfLicensedSeats)
                {
                    XtraMessageBox.Show(this, String.Format(StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTooMany, Environment.NewLine), StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The trimmed text is written back so the box shows what was actually used.
                txtComputerNameOrIP.Text = txtComputerNameOrIP.Text.Trim();

                string computerNameOrIP = txtComputerNameOrIP.Text.ToUpper();

                // The upper-case form catches any casing of localhost; the box is cleared and
                // refocused after the message.
                if (computerNameOrIP == "127.0.0.1" || computerNameOrIP == "LOCALHOST")
                {
                    XtraMessageBox.Show(StringResources.UnprotectedComputersTab_InstallAgent_BadIP, StringResources.RES_Error);
                    txtComputerNameOrIP.Text = string.Empty;
                    txtComputerNameOrIP.Focus();
                    return;
                }

                string machineName = string.Empty;
                string machineIP = string.Empty;

                // Fills machineName and machineIP from the upper-cased input.
                ComputerIdentificationRepo.GetNameAndIPAddress(computerNameOrIP, ref machineName, ref machineIP);

                // The resolved name is matched against AGENTNAME and AGENTIP, then, if no record
                // matches, the resolved address against AGENTIP, so an existing record is reused
                // whether it was catalogued by name or by address.
                AgentData agent = SALC.Agents.Values.Where(a => a.AGENTNAME == machineName || a.AGENTIP == machineName).FirstOrDefault()
                    ?? SALC.Agents.Values.Where(a => !string.IsNullOrEmpty(machineIP) && a.AGENTIP == machineIP).FirstOrDefault();

                // The question box appears only for an existing record that is not ready for
                // installation and whose status is ProtectedByOtherVSS; No is the default button,
                // and No skips the install.
                if (agent == null || agent.IsReadyForInstallation || (agent.AGENTSTATUSENUM == AgentStatusEnum.ProtectedByOtherVSS && XtraMessageBox.Show(this,
                        string.Format(StringResources.ComputerProtectedByOtherVSSMessage, agent.AGENTNAME),
                        StringResources.ComputerProtectedTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                {
                    // Uses the tab's policy when one is set, otherwise the policy flagged
                    // IsDefault; the helper gets the policy only when the tab is narrowed to one.
                    var policy = !string.IsNullOrEmpty(PolicyGuid) ? SALC.Policies[PolicyGuid] : SALC.Policies.Values.Where(p => p.IsDefault).FirstOrDefault();
                    var selected = !string.IsNullOrEmpty(PolicyGuid) ? SALC.Policies[PolicyGuid] : null;
                    var deployer = new AgentInstallationHelper(this, SALC, selected);

                    if (agent == null) //Automatically detect if this machine is not in the catalog and create a new agent record. Then deploy the agent.
                    {
                        // A fresh GUID and key are generated, and the domain starts empty.
                        agent = new AgentData()
                        {
                            AGENTGUID = Hashing.NewGuid,
                            AGENTMAGICNUMBER = Hashing.Base64KeyGenerator(),
                            AGENTNAME = machineName,
                            AGENTIP = machineIP,
                            AGENTDOMAIN = string.Empty,
                            CREATEDAT = DateTime.UtcNow
                        };
                    }

                    // Unhides the record, marks it Pending and moves it into the chosen policy
                    // before saving, so it qualifies for this tab's grid when SALC reports the
                    // change.
                    agent.HIDDEN = false;
                    agent.AGENTSTATUSENUM = AgentStatusEnum.Pending;
                    agent.POLICYGUID = policy.GUID;

                    SALC.SaveAgent(agent);
                    deployer.DeployAgents(new List<AgentData> { agent });
                    // Stored so that the update triggered by this save focuses the new or reused
                    // row.
                    ComputerToFocusGuid = agent.AGENTGUID;
                }
                else if (agent.IsProtected)
                {
                    XtraMessageBox.Show(this,
                        String.Format(StringResources.ComputerProtectedMessage, agent.AGENTNAME),
                        StringResources.ComputerProtectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else //If the computer already showed up in the grid, just focus the row holding the computer.
                {
                    // A listed computer that is neither ready nor protected is just focused, with
                    // no install.
                    FocusComputerRowByGUID(agent.AGENTGUID);
                }

                // The input box is cleared after every path that reaches this point; the localhost
                // and trial checks return earlier and an exception jumps to the handlers.
                txtComputerNameOrIP.Text = string.Empty;
            }
            catch (InvalidCredentialException)
            {
                // An InvalidCredentialException from the deploy step gets its own permissions
                // message; other exceptions are only logged.
                XtraMessageBox.Show(StringResources.AgentInstallation_NoPermissionsGranted_Text, StringResources.AgentInstallation_NoPermissionsGranted_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Exception occured in UnprotectedComputersTab.InstallAgentByNameOrIP.");
            }
        }

        // Focus grid on row holding agentGuid
        private void FocusComputerRowByGUID(string agentGuid)
        {
            // Searches the rows by AGENTGUID; when no row matches, focus and selection stay
            // unchanged.
            var newFocusRowHandle = gvComputers.LocateByValue("AGENTGUID", agentGuid);

            if (newFocusRowHandle != GridControl.InvalidRowHandle)
            {
                gvComputers.FocusedRowHandle = newFocusRowHandle;
                // Clearing the selection first leaves the focused row as the only selected one.
                gvComputers.ClearSelection();
                gvComputers.SelectRow(newFocusRowHandle);
            }
        }

        private void btnSearchComputers_Click(object sender, EventArgs e)
        {
            if (SALC.IsConnected)
            {
                // Starts a discovery run and then re-inquires agents reported as protected by
                // another site, passing the current PolicyGuid, which is null when all policies
                // are shown.
                SALC.SearchForUnprotectedComputers();

                var protectedByOtherIDList = SALC.GetAgentsProtectedByOtherVSS(PolicyGuid).ConvertAll(a => a.AGENTGUID);

                if (protectedByOtherIDList.Count > 0)
                {
                    SALC.InquireComputers(protectedByOtherIDList);
                }
            }
        }

        /// <summary>
        /// Deploys to every selected non-group row that IsAgentInstallationAllowed accepts, after
        /// the same trial seat check as InstallAgentByNameOrIP.
        /// </summary>
        private void DeployAgents()
        {
            if ((SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation || SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired) && SALC.GetActiveAgentsCount() >= SALC.VssLicense.NumberOfLicensedSeats)
            {
                XtraMessageBox.Show(this, String.Format(StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTooMany, Environment.NewLine), StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The helper gets the tab's policy only when the tab is narrowed to one; otherwise
                // it gets null.
                var selected = !string.IsNullOrEmpty(PolicyGuid) ? SALC.Policies[PolicyGuid] : null;
                var deployer = new AgentInstallationHelper(this, SALC, selected);
                var selectedRows = gvComputers.GetSelectedRows();

                if (selectedRows.Length > 0)
                {
                    List<AgentData> rescanAgents = new List<AgentData>();

                    foreach (int rowIndex in selectedRows)
                    {
                        if (!gvComputers.IsGroupRow(rowIndex))
                        {
                            // Looks the record up in SALC.Agents by the row's GUID, so an unknown
                            // GUID yields null and is rejected by the next check.
                            var agent = SALC.Agents.Values.Where(a => a.AGENTGUID == (string)gvComputers.GetRowCellValue(rowIndex, "AGENTGUID")).FirstOrDefault();

                            if (IsAgentInstallationAllowed(agent))
                            {
                                rescanAgents.Add(agent);
                            }
                        }
                    }

                    deployer.DeployAgents(rescanAgents);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to deploy agents.");
            }
        }

        private void Deploy(object sender, ItemClickEventArgs e)
        {
            DeployAgents();
        }

        private void grdUnprotectedComputers_MouseDown(object sender, MouseEventArgs e)
        {
            _downHitInfo = null;
            GridHitInfo hitInfo = gvComputers.CalcHitInfo(new Point(e.X, e.Y));

            // Any held modifier key, such as Ctrl or Shift for multi-select, cancels drag tracking
            // for this press.
            if (ModifierKeys != Keys.None)
            {
                return;
            }

            if (hitInfo.InRow && hitInfo.HitTest != GridHitTest.EmptyRow)
            {
                _downHitInfo = hitInfo;
            }
        }

        private void grdUnprotectedComputers_MouseMove(object sender, MouseEventArgs e)
        {
            if (_downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // A rectangle of the system drag size centred on the press point: with a 4 by 4
                // drag size and a press at (100, 50) it spans 98 to 102 by 48 to 52, and leaving
                // it starts the drag.
                Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
                    _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    var selected = gvComputers.GetSelectedRows();

                    if (selected != null)
                    {
                        // The capacity is the selection length; group rows are skipped, so the
                        // list can end up shorter.
                        AgentsDragDropList data = new AgentsDragDropList(selected.Length);

                        foreach (var rowIndex in selected)
                        {
                            if (!gvComputers.IsGroupRow(rowIndex))
                            {
                                data.Agents.Add((AgentData)gvComputers.GetRow(rowIndex));
                            }
                        }

                        if (data.Agents.Count > 0)
                        {
                            // The selected agent records travel as one AgentsDragDropList with the
                            // Move effect; nothing is dragged when only group rows were selected.
                            gvComputers.GridControl.DoDragDrop(data, DragDropEffects.Move);
                        }
                    }

                    _downHitInfo = null;
                    // Tracking ends after the first drag attempt, and the move is marked handled
                    // so the grid does not also process it.
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }

        private void hlViewHiddenComputers_OpenLink(object sender, OpenLinkEventArgs e)
        {
            List<AgentData> hiddenComputers = null;

            if (string.IsNullOrEmpty(PolicyGuid))
            {
                // Same SKU and policy filters as IsHiddenComputersLinkShown, so the dialog lists
                // the records that link counted.
                hiddenComputers = SALC.UnprotectedComputersShownOnUI.Values.Where(a => a.HIDDEN && a.AGENTSKU != 435).ToList(); //Skip SKU 435
            }
            else
            {
                hiddenComputers = SALC.UnprotectedComputersShownOnUI.Values.Where(a => a.HIDDEN && a.POLICYGUID == PolicyGuid && a.AGENTSKU != 435).ToList(); //Skip SKU 435
            }

            using (HiddenComputers hcDialog = new HiddenComputers(SALC, hiddenComputers))
            {
                hcDialog.ShowDialog();
            }
        }

        private void gvComputers_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == colInfo)
            {
                // colInfo uses ColumnSortMode.Custom, so this comparer decides its sort order;
                // other columns fall through untouched.
                e.Result = AgentData.CompareForInfoColumn(e.RowObject1 as AgentData, e.RowObject2 as AgentData);
                e.Handled = true;
            }
        }

        private void hlViewProtectedByOtherComputers_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The dialog gets the current PolicyGuid, which is null when all policies are shown.
            using (ProtectedByAnotherSite protByOtherSiteDialog = new ProtectedByAnotherSite(SALC, PolicyGuid))
            {
                protByOtherSiteDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Showing just the first letter in info column instead of Text
        /// </summary>
        private void gvComputers_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Maps the info column to short codes: HyperV_Host is "H", HyperV_VM is "VM", then
            // WORKSTATION "W", SERVER "S" and LAPTOP "L"; any other type gives empty text.
            if (e.Column == colInfo && !gvComputers.IsGroupRow(e.RowHandle))
            {
                AgentData agent = (AgentData)gvComputers.GetRow(e.RowHandle);

                VMRoleEnum role = (VMRoleEnum)agent.VMROLE;
                if (role == VMRoleEnum.HyperV_Host)
                {
                    e.DisplayText = "H";
                }
                else if (role == VMRoleEnum.HyperV_VM)
                {
                    e.DisplayText = "VM";
                }
                else
                {
                    ComputerTypeEnum type = (ComputerTypeEnum)agent.COMPUTERTYPE;

                    if (type == ComputerTypeEnum.WORKSTATION)
                    {
                        e.DisplayText = "W";
                    }
                    else if (type == ComputerTypeEnum.SERVER)
                    {
                        e.DisplayText = "S";
                    }
                    else if (type == ComputerTypeEnum.LAPTOP)
                    {
                        e.DisplayText = "L";
                    }
                    else
                    {
                        e.DisplayText = string.Empty;
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the designer-created components, such as the binding source and
        /// image list, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaches the three SALC handlers so a disposed tab no longer receives agent, status
            // or config events.
            if (disposing && SALC != null)
            {
                SALC.VssConfigChanged -= OnConfigChanged;
                SALC.ServiceStatusChanged -= OnServiceStatusChanged;
                SALC.AgentsChanged -= OnComputersChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the binding source starts with the AgentData type, giving columns but no
        /// rows, until InitializeUnprotectedComputersGridData assigns a list; the grid is read-only
        /// with multi-select, and its embedded navigator shows only the count text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnprotectedComputersTab));
            this.unprotectedComputersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grdUnprotectedComputers = new DevExpress.XtraGrid.GridControl();
            this.gvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInstallNow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPolicyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentStatusDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNeedsReboot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoggedInUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentDomain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentOS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unprotectedComputersImageList = new System.Windows.Forms.ImageList(this.components);
            this.hlStatus = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemLaptop = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemServer = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemWorkstation = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemAlert = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemInformationalAlert = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnInstallByNameOrIP = new DevExpress.XtraEditors.SimpleButton();
            this.txtComputerNameOrIP = new DevExpress.XtraEditors.TextEdit();
            this.lblSearchedAt = new DevExpress.XtraEditors.LabelControl();
            this.btnSearchComputers = new DevExpress.XtraEditors.SimpleButton();
            this.hlViewHiddenComputers = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hlViewProtectedByAnotherVSSComputers = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.unprotectedComputersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnprotectedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLaptop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWorkstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInformationalAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputerNameOrIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewHiddenComputers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewProtectedByAnotherVSSComputers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // unprotectedComputersBindingSource
            // 
            this.unprotectedComputersBindingSource.DataSource = typeof(Enterprise.Arsenal.Agent.AgentData);
            this.unprotectedComputersBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.unprotectedComputersBindingSource_ListChanged);
            // 
            // grdUnprotectedComputers
            // 
            resources.ApplyResources(this.grdUnprotectedComputers, "grdUnprotectedComputers");
            this.grdUnprotectedComputers.DataSource = this.unprotectedComputersBindingSource;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.EnabledAutoRepeat = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.grdUnprotectedComputers.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdUnprotectedComputers.MainView = this.gvComputers;
            this.grdUnprotectedComputers.Name = "grdUnprotectedComputers";
            this.grdUnprotectedComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.hlStatus,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemButtonEdit1,
            this.repositoryItemTextEdit3,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemLaptop,
            this.repositoryItemServer,
            this.repositoryItemWorkstation,
            this.repositoryItemAlert,
            this.repositoryItemInformationalAlert});
            this.grdUnprotectedComputers.UseEmbeddedNavigator = true;
            this.grdUnprotectedComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputers});
            this.grdUnprotectedComputers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdUnprotectedComputers_MouseDown);
            this.grdUnprotectedComputers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdUnprotectedComputers_MouseMove);
            // 
            // gvComputers
            // 
            this.gvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInstallNow,
            this.colInfo,
            this.colPolicyName,
            this.colAgentName,
            this.colAgentIP,
            this.colAgentStatusDescription,
            this.colNeedsReboot,
            this.colCreatedAt,
            this.colLoggedInUser,
            this.colAgentDomain,
            this.colAgentOS,
            this.colDeviceType,
            this.colNote});
            this.gvComputers.GridControl = this.grdUnprotectedComputers;
            this.gvComputers.Images = this.unprotectedComputersImageList;
            this.gvComputers.Name = "gvComputers";
            this.gvComputers.OptionsBehavior.Editable = false;
            this.gvComputers.OptionsFilter.AllowFilterEditor = false;
            this.gvComputers.OptionsFind.AllowFindPanel = false;
            this.gvComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvComputers.OptionsSelection.MultiSelect = true;
            this.gvComputers.OptionsSelection.UseIndicatorForSelection = false;
            this.gvComputers.OptionsView.ColumnAutoWidth = false;
            this.gvComputers.OptionsView.ShowIndicator = false;
            this.gvComputers.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvComputers_CustomDrawCell);
            this.gvComputers.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvComputers_CustomDrawGroupRow);
            this.gvComputers.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvComputers_CustomRowCellEdit);
            this.gvComputers.ColumnFilterChanged += new System.EventHandler(this.gvComputers_ColumnFilterChanged);
            this.gvComputers.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gvComputers_CustomColumnSort);
            this.gvComputers.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvComputers_CustomColumnDisplayText);
            this.gvComputers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvComputers_MouseUp);
            this.gvComputers.RowCountChanged += new System.EventHandler(this.gvComputers_RowCountChanged);
            // 
            // colInstallNow
            // 
            resources.ApplyResources(this.colInstallNow, "colInstallNow");
            this.colInstallNow.Name = "colInstallNow";
            this.colInstallNow.OptionsFilter.AllowFilter = false;
            // 
            // colInfo
            // 
            resources.ApplyResources(this.colInfo, "colInfo");
            this.colInfo.ColumnEdit = this.repositoryItemTextEdit3;
            this.colInfo.FieldName = "INFO_COLUMN";
            this.colInfo.MinWidth = 40;
            this.colInfo.Name = "colInfo";
            this.colInfo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInfo.OptionsColumn.AllowSize = false;
            this.colInfo.OptionsColumn.ReadOnly = true;
            this.colInfo.OptionsColumn.ShowCaption = false;
            this.colInfo.OptionsFilter.AllowAutoFilter = false;
            this.colInfo.OptionsFilter.AllowFilter = false;
            this.colInfo.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.colInfo.AppearanceCell.Options.UseTextOptions = true;
            this.colInfo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // colPolicyName
            // 
            resources.ApplyResources(this.colPolicyName, "colPolicyName");
            this.colPolicyName.FieldName = "POLICYNAME";
            this.colPolicyName.Name = "colPolicyName";
            this.colPolicyName.OptionsColumn.ReadOnly = true;
            // 
            // colAgentName
            // 
            resources.ApplyResources(this.colAgentName, "colAgentName");
            this.colAgentName.FieldName = "AGENTNAME";
            this.colAgentName.Name = "colAgentName";
            // 
            // colAgentIP
            // 
            resources.ApplyResources(this.colAgentIP, "colAgentIP");
            this.colAgentIP.FieldName = "AGENTIP";
            this.colAgentIP.Name = "colAgentIP";
            // 
            // colAgentStatusDescription
            // 
            this.colAgentStatusDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colAgentStatusDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colAgentStatusDescription, "colAgentStatusDescription");
            this.colAgentStatusDescription.FieldName = "AGENTSTATUSDESCRIPTION";
            this.colAgentStatusDescription.Name = "colAgentStatusDescription";
            this.colAgentStatusDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colAgentStatusDescription.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colNeedsReboot
            // 
            resources.ApplyResources(this.colNeedsReboot, "colNeedsReboot");
            this.colNeedsReboot.ColumnEdit = this.repositoryItemTextEdit1;
            this.colNeedsReboot.FieldName = "NEEDSREBOOT";
            this.colNeedsReboot.Name = "colNeedsReboot";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colCreatedAt
            // 
            resources.ApplyResources(this.colCreatedAt, "colCreatedAt");
            this.colCreatedAt.FieldName = "CREATEDAT";
            this.colCreatedAt.Name = "colCreatedAt";
            // 
            // colLoggedInUser
            // 
            resources.ApplyResources(this.colLoggedInUser, "colLoggedInUser");
            this.colLoggedInUser.FieldName = "LOGGEDINUSER";
            this.colLoggedInUser.Name = "colLoggedInUser";
            // 
            // colAgentDomain
            // 
            resources.ApplyResources(this.colAgentDomain, "colAgentDomain");
            this.colAgentDomain.FieldName = "AGENTDOMAIN";
            this.colAgentDomain.Name = "colAgentDomain";
            // 
            // colAgentOS
            // 
            resources.ApplyResources(this.colAgentOS, "colAgentOS");
            this.colAgentOS.FieldName = "AGENTOS";
            this.colAgentOS.Name = "colAgentOS";
            // 
            // colDeviceType
            // 
            this.colDeviceType.AppearanceCell.Options.UseTextOptions = true;
            this.colDeviceType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colDeviceType, "colDeviceType");
            this.colDeviceType.FieldName = "DEVICETYPE";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colNote
            // 
            resources.ApplyResources(this.colNote, "colNote");
            this.colNote.FieldName = "NOTE";
            this.colNote.Name = "colNote";
            // 
            // unprotectedComputersImageList
            // 
            this.unprotectedComputersImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("unprotectedComputersImageList.ImageStream")));
            this.unprotectedComputersImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.unprotectedComputersImageList.Images.SetKeyName(0, "Information16.png");
            // 
            // hlStatus
            // 
            resources.ApplyResources(this.hlStatus, "hlStatus");
            this.hlStatus.Name = "hlStatus";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemLaptop
            // 
            resources.ApplyResources(this.repositoryItemLaptop, "repositoryItemLaptop");
            this.repositoryItemLaptop.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemLaptop.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemLaptop.Name = "repositoryItemLaptop";
            this.repositoryItemLaptop.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureChecked")));
            this.repositoryItemLaptop.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureGrayed")));
            this.repositoryItemLaptop.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemLaptop.PictureUnchecked")));
            this.repositoryItemLaptop.ReadOnly = true;
            // 
            // repositoryItemServer
            // 
            resources.ApplyResources(this.repositoryItemServer, "repositoryItemServer");
            this.repositoryItemServer.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemServer.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemServer.Name = "repositoryItemServer";
            this.repositoryItemServer.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureChecked")));
            this.repositoryItemServer.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureGrayed")));
            this.repositoryItemServer.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemServer.PictureUnchecked")));
            this.repositoryItemServer.ReadOnly = true;
            // 
            // repositoryItemWorkstation
            // 
            resources.ApplyResources(this.repositoryItemWorkstation, "repositoryItemWorkstation");
            this.repositoryItemWorkstation.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemWorkstation.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemWorkstation.Name = "repositoryItemWorkstation";
            this.repositoryItemWorkstation.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureChecked")));
            this.repositoryItemWorkstation.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureGrayed")));
            this.repositoryItemWorkstation.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemWorkstation.PictureUnchecked")));
            this.repositoryItemWorkstation.ReadOnly = true;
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl3.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl3.Name = "labelControl3";
            // 
            // btnInstallByNameOrIP
            // 
            resources.ApplyResources(this.btnInstallByNameOrIP, "btnInstallByNameOrIP");
            this.btnInstallByNameOrIP.Name = "btnInstallByNameOrIP";
            this.btnInstallByNameOrIP.Click += new System.EventHandler(this.btnInstallByNameOrIP_Click);
            // 
            // txtComputerNameOrIP
            // 
            resources.ApplyResources(this.txtComputerNameOrIP, "txtComputerNameOrIP");
            this.txtComputerNameOrIP.Name = "txtComputerNameOrIP";
            this.txtComputerNameOrIP.EditValueChanged += new System.EventHandler(this.txtComputerNameOrIP_EditValueChanged);
            this.txtComputerNameOrIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComputerNameOrIP_KeyDown);
            // 
            // lblSearchedAt
            // 
            resources.ApplyResources(this.lblSearchedAt, "lblSearchedAt");
            this.lblSearchedAt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSearchedAt.Name = "lblSearchedAt";
            // 
            // btnSearchComputers
            // 
            resources.ApplyResources(this.btnSearchComputers, "btnSearchComputers");
            this.btnSearchComputers.Name = "btnSearchComputers";
            this.btnSearchComputers.Click += new System.EventHandler(this.btnSearchComputers_Click);
            // 
            // hlViewHiddenComputers
            // 
            resources.ApplyResources(this.hlViewHiddenComputers, "hlViewHiddenComputers");
            this.hlViewHiddenComputers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlViewHiddenComputers.Name = "hlViewHiddenComputers";
            this.hlViewHiddenComputers.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlViewHiddenComputers.Properties.Appearance.BackColor")));
            this.hlViewHiddenComputers.Properties.Appearance.Options.UseBackColor = true;
            this.hlViewHiddenComputers.Properties.Appearance.Options.UseTextOptions = true;
            this.hlViewHiddenComputers.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hlViewHiddenComputers.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.hlViewHiddenComputers.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hlViewHiddenComputers.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlViewHiddenComputers.Properties.Mask.EditMask = resources.GetString("hlViewHiddenComputers.Properties.Mask.EditMask");
            this.hlViewHiddenComputers.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlViewHiddenComputers.Properties.Mask.IgnoreMaskBlank")));
            this.hlViewHiddenComputers.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlViewHiddenComputers.Properties.Mask.SaveLiteral")));
            this.hlViewHiddenComputers.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlViewHiddenComputers.Properties.Mask.ShowPlaceHolders")));
            this.hlViewHiddenComputers.Properties.NullValuePrompt = resources.GetString("hlViewHiddenComputers.Properties.NullValuePrompt");
            this.hlViewHiddenComputers.Properties.ReadOnly = true;
            this.hlViewHiddenComputers.Properties.UseParentBackground = true;
            this.hlViewHiddenComputers.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlViewHiddenComputers_OpenLink);
            // 
            // hlViewProtectedByAnotherVSSComputers
            // 
            resources.ApplyResources(this.hlViewProtectedByAnotherVSSComputers, "hlViewProtectedByAnotherVSSComputers");
            this.hlViewProtectedByAnotherVSSComputers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlViewProtectedByAnotherVSSComputers.Name = "hlViewProtectedByAnotherVSSComputers";
            this.hlViewProtectedByAnotherVSSComputers.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlViewProtectedByAnotherVSSComputers.Properties.Appearance.BackColor")));
            this.hlViewProtectedByAnotherVSSComputers.Properties.Appearance.Options.UseBackColor = true;
            this.hlViewProtectedByAnotherVSSComputers.Properties.Appearance.Options.UseTextOptions = true;
            this.hlViewProtectedByAnotherVSSComputers.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.hlViewProtectedByAnotherVSSComputers.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.hlViewProtectedByAnotherVSSComputers.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.hlViewProtectedByAnotherVSSComputers.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlViewProtectedByAnotherVSSComputers.Properties.Mask.EditMask = resources.GetString("hlViewProtectedByAnotherVSSComputers.Properties.Mask.EditMask");
            this.hlViewProtectedByAnotherVSSComputers.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlViewProtectedByAnotherVSSComputers.Properties.Mask.IgnoreMaskBlank")));
            this.hlViewProtectedByAnotherVSSComputers.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlViewProtectedByAnotherVSSComputers.Properties.Mask.SaveLiteral")));
            this.hlViewProtectedByAnotherVSSComputers.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlViewProtectedByAnotherVSSComputers.Properties.Mask.ShowPlaceHolders")));
            this.hlViewProtectedByAnotherVSSComputers.Properties.NullValuePrompt = resources.GetString("hlViewProtectedByAnotherVSSComputers.Properties.NullValuePrompt");
            this.hlViewProtectedByAnotherVSSComputers.Properties.ReadOnly = true;
            this.hlViewProtectedByAnotherVSSComputers.Properties.UseParentBackground = true;
            this.hlViewProtectedByAnotherVSSComputers.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlViewProtectedByOtherComputers_OpenLink);
            // 
            // UnprotectedComputersTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hlViewProtectedByAnotherVSSComputers);
            this.Controls.Add(this.hlViewHiddenComputers);
            this.Controls.Add(this.grdUnprotectedComputers);
            this.Controls.Add(this.btnSearchComputers);
            this.Controls.Add(this.lblSearchedAt);
            this.Controls.Add(this.btnInstallByNameOrIP);
            this.Controls.Add(this.txtComputerNameOrIP);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Name = "UnprotectedComputersTab";
            ((System.ComponentModel.ISupportInitialize)(this.unprotectedComputersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnprotectedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLaptop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWorkstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInformationalAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComputerNameOrIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewHiddenComputers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewProtectedByAnotherVSSComputers.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Grid control whose main view is gvComputers and whose data comes from
        /// unprotectedComputersBindingSource.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdUnprotectedComputers;
        /// <summary>
        /// View holding all row logic: selection, group rows, custom drawing, editors and the mouse
        /// handlers.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputers;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnInstallByNameOrIP;
        private DevExpress.XtraEditors.TextEdit txtComputerNameOrIP;
        /// <summary>
        /// Sits between the grid and the List&lt;AgentData&gt; built by
        /// InitializeUnprotectedComputersGridData; its ListChanged event refreshes the navigator
        /// text.
        /// </summary>
        private System.Windows.Forms.BindingSource unprotectedComputersBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDomain;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentIP;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentOS;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceType;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        /// <summary>
        /// Hyperlink editor assigned to status cells whose status has a click action in
        /// gvComputers_MouseUp.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit hlStatus;
        /// <summary>
        /// Text is set only by OnServiceStatusChanged: searching, last run time, or never run.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblSearchedAt;
        /// <summary>
        /// Disabled while discovery is InProgress; its click starts a new search through SALC.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSearchComputers;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyName;
        private DevExpress.XtraGrid.Columns.GridColumn colLoggedInUser;
        private DevExpress.XtraGrid.Columns.GridColumn colNeedsReboot;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentStatusDescription;
        /// <summary>
        /// Visible only while hidden records exist under the current filter; its caption carries
        /// their count.
        /// </summary>
        private DevExpress.XtraEditors.HyperLinkEdit hlViewHiddenComputers;
        private DevExpress.XtraGrid.Columns.GridColumn colInstallNow;
        /// <summary>
        /// Shared button editor reconfigured in gvComputers_CustomRowCellEdit for each installable
        /// row in the install-now column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// Info column bound to INFO_COLUMN, with custom sort and per-row editors chosen from
        /// alerts, VM role and computer type.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colInfo;
        /// <summary>
        /// Default info-column editor, also assigned to HyperV_VM rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemLaptop;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemServer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemWorkstation;
        private System.Windows.Forms.ImageList unprotectedComputersImageList;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemAlert;
        /// <summary>
        /// Placed by UpdateAndPositionHyperlinks relative to hlViewHiddenComputers whenever both
        /// links may show.
        /// </summary>
        private DevExpress.XtraEditors.HyperLinkEdit hlViewProtectedByAnotherVSSComputers;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemInformationalAlert;
    }
}
