/*
 * Shows roaming agent installations awaiting approval for a set of policies and lets the user
 * approve, reject, reassign or inspect them. LoadControl stores the policy GUIDs and
 * RefreshGridData pulls pending and rejected records from SALC, binding only the pending ones to
 * the grid and using the rejected ones for the link above it. Cell editors, the editor gate and
 * the right-click menu are chosen per row from whether that row's policy has roaming access
 * enabled. Every action that changes rows first records a neighbouring row's status ID through
 * SetFocusedRow, then refreshes and calls FocusOnRowByStatusID to put focus back near where it
 * was.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Dialogs.Deployment;
using Enterprise.Console.Helpers;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.ConsoleTab.PendingDeployments
{
    public partial class PendingRoamingInstallationsTab : XtraUserControl, IConsoleTabPage
    {
        #region Public Properties
        /// <summary>
        /// Popup menu that provides the grid context menu.
        /// </summary>
        public PopupMenu PopupGrid { get; set; }
        /// <summary>
        /// Client used for every data read and save; it must be set before LoadControl or any grid
        /// event runs, since it is dereferenced without a null check outside the Load handler.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }
        public HelpTopicEnum HelpTopic { get; set; }
        #endregion

        /// <summary>
        /// Status ID of the row that should take focus after the next refresh; reads and writes are
        /// serialized on _syncRoot.
        /// </summary>
        private long FocusedRowStatusID
        {
            get
            {
                lock (_syncRoot)
                {
                    return _focusedRowStatusID;
                }
            }
            set
            {
                lock (_syncRoot)
                {
                    _focusedRowStatusID = value;
                }
            }
        }

        #region Private Fields
        private long _focusedRowStatusID;
        /// <summary>
        /// Holds both pending and rejected records for the loaded policies; the grid is bound to a
        /// filtered copy, so changes to this list show up only after RefreshGridData rebinds.
        /// </summary>
        private List<AgentDeployStatusDAO> _pendingRoamingInstallationsDataSource = new List<AgentDeployStatusDAO>();
        /// <summary>
        /// Replaced on each use by RelatedInstallations with the records that share the chosen
        /// row's installer.
        /// </summary>
        private List<AgentDeployStatusDAO> _globalRelatedPendingRoamingInstallationsDataSource = new List<AgentDeployStatusDAO>();
        /// <summary>
        /// Policy GUIDs whose installations are shown; a null or empty list leaves the grid empty,
        /// and OnPolicyChanged checks it to decide whether to refresh.
        /// </summary>
        private List<string> _policyGUIDs = new List<string>();
        private object _syncRoot = new object();
        #endregion Private Fields

        public PendingRoamingInstallationsTab()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Loads the control with the pending roaming installations for the specified policies.
        /// </summary>
        /// <param name="policyGUIDs">The policy GUIDs</param>
        public void LoadControl(List<string> policyGUIDs)
        {
            // The caller's list is kept by reference, not copied.
            _policyGUIDs = policyGUIDs;

            RefreshGridData();
        }

        /// <summary>
        /// Method called to update the grid items.
        /// </summary>
        private void RefreshGridData()
        {
            try
            {
                // Rebuilds the data: clears the combined list, refills it only when policy GUIDs
                // are present, then binds a new list of pending rows only. Any exception is logged
                // at verbose level and the remaining steps are not run.
                SuspendLayout();

                _pendingRoamingInstallationsDataSource.Clear();
                if (_policyGUIDs != null && _policyGUIDs.Count > 0)
                {
                    // One call returns both statuses; the filters below split them into grid rows
                    // and rejected rows.
                    _pendingRoamingInstallationsDataSource.AddRange(SALC.GetPendingAndRejectedRoamingInstallations(_policyGUIDs));
                }

                // ToList gives the grid a fresh list, so rows rejected or approved since the last
                // load drop out on rebind.
                grdPendingRoamingInstallations.DataSource = _pendingRoamingInstallationsDataSource.Where(a => a.LASTDEPLOYSTATUSID == (long)LastAgentDeployStatusEnum.PendingRoamingInstall).ToList();

                // Update repoPolicies
                repoPolicies.Items.Clear();
                // The combo offers only non-default policies with roaming access enabled, the
                // targets for moving a row whose current policy has roaming turned off.
                repoPolicies.Items.AddRange(SALC.Policies.Values.Where(p => p.AgentSettings.RoamingAccessEnabled && !p.IsDefault).ToList());

                // Display a link at the top, if 1 or more rejected computers exist.
                pnlShowRejectedComputers.Visible = _pendingRoamingInstallationsDataSource.Any(ads => ads.LASTDEPLOYSTATUSID == (long)LastAgentDeployStatusEnum.RejectedRoamingInstall);

                // RefreshDataSource makes the view re-read the bound rows; Refresh then repaints
                // the control.
                grdPendingRoamingInstallations.RefreshDataSource();
                grdPendingRoamingInstallations.Refresh();

                ResumeLayout();
            }
            catch
            {
                Logger.Instance.Verbose("Could not load Pending Roaming Installations grid.");
            }
        }

        /// <summary>
        /// Handles the Load event of the PendingRoamingInstallations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PendingRoamingInstallationsTab_Load(object sender, EventArgs e)
        {
            // Applies the saved grid layout from the named file to the view.
            DevExpressHelper.InitializeGrid(gvPendingRoamingInstallations, "PendingRoamingInstallationsLayout.xml");

            // The PolicyChanged subscription is made only if SALC is already assigned when the
            // control loads.
            if (SALC != null)
            {
                SALC.PolicyChanged += OnPolicyChanged;
            }
        }

        /// <summary>
        /// Refreshes only when the changed policy is one of the loaded policies, so edits to
        /// unrelated policies cost no reload.
        /// </summary>
        private void OnPolicyChanged(object sender, PolicyChangedEventArgs e)
        {
            if (_policyGUIDs != null && _policyGUIDs.Contains(e.PolicyGuid))
            {
                RefreshGridData();
            }
        }

        void hlShowRejectedComputers_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The focus target is taken before the dialog opens so that after it closes with OK
            // and the grid reloads, focus can return near the current selection.
            int[] selectedRowHandles = gvPendingRoamingInstallations.GetSelectedRows();

            SetFocusedRow(selectedRowHandles);

            // Only rejected records are passed to the dialog; a result other than OK leaves the
            // grid unchanged.
            var rejectedRoaming = _pendingRoamingInstallationsDataSource.Where(ads => ads.LASTDEPLOYSTATUSID == (long)LastAgentDeployStatusEnum.RejectedRoamingInstall).ToList();

            using (var rejectedDeployments = new RejectedComputers(SALC, rejectedRoaming))
            {
                if (rejectedDeployments.ShowDialog() == DialogResult.OK)
                {
                    RefreshGridData();
                    FocusOnRowByStatusID();
                }
            }
        }

        /// <summary>
        /// Picks the editor per cell. In the install column, rows whose policy allows roaming get
        /// the Approve/Reject buttons and others get the enable-roaming link; in the policy column,
        /// only rows whose policy does not allow roaming get the policy combo.
        /// </summary>
        void gvPendingRoamingInstallations_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(e.RowHandle);

            // Only allow roaming related actions, if roaming is enabled on the policy.
            if (e.Column == colInstall)
            {
                // Captions are set on the shared repository item each time, so both buttons read
                // Approve and Reject on every row that uses it.
                if (IsRoamingEnabledOnPolicy(selectedDeployStatus.POLICYGUID))
                {
                    this.repoInstallButton.Buttons[0].Caption = StringResources.RoamingInstallationPendingTab_Approve;
                    this.repoInstallButton.Buttons[1].Caption = StringResources.RoamingInstallationPendingTab_Reject;
                    e.RepositoryItem = this.repoInstallButton;
                }
                else
                {
                    e.RepositoryItem = this.repoLinkEnableRoaming;
                }
            }
            else
            {
                if (e.Column == colPolicy)
                {
                    if (!IsRoamingEnabledOnPolicy(selectedDeployStatus.POLICYGUID))
                    {
                        e.RepositoryItem = this.repoPolicies;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the GUID is not in SALC.Policies or the lookup fails for any other
        /// reason, logging the error, so callers treat a missing policy like one with roaming off.
        /// </summary>
        private bool IsRoamingEnabledOnPolicy(string policyGUID)
        {
            bool isRoamingEnabledOnPolicy = false;

            try
            {
                isRoamingEnabledOnPolicy = SALC.Policies[policyGUID].AgentSettings.RoamingAccessEnabled;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Could not find policy for roaming agent.", ex);
            }

            return isRoamingEnabledOnPolicy;
        }

        /// <summary>
        /// The button index maps to the captions set in CustomRowCellEdit: 0 approves, 1 rejects.
        /// Both act on all selected rows, not just the row whose button was clicked; other indexes
        /// do nothing.
        /// </summary>
        void repoInstallButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit item = (ButtonEdit)sender;
            int index = item.Properties.Buttons.IndexOf(e.Button);
            int[] selectedRowHandles = gvPendingRoamingInstallations.GetSelectedRows();

            switch (index)
            {
                case 0:
                    ApproveRoamingInstallation(selectedRowHandles);
                    break;
                case 1:
                    RejectRoamingInstallation(selectedRowHandles);
                    break;
            }
        }

        /// <summary>
        /// Approves each selected data row through SALC, skipping group rows. If any approval
        /// reports an extra license, one ExcessInstallations dialog is shown after the loop, then
        /// the grid is reloaded and focus restored.
        /// </summary>
        private void ApproveRoamingInstallation(int[] selectedRowHandles)
        {
            SetFocusedRow(selectedRowHandles);

            // Collects the installer GUID of each approved row; one of these is passed to the
            // excess-installations dialog.
            List<string> installerGuids = new List<string>();

            // Check for excessive roaming installations after process
            bool hasMoreThanFiveRoamingInstallations = false;

            foreach (var rowHandle in selectedRowHandles)
            {
                if (!gvPendingRoamingInstallations.IsGroupRow(rowHandle))
                {
                    var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(rowHandle);
                    // Add installer GUID to a list to determine which roaming installer to report on
                    installerGuids.Add(selectedDeployStatus.INSTALLERGUID);

                    // Check for excessive roaming installations after process
                    bool isExtraLicenseFound = false;
                    SALC.ApprovePendingRoamingInstallation(selectedDeployStatus, out isExtraLicenseFound);

                    // The flag only moves from false to true, so one extra-license result among
                    // many approvals is enough to show the dialog.
                    if (!hasMoreThanFiveRoamingInstallations)
                    {
                        if (isExtraLicenseFound)
                        {
                            hasMoreThanFiveRoamingInstallations = true;
                        }
                    }
                }
            }

            // Check for excessive roaming installations after process
            if (hasMoreThanFiveRoamingInstallations)
            {
                string roamingInstallerGuid = installerGuids.OrderByDescending(i => i.Count()).FirstOrDefault();

                using (ExcessInstallations notMetPendingInstallationRequirements = new ExcessInstallations(SALC, roamingInstallerGuid))
                {
                    notMetPendingInstallationRequirements.ShowDialog();
                }
            }

            RefreshGridData();
            FocusOnRowByStatusID();
        }

        /// <summary>
        /// Marks each selected data row as rejected and saves it; after the reload those rows leave
        /// the grid and feed the rejected-computers link instead.
        /// </summary>
        private void RejectRoamingInstallation(int[] selectedRowHandles)
        {
            SetFocusedRow(selectedRowHandles);

            foreach (var rowHandle in selectedRowHandles)
            {
                if (!gvPendingRoamingInstallations.IsGroupRow(rowHandle))
                {
                    var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(rowHandle);

                    selectedDeployStatus.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.RejectedRoamingInstall;
                    SALC.SaveAgentDeployStatus(selectedDeployStatus);
                }
            }

            RefreshGridData();
            FocusOnRowByStatusID();
        }

        /// <summary>
        /// Handles the MouseUp event of the grdPendingInstallations control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        void grdPendingRoamingInstallations_MouseUp(object sender, MouseEventArgs e)
        {
            // Verify we are connected before processing operation.
            if (!SALC.IsConnected) { return; }

            // Computed from the access list but not read further in this handler.
            bool siteAccess = SALC.AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite;

            if (e.Button == MouseButtons.Right)
            {
                if (PopupGrid != null)
                {
                    // The related-installations item depends only on the first selected row: it
                    // counts records for that row's installer, and more than one means other
                    // agents share it.
                    bool hasRelatedInstallations = false;
                    string installerGuid = string.Empty;

                    int[] selectedRowHandles = gvPendingRoamingInstallations.GetSelectedRows();

                    if (selectedRowHandles.Count() > 0)
                    {
                        var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(selectedRowHandles[0]);
                        installerGuid = selectedDeployStatus.INSTALLERGUID;

                        var relatedDeployStatus = SALC.GetPendingAndRejectedRoamingInstallationsPerInstaller(installerGuid);

                        if (relatedDeployStatus.Count > 1)
                        {
                            hasRelatedInstallations = true;
                        }
                    }

                    // Only allow roaming related actions, if roaming is enabled on all policies for selected rows.
                    bool hasRoamingEnabledOnPolicy = true;
                    foreach (var rowHandle in selectedRowHandles)
                    {
                        var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(rowHandle);
                        hasRoamingEnabledOnPolicy = IsRoamingEnabledOnPolicy(selectedDeployStatus.POLICYGUID);
                        if (!hasRoamingEnabledOnPolicy) { break; }
                    }

                    // Handlers are attached while the menu is built and detached in
                    // PopupMenu_CloseUp, so a menu click runs the handler for the current popup
                    // only.
                    PopupGrid.CloseUp += PopupMenu_CloseUp;

                    foreach (BarItemLink link in PopupGrid.ItemLinks)
                    {
                        // Menu items are matched by name; Approve is shown only when every
                        // selected row's policy allows roaming, mirroring the per-row button
                        // choice in CustomRowCellEdit.
                        if (link.Item.Name == "barButtonItemApprove")
                        {
                            if (hasRoamingEnabledOnPolicy)
                            {
                                link.Item.Visibility = BarItemVisibility.Always;
                                link.Item.ItemClick += Approve;
                            }
                            else
                            {
                                link.Item.Visibility = BarItemVisibility.Never;
                                link.Item.ItemClick -= Approve;
                            }
                        }

                        // Reject is always offered, whatever the policy settings.
                        if (link.Item.Name == "barButtonItemReject")
                        {
                            link.Item.Visibility = BarItemVisibility.Always;
                            link.Item.ItemClick += Reject;
                        }

                        if (link.Item.Name == "barButtonItemRelatedInstallations")
                        {
                            // Related installations is hidden for multi-row selections and when
                            // the first row's installer has no other records.
                            if (gvPendingRoamingInstallations.SelectedRowsCount > 1 || !hasRelatedInstallations)
                            {
                                link.Item.Visibility = BarItemVisibility.Never;
                                link.Item.ItemClick -= RelatedInstallations;
                            }
                            else
                            {
                                link.Item.Visibility = BarItemVisibility.Always;
                                link.Item.ItemClick += RelatedInstallations;
                            }
                        }
                    }
                    
                    PopupGrid.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Menu handler for Approve; reads the selection at click time and logs any failure instead
        /// of letting it escape the menu event.
        /// </summary>
        private void Approve(object sender, ItemClickEventArgs e)
        {
            try
            {
                int[] selectedRowHandles = gvPendingRoamingInstallations.GetSelectedRows();

                ApproveRoamingInstallation(selectedRowHandles);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to approve selected pending installations.");
            }
        }

        /// <summary>
        /// Menu handler for Reject, with the same selection and error handling as Approve.
        /// </summary>
        private void Reject(object sender, ItemClickEventArgs e)
        {
            try
            {
                int[] selectedRowHandles = gvPendingRoamingInstallations.GetSelectedRows();

                RejectRoamingInstallation(selectedRowHandles);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to reject selected pending installations.");
            }
        }

        /// <summary>
        /// Reloads every record for the first selected row's installer, removes the selected
        /// agent's own record, and shows the rest in a modal dialog. The grid is not reloaded
        /// afterwards.
        /// </summary>
        private void RelatedInstallations(object sender, ItemClickEventArgs e)
        {
            var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(gvPendingRoamingInstallations.GetSelectedRows().First());

            _globalRelatedPendingRoamingInstallationsDataSource.Clear();
            _globalRelatedPendingRoamingInstallationsDataSource = SALC.GetPendingAndRejectedRoamingInstallationsPerInstaller(selectedDeployStatus.INSTALLERGUID);

            var relatedDeployStatus = _globalRelatedPendingRoamingInstallationsDataSource.Where(p => p.AGENTGUID != selectedDeployStatus.AGENTGUID).ToList();

            using (RelatedRoamingInstallations relatedPendingRoamingInstallations = new RelatedRoamingInstallations(SALC, relatedDeployStatus, selectedDeployStatus.INSTALLERGUID))
            {
                relatedPendingRoamingInstallations.ShowDialog();
            }
        }

        /// <summary>
        /// Records which row to refocus after rows may disappear. It takes the row just above the
        /// first selected handle; if that is before row 0 it takes the row after the last selected
        /// handle. Example: selection {3, 4} picks 2; selection {0, 1} picks 2. If the chosen index
        /// is past the end or a group row, the previous ID is kept.
        /// </summary>
        private void SetFocusedRow(int[] selectedRowHandles)
        {
            if ((selectedRowHandles.Length > 0) && (SALC.IsConnected))
            {
                // Now we need to set the index to the item above the last, in order to set the Focused Row.
                int index = selectedRowHandles[0] - 1;

                // We are already at the first item, so let's go the last position.
                if (index < 0)
                {
                    index = selectedRowHandles.Last() + 1;
                }

                if (index < gvPendingRoamingInstallations.RowCount && !gvPendingRoamingInstallations.IsGroupRow(index))
                {
                    FocusedRowStatusID = (((AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(index)).AGENTDEPLOYSTATUSID);
                }
            }
        }

        /// <summary>
        /// Detaches the three menu handlers that grdPendingRoamingInstallations_MouseUp attached,
        /// matching items by the same names.
        /// </summary>
        private void PopupMenu_CloseUp(object sender, EventArgs e)
        {
            foreach (BarItemLink link in PopupGrid.ItemLinks)
            {
                if (link.Item.Name == "barButtonItemApprove")
                {
                    link.Item.ItemClick -= Approve;
                }

                if (link.Item.Name == "barButtonItemReject")
                {
                    link.Item.ItemClick -= Reject;
                }

                if (link.Item.Name == "barButtonItemRelatedInstallations")
                {
                    link.Item.ItemClick -= RelatedInstallations;
                }
            }
        }

        /// <summary>
        /// Finds the row whose AGENTDEPLOYSTATUSID equals the saved ID and makes it the only
        /// selected and focused row; Int32.MinValue means no row matched, and the selection is then
        /// left as the reload left it.
        /// </summary>
        private void FocusOnRowByStatusID()
        {
            int results = gvPendingRoamingInstallations.LocateByValue("AGENTDEPLOYSTATUSID", FocusedRowStatusID);
            if (results != Int32.MinValue)
            {
                gvPendingRoamingInstallations.FocusedRowHandle = results;
                gvPendingRoamingInstallations.ClearSelection();

                gvPendingRoamingInstallations.SelectRow(results);
            }
        }

        /// <summary>
        /// Cancels the policy-column editor when the focused row's policy already allows roaming,
        /// so only rows blocked by a non-roaming policy can be moved to another policy.
        /// </summary>
        private void gvPendingRoamingInstallations_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Verify which roam installation row is being selected.
            var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(gvPendingRoamingInstallations.FocusedRowHandle);

            // Only allow policy reassignment if roaming is enabled on the policy.
            bool roamingIsEnabled = IsRoamingEnabledOnPolicy(selectedDeployStatus.POLICYGUID);

            GridView view = sender as GridView;
            if (view.FocusedColumn == colPolicy)
            {
                e.Cancel = roamingIsEnabled;
            }
        }

        /// <summary>
        /// Stores the string form of the chosen combo item as the cell value and marks the event
        /// handled so the editor's own parse is skipped.
        /// </summary>
        private void repoPolicies_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            e.Value = e.Value.ToString();
            e.Handled = true;
        }

        /// <summary>
        /// Copies the chosen policy's GUID and name into the focused row and saves it at once.
        /// Because the row's policy now allows roaming, the next editor pass shows the
        /// Approve/Reject buttons for it.
        /// </summary>
        private void repoPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            var policyComboBox = (ComboBoxEdit)sender;

            int selectedDeployStatusRowHandle = gvPendingRoamingInstallations.FocusedRowHandle;
            var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(selectedDeployStatusRowHandle);
            var selectedPolicy = (PolicyXmlData)policyComboBox.SelectedItem;

            // The focused row, whose cell was edited, is updated.
            selectedDeployStatus.POLICYGUID = selectedPolicy.GUID;
            selectedDeployStatus.POLICYNAME = selectedPolicy.Name;
            SALC.SaveAgentDeployStatus(selectedDeployStatus);

            grdPendingRoamingInstallations.RefreshDataSource();
            grdPendingRoamingInstallations.Refresh();
        }

        /// <summary>
        /// Turns roaming access on for the focused row's policy and saves it; a GUID not in
        /// SALC.Policies is logged at verbose level and nothing is saved.
        /// </summary>
        private void repoLinkEnableRoaming_Click(object sender, EventArgs e)
        {
            var selectedDeployStatus = (AgentDeployStatusDAO)gvPendingRoamingInstallations.GetRow(gvPendingRoamingInstallations.FocusedRowHandle);
            if (!SALC.Policies.ContainsKey(selectedDeployStatus.POLICYGUID))
            {
                Logger.Instance.Verbose("Could not find policy for roaming agent.");
                return;
            }
            var selectedPolicy = SALC.Policies[selectedDeployStatus.POLICYGUID];

            selectedPolicy.AgentSettings.RoamingAccessEnabled = true;

            SALC.SavePolicy(selectedPolicy);
        }

        /// <summary>
        /// Replaces the display text of any DateTime cell, such as the CREATEDAT column, with the
        /// result of Utility.GetLocalDateOrNever for that value.
        /// </summary>
        private void gvPendingRoamingInstallations_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && e.CellValue.GetType() == typeof(DateTime))
            {
                e.DisplayText = Utility.GetLocalDateOrNever((DateTime)e.CellValue);
            }
        }
    }
}
