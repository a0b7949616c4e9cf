/*
 * Shows, in a DevExpress grid, the unprotected computers that the site access layer client lists
 * for display. The list is narrowed to entries that are not hidden and have AGENTSKU 435, and,
 * when one policy is chosen, to that policy. LoadControl must run after SALC is set: it restores
 * the grid layout, subscribes to AgentsChanged and binds a filtered list copy. Later change events
 * are marshalled to the UI thread and patch that list entry by entry. Right clicks rebuild the
 * context menu for the current selection, left clicks on status or host cells start protection or
 * the installer dialog, and selected rows feed hiding, pinging, rescans, note edits and
 * drag-and-drop.
 */
namespace Enterprise.Console.ConsoleTab.UnprotectedComputers
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Console.Helpers;
    using Enterprise.Console.UI;
    using Enterprise.Console.UI.AgentGrid;
    using Enterprise.Console.UI.Dialogs;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonUI.Dialogs;
    using ZENVIVIO.Business.CommonUI.Help;
    using ZENVIVIO.Business.CommonUI.Tools;
    using ZENVIVIO.Foundation;
    #endregion
    
    /// <summary>
    /// The console tab control for unprotected VMs.
    /// </summary>
    public class UnprotectedVMsTab : XtraUserControl, IConsoleTabPage
    {
        /// <summary>
        /// Signature passed to Invoke so that the grid patch runs on the UI thread with the same
        /// change arguments.
        /// </summary>
        private delegate void UpdateUnprotectedComputersGridDelegate(AgentsChangedEventArgs e);
    
        #region Fields
        /// <summary>
        /// Hit position of a plain left press on a data row, set by grdUnprotectedVMs_MouseDown and
        /// read by grdUnprotectedVMs_MouseMove to decide when a drag starts; null means no drag is
        /// pending.
        /// </summary>
        private GridHitInfo _downHitInfo = null;
        #endregion
    
        #region Properties
        /// <summary>
        /// Set by LoadControl to the single chosen policy, or null when zero or several policies
        /// are passed; null or empty removes the policy filter from every query in this tab.
        /// </summary>
        public string PolicyGuid { get; set; }

        /// <summary>
        /// Context menu shown on right click; gvVMs_MouseUp shows only items in the Print, Refresh
        /// and UnprotectedComputers categories and skips the menu entirely when this is null.
        /// </summary>
        public DevExpress.XtraBars.PopupMenu PopupGrid { get; set; }

        /// <summary>
        /// Client that supplies all agent, policy and license data and takes saves and queued
        /// commands; it must be set before LoadControl, and most handlers use it without a null
        /// check.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        public PolicyXmlData CurrentPolicy { get; set; }

        /// <summary>
        /// Lock object guarding _computerToFocusGuid for ComputerToFocusGuid.
        /// </summary>
        private object _syncRoot = new object();
        /// <summary>
        /// Empty means no row is waiting to be focused.
        /// </summary>
        private string _computerToFocusGuid = string.Empty;

        /// <summary>
        /// GUID of the computer to focus after data updated.
        /// </summary>
        private string ComputerToFocusGuid
        {
            // HideComputer stores the GUID of the row to focus here, and the next
            // UpdateUnprotectedComputersGridData run focuses that row and resets this to empty;
            // reads and writes both take the lock.
            get
            {
                string val;
                lock (_syncRoot)
                {
                    val = _computerToFocusGuid;
                }
                return val;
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
        /// Always the unprotected computers help topic, whatever the tab's state.
        /// </summary>
        public ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_CONSOLE_UNPROTECTED_COMPUTERS; }
        }
        #endregion
    
        #region Public Methods
        /// <summary>
        /// Builds the designer controls and fills the parent; no data is bound until LoadControl
        /// runs.
        /// </summary>
        public UnprotectedVMsTab()
        {
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Fill;
        }
    
        /// <summary>
        /// Detaches the change handler at finalization, as Dispose does on explicit disposal.
        /// </summary>
        ~UnprotectedVMsTab()
        {
            if (SALC != null)
                SALC.AgentsChanged -= OnComputersChanged;
        }
    
        /// <summary>
        /// Runs on whichever thread raises AgentsChanged; Invoke blocks that thread until the grid
        /// patch finishes on the UI thread. Events raised before the window handle exists are
        /// dropped.
        /// </summary>
        private void OnComputersChanged(object sender, AgentsChangedEventArgs e)
        {
            if (IsHandleCreated)
                Invoke(new UpdateUnprotectedComputersGridDelegate(UpdateUnprotectedComputersGridData), new object[] {e});
        }
    
        /// <summary>
        /// Patches the bound list in place instead of rebuilding it, one changed GUID at a time. A
        /// shown, non-hidden agent that passes the SKU or VM role test replaces its entry or is
        /// appended when it matches the policy filter, and is removed when it doesn't. A GUID no
        /// longer shown is removed. Example: with PolicyGuid P, an agent moved from P to Q
        /// disappears and one moved from Q to P appears. Errors are logged and bindings are still
        /// reset.
        /// </summary>
        private void UpdateUnprotectedComputersGridData(AgentsChangedEventArgs e)
        {
            try
            {
                SuspendLayout();
    
                // The cast needs the List bound by InitializeUnprotectedComputersGridData; before
                // that the DataSource holds only the designer's type, and the cast throws into the
                // catch below.
                var unprotectedComputersList = (List<AgentData>) unprotectedComputersBindingSource.DataSource;
    
                foreach (var agentGuid in e.ChangedAgentGuids)
                {
                    // Null when the agent has no row in the grid yet.
                    var unprotectedComputerData = unprotectedComputersList.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();
    
                    // Membership test against the client's shown dictionary, ignoring entries
                    // flagged HIDDEN.
                    if (SALC.UnprotectedComputersShownOnUI.Any(a => !a.Value.HIDDEN && a.Key == agentGuid))
                    {
                        // Found an unprotected computer.
                        var changedAgent = SALC.Agents[agentGuid];

                        // Kept when AGENTSKU is 435 or the role is HyperV_VM; any other shown
                        // agent leaves the list untouched for this GUID.
                        if (changedAgent.AGENTSKU == 435 || changedAgent.VMROLE == (int)VMRoleEnum.HyperV_VM)
                        {
                            // With no policy filter, or the same policy, an existing entry is
                            // replaced at its index so its position is kept; otherwise the record
                            // is appended.
                            if (string.IsNullOrEmpty(PolicyGuid) || changedAgent.POLICYGUID == PolicyGuid)
                            {
                                if (unprotectedComputerData != null)
                                    unprotectedComputersList[unprotectedComputersList.IndexOf(unprotectedComputerData)] = changedAgent;
                                else
                                    unprotectedComputersBindingSource.Add(changedAgent);
                            }
                            else
                            {
                                // Policies do not match, remove
                                if (unprotectedComputerData != null)
                                    unprotectedComputersBindingSource.Remove(unprotectedComputerData);
                            }
                        }
                    }
                    else
                    {
                        // Not an unprotected computer: and if this device is in the cached list 
                        // unprotectedComputers then we need to get it off the screen.
                        unprotectedComputersBindingSource.Remove(unprotectedComputerData);
                    }
    
                }
    
               // Recomputed over the whole shown dictionary, not only the changed GUIDs; the call
               // also rewrites the link's caption.
               hlViewHiddenComputers.Visible = IsHiddenComputersLinkShown(SALC.UnprotectedComputersShownOnUI.Values);
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Failed to update unprotected computers grid data.");
            }
            finally
            {
                // Layout is resumed even after an error, so a failed patch leaves the control able
                // to lay out again.
                ResumeLayout();
    
                // ResetBindings(false) signals that items changed but the schema did not, so the
                // grid redraws entries replaced by index, which the list itself does not announce.
                unprotectedComputersBindingSource.ResetBindings(false);
            }
    
            // Runs after the bindings are reset so LocateByValue can find the newly bound row;
            // clearing the GUID makes each focus request apply once.
            if (!string.IsNullOrEmpty(ComputerToFocusGuid))
            {
                FocusComputerRowByGUID(ComputerToFocusGuid);
                ComputerToFocusGuid = string.Empty;
            }
        }
    
        /// <summary>
        /// Counts hidden entries with AGENTSKU 435, narrowed to PolicyGuid when set, writes a
        /// caption with that count into the link and returns whether the count is above zero.
        /// Example: two hidden entries give the plural format filled with 2 and true; none gives
        /// the plural format with 0 and false.
        /// </summary>
        private bool IsHiddenComputersLinkShown(Dictionary<string, AgentData>.ValueCollection unprotectedComputers)
        {
            int hiddenComputersCount = 0;
            if (string.IsNullOrEmpty(PolicyGuid))
                hiddenComputersCount = unprotectedComputers.Where(a => a.HIDDEN && a.AGENTSKU == 435).Count();
            else
                hiddenComputersCount = unprotectedComputers.Where(a => a.HIDDEN && a.POLICYGUID == PolicyGuid && a.AGENTSKU == 435).Count();
            // Exactly one hidden entry picks the singular resource; zero and every larger count
            // pick the plural one.
            hlViewHiddenComputers.Text = string.Format(hiddenComputersCount == 1 ? StringResources.ViewHiddenComputer : StringResources.ViewHiddenComputers, hiddenComputersCount);
            return hiddenComputersCount > 0;
        }
    
        /// <summary>
        /// Rebinds the grid to a new List holding the shown, non-hidden entries with AGENTSKU 435,
        /// filtered by PolicyGuid when set. The list is a copy made by ToList, so after this it
        /// follows the client only through UpdateUnprotectedComputersGridData.
        /// </summary>
        private void InitializeUnprotectedComputersGridData()
        {
            try
            {
                SuspendLayout();
                unprotectedComputersBindingSource.DataSource = null;
                if (string.IsNullOrEmpty(PolicyGuid))
                    unprotectedComputersBindingSource.DataSource = SALC.UnprotectedComputersShownOnUI.Values.Where(a => !a.HIDDEN && a.AGENTSKU == 435).ToList();
                else
                    unprotectedComputersBindingSource.DataSource = SALC.UnprotectedComputersShownOnUI.Values.Where(a => !a.HIDDEN && a.POLICYGUID == PolicyGuid && a.AGENTSKU == 435).ToList();
                // Same link refresh as after a patch, so the caption and visibility match the
                // freshly bound list.
                hlViewHiddenComputers.Visible = IsHiddenComputersLinkShown(SALC.UnprotectedComputersShownOnUI.Values);
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Failed to initialize unprotected computers grid data.");
            }
            finally
            {
                ResumeLayout();
            }
        }
    
        /// <summary>
        /// Entry point for the tab: a list with exactly one GUID sets that policy filter, while an
        /// empty or longer list means all policies. Failures, including a null SALC or a null list,
        /// are only written to the debug log.
        /// </summary>
        public void LoadControl(List<string> policyGuids)
        {
            try
            {
                PolicyGuid = policyGuids.Count == 1 ? policyGuids[0] : null;
                // Applies the saved grid layout named here through DevExpressHelper before any
                // data is bound.
                DevExpressHelper.InitializeGrid(gvVMs, "UnprotectedVMsGridLayout.xml"); 
                // Any earlier subscription is removed first, so repeated calls keep a single
                // subscription. The subscription is made before the first load, so
                // a change raised during the load is still delivered.
                SALC.AgentsChanged -= OnComputersChanged;
                SALC.AgentsChanged += OnComputersChanged;
                InitializeUnprotectedComputersGridData();
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Debug("Exception occured in UnprotectedComputersTab.LoadControl " + ex.ToString());
            }
        }
    
        /// <summary>
        /// Does nothing while the client is disconnected. A right click rebuilds the popup menu for
        /// the current selection; a left click on a data cell acts on the clicked row's status or
        /// role column.
        /// </summary>
        private void gvVMs_MouseUp(object sender, MouseEventArgs e)
        {
            if (!SALC.IsConnected)
                return;
    
            if (e.Button == MouseButtons.Right && PopupGrid != null)
            {
                // Single selection gates the items that work on one row only.
                bool singleRowSelected = gvVMs.SelectedRowsCount == 1;
                // Focus on a group row hides the row-specific items below.
                bool rowExist = !gvVMs.IsGroupRow(gvVMs.FocusedRowHandle);
    
                //Determine user policy rights.
                var policyRightsSelected = false;
                // Ends true only when every selected data row with a policy GUID has ReadWrite
                // access; the first other level stops the scan with false. Rows without a policy
                // GUID are skipped, so a selection made only of such rows leaves it false.
                foreach (var i in gvVMs.GetSelectedRows())
                {
                    if (gvVMs.IsGroupRow(i))
                        continue;
    
                    var policyGuid = (string) gvVMs.GetRowCellValue(i, "POLICYGUID");
                    if (policyGuid != null)
                    {
                        policyRightsSelected = SALC.AccessControlList.GetPolicyAccess(policyGuid) == AccessLevelEnum.ReadWrite;
                        if (!policyRightsSelected)
                            break;
                    }
                }
    
                // The handlers attached below are added on every right click and removed again in
                // PopupGrid_CloseUp, so the menu items call into this tab only while this popup is
                // open.
                PopupGrid.CloseUp += PopupGrid_CloseUp;
                foreach (BarItemLink link in PopupGrid.ItemLinks)
                {
                    // Items outside these three categories are hidden for this tab.
                    if (link.Item.Category.Name == "Print" || link.Item.Category.Name == "Refresh" || link.Item.Category.Name == "UnprotectedComputers")
                    {
                        link.Visible = true;
    
                        // Visibility follows the row and rights checks above, while enabling
                        // follows the client's NotJunkLicense or NotLockedDown license flags.
                        switch (link.Item.Name)
                        {
                            case "barRefresh":
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += RefreshClick;
                                break;
    
                            case "barPrint":
                                link.Item.ItemClick += Print;
                                link.Item.Enabled = SALC.VssLicense.NotJunkLicense;
                                break;
    
                            case "barEditNote":
                                // Shown only on a data row with ReadWrite rights, and enabled only
                                // for a single selection because EditNote works on the focused
                                // row.
                                link.Item.Visibility = rowExist && policyRightsSelected ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = singleRowSelected && SALC.VssLicense.NotJunkLicense;
                                link.Item.ItemClick += EditNote;
                                break;
    
                            case "barDeploy":
                                link.Item.Visibility = rowExist ? BarItemVisibility.Always : BarItemVisibility.Never;
                                // The shared deploy item gets the VM-specific caption each time
                                // this menu opens.
                                link.Item.Caption = StringResources.UnprotectedVMsTab_ProtectVMs;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += Deploy;
                                break;
    
                            case "barReScanSelected":
                                link.Item.Visibility = rowExist ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += ReScan;
                                break;
    
                            case "barAddToDeploymentScope":
                                // Hidden with no handler attached; PopupGrid_CloseUp still tries
                                // to detach one, which has no effect.
                                link.Item.Visibility = BarItemVisibility.Never;
                                break;
    
                            case "barPingComputer":
                                link.Item.Visibility = rowExist ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += PingComputer;
                                break;
    
                            case "barIssueRemoteRestart":
                                link.Item.Visibility = BarItemVisibility.Never;
                                break;
                            case "barHideComputer":
                                link.Item.Visibility = rowExist && policyRightsSelected ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += HideComputer;
                                break;
                            case "barRemoveHyperVAgentFromCatalog":
                                // Needs exactly one selected row because
                                // RemoveHyperVAgentFromCatalog reads only the first selected row.
                                link.Item.Visibility = singleRowSelected && rowExist && policyRightsSelected ? BarItemVisibility.Always : BarItemVisibility.Never;
                                link.Item.Enabled = SALC.VssLicense.NotLockedDown;
                                link.Item.ItemClick += RemoveHyperVAgentFromCatalog;
                                break;
                            case "barRemoveComputer":
                                link.Item.Visibility = BarItemVisibility.Never;
                                break;
                        }
                    }
                    else
                    {
                        link.Visible = false;
                    }
                }
    
                // Shown at the screen cursor position rather than at the event's grid-relative
                // point.
                PopupGrid.ShowPopup(Control.MousePosition);
            }
    
            //a left click on the status link protects the VMs; on the H of a HyperV host it displays the installer screen
            if(e.Button == MouseButtons.Left)
            {
                // Hit test in grid coordinates; group rows and their expand buttons are ignored.
                var hitInfo = gvVMs.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (hitInfo.InRowCell && hitInfo.HitTest != GridHitTest.RowGroupButton && !gvVMs.IsGroupRow(hitInfo.RowHandle))
                {
                    // Rows are bound AgentData objects, so GetRow returns the record itself.
                    var selectedAgent = gvVMs.GetRow(hitInfo.RowHandle) as AgentData;

                    //did we select the "Install Now/Configuring" text?
                    if (hitInfo.Column == colAgentStatusDescription)
                    {
                        // Only the NotInstalled status starts protection; ProtectVMs then acts on
                        // every selected row, not just the clicked one.
                        if (selectedAgent.AGENTSTATUSENUM == AgentStatusEnum.NotInstalled)
                        {
                            ProtectVMs();
                        }
                    }
                    //did we click the H under the Host column?
                    else if(hitInfo.Column == colHostOrVM && selectedAgent.VMROLE == (int)VMRoleEnum.HyperV_Host)
                    {
                        // Opens the installer package dialog with the client only; the clicked
                        // row's data isn't passed.
                        HyperVInstallerDialog.CreateStandAloneHyperVMSIPackage(SALC);
                    }
                    
                    
                }
            }
         
        }
        #endregion
    
        #region PopupMenu
        /// <summary>
        /// Removes the handlers attached in gvVMs_MouseUp, including this one, so the next right
        /// click starts with none from this tab. Removing a delegate that was never attached has no
        /// effect, so items hidden for this tab can stay in the list.
        /// </summary>
        void PopupGrid_CloseUp(object sender, EventArgs e)
        {
            PopupGrid.CloseUp -= PopupGrid_CloseUp;
            foreach (BarItemLink link in PopupGrid.ItemLinks)
            {
                switch (link.Item.Name)
                {
                    case "barRefresh":
                        link.Item.ItemClick -= RefreshClick;
                        break;
    
                    case "barPrint":
                        link.Item.ItemClick -= Print;
                        break;
    
                    case "barEditNote":
                        link.Item.ItemClick -= EditNote;
                        break;
    
                    case "barDeploy":
                        link.Item.ItemClick -= Deploy;
                        break;

                    case "barReScanSelected":
                        link.Item.ItemClick -= ReScan;
                        break;
    
                    case "barAddToDeploymentScope":
                        link.Item.ItemClick -= AddToDeploymentScope;
                        break;
    
                    case "barPingComputer":
                        link.Item.ItemClick -= PingComputer;
                        break;
    
                    case "barIssueRemoteRestart":
                        link.Item.ItemClick -= IssueRestartCommand;
                        break;
    
                    case "barHideComputer":
                        link.Item.ItemClick -= HideComputer;
                        break;

                    case "barRemoveHyperVAgentFromCatalog":
                        link.Item.ItemClick -= RemoveHyperVAgentFromCatalog;
                        break;
                }
            }
        }
    
        /// <summary>
        /// Hide computers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HideComputer(object sender, ItemClickEventArgs e)
        {
            // Chooses the row to focus after the refresh: the row just above the first selected
            // one, or the row just below the last selected one when the first is row 0. Example:
            // rows 0 and 1 of 5 selected give -1, then 2, and row 2's GUID is stored. Each
            // selected data row is then flagged HIDDEN and saved; the stored GUID is used by the
            // next UpdateUnprotectedComputersGridData run.
            try
            {
                int[] selectedRows = gvVMs.GetSelectedRows();
                if (selectedRows.Length > 0)
                {
                    if (SALC.IsConnected)
                    {
                        int computerToSelectAfterHidden = selectedRows[0] - 1;
                        if (computerToSelectAfterHidden < 0)
                            computerToSelectAfterHidden = selectedRows.Last() + 1;
                        // A target past the last row, or on a group row, stores no focus request.
                        if (computerToSelectAfterHidden < gvVMs.RowCount && !gvVMs.IsGroupRow(computerToSelectAfterHidden))
                            ComputerToFocusGuid = ((AgentData)gvVMs.GetRow(computerToSelectAfterHidden)).AGENTGUID;
                        foreach (int i in selectedRows)
                        {
                            if (gvVMs.IsGroupRow(i))
                                continue;
    
                            AgentData data = (AgentData)gvVMs.GetRow(i);
                            // Sets the flag on the bound object itself, then persists that object
                            // through the client.
                            data.HIDDEN = true;
                            SALC.SaveAgent(data);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Unable to hide selected computers.");
            }
        }

        private void RemoveHyperVAgentFromCatalog(object sender, ItemClickEventArgs e)
        {
            // Uses the FOREIGNPARENTAGENTGUID of the first selected row only, which the menu shows
            // just for a single selection, and passes it with the client to the removal dialog.
            string fpGuid = (string)gvVMs.GetRowCellValue(gvVMs.GetSelectedRows().FirstOrDefault(), "FOREIGNPARENTAGENTGUID");
            using (var dialog = new Enterprise.Console.UI.Dialogs.RemoveHyperVAgentDialog(SALC, fpGuid))
            {
                dialog.ShowDialog();
            }
        }
    
        /// <summary>
        /// Ping Computer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PingComputer(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Works on the focused row, not the selection, and hands its name and IP to the
                // ping routine of UnprotectedComputersTab.
                int focusedRowHandle = gvVMs.FocusedRowHandle;
                string computerName = (string)gvVMs.GetRowCellValue(focusedRowHandle, "AGENTNAME");
                string ipAddress = (string)gvVMs.GetRowCellValue(focusedRowHandle, "AGENTIP");
    
                UnprotectedComputersTab.PingMachineOrVM(this, computerName, ipAddress);
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Unable to ping selected computer.");
            }
        }
    
        /// <summary>
        /// Issue Zenvivio agent restart.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void IssueRestartCommand(object sender, ItemClickEventArgs e)
        {
            // Gathers the agents of the selected data rows from the client's table, queues one
            // Reinitialize command for all their GUIDs, shows a brief notification and logs each
            // agent.
            var agents = new List<AgentData>();
            var rows = gvVMs.GetSelectedRows();
            foreach (var i in rows)
            {
                if (gvVMs.IsGroupRow(i))
                    continue;
    
                var agentGuid = (string)gvVMs.GetRowCellValue(i, "AGENTGUID");
                agents.Add(SALC.Agents[agentGuid]);
            }
    
            var agentGuids = agents.Select(a => a.AGENTGUID).ToList();
            // Exactly one agent names it in the message; any other count uses the multi-computer
            // text.
            var message = agentGuids.Count == 1 ? string.Format(StringResources.AgentsControl_RebootRequested, agents.First().AGENTNAME) : StringResources.AgentsControl_RebootRequestedMultipleComputers;
            SALC.QueueAgentCommand(DeferredWorkItemTypeEnum.Reinitialize, string.Empty, true, agentGuids);
    
            using (var notificationControl = new NotificationControl(AlertFormLocation.BottomRight, 2000))
            {
                notificationControl.Show(this, string.Empty, message);
            }
            foreach (var agent in agents)
                Enterprise.Logging.Logger.Instance.Verbose("Machine {0} got request to reboot.", agent.AGENTNAME);
        }


        #endregion
    
        #region Refresh (View) context menu
        /// <summary>
        /// Refreshes the view with updated information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshClick(object sender, ItemClickEventArgs e)
        {
           // Shows a wait cursor while the client polls the site; the grid itself isn't touched
           // here.
           using (new WaitCursorChanger(this))
            {
                SALC.WakeupAndPollSite();
            }
        }
        #endregion
    
        #region Print context menu
        /// <summary>
        /// Prints a view of the computer list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Print(object sender, ItemClickEventArgs e)
        {
            // Above 1850 rows the user must accept a warning before the preview opens; 1850 rows
            // or fewer open the preview directly.
            if (grdUnprotectedVMs.MainView.RowCount > 1850)
            {
                if (XtraMessageBox.Show(this, StringResources.PrintAlert, StringResources.AlertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    grdUnprotectedVMs.ShowPrintPreview();
                }
            }
            else
            {
                grdUnprotectedVMs.ShowPrintPreview();
            }
        }
        #endregion
    
        #region Edit Note context menu
        /// <summary>
        /// Edits the note attached to a computer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EditNote(object sender, ItemClickEventArgs e)
        {
            // Works on the focused row, passing a null note to the dialog as empty text. On OK the
            // note is written into the focused row through the grid and the client's record for
            // that GUID is saved; cancel changes nothing.
            using (new WaitCursorChanger(this))
            using (var dialog = new EditAgentNote())
            {
                    string agentGuid = (string)gvVMs.GetFocusedRowCellValue("AGENTGUID");
                    dialog.AgentName = (string)gvVMs.GetFocusedRowCellValue("AGENTNAME");
                    dialog.Note = gvVMs.GetFocusedRowCellValue("NOTE") as string ?? string.Empty;
    
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        gvVMs.SetFocusedRowCellValue("NOTE", dialog.Note);
                        SALC.SaveAgent(SALC.Agents[agentGuid]);
                    }
                
            }
        }
        #endregion
    
        #region Add to deployment scope context menu
        /// <summary>
        /// Adds a list of computers to a policy which deploys to a list of computers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddToDeploymentScope(object sender, ItemClickEventArgs e)
        {
            // For each selected row, finds the policy whose GUID equals the row's POLICYGUID, adds
            // the row's agent name as a machine-list scope and saves that policy, so several rows
            // of one policy save it once per row.
            using (new WaitCursorChanger(this))
            {
                var selectedRows = gvVMs.GetSelectedRows();
                if (selectedRows.Length > 0)
                {
                    foreach (int i in selectedRows)
                    {
                        var policyGuid = (string) gvVMs.GetRowCellValue(i, "POLICYGUID");
                        var policy = SALC.Policies.Values.Where(p => p.GUID == policyGuid).FirstOrDefault();
    
                        string computerName = (string)gvVMs.GetRowCellValue(i, "AGENTNAME");
                        policy.DeploymentSettings.Scopes.AddMachineListScope(computerName);
                        SALC.SavePolicy(policy);
                    }
                }
            }
        }
        #endregion
    
        #region Event Handlers
        /// <summary>
        /// Group rows of the device type column show the caption and the enum's description instead
        /// of the raw value; other groupings keep their default text.
        /// </summary>
        private void gvVMs_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var view = sender as GridView;
            var rowInfo = e.Info as GridGroupRowInfo;
            if (rowInfo.Column == colDeviceType)
            {
                var deviceType = (AgentDeviceTypeEnum) view.GetGroupRowValue(e.RowHandle, rowInfo.Column);
                rowInfo.GroupText = string.Format("{0}: {1}", rowInfo.Column.Caption, Enterprise.Arsenal.Utility.GetEnumDescription(deviceType));
            }
        }
    
        /// <summary>
        /// Changes display text only: device type becomes its enum description, dates go through
        /// GetLocalDateOrNever, reboot flags become a centered X or nothing, and two status texts
        /// get VM-specific captions. Null cells keep the default drawing.
        /// </summary>
        private void gvVMs_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue == null)
                return;
    
            if (e.Column == colDeviceType)
            {
                e.DisplayText = Arsenal.Utility.GetEnumDescription((AgentDeviceTypeEnum)e.CellValue);
            }
            else if (e.Column == colCreatedAt)
            {
                e.DisplayText = Arsenal.Utility.GetLocalDateOrNever((DateTime)e.CellValue);
            }
            else if (e.Column == colNeedsReboot)
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                if ((bool)e.CellValue)
                {
                    e.DisplayText = "X";
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }
            else if (e.Column == colAgentStatusDescription)
            {
                // Compared with resource strings, so any other status text is shown unchanged.
                if ((string)e.CellValue == StringResources.RES_InstallAgentNow)
                {
                    e.DisplayText = StringResources.RES_ProtectVMNow;
                }
                else if ((string)e.CellValue == AgentStatusEnum.Configuring.Description())
                {
                    e.DisplayText = StringResources.UnprotectedVMsTab_ConfiguringAgent;
                }
            }
        }
    
        /// <summary>
        /// Chooses the in-cell editor per row: status texts that call for an action get the
        /// hlStatus hyperlink, the HyperV_Host role gets a hyperlink editor and HyperV_VM plain
        /// text. Group rows and null cells keep the column's own editor.
        /// </summary>
        private void gvVMs_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colAgentStatusDescription
                && !gvVMs.IsGroupRow(e.RowHandle)
                && e.CellValue != null)
            {
                if (e.CellValue.ToString() == AgentStatusEnum.IncompatibleInstallDetected.Description()
                    || e.CellValue.ToString() == StringResources.RES_InstallAgentNow
                    || e.CellValue.ToString() == StringResources.RES_ProtectVMNow)
                {
                    e.RepositoryItem = hlStatus;
                }
            }
    
            if (e.Column == colHostOrVM
                && !gvVMs.IsGroupRow(e.RowHandle)
                && e.CellValue != null)
            {
                VMRoleEnum vmRole = (VMRoleEnum) e.CellValue;
                if (vmRole == VMRoleEnum.HyperV_Host)
                {
                    e.RepositoryItem = repositoryItemHyperLinkEdit1;
                }
                else if (vmRole == VMRoleEnum.HyperV_VM)
                {
                    e.RepositoryItem = repositoryItemTextEdit3;
                }
            }
        }
    
        /// <summary>
        /// Chooses the singular navigator format when the view has exactly one row and the plural
        /// format otherwise, zero included; list, row count and filter changes all call it so the
        /// caption follows what the view shows.
        /// </summary>
        private void UpdateGridNavigatorTextFormat()
        {
            try
            {
                if (gvVMs.RowCount == 1)
                    grdUnprotectedVMs.EmbeddedNavigator.TextStringFormat = StringResources.UnprotectedComputersTab_Computer;
                else
                    grdUnprotectedVMs.EmbeddedNavigator.TextStringFormat = StringResources.UnprotectedComputersTab_Computers;
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Debug("Exception occured in UnprotectedComputersTab.UpdateGridNavigatorTextFormat " + ex.ToString());
            }
        }
    
        private void unprotectedComputersBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }
    
        private void gvVMs_RowCountChanged(object sender, EventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }
    
        private void gvVMs_ColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateGridNavigatorTextFormat();
        }
        #endregion
    
        #region Private methods
        /// <summary>
        /// Finds the row by its AGENTGUID; when found it becomes the focused and only selected row,
        /// and when not found focus and selection stay as they were.
        /// </summary>
        private void FocusComputerRowByGUID(string agentGuid)
        {
            int focusedRowHandle = gvVMs.LocateByValue("AGENTGUID", agentGuid);
    
            if (focusedRowHandle != GridControl.InvalidRowHandle)
            {
                gvVMs.FocusedRowHandle = focusedRowHandle;
                gvVMs.ClearSelection();
                gvVMs.SelectRow(focusedRowHandle);
            }
        }
    
        /// <summary>
        /// For every selected data row, sets the client's agent record to Configuring and saves it,
        /// then queues one InstallAgent command for all collected GUIDs. Example: three selected
        /// rows give three saves and one queued command. With no selection nothing is saved or
        /// queued; an error partway is logged, leaving earlier agents saved as Configuring with no
        /// command queued.
        /// </summary>
        private void ProtectVMs()
        {
            try
            {
                var selectedRows = gvVMs.GetSelectedRows();
                if (selectedRows.Length > 0)
                {
                    var agentGuids = new List<string>();
                    foreach (int i in selectedRows)
                    {
                        if (gvVMs.IsGroupRow(i))
                            continue;
    
                        var agentGuid = (string)gvVMs.GetRowCellValue(i, "AGENTGUID");
                        agentGuids.Add(agentGuid);
                        var agentData = SALC.Agents.Values.Where(a => a.AGENTGUID == agentGuid).FirstOrDefault();
                        agentData.AGENTSTATUSENUM = AgentStatusEnum.Configuring;
                        SALC.SaveAgent(agentData);
                    }
                    SALC.QueueAgentCommand(DeferredWorkItemTypeEnum.InstallAgent, string.Empty, true, agentGuids);
                }
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Unable to deploy agents.");
            }
        }
    
        /// <summary>
        /// Menu route to the same action as clicking the status link.
        /// </summary>
        private void Deploy(object sender, ItemClickEventArgs e)
        {
            ProtectVMs();
        }
    
        /// <summary>
        /// Arms a drag only for a left press on a row, outside a group button, with no modifier
        /// keys held; any other press leaves it disarmed.
        /// </summary>
        private void grdUnprotectedVMs_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first so any press that doesn't qualify also cancels a pending drag.
            _downHitInfo = null;
    
            GridHitInfo hitInfo = gvVMs.CalcHitInfo(new Point(e.X, e.Y));
    
            if (Control.ModifierKeys != Keys.None)
                return;
            if (e.Button == MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != GridHitTest.RowGroupButton)
                _downHitInfo = hitInfo;
        }
    
        /// <summary>
        /// Starts a drag only when the pointer, with the button still down, leaves the
        /// SystemInformation.DragSize rectangle centred on the press point. Example: with a 4 by 4
        /// size and a press at (100, 50), the rectangle covers 98 to 102 by 48 to 52, so moving to
        /// (103, 50) starts the drag.
        /// </summary>
        private void grdUnprotectedVMs_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2, _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
    
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    var rows = gvVMs.GetSelectedRows();
                    if (rows != null)
                    {
                        // Capacity is the selection size; group rows are skipped, and nothing is
                        // dragged when only group rows were selected.
                        var agentList = new AgentsDragDropList(rows.Length);
                        foreach (int i in rows)
                        {
                            if (gvVMs.IsGroupRow(i))
                                continue;
    
                            agentList.Agents.Add((AgentData)gvVMs.GetRow(i));
                        }
                        if (agentList.Agents.Count > 0)
                            gvVMs.GridControl.DoDragDrop(agentList, DragDropEffects.Move);
                    }
    
                    _downHitInfo = null;
                    // Clearing the press and marking the event handled keeps the grid from also
                    // processing this move.
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }
    
        /// <summary>
        /// Opens the HiddenComputers dialog with the client and the hidden shown entries, narrowed
        /// to PolicyGuid when set.
        /// </summary>
        private void hlViewHiddenComputers_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            List<AgentData> hiddenComputers;
    
            if (string.IsNullOrEmpty(PolicyGuid))
                hiddenComputers = SALC.UnprotectedComputersShownOnUI.Values.Where(a => a.HIDDEN).ToList();
            else
                hiddenComputers = SALC.UnprotectedComputersShownOnUI.Values.Where(a => a.HIDDEN && a.POLICYGUID == PolicyGuid).ToList();
    
            using (var form = new HiddenComputers(SALC, hiddenComputers))
                form.ShowDialog();
        }

        /// <summary>
        /// The host/VM column shows H or VM for the HyperV_Host and HyperV_VM roles and keeps
        /// default text for others. The host name column turns PARENTAGENTGUID into that agent's
        /// AGENTNAME from the client's table, or empty when the GUID is null or not in the table.
        /// </summary>
        private void gvVMs_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if(e.Column == colHostOrVM)
            {
                var vmRole = (VMRoleEnum)e.Value;
                if (vmRole == VMRoleEnum.HyperV_Host)
                    e.DisplayText = "H";
                else if (vmRole == VMRoleEnum.HyperV_VM)
                    e.DisplayText = "VM";
            }
            else if (e.Column == colHostName)
            {
                AgentData agentRecord = null;
                if (e.Value != null)
                    SALC.Agents.TryGetValue((string)e.Value, out agentRecord);
                if(agentRecord != null)
                {
                    e.DisplayText = agentRecord.AGENTNAME;
                }
                else
                {
                    e.DisplayText = string.Empty;
                }
            }
        }
    
        /// <summary>
        /// Sends the GUIDs of all selected data rows to InquireComputers in one call; nothing is
        /// sent while disconnected or with no selection, and a selection of only group rows sends
        /// an empty list.
        /// </summary>
        private void ReScan(object sender, ItemClickEventArgs e)
        {
            try
            {
                int[] selectedRows = gvVMs.GetSelectedRows();
                if (selectedRows.Length > 0 && SALC.IsConnected)
                {
                    var agentGuids = new List<string>();
                    foreach (int i in selectedRows)
                    {
                        if (!gvVMs.IsGroupRow(i))
                            agentGuids.Add((string)gvVMs.GetRowCellValue(i, "AGENTGUID"));
                    }
    
                    SALC.InquireComputers(agentGuids);
                }
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Unable to re-scan selected agents.");
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Container holding the binding source and image list, released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grdUnprotectedVMs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVMs;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource unprotectedComputersBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentDomain;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentIP;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentOS;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceType;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit hlStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyName;
        private DevExpress.XtraGrid.Columns.GridColumn colLoggedInUser;
        private DevExpress.XtraGrid.Columns.GridColumn colNeedsReboot;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentStatusDescription;
        private DevExpress.XtraEditors.HyperLinkEdit hlViewHiddenComputers;
        private DevExpress.XtraGrid.Columns.GridColumn colHostOrVM;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colHostName;
        private System.Windows.Forms.ImageList VMsImageList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaching on explicit disposal stops the client's event from calling into this
            // disposed control.
            if (disposing && SALC != null)
                SALC.AgentsChanged -= OnComputersChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the grid is bound to the binding source, the view is read-only with
        /// multi-select, VMROLE and PARENTAGENTGUID feed the host/VM and host name columns, and the
        /// mouse, drawing and filter handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnprotectedVMsTab));
            this.unprotectedComputersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grdUnprotectedVMs = new DevExpress.XtraGrid.GridControl();
            this.gvVMs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHostOrVM = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.VMsImageList = new System.Windows.Forms.ImageList(this.components);
            this.hlStatus = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.hlViewHiddenComputers = new DevExpress.XtraEditors.HyperLinkEdit();
            this.colHostName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.unprotectedComputersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnprotectedVMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewHiddenComputers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // unprotectedComputersBindingSource
            // 
            this.unprotectedComputersBindingSource.DataSource = typeof(Enterprise.Arsenal.Agent.AgentData);
            this.unprotectedComputersBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.unprotectedComputersBindingSource_ListChanged);
            // 
            // grdUnprotectedVMs
            // 
            this.grdUnprotectedVMs.DataSource = this.unprotectedComputersBindingSource;
            resources.ApplyResources(this.grdUnprotectedVMs, "grdUnprotectedVMs");
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.EnabledAutoRepeat = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.grdUnprotectedVMs.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.grdUnprotectedVMs.MainView = this.gvVMs;
            this.grdUnprotectedVMs.Name = "grdUnprotectedVMs";
            this.grdUnprotectedVMs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.hlStatus,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemHyperLinkEdit1});
            this.grdUnprotectedVMs.UseEmbeddedNavigator = true;
            this.grdUnprotectedVMs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVMs});
            this.grdUnprotectedVMs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdUnprotectedVMs_MouseDown);
            this.grdUnprotectedVMs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdUnprotectedVMs_MouseMove);
            // 
            // gvVMs
            // 
            this.gvVMs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHostOrVM,
            this.colPolicyName,
            this.colAgentName,
            this.colHostName,
            this.colAgentIP,
            this.colAgentStatusDescription,
            this.colNeedsReboot,
            this.colCreatedAt,
            this.colLoggedInUser,
            this.colAgentDomain,
            this.colAgentOS,
            this.colDeviceType,
            this.colNote});
            this.gvVMs.GridControl = this.grdUnprotectedVMs;
            this.gvVMs.Images = this.VMsImageList;
            this.gvVMs.Name = "gvVMs";
            this.gvVMs.OptionsBehavior.Editable = false;
            this.gvVMs.OptionsFilter.AllowFilterEditor = false;
            this.gvVMs.OptionsFind.AllowFindPanel = false;
            this.gvVMs.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvVMs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvVMs.OptionsSelection.MultiSelect = true;
            this.gvVMs.OptionsSelection.UseIndicatorForSelection = false;
            this.gvVMs.OptionsView.ColumnAutoWidth = false;
            this.gvVMs.OptionsView.ShowIndicator = false;
            this.gvVMs.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvVMs_CustomDrawCell);
            this.gvVMs.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvVMs_CustomDrawGroupRow);
            this.gvVMs.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvVMs_CustomRowCellEdit);
            this.gvVMs.ColumnFilterChanged += new System.EventHandler(this.gvVMs_ColumnFilterChanged);
            this.gvVMs.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvVMs_CustomColumnDisplayText);
            this.gvVMs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvVMs_MouseUp);
            this.gvVMs.RowCountChanged += new System.EventHandler(this.gvVMs_RowCountChanged);
            // 
            // colHostOrVM
            // 
            this.colHostOrVM.AppearanceCell.Options.UseTextOptions = true;
            this.colHostOrVM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colHostOrVM, "colHostOrVM");
            this.colHostOrVM.ColumnEdit = this.repositoryItemTextEdit3;
            this.colHostOrVM.FieldName = "VMROLE";
            this.colHostOrVM.MinWidth = 40;
            this.colHostOrVM.Name = "colHostOrVM";
            this.colHostOrVM.OptionsColumn.AllowSize = false;
            this.colHostOrVM.OptionsColumn.ReadOnly = true;
            this.colHostOrVM.OptionsColumn.ShowCaption = false;
            this.colHostOrVM.OptionsFilter.AllowAutoFilter = false;
            this.colHostOrVM.OptionsFilter.AllowFilter = false;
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
            // VMsImageList
            // 
            this.VMsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("VMsImageList.ImageStream")));
            this.VMsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.VMsImageList.Images.SetKeyName(0, "Information16.png");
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
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl2.Name = "labelControl2";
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
            // colHostName
            // 
            resources.ApplyResources(this.colHostName, "colHostName");
            this.colHostName.FieldName = "PARENTAGENTGUID";
            this.colHostName.Name = "colHostName";
            // 
            // UnprotectedVMsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hlViewHiddenComputers);
            this.Controls.Add(this.grdUnprotectedVMs);
            this.Controls.Add(this.labelControl2);
            this.Name = "UnprotectedVMsTab";
            ((System.ComponentModel.ISupportInitialize)(this.unprotectedComputersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnprotectedVMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlViewHiddenComputers.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
