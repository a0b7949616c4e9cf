/*
 * Builds and drives the console's site tree and the state that hangs off it. GetSites refreshes
 * the client cache and adds one root node per configured connection that has a cached client. For
 * each connected site, PopulatePolicies adds a group node per policy type, and
 * PopulateGroupOfPolicies with AddGroupOfPolicies fills it with policy nodes, the default policy
 * first. Node level carries meaning through the node tag: level 0 holds a SiteAccessLayerClient,
 * level 1 a PolicyTypeEnum and level 2 a PolicyXmlData. tlSites_FocusedNodeChanged reads those
 * tags into _currentSALC and _currentPolicy, which EnableControls and the popup handlers then use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.DirectoryServices;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole : XtraForm
    {
        #region Functions
        /// <summary>
        /// Populate the tree with sites and their policies.
        /// </summary>
        private void GetSites()
        {
            // The using block scopes the cursor changer to the whole rebuild, including the focus
            // restore and the final handler call.
            using (new ZENVIVIO.Business.CommonUI.Tools.WaitCursorChanger(this))
            {
                // refresh the cache of site connections
                SiteAccessLayerClientCache.RefreshConnectionList(ConsoleConfigCache.Instance.Config.SiteConnections);
                
                // Cleared before rebuilding so that each host's entry is added fresh and points at
                // the new root node created below.
                _siteNodes.Clear();

                try
                {
                    // Detaching the handler keeps Nodes.Clear and each AppendNode from running the
                    // focus logic against a half-built tree. The finally block reattaches it even
                    // when the rebuild throws.
                    tlSites.FocusedNodeChanged -= tlSites_FocusedNodeChanged;

                    tlSites.Nodes.Clear();

                    foreach (VssConnectionData connection in ConsoleConfigCache.Instance.Config.SiteConnections)
                    {
                        // A connection with no cached client is skipped entirely, so it gets no
                        // node in the tree.
                        if (!SiteAccessLayerClientCache.SALCS.ContainsKey(connection.SiteHost))
                        {
                            continue;
                        }

                        // The ContainsKey check above guarantees that this lookup finds a client.
                        SiteAccessLayerClient salc = SiteAccessLayerClientCache.SALCS.Where(s => s.Key == connection.SiteHost).Select(s => s.Value).FirstOrDefault();

                        // Passing -1 as the parent makes this a root node. The client stored as
                        // its tag is what the focus handler and the restore loop below cast back.
                        TreeListNode siteNode = tlSites.AppendNode(new object[] { GetSiteDisplayName(salc) }, -1, salc);

                        // This entry must be added before PopulatePolicies runs, because
                        // PopulatePolicies looks up the site by _siteNodes[salc.SiteHost].
                        _siteNodes.Add(salc.SiteHost, new SiteSubTreeNodes { SiteNode = siteNode });

                        // A site that is not connected keeps a bare root node with no group or
                        // policy children.
                        if (salc.ConnectionState == SiteConnectionStateEnum.Connected)
                        {
                            PopulatePolicies(salc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, so the tree may be only partly built.
                    // Focus restore still runs on whatever nodes exist.
                    Logger.Instance.Error(ex, "Failed to get sites.");
                }
                finally
                {
                    tlSites.FocusedNodeChanged += tlSites_FocusedNodeChanged;
                }

                // now set the focused node to the same node as persisted in the user's last session
                if (ConsoleConfigCache.Instance.Config.LastSelectedSiteHost != null)
                {
                    // Only root nodes are scanned, because only they carry a SiteAccessLayerClient
                    // tag.
                    foreach (TreeListNode siteNode in tlSites.Nodes)
                    {
                        if (((SiteAccessLayerClient) siteNode.Tag).SiteHost == ConsoleConfigCache.Instance.Config.LastSelectedSiteHost)
                        {
                            tlSites.FocusedNode = siteNode;
                            break;
                        }
                    }
                }

                // If no host was saved, or the saved host is no longer in the tree, focus falls
                // back to the first site node.
                if(tlSites.FocusedNode == null)
                {
                    tlSites.FocusedNode = tlSites.Nodes.FirstNode;
                }
                
                // Calling the handler directly means selection state and controls update even when
                // the focused node did not change and no event fired.
                tlSites_FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(tlSites.FocusedNode, tlSites.FocusedNode));
            }
        }

        /// <summary>
        /// Rebuilds the group and policy children of one site. It requires a _siteNodes entry for
        /// salc.SiteHost, so GetSites must have added that site first.
        /// </summary>
        private void PopulatePolicies(SiteAccessLayerClient salc)
        {
            PolicyTypeEnum policyType = PolicyTypeEnum.Undefined;

            SiteSubTreeNodes siteNodes = _siteNodes[salc.SiteHost];

            TreeListNode siteNode = siteNodes.SiteNode;           

            // Clearing both the child nodes and the group map lets this method be called again for
            // the same site without duplicating groups.
            siteNode.Nodes.Clear();

            siteNodes.GroupNodes.Clear();

            if (salc.ConnectionState == SiteConnectionStateEnum.Connected)
            {
                List<VssConnectionData> lastConnectionList = ConsoleConfigCache.Instance.Config.SiteConnections;
                lastConnectionList.Where(c => c.SiteHost == salc.SiteHost).FirstOrDefault();

                // added workaround for the PolicyTypeEnum.ANY disappearing in 8.6 MR1. DO NOT CHANGE THIS WITHOUT CREATING ANY NEW SALC METHODS
                for (int ptCount = (int)Enum.GetValues(typeof (PolicyTypeEnum)).Cast<PolicyTypeEnum>().Max(), i = 0; i <= ptCount; i++)
                {
                    switch (i)
                    {
                        case 0:
                            policyType = PolicyTypeEnum.Undefined;
                            break;
                        case 1:
                            policyType = PolicyTypeEnum.Windows;
                            break;
                        case 2:
                            policyType = PolicyTypeEnum.HyperV;
                            break;
                        case 3:
                            policyType = PolicyTypeEnum.Mac;
                            break;
                        case 4:
                            policyType = PolicyTypeEnum.iOS;
                            break;
                        case 5:
                            policyType = PolicyTypeEnum.Android;
                            break;
                    }

                    // Index 0 maps to Undefined, which gets no group node.
                    if (policyType != PolicyTypeEnum.Undefined)
                    {
                        // add the policy type node
                        TreeListNode groupNode = tlSites.AppendNode(new object[] {policyType.GetEnumDescription()}, siteNode, policyType);

                        siteNodes.GroupNodes[policyType] = groupNode;

                        PopulateGroupOfPolicies(salc, policyType, groupNode);
                    }
                }

                // Groups are expanded only when the client asks for it. Otherwise the site stays
                // collapsed.
                if (salc.ShowPoliciesOnStart)
                {
                    siteNode.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Selects this site's policies whose integer PolicyType equals the group's type. It then
        /// picks the flag that marks the default policy for that type.
        /// </summary>
        private void PopulateGroupOfPolicies(SiteAccessLayerClient salc, PolicyTypeEnum policyType, TreeListNode groupNode)
        {
            // get the policies of this type
            List<PolicyXmlData> groupPolicies = salc.Policies.Values.Where(p => p.PolicyType == (int)policyType).ToList();

            switch (policyType)
            {
                case PolicyTypeEnum.Windows:
                    AddGroupOfPolicies(groupNode, groupPolicies, p => p.IsDefault);
                    break;

                case PolicyTypeEnum.HyperV:
                    AddGroupOfPolicies(groupNode, groupPolicies, p => p.IsHyperVDefault);
                    break;

                case PolicyTypeEnum.Mac:
                    AddGroupOfPolicies(groupNode, groupPolicies, p => p.IsMacDefault);
                    break;

                case PolicyTypeEnum.iOS:
                    AddGroupOfPolicies(groupNode, groupPolicies, p => p.IsiOSDefault);
                    break;

                case PolicyTypeEnum.Android:
                    AddGroupOfPolicies(groupNode, groupPolicies, p => p.IsAndroidDefault);
                    break;

                default:
                    // Undefined, or any type not listed above, throws. PopulatePolicies never
                    // passes Undefined.
                    throw new ArgumentException(string.Format("Policy type {0} is not handled", policyType));
            }
        }
        #endregion
    

        /// <summary>
        /// Appends a policy node under a group, addressed by the group node's Id. When that Id is
        /// not above zero, nothing is appended and null is returned. The callers here ignore the
        /// return value.
        /// </summary>
        private TreeListNode AddPolicyNode(TreeListNode groupNode, PolicyXmlData ph)
        {
            TreeListNode policyNode = null;

            if (groupNode.Id > 0)
            {
                policyNode = tlSites.AppendNode(new object[] { ph.DisplayName }, groupNode.Id, ph);
            }

            return policyNode;
        }

        private void AddGroupOfPolicies(TreeListNode groupNode, List<PolicyXmlData> groupPolicies, Func<PolicyXmlData, bool> IsDefault)
        {
            // Only the first policy matching the type's default flag is placed at the top of the
            // group.
            PolicyXmlData defaultPolicy = groupPolicies.Where(p => IsDefault(p)).FirstOrDefault();

            if (defaultPolicy != null)
            {
                AddPolicyNode(groupNode, defaultPolicy);
            }

            // The remaining policies follow in ascending DisplayName order. For example, B
            // (default), C and A end up shown as B, A, C.
            foreach (PolicyXmlData policy in groupPolicies.Where(p => !IsDefault(p)).OrderBy(p => p.DisplayName))
            {
                AddPolicyNode(groupNode, policy);
            }
        }

        /// <summary>
        /// siteSelected requires a client that reports IsConnected. Admin rights mean SiteAccess is
        /// ReadWrite, and a missing access list counts as no rights.
        /// </summary>
        private void EnableControls()
        {
            bool siteSelected = _currentSALC != null && _currentSALC.IsConnected;
            bool hasSiteAdminRights = false;
            if (_currentSALC != null && _currentSALC.AccessControlList != null)
            {
                hasSiteAdminRights = _currentSALC.AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite;
            }

            // Utilities
            mnuAgentDeployStartAutoDeploy.Enabled = siteSelected;
            mnuAgentDeployStopAutoDeploy.Enabled = siteSelected;
            mnuAgentDeployAddAndDeployAgent.Enabled = siteSelected;
            mnuAgentDeployAutoDeployStatus.Enabled = siteSelected;
            mnuAgentDeployViewDeploymentHistory.Enabled = siteSelected;
            mnuAgentDeployMsiInstaller.Enabled = siteSelected;
            mnuAgentDeployExeInstaller.Enabled = siteSelected;
            mnuAgentDeployRoamingInstaller.Enabled = siteSelected;
            mnuHVAgentDeployMsiInstaller.Enabled = siteSelected;
            mnuHelpRegistration.Enabled = siteSelected;

            // toolbars
            btnQuarantine.Enabled = siteSelected;
            // Site properties uses IsConnectedToVSS rather than IsConnected, so it can differ from
            // siteSelected.
            btnSiteProperties.Enabled = _currentSALC != null && _currentSALC.IsConnectedToVSS;
            btnReportViewer.Enabled = siteSelected;
            btnAgentInstallation.Enabled = siteSelected && hasSiteAdminRights;
            // Adding a policy needs a group node (level 1) or a policy node (level 2) focused,
            // plus write access to the site.
            btnAddPolicy.Enabled = siteSelected && hasSiteAdminRights && tlSites.FocusedNode != null && tlSites.FocusedNode.Level > 0;
            // Policy properties reads _currentPolicy, so it is enabled only when a level-2 policy
            // node is focused.
            btnPolicyProperties.Enabled = siteSelected && tlSites.FocusedNode != null && tlSites.FocusedNode.Level == 2;
            btnDashboard.Enabled = siteSelected;

            // other
            resultTabs.Visible = siteSelected;
        }
        #region Form brand
        /// <summary>
        /// Applies the branded icon, title, images and glyphs to the form's controls.
        /// </summary>
        private void BrandMe()
        {
            Icon = Brand.BrandedIcon;

            Text = Brand.ProductName + " - " + Application.ProductVersion;

            pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
            pnlFiller.BackgroundImage = Brand.ConsoleMainPage_blank;

            // Each brand value goes through its string form, so int.Parse throws FormatException
            // if any of them is not integer text.
            int darkRed = int.Parse(Brand.ColorDarkR.ToString());
            int darkGreen = int.Parse(Brand.ColorDarkG.ToString());
            int darkBlue = int.Parse(Brand.ColorDarkB.ToString());
            int lightRed = int.Parse(Brand.ColorLightR.ToString());
            int lightGreen = int.Parse(Brand.ColorLightG.ToString());
            int lightBlue = int.Parse(Brand.ColorLightB.ToString());
            int siteRed = int.Parse(Brand.ColorSiteR.ToString());
            int siteGreen = int.Parse(Brand.ColorSiteG.ToString());
            int siteBlue = int.Parse(Brand.ColorSiteB.ToString());
            int policyRed = int.Parse(Brand.ColorPolicyR.ToString());
            int policyGreen = int.Parse(Brand.ColorPolicyG.ToString());
            int policyBlue = int.Parse(Brand.ColorPolicyB.ToString());

            // The images are appended in this order, so their relative indexes follow it. Site16
            // and Policy16 each occupy two consecutive slots, and inserting or reordering an entry
            // shifts every later index.
            imgConsole16x16.Images.Add(Brand.Site16);
            imgConsole16x16.Images.Add(Brand.Site16);
            imgConsole16x16.Images.Add(Brand.Site16i);
            imgConsole16x16.Images.Add(Brand.Policy16);
            imgConsole16x16.Images.Add(Brand.Policy16);
            imgConsole16x16.Images.Add(Brand.WindowsPolicyGroup16);
            imgConsole16x16.Images.Add(Brand.MacPolicyGroup16);
            imgConsole16x16.Images.Add(Brand.AndroidPolicyGroup16);
            imgConsole16x16.Images.Add(Brand.iOSPolicyGroup16);
            imgConsole16x16.Images.Add(Brand.HyperVPolicyGroup16);

            mnuFileReportViewer.Glyph = Brand.ReportViewer16;
            mnuFileAddSite.Glyph = Brand.SiteManager16;
            mnuFileExit.Glyph = Brand.Exit16;
            mnuAgentDeployAddAndDeployAgent.Glyph = Brand.AddDeployAgents16;
            mnuAgentDeployStartAutoDeploy.Glyph = Brand.StartAutoDeploy16;
            mnuAgentDeployStopAutoDeploy.Glyph = Brand.StopAutoDeploy16;
            mnuAgentDeployMsiInstaller.Glyph = Brand.CreateMSIInstaller16;
            mnuAgentDeployExeInstaller.Glyph = Brand.CreateEXEInstaller16;
            mnuAgentDeployRoamingInstaller.Glyph = Brand.CreateRoamingInstaller16;
            mnuHelpGettingStarted.Glyph = Brand.GettingStarted16;
            mnuHelpHelp.Glyph = Brand.Help16;
            mnuHelpResearchCenter.Glyph = Brand.ElvetoLabs16;
            mnuHelpSupport.Glyph = Brand.Support16;
            mnuHelpRegistration.Glyph = Brand.SiteRegistration16;
            mnuHelpAbout.Glyph = Brand.About16;

            // buttons
            string cultureCode = Utility.GetCultureCodeFromRegistry();

            // The resource name is built from the culture code, and then every hyphen becomes an
            // underscore. For example, "Quarantine24-en-US" becomes "Quarantine24_en_US".
            // ResourceManager.GetObject returns null for a missing name, which leaves the glyph
            // null.
            btnQuarantine.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("Quarantine24-{0}", cultureCode).Replace('-', '_')); ;
            btnSiteProperties.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("SiteProperties24-{0}", cultureCode).Replace('-', '_'));
            btnReportViewer.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("ReportViewer24-{0}", cultureCode).Replace('-', '_'));
            btnAgentInstallation.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("AddDeployAgent24-{0}", cultureCode).Replace('-', '_'));
            btnPolicyProperties.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("PolicyProperties24-{0}", cultureCode).Replace('-', '_'));
            btnAddPolicy.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("AddPolicy24-{0}", cultureCode).Replace('-', '_'));
            btnDashboard.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("Dashboard24-{0}", cultureCode).Replace('-', '_'));
            btnSupport.LargeGlyph = (Image)Brand.ResourceManager.GetObject(String.Format("Support24-{0}", cultureCode).Replace('-', '_'));

            // diagnostics
            barDiagnostics.Glyph = Brand.Diagnostics16;
            barServerDiagnostics.Glyph = Brand.LocalDiagnostics16;
            mnuHVAgentDeployMsiInstaller.Glyph = Brand.CreateHyperVMSI16;
        }
        #endregion Form brand
        #region Popup event procedures
        private void popPolicyProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowPolicyProperties();
        }

        /// <summary>
        /// Dereferences _currentPolicy, so it relies on a level-2 node being focused. The sheet
        /// opens modeless and is not disposed here.
        /// </summary>
        private void ShowPolicyProperties()
        {
            UI.PolicyConfiguration.PC_PropertyPage sheet = new UI.PolicyConfiguration.PC_PropertyPage();
            sheet.InitialSiteHost = _currentSALC.SiteHost;
            sheet.InitialPolicyGuid = _currentPolicy.GUID;
            sheet.Show();
        }
        
        private void popPolicyConfigurationWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The wizard is modal and is disposed when the using block ends. It also reads
            // _currentPolicy.GUID.
            using (UI.PolicyConfiguration.PC_PolicyConfigurationWizard dlg = new UI.PolicyConfiguration.PC_PolicyConfigurationWizard())
            {
                dlg.SALC = _currentSALC;
                dlg.CurrentPolicyGuid = _currentPolicy.GUID;
                dlg.ShowDialog();
            }
        }

        private void popSiteProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowSiteProperties();
        }

        /// <summary>
        /// Opens the site sheet modeless for the current client, which may be null if no site is
        /// selected.
        /// </summary>
        private void ShowSiteProperties()
        {
            Enterprise.Console.UI.VssConfiguration.VC_PropertyPage sheet = new Enterprise.Console.UI.VssConfiguration.VC_PropertyPage();
            sheet.SALC = _currentSALC;
            sheet.Show();
        }

        private void popSiteAddPolicy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddPolicyToFocusedSite();
        }

        /// <summary>
        /// Maps a node to a policy type. A root gives Undefined, and a group gives its tagged type
        /// if it is one of the five listed. A policy node gives its own PolicyType cast to the
        /// enum. A group whose tag is any other type falls through to Undefined.
        /// </summary>
        private PolicyTypeEnum GetPolicyTypeForTreeLevel(TreeListNode listNode)
        {
            if (listNode.Level == 0)
            {
                return PolicyTypeEnum.Undefined;
            }
            if (listNode.Level == 1 && (PolicyTypeEnum)listNode.Tag == PolicyTypeEnum.Windows)
            {
                return PolicyTypeEnum.Windows;
            }
            if (listNode.Level == 1 && (PolicyTypeEnum)listNode.Tag == PolicyTypeEnum.HyperV)
            {
                return PolicyTypeEnum.HyperV;
            }
            if (listNode.Level == 1 && (PolicyTypeEnum)listNode.Tag == PolicyTypeEnum.Mac)
            {
                return PolicyTypeEnum.Mac;
            }
            if (listNode.Level == 1 && (PolicyTypeEnum)listNode.Tag == PolicyTypeEnum.iOS)
            {
                return PolicyTypeEnum.iOS;
            }
            if (listNode.Level == 1 && (PolicyTypeEnum)listNode.Tag == PolicyTypeEnum.Android)
            {
                return PolicyTypeEnum.Android;
            }
            if (listNode.Level == 2)
            {
                return (PolicyTypeEnum)((PolicyXmlData)listNode.Tag).PolicyType;
            }

            return PolicyTypeEnum.Undefined;
        }

        /// <summary>
        /// Opens AddPolicy preset to the focused node's type. Only an OK result that comes with an
        /// InheritedPolicy leads to a save here. The tree itself is not rebuilt in this method.
        /// </summary>
        private void AddPolicyToFocusedSite()
        {

            using (new ZENVIVIO.Business.CommonUI.Tools.WaitCursorChanger(this))
            using (AddPolicy dlg = new AddPolicy(null, GetPolicyTypeForTreeLevel(tlSites.FocusedNode)))
            {
                dlg.SALC = _currentSALC;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PolicyXmlData sourcePolicy = dlg.InheritedPolicy;
                    if (sourcePolicy != null)
                    {
                        // this policy was retrieved from the server, but some of its properties were reset locally.
                        // so, let's get a new policy and reset those properties and save it.
                        PolicyXmlData newPolicy = _currentSALC.GetPolicyByGuid(sourcePolicy.GUID);
                        // A fresh copy is fetched by GUID and cloned, rather than saving the
                        // dialog's object, so the locally reset properties are not carried into
                        // the new policy.
                        PolicyXmlData clonedPolicy = newPolicy.Clone(true);

                        // now reset the Name and Revision
                        clonedPolicy.Name = dlg.PolicyName;
                        // Revision 0 together with the new name makes the save a new policy rather
                        // than an update of the source.
                        clonedPolicy.Revision = 0;

                        try
                        {
                            _currentSALC.SavePolicy(clonedPolicy);                            
                        }
                        catch (Exception ex)
                        {
                            // A failed save is only logged; the user sees no message here.
                            Logger.Instance.Error(ex, "Failed to add policy.");
                        }                        
                    }
                }
            }
        }
        #endregion Popup event procedures
        #region Tree event procedures

        /// <summary>
        /// Selection changes set the current client and policy from the node's level. Level 0 reads
        /// its own tag, level 1 reads its parent's and level 2 reads its grandparent's.
        /// </summary>
        private void tlSites_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (tlSites.FocusedNode != null)
            {
                try
                {
                    int oldTabIndex = resultTabs.SelectedTabPageIndex;
                    if (tlSites.FocusedNode.Level == 0)
                    {
                        _currentSALC = (SiteAccessLayerClient)tlSites.FocusedNode.Tag;
                        // A site not connected to VSS hides the console tabs and does not update
                        // LastSelectedSiteHost.
                        if (_currentSALC.IsConnectedToVSS)
                        {
                            if (oldTabIndex == -1)
                            {
                                oldTabIndex = ConsoleConfigCache.Instance.Config.CurrentSiteTabIndex;
                            }
                            _currentPolicy = null;
                            ConsoleConfigCache.Instance.Config.LastSelectedSiteHost = _currentSALC.SiteHost;
                            ShowConsoleTabPages(true);
                            UpdateResultTab();
                        }
                        else
                        {
                            _currentPolicy = null;
                            ShowConsoleTabPages(false);
                        }
                    }
                    // Selecting a group clears the current policy and does not change
                    // LastSelectedSiteHost.
                    if (tlSites.FocusedNode.Level == 1)
                    {
                        _currentSALC = (SiteAccessLayerClient)tlSites.FocusedNode.ParentNode.Tag;
                        _currentPolicy = null;
                        ShowConsoleTabPages(true);
                        UpdateResultTab();
                    }
                    // Selecting a policy sets both the client and the policy, and records the site
                    // host for the next session.
                    if (tlSites.FocusedNode.Level == 2)
                    {
                        _currentSALC = (SiteAccessLayerClient)tlSites.FocusedNode.ParentNode.ParentNode.Tag;
                        _currentPolicy = (PolicyXmlData)tlSites.FocusedNode.Tag;
                        ConsoleConfigCache.Instance.Config.LastSelectedSiteHost = _currentSALC.SiteHost;
                        ShowConsoleTabPages(true);
                        UpdateResultTab();
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged with the new node's text; the selection state may be left
                    // partly updated.
                    Logger.Instance.Error(ex, "Failed to load site/policy for selected node. NodeDisplayText: {0}", e.Node.GetDisplayText(0));
                }
            }
            
            // Runs even when nothing is focused, in which case it uses whatever _currentSALC was
            // left from before.
            EnableControls();

            // run the memory management cleanup after changes - start/end same as timer, but due to the blocking call, force compaction
            try
            {
                // Missing native entry points only skip the trim. Any other exception from the
                // trim still propagates.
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
            // A forced full gen-2 collection runs after every focus change.
            GC.Collect(2, GCCollectionMode.Forced);            
        }
        
        /// <summary>
        /// Sets the Dashboard/Quarantine Window Tab index of the Policy Group.
        /// </summary>
        private void SetConfigPolicyGroupTabIndex(TreeListNode node, int tabIndex)
        {
            // Only the Windows, Mac, Android and HyperV groups store a tab index. iOS and
            // Undefined store nothing, but the config is still saved.
            PolicyTypeEnum currentPolicyType = GetPolicyTypeForTreeLevel(node);            
            switch(currentPolicyType)
            {
                case PolicyTypeEnum.Windows:
                    ConsoleConfigCache.Instance.Config.CurrentWindowsPolicyGroupTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.Mac:
                    ConsoleConfigCache.Instance.Config.CurrentMacPolicyGroupTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.Android:
                    ConsoleConfigCache.Instance.Config.CurrentAndroidPolicyGroupTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.HyperV:
                    ConsoleConfigCache.Instance.Config.CurrentHyperVPolicyGroupTabIndex = tabIndex;
                    break;
            }
            // Every call persists the whole config, even when no field changed.
            ConsoleConfigCache.Save();
        }
        #endregion Tree event procedures
    
    }
}
