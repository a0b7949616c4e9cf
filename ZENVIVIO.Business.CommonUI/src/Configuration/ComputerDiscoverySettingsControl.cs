namespace ZENVIVIO.Business.CommonUI.Configuration
{
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Logging;
    using System.Linq;

    using ZENVIVIO.Business.CommonUI.Tools;

    public partial class ComputerDiscoverySettingsControl : DevExpress.XtraEditors.XtraUserControl
    {
        private Func<List<string>> _updateDomainFunc;

        /// <summary>
        /// Each index matches the combo item at the same position, so the order must follow the
        /// designer items "1 hour" to "12 hours".
        /// </summary>
        private int[] DiscoveryIntervals = new int[] { 60, 180, 360, 720 };

        public ComputerDiscoverySettingsControl()
        {
            this.InitializeComponent();

            // Stays hidden until a domain refresh function is supplied through UpdateDomainFunc.
            this.btnRefreshDomains.Visible = false;
            this.cboDiscoveryInterval.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets or sets the unprotected computers exist.
        /// </summary>
        /// <value>
        /// The unprotected computers exist.
        /// </value>
        public bool UnprotectedComputersExist { get; set; }

        /// <summary>
        ///   Get or sets whether the computer discovery checkbox is enabled
        /// </summary>
        public bool IsEndpointDiscoveryEnabled
        {
            get { return this.cbEnableEndpointDiscovery.Checked; }
            // Setting from code goes through CheckedBy.Config, so the confirmation prompt in the
            // CheckedChanged handler is not raised.
            set { EnableDisableControls(value, CheckedBy.Config); }
        }

        /// <summary>
        ///   Get or sets whether endpoint inquiry checkbox is enabled
        /// </summary>
        public bool IsEndpointInquiryEnabled
        {
            get { return this.cbEnableEndpointInquiry.Checked; }
            set { this.cbEnableEndpointInquiry.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is upgrade or post install wizard.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is upgrade or post install wizard; otherwise, <c>false</c>.
        /// </value>
        public bool IsUpgradeOrPostInstallWizard { get; set; }

        /// <summary>
        ///   Get or sets the current computer discovery interval
        /// </summary>
        public int ComputerDiscoveryIntervalInMinutes
        {
            // Always one of 60, 180, 360 or 720, because the combo index is kept within 0..3.
            get { return this.DiscoveryIntervals[this.cboDiscoveryInterval.SelectedIndex]; }
            set
            {
                // Rounds minutes to whole hours, then takes one step per 3 hours. Examples: 60 ->
                // 1h -> 0; 180 -> 3h -> 1; 360 -> 6h -> 2; 720 -> 12h -> 4, limited to 3. A value
                // between the steps lands on the lower step: 540 -> 9h -> 3, and 120 -> 2h -> 0.
                var index = Convert.ToInt32(TimeSpan.FromMinutes(value).TotalHours);
                index = index < 3 ? 0 : index / 3;
                // Keeps the index within the four combo items.
                this.cboDiscoveryInterval.SelectedIndex = index <= 3 ? index : 3;
            }
        }

        public string ZENVIVIOProductName
        {
            set { this.lblExplanation.Text = string.Format(StringResources.RES_ComputerDiscovery_Explanation, value); }
        }

        /// <summary>
        /// Assigning a function here is what makes the Refresh button visible.
        /// </summary>
        public Func<List<string>> UpdateDomainFunc
        {
            set
            {
                this.btnRefreshDomains.Visible = true;
                this._updateDomainFunc = value;
            }
        }

        /// <summary>
        /// Builds a new settings object from the current tree state. An empty tree gives
        /// DiscoverComputersOnAllDomains false and no domains.
        /// </summary>
        public ComputerDiscoverySettings DomainsTree
        {
            get
            {
                // The first top-level node is the "All" node. Domain nodes are its children.
                var rootNode = this.tlDomains.Nodes != null && this.tlDomains.Nodes.Count > 0 ? this.tlDomains.Nodes.FirstNode : null;

                var adSysList = new ComputerDiscoverySettings
                {
                    DiscoverComputersOnAllDomains = (rootNode != null && rootNode.Checked)
                };

                if (rootNode != null && rootNode.Nodes != null && rootNode.Nodes.Count > 0)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode domainNode in rootNode.Nodes)
                    {
                        adSysList.Domains.Add(new ComputerDiscoveryDomain
                        {
                            Name = domainNode.GetDisplayText(0),
                            Checked = domainNode.Checked
                        });
                    }
                }

                return adSysList;
            }
        }

        /// <summary>
        /// Runs RefreshDomainsTreeList on the thread that owns the control, so it may be called
        /// from a background thread.
        /// </summary>
        public void SetDomainsTree(ComputerDiscoverySettings settings)
        {
            Invoke(new UpdateDomainsTreeListDelegate(this.RefreshDomainsTreeList), new object[] { settings });
        }

        private delegate void UpdateDomainsTreeListDelegate(ComputerDiscoverySettings settings);

        /// <summary>
        /// Refreshes the domains tree list.
        /// </summary>
        private void RefreshDomainsTreeList(ComputerDiscoverySettings settings)
        {
            try
            {
                // The tree is always rebuilt from scratch, so any checks made earlier are replaced
                // by the given settings.
                this.tlDomains.Nodes.Clear();

                // An empty domain list is handled as a refresh in progress. The tree is hidden and
                // the progress panel shown until a call arrives with at least one domain.
                if (settings.Domains.Count > 0)
                {
                    // populate domains tree view
                    this.EnableControlsWhileDomainsRefreshing(false);
                    // The root node gets a null tag, and each domain node is tagged with its
                    // domain. tlDomains_AfterCheckNode relies on this to tell the root apart.
                    var rootNode = this.tlDomains.AppendNode(new object[] { StringResources.AllNodeLabel }, -1, null);

                    rootNode.Checked = settings.DiscoverComputersOnAllDomains;
                    // Overrides Checked so the root shows partial when only some domains are
                    // checked.
                    rootNode.CheckState = settings.DiscoverComputersOnAllDomains ? System.Windows.Forms.CheckState.Checked : settings.Domains.Any(d => d.Checked == true) ? System.Windows.Forms.CheckState.Indeterminate : System.Windows.Forms.CheckState.Unchecked;

                    foreach (var domain in settings.Domains)
                    {
                        var node = this.tlDomains.AppendNode(new object[] { domain.Name }, rootNode.Id, domain);
                        node.Checked = domain.Checked;
                    }

                    this.tlDomains.ExpandAll();
                }
                else
                {
                    // refresh domains list is blank so enable UI
                    this.EnableControlsWhileDomainsRefreshing(true);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Could not refresh domains tree list");
            }
        }

        /// <summary>
        /// Enables the controls while domains refreshing.
        /// </summary>
        /// <param name="domainRefreshInProgress">if set to <c>true</c> [domain refresh in progress].</param>
        private void EnableControlsWhileDomainsRefreshing(bool domainRefreshInProgress)
        {
            // Visibility and enabled state always flip together: the tree and the Refresh button
            // are active exactly when the progress panel is hidden.
            this.tlDomains.Visible = domainRefreshInProgress == false;
            this.progressPanelDomains.Visible = domainRefreshInProgress;
            this.btnRefreshDomains.Enabled = domainRefreshInProgress == false;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbEnableEndpointDiscovery control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbEnableEndpointDiscovery_CheckedChanged(object sender, EventArgs e)
        {
            // Turning discovery off while UnprotectedComputersExist is false needs confirmation.
            // Every other change is applied at once.
            if (this.UnprotectedComputersExist == false && this.cbEnableEndpointDiscovery.Checked == false)
            {
                // if there are no unprotected computers then show message if user wants to clear them all.
                var result = XtraMessageBox.Show(this, StringResources.ComputerDiscoverySettings_DisableDiscovery, string.Empty, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    this.EnableDisableControls(this.cbEnableEndpointDiscovery.Checked, CheckedBy.User);
                }
                else
                {
                    // The handler is detached while the check is reverted after Cancel, so the
                    // revert does not trigger this handler again and ask a second time.
                    this.cbEnableEndpointDiscovery.CheckedChanged -= this.cbEnableEndpointDiscovery_CheckedChanged;
                    this.cbEnableEndpointDiscovery.Checked = !this.cbEnableEndpointDiscovery.Checked;
                    this.cbEnableEndpointDiscovery.CheckedChanged += this.cbEnableEndpointDiscovery_CheckedChanged;
                }
            }
            else
            {
                this.EnableDisableControls(this.cbEnableEndpointDiscovery.Checked, CheckedBy.User);
            }
        }

        /// <summary>
        /// Enables the disable controls.
        /// </summary>
        /// <param name="enableEndpointDiscovery">if set to <c>true</c> [enable].</param>
        /// <param name="trigger">if set to <c>true</c> [if checkbox changed from 'Config' then the checkbox also needs to be checked. Else just simply disable the child controls].</param>
        private void EnableDisableControls(bool enableEndpointDiscovery, CheckedBy trigger)
        {
            if (trigger == CheckedBy.Config)
            {
                // The handler is detached so a change from configuration never shows the
                // confirmation prompt.
                this.cbEnableEndpointDiscovery.CheckedChanged -= this.cbEnableEndpointDiscovery_CheckedChanged;
                this.cbEnableEndpointDiscovery.Checked = enableEndpointDiscovery;
                this.cbEnableEndpointDiscovery.CheckedChanged += this.cbEnableEndpointDiscovery_CheckedChanged;
            }

            this.cboDiscoveryInterval.Enabled = enableEndpointDiscovery;
            this.tlDomains.Enabled = enableEndpointDiscovery;
            this.cbEnableEndpointInquiry.Enabled = enableEndpointDiscovery;
            // Turning discovery off also clears inquiry. Turning it back on does not re-check
            // inquiry.
            if (!enableEndpointDiscovery)
            {
                this.cbEnableEndpointInquiry.Checked = enableEndpointDiscovery;
            }
        }

        private enum CheckedBy
        {
            Config,
            User
        }

        private void tlDomains_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            var node = e.Node;

            // if the root node is selected then check all of the sub nodes
            if (node.Tag == null)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in node.Nodes)
                {
                    subNode.Checked = node.Checked;
                }
            }
            else // else check if all nodes are selected and if so, check the root node
            {
                var allNodesChecked = true;
                var atLeastOneNodeChecked = false;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode subNode in node.ParentNode.Nodes)
                {
                    allNodesChecked = allNodesChecked && subNode.Checked;
                    atLeastOneNodeChecked = atLeastOneNodeChecked || subNode.Checked;
                }
                
                // The root shows checked when all domains are checked, partial when some are, and
                // unchecked when none are.
                node.ParentNode.CheckState = allNodesChecked ? System.Windows.Forms.CheckState.Checked : atLeastOneNodeChecked ? System.Windows.Forms.CheckState.Indeterminate : System.Windows.Forms.CheckState.Unchecked;
            }
        }

        private void btnRefreshDomains_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._updateDomainFunc != null)
                {
                    using (var changer = new WaitCursorChanger(this))
                    {
                        // The current checks are read before the refresh, so UpdateDomains can
                        // merge the new names into them.
                        var adSysList = this.DomainsTree;
                        var domains = this._updateDomainFunc.Invoke();
                        // The tree is rebuilt only when UpdateDomains reports true. Errors are
                        // logged and not shown to the user.
                        if (adSysList.UpdateDomains(domains))
                        {
                            this.SetDomainsTree(adSysList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not refresh domains");
            }
        }
    }
}
