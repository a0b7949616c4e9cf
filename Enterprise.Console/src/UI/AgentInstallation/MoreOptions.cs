/*
 * Builds the advanced agent-installation panel. Users pick target computers from a domain tree and
 * grid, or type one computer name or IP address, then choose the policy, agent type and language
 * to install with. EnableControls runs each time the panel becomes visible. It fills the three
 * dropdowns, moves the layout to match which dropdowns are shown, rebuilds the domain tree and
 * selects the policy's defaults. The tree comes either from Active Directory containers or from
 * network domain enumeration, and focusing a tree node reloads the computer grid. The _dataChanged
 * flag connects RefreshComputersGrid to the tree's focus handler, which uses it to decide whether
 * a node change is kept or reverted.
 */
namespace Enterprise.Console.UI.AgentInstallation
{
    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Arsenal.Licensing;
    using Enterprise.Logging;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.DirectoryServices;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonUI.Tools;

    /// <summary>
    /// </summary>
    public partial class MoreOptions : BaseOptions
    {
        /// <summary>
        /// Set to true by RefreshComputersGrid only when it binds a non-empty list.
        /// tlDomains_FocusedNodeChanged reads it right after a refresh and then resets it to false,
        /// so each value answers exactly one node change.
        /// </summary>
        private bool _dataChanged = false;

        /// <summary>
        /// </summary>
        public override int TotalComputers
        {
            get
            {
                // Counts the rows bound to the grid view, not the selected ones;
                // SetSelectedComputerLabel uses it to pick the singular, plural or empty label
                // wording.
                return this.gvComputers.DataRowCount;
            }
        }

        /// <summary>
        /// </summary>
        public override int SelectedComputers
        {
            get
            {
                return this.gvComputers.SelectedRowsCount;
            }
        }

        /// <summary>
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // Pending work means either grid rows are selected or the name box holds any text,
                // even whitespace. cbFindComputersUsingAD_CheckedChanged uses this to decide
                // whether to prompt before switching the browse mode.
                if (this.gvComputers.SelectedRowsCount > 0 || this.txtComputerNameOrIP.Text.Length > 0)
                {
                    return true;
                }

                return false;
            }
        }

        private string Domain
        {
            get
            {
                // In Active Directory mode the focused node holds an OU or container path rather
                // than a domain name, so the name comes from GetDomainOrWorkgroupName. In browse
                // mode the focused top-level node's text is itself the domain or workgroup name.
                // Browse mode with no focused node would fail on the null node.
                return this.cbFindComputersUsingAD.Checked ? this.GetDomainOrWorkgroupName() : this.tlDomains.FocusedNode.GetValue(0).ToString();
            }
        }

        private int AgentSku
        {
            get
            {
                // The combo value is used only while the combo is shown and has a selection;
                // otherwise the current policy's agent type applies. MoveControls hides the combo
                // when at most one type exists, so single-type setups always fall back to the
                // policy.
                return this.cboAgentTypes.Visible && this.cboAgentTypes.SelectedItem != null ? (this.cboAgentTypes.SelectedItem as AgentType).AgentSKU : CurrentPolicy.AgentSettings.AgentType;
            }
        }

        private string AgentLanguage
        {
            get
            {
                // Unlike AgentSku, this does not check for a null selection; visibility alone
                // decides between the combo's language code and the policy's.
                return this.cboAgentLanguages.Visible ? (this.cboAgentLanguages.SelectedItem as AgentLanguage).LanguageCode : CurrentPolicy.AgentSettings.LanguageCode;
            }
        }

        /// <summary>
        /// </summary>
        public MoreOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// </summary>
        public override void EnableControls()
        {
            // The label call also sets btnInstall's enabled state from the grid selection that
            // exists at this point.
            this.SetSelectedComputerLabel();
            // Active Directory mode is turned on only when the saved console setting asks for it
            // and a directory is reachable now; otherwise the panel starts in network-browse mode.
            this.cbFindComputersUsingAD.Checked = ConsoleConfigCache.Instance.Config.UseAdToFindMachines && this.IsActiveDirectoryAvailable;
            // Dotted tree lines appear only for the nested Active Directory hierarchy; the
            // browse-mode list is flat, so it shows no lines.
            this.tlDomains.TreeLineStyle = this.cbFindComputersUsingAD.Checked ? LineStyle.Dot : LineStyle.None;
            this.cbHideComputersWithInstalledAgent.Checked = true;
            this.btnInstall.Enabled = this.gvComputers.SelectedRowsCount > 0;
            this.btnInstallByNameOrIP.Enabled = this.txtComputerNameOrIP.Text.Length > 0;
            // The order matters. The dropdowns are filled and laid out first so their Visible
            // flags are settled. The tree is then rebuilt, which loads the grid.
            // SelectDropdownItems runs last because it only touches combos that MoveControls left
            // visible.
            this.PopulateDropdowns();
            this.RefreshDomainTreeList(this.cbFindComputersUsingAD.Checked);
            this.SelectDropdownItems();
        }

        private void PopulateDropdowns()
        {
            // Each Populate method returns whether its combo offers a real choice (more than one
            // item); MoveControls turns these three flags into one of eight fixed layouts.
            bool isPoliciesVisible = this.PopulatePolicies();
            bool isAgentTypesVisible = this.PopulateAgentTypes();
            bool isAgentLanguagesVisible = this.PopulateAgentLanguages();

            this.MoveControls(isPoliciesVisible, isAgentTypesVisible, isAgentLanguagesVisible);
        }

        private bool PopulateAgentLanguages()
        {
            int agentSKU = 402;
            // This runs right after PopulateAgentTypes has refilled cboAgentTypes. The languages
            // therefore follow whatever type that combo now reports as selected, or the product
            // code from SALC when none is selected.
            AgentType selectedAgentType = this.cboAgentTypes.SelectedItem as AgentType;
            this.cboAgentLanguages.Properties.Items.Clear();
            this.cboAgentLanguages.SelectedIndex = 0;

            if (selectedAgentType == null)
            {
                agentSKU = SALC.ProductCodeAsInt;
            }
            else
            {
                agentSKU = selectedAgentType.AgentSKU;
            }

            // The second argument is passed as false; the returned list order becomes the combo's
            // item order.
            List<string> supportedLanguages = SALC.GetAgentLanguagesForAgent(agentSKU, false);

            foreach (var language in supportedLanguages)
            {
                this.cboAgentLanguages.Properties.Items.Add(new AgentLanguage() { LanguageCode = language });
            }

            // Each item that does not match resets the selection to the first item, so the first
            // item stays selected unless a later item matches the policy language and breaks the
            // loop. A match is honoured only when there are at least two items; with exactly one
            // item that item is selected anyway. With zero items the loop body never runs.
            for (int i = 0; i < this.cboAgentLanguages.Properties.Items.Count; i++)
            {
                if (CurrentPolicy.AgentSettings.LanguageCode == ((AgentLanguage)(this.cboAgentLanguages.Properties.Items[i])).LanguageCode &&
                   this.cboAgentLanguages.Properties.Items.Count > 1)
                {
                    this.cboAgentLanguages.SelectedItem = this.cboAgentLanguages.Properties.Items[i];
                    break; //// Done! No need to continue loop
                }
                else
                {
                    //// default selection in the absence of any policy agent setting:
                    this.cboAgentLanguages.SelectedItem = this.cboAgentLanguages.Properties.Items[0];
                }
            }

            // The combo is shown only when the user can choose, so at least two languages are
            // needed; with one language AgentLanguage falls back to the policy's code.
            return this.cboAgentLanguages.Properties.Items.Count > 1;
        }

        private bool PopulateAgentTypes()
        {
            this.cboAgentTypes.Properties.Items.Clear();

            // Every active SKU becomes one entry; its display name comes from the enum member's
            // description, and the numeric SKU is kept for AgentSku.
            List<ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum> supportedAgentSKUs = SALC.GetActiveAgentSKUs();

            string agentName;
            foreach (ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum sku in supportedAgentSKUs)
            {
                agentName = Enterprise.Arsenal.Utility.GetEnumDescription(sku);

                this.cboAgentTypes.Properties.Items.Add(new AgentType() { AgentName = agentName, AgentSKU = (int)sku });
            }

            return this.cboAgentTypes.Properties.Items.Count > 1;
        }

        private bool PopulatePolicies()
        {
            this.cboPolicies.Properties.Items.Clear();

            // The policy list is filled only when at least two policies exist, so with zero or one
            // policy the combo stays empty and the method returns false.
            if (SALC.Policies.Values.Count > 1)
            {
                this.cboPolicies.Properties.Items.AddRange(SALC.Policies.Values.ToList());
            }

            // Selects the entry whose GUID equals the current policy's. The loop does not break,
            // so if several entries matched, the last one would stay selected; if none match, the
            // selection is left as it was.
            foreach (PolicyXmlData policy in this.cboPolicies.Properties.Items)
            {
                if (policy.GUID == CurrentPolicy.GUID)
                {
                    this.cboPolicies.SelectedItem = policy;
                }
            }

            return this.cboPolicies.Properties.Items.Count > 1;
        }

        /// <summary>
        /// </summary>
        public override void RefreshComputersGrid()
        {
            // The wait cursor is held for the whole reload, including the directory walk, which
            // can touch every child of the focused container.
            using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
            {
                try
                {
                    if (this.cbFindComputersUsingAD.Checked)
                    {
                        // Every node built by RefreshDomainTreeList in Active Directory mode
                        // carries its DirectoryEntry as its Tag. The computers shown are the
                        // direct children of that container whose schema class is "computer";
                        // nested containers are not searched here.
                        DirectoryEntry entry = (DirectoryEntry)this.tlDomains.FocusedNode.Tag;
                        if (entry != null)
                        {
                            List<ComputersEligibleForInstall> computers = new List<ComputersEligibleForInstall>();

                            foreach (DirectoryEntry childEntry in entry.Children)
                            {
                                if (childEntry.SchemaClassName == "computer")
                                {
                                    if (this.cbHideComputersWithInstalledAgent.Checked)
                                    {
                                        // A computer counts as installed when an agent record has
                                        // the same AGENTNAME as the directory entry's Name. The
                                        // first such record decides the outcome.
                                        AgentData agent = SALC.Agents.Values.Where(a => a.AGENTNAME == (string)childEntry.Properties["Name"].Value).FirstOrDefault();

                                        // No agent record at all makes the computer eligible; an
                                        // active agent record excludes it silently because neither
                                        // branch below adds it.
                                        if (agent == null)
                                        {
                                            computers.Add(new ComputersEligibleForInstall()
                                            {
                                                ComputerName = (string)childEntry.Properties["Name"].Value,
                                                Description = (string)childEntry.Properties["description"].Value
                                            });
                                        }
                                        else if (!agent.ISACTIVE)
                                        {
                                            Enterprise.Arsenal.DatabaseAccessLayer.AgentDeployStatusDAO status = SALC.GetAgentDeployStatusDataByAgentGuid(agent.AGENTGUID);

                                            // An inactive agent is offered again unless its last
                                            // deployment is still Pending or InProgress. A missing
                                            // status record also counts as eligible. For example,
                                            // an inactive agent whose last deploy failed
                                            // reappears, while one still mid-install stays hidden.
                                            if (status == null || (status.LASTDEPLOYSTATUSID != (int)Enterprise.Arsenal.Data.LastAgentDeployStatusEnum.Pending && status.LASTDEPLOYSTATUSID != (int)Enterprise.Arsenal.Data.LastAgentDeployStatusEnum.InProgress))
                                            {
                                                computers.Add(new ComputersEligibleForInstall()
                                                {
                                                    ComputerName = (string)childEntry.Properties["Name"].Value,
                                                    Description = (string)childEntry.Properties["description"].Value
                                                });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With the hide option off, every computer child is
                                        // listed, whatever its agent state.
                                        computers.Add(new ComputersEligibleForInstall()
                                        {
                                            ComputerName = (string)childEntry.Properties["Name"].Value,
                                            Description = (string)childEntry.Properties["description"].Value
                                        });
                                    }
                                }
                            }

                            // An empty result clears the grid and leaves _dataChanged false;
                            // tlDomains_FocusedNodeChanged uses that flag to undo the node change
                            // in browse mode.
                            if (computers.Count > 0)
                            {
                                this.grdComputers.DataSource = null;
                                this.grdComputers.DataSource = computers;
                                this._dataChanged = true;
                            }
                            else
                            {
                                this.grdComputers.DataSource = null;
                            }
                        }
                    }
                    else
                    {
                        // Browse mode delegates the lookup to GetComputersOnDomain, using the
                        // focused node's first-column text as the domain name and passing the
                        // hide-option state along.
                        if (this.tlDomains.FocusedNode != null)
                        {
                            List<ComputersEligibleForInstall> computers = this.GetComputersOnDomain(this.tlDomains.FocusedNode.GetValue(0).ToString(), this.cbHideComputersWithInstalledAgent.Checked);

                            // Unlike the directory branch, an empty result leaves the previous
                            // rows bound and _dataChanged false. tlDomains_FocusedNodeChanged then
                            // moves the focus back to the old node, so the tree and grid stay
                            // consistent.
                            if (computers.Count > 0)
                            {
                                this.grdComputers.DataSource = null;
                                this.grdComputers.DataSource = computers;
                                this._dataChanged = true;
                            }
                        }
                    }

                    // After any reload no row remains selected, so the user must pick targets
                    // again before btnInstall can act on them.
                    this.gvComputers.ClearSelection();
                }
                catch
                {
                }
            } //// using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
        }

        private void RefreshDomainTreeList(bool useActiveDirectory)
        {
            using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
            {
                //// Unhook the FocusedNodeChanged Event Handler before populating the domain Tree List
                this.tlDomains.FocusedNodeChanged -= this.tlDomains_FocusedNodeChanged;

                this.tlDomains.ClearNodes();

                if (useActiveDirectory)
                {
                    try
                    {
                        DirectoryEntry entry = new DirectoryEntry("LDAP://rootDSE");

                        string defaultNamingContext = (string)entry.Properties["defaultNamingContext"].Value;

                        DirectoryEntry domainRoot = new DirectoryEntry("LDAP://" + defaultNamingContext);

                        //// Hook the FocusedNodeChanged Event Handler back up
                        this.tlDomains.FocusedNodeChanged += this.tlDomains_FocusedNodeChanged;

                        // The root's text is the dotted form of the naming context
                        // ("DC=corp,DC=local" becomes "corp.local"), while its tag keeps the
                        // DirectoryEntry that RefreshComputersGrid enumerates.
                        TreeListNode root = this.tlDomains.AppendNode(new object[] { this.ChangeDomainNameFormat(defaultNamingContext, false) }, null, domainRoot);
                        // State image 0 marks the domain root; RecursivelyPopulateDomainTreeList
                        // uses 1 for organizational units and 2 for plain containers.
                        root.StateImageIndex = 0;
                        root.Tag = domainRoot;

                        this.RecursivelyPopulateDomainTreeList(domainRoot, root);

                        root.Expanded = true;
                    }
                    catch
                    {
                        //// This try/catch block is here to make sure that if something happens when the user checks the AD check box, we won't crash.
                        //// This is a courtesy, and because the AD discovery process is such a muddled mess of layers of code, its easier to catch-em-all :)
                    }
                }
                else
                {
                    // Browse mode lists the enumerated domains and workgroups as a flat set of
                    // top-level nodes with no DirectoryEntry tags. This is why
                    // RefreshComputersGrid uses node text rather than Tag in this mode.
                    NetworkSniffer networks = new NetworkSniffer(ServerType.SV_TYPE_DOMAIN_ENUM, null);

                    for (int i = 0; i < networks.Length; i++)
                    {
                        this.tlDomains.AppendNode(new object[] { networks[i].Name }, -1, "Domain");
                    }

                    //// Hook the FocusedNodeChanged Event Handler back up
                    this.tlDomains.FocusedNodeChanged += this.tlDomains_FocusedNodeChanged;

                    bool focusedNodeSet = false;
                    // Focus starts on the node whose text exactly matches the local machine's
                    // domain or workgroup name. Because the handler is attached again, setting
                    // FocusedNode here loads that domain's computers into the grid.
                    string domainOrWorkgroupName = this.GetDomainOrWorkgroupName();

                    foreach (TreeListNode node in this.tlDomains.Nodes)
                    {
                        if ((string)node.GetValue(0) == domainOrWorkgroupName)
                        {
                            this.tlDomains.FocusedNode = node;
                            focusedNodeSet = true;
                            break; //// Exit, no reason to keep looping once we've found what we're looking for
                        }
                    }

                    //// If we haven't been able to find the Workgroup we are looking for as a child of the Root Tree Node, default to the 'Root' Node itself
                    //// This will happen when we're set to use non-AD machines on list, but we have more than 1 domain/workgroup
                    //// Note, this would only happen if below assumption is valid:
                    //// TreeLine nodes are sorted alphabetically and the 1st one in the list will always be 'Microsoft Windows Network' for standard Workgroups
                    //// and the Domain Name for Active Directory envirionments.  So we should never be in a position to NOT find the output from GetDomainOrWorkGroupName().
                    //// last assumption aside, this protects us from an exception if somehow that does happen where we would be trying to assign the FocusedNode to a null object.
                    if (!focusedNodeSet)
                    {
                        // When no node matches, the handler is called directly with the first node
                        // as both the new and the old node, so the grid loads that node's
                        // computers without moving the tree focus. If the tree is empty, FirstNode
                        // is null and the handler does nothing.
                        this.tlDomains_FocusedNodeChanged(this, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(this.tlDomains.Nodes.FirstNode, this.tlDomains.Nodes.FirstNode));
                    }
                } //// if (useActiveDirectory)
            } //// using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
        }

        private void RecursivelyPopulateDomainTreeList(DirectoryEntry directoryEntry, TreeListNode root)
        {
            // Walks the directory depth-first, adding only containers and organizational units as
            // tree nodes; computers never appear in the tree and are listed by
            // RefreshComputersGrid instead.
            foreach (DirectoryEntry childEntry in directoryEntry.Children)
            {
                if (childEntry.SchemaClassName == "container" || childEntry.SchemaClassName == "organizationalUnit")
                {
                    string childRoot = (string)childEntry.Properties["Name"].Value;

                    TreeListNode childNode = this.tlDomains.AppendNode(new object[] { childRoot }, root, childEntry);
                    // Plain containers get image 2 and organizational units image 1, matching the
                    // root's image 0 set in RefreshDomainTreeList.
                    childNode.StateImageIndex = childEntry.SchemaClassName == "container" ? 2 : 1;

                    if (childEntry.Children != null)
                    {
                        this.RecursivelyPopulateDomainTreeList(childEntry, childNode);
                    }
                }
            }
        }

        private string ChangeDomainNameFormat(string domain, bool toDC)
        {
            string convertedDomain = string.Empty;

            if (toDC)
            {
                // Dotted to distinguished form: "corp.local" becomes "DC=corp,DC=local".
                convertedDomain = "DC=" + domain.Replace(".", ",DC=");
            }
            else
            {
                // Distinguished to dotted form: "DC=corp,DC=local" loses its first three
                // characters to give "corp,DC=local", then becomes "corp.local". The input must
                // begin with a three-character "DC=" prefix.
                convertedDomain = domain.Substring(3);
                convertedDomain = convertedDomain.Replace(",DC=", ".");
            }

            return convertedDomain;
        }

        /// <summary>
        /// Chooses one of eight fixed layouts, one for each combination of the three visibility
        /// flags, and exactly one block below applies to any combination. Each hidden dropdown row
        /// lets the tree and grid grow taller: 226 pixels with all three shown, 271 with two, 317
        /// with one and 377 with none. The rows below move down by about the same amount.
        /// </summary>
        private void MoveControls(bool isPoliciesVisible, bool isAgentTypesVisible, bool isAgentLanguagesVisible)
        {
            //// All dropdowns are visible.
            if (isPoliciesVisible && isAgentTypesVisible && isAgentLanguagesVisible)
            {
                // Controls are shown by comparing their current Y with gbTop's current Y, before
                // anything moves. The outcome therefore depends on the layout left by the previous
                // call.
                foreach (Control control in this.Controls)
                {
                    if (control.Location.Y >= this.gbTop.Location.Y)
                    {
                        control.Visible = true;
                    }
                }

                this.gbTop.Location = new System.Drawing.Point(5, 360);
                this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 374);
                this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 396);
                this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 393);
                this.gbMiddle.Location = new System.Drawing.Point(5, 422);
                this.lblPolicies.Location = new System.Drawing.Point(5, 436);
                this.cboPolicies.Location = new System.Drawing.Point(5, 455);
                this.lblAgentTypes.Location = new System.Drawing.Point(5, 481);
                this.cboAgentTypes.Location = new System.Drawing.Point(5, 501);
                this.lblAgentLanguages.Location = new System.Drawing.Point(5, 527);
                this.cboAgentLanguages.Location = new System.Drawing.Point(5, 547);
                this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 331);
                this.btnInstall.Location = new System.Drawing.Point(584, 331);
                this.gbTop.Location = new System.Drawing.Point(5, 360);
                this.tlDomains.Size = new System.Drawing.Size(212, 226);
                this.grdComputers.Size = new System.Drawing.Size(436, 226);
            } //// if (isPoliciesVisible && isAgentTypesVisible && isAgentLanguagesVisible)

            if (!isPoliciesVisible && !isAgentTypesVisible && !isAgentLanguagesVisible)
            {
                // With no dropdowns worth showing, everything between gbTop and gbBottom is
                // hidden. The name-entry row and install button are then made visible again and
                // placed lower.
                foreach (Control control in this.Controls)
                {
                    if (control.Location.Y > this.gbTop.Location.Y && control.Location.Y < this.gbBottom.Location.Y)
                    {
                        control.Visible = false;
                    }
                } //// foreach (Control control in this.Controls)

                this.lblComputerNameOrIP.Visible = true;
                this.btnInstallByNameOrIP.Visible = true;
                this.txtComputerNameOrIP.Visible = true;
                this.btnInstall.Visible = true;
                this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 527);
                this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 544);
                this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 547);
                this.gbTop.Location = new System.Drawing.Point(5, 511);
                this.btnInstall.Location = new System.Drawing.Point(584, 482);
                this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 482);
                this.grdComputers.Size = new System.Drawing.Size(436, 377);
                this.tlDomains.Size = new System.Drawing.Size(212, 377);
            } //// if (!isPoliciesVisible && !isAgentTypesVisible && !isAgentLanguagesVisible)

            //// Only Agent Languages not shown
            if (isPoliciesVisible)
            {
                if (isAgentTypesVisible && !isAgentLanguagesVisible)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Location.Y >= this.gbTop.Location.Y)
                        {
                            control.Visible = true;
                        }
                    }

                    // The hidden language combo also makes the AgentLanguage property use the
                    // policy's language code rather than a combo selection.
                    this.lblAgentLanguages.Visible = false;
                    this.cboAgentLanguages.Visible = false;

                    this.lblAgentTypes.Location = new System.Drawing.Point(5, 527);
                    this.cboAgentTypes.Location = new System.Drawing.Point(5, 547);
                    this.lblPolicies.Location = new System.Drawing.Point(5, 481);
                    this.cboPolicies.Location = new System.Drawing.Point(5, 501);
                    this.gbMiddle.Location = new System.Drawing.Point(5, 467);
                    this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 441);
                    this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 438);
                    this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 419);
                    this.gbTop.Location = new System.Drawing.Point(5, 405);
                    this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 376);
                    this.btnInstall.Location = new System.Drawing.Point(584, 376);
                    this.tlDomains.Size = new System.Drawing.Size(212, 271);
                    this.grdComputers.Size = new System.Drawing.Size(436, 271);
                }
            } //// if (isPoliciesVisible)

            //// Only Policies not shown
            if (!isPoliciesVisible)
            {
                if (isAgentTypesVisible && isAgentLanguagesVisible)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Location.Y >= this.gbTop.Location.Y)
                        {
                            control.Visible = true;
                        }
                    }

                    this.lblPolicies.Visible = false;
                    this.cboPolicies.Visible = false;

                    this.gbMiddle.Location = new System.Drawing.Point(5, 467);
                    this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 441);
                    this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 438);
                    this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 419);
                    this.gbTop.Location = new System.Drawing.Point(5, 405);
                    this.btnInstall.Location = new System.Drawing.Point(584, 376);
                    this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 376);
                    this.tlDomains.Size = new System.Drawing.Size(212, 271);
                    this.grdComputers.Size = new System.Drawing.Size(436, 271);
                }
            }

            //// Only Agent Types not shown
            if (isPoliciesVisible && !isAgentTypesVisible)
            {
                if (isAgentLanguagesVisible)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Location.Y >= this.gbTop.Location.Y)
                        {
                            control.Visible = true;
                        }
                    }

                    this.lblAgentTypes.Visible = false;
                    this.cboAgentTypes.Visible = false;

                    this.lblPolicies.Location = new System.Drawing.Point(5, 481);
                    this.cboPolicies.Location = new System.Drawing.Point(5, 501);
                    this.gbMiddle.Location = new System.Drawing.Point(5, 467);
                    this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 441);
                    this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 438);
                    this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 419);
                    this.gbTop.Location = new System.Drawing.Point(5, 405);
                    this.btnInstall.Location = new System.Drawing.Point(584, 376);
                    this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 376);
                    this.tlDomains.Size = new System.Drawing.Size(212, 271);
                    this.grdComputers.Size = new System.Drawing.Size(436, 271);
                }
            }

            //// Only Policies shown
            if (isPoliciesVisible && !isAgentTypesVisible && !isAgentLanguagesVisible)
            {
                foreach (Control control in this.Controls)
                {
                    if (control.Location.Y >= this.gbTop.Location.Y)
                    {
                        control.Visible = true;
                    }
                }

                // Policy is the only real choice here, so the type and language rows are hidden
                // and the policy row takes the lowest slot at Y 527/547.
                this.lblAgentTypes.Visible = false;
                this.cboAgentTypes.Visible = false;
                this.lblAgentLanguages.Visible = false;
                this.cboAgentLanguages.Visible = false;

                this.lblPolicies.Location = new System.Drawing.Point(5, 527);
                this.cboPolicies.Location = new System.Drawing.Point(5, 547);
                this.gbMiddle.Location = new System.Drawing.Point(5, 513);
                this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 487);
                this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 484);
                this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 465);
                this.gbTop.Location = new System.Drawing.Point(5, 451);
                this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 422);
                this.btnInstall.Location = new System.Drawing.Point(584, 422);
                this.tlDomains.Size = new System.Drawing.Size(212, 317);
                this.grdComputers.Size = new System.Drawing.Size(436, 317);
            }

            //// Only Agent Types shown
            if (!isPoliciesVisible)
            {
                if (isAgentTypesVisible && !isAgentLanguagesVisible)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Location.Y >= this.gbTop.Location.Y)
                        {
                            control.Visible = true;
                        }
                    }

                    this.lblPolicies.Visible = false;
                    this.cboPolicies.Visible = false;
                    this.lblAgentLanguages.Visible = false;
                    this.cboAgentLanguages.Visible = false;

                    this.lblAgentTypes.Location = new System.Drawing.Point(5, 527);
                    this.cboAgentTypes.Location = new System.Drawing.Point(5, 547);
                    this.gbMiddle.Location = new System.Drawing.Point(5, 513);
                    this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 487);
                    this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 484);
                    this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 465);
                    this.gbTop.Location = new System.Drawing.Point(5, 451);
                    this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 422);
                    this.btnInstall.Location = new System.Drawing.Point(584, 422);
                    this.tlDomains.Size = new System.Drawing.Size(212, 317);
                    this.grdComputers.Size = new System.Drawing.Size(436, 317);
                }
            }

            //// Only Agent Languages shown
            if (!isPoliciesVisible && !isAgentTypesVisible)
            {
                if (isAgentLanguagesVisible)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Location.Y >= this.gbTop.Location.Y)
                        {
                            control.Visible = true;
                        }
                    }

                    this.lblPolicies.Visible = false;
                    this.cboPolicies.Visible = false;
                    this.lblAgentTypes.Visible = false;
                    this.cboAgentTypes.Visible = false;

                    this.lblAgentLanguages.Location = new System.Drawing.Point(5, 527);
                    this.cboAgentLanguages.Location = new System.Drawing.Point(5, 547);
                    this.gbMiddle.Location = new System.Drawing.Point(5, 513);
                    this.txtComputerNameOrIP.Location = new System.Drawing.Point(5, 487);
                    this.btnInstallByNameOrIP.Location = new System.Drawing.Point(214, 484);
                    this.lblComputerNameOrIP.Location = new System.Drawing.Point(5, 465);
                    this.gbTop.Location = new System.Drawing.Point(5, 451);
                    this.lblSelectedComputerCount.Location = new System.Drawing.Point(5, 422);
                    this.btnInstall.Location = new System.Drawing.Point(584, 422);
                    this.tlDomains.Size = new System.Drawing.Size(212, 317);
                    this.grdComputers.Size = new System.Drawing.Size(436, 317);
                }
            }
        }

        /// <summary>
        /// </summary>
        public void InstallAgentsOnSelectedComputers()
        {
            // Only the evaluation state without a key is limited here. The projected count is the
            // active agents, plus one for a typed name, plus the selected rows. For example, 3
            // active agents, a typed name and 2 selected rows give 6, which is more than 5, so a
            // warning is shown and nothing is installed.
            if (SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation)
            {
                if (SALC.GetActiveAgentsCount() + (this.txtComputerNameOrIP.Text.Length > 0 ? 1 : 0) + this.gvComputers.SelectedRowsCount > 5)
                {
                    XtraMessageBox.Show(this, string.Format(StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, Environment.NewLine), StringResources.AddAndInstallAgents_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The chosen SKU and language are stored in _agentSku and _agentLanaguageCode before
            // InstallAgents is called with the grid.
            this._agentSku = this.AgentSku;
            this._agentLanaguageCode = this.AgentLanguage;

            if (this.txtComputerNameOrIP.Text.Length > 0)
            {
                // The typed text is only upper-cased here and is passed as entered. It skips the
                // trimming, loopback check and DNS lookup that InstallAgentByNameOrIP applies.
                this.InstallAgents(this.txtComputerNameOrIP.Text.ToUpper(), this.AgentSku, this.AgentLanguage);
                this.txtComputerNameOrIP.Text = string.Empty;
            }

            if (this.gvComputers.SelectedRowsCount > 0)
            {
                // The grid installs use the domain from the Domain property. The Active Directory
                // path or browse-mode node decides whether that is the local domain name or the
                // focused node's text.
                this.InstallAgents(this.gvComputers, this.Domain);
            }
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            // Both the active and the expired evaluation states are limited here. For example, 4
            // active agents plus 2 selected rows give 6, which is more than 5, so a warning is
            // shown.
            if (SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation || SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired)
            {
                if (SALC.GetActiveAgentsCount() + this.gvComputers.SelectedRowsCount > 5)
                {
                    XtraMessageBox.Show(this, string.Format(StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, Environment.NewLine), StringResources.AddAndInstallAgents_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            this._agentSku = this.AgentSku;
            this._agentLanaguageCode = this.AgentLanguage;
            this.InstallAgents(this.gvComputers, this.Domain);

            // Reloads the list afterwards so the hide filter is applied again against the current
            // agent data, and the selection is cleared.
            this.RefreshComputersGrid();
        }

        private void btnInstallByNameOrIP_Click(object sender, EventArgs e)
        {
            using (WaitCursorChanger waitCursor = new WaitCursorChanger(this))
            {
                this.InstallAgentByNameOrIP();
            }
        }

        private void InstallAgentByNameOrIP()
        {
            // Unlike the grid paths, this check ignores how many rows are selected: it blocks only
            // when 5 or more agents are already active under a keyless evaluation.
            if (SALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation && SALC.GetActiveAgentsCount() >= 5)
            {
                XtraMessageBox.Show(this, string.Format(StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, Environment.NewLine), StringResources.AddAndInstallAgents_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.txtComputerNameOrIP.Text = this.txtComputerNameOrIP.Text.Trim();

            string agentName = this.txtComputerNameOrIP.Text.ToUpper();

            // After trimming and upper-casing, the loopback address and "localhost" in any letter
            // case are rejected; the box is then cleared and refocused for another entry.
            if (agentName == "127.0.0.1" || agentName == "LOCALHOST")
            {
                XtraMessageBox.Show(StringResources.AddAndInstallAgents_MoreOptions_BadIP, StringResources.RES_Error);
                this.txtComputerNameOrIP.Text = string.Empty;
                this.txtComputerNameOrIP.Focus();
                return;
            }

            string hostName = string.Empty;
            IPAddress destinationIP = null;
            bool convertedIP = IPAddress.TryParse(agentName, out destinationIP);

            if (convertedIP)
            {
                try
                {
                    // An IP address is resolved back to a host name. When the resolver returns a
                    // dotted name, only its first label is kept, upper-cased: "ws01.corp.local"
                    // becomes "WS01".
                    IPHostEntry hostEntry = Dns.GetHostEntry(destinationIP);

                    if (hostEntry.HostName == agentName)
                    {
                        hostName = agentName;
                    }
                    else
                    {
                        hostName = hostEntry.HostName.Split(new char[] { '.' }).First().ToUpper();
                    }
                }
                catch (SocketException ex)
                {
                    // Only socket errors fall back to using the IP text itself as the machine
                    // name; the failure is logged at verbose level and installation continues.
                    hostName = agentName;
                    Logger.Instance.Verbose("Unable to resolve IP address to machine name for agent deployment. Using IP address as machine name. " + ex.Message);
                }
            }
            else
            {
                // Anything that does not parse as an IP address is used as a host name, trimmed
                // and upper-cased, with no DNS check.
                hostName = this.txtComputerNameOrIP.Text.ToUpper();
            }

            this.InstallAgents(hostName, this.AgentSku, this.AgentLanguage);

            this.txtComputerNameOrIP.Text = string.Empty;
        }

        private void cbHideComputersWithInstalledAgent_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the hide option on or off rebuilds the grid from scratch, which also clears
            // any selection.
            this.RefreshComputersGrid();
        }

        private void grdComputers_ProcessGridKey(object sender, KeyEventArgs e)
        {
            this.ProcessKey(sender, e);
        }

        private void cbFindComputersUsingAD_CheckedChanged(object sender, EventArgs e)
        {
            string msg = string.Empty;

            // When work is pending, the user chooses Yes to install first, No to discard it, or
            // Cancel to keep the current mode. Yes and No both go on to switch the mode.
            if (this.IsDirty)
            {
                if (this.SelectedComputers > 1)
                {
                    msg = StringResources.AddAndInstallAgents_MessageBox_Multiple;
                }

                if (this.SelectedComputers == 1)
                {
                    msg = StringResources.AddAndInstallAgents_MessageBox_One;
                }

                DialogResult result = XtraMessageBox.Show(this, msg, StringResources.AddAndInstallAgents_MessageBox_Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    this.InstallAgentsOnSelectedComputers();
                }

                if (result == DialogResult.Cancel)
                {
                    // The handler is detached while the box is flipped back, so undoing the user's
                    // click does not re-enter this method and prompt again.
                    this.cbFindComputersUsingAD.CheckedChanged -= this.cbFindComputersUsingAD_CheckedChanged;
                    this.cbFindComputersUsingAD.Checked = !this.cbFindComputersUsingAD.Checked;
                    this.cbFindComputersUsingAD.CheckedChanged += this.cbFindComputersUsingAD_CheckedChanged;
                    return;
                }
            }

            this.tlDomains.TreeLineStyle = this.cbFindComputersUsingAD.Checked ? LineStyle.Dot : LineStyle.None;
            // The chosen mode is saved to the console settings, and EnableControls reads it back
            // the next time the panel is shown.
            ConsoleConfigCache.Instance.Config.UseAdToFindMachines = this.cbFindComputersUsingAD.Checked;
            this.RefreshDomainTreeList(this.cbFindComputersUsingAD.Checked);
            // The grid is cleared before the reload. In browse mode an empty result would
            // otherwise leave rows from the other mode in place.
            this.grdComputers.DataSource = null;
            this.RefreshComputersGrid();
        }

        private void gvComputers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SetSelectedComputerLabel();
        }

        private void tlDomains_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Events without both a new and an old node are ignored. These include a tree's first
            // focus and calls where the tree is empty.
            if (e.Node != null && e.OldNode != null)
            {
                this.RefreshComputersGrid();

                //// If the Data hasn't Changed, and the User isn't searching for Computers using Active Directory:
                //// Set the FocusedNode back to the OldNode.
                if (!this._dataChanged && !this.cbFindComputersUsingAD.Checked)
                {
                    //// Unhook the FocusedNodeChanged Event Handler while restoring the old node
                    this.tlDomains.FocusedNodeChanged -= this.tlDomains_FocusedNodeChanged;
                    // Detaching the handler keeps this restore from counting as a new user change,
                    // which would refresh the grid again for the old node.
                    this.tlDomains.FocusedNode = e.OldNode;
                    this.tlDomains.FocusedNodeChanged += this.tlDomains_FocusedNodeChanged;
                }
                else
                {
                    // The flag is consumed here, so the next node change starts from false and is
                    // judged only by its own refresh.
                    this._dataChanged = false;
                }
            }
        }

        private void grdComputers_DataSourceChanged(object sender, EventArgs e)
        {
            // A new data source usually arrives with no selection, which disables btnInstall until
            // the user selects rows.
            this.btnInstall.Enabled = this.gvComputers.SelectedRowsCount > 0;
            this.SetSelectedComputerLabel();
        }

        private void SetSelectedComputerLabel()
        {
            this.btnInstall.Enabled = this.gvComputers.SelectedRowsCount > 0 ? true : false;

            // The label template is chosen by the total row count, and each template receives the
            // selected count and the total. For example, 2 of 7 rows selected uses the plural
            // template with 2 and 7 as its arguments.
            switch (this.TotalComputers)
            {
                case 0:
                    this.lblSelectedComputerCount.Text = string.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabelAD_None, this.SelectedComputers, this.TotalComputers);
                    break;
                case 1:
                    this.lblSelectedComputerCount.Text = string.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_One, this.SelectedComputers, this.TotalComputers);
                    break;
                default:
                    this.lblSelectedComputerCount.Text = string.Format(StringResources.AddAndInstallAgents_FewerOptions_SelectedComputerCountLabel_Multiple, this.SelectedComputers, this.TotalComputers);
                    break;
            }
        }

        private void MoreOptions_VisibleChanged(object sender, EventArgs e)
        {
            // Every time the panel is shown, the whole setup runs again. This includes Active
            // Directory detection and the tree rebuild, so changes made elsewhere show up here.
            if (this.Visible && !this.DesignMode)
            {
                this.EnableControls();
            }
            else
            {
                // Hiding the panel drops the rows and the typed name, so IsDirty is false the next
                // time the panel appears.
                this.grdComputers.DataSource = null;
                this.txtComputerNameOrIP.Text = string.Empty;
            }
        }

        private void cboPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the policy changes CurrentPolicy, which AgentSku and AgentLanguage fall
            // back to. It also moves the type and language combos to that policy's defaults.
            this.CurrentPolicy = (Enterprise.Arsenal.PolicyXmlData)this.cboPolicies.SelectedItem;
            this.SelectDropdownItems();
        }

        private void SelectDropdownItems()
        {
            // Hidden combos are skipped because AgentSku and AgentLanguage read the policy
            // directly when a combo is hidden. A visible combo with no matching entry keeps its
            // previous selection.
            if (this.cboAgentTypes.Visible)
            {
                foreach (AgentType type in this.cboAgentTypes.Properties.Items)
                {
                    if (type.AgentSKU == CurrentPolicy.AgentSettings.AgentType)
                    {
                        this.cboAgentTypes.SelectedItem = type;
                        break;
                    }
                }
            }

            if (this.cboAgentLanguages.Visible)
            {
                foreach (AgentLanguage language in this.cboAgentLanguages.Properties.Items)
                {
                    if (language.LanguageCode == CurrentPolicy.AgentSettings.LanguageCode)
                    {
                        this.cboAgentLanguages.SelectedItem = language;
                        break;
                    }
                }
            }
        }

        private void txtComputerNameOrIP_EditValueChanged(object sender, EventArgs e)
        {
            // The name button is enabled for any non-empty text. Trimming and validation happen
            // only when the install runs.
            if (this.txtComputerNameOrIP.Text.Length > 0)
            {
                this.btnInstallByNameOrIP.Enabled = true;
            }
            else
            {
                this.btnInstallByNameOrIP.Enabled = false;
            }
        }

        private void txtComputerNameOrIP_Enter(object sender, EventArgs e)
        {
            // Entering the name box clears the grid selection. A following install then targets
            // only the typed computer, unless rows are selected again.
            this.gvComputers.ClearSelection();
        }

        private void txtComputerNameOrIP_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter installs directly, with the same button-enabled condition as a click
            // but without the wait cursor that btnInstallByNameOrIP_Click shows.
            if (e.KeyData == Keys.Enter && this.btnInstallByNameOrIP.Enabled)
            {
                this.InstallAgentByNameOrIP();
            }
        }
    }
}
