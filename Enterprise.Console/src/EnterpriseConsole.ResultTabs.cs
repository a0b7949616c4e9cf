/*
 * Keeps the console's result tab strip in step with the focused node of the site tree tlSites,
 * where level 0 is a site, level 1 a policy group and level 2 a policy. ShowConsoleTabPages hides
 * every page, then shows those that suit the node's level, its policy type and the features of
 * _currentSALC, and can restore the tab index last stored for that level and type in
 * ConsoleConfigCache. When the user picks another tab, resultTabs_SelectedPageChanged saves the
 * index and calls UpdateResultTab, which disposes the old page's controls, builds a new
 * IConsoleTabPage and loads it with the policy GUIDs in the node's scope. Other handlers choose
 * the tree's context menus, key expansion and node images, queue agent commands for the focused
 * scope, trim memory on minimize and close the other forms on shutdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.SiteAccessLayer;
using static Enterprise.Arsenal.Utility;
using Enterprise.Console.ConsoleTab;
using Enterprise.Console.ConsoleTab.Agents;
using Enterprise.Console.ConsoleTab.Dashboard;
using Enterprise.Console.ConsoleTab.Audit;
using Enterprise.Console.ConsoleTab.DeploymentHistory;
using Enterprise.Console.ConsoleTab.PendingDeployments;
using Enterprise.Console.ConsoleTab.Quarantine;
using Enterprise.Console.ConsoleTab.Settings;
using Enterprise.Console.ConsoleTab.PatchManagment;
using Enterprise.Console.ConsoleTab.UnprotectedComputers;
using Enterprise.Console.ConsoleTab.DeviceControl;
using Enterprise;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Logging;
using System.IO.Compression;
using System.Security.Principal;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole : XtraForm
    {
        /// <summary>
        /// Persist config policy tab index
        /// </summary>
        /// <param name="node"></param>
        /// <param name="tabIndex"></param>
        private void SetConfigPolicyTabIndex(TreeListNode node, int tabIndex)
        {
            // The index is stored per policy type for level-2 nodes; iOS or any other type reaches
            // the default branch, which asserts in debug builds and stores nothing, but the config
            // is still saved.
            PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(node);
            switch (policyType)
            {
                case PolicyTypeEnum.Windows:
                    ConsoleConfigCache.Instance.Config.CurrentWindowsPolicyTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.Mac:
                    ConsoleConfigCache.Instance.Config.CurrentMacPolicyTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.Android:
                    ConsoleConfigCache.Instance.Config.CurrentAndroidPolicyTabIndex = tabIndex;
                    break;
                case PolicyTypeEnum.HyperV:
                    ConsoleConfigCache.Instance.Config.CurrentHyperVPolicyTabIndex = tabIndex;
                    break;
                default:
                    System.Diagnostics.Debug.Assert(false);
                    break;
            }
            ConsoleConfigCache.Save();       
        }

        /// <summary>
        /// Sets which pages are visible for the focused node; the stored tab index is restored only
        /// when showPages is true, otherwise the current selection stays as it is.
        /// </summary>
        private void ShowConsoleTabPages(bool showPages)
        {
            // The handler is detached so that the visibility changes and the SelectedTabPageIndex
            // assignments below do not run resultTabs_SelectedPageChanged, which would overwrite
            // the saved index and rebuild tab content partway through; it is attached again after
            // EndUpdate.
            resultTabs.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.resultTabs_SelectedPageChanged);
            resultTabs.BeginUpdate();

            // Every page starts hidden and the agents tab gets its computers caption, so each
            // branch below only turns on what it needs; Android and iOS then rename the tab. A
            // node deeper than level 2 would leave every page hidden.
            tabAgents.Text = StringResources.ConsoleTabText_ProtectedComputers;
            tabAgents.PageVisible = false;
            tabAuditTrail.PageVisible = false;
            tabDashboard.PageVisible = false;
            tabDeploymentHistory.PageVisible = false;
            tabPatchManagement.PageVisible = false;
            tabPendingDeployments.PageVisible = false;
            tabQuarantine.PageVisible = false;
            tabSettings.PageVisible = false;
            tabUnprotectedComputers.PageVisible = false;
            tabPendingRoamingInstallations.PageVisible = false;
            tabDeviceControlAudit.PageVisible = false;
            
            // site selected
            if (tlSites.FocusedNode.Level == 0)
            {
                // At site level the audit trail, dashboard, quarantine and settings tabs need both
                // IsConnectedToVSS and ReadConfig, while the device control audit tab depends only
                // on IsEndpointSecurity.
                bool tabsVisible = (_currentSALC.IsConnectedToVSS && _currentSALC.ReadConfig);
                tabAuditTrail.PageVisible = tabsVisible;
                tabDashboard.PageVisible = tabsVisible;
                tabQuarantine.PageVisible = tabsVisible;
                tabSettings.PageVisible = tabsVisible;
                tabDeviceControlAudit.PageVisible = _currentSALC.IsEndpointSecurity;
            }

            // policy group
            if (tlSites.FocusedNode.Level == 1)
            {
                // A Windows group shows the widest set; patch management also needs
                // IsPremiumOrBetter. No Settings tab appears at group level for any type.
                PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                if (policyType == PolicyTypeEnum.Windows)
                {
                    tabAgents.PageVisible = true;
                    tabDeploymentHistory.PageVisible = true;
                    tabPatchManagement.PageVisible = _currentSALC.IsPremiumOrBetter;
                    tabPendingDeployments.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                    tabDeviceControlAudit.PageVisible = _currentSALC.IsEndpointSecurity;
                    tabUnprotectedComputers.PageVisible = ShowUnprotectedComputersTab(policyType);
                    // The roaming tab covers every site policy whose PolicyType matches the
                    // group's type. For example, a group with three Windows policies passes their
                    // three GUIDs, and the tab shows only if the query returns at least one
                    // pending or rejected installation.
                    tabPendingRoamingInstallations.PageVisible = SetRoamingInstallationsTabVisibility(_currentSALC.Policies.Values.Where((PolicyXmlData p) => p.PolicyType == (int)policyType).Select((PolicyXmlData p) => p.GUID).ToList());
                }
                // HyperV and Mac groups show fewer tabs; the unprotected tab for HyperV goes
                // through ShowUnprotectedComputersTab, which always returns true for non-Windows
                // types.
                if (policyType == PolicyTypeEnum.HyperV)
                {
                    tabUnprotectedComputers.PageVisible = ShowUnprotectedComputersTab(policyType);
                    tabAgents.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                }
                if (policyType == PolicyTypeEnum.Mac)
                {
                    tabAgents.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                }
                // Android and iOS nodes show only the agents tab, renamed to protected devices.
                if (policyType == PolicyTypeEnum.Android || policyType == PolicyTypeEnum.iOS)
                {
                    tabAgents.Text = StringResources.ConsoleTabText_ProtectedDevices;
                    tabAgents.PageVisible = true;
                }
            }

            // policy
            if (tlSites.FocusedNode.Level == 2)
            {
                // Policy level mirrors group level, with two differences: Windows and Mac also
                // show Settings, and the roaming check uses only _currentPolicy's GUID.
                PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                if (policyType == PolicyTypeEnum.Windows)
                {
                    tabAgents.PageVisible = true;
                    tabDeploymentHistory.PageVisible = true;
                    tabPatchManagement.PageVisible = _currentSALC.IsPremiumOrBetter;
                    tabPendingDeployments.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                    tabSettings.PageVisible = true;
                    tabUnprotectedComputers.PageVisible = ShowUnprotectedComputersTab(policyType);
                    tabPendingRoamingInstallations.PageVisible = SetRoamingInstallationsTabVisibility(new List<string> { _currentPolicy.GUID });
                    tabDeviceControlAudit.PageVisible = _currentSALC.IsEndpointSecurity;
                }
                if (policyType == PolicyTypeEnum.HyperV)
                {
                    tabUnprotectedComputers.PageVisible = ShowUnprotectedComputersTab(policyType);
                    tabAgents.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                }
                if (policyType == PolicyTypeEnum.Mac)
                {
                    tabAgents.PageVisible = true;
                    tabQuarantine.PageVisible = true;
                    tabSettings.PageVisible = true;
                }
                if (policyType == PolicyTypeEnum.Android || policyType == PolicyTypeEnum.iOS)
                {
                    tabAgents.Text = StringResources.ConsoleTabText_ProtectedDevices;
                    tabAgents.PageVisible = true;
                }
            }

            // keep selected tab
            if (showPages)
            {
                if (tlSites.FocusedNode.Level == 0)
                {
                    // Each level and type has its own stored index. For example, a Windows group
                    // with CurrentWindowsPolicyGroupTabIndex set to 3 selects page index 3. iOS
                    // has no stored index at either level, so its selection is left unchanged.
                    resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentSiteTabIndex;
                }
                else
                {
                    if (tlSites.FocusedNode.Level == 1)
                    {
                        PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                        switch (policyType)
                        {
                            case PolicyTypeEnum.Windows:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentWindowsPolicyGroupTabIndex;
                                break;
                            case PolicyTypeEnum.Mac:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentMacPolicyGroupTabIndex;
                                break;
                            case PolicyTypeEnum.Android:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentAndroidPolicyGroupTabIndex;
                                break;
                            case PolicyTypeEnum.HyperV:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentHyperVPolicyGroupTabIndex;
                                break;
                        }
                    }
                    else
                    {
                        PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                        switch (policyType)
                        {
                            case PolicyTypeEnum.Windows:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentWindowsPolicyTabIndex;
                                break;
                            case PolicyTypeEnum.Mac:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentMacPolicyTabIndex;
                                break;
                            case PolicyTypeEnum.Android:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentAndroidPolicyTabIndex;
                                break;
                            case PolicyTypeEnum.HyperV:
                                resultTabs.SelectedTabPageIndex = ConsoleConfigCache.Instance.Config.CurrentHyperVPolicyTabIndex;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }


            // EndUpdate comes before the handler is re-attached, so any page change it causes is
            // also not persisted.
            resultTabs.EndUpdate();
            resultTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.resultTabs_SelectedPageChanged);
        }

        private bool SetRoamingInstallationsTabVisibility(List<string> policyGUIDs)
        {
            // The tab is shown only when the query returns at least one pending or rejected
            // roaming installation for the given policies.
            return _currentSALC.GetPendingAndRejectedRoamingInstallations(policyGUIDs).Count > 0;
        }

        /// <summary>
        /// Returns true for all types except Windows with endpoint discovery turned off; in that
        /// case the tab shows only if some agent of that type has IsProtected equal to false. For
        /// example, with discovery off and every Windows agent protected, it returns false and the
        /// tab stays hidden.
        /// </summary>
        private bool ShowUnprotectedComputersTab(PolicyTypeEnum policyType)
        {
            if (policyType == PolicyTypeEnum.Windows)
            {
                if(!_currentSALC.VssConfig.EnableEndpointDiscovery)
                {
                    return _currentSALC.GetAgentsByPolicyType(policyType).Any(a => a.IsProtected == false);
                }
                else
                {
                    return true;
                }                
            }

            return true;
        }

        /// <summary>
        /// On a right click, CalcHitInfo maps the mouse point to a node. That node is focused
        /// first, so GetPolicyTypeForTreeLevel and the menu item handlers act on the clicked node
        /// rather than the earlier one. A click on empty space shows no menu.
        /// </summary>
        private void tlSites_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeListHitInfo hit = tlSites.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.Node != null)
                {
                    tlSites.FocusedNode = hit.Node;
                    this.HandlePopupStatusBeforePopupEvent();

                    if (hit.Node.Level == 0)
                    {
                        // The same expand and collapse items get site wording here and group
                        // wording at level 1 before the popup opens.
                        this.popSiteExpandSite.Caption = StringResources.popSiteExpandSite;
                        this.popSiteCollapseSite.Caption = StringResources.popSiteCollapseSite;
                        popupSite.ShowPopup(MousePosition);
                    }
                    else if (hit.Node.Level == 1)
                    {
                        this.popSiteExpandSite.Caption = StringResources.popSiteExpandGroup;
                        this.popSiteCollapseSite.Caption = StringResources.popSiteCollapseGroup;

                        PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                        switch (policyType)
                        {
                            case PolicyTypeEnum.Windows:
                                popupWinGroup.ShowPopup(MousePosition);
                                break;
                            case PolicyTypeEnum.Mac:
                                popupMacGroup.ShowPopup(MousePosition);
                                break;
                            // Android and iOS share one group menu; the HyperV group menu's
                            // caption is set to the host agent wording each time before it is
                            // shown.
                            case PolicyTypeEnum.Android:
                            case PolicyTypeEnum.iOS:
                                popupAndroidGroup.ShowPopup(MousePosition);
                                break;
                            case PolicyTypeEnum.HyperV:
                                popHyperVGroupAll.Caption = "&Host Agent Commands";
                                popupHyperVGroup.ShowPopup(MousePosition);
                                break;
                            default:
                                break;
                        }
                    }
                    else if (hit.Node.Level == 2)
                    {
                        // Policy nodes choose their menu by type too; types without a case show
                        // nothing.
                        PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                        switch (policyType)
                        {
                            case PolicyTypeEnum.Windows:
                                popupPolicy.ShowPopup(MousePosition);
                                break;
                            case PolicyTypeEnum.Mac:
                                popupPolicyMac.ShowPopup(MousePosition);
                                break;
                            case PolicyTypeEnum.Android:
                            case PolicyTypeEnum.iOS:
                                popupPolicyAndroid.ShowPopup(MousePosition);
                                break;
                            case PolicyTypeEnum.HyperV:
                                popupPolicyHyperV.ShowPopup(MousePosition);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This runs in PreviewKeyDown, before the tree's own key handling. Right expands the whole
        /// subtree, but only when the focused node is collapsed. Left collapses just the focused
        /// node and keeps its children's expanded state.
        /// </summary>
        private void tlSites_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TreeList tree = (TreeList)sender;
            if (e.KeyData == Keys.Right && (tree.FocusedNode.HasChildren) && (!tree.FocusedNode.Expanded))
            {
                tree.FocusedNode.ExpandAll();
            }
            if (e.KeyData == Keys.Left && (tree.FocusedNode.HasChildren))
            {
                tree.FocusedNode.Expanded = false;
            }

        }

        private void tlSites_CustomDrawColumnHeader(object sender, DevExpress.XtraTreeList.CustomDrawColumnHeaderEventArgs e)
        {
            // The site tree's header keeps the HeaderPanel appearance set in the designer; the
            // default painter draws it.
            e.Handled = false;
        }

        /// <summary>
        /// Root nodes carry a SiteAccessLayerClient in Tag: a null tag or a client that is not
        /// connected to VSS gets index 2, and a connected one gets 1 when focused, else 0. Level-1
        /// tags hold a PolicyTypeEnum, and HyperV and iOS share index 8. Policy nodes get 4 when
        /// focused, else 3.
        /// </summary>
        private void tlSites_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                SiteAccessLayerClient salc = (SiteAccessLayerClient)e.Node.Tag;
                if (salc is null || !salc.IsConnectedToVSS)
                {
                    e.NodeImageIndex = 2;
                }
                else
                {
                    e.NodeImageIndex = e.FocusedNode == true ? 1 : 0;
                }
            }
            else if (e.Node.Level == 1)
            {
                PolicyTypeEnum policyType = (PolicyTypeEnum)e.Node.Tag;
                switch (policyType)
                {
                    case PolicyTypeEnum.Windows:
                        e.NodeImageIndex = 5;
                        break;
                    case PolicyTypeEnum.HyperV:
                        e.NodeImageIndex = 8;
                        break;
                    case PolicyTypeEnum.Mac:
                        e.NodeImageIndex = 6;
                        break;
                    case PolicyTypeEnum.Android:
                        e.NodeImageIndex = 7;
                        break;
                    case PolicyTypeEnum.iOS:
                        e.NodeImageIndex = 8;
                        break;
                    default:
                        e.NodeImageIndex = 0;
                        break;
                }
            }

            if (e.Node.Level == 2)
            {
                e.NodeImageIndex = e.FocusedNode == true ? 4 : 3;
            }
        }

        private void resultTabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Saves the user's choice under the focused node's level and, below the site, its
            // policy type, then rebuilds the content. Tab changes made inside ShowConsoleTabPages
            // never reach this handler, since it is detached there.
            if (tlSites.FocusedNode.Level == 0)
            {
                ConsoleConfigCache.Instance.Config.CurrentSiteTabIndex = resultTabs.SelectedTabPageIndex;
                ConsoleConfigCache.Save();
            }
            else if (tlSites.FocusedNode.Level == 1)
            {
                SetConfigPolicyGroupTabIndex(tlSites.FocusedNode, resultTabs.SelectedTabPageIndex);
            }
            else
            {
                SetConfigPolicyTabIndex(tlSites.FocusedNode, resultTabs.SelectedTabPageIndex);
            }

            // update the tab
            UpdateResultTab(e.PrevPage, e.Page);
        }

        /// <summary>
        /// Passing the selected page as both previous and current disposes its controls and builds
        /// fresh content, which reloads the tab in place.
        /// </summary>
        private void UpdateResultTab()
        {
            UpdateResultTab(resultTabs.SelectedTabPage, resultTabs.SelectedTabPage);
        }

        private void EnterpriseConsole_RightClickedToInstallWindowsAgent(object sender, EventArgs e)
        {
            AgentDeploymentDialog();
        }

        /// <summary>
        /// Tab content is not cached: each call disposes the previous page's controls and builds a
        /// new control chosen by the current page's Name. Settings becomes PolicySettings for a
        /// policy node and SiteSettings otherwise. Patch management gets null at group level and
        /// _currentPolicy otherwise.
        /// </summary>
        private void UpdateResultTab(XtraTabPage previousPage, XtraTabPage currentPage)
        {
            if (previousPage != null)
            {
                foreach (Control c in previousPage.Controls)
                {
                    c.Dispose();
                }
            }
            
            if (currentPage != null)
            {
                Enterprise.Console.ConsoleTab.IConsoleTabPage tabPage = null;
                switch (currentPage.Name)
                {
                    case "tabAgents":
                        var updatedTabPage = new AgentsTab();
                        updatedTabPage.AgentsTab_RightClickedToInstallWindowsAgent += EnterpriseConsole_RightClickedToInstallWindowsAgent;
                        tabPage = updatedTabPage;
                        break;
                    case "tabDashboard":
                        tabPage = new DashboardControl() { SiteTreeList = tlSites, DashboardName = "EnterpriseConsole" };
                        break;
                    case "tabSettings":
                        if (tlSites.FocusedNode.Level == 2)
                        {
                            tabPage = new Enterprise.Console.ConsoleTab.Settings.PolicySettings() { CurrentPolicyXml = _currentPolicy, Dock = DockStyle.Fill };
                        }
                        else
                        {
                            tabPage = new Enterprise.Console.ConsoleTab.Settings.SiteSettings() { Dock = DockStyle.Fill };
                        }
                        break;
                    case "tabQuarantine":
                        tabPage = new Enterprise.Console.ConsoleTab.Quarantine.QuarantineTab();
                        break;
                    case "tabAuditTrail":
                        tabPage = new Enterprise.Console.ConsoleTab.Audit.AuditTrailTab();
                        break;
                    case "tabPendingDeployments":
                        tabPage = new Enterprise.Console.ConsoleTab.PendingDeployments.PendingDeploymentsTab();
                        break;
                    case "tabDeploymentHistory":
                        tabPage = new Enterprise.Console.ConsoleTab.DeploymentHistory.DeploymentHistoryTab();
                        break;
                    case "tabPatchManagement":
                        tabPage = new Enterprise.Console.ConsoleTab.PatchManagment.PatchManagementTab(tlSites.FocusedNode.Level == 1 ? null : _currentPolicy);
                        break;
                    case "tabDeviceControlAudit":
                        tabPage = new Enterprise.Console.ConsoleTab.DeviceControl.DeviceControlTab();
                        break;
                }

                // The unprotected and roaming pages are matched by reference rather than by name.
                // The unprotected page gets a Windows or a HyperV variant; any other type leaves
                // tabPage null, so nothing is added.
                if (tabPage == null && currentPage == tabUnprotectedComputers)
                {
                    PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                    if (policyType == PolicyTypeEnum.Windows)
                    {
                        tabPage = new Enterprise.Console.ConsoleTab.UnprotectedComputers.UnprotectedComputersTab();
                    }
                    else if (policyType == PolicyTypeEnum.HyperV)
                    {
                        tabPage = new Enterprise.Console.ConsoleTab.UnprotectedComputers.UnprotectedVMsTab();
                    }
                }

                if (tabPage == null && currentPage == tabPendingRoamingInstallations)
                {
                    tabPage = new Enterprise.Console.ConsoleTab.PendingDeployments.PendingRoamingInstallationsTab();
                }

                // Content is attached only when a tab was built and _currentSALC exists and is
                // connected; otherwise the page gets no new control. The roaming tab gets its own
                // grid popup and every other tab gets popupGrid.
                if (tabPage != null && _currentSALC != null && _currentSALC.IsConnected)
                {
                    tabPage.PopupGrid = tabPage is PendingRoamingInstallationsTab? popupPendingRoamingInstallations : popupGrid;
                    tabPage.SALC = _currentSALC;
                    currentPage.Controls.Clear();
                    currentPage.Controls.Add((Control)tabPage);
                    // The GUID list sets the tab's scope: empty at site level, every policy of the
                    // group's type at level 1 (read from the node's Tag), and only the current
                    // policy at level 2.
                    if (tlSites.FocusedNode.Level == 0)
                    {
                        tabPage.LoadControl(new List<string>());
                    }
                    else if (tlSites.FocusedNode.Level == 1)
                    {
                        PolicyTypeEnum selectedPolicyType = (PolicyTypeEnum)tlSites.FocusedNode.Tag;
                        List<string> policyGUIDs = _currentSALC.Policies.Values.Where(p => p.PolicyType == (int)selectedPolicyType).Select(p => p.GUID).ToList();
                        tabPage.LoadControl(policyGUIDs);
                    }
                    else
                    {
                        tabPage.LoadControl(new List<string> { _currentPolicy.GUID });
                    }
                }
            }
        }

        /// <summary>
        /// Set by the first FormClosing pass and never cleared in this code, so later passes return
        /// at once.
        /// </summary>
        private bool _closing;

        private void EnterpriseConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit raises FormClosing on this form again; the second pass is
            // skipped.
            if (_closing) return;
            _closing = true;

            // The static cache events are unsubscribed first, so they stop calling into this form
            // while it shuts down. The managers are then stopped and the config saved before other
            // forms close.
            SiteAccessLayerClientCache.ConnectionStateChangedGlobal -= UpdateSiteStatuses;
            SiteAccessLayerClientCache.VssConfigChangedGlobal -= UpdateVssConfigs;
            SiteAccessLayerClientCache.PolicyChangedGlobal -= UpdatePolicies;
            WorkingSetManager.Instance.Stop();
            VirtualMemManager.Instance.Stop();
            ConsoleConfigCache.Save();
            // The loop makes at most two passes, because i starts at 1 and stops at 3, and only
            // while other forms remain open. Each pass copies OpenForms into a list first, because
            // closing a form removes it from that collection during enumeration. For example, with
            // four forms open, one pass closes the three others; if one stays open, the second
            // pass tries it once more.
            int i = 1;
            while (Application.OpenForms.Count > 1 && i < 3)
            {
                i++;
                var openForms = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    openForms.Add(f);
                }
                for (int j = openForms.Count - 1; j >= 0; j--)
                {
                    if (openForms[j] != this)
                    {
                        // if the stubborn window is waiting on a database query
                        // this can block the UI thread and we'll be stuck in an
                        // unending loop of Close requests never hitting the right
                        // behind the scenes work to truly close the window
                        // this will kick it in the behind that it needs to quit now
                        if (openForms[j].InvokeRequired)
                            openForms[j].Invoke(new CloseFormDelegate(openForms[j].Close));
                        else
                            openForms[j].Close();
                    }
                }
            }
            // Exit runs even if some forms are still open after both passes.
            Application.Exit();

        }

        private void EnterpriseConsole_Resize(object sender, EventArgs e)
        {
            // On minimize the working set is trimmed; the two catches let this go on off Windows.
            // A forced collection of all generations runs either way.
            if (FormWindowState.Minimized == WindowState)
            {
                try
                {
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

                GC.Collect(2, GCCollectionMode.Forced);
            }
        }

        private void QueueDeferredWork(DeferredWorkItemTypeEnum type, string data)
        { 
            // The WaitCursorChanger is disposed when the block ends, even if queueing throws.
            using (WaitCursorChanger wc = new WaitCursorChanger(this))
            {
                // The command goes to the focused scope. A site gets one site-level command. A
                // group gets one policy-level command for each policy of its type; for example,
                // two Mac policies queue two commands, and none queue if the group has no
                // policies. A single policy gets one command for _currentPolicy.
                if (tlSites.FocusedNode.Level == 0)
                {
                    _currentSALC.QueueSiteLevelAgentCommand(type, data, true);
                }
                else if (tlSites.FocusedNode.Level == 1)
                {
                    {
                        PolicyTypeEnum policyType = GetPolicyTypeForTreeLevel(tlSites.FocusedNode);
                        List<PolicyXmlData> policies = _currentSALC.Policies.Values.Where(x => x.PolicyType == (int)policyType).ToList();
                        foreach (PolicyXmlData policy in policies)
                        {
                            _currentSALC.QueuePolicyLevelAgentCommand(type, data, true, policy.GUID);
                        }
                    }
                }
                else
                {
                    _currentSALC.QueuePolicyLevelAgentCommand(type, data, true, _currentPolicy.GUID);
                }
            }
            
        }

        private void popSiteAgentsSoftwareUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Queues a software update check with no data for the focused site, group or policy.
            QueueDeferredWork(DeferredWorkItemTypeEnum.CheckForSoftwareUpdate, string.Empty);
        }
    }
}
