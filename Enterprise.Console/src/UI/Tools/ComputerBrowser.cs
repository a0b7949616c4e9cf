/*
 * Lets the user pick computers, from Active Directory or from the network browse list, or by
 * typing a name or address. The left tree (tlDomains) lists domains, or the AD root and its
 * containers and organizational units. The right list (tlComputers) shows what the focused left
 * node holds, and SelectedComputers reads the result after OK. In AD mode every node Tag holds its
 * DirectoryEntry. In browse mode a domain node's Tag starts null and later caches the
 * NetworkSniffer that listed that domain. SALC must be set before Load, because the catalog filter
 * reads SALC.Agents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.Common;

namespace Enterprise.Console.UI.Tools
{
    /// <summary>
    /// Allows the user to select computers from Active Directory, the network browse list or by entering a name or address
    /// </summary>
    public partial class ComputerBrowser : DevExpress.XtraEditors.XtraForm
    {
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// The tree selection takes priority over the text box. Only rows whose Type column (value
        /// index 1) is "computer" are returned, using the Name column (index 0). Selecting one
        /// computer and one organizational unit yields one name. The typed text is used only when
        /// no row is selected.
        /// </summary>
        public List<string> SelectedComputers
        {
            get
            {
                List<string> selectedComputers = new List<string>();

                if (tlComputers.Selection.Count > 0)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlComputers.Selection)
                    {
                        if (node.GetValue(1).ToString() == "computer")
                        {
                            selectedComputers.Add(node.GetValue(0).ToString());
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtMachineNameOrIP.Text))
                    {
                        selectedComputers.Add(txtMachineNameOrIP.Text);
                    }
                }
                return selectedComputers;
            }
        }

        public ComputerBrowser(SiteAccessLayerClient salc)
        {
            InitializeComponent();
            SALC = salc;
        }

        private void ComputerBrowser_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                Icon = Brand.BrandedIcon;

            try
            {
                // If creating this entry throws, the catch disables and unchecks the AD option and
                // logs the error, so browse mode is used.
                new DirectoryEntry("LDAP://rootDSE");

                // Setting Checked here can raise cbUseAD_CheckedChanged, which writes the value
                // back to the config and rebuilds the trees.
                cbUseAD.Checked = ConsoleConfigCache.Instance.Config.UseAdToFindMachines;
            }
            catch (Exception ex)
            {
                cbUseAD.Enabled = false;
                cbUseAD.Checked = false;
                Logger.Instance.Error(ex, "Failed to initialize Directory Entry. Disabling \"Use AD to find machines\"");
            }

            // This can raise cbShowNonCatalogOnly_CheckedChanged. With no focused domain node yet,
            // that refresh does nothing.
            cbShowNonCatalogOnly.Checked = true;

            InitializeTree();
        }

        /// <summary>
        /// Clears both trees and loads the top of the left tree. In AD mode it adds a root node for
        /// the default naming context and only its direct container and organizational unit
        /// children; deeper levels are filled by tlDomains_NodeChanged. In browse mode it adds
        /// every browse-list entry as an untagged top-level node.
        /// </summary>
        private void InitializeTree()
        {
            using (new WaitCursorChanger(this))
            {
                this.tlDomains.Nodes.Clear();
                this.tlComputers.Nodes.Clear();

                if (cbUseAD.Checked)
                {                   
                    try
                    {
                        DirectoryEntry rootNamingContext = new DirectoryEntry("LDAP://rootDSE");
                        // This is a distinguished name such as "DC=corp,DC=example,DC=com".
                        string defaultNamingContext = (string)rootNamingContext.Properties["defaultNamingContext"].Value;

                        DirectoryEntry rootDirectoryEntry = new DirectoryEntry("LDAP://" + defaultNamingContext);
                        DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = tlDomains.AppendNode(
                            new object[] {ChangeDomainNameFormat(defaultNamingContext, false)}, null, rootDirectoryEntry);
                        rootNode.StateImageIndex = 0;
                        // The Tag is what FocusedNodeChanged and DoubleClick cast back to a
                        // DirectoryEntry, so it must stay a DirectoryEntry in AD mode.
                        rootNode.Tag = rootDirectoryEntry;

                        foreach (DirectoryEntry node in rootDirectoryEntry.Children)
                        {
                            if (node.SchemaClassName == "container" || node.SchemaClassName == "organizationalUnit")
                            {                               
                                string name = (string)node.Properties["Name"].Value;

                                DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = tlDomains.AppendNode(new object[] {name}, rootNode, node);
                                // Image indices: 0 for domain or root, 1 for organizational unit,
                                // 2 for container, 3 for computer.
                                tempNode.StateImageIndex = node.SchemaClassName == "container" ? 2 : 1;
                            }
                        }
                        // Expanding the root raises tlDomains_NodeChanged, which loads the next
                        // level under each child.
                        rootNode.Expanded = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Root AD domain does not exist or could not be contacted");
                        DevExpress.XtraEditors.XtraMessageBox.Show(this,StringResources.RES_ComputerBrowser_NODomainPrompt,StringResources.RES_ComputerBrowser_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }                   
                else // no AD domains to find computers 
                {                    
                    string machineName = "";

                    Logger.Instance.Trace("Enumerating browse list.");
                    // The entries found here are treated as domains. Their Tags stay null so
                    // FocusedNodeChanged enumerates each one on first focus.
                    NetworkSniffer ns = new NetworkSniffer(Arsenal.Data.ServerType.Any, null);
                    Logger.Instance.Trace("Found {0} entries in browse list.", ns.Length.ToString());                  

                    //Add all the domains
                    for (int x = 0; x < ns.Length; x++)
                    {
                        machineName = ns[x].Name;
                        DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = tlDomains.AppendNode(new object[] { machineName }, null);
                        tempNode.StateImageIndex = 0;
                    }                        
                }
            }
        }

        /// <summary>
        /// With toDC true, "corp.example.com" becomes "DC=corp,DC=example,DC=com". With toDC false
        /// it drops the first three characters and turns each ",DC=" into ".", reversing that
        /// example. A component other than DC stays as text, and input shorter than three
        /// characters makes Substring throw.
        /// </summary>
        private string ChangeDomainNameFormat(string domain, bool toDC)
        {
            string output = string.Empty;
            if (toDC)
            {
                output = "DC=" + domain.Replace(".", ",DC=");
            }
            else
            {
                output = domain.Substring(3);
                output = output.Replace(",DC=", ".");
            }
            return output;
        }
        
        /// <summary>
        /// When a node is expanded in AD mode, each child with no children yet gets its own
        /// container and organizational unit children. This keeps one level preloaded, so expand
        /// buttons show on nodes that have sub-containers. A child with none is queried again every
        /// time its parent is expanded.
        /// </summary>
        private void tlDomains_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                //Expanded
                if (cbUseAD.Checked && e.ChangeType == DevExpress.XtraTreeList.NodeChangeTypeEnum.Expanded && e.Node.Expanded)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tempNode in e.Node.Nodes)
                    {
                        if (tempNode.Nodes.Count == 0)
                        {
                            DirectoryEntry node = (DirectoryEntry)tempNode.Tag;
                            foreach (DirectoryEntry tempDirectoryEntry in node.Children)
                            {
                                if (tempDirectoryEntry.SchemaClassName == "container" || tempDirectoryEntry.SchemaClassName == "organizationalUnit")
                                {                                    
                                    string name = (string)tempDirectoryEntry.Properties["Name"].Value;

                                    DevExpress.XtraTreeList.Nodes.TreeListNode tempNode2 = tlDomains.AppendNode(new object[] { name }, tempNode, tempDirectoryEntry);
                                    tempNode2.StateImageIndex = tempDirectoryEntry.SchemaClassName == "container" ? 2 : 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the right list for the focused left node. In AD mode it adds computers
        /// (optionally filtered) plus containers and organizational units, which can be
        /// double-clicked to drill in. In browse mode it lists NT, SQL Server and domain-controller
        /// entries of that domain.
        /// </summary>
        private void tlDomains_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                // cbShowNonCatalogOnly_CheckedChanged passes a null old node, so a forced refresh
                // passes this check whenever a node is focused.
                if (e.OldNode != e.Node && e.Node != null)
                {
                    tlComputers.ClearNodes();

                    if (cbUseAD.Checked)
                    {
                        DirectoryEntry node = (DirectoryEntry)e.Node.Tag;
                        foreach (DirectoryEntry tempDirectoryEntry in node.Children)
                        {
                            if (tempDirectoryEntry.SchemaClassName == "computer" )
                            {
                                string objectName = (string)tempDirectoryEntry.Properties["Name"].Value;

                                // The match ignores case by upper-casing both sides, so "pc01" is
                                // skipped when an agent named "PC01" exists.
                                if (cbShowNonCatalogOnly.Checked && SALC.Agents.Values.Where(a => a.AGENTNAME.ToUpper() == objectName.ToUpper()).Count() > 0)
                                {
                                    continue;
                                }

                                DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = tlComputers.AppendNode(new object[] { tempDirectoryEntry.Properties["name"].Value, tempDirectoryEntry.SchemaClassName, tempDirectoryEntry.Properties["description"].Value }, null, tempDirectoryEntry);
                                tempNode.StateImageIndex = 3;
                            }
                            else if ((tempDirectoryEntry.SchemaClassName == "container" || tempDirectoryEntry.SchemaClassName == "organizationalUnit"))
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = tlComputers.AppendNode(new object[] { tempDirectoryEntry.Properties["name"].Value, tempDirectoryEntry.SchemaClassName, tempDirectoryEntry.Properties["description"].Value }, null, tempDirectoryEntry);
                                tempNode.StateImageIndex = tempDirectoryEntry.SchemaClassName == "container" ? 2 : 1;
                            }
                        }
                    }                        
                    else
                    {
                        NetworkSniffer ns;
                        // The domain comes from the tree's focused node rather than e.Node, so
                        // forced refreshes read the same node.
                        string domain = tlDomains.FocusedNode.GetValue(0).ToString();
                        if (tlDomains.FocusedNode.Tag == null)
                        {                            
                            Logger.Instance.Trace("Enumerating browse list for domain {0}.", domain);
                            ns = new NetworkSniffer(Arsenal.Data.ServerType.SV_TYPE_NT | Arsenal.Data.ServerType.SV_TYPE_SQLSERVER | Arsenal.Data.ServerType.SV_TYPE_DOMAIN_CTRL, domain);
                            Logger.Instance.Trace("Found {0} entries in browse list.", ns.Length.ToString());
                            // Caching the sniffer means refocusing a domain or toggling the filter
                            // does not enumerate the network again. The cache is discarded when
                            // InitializeTree clears the tree.
                            tlDomains.FocusedNode.Tag = ns;
                            
                        }
                        else
                        {
                            ns = (NetworkSniffer)tlDomains.FocusedNode.Tag;
                        }

                        for (int x = 0; x < ns.Length; x++)
                        {
                            string computerName = ns[x].Name;

                            if (cbShowNonCatalogOnly.Checked && SALC.Agents.Values.Where(a => a.AGENTNAME.ToUpper() == computerName.ToUpper()).Count() > 0)
                            {
                                continue;
                            }

                            // The literal "computer" type is what SelectedComputers checks. These
                            // rows have no Tag, so double-clicking them does nothing.
                            DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = tlComputers.AppendNode(new object[] { computerName, "computer", ns[x].Comment }, null);
                            tempNode.StateImageIndex = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the choice to the config at once and shows root lines only for the AD hierarchy.
        /// Switching mode rebuilds both trees from scratch.
        /// </summary>
        private void cbUseAD_CheckedChanged(object sender, EventArgs e)
        {
            ConsoleConfigCache.Instance.Config.UseAdToFindMachines = cbUseAD.Checked;
            tlDomains.OptionsView.ShowRoot = cbUseAD.Checked;
            InitializeTree();
        }

        /// <summary>
        /// In AD mode, double-clicking a computer copies its name into the text box.
        /// Double-clicking a container or organizational unit finds the child of the focused left
        /// node with the same Path, then expands and focuses it. That raises FocusedNodeChanged,
        /// which shows that container's contents.
        /// </summary>
        private void tlComputers_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraTreeList.TreeListHitInfo info = tlComputers.CalcHitInfo(((MouseEventArgs)e).Location);

            if (info != null && info.Node != null)
            {
                if (info.Node.Tag is DirectoryEntry)
                {
                    DirectoryEntry tag = (DirectoryEntry)info.Node.Tag;
                    if (tag.SchemaClassName == "computer")
                    {
                        txtMachineNameOrIP.Text = (string)tag.Properties["Name"].Value;
                    }
                    else
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in tlDomains.FocusedNode.Nodes)
                        {
                            if (((DirectoryEntry)node.Tag).Path == tag.Path)
                            {
                                node.Expanded = true;
                                tlDomains.FocusedNode = node;
                            }
                        }
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The option is also saved on every toggle, so this write repeats the latest value.
            // Cancel closes through the designer-set DialogResult without running this.
            ConsoleConfigCache.Instance.Config.UseAdToFindMachines = cbUseAD.Checked;
            DialogResult = DialogResult.OK;
        }

        private void cbShowNonCatalogOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the focused-node handler with a null old node so the list is rebuilt under
            // the new filter.
            tlDomains_FocusedNodeChanged(tlDomains, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(null, tlDomains.FocusedNode));
        }

        private void txtMachineNameOrIP_Enter(object sender, EventArgs e)
        {
           // Clearing the selection makes SelectedComputers fall back to the typed name or
           // address.
           tlComputers.Selection.Clear();
        }  
    }
}
