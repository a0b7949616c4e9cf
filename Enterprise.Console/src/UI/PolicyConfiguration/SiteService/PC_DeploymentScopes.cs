/*
 * Edits five deployment scope lists of a policy on one page: Active Directory query paths,
 * machines, exclusions, IP ranges and subnets. ResetPolicyValues clones each list from
 * _currentPolicy into a working field and binds that field's Scopes to its tree list. The Add,
 * Edit and Remove handlers open a browser or dialog, change the working list through AddScope or
 * RemoveScope, and rebind the grid. SavePolicyValues copies clones into _localPolicy, and IsDirty
 * compares the working lists with _currentPolicy. Resolve saves first, then previews the result
 * and may hand back a new exclusion list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Console.UI.Dialogs;

namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    /// <summary>
    /// Step for configuring the deployment scopes of a policy.
    /// </summary>
    public class PC_DeploymentScopes : PC_BasePolicyControl
    {
        #region Designer Variables

        /// <summary>
        /// Released in Dispose when it is not null; the designer code here does not create it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Shows _adQueryScopes.Scopes through the single column tlcPath, and allows multi-row
        /// selection, which Remove uses.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlADQueries;
        private DevExpress.XtraEditors.SimpleButton btnAddADQuery;
        private DevExpress.XtraEditors.SimpleButton btnRemoveADQuery;
        private DevExpress.XtraEditors.SimpleButton btnEditADQuery;
        private DevExpress.XtraEditors.SimpleButton btnEditMachine;
        private DevExpress.XtraEditors.SimpleButton btnRemoveMachine;
        private DevExpress.XtraEditors.SimpleButton btnAddMachine;
        /// <summary>
        /// Shows _machineScopes.Scopes through tlcMachine. Like the other grids it is not editable
        /// in place, so every change goes through the buttons.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlMachines;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton btnEditExclusion;
        private DevExpress.XtraEditors.SimpleButton btnRemoveExclusion;
        private DevExpress.XtraEditors.SimpleButton btnAddExclusion;
        /// <summary>
        /// Shows _exclusionScopes.Scopes. Besides its own buttons, the Resolve dialog can also
        /// replace the list bound here.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlExclusions;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnEditSubnet;
        private DevExpress.XtraEditors.SimpleButton btnRemoveSubnet;
        private DevExpress.XtraEditors.SimpleButton btnAddSubnet;
        /// <summary>
        /// Shows _subnetScopes.Scopes in two columns, host address and mask, which together
        /// identify a row.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlSubnets;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnEditIpRange;
        private DevExpress.XtraEditors.SimpleButton btnRemoveIpRange;
        private DevExpress.XtraEditors.SimpleButton btnAddIpRange;
        /// <summary>
        /// Shows _ipRangeScopes.Scopes in two columns, From and To, which together identify a row.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlIpRanges;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Enabled by EnableControls in every mode, unlike the add, edit and remove buttons.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnResolve;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Bound to field "Path". The remove and edit handlers read the same name from the selected
        /// node, so a rename must change both places.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPath;
        /// <summary>
        /// Bound to field "Machine", the key the machine handlers read back from the selected node.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMachine;
        /// <summary>
        /// Also bound to "Machine", because exclusions use the same scope type as the machine list.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcExclusion;
        /// <summary>
        /// Bound to "FromIp". The IP range handlers read this cell as the first half of the key.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFrom;
        /// <summary>
        /// Bound to "ToIp". It is the second half of the key the IP range handlers pass to
        /// RemoveScope.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTo;
        /// <summary>
        /// Bound to "HostAddress". The subnet handlers read this cell as the first half of the key.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHostAddress;
        /// <summary>
        /// Bound to "SubnetMask". The subnet handlers read it as the second half of the key.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubnetMask;

        #endregion
        #region Private Data

        /// <summary>
        /// Working copies of the five scope lists that every button edits. They start empty so the
        /// handlers have a list before a policy is assigned, and ResetPolicyValues replaces them.
        /// </summary>
        private PolicyDeploymentActiveDirectoryScopes _adQueryScopes = new PolicyDeploymentActiveDirectoryScopes();
        private PolicyDeploymentMachineListScopes _machineScopes = new PolicyDeploymentMachineListScopes();
        /// <summary>
        /// Uses the same type as the machine list, so exclusions are added, removed and matched by
        /// a single machine string.
        /// </summary>
        private PolicyDeploymentMachineListScopes _exclusionScopes = new PolicyDeploymentMachineListScopes();
        /// <summary>
        /// Entries here are added, removed and matched by a From and To pair, not by one value.
        /// </summary>
        private PolicyDeploymentIpRangeScopes _ipRangeScopes = new PolicyDeploymentIpRangeScopes();
        /// <summary>
        /// Entries here are added, removed and matched by a host address and subnet mask pair.
        /// </summary>
        private PolicyDeploymentSubnetScopes _subnetScopes = new PolicyDeploymentSubnetScopes();

        #endregion
        #region Properties

        /// <summary>
        /// Gives the host a fixed help topic for this page, whatever the policy's content.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get			{ return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_SITE_SERVICE_DEPLOYMENT_AUTO_DEPLOY_SCOPES; }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public PC_DeploymentScopes()
        {
            // The page title text is set only after InitializeComponent has created and styled the
            // inherited controls.
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_DeploymentScopes_PageTitle;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Handles the loading of this control, establishing certain images.
        /// </summary>
        private void PC_DeploymentScopes_Load(object sender, EventArgs e)
        {
            // The brand image is assigned only at run time, so the designer does not touch the
            // branding resources.
            if (!DesignMode)
            {
                // pb32x32 comes from the base control; only its image is set here.
                pb32x32.Image = Brand.PolicySiteScopes32;
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Instructs the control to load the assigned policy values.
        /// </summary>
        public override void LoadPolicyValues()
        {
            // Loading reuses the reset path, so a first load and a later reset fill the page the
            // same way.
            base.LoadPolicyValues();
            // ResetPolicyValues reads _currentPolicy without a null check, so a policy must be
            // assigned before loading.
            ResetPolicyValues();
        }

        /// <summary>
        /// Instructs the control to reset the policy values based on the assigned policy.
        /// </summary>
        public override void ResetPolicyValues()
        {
            // The base reset runs before any working list is replaced.
            base.ResetPolicyValues();

            // Each list is cloned from the assigned policy, so edits on this page go to a separate
            // object. IsDirty compares that object against the untouched policy lists. Each clone
            // is bound straight to its tree list, so the grid always shows the working copy.
            _adQueryScopes = _currentPolicy.DeploymentSettings.Scopes.ActiveDirectoryScopes.Clone();
            // Assigning a new DataSource drops the previous working list, so any unsaved edits on
            // the page are discarded.
            tlADQueries.DataSource = _adQueryScopes.Scopes;

            _machineScopes = _currentPolicy.DeploymentSettings.Scopes.MachineListScopes.Clone();
            tlMachines.DataSource = _machineScopes.Scopes;

            // Exclusions get their own clone, separate from the machine list, even though both
            // lists share one type.
            _exclusionScopes = _currentPolicy.DeploymentSettings.Scopes.ExclusionScopes.Clone();
            tlExclusions.DataSource = _exclusionScopes.Scopes;

            _ipRangeScopes = _currentPolicy.DeploymentSettings.Scopes.IpRangeScopes.Clone();
            tlIpRanges.DataSource = _ipRangeScopes.Scopes;

            _subnetScopes = _currentPolicy.DeploymentSettings.Scopes.SubnetScopes.Clone();
            // Subnets are rebound last; all five grids now show fresh working copies.
            tlSubnets.DataSource = _subnetScopes.Scopes;

            // Runs after the rebinds so the Edit and Remove states match the new rows.
            EnableControls();
        }

        /// <summary>
        /// Instructs the control to save the policy values based on the assigned policy.
        /// </summary>
        public override void SavePolicyValues()
        {
            // The base save runs before the scope lists are written.
            base.SavePolicyValues();

            // The local policy gets a clone of each working list, not the working instance itself.
            // The page keeps editing its own objects after a save.
            _localPolicy.DeploymentSettings.Scopes.ActiveDirectoryScopes = _adQueryScopes.Clone();
            _localPolicy.DeploymentSettings.Scopes.MachineListScopes = _machineScopes.Clone();
            _localPolicy.DeploymentSettings.Scopes.ExclusionScopes = _exclusionScopes.Clone();
            _localPolicy.DeploymentSettings.Scopes.IpRangeScopes = _ipRangeScopes.Clone();
            // All five lists are replaced on every save, whether or not they changed.
            _localPolicy.DeploymentSettings.Scopes.SubnetScopes = _subnetScopes.Clone();
        }

        /// <summary>
        /// Enables/disables the controls according to the current security.
        /// </summary>
        public override void EnableControls()
        {
            // The base runs first, so the values set below override whatever it gave the same
            // buttons.
            base.EnableControls();

            // Resolve is available even in read-only mode. In that mode the add, edit and remove
            // buttons keep whatever state base.EnableControls gave them.
            btnResolve.Enabled = true;
            // In read-only mode none of the buttons below is set here.
            if (!IsReadOnly)
            {
                // Add needs no selection, so it is enabled whenever the page is editable.
                btnAddADQuery.Enabled = true;
                btnAddMachine.Enabled = true;
                btnAddExclusion.Enabled = true;
                btnAddIpRange.Enabled = true;
                btnAddSubnet.Enabled = true;
                // Remove accepts any non-empty selection, but Edit needs exactly one row. The
                // click handlers check the same counts.
                btnRemoveADQuery.Enabled = (tlADQueries.Selection.Count > 0);
                btnEditADQuery.Enabled = (tlADQueries.Selection.Count == 1);
                btnRemoveMachine.Enabled = (tlMachines.Selection.Count > 0);
                btnEditMachine.Enabled = (tlMachines.Selection.Count == 1);
                btnRemoveExclusion.Enabled = (tlExclusions.Selection.Count > 0);
                btnEditExclusion.Enabled = (tlExclusions.Selection.Count == 1);
                btnRemoveIpRange.Enabled = (tlIpRanges.Selection.Count > 0);
                btnEditIpRange.Enabled = (tlIpRanges.Selection.Count == 1);
                btnRemoveSubnet.Enabled = (tlSubnets.Selection.Count > 0);
                btnEditSubnet.Enabled = (tlSubnets.Selection.Count == 1);
            }
        }

        /// <summary>
        /// Returns true if the assigned policy differs from the control's values.
        /// </summary>
        public override bool IsDirty()
        {
            // Each list is compared by membership in both directions, and any entry found on one
            // side only makes the page dirty. Order and counts are not compared. For example,
            // paths A,B against B,A is clean, and A,A against A is also clean. With no current
            // policy the page always reports clean.
            if (_currentPolicy != null)
            {
                // The base result is not used. Only the list comparisons below decide the return
                // value.
                base.IsDirty();

                // AD Paths
                foreach (PolicyDeploymentActiveDirectoryScope adScope in _currentPolicy.DeploymentSettings.Scopes.ActiveDirectoryScopes.Scopes)
                {
                    // The check returns at the first mismatch, so later lists are not examined.
                    // For example, policy paths A,B against working A,C fails here on B and
                    // returns true.
                    if (!_adQueryScopes.Contains(adScope.Path))
                    {
                        return true;
                    }
                }
                // The reverse pass catches additions: policy A against working A,C passes the
                // first loop but fails here on C.
                foreach (PolicyDeploymentActiveDirectoryScope adScope in _adQueryScopes.Scopes)
                {
                    if (!_currentPolicy.DeploymentSettings.Scopes.ActiveDirectoryScopes.Contains(adScope.Path))
                    {
                        return true;
                    }
                }

                // Machines
                foreach (PolicyDeploymentMachineListScope machineScope in _currentPolicy.DeploymentSettings.Scopes.MachineListScopes.Scopes)
                {
                    // Machine lists compare by the machine string alone, in the same two passes as
                    // the paths.
                    if (!_machineScopes.Contains(machineScope.Machine))
                    {
                        return true;
                    }
                }
                // Finds machines added on the page that the policy lacks.
                foreach (PolicyDeploymentMachineListScope machineScope in _machineScopes.Scopes)
                {
                    if (!_currentPolicy.DeploymentSettings.Scopes.MachineListScopes.Contains(machineScope.Machine))
                    {
                        return true;
                    }
                }

                // Exclusions
                foreach (PolicyDeploymentMachineListScope exclusionScope in _currentPolicy.DeploymentSettings.Scopes.ExclusionScopes.Scopes)
                {
                    // Exclusions are checked against the policy's exclusion list, not its machine
                    // list.
                    if (!_exclusionScopes.Contains(exclusionScope.Machine))
                    {
                        return true;
                    }
                }
                // Finds exclusions added on the page, including ones the Resolve dialog handed
                // back.
                foreach (PolicyDeploymentMachineListScope exclusionScope in _exclusionScopes.Scopes)
                {
                    if (!_currentPolicy.DeploymentSettings.Scopes.ExclusionScopes.Contains(exclusionScope.Machine))
                    {
                        return true;
                    }
                }

                // IP Ranges
                foreach (PolicyDeploymentIpRangeScope ipRangeScope in _currentPolicy.DeploymentSettings.Scopes.IpRangeScopes.Scopes)
                {
                    // IP ranges match on the From and To pair together. Changing only ToIp, say
                    // from .20 to .30, leaves the old pair missing and reports dirty.
                    if (!_ipRangeScopes.Contains(ipRangeScope.FromIp, ipRangeScope.ToIp))
                    {
                        return true;
                    }
                }
                // Finds ranges present only on the page, such as the new pair written by an edit.
                foreach (PolicyDeploymentIpRangeScope ipRangeScope in _ipRangeScopes.Scopes)
                {
                    if (!_currentPolicy.DeploymentSettings.Scopes.IpRangeScopes.Contains(ipRangeScope.FromIp, ipRangeScope.ToIp))
                    {
                        return true;
                    }
                }

                // Subnet
                foreach (PolicyDeploymentSubnetScope subnetScope in _currentPolicy.DeploymentSettings.Scopes.SubnetScopes.Scopes)
                {
                    // Subnets match on host address and mask together, so the same host with a
                    // different mask counts as a different entry.
                    if (!_subnetScopes.Contains(subnetScope.HostAddress, subnetScope.SubnetMask))
                    {
                        return true;
                    }
                }
                // Finds subnets present only on the page, such as a new host and mask pair written
                // by an edit.
                foreach (PolicyDeploymentSubnetScope subnetScope in _subnetScopes.Scopes)
                {
                    if (!_currentPolicy.DeploymentSettings.Scopes.SubnetScopes.Contains(subnetScope.HostAddress, subnetScope.SubnetMask))
                    {
                        return true;
                    }
                }
            }
            // Reached when no list differs, and also at once when _currentPolicy is null.
            return false;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Clicking Resolve writes all current working lists into _localPolicy even if the preview
        /// is cancelled.
        /// </summary>
        private void btnResolve_Click(object sender, EventArgs e)
        {
            // Save settings
            SavePolicyValues();

            // ResolvedMachines reads _localPolicy, so SavePolicyValues has to run first. Without
            // it, the preview would resolve the scopes as they were at the last save instead of
            // the current edits.
            using(ResolvedMachines resolved = new ResolvedMachines())
            {
                // The preview receives _localPolicy itself, not a copy of it.
                resolved.CurrentPolicy = _localPolicy;
                // The dialog gets the working exclusion list. On OK the page takes back whatever
                // list the dialog exposes and rebinds it.
                resolved.ExclusionScopes = _exclusionScopes;
                // Cancel leaves _exclusionScopes and the grid as they were.
                if (DialogResult.OK == resolved.ShowDialog())
                {
                    // The working list may now be another object, and _localPolicy still holds the
                    // clone saved before the dialog. Its exclusions catch up only at the next
                    // SavePolicyValues.
                    _exclusionScopes = resolved.ExclusionScopes;

                    // The list instance passed to DataSource is the same one AddScope and
                    // RemoveScope changed. Clearing DataSource first makes every change go through
                    // a fresh bind, so the grid shows the current contents.
                    tlExclusions.DataSource = null;
                    // The grid is rebound to whichever list instance is now held in
                    // _exclusionScopes.
                    tlExclusions.DataSource = _exclusionScopes.Scopes;
                }
            }
        }

        #region Active Directory Queries

        /// <summary>
        /// Adds one scope for each path the browser returns, all within a single dialog session.
        /// </summary>
        private void btnAddADQuery_Click(object sender, EventArgs e)
        {
            using(PC_DeploymentScopesADBrowser adBrowser = new PC_DeploymentScopesADBrowser())
            {
                // Setup 
                adBrowser.ADQueryScopes = _adQueryScopes;
                // Sets the browser's default resolve option before it opens.
                adBrowser.DefaultResolveOption = true;
                // Multi-select lets one session return several paths, and each one is added below.
                adBrowser.MultiSelect = true;
                // The browser title comes from the string resources, as on the other dialogs.
                adBrowser.Text = StringResources.RES_PC_DeploymentScopes_AddADQueryPathsPrompt;

                // Only OK applies the selection; Cancel leaves the working list as it was.
                if (adBrowser.ShowDialog() == DialogResult.OK)
                {
                    foreach(string path in adBrowser.SelectedPaths)
                    {
                        // Paths are added one by one, in the order the browser returns them.
                        _adQueryScopes.AddScope(path);
                    }

                    // Clearing DataSource before binding the same list again makes the grid show
                    // the added rows.
                    tlADQueries.DataSource = null;
                    tlADQueries.DataSource = _adQueryScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Removes every selected path after a single confirmation.
        /// </summary>
        private void btnRemoveADQuery_Click(object sender, EventArgs e)
        {
            // Repeats the button-enable rule because the handler runs on whatever selection exists
            // when it is clicked.
            if (tlADQueries.Selection.Count > 0)
            {
                // OK is the first and default button, so pressing Enter confirms the removal.
                if (XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopes_RemoveADQueryPrompt, StringResources.RES_PC_DeploymentScopes_RemoveADQureyTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    string path;

                    // The key comes from the row's "Path" field, which must stay equal to
                    // tlcPath.FieldName, or the cast returns no usable path.
                    foreach (TreeListNode node in tlADQueries.Selection)
                    {
                        path = (string)node["Path"];
                        // Each selected row is removed by its path value.
                        _adQueryScopes.RemoveScope(path);
                    }

                    // The grid is rebound only once, after the whole selection has been removed.
                    tlADQueries.DataSource = null;
                    tlADQueries.DataSource = _adQueryScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Replaces one path with a path chosen in the browser.
        /// </summary>
        private void btnEditADQuery_Click(object sender, System.EventArgs e)
        {
            // Edit is a replace of one entry, so it runs only for a single selected row.
            if (tlADQueries.Selection.Count == 1)
            {
                // Record the query path selected
                string path = (string)tlADQueries.Selection[0]["Path"];

                // Prepare for editing
                using (PC_DeploymentScopesADBrowser adBrowser = new PC_DeploymentScopesADBrowser())
                {
                    // Setup 
                    adBrowser.ADQueryScopes = _adQueryScopes;
                    adBrowser.DefaultResolveOption = true;
                    // Single-select mode. Only the first returned path is used below anyway.
                    adBrowser.MultiSelect = false;
                    // Starts the browser at the path being edited.
                    adBrowser.Path = path;
                    adBrowser.Text = StringResources.RES_PC_DeploymentScopes_EditADQueryPathPrompt;

                    // Cancel changes nothing.
                    if (adBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // OK with nothing selected keeps the original path. The original is
                        // removed only once a replacement exists, so an edit never leaves the list
                        // with neither value.
                        if (adBrowser.SelectedPaths.Length > 0)
                        {
                            // Remove original path selected
                            _adQueryScopes.RemoveScope(path);

                            // Grab edited path
                            path = adBrowser.SelectedPaths[0];

                            // Add edited path
                            _adQueryScopes.AddScope(path);

                            // The rebind happens only when a replacement was applied.
                            tlADQueries.DataSource = null;
                            tlADQueries.DataSource = _adQueryScopes.Scopes;
                        }
                    }
                }
            }
        }

        #endregion
        #region Machines

        /// <summary>
        /// Adds one machine scope for each machine the browser returns.
        /// </summary>
        private void btnAddMachine_Click(object sender, EventArgs e)
        {
            using (PC_DeploymentScopesComputerBrowser machineBrowser = new PC_DeploymentScopesComputerBrowser())
            {
                // Setup 
                machineBrowser.DefaultResolveOption = true;
                // The browser is given the working machine list itself, not a copy of it.
                machineBrowser.MachineListScopes = _machineScopes;
                // Multi-select lets one session return several machines, and each one is added
                // below.
                machineBrowser.MultiSelect = true;
                machineBrowser.Text = StringResources.RES_PC_DeploymentScopes_AddMachinePrompt;

                if (machineBrowser.ShowDialog() == DialogResult.OK)
                {
                    // Every machine picked in the multi-select browser is added in turn.
                    foreach (string path in machineBrowser.SelectedMachines)
                    {
                        _machineScopes.AddScope(path);
                    }

                    // Rebinding after the loop makes the grid show every added machine at once.
                    tlMachines.DataSource = null;
                    tlMachines.DataSource = _machineScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Removes selected machine from list of machines.
        /// </summary>
        private void btnRemoveMachine_Click(object sender, EventArgs e)
        {
            // Removes every selected machine after a single confirmation.
            if (tlMachines.Selection.Count > 0)
            {
                // OK is the first and default button, so pressing Enter confirms the removal.
                if (XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopes_RemoveMachinePrompt, StringResources.RES_PC_DeploymentScopes_RemoveMachineTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    string machine;

                    foreach (TreeListNode node in tlMachines.Selection)
                    {
                        // "Machine" is the bound field name of tlcMachine. The exclusion grid uses
                        // the same field name through tlcExclusion.
                        machine = (string)node["Machine"];
                        // Each selected row is removed by its machine string.
                        _machineScopes.RemoveScope(machine);
                    }

                    // The grid is rebound only once, after all removals.
                    tlMachines.DataSource = null;
                    tlMachines.DataSource = _machineScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Edit selected machine in the list of machines.
        /// </summary>
        private void btnEditMachine_Click(object sender, System.EventArgs e)
        {
            // Replaces one machine with a machine chosen in the browser.
            if (tlMachines.Selection.Count == 1)
            {
                // Record the machine selected
                string machine = (string)tlMachines.Selection[0]["Machine"];

                // Prepare for editing
                using (PC_DeploymentScopesComputerBrowser machineBrowser = new PC_DeploymentScopesComputerBrowser())
                {
                    // Setup 
                    machineBrowser.DefaultResolveOption = true;
                    // Starts the browser at the machine being edited.
                    machineBrowser.Machine = machine;
                    machineBrowser.MachineListScopes = _machineScopes;
                    // Single-select mode. Only SelectedMachines[0] is used below.
                    machineBrowser.MultiSelect = false;
                    machineBrowser.Text = StringResources.RES_PC_DeploymentScopes_EditMachinePrompt;

                    // Cancel changes nothing.
                    if (machineBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // As with paths, the old machine is removed only after the browser returns
                        // a replacement. An edit is a removal plus an add, so the edited entry
                        // goes wherever AddScope puts new entries.
                        if (machineBrowser.SelectedMachines.Length > 0)
                        {
                            // Remove original machine selected
                            _machineScopes.RemoveScope(machine);

                            // Grab edited machine
                            machine = machineBrowser.SelectedMachines[0];

                            // Add edited machine
                            _machineScopes.AddScope(machine);

                            // The rebind happens only when a replacement was applied.
                            tlMachines.DataSource = null;
                            tlMachines.DataSource = _machineScopes.Scopes;
                        }
                    }
                }
            }
        }

        #endregion
        #region Exclusions

        /// <summary>
        /// Uses the same computer browser as Add Machine, but feeds the results into the exclusion
        /// list.
        /// </summary>
        private void btnAddExclusion_Click(object sender, EventArgs e)
        {
            using (PC_DeploymentScopesComputerBrowser machineBrowser = new PC_DeploymentScopesComputerBrowser())
            {
                // Setup 
                machineBrowser.DefaultResolveOption = true;
                // The browser is given the exclusion list here, not the machine list.
                machineBrowser.MachineListScopes = _exclusionScopes;
                machineBrowser.MultiSelect = true;
                machineBrowser.Text = StringResources.RES_PC_DeploymentScopes_AddExclusionsPrompt;

                if (machineBrowser.ShowDialog() == DialogResult.OK)
                {
                    foreach (string path in machineBrowser.SelectedMachines)
                    {
                        // Each machine returned is added to the exclusions, not to the machine
                        // scopes.
                        _exclusionScopes.AddScope(path);
                    }

                    // Rebinding after the loop makes the grid show every added exclusion at once.
                    tlExclusions.DataSource = null;
                    tlExclusions.DataSource = _exclusionScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Removes selected exclusion from list of exclusions.
        /// </summary>
        private void btnRemoveExclusion_Click(object sender, EventArgs e)
        {
            // Removes every selected exclusion after a single confirmation.
            if (tlExclusions.Selection.Count > 0)
            {
                // OK is the first and default button, so pressing Enter confirms the removal.
                if (XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopes_RemoveExclusionsPrompt, StringResources.RES_PC_DeploymentScopes_RemoveExclusionsTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    string machine;

                    foreach (TreeListNode node in tlExclusions.Selection)
                    {
                        // The exclusion grid's column field is also "Machine", so the same key
                        // name works here.
                        machine = (string)node["Machine"];
                        // Each selected row is removed from the exclusions by its machine string.
                        _exclusionScopes.RemoveScope(machine);
                    }

                    // The grid is rebound only once, after all removals.
                    tlExclusions.DataSource = null;
                    tlExclusions.DataSource = _exclusionScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Edit selected exclusion in the list of exclusions.
        /// </summary>
        private void btnEditExclusion_Click(object sender, System.EventArgs e)
        {
            // Replaces one exclusion with a machine chosen in the browser.
            if (tlExclusions.Selection.Count == 1)
            {
                // Record the machine selected
                string machine = (string)tlExclusions.Selection[0]["Machine"];

                // Prepare for editing
                using (PC_DeploymentScopesComputerBrowser machineBrowser = new PC_DeploymentScopesComputerBrowser())
                {
                    // Setup 
                    machineBrowser.DefaultResolveOption = true;
                    // Starts the browser at the exclusion being edited.
                    machineBrowser.Machine = machine;
                    // The browser is given the exclusion list, matching the Add Exclusion handler.
                    machineBrowser.MachineListScopes = _exclusionScopes;
                    machineBrowser.MultiSelect = false;
                    machineBrowser.Text = StringResources.RES_PC_DeploymentScopes_EditExclusionsPrompt;

                    if (machineBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // OK with no machine chosen keeps the original exclusion.
                        if (machineBrowser.SelectedMachines.Length > 0)
                        {
                            // Remove original machine selected
                            _exclusionScopes.RemoveScope(machine);

                            // Grab edited machine
                            machine = machineBrowser.SelectedMachines[0];

                            // Add edited machine
                            _exclusionScopes.AddScope(machine);

                            // The rebind happens only when a replacement was applied.
                            tlExclusions.DataSource = null;
                            tlExclusions.DataSource = _exclusionScopes.Scopes;
                        }
                    }
                }
            }
        }

        #endregion
        #region IP Ranges

        /// <summary>
        /// Adds one range built from the dialog's From and To values.
        /// </summary>
        private void btnAddIpRange_Click(object sender, EventArgs e)
        {
            using (PC_IpRangeDialog ipRangeDialog = new PC_IpRangeDialog())
            {
                // Setup 
                ipRangeDialog.Text = StringResources.RES_PC_DeploymentScopes_AddIPRangePrompt;
                // The dialog is given the working range list, not a copy of it.
                ipRangeDialog.IpRangeScopes = _ipRangeScopes;
                // False marks a new range; the edit handler passes true.
                ipRangeDialog.IsEditing = false;

                // Cancel changes nothing.
                if (ipRangeDialog.ShowDialog() == DialogResult.OK)
                {
                    // The range is taken from the dialog's IpRangeScope after OK, and only its
                    // From and To values go into the list.
                    _ipRangeScopes.AddScope(ipRangeDialog.IpRangeScope.FromIp, ipRangeDialog.IpRangeScope.ToIp);

                    // Clearing DataSource before binding the same list again makes the grid show
                    // the new row.
                    tlIpRanges.DataSource = null;
                    tlIpRanges.DataSource = _ipRangeScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Removes selected IP Range from list of IP Ranges.
        /// </summary>
        private void btnRemoveIpRange_Click(object sender, EventArgs e)
        {
            // Removes every selected range after a single confirmation.
            if (tlIpRanges.Selection.Count > 0)
            {
                // OK is the first and default button, so pressing Enter confirms the removal.
                if (XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopes_RemoveIPRangePrompt, StringResources.RES_PC_DeploymentScopes_RemoveIPRangeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    string fromIp;
                    string toIp;

                    foreach (TreeListNode node in tlIpRanges.Selection)
                    {
                        // A range is identified only by its From and To pair, so both cells are
                        // read before removal.
                        fromIp = (string)node["FromIp"];
                        toIp = (string)node["ToIp"];

                        // Each range is removed by its exact pair, so both cells must match a
                        // stored entry.
                        _ipRangeScopes.RemoveScope(fromIp, toIp);
                    }

                    // The grid is rebound only once, after all removals.
                    tlIpRanges.DataSource = null;
                    tlIpRanges.DataSource = _ipRangeScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Edit selected ip range in the list of ip ranges.
        /// </summary>
        private void btnEditIpRange_Click(object sender, System.EventArgs e)
        {
            // Replaces one range, keyed by the pair read from the selected row.
            if (tlIpRanges.Selection.Count == 1)
            {
                // Record the IP Range selected
                string fromIp = (string)tlIpRanges.Selection[0]["FromIp"];
                // Both halves of the key are captured before the dialog can change the scope it
                // edits.
                string toIp = (string)tlIpRanges.Selection[0]["ToIp"];

                // Prepare for editing
                using (PC_IpRangeDialog ipRangeDialog = new PC_IpRangeDialog())
                {
                    // Setup 
                    ipRangeDialog.Text = StringResources.RES_PC_DeploymentScopes_EditIPRangePrompt;
                    // The dialog starts from a new scope built from the row's values, not the
                    // stored entry. The stored list changes only if the dialog returns OK.
                    ipRangeDialog.IpRangeScope = new PolicyDeploymentIpRangeScope(fromIp, toIp);
                    // The dialog is given the working range list, not a copy of it.
                    ipRangeDialog.IpRangeScopes = _ipRangeScopes;
                    // True marks an edit of an existing range; the add handler passes false.
                    ipRangeDialog.IsEditing = true;

                    if (ipRangeDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The old entry is removed using the values captured before the dialog
                        // opened, because the dialog's scope may now hold the edited values.
                        _ipRangeScopes.RemoveScope(fromIp, toIp);
                        // Replacing means removing the old pair and adding the new one. If the
                        // pair is unchanged, the same values are removed and then added again.
                        _ipRangeScopes.AddScope(ipRangeDialog.IpRangeScope.FromIp, ipRangeDialog.IpRangeScope.ToIp);

                        // The rebind shows the replaced row.
                        tlIpRanges.DataSource = null;
                        tlIpRanges.DataSource = _ipRangeScopes.Scopes;
                    }
                }
            }
        }

        #endregion
        #region Subnets

        /// <summary>
        /// Adds one subnet built from the dialog's host address and mask.
        /// </summary>
        private void btnAddSubnet_Click(object sender, EventArgs e)
        {
            using (PC_SubnetDialog subnetDialog = new PC_SubnetDialog())
            {
                // Setup 
                subnetDialog.Text = StringResources.RES_PC_DeploymentScopes_AddSubnetPrompt;
                // The dialog is given the working subnet list, not a copy of it.
                subnetDialog.SubnetScopes = _subnetScopes;
                // False marks a new subnet; the edit handler passes true.
                subnetDialog.IsEditing = false;

                // Cancel changes nothing.
                if (subnetDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only host address and mask are copied into the list.
                    _subnetScopes.AddScope(subnetDialog.SubnetScope.HostAddress, subnetDialog.SubnetScope.SubnetMask);

                    // Clearing DataSource before binding the same list again makes the grid show
                    // the new row.
                    tlSubnets.DataSource = null;
                    tlSubnets.DataSource = _subnetScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Removes selected subnets from list of subnets.
        /// </summary>
        private void btnRemoveSubnet_Click(object sender, EventArgs e)
        {
            // Removes every selected subnet after a single confirmation.
            if (tlSubnets.Selection.Count > 0)
            {
                // OK is the first and default button, so pressing Enter confirms the removal.
                if (XtraMessageBox.Show(this, StringResources.RES_PC_DeploymentScopes_RemoveSubnetPrompt, StringResources.RES_PC_DeploymentScopes_RemoveSubnetTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    string hostAddress;
                    string subnetMask;

                    foreach (TreeListNode node in tlSubnets.Selection)
                    {
                        // Host address and mask are read as a pair because RemoveScope identifies
                        // a subnet by both.
                        hostAddress = (string)node["HostAddress"];
                        subnetMask = (string)node["SubnetMask"];
                        // Each subnet is removed by its exact host and mask pair.
                        _subnetScopes.RemoveScope(hostAddress, subnetMask);
                    }

                    // The grid is rebound only once, after all removals.
                    tlSubnets.DataSource = null;
                    tlSubnets.DataSource = _subnetScopes.Scopes;
                }
            }
        }

        /// <summary>
        /// Edit a selected subnet.
        /// </summary>
        private void btnEditSubnet_Click(object sender, System.EventArgs e)
        {
            // Replaces one subnet, keyed by the pair read from the selected row.
            if (tlSubnets.Selection.Count == 1)
            {
                // The host address is captured before the dialog opens, so the old entry can still
                // be found afterwards.
                string hostAddress = (string)tlSubnets.Selection[0]["HostAddress"];
                // The mask is captured for the same reason, as the second half of the key.
                string subnetMask = (string)tlSubnets.Selection[0]["SubnetMask"];
                // The dialog is disposed when the block ends, after its scope has been read.
                using (PC_SubnetDialog subnetDialog = new PC_SubnetDialog())
                {
                    // Setup 
                    subnetDialog.Text = StringResources.RES_PC_DeploymentScopes_EditSubnetPrompt;
                    // As with IP ranges, the dialog edits a fresh scope. The stored entry is
                    // replaced only after OK.
                    subnetDialog.SubnetScope = new PolicyDeploymentSubnetScope(hostAddress, subnetMask);
                    // The dialog is given the working subnet list, not a copy of it.
                    subnetDialog.SubnetScopes = _subnetScopes;
                    // True marks an edit of an existing subnet; the add handler passes false.
                    subnetDialog.IsEditing = true;

                    // Cancel changes nothing.
                    if (subnetDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The old subnet is removed by the values captured before the dialog, then
                        // the edited pair is added.
                        _subnetScopes.RemoveScope(hostAddress, subnetMask);
                        // The new pair comes from the dialog's SubnetScope, which was seeded with
                        // the old values.
                        _subnetScopes.AddScope(subnetDialog.SubnetScope.HostAddress, subnetDialog.SubnetScope.SubnetMask);

                        // The rebind shows the replaced row.
                        tlSubnets.DataSource = null;
                        tlSubnets.DataSource = _subnetScopes.Scopes;
                    }
                }
            }
        }

        #endregion

        #region SelectionChanged events
        /// <summary>
        /// Any selection change re-runs EnableControls, so Edit and Remove follow the selection
        /// count of every list.
        /// </summary>
        private void tlADQueries_SelectionChanged(object sender, EventArgs e)
        {
            // Every Edit and Remove button is recomputed here, not only the buttons of the grid
            // that changed.
            EnableControls();
        }

        private void tlMachines_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void tlExclusions_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void tlIpRanges_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void tlSubnets_SelectionChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        #endregion
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is released only when disposing and when it was created.
            if( disposing && components != null )
            {
                // Releases the components container before the base control disposes its own
                // resources.
                components.Dispose();
            }
            // Runs on every path, both when disposing and when called from a finalizer.
            base.Dispose( disposing );
        }

        #endregion Dispose

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DeploymentScopes));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tlADQueries = new DevExpress.XtraTreeList.TreeList();
            this.tlcPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAddADQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveADQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditADQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditMachine = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveMachine = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddMachine = new DevExpress.XtraEditors.SimpleButton();
            this.tlMachines = new DevExpress.XtraTreeList.TreeList();
            this.tlcMachine = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnEditExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddExclusion = new DevExpress.XtraEditors.SimpleButton();
            this.tlExclusions = new DevExpress.XtraTreeList.TreeList();
            this.tlcExclusion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnEditSubnet = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveSubnet = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddSubnet = new DevExpress.XtraEditors.SimpleButton();
            this.tlSubnets = new DevExpress.XtraTreeList.TreeList();
            this.tlcHostAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSubnetMask = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnEditIpRange = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveIpRange = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddIpRange = new DevExpress.XtraEditors.SimpleButton();
            this.tlIpRanges = new DevExpress.XtraTreeList.TreeList();
            this.tlcFrom = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnResolve = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlADQueries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlExclusions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSubnets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlIpRanges)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tlADQueries
            // 
            this.tlADQueries.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPath});
            resources.ApplyResources(this.tlADQueries, "tlADQueries");
            this.tlADQueries.Name = "tlADQueries";
            this.tlADQueries.OptionsBehavior.Editable = false;
            this.tlADQueries.OptionsMenu.EnableColumnMenu = false;
            this.tlADQueries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlADQueries.OptionsSelection.MultiSelect = true;
            this.tlADQueries.OptionsView.ShowFocusedFrame = false;
            this.tlADQueries.OptionsView.ShowIndicator = false;
            this.tlADQueries.OptionsView.ShowRoot = false;
            this.tlADQueries.SelectionChanged += new System.EventHandler(this.tlADQueries_SelectionChanged);
            // 
            // tlcPath
            // 
            resources.ApplyResources(this.tlcPath, "tlcPath");
            this.tlcPath.FieldName = "Path";
            this.tlcPath.Name = "tlcPath";
            this.tlcPath.OptionsColumn.AllowMove = false;
            this.tlcPath.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // btnAddADQuery
            // 
            resources.ApplyResources(this.btnAddADQuery, "btnAddADQuery");
            this.btnAddADQuery.Name = "btnAddADQuery";
            this.btnAddADQuery.Click += new System.EventHandler(this.btnAddADQuery_Click);
            // 
            // btnRemoveADQuery
            // 
            resources.ApplyResources(this.btnRemoveADQuery, "btnRemoveADQuery");
            this.btnRemoveADQuery.Name = "btnRemoveADQuery";
            this.btnRemoveADQuery.Click += new System.EventHandler(this.btnRemoveADQuery_Click);
            // 
            // btnEditADQuery
            // 
            resources.ApplyResources(this.btnEditADQuery, "btnEditADQuery");
            this.btnEditADQuery.Name = "btnEditADQuery";
            this.btnEditADQuery.Click += new System.EventHandler(this.btnEditADQuery_Click);
            // 
            // btnEditMachine
            // 
            resources.ApplyResources(this.btnEditMachine, "btnEditMachine");
            this.btnEditMachine.Name = "btnEditMachine";
            this.btnEditMachine.Click += new System.EventHandler(this.btnEditMachine_Click);
            // 
            // btnRemoveMachine
            // 
            resources.ApplyResources(this.btnRemoveMachine, "btnRemoveMachine");
            this.btnRemoveMachine.Name = "btnRemoveMachine";
            this.btnRemoveMachine.Click += new System.EventHandler(this.btnRemoveMachine_Click);
            // 
            // btnAddMachine
            // 
            resources.ApplyResources(this.btnAddMachine, "btnAddMachine");
            this.btnAddMachine.Name = "btnAddMachine";
            this.btnAddMachine.Click += new System.EventHandler(this.btnAddMachine_Click);
            // 
            // tlMachines
            // 
            this.tlMachines.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcMachine});
            resources.ApplyResources(this.tlMachines, "tlMachines");
            this.tlMachines.Name = "tlMachines";
            this.tlMachines.OptionsBehavior.Editable = false;
            this.tlMachines.OptionsMenu.EnableColumnMenu = false;
            this.tlMachines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMachines.OptionsSelection.MultiSelect = true;
            this.tlMachines.OptionsView.ShowFocusedFrame = false;
            this.tlMachines.OptionsView.ShowIndicator = false;
            this.tlMachines.OptionsView.ShowRoot = false;
            this.tlMachines.SelectionChanged += new System.EventHandler(this.tlMachines_SelectionChanged);
            // 
            // tlcMachine
            // 
            resources.ApplyResources(this.tlcMachine, "tlcMachine");
            this.tlcMachine.FieldName = "Machine";
            this.tlcMachine.Name = "tlcMachine";
            this.tlcMachine.OptionsColumn.AllowMove = false;
            this.tlcMachine.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnEditExclusion
            // 
            resources.ApplyResources(this.btnEditExclusion, "btnEditExclusion");
            this.btnEditExclusion.Name = "btnEditExclusion";
            this.btnEditExclusion.Click += new System.EventHandler(this.btnEditExclusion_Click);
            // 
            // btnRemoveExclusion
            // 
            resources.ApplyResources(this.btnRemoveExclusion, "btnRemoveExclusion");
            this.btnRemoveExclusion.Name = "btnRemoveExclusion";
            this.btnRemoveExclusion.Click += new System.EventHandler(this.btnRemoveExclusion_Click);
            // 
            // btnAddExclusion
            // 
            resources.ApplyResources(this.btnAddExclusion, "btnAddExclusion");
            this.btnAddExclusion.Name = "btnAddExclusion";
            this.btnAddExclusion.Click += new System.EventHandler(this.btnAddExclusion_Click);
            // 
            // tlExclusions
            // 
            this.tlExclusions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcExclusion});
            resources.ApplyResources(this.tlExclusions, "tlExclusions");
            this.tlExclusions.Name = "tlExclusions";
            this.tlExclusions.OptionsBehavior.Editable = false;
            this.tlExclusions.OptionsMenu.EnableColumnMenu = false;
            this.tlExclusions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlExclusions.OptionsSelection.MultiSelect = true;
            this.tlExclusions.OptionsView.ShowFocusedFrame = false;
            this.tlExclusions.OptionsView.ShowIndicator = false;
            this.tlExclusions.OptionsView.ShowRoot = false;
            this.tlExclusions.SelectionChanged += new System.EventHandler(this.tlExclusions_SelectionChanged);
            // 
            // tlcExclusion
            // 
            resources.ApplyResources(this.tlcExclusion, "tlcExclusion");
            this.tlcExclusion.FieldName = "Machine";
            this.tlcExclusion.Name = "tlcExclusion";
            this.tlcExclusion.OptionsColumn.AllowMove = false;
            this.tlcExclusion.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // btnEditSubnet
            // 
            resources.ApplyResources(this.btnEditSubnet, "btnEditSubnet");
            this.btnEditSubnet.Name = "btnEditSubnet";
            this.btnEditSubnet.Click += new System.EventHandler(this.btnEditSubnet_Click);
            // 
            // btnRemoveSubnet
            // 
            resources.ApplyResources(this.btnRemoveSubnet, "btnRemoveSubnet");
            this.btnRemoveSubnet.Name = "btnRemoveSubnet";
            this.btnRemoveSubnet.Click += new System.EventHandler(this.btnRemoveSubnet_Click);
            // 
            // btnAddSubnet
            // 
            resources.ApplyResources(this.btnAddSubnet, "btnAddSubnet");
            this.btnAddSubnet.Name = "btnAddSubnet";
            this.btnAddSubnet.Click += new System.EventHandler(this.btnAddSubnet_Click);
            // 
            // tlSubnets
            // 
            this.tlSubnets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcHostAddress,
            this.tlcSubnetMask});
            resources.ApplyResources(this.tlSubnets, "tlSubnets");
            this.tlSubnets.Name = "tlSubnets";
            this.tlSubnets.OptionsBehavior.Editable = false;
            this.tlSubnets.OptionsMenu.EnableColumnMenu = false;
            this.tlSubnets.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlSubnets.OptionsSelection.MultiSelect = true;
            this.tlSubnets.OptionsView.ShowFocusedFrame = false;
            this.tlSubnets.OptionsView.ShowIndicator = false;
            this.tlSubnets.OptionsView.ShowRoot = false;
            this.tlSubnets.SelectionChanged += new System.EventHandler(this.tlSubnets_SelectionChanged);
            // 
            // tlcHostAddress
            // 
            resources.ApplyResources(this.tlcHostAddress, "tlcHostAddress");
            this.tlcHostAddress.FieldName = "HostAddress";
            this.tlcHostAddress.Name = "tlcHostAddress";
            this.tlcHostAddress.OptionsColumn.AllowMove = false;
            this.tlcHostAddress.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // tlcSubnetMask
            // 
            resources.ApplyResources(this.tlcSubnetMask, "tlcSubnetMask");
            this.tlcSubnetMask.FieldName = "SubnetMask";
            this.tlcSubnetMask.Name = "tlcSubnetMask";
            this.tlcSubnetMask.OptionsColumn.AllowMove = false;
            this.tlcSubnetMask.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnEditIpRange
            // 
            resources.ApplyResources(this.btnEditIpRange, "btnEditIpRange");
            this.btnEditIpRange.Name = "btnEditIpRange";
            this.btnEditIpRange.Click += new System.EventHandler(this.btnEditIpRange_Click);
            // 
            // btnRemoveIpRange
            // 
            resources.ApplyResources(this.btnRemoveIpRange, "btnRemoveIpRange");
            this.btnRemoveIpRange.Name = "btnRemoveIpRange";
            this.btnRemoveIpRange.Click += new System.EventHandler(this.btnRemoveIpRange_Click);
            // 
            // btnAddIpRange
            // 
            resources.ApplyResources(this.btnAddIpRange, "btnAddIpRange");
            this.btnAddIpRange.Name = "btnAddIpRange";
            this.btnAddIpRange.Click += new System.EventHandler(this.btnAddIpRange_Click);
            // 
            // tlIpRanges
            // 
            this.tlIpRanges.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFrom,
            this.tlcTo});
            resources.ApplyResources(this.tlIpRanges, "tlIpRanges");
            this.tlIpRanges.Name = "tlIpRanges";
            this.tlIpRanges.OptionsBehavior.Editable = false;
            this.tlIpRanges.OptionsMenu.EnableColumnMenu = false;
            this.tlIpRanges.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlIpRanges.OptionsSelection.MultiSelect = true;
            this.tlIpRanges.OptionsView.ShowFocusedFrame = false;
            this.tlIpRanges.OptionsView.ShowIndicator = false;
            this.tlIpRanges.OptionsView.ShowRoot = false;
            this.tlIpRanges.SelectionChanged += new System.EventHandler(this.tlIpRanges_SelectionChanged);
            // 
            // tlcFrom
            // 
            resources.ApplyResources(this.tlcFrom, "tlcFrom");
            this.tlcFrom.FieldName = "FromIp";
            this.tlcFrom.Name = "tlcFrom";
            this.tlcFrom.OptionsColumn.AllowMove = false;
            this.tlcFrom.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // tlcTo
            // 
            resources.ApplyResources(this.tlcTo, "tlcTo");
            this.tlcTo.FieldName = "ToIp";
            this.tlcTo.Name = "tlcTo";
            this.tlcTo.OptionsColumn.AllowMove = false;
            this.tlcTo.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnResolve
            // 
            resources.ApplyResources(this.btnResolve, "btnResolve");
            this.btnResolve.Name = "btnResolve";
            this.btnResolve.Click += new System.EventHandler(this.btnResolve_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // PC_DeploymentScopes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnResolve);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnEditSubnet);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnRemoveSubnet);
            this.Controls.Add(this.btnAddSubnet);
            this.Controls.Add(this.tlADQueries);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEditExclusion);
            this.Controls.Add(this.tlSubnets);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.btnRemoveExclusion);
            this.Controls.Add(this.btnEditIpRange);
            this.Controls.Add(this.btnRemoveIpRange);
            this.Controls.Add(this.btnAddIpRange);
            this.Controls.Add(this.tlIpRanges);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.btnAddExclusion);
            this.Controls.Add(this.tlExclusions);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnEditMachine);
            this.Controls.Add(this.btnRemoveMachine);
            this.Controls.Add(this.btnAddMachine);
            this.Controls.Add(this.tlMachines);
            this.Controls.Add(this.btnEditADQuery);
            this.Controls.Add(this.btnRemoveADQuery);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.btnAddADQuery);
            this.ImageName = "PolicySiteScopes16";
            this.ImageNameSelected = "PolicySiteScopes16";
            this.Name = "PC_DeploymentScopes";
            this.Load += new System.EventHandler(this.PC_DeploymentScopes_Load);
            this.Controls.SetChildIndex(this.btnAddADQuery, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.btnRemoveADQuery, 0);
            this.Controls.SetChildIndex(this.btnEditADQuery, 0);
            this.Controls.SetChildIndex(this.tlMachines, 0);
            this.Controls.SetChildIndex(this.btnAddMachine, 0);
            this.Controls.SetChildIndex(this.btnRemoveMachine, 0);
            this.Controls.SetChildIndex(this.btnEditMachine, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.tlExclusions, 0);
            this.Controls.SetChildIndex(this.btnAddExclusion, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.tlIpRanges, 0);
            this.Controls.SetChildIndex(this.btnAddIpRange, 0);
            this.Controls.SetChildIndex(this.btnRemoveIpRange, 0);
            this.Controls.SetChildIndex(this.btnEditIpRange, 0);
            this.Controls.SetChildIndex(this.btnRemoveExclusion, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.tlSubnets, 0);
            this.Controls.SetChildIndex(this.btnEditExclusion, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tlADQueries, 0);
            this.Controls.SetChildIndex(this.btnAddSubnet, 0);
            this.Controls.SetChildIndex(this.btnRemoveSubnet, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.btnEditSubnet, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnResolve, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlADQueries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlExclusions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlSubnets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlIpRanges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
