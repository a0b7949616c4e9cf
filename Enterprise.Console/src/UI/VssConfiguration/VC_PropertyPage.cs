/*
 * Shows a dialog where each tree node opens one configuration page for the site picked in the
 * combo box, and lets the user save or apply that page's changes. LoadConfigurationPages builds
 * the nodes through AddNode, which also adds two images per node to imgNodes and docks the page
 * control in the right split panel; tlConfigurationPages_GetSelectImage depends on that pairing.
 * All pages share one clone of SALC.VssConfig held in _localConfig, plus the current SALC, and
 * fill themselves through LoadConfigValues. SaveConfig has each dirty page write into that clone
 * and then sends it with a single SALC.SaveConfig call. Load hooks the idle handler, message
 * filter and connection-state event, and FormClosed unhooks them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using System.Drawing;
using Enterprise.Arsenal.Configuration;
using Enterprise.Console.UI.VssConfiguration.FirewallTemplates;

namespace Enterprise.Console.UI.VssConfiguration
{
    public partial class VC_PropertyPage : DevExpress.XtraEditors.XtraForm, IApplyUpdateable
    {
        /// <summary>
        /// Created and registered in Load with this form as FilteredForm, and removed again in
        /// FormClosed.
        /// </summary>
        private MyMessageFilter _msgFilter = null;
        /// <summary>
        /// False means the pages may not hold values for the selected site, so EnableControls
        /// reloads them. cboSites_SelectedIndexChanged sets it true after loading and reads it to
        /// decide whether to offer saving before it switches sites.
        /// </summary>
        private bool _propertyPagesInitialized = false;
        /// <summary>
        /// When true, the next Application.Idle pass sets Apply's Enabled state from the pages'
        /// IsDirty results and then clears the flag, so the check runs once per request rather than
        /// on every idle.
        /// </summary>
        public bool UpdateApplyEnabledNeeded { get; set; }
        /// <summary>
        /// Read in Load to focus the roaming agent installation page instead of the first node, so
        /// it must be set before the form is shown.
        /// </summary>
        public bool FocusOnRoamingAgentInstallationNode {
            get;
            set;
        }
        /// <summary>
        /// Found again on each read by scanning the root nodes. Load uses the returned node Id as
        /// an index into Nodes, and the value falls back to 0 when no such page exists.
        /// </summary>
        private int RoamingAgentInstallationNodeID {
            get {
                return GetRoamingAgentInstallationNodeID();
            }
        }
        /// <summary>
        /// Must be set before Load, because LoadConfigurationPages reads SALC.IsConnected at once.
        /// It is replaced whenever the combo box selects another site.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; } 
        /// <summary>
        /// Shared by every page, so their edits collect here until SaveConfig sends it. It is set
        /// to null when loading the pages throws.
        /// </summary>
        private VssConfig _localConfig = null;
        /// <summary>
        /// Handed to the VC_RoamingAgentInstallation page in EnableControls before that page loads
        /// its values.
        /// </summary>
        public string SelectedInstallerGUID = string.Empty;
        /// <summary>
        /// Nodes shown only when SALC.IsPremiumOrBetter; EnableControls sets their visibility.
        /// LoadConfigurationPages adds the firewall templates node here.
        /// </summary>
        private List<TreeListNode> _zenvivioPremiumNodes = new List<TreeListNode>();
        /// <summary>
        /// The combo index restored when saving the previous site's changes fails.
        /// </summary>
        private int _previousSelectedIndex = -1;

        public VC_PropertyPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pages must exist before the combo's SelectedIndex is set, because setting it raises
        /// cboSites_SelectedIndexChanged, which loads every control in Panel2.
        /// </summary>
        private void PropertyPage_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;
            pnlLogo.BackgroundImage = Brand.ConsoleMainPage; 
            pnlBlank.BackgroundImage = Brand.ConsoleMainPage_blank;

            // Brand colour parts become ints for Color.FromArgb, which throws ArgumentException
            // for any value outside 0 to 255.
            int sitesR = int.Parse(Brand.ColorSiteR.ToString());
            int sitesG = int.Parse(Brand.ColorSiteG.ToString());
            int sitesB = int.Parse(Brand.ColorSiteB.ToString());

            int policyR = int.Parse(Brand.ColorPolicyR.ToString());
            int policyG = int.Parse(Brand.ColorPolicyG.ToString());
            int policyB = int.Parse(Brand.ColorPolicyB.ToString());

            // Transparent backgrounds let pnlBlank's branded image show behind the label and
            // combo.
            lblSitePolicyNavigation.BackColor = Color.Transparent;
            cboSites.BackColor = Color.Transparent;

            lblSitePolicyNavigation.ForeColor = System.Drawing.Color.FromArgb(255, sitesR, sitesG, sitesB);

            lblSite.ForeColor = lblSiteName.ForeColor = cboSites.ForeColor = System.Drawing.Color.FromArgb(255, policyR, policyG, policyB);

            LoadConfigurationPages();

            tlConfigurationPages.Nodes.FirstNode.ExpandAll();
            tlConfigurationPages.FocusedNode = tlConfigurationPages.Nodes.FirstNode.FirstNode;

            cboSites.Properties.Items.Clear();
            // Selecting the connection whose SiteHost matches the current SALC raises
            // SelectedIndexChanged for it. If several match, the last one stays selected; if none
            // match, SelectedIndex stays at -1.
            foreach (var conn in ConsoleConfigCache.Instance.Config.SiteConnections)
            {
                cboSites.Properties.Items.Add(conn);

                if (conn.SiteHost == SALC.SiteHost)
                {
                    cboSites.SelectedIndex = cboSites.Properties.Items.Count - 1;
                }
            }

            // With only one connection there is nothing to choose, so a plain label with the site
            // name replaces the combo box.
            if (ConsoleConfigCache.Instance.Config.SiteConnections.Count == 1)
            {
                lblSiteName.Text = ((VssConnectionData)cboSites.SelectedItem).LastKnownSiteName;
                lblSiteName.Visible = true;
                cboSites.Visible = false;
            }

            tlConfigurationPages.Nodes.FirstNode.ExpandAll();
            // Focuses the roaming agent page when requested, otherwise the first page.
            tlConfigurationPages.FocusedNode = FocusOnRoamingAgentInstallationNode ? tlConfigurationPages.Nodes[RoamingAgentInstallationNodeID] : tlConfigurationPages.Nodes.FirstNode;

            // Loads the pages here if selecting the site did not already set
            // _propertyPagesInitialized.
            EnableControls();

            // Apply starts disabled and is enabled only by an idle pass that finds a dirty page.
            btnApply.Enabled = false;
            Application.Idle += new EventHandler(Application_Idle);

            _msgFilter = new MyMessageFilter();
            _msgFilter.FilteredForm = this;
            Application.AddMessageFilter(_msgFilter);

            // The handler sends the update to the UI thread with Invoke before it touches any
            // controls.
            SiteAccessLayerClientCache.ConnectionStateChangedGlobal +=
                new ConnectionStateChangedGlobalEventHandler(UpdateSitePropertiesDialogNodes);
        }

        /// <summary>
        /// Checks only root nodes, which is where LoadConfigurationPages puts every page.
        /// </summary>
        private int GetRoamingAgentInstallationNodeID()
        {
            foreach (TreeListNode node in tlConfigurationPages.Nodes)
            {
                if (node.Tag is VC_RoamingAgentInstallation)
                {
                    return node.Id;
                }
            }
            return 0;
        }

        /// <summary>
        /// Invoke runs UpdateSitePropertiesNodes on the UI thread and waits for it. The call is
        /// skipped before the window handle exists, and any exception from it is swallowed so a
        /// state change never breaks the code that raised the event.
        /// </summary>
        private void UpdateSitePropertiesDialogNodes(object sender, ConnectionStateChangedEventArgs e)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    object[] args = new object[2] { sender, e };

                    this.Invoke(new UpdateSiteStatusDelegate(UpdateSitePropertiesNodes), args);
                }
            }
            catch
            {
            }
        }

        delegate void UpdateSiteStatusDelegate(object sender, ConnectionStateChangedEventArgs e);
        /// <summary>
        /// Reacts only to state changes of the site selected in the combo box; events for other
        /// sites are ignored.
        /// </summary>
        public void UpdateSitePropertiesNodes(object sender, ConnectionStateChangedEventArgs e)
        {
            if (e.SiteHost == ((VssConnectionData)cboSites.SelectedItem).SiteHost)
            {
                this.RefreshNodes();
            }
        }

        /// <summary>
        /// Images, nodes and page controls are cleared together because AddNode appends to all
        /// three, and image indexes are worked out from node Ids. The rebuilt pages then get a
        /// fresh clone. If that fails, the error is logged and _localConfig is set to null.
        /// </summary>
        private void RefreshNodes()
        {
            imgNodes.Images.Clear();
            tlConfigurationPages.Nodes.Clear();
            sccConfigurationPages.Panel2.Controls.Clear();


            LoadConfigurationPages();
            try
            {
                _localConfig = SALC.VssConfig.Clone();

                foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                {
                    VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                    ctl.LocalConfig = _localConfig;
                    ctl.SALC = SALC;
                    ctl.LoadConfigValues();
                }
            }
            catch (Exception exc)
            {
                Enterprise.Logging.Logger.Instance.Error(exc, "Failed to load site property pages.");
                _localConfig = null;
            }

            this.EnableControls();

        }
        /// <summary>
        /// When SALC is not connected to VSS, Apply is disabled. Otherwise the scan stops at the
        /// first dirty page.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (this.UpdateApplyEnabledNeeded)
            {
                bool isDirty = false;
                if (SALC.IsConnectedToVSS)
                {
                    foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                    {
                        VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                        if (ctl.IsDirty())
                        {
                            isDirty = true;
                            break;
                        }
                    }
                }
                this.btnApply.Enabled = isDirty;

                this.UpdateApplyEnabledNeeded = false;
            }
        }

        /// <summary>
        /// Before switching sites, offers to save changes for the old site. If that save fails, the
        /// selection goes back to _previousSelectedIndex with this handler detached so the reset
        /// does not re-enter it. Example: index 0 is edited, the user picks 1, answers Yes, and
        /// saving fails, so the combo quietly returns to 0. The pages are reloaded only when the
        /// new site's SALC exists and is connected to VSS.
        /// </summary>
        private void cboSites_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_propertyPagesInitialized == true)
            {
                if (SaveConfig(true) == false)
                {
                    cboSites.SelectedIndexChanged -= cboSites_SelectedIndexChanged;
                    cboSites.SelectedIndex = _previousSelectedIndex;
                    cboSites.SelectedIndexChanged += cboSites_SelectedIndexChanged;
                    return;
                }
            }

            _propertyPagesInitialized = false;
            SALC = SiteAccessLayerClientCache.GetSALC(((VssConnectionData)cboSites.SelectedItem).SiteHost);
            if ((SALC != null) && SALC.IsConnectedToVSS)
            {
                _localConfig = SALC.VssConfig.Clone();

                foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                {
                    VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                    ctl.LocalConfig = _localConfig;
                    ctl.SALC = SALC;
                    ctl.LoadConfigValues();
                }
                _propertyPagesInitialized = true;
            }

            _previousSelectedIndex = cboSites.SelectedIndex;

            EnableControls();
        }

        /// <summary>
        /// Returns true when nothing is dirty, when the user declines the prompt, or when
        /// everything saved. It returns false only when a page's SaveConfigValues fails or
        /// SALC.SaveConfig throws. Pages saved before a failing page have already written into
        /// _localConfig, but nothing has been sent.
        /// </summary>
        private Boolean SaveConfig(Boolean promptIfDirty)
        {
            using (new WaitCursorChanger(this))
            {
                bool dirty = false;

                foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                {
                    VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                    if (ctl.IsDirty())
                    {
                        dirty = true;
                        break;
                    }
                }

                if (dirty)
                {
                    if (promptIfDirty)
                    {
                        this.BringToFront();
                        DialogResult dr =
                            DevExpress.XtraEditors.XtraMessageBox.Show(this,
                                StringResources.RES_VC_PropertyPage_UnsavedChangedPrompt,
                                SALC.VssConfig.SiteName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                        // Answering No skips the save yet still returns true, so callers go on
                        // closing or switching and the edits are dropped.
                        if (dr != DialogResult.Yes)
                        {
                            dirty = false;
                        }
                    }
                }

                // Set when the VC_Agents page saves, which triggers the update checks after a
                // successful save.
                bool updatesVisited = false;

                if (dirty)
                {
                    foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                    {
                        VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                        if (ctl.IsDirty())
                        {
                            if (!ctl.SaveConfigValues())
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this,
                                    StringResources.RES_VC_PropertyPage_SaveFailedMessage, 
                                    SALC.VssConfig.SiteName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                            else
                            {
                                if (ctl is VC_Agents)
                                {
                                    updatesVisited = true;
                                }
                            }
                        }
                    }

                    try
                    {
                        // The one point where the combined changes from every page reach the site.
                        SALC.SaveConfig(_localConfig);
                    }
                    catch (Exception exc)
                    {
                        string msg = String.Format(StringResources.RES_VC_PropertyPage_SaveExceptionMessage, 
                                                    Environment.NewLine, exc.Message);
                        Enterprise.Logging.Logger.Instance.Error(exc, "Configuration settings could not be saved.");
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, 
                                                    msg, SALC.VssConfig.SiteName, 
                                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    if (updatesVisited)
                    {
                        // Everything saved fine and the agent settings changed. Initiate update checks, if enabled.
                        if (SALC.VssConfig.AutoUpdate.EnableAgentUpdates)
                        {
                            // Update checks are best-effort; an exception is ignored so that a
                            // completed save still returns true.
                            try
                            {
                                SALC.CheckForSoftwareUpdates();
                            }
                            catch
                            {
                            }
                        }

                        if (SALC.VssConfig.AutoUpdate.EnableThreatUpdates)
                        {
                            try
                            {
                                SALC.CheckForThreatDefUpdates();
                            }
                            catch
                            {
                            }
                        }
                    }

                }

                return true;
            }
        }

        /// <summary>
        /// Each node adds its unselected image and then its selected image, so node Id n uses
        /// images 2n and 2n+1. For example, the third node, Id 2, uses images 4 and 5. Every page
        /// is docked to fill the same panel, and only visibility decides which one shows.
        /// </summary>
        private TreeListNode AddNode(int parentNodeID, string nodeName, VC_BaseConfigurationControl ctrl)
        {
            imgNodes.Images.Add((System.Drawing.Image)Enterprise.Brand.ResourceManager.GetObject(ctrl.ImageName));
            imgNodes.Images.Add((System.Drawing.Image)Enterprise.Brand.ResourceManager.GetObject(ctrl.ImageNameSelected));

            // A parent Id of -1 makes the node a root node.
            TreeListNode node = tlConfigurationPages.AppendNode(new object[] { nodeName }, parentNodeID);
            node.Tag = ctrl;
            (node.Tag as VC_BaseConfigurationControl).Dock = DockStyle.Fill;
            sccConfigurationPages.Panel2.Controls.Add((node.Tag as VC_BaseConfigurationControl));

            return node;
        }

        /// <summary>
        /// Needs a non-null SALC. When the site is not connected, only the advanced settings page
        /// is built. The firewall templates node is recorded so EnableControls can hide it on
        /// non-premium sites.
        /// </summary>
        private void LoadConfigurationPages()
        {
            if(SALC.IsConnected)
            {
                AddNode(-1, StringResources.RES_RegistrationNodeLabel, new VC_Registration());
                AddNode(-1, StringResources.RES_ComputerDiscoveryLabel, new VC_ComputerDiscovery());
                AddNode(-1, StringResources.RES_AgentsAvailableNodeLabel, new VC_Agents());
                AddNode(-1, StringResources.RES_AgentInstallationNodeLabel, new VC_DeploymentCredentials());
                AddNode(-1, StringResources.RES_RoamingAgentInstallation, new VC_RoamingAgentInstallation());
                AddNode(-1, StringResources.RES_AutoPolicyAssignment, new VC_AutoPolicyAssignment());
                AddNode(-1, StringResources.RES_UpdatesNodeLabel, new VC_Updates());
                AddNode(-1, StringResources.RES_EmailServerSettingsNodeLabel, new VC_EmailServerSettings());
                AddNode(-1, StringResources.RES_HealthReportSettingsNodeLabel, new VC_HealthReportSettings());
                AddNode(-1, StringResources.RES_ProxySettingsNodeLabel, new VC_ProxySettings());
                _zenvivioPremiumNodes.Add(AddNode(-1, StringResources.RES_FirewallTemplatesNodeLabel, new VC_FirewallTemplates()));

                AddNode(-1, StringResources.RES_UserAdministrationNodeLabel, new VC_SiteUsers());
            }

            AddNode(-1, StringResources.RES_AdvancedSettingsNodeLabel, new VC_AdvancedSettings());
        }

        /// <summary>
        /// Hides every page and then shows the one on the focused node, so exactly one page is
        /// visible. The panel caption takes the node's text.
        /// </summary>
        private void treeConfigurationPages_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (tlConfigurationPages.FocusedNode != null)
            {
                sccConfigurationPages.Panel2.Text = tlConfigurationPages.FocusedNode.GetValue(0).ToString();

                foreach (Control ctrl in sccConfigurationPages.Panel2.Controls)
                {
                    ctrl.Visible = false;
                }
                if (tlConfigurationPages.FocusedNode.Tag != null)
                {
                    (tlConfigurationPages.FocusedNode.Tag as VC_BaseConfigurationControl).Visible = true;
                }
            }
            EnableControls();
        }
        /// <summary>
        /// When connected to VSS, OK and Apply show only for pages that are not read-only, and the
        /// pages are loaded if not yet initialized. Because this method never sets
        /// _propertyPagesInitialized, each call made while the flag is false reloads every page
        /// from a new clone. When disconnected, OK is disabled and the page area is hidden.
        /// </summary>
        private void EnableControls()
        {
            if ((SALC != null) && SALC.IsConnectedToVSS)
            {
                if (tlConfigurationPages.FocusedNode != null &&
                    tlConfigurationPages.FocusedNode.Tag != null)
                {
                    btnOK.Visible = !((tlConfigurationPages.FocusedNode.Tag as VC_BaseConfigurationControl).IsReadOnly);
                    btnApply.Visible = !((tlConfigurationPages.FocusedNode.Tag as VC_BaseConfigurationControl).IsReadOnly);
                    foreach (TreeListNode node in _zenvivioPremiumNodes)
                    {
                        node.Visible = SALC.IsPremiumOrBetter;
                    }
                }

                btnOK.Enabled = true;
                panelControl3.Enabled = true;
                sccConfigurationPages.Panel2.Visible = true;
            

                if (!_propertyPagesInitialized)
                {
                    try
                    {
                        _localConfig = SALC.VssConfig.Clone();

                        foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                        {
                            VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                            ctl.LocalConfig = _localConfig;
                            ctl.SALC = SALC;
                            if (ctl is VC_RoamingAgentInstallation)
                            {
                                ((VC_RoamingAgentInstallation)ctl).SelectedInstallerGUID = SelectedInstallerGUID;
                            }
                            ctl.LoadConfigValues();
                        }
                    }
                    catch (Exception exc)
                    {
                        Enterprise.Logging.Logger.Instance.Error(exc, "Failed to load site property pages.");
                        _localConfig = null;
                    }
                }

            }
            else
            {
                this.btnOK.Enabled = false;
                panelControl3.Enabled = false;
                sccConfigurationPages.Panel2.Visible = false;
            }
        }

        /// <summary>
        /// Always returns false; the dirty checks in this class ask each page's IsDirty instead.
        /// </summary>
        private Boolean IsDirty()
        {
            return false;
        }
        #region Buttons
        /// <summary>
        /// Saves without prompting. DialogResult is set to OK before Close, so FormClosing does not
        /// prompt a second time.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SaveConfig(false))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// After a successful save, the pages reload from a new clone of the saved config so their
        /// dirty state starts over. If the reload fails, the flag is reset so EnableControls tries
        /// a full reload.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (SaveConfig(false))
            {
                try
                {
                    VssConfig vssConfig = SALC.VssConfig;
                    if (vssConfig != null)
                    {
                        this._localConfig = vssConfig.Clone();

                        foreach (var ctrl in sccConfigurationPages.Panel2.Controls)
                        {
                            VC_BaseConfigurationControl ctl = ctrl as VC_BaseConfigurationControl;
                            ctl.LocalConfig = _localConfig;
                            ctl.LoadConfigValues();
                        }
                    }
                }
                catch (Exception exc)
                {
                    Enterprise.Logging.Logger.Instance.Error(exc, "Failed to reload site data.");
                    _localConfig = null;
                    _propertyPagesInitialized = false;
                    this.EnableControls();
                }
            }
        }
        /// <summary>
        /// Close raises FormClosing, which may still offer to save.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Right expands the whole subtree of a collapsed node, and Left collapses any node with
        /// children.
        /// </summary>
        private void tlConfigurationPages_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TreeList parentTreeList = (TreeList)sender;
            if (e.KeyData == Keys.Right
                && parentTreeList.FocusedNode.HasChildren
                && !parentTreeList.FocusedNode.Expanded)
            {
                parentTreeList.FocusedNode.ExpandAll();
            }
            if (e.KeyData == Keys.Left
                && parentTreeList.FocusedNode.HasChildren)
            {
                parentTreeList.FocusedNode.Expanded = false;
            }
        }

        /// <summary>
        /// Even image indexes are for unfocused nodes and odd ones for the focused node. For
        /// example, node Id 3 uses image 6, or image 7 while focused.
        /// </summary>
        private void tlConfigurationPages_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            e.NodeImageIndex = e.FocusedNode ? e.Node.Id * 2 + 1 : e.Node.Id * 2;
        }

        /// <summary>
        /// Offers to save only with read-write access to a connected site and when not closing
        /// through OK. If the save fails, the close is cancelled so the edits are kept.
        /// </summary>
        private void VC_PropertyPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((SALC != null) && (SALC.IsConnectedToVSS) && (SALC.VssConfigAccess == AccessLevelEnum.ReadWrite))
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    if (!SaveConfig(true))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Works from any control because the form sets KeyPreview, so it sees key presses first.
        /// </summary>
        private void VC_PropertyPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F1)
                ShowHelp();
        }

        /// <summary>
        /// Shows the focused page's HelpTopic. Nodes whose tag is not a page show nothing.
        /// </summary>
        private void ShowHelp()
        {
            VC_BaseConfigurationControl vssObject = tlConfigurationPages.FocusedNode.Tag as VC_BaseConfigurationControl;

            if (vssObject != null)
            {
                HelpManager.ShowHelp(this, vssObject.HelpTopic);
            }
        }

        /// <summary>
        /// The new delegates equal the ones added in Load because they have the same target and
        /// method, so these lines remove those handlers. Without this, the static events would keep
        /// calling into the closed form.
        /// </summary>
        private void VC_PropertyPage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);

            Application.RemoveMessageFilter(_msgFilter);

            SiteAccessLayerClientCache.ConnectionStateChangedGlobal -=
                new ConnectionStateChangedGlobalEventHandler(UpdateSitePropertiesDialogNodes);
        }

        /// <summary>
        /// Same help as pressing F1.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
    }
}
