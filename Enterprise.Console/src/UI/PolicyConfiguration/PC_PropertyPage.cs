/*
 * Hosts an editor for one policy at a time on one site: a tree of setting pages on the left, the
 * focused node's page on the right, and site and policy selectors above. On load, selecting the
 * starting site runs LoadSiteData and a policy selection that fetches the policy. Only after that
 * does LoadPolicyPages build the tree, and then EnableControls hides nodes by platform and
 * edition. Pages edit a cloned local policy while the fetched copy stays the baseline. SavePolicy
 * writes dirty visible pages back through the site client on OK, Apply, navigation or close, and
 * an idle handler enables Apply when a page is dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using Enterprise.Console.UI.PolicyConfiguration.Agent;
using Enterprise.Console.UI.PolicyConfiguration.Alerts;
using Enterprise.Console.UI.PolicyConfiguration.EmailProtection;
using Enterprise.Console.UI.PolicyConfiguration.Firewall;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering;
using Enterprise.Console.UI.PolicyConfiguration.ActiveProtection;
using Enterprise.Console.UI.PolicyConfiguration.AdminKnown;
using Enterprise.Console.UI.PolicyConfiguration.Scanning;
using Enterprise.Console.UI.PolicyConfiguration.AllowedThreats;
using Enterprise.Console.UI.PolicyConfiguration.DeviceControl;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.PolicyConfiguration.AndroidPolicySettings;
using Enterprise.Console.UI.PolicyConfiguration.PatchManagement;
using Enterprise.Console.UI.PolicyConfiguration.SiteService;

namespace Enterprise.Console.UI.PolicyConfiguration
{
    public class PC_PropertyPage : DevExpress.XtraEditors.XtraForm, ZENVIVIO.Business.CommonUI.Tools.IApplyUpdateable
    {
        /// <summary>
        /// Registered with Application.AddMessageFilter in PropertyPage_Load and removed in
        /// PC_PropertyPage_FormClosed; keeping it in a field lets the same instance be removed.
        /// </summary>
        MyMessageFilter _msgFilter;
        #region Variable declaration
        /// <summary>
        /// The policy as fetched by GetPolicyByGuid. Its PolicyType picks the node list in
        /// EnableControls and the labels in ProcessNodes, and its GUID is checked for write
        /// permission. It is null until the first policy selection.
        /// </summary>
        private PolicyXmlData _currentPolicyXml = null;
        /// <summary>
        /// Client for the selected site entry, dereferenced without null checks across the form, so
        /// it has to be set before the first site selection event fires. The
        /// OnConnectionStateChanged subscription moves with this field in LoadSiteData.
        /// </summary>
        private SiteAccessLayerClient _currentSALC = null;
        /// <summary>
        /// True only between a successful LoadPolicyXmlData and the next LoadSiteData or load
        /// failure. While it is false, SavePolicy returns true without saving, Application_Idle
        /// skips its scan and EnableControls disables editing.
        /// </summary>
        private bool _propertyPagesInitialized = false;
        /// <summary>
        /// Editable clone handed to every page as LocalPolicy and sent to the site by SavePolicy.
        /// Each LoadPolicyXmlData replaces it with a fresh clone, which drops any edits it held.
        /// </summary>
        private PolicyXmlData _localPolicyXml = null;
        /// <summary>
        /// Index of the site whose data was last loaded, starting at -1. A failed save restores it
        /// in cboSites_SelectedIndexChanged. cboPolicies_SelectedIndexChanged compares against it
        /// to tell a site switch from a policy switch.
        /// </summary>
        private int _previousSiteIndex = -1;
        /// <summary>
        /// Index of the last policy loaded successfully, or -1 after LoadSiteData clears the list;
        /// a failed save while switching policies reverts the combo to this index.
        /// </summary>
        private int _previousPolicyIndex = -1;           
        /// <summary>
        /// These node fields are assigned once in LoadPolicyPages. ProcessNodes matches Ids against
        /// the scan and active protection nodes to relabel them, and PropertyPage_Load focuses the
        /// patch management or cart node on request.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode _autoDeploymentScopesNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _deepScanNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _customScanNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _quickScanNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _activeProtectionNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _emailActiveProtectionNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _patchManagementNode = null;
        private DevExpress.XtraTreeList.Nodes.TreeListNode _cartNode = null;
        /// <summary>
        /// Backing field for FocusCartUsageNode, read once near the end of PropertyPage_Load.
        /// </summary>
        private bool _focusCartUsageNode;

        /// <summary>
        /// Each list holds the Ids of the tree nodes that stay visible for one platform or edition.
        /// ProcessNodes hides any node whose Id is not in the chosen list, so a node added to the
        /// tree but to no list is never shown.
        /// </summary>
        private List<int> _zenvivioEndpointSecurityNodes = new List<int>();
        private List<int> _zenvivioPremiumNodes = new List<int>();
        private List<int> _zenvivioNodes = new List<int>();
        private List<int> _macNodes = new List<int>();
        private List<int> _androidNodes = new List<int>();
        private List<int> _iOSNodes = new List<int>();
        private List<int> _hyperVNodes = new List<int>();

        /// <summary>
        /// Pages on visible nodes, rebuilt by EnableControls. Only these are scanned for changes
        /// and saved, so a page hidden for the current platform adds nothing to a save even if its
        /// controls were edited.
        /// </summary>
        private List<PC_BasePolicyControl> _visibleControlsList = new List<PC_BasePolicyControl>();
        #endregion

        /// <summary>
        /// Signature used to marshal connection events onto the UI thread, where UpdateSiteStatus
        /// runs through Invoke.
        /// </summary>
        private delegate void UpdateSiteStatusDelegate(object sender, ConnectionStateChangedEventArgs e);

        /// <summary>
        /// Read and cleared only by Application_Idle, and only while _propertyPagesInitialized is
        /// true, so a request made while pages are loading stays pending until they are ready.
        /// </summary>
        public bool UpdateApplyEnabledNeeded { get; set; }

        /// <summary>
        /// Matched against each cached client's SiteHost with == in PropertyPage_Load. If no site
        /// matches, nothing is selected and _currentSALC stays null.
        /// </summary>
        public string InitialSiteHost { get; set; }

        /// <summary>
        /// Compared with each policy's GUID every time LoadSiteData fills the list, including after
        /// a site switch or reconnect. When nothing matches, the first policy is taken.
        /// </summary>
        public string InitialPolicyGuid { get; set; }

        /// <summary>
        /// When true, PropertyPage_Load moves focus from the platform default to the patch
        /// management node.
        /// </summary>
        public bool FocusPatchManagementNode { get; set; }

        public bool FocusCartUsageNode
        {
            get { return _focusCartUsageNode; }
            set { _focusCartUsageNode = value; }
        }

        /// <summary>
        /// Only the designer controls are built here; no site or policy is read until Load. This
        /// lets InitialSiteHost, InitialPolicyGuid and the focus flags be set between construction
        /// and showing the form.
        /// </summary>
        public PC_PropertyPage()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Runs the whole startup sequence. The DesignMode check keeps it away from Brand resources
        /// and the site cache inside the designer.
        /// </summary>
        private void PropertyPage_Load(object sender, EventArgs e)
        {

            if (!DesignMode)
            {
                Icon = Brand.BrandedIcon;
                pnlLogo.BackgroundImage = Brand.ConsoleMainPage;
                pnlBlank.BackgroundImage = Brand.ConsoleMainPage_blank;
                // Each brand color component is turned into text and parsed back to int, so
                // int.Parse throws on non-integer text. Color.FromArgb below throws
                // ArgumentException for any value outside 0 to 255.
                int siteR = int.Parse(Brand.ColorSiteR.ToString());
                int siteG = int.Parse(Brand.ColorSiteG.ToString());
                int siteB = int.Parse(Brand.ColorSiteB.ToString());
                int policyR = int.Parse(Brand.ColorPolicyR.ToString());
                int policyG = int.Parse(Brand.ColorPolicyG.ToString());
                int policyB = int.Parse(Brand.ColorPolicyB.ToString());
                lblSitePolicyNavigation.BackColor = Color.Transparent;
                lblSitePolicyNavigation.ForeColor = Color.FromArgb(255, siteR, siteG, siteB);
                cboSites.BackColor = Color.Transparent;
                lblSite.ForeColor = lblSiteName.ForeColor = cboSites.ForeColor = Color.FromArgb(255, policyR, policyG, policyB);
                cboPolicies.BackColor = Color.Transparent;
                lblPolicy.ForeColor = lblPolicyName.ForeColor = cboPolicies.ForeColor = Color.FromArgb(255, policyR, policyG, policyB);

                cboSites.Properties.Items.Clear();
                // Every cached site is listed. The site whose host matches InitialSiteHost is
                // selected and subscribed to. Setting SelectedIndex here raises
                // cboSites_SelectedIndexChanged, which uses _currentSALC, so that field is
                // assigned first.
                foreach (var salcEntry in SiteAccessLayerClientCache.SALCS)
                {
                    SiteAccessLayerClient salc = salcEntry.Value;
                    cboSites.Properties.Items.Add(salc);
                    if (InitialSiteHost == salc.SiteHost)
                    {
                        _currentSALC = salc;
                        _currentSALC.ConnectionStateChanged += new ConnectionStateChangedEventHandler(OnConnectionStateChanged);
                        cboSites.SelectedIndex = cboSites.Properties.Items.Count - 1;
                    }
                }

                // When there is only one site, a label replaces the combo. This assumes the single
                // site matched InitialSiteHost, since SelectedItem is cast without a check.
                if (SiteAccessLayerClientCache.SALCS.Values.Count == 1)
                {
                    lblSiteName.Text = ((SiteAccessLayerClient)cboSites.SelectedItem).SiteName;
                    lblSiteName.Visible = true;
                    cboSites.Visible = false;
                }

                // LoadPolicyPages builds the tree and loads the policy. The expand and focus calls
                // that follow rely on the tree being populated and on _currentPolicyXml being set.
                LoadPolicyPages();
                EnableControls();
                // ExpandFirstNode and SetFocusedNode come after EnableControls because they count
                // visible nodes, and visibility depends on the platform filter EnableControls
                // applies.
                ExpandFirstNode((PolicyTypeEnum)_currentPolicyXml.PolicyType);
                SetFocusedNode((PolicyTypeEnum)_currentPolicyXml.PolicyType);

                if (FocusPatchManagementNode && _patchManagementNode != null)
                {
                    tlPolicyPages.FocusedNode = _patchManagementNode;
                }

                // Apply starts disabled. The idle handler turns it on only after a page reports a
                // change.
                btnApply.Enabled = false;

                // Both registrations are undone in PC_PropertyPage_FormClosed. Application.Idle is
                // a static event, so without that removal a closed form would keep receiving idle
                // calls.
                Application.Idle += Application_Idle;
                _msgFilter = new MyMessageFilter();
                _msgFilter.FilteredForm = this;
                Application.AddMessageFilter(_msgFilter);

                // Cart usage focus is applied last, so it takes precedence over the patch
                // management focus set above.
                if (FocusCartUsageNode && _cartNode != null)
                {
                    tlPolicyPages.SetFocusedNode(_cartNode);
                }
            }
        }

        /// <summary>
        /// Expands the group the default page sits under. Windows and Mac take the first node in
        /// the collection, the Agent group. Android and HyperV take the first visible node, because
        /// ProcessNodes may hide earlier ones. For Android that is the Email Alerts group and for
        /// HyperV the Agent group. iOS has no groups, so nothing is expanded.
        /// </summary>
        private void ExpandFirstNode(PolicyTypeEnum policyTypeEnum)
        {
            switch (policyTypeEnum)
            {
                case PolicyTypeEnum.Windows:
                case PolicyTypeEnum.Mac:
                    tlPolicyPages.Nodes.FirstNode.ExpandAll();
                    break;
                case PolicyTypeEnum.Android:
                    tlPolicyPages.GetNodeByVisibleIndex(0).ExpandAll();
                    break;
                case PolicyTypeEnum.HyperV:
                    tlPolicyPages.GetNodeByVisibleIndex(0).ExpandAll();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Traced through the node lists: Windows and Mac focus PC_UserInteraction, the Agent
        /// group's first child, and iOS focuses PC_DevicePasscode at visible index 0. For Android,
        /// index 0 is the expanded Email Alerts group and 1 its PC_ScanResultAlerts child, so index
        /// 2 is PC_AndroidPolicySettings. For HyperV, index 1 is PC_Communications, the only Agent
        /// child in _hyperVNodes.
        /// </summary>
        private void SetFocusedNode(PolicyTypeEnum policyType)
        {
            switch (policyType)
            {
                case PolicyTypeEnum.Windows:
                case PolicyTypeEnum.Mac:
                    tlPolicyPages.FocusedNode = tlPolicyPages.Nodes.FirstNode.FirstNode;
                    break;
                case PolicyTypeEnum.iOS:
                    tlPolicyPages.FocusedNode = tlPolicyPages.GetNodeByVisibleIndex(0);
                    break;
                case PolicyTypeEnum.Android:
                    // These fixed visible indices depend on the node order in LoadPolicyPages and
                    // on the node lists for each platform. Reordering or re-listing nodes changes
                    // which page gets focus.
                    tlPolicyPages.FocusedNode = tlPolicyPages.GetNodeByVisibleIndex(2);
                    break;
                case PolicyTypeEnum.HyperV:
                    tlPolicyPages.FocusedNode = tlPolicyPages.GetNodeByVisibleIndex(1);
                    break;
                default:
                    break;
            }
        }
        #region Event Handlers
        /// <summary>
        /// Connection changes can arrive off the UI thread, so they are marshalled with Invoke.
        /// Exceptions are swallowed because the form may be closing while the call is in flight.
        /// </summary>
        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            try
            {
                // Invoke needs a window handle, so events that arrive before the handle exists or
                // after it is destroyed are dropped rather than marshalled.
                if (this.IsHandleCreated)
                {
                    object[] parameters = { sender, e };
                    Invoke(new UpdateSiteStatusDelegate(UpdateSiteStatus), parameters);
                }
            }
            catch { }
        }

        /// <summary>
        /// Example: going from connected to disconnected runs LoadSiteData, which clears
        /// _propertyPagesInitialized and the policy list and disables the pages. The next event
        /// seen while connected with no policies runs LoadSiteData again and reselects
        /// InitialPolicyGuid rather than the policy that was shown. Edits not yet saved are not
        /// carried across, because the cleared flag skips the save prompt and the reload replaces
        /// _localPolicyXml.
        /// </summary>
        public void UpdateSiteStatus(object sender, ConnectionStateChangedEventArgs e)
        {
            // A transition into Disconnected reloads site data, which clears the policy list. Once
            // the site is connected again with an empty list, site data is reloaded to refill it.
            // Any other change just refreshes the enabled state.
            if (((e.ConnectionState == SiteConnectionStateEnum.Disconnected) && (e.OldConnectionState != SiteConnectionStateEnum.Disconnected))
                || (_currentSALC.IsConnected && cboPolicies.Properties.Items.Count == 0))
                LoadSiteData();
            else
                EnableControls();
        }

        /// <summary>
        /// Pages are collected depth-first, with children before their parent. Only nodes that are
        /// visible and whose Tag is a PC_BasePolicyControl are included; PC_PolicyNodesControl
        /// group pages are included only if they derive from that type.
        /// </summary>
        private List<PC_BasePolicyControl> GetVisibleControlsList(TreeListNodes nodes)
        {
            List<PC_BasePolicyControl> controlsList = new List<PC_BasePolicyControl>();
            foreach (TreeListNode node in nodes)
            {
                if (node.HasChildren)
                    controlsList.AddRange(GetVisibleControlsList(node.Nodes));

                if (node.Visible && node.Tag != null && node.Tag is PC_BasePolicyControl)
                    controlsList.Add((PC_BasePolicyControl)node.Tag);
            }


            return controlsList;
        }

        /// <summary>
        /// The dirty scan runs only once after UpdateApplyEnabledNeeded is set, rather than on
        /// every idle message. Setting the flag is what requests a refresh of the Apply button
        /// state.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {

            if (_propertyPagesInitialized && UpdateApplyEnabledNeeded)
            {
                bool isDirty = false;
                foreach (PC_BasePolicyControl basePolicyControl in _visibleControlsList)
                {
                    if (basePolicyControl.IsDirty())
                    {
                        isDirty = true;
                        break;
                    }
                }
                btnApply.Enabled = isDirty;
                UpdateApplyEnabledNeeded = false;
            }
        }

        /// <summary>
        /// Lets other code set Apply directly. A later idle scan, once requested through
        /// UpdateApplyEnabledNeeded, overwrites this value.
        /// </summary>
        public void SetApplyButtonEnabledState(bool enabled)
        {
            btnApply.Enabled = enabled;
        }

        private void cboSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a connected site is offered a save before switching. SavePolicy(true) prompts
            // only when a visible page is dirty, and answering No still lets the switch go ahead.
            if (_currentSALC.IsConnected)
            {
                if (SavePolicy(true) == false)
                {
                    // The handler is detached while the index is reverted, so restoring the old
                    // site does not run this save-and-load logic again.
                    cboSites.SelectedIndexChanged -= new EventHandler(cboSites_SelectedIndexChanged);
                    cboSites.SelectedIndex = _previousSiteIndex;
                    cboSites.SelectedIndexChanged += new EventHandler(cboSites_SelectedIndexChanged);
                    return;
                }
            }
            // _previousSiteIndex is updated only after LoadSiteData. While LoadSiteData selects a
            // policy, the old value is still in place, so cboPolicies_SelectedIndexChanged sees a
            // site change and skips a second save.
            LoadSiteData();
            _previousSiteIndex = cboSites.SelectedIndex;
        }

        /// <summary>
        /// Called on site selection and from UpdateSiteStatus. Clearing the initialized flag first
        /// means that, until a policy loads again, SavePolicy does not save and EnableControls
        /// keeps editing disabled. A disconnected site ends with an empty policy list and nothing
        /// selected.
        /// </summary>
        private void LoadSiteData()
        {
            _propertyPagesInitialized = false;
            // The handler is moved from the old client to the newly selected one, so connection
            // events come only from the site being shown.
            _currentSALC.ConnectionStateChanged -= new ConnectionStateChangedEventHandler(OnConnectionStateChanged);
            _currentSALC = (SiteAccessLayerClient)cboSites.SelectedItem;
            _currentSALC.ConnectionStateChanged += new ConnectionStateChangedEventHandler(OnConnectionStateChanged);

            // Reset before the list is refilled, because setting SelectedIndex below raises
            // cboPolicies_SelectedIndexChanged.
            _previousPolicyIndex = -1;
            cboPolicies.Properties.Items.Clear();
            if (_currentSALC.IsConnected)
            {
                // The fallback to index 0 takes whichever policy the client's Policies collection
                // yields first.
                cboPolicies.Properties.Items.AddRange(_currentSALC.Policies.Values);
                // Starting from -1 lets the check after the loop detect that InitialPolicyGuid was
                // not found.
                cboPolicies.SelectedIndex = -1;
                for (int i = 0; i < cboPolicies.Properties.Items.Count; i++)
                {
                    if (InitialPolicyGuid == ((PolicyXmlData)cboPolicies.Properties.Items[i]).GUID)
                    {
                        cboPolicies.SelectedIndex = i;
                        break;
                    }
                }
                // If InitialPolicyGuid is not found on this site, the first policy is chosen. A
                // site with no policies leaves the index at -1 and loads nothing.
                if (cboPolicies.SelectedIndex == -1 && cboPolicies.Properties.Items.Count > 0)
                    cboPolicies.SelectedIndex = 0;
            }
            EnableControls();
        }

        /// <summary>
        /// Saves or reverts, then loads the chosen policy into the existing pages. An index of -1,
        /// as set by LoadSiteData before its search, is ignored.
        /// </summary>
        private void cboPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPolicies.SelectedIndex != -1)
            {
                // When the site index differs from _previousSiteIndex, this event was raised by
                // LoadSiteData for a new site. The old site's save was already handled in
                // cboSites_SelectedIndexChanged, so it is skipped here. Otherwise a failed save
                // reverts the combo to the previous policy.
                if (!(cboSites.SelectedIndex != _previousSiteIndex || SavePolicy(true)))
                {
                    cboPolicies.SelectedIndexChanged -= new EventHandler(cboPolicies_SelectedIndexChanged);
                    cboPolicies.SelectedIndex = _previousPolicyIndex;
                    cboPolicies.SelectedIndexChanged += new EventHandler(cboPolicies_SelectedIndexChanged);
                }
                else
                {
                    LoadPolicyXmlData();
                }
                // EnableControls reapplies the platform filter for the newly loaded policy type.
                // The group page list is refreshed after it, so it mirrors that filtering.
                EnableControls();
                SetNodeVisibilityOnRightSidePanel();

            }
        }

        /// <summary>
        /// The combo entry supplies only the GUID; the object the pages work on comes from
        /// GetPolicyByGuid. Called on policy selection, after Apply and before Copy To.
        /// </summary>
        private void LoadPolicyXmlData()
        {
            try
            {
                _currentPolicyXml = _currentSALC.GetPolicyByGuid(((PolicyXmlData)cboPolicies.SelectedItem).GUID);
                // Pages edit _localPolicyXml, a clone, while _currentPolicyXml stays the server
                // state that they compare against. Reloading after Apply resets both, so the pages
                // are no longer dirty.
                _localPolicyXml = _currentPolicyXml.Clone(false);
                // The foreach casts every control in Panel2 to PC_BasePolicyControl, so any other
                // control there makes the cast throw, and the catch logs it and leaves the pages
                // uninitialized. During startup this first runs while Panel2 is still empty, so
                // only the fields are set. LoadPolicyPages calls it again once the pages exist.
                foreach (PC_BasePolicyControl policyControl in sccPolicyPages.Panel2.Controls)
                {
                    // The same write permission, site client and policy objects are pushed to
                    // every page in Panel2, whether hidden or not, so switching pages later needs
                    // no reload.
                    policyControl.WritePolicy = _currentSALC.AccessControlList.CanWritePolicy(_currentPolicyXml.GUID);
                    policyControl.SALC = _currentSALC;
                    policyControl.CurrentPolicy = _currentPolicyXml;
                    policyControl.LocalPolicy = _localPolicyXml;
                }

                // The previous policy index is recorded only after a successful load. A failed
                // load leaves the old index, so a cancelled switch can revert to it.
                _previousPolicyIndex = cboPolicies.SelectedIndex;
                _propertyPagesInitialized = true;
            }
            catch (Exception ex)
            {
                // A failure anywhere above, including the fetch or the permission check, leaves
                // the flag false. That disables editing through EnableControls and makes
                // SavePolicy return true without saving.
                _propertyPagesInitialized = false;
                Logger.Instance.Error(ex, "Failed to load policy pages.");
            }
        }

        /// <summary>
        /// Returns false only if a save was attempted and failed, or if there are dirty pages but
        /// no site client. If the user answers No to the prompt, it still returns true, so the
        /// calling navigation goes ahead and the edits stay in _localPolicyXml until it is
        /// reloaded.
        /// </summary>
        private bool SavePolicy(bool promptIfDirty)
        {
            // Before any policy has loaded there are no pages to save, so the method falls through
            // to true.
            if (_propertyPagesInitialized)
            {
                bool isDirty = false;
                foreach (PC_BasePolicyControl basePolicyControl in _visibleControlsList)
                {
                    if (basePolicyControl.IsDirty())
                    {
                        // Each dirty page writes its values into the shared local copy before any
                        // prompt is shown. As a result, _localPolicyXml already holds the edits
                        // even when the user then declines to save.
                        basePolicyControl.SavePolicyValues();
                        isDirty = true;
                    }
                }

                // Navigation and close pass promptIfDirty as true and let the user choose. OK and
                // Apply pass false and save without asking.
                if (isDirty)
                {
                    if (_currentSALC != null)
                    {
                        try
                        {
                            if (promptIfDirty)
                            {
                                BringToFront();
                                // The prompt is captioned with the policy name and defaults to
                                // Yes.
                                DialogResult saveChangesResult = XtraMessageBox.Show(this, StringResources.RES_PC_PropertyPage_UnsavedChangesPrompt, _currentPolicyXml.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (saveChangesResult == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // Only _localPolicyXml is sent; _currentPolicyXml is not
                                        // updated here, so the pages keep reporting changes until
                                        // the caller reloads the policy.
                                        _currentSALC.SavePolicy(_localPolicyXml);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Instance.Error(ex, "Failed to save policy.");
                                        XtraMessageBox.Show(this, StringResources.RES_PC_PropertyPage_SaveFailedPrompt, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    _currentSALC.SavePolicy(_localPolicyXml);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Instance.Error(ex, "Failed to save policy.");
                                    XtraMessageBox.Show(this, StringResources.RES_PC_PropertyPage_SaveFailedPrompt, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This outer catch covers failures outside the two inner save calls,
                            // such as while the prompt is built or shown. Its caption comes from
                            // the client's VssConfig site name.
                            string message = string.Format(StringResources.RES_PC_PropertyPage_SaveExceptionText, Environment.NewLine, ex.Message);
                            Logger.Instance.Error(ex, "Policy settings could not be saved.");
                            XtraMessageBox.Show(this, message, _currentSALC.VssConfig.SiteName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates one page node under parentNodeID, or at top level for -1, and returns it so
        /// callers can put its Id into the platform lists. When pnc is given, the node is also
        /// registered on that group page in the same order as the tree children.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AddNode(int parentNodeID, string nodeName, PC_BasePolicyControl ctrl, PC_PolicyNodesControl pnc)
        {
            // These two Images.Add calls must stay paired with the AppendNode below and happen
            // before it. The image index for a node is derived from its Id (Id*2 and Id*2+1), so a
            // missing or extra image shifts every later node's icon.
            imgNodes.Images.Add((Image)Brand.ResourceManager.GetObject(ctrl.ImageName));
            imgNodes.Images.Add((Image)Brand.ResourceManager.GetObject(ctrl.ImageNameSelected));
            var node = tlPolicyPages.AppendNode(new object[] { nodeName }, parentNodeID);
            ctrl.Dock = DockStyle.Fill;
            // This is the site selected when the tree is built. LoadPolicyXmlData reassigns SALC
            // on every policy load, so a later site switch still reaches the pages.
            ctrl.SALC = _currentSALC;
            node.Tag = ctrl;
            sccPolicyPages.Panel2.Controls.Add(ctrl);

            if (pnc != null)
            {
                pnc.AddNode(nodeName, ctrl.ImageName, node);
            }
            return node;
        }

        /// <summary>
        /// Called once from PropertyPage_Load; later site and policy switches reuse the same tree
        /// and pages. For each group it adds an image pair, appends the group node, adds the pages
        /// through AddNode, then tags the group and adds its control to Panel2. Every node Id goes
        /// into the lists of the platforms and editions meant to see it, and the method ends by
        /// loading the policy into the finished pages.
        /// </summary>
        private void LoadPolicyPages()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode n = null;
            int nodeId = 0;
            // Focus events are suppressed while nodes are appended, because the handler reads node
            // Tags and the current policy before they are ready. The handler is reattached before
            // the policy is loaded.
            tlPolicyPages.FocusedNodeChanged -= treePolicyPages_FocusedNodeChanged;

            #region Agent Nodes
            // Group nodes that are not created through AddNode add their own image pair by hand.
            // Removing these lines would break the Id*2 icon mapping for every node after this
            // one.
            imgNodes.Images.Add(Brand.PolicyAgent16);
            imgNodes.Images.Add(Brand.PolicyAgent16);

            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_AgentNodeLabel }, -1);
            PC_PolicyNodesControl agentPolicyNodesControl = new PC_PolicyNodesControl();
            // The Agent group is in every list except _androidNodes, _iOSNodes and
            // _zenvivioEndpointSecurityNodes. For Mac its visible children are PC_UserInteraction,
            // PC_Actions, PC_Updates and PC_Communications. For HyperV only PC_Communications
            // stays visible.
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);
            _macNodes.Add(n.Id);
            _hyperVNodes.Add(n.Id);

            nodeId = AddNode(n.Id, StringResources.RES_UserInteractionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_UserInteraction(),agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);


            // PC_UserPrompts, like PC_RoamingAgentsManagement, PC_ProxySettings and
            // PC_PowerManagement below, is only in _zenvivioNodes and _zenvivioPremiumNodes, which
            // EnableControls uses only for Windows policies.
            nodeId = AddNode(n.Id, StringResources.RES_UserPromptsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_UserPrompts(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);


            nodeId = AddNode(n.Id, StringResources.RES_ActionsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Actions(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_UpdatesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Updates(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_CommunicationNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Communications(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_RoamingAgentsLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_RoamingAgentsManagement(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_ProxyNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_ProxySettings(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_PowerNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_PowerManagement(), agentPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);

            // The group control is created before its children so AddNode can register them with
            // it, but it is tagged and added to Panel2 only after all children exist.
            n.Tag = agentPolicyNodesControl;
            agentPolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            sccPolicyPages.Panel2.Controls.Add(agentPolicyNodesControl);
            #endregion Agent Nodes

            // The policy type only decides the scan node labels here. Visibility is applied later
            // by EnableControls.
            PolicyTypeEnum policyTypeEnum = (PolicyTypeEnum)_currentPolicyXml.PolicyType;

            #region Scanning Node
            imgNodes.Images.Add(Brand.PolicyScanning16);
            imgNodes.Images.Add(Brand.PolicyScanning16);

            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_ScanningNodeLabel }, -1);
            PC_PolicyNodesControl scanningPolicyNodesControl = new PC_PolicyNodesControl();
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);
            _macNodes.Add(n.Id);
            _hyperVNodes.Add(n.Id);

            nodeId = AddNode(n.Id, StringResources.RES_SettingsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_ScanSettings(), scanningPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);

            string deepScanLabel = string.Empty;
            if (policyTypeEnum != PolicyTypeEnum.Windows)
                deepScanLabel = StringResources.RES_FullScanNodeLabel;
            else
                deepScanLabel = StringResources.RES_DeepScanNodeLabel;

            // PC_DeepScan is in all four desktop lists. PC_CustomScan below is Windows-only, and
            // PC_QuickScan is shown for Windows and HyperV but not Mac.
            _deepScanNode = AddNode(n.Id, deepScanLabel, new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_DeepScan(), scanningPolicyNodesControl);
            _zenvivioNodes.Add(_deepScanNode.Id);
            _zenvivioPremiumNodes.Add(_deepScanNode.Id);
            _macNodes.Add(_deepScanNode.Id);
            _hyperVNodes.Add(_deepScanNode.Id);


            _customScanNode = AddNode(n.Id, StringResources.RES_CustomScanNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_CustomScan(), scanningPolicyNodesControl);
            _zenvivioNodes.Add(_customScanNode.Id);
            _zenvivioPremiumNodes.Add(_customScanNode.Id);

            string quickScanLabel = string.Empty;
            if (policyTypeEnum != PolicyTypeEnum.Windows)
                quickScanLabel = StringResources.RES_IncrementalScanNodeLabel;
            else
                quickScanLabel = StringResources.RES_QuickScanNodeLabel;
            _quickScanNode = AddNode(n.Id, quickScanLabel, new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_QuickScan(), scanningPolicyNodesControl);
            _zenvivioNodes.Add(_quickScanNode.Id);
            _zenvivioPremiumNodes.Add(_quickScanNode.Id);
            _hyperVNodes.Add(_quickScanNode.Id);

            n.Tag = scanningPolicyNodesControl;
            scanningPolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            sccPolicyPages.Panel2.Controls.Add(scanningPolicyNodesControl);
            #endregion Scanning Node

            #region Active Protection Node
            // Active Protection is a top-level page with no group. ProcessNodes sets its
            // edition-dependent label through _activeProtectionNode.
            _activeProtectionNode = AddNode(-1, StringResources.RES_ActiveProtectionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.ActiveProtection.PC_APKnownBadPrograms(), null);
            _zenvivioNodes.Add(_activeProtectionNode.Id);
            _zenvivioPremiumNodes.Add(_activeProtectionNode.Id);
            _hyperVNodes.Add(_activeProtectionNode.Id);

            #endregion Active Protection Node

            #region Email Antivirus Node

            nodeId = AddNode(-1, StringResources.RES_EmailAntiVirusNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.EmailProtection.PC_EPSettings(), null).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            #endregion Email Antivirus Node

            #region Web Filtering Node
            imgNodes.Images.Add(Brand.WebFiltering16);
            imgNodes.Images.Add(Brand.WebFiltering16);

            // The group label depends on the site edition at build time and is not updated if a
            // different site is selected later.
            n = tlPolicyPages.AppendNode(new object[] { (_currentSALC.IsPremiumOrBetter) ? StringResources.RES_AdvancedBrowserProctectionNodeLabel : StringResources.RES_BrowserProctectionNodeLabel }, -1);
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);
            PC_PolicyNodesControl firewallPolicyNodesControl = new PC_PolicyNodesControl();
            firewallPolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            n.Tag = firewallPolicyNodesControl;
            sccPolicyPages.Panel2.Controls.Add(firewallPolicyNodesControl);

            nodeId = AddNode(n.Id, StringResources.RES_AllowedWebSitesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering.PC_AllowedWebSites(), firewallPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);

            // PC_AdvertisementBlocking and PC_WebFilteringSettings are only in
            // _zenvivioPremiumNodes, so a standard site shows the browser group with
            // PC_AllowedWebSites alone.
            nodeId = AddNode(n.Id, StringResources.RES_AdvertisementWebSitesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering.PC_AdvertisementBlocking(), firewallPolicyNodesControl).Id;
            _zenvivioPremiumNodes.Add(nodeId);

            PC_WebFilteringSettings pc_WfSettings = new PC_WebFilteringSettings();
            pc_WfSettings.Dock = DockStyle.Fill;
            nodeId = AddNode(n.Id, StringResources.RES_BrowserProctectionMaliciousURLBlockingNodeLabel, pc_WfSettings, firewallPolicyNodesControl).Id;
            _zenvivioPremiumNodes.Add(nodeId);
            #endregion Web Filtering Node

            #region Remediation Node
            // Remediation is shown for Windows and Mac policies but not for HyperV.
            nodeId = AddNode(-1, StringResources.RES_RemediationNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_Remediation(), null).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            #endregion Remediation Node

            #region Exceptions Node
            imgNodes.Images.Add(Brand.PolicyAdminKnown16);
            imgNodes.Images.Add(Brand.PolicyAdminKnown16);

            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_ExceptionsNodeLabel }, -1);
            PC_PolicyNodesControl adminKnownPolicyNodesControl = new PC_PolicyNodesControl();
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);
            _macNodes.Add(n.Id);
            _hyperVNodes.Add(n.Id);


            // Both exception pages share every list of their group, so the group and its two pages
            // appear together for all desktop policy types.
            nodeId = AddNode(n.Id, StringResources.RES_AlwaysBlockedNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.AdminKnown.PC_Inclusions(), adminKnownPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);

            nodeId = AddNode(n.Id, StringResources.RES_AlwaysAllowedNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.AdminKnown.PC_Exclusions(), adminKnownPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);

            n.Tag = adminKnownPolicyNodesControl;
            adminKnownPolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            sccPolicyPages.Panel2.Controls.Add(adminKnownPolicyNodesControl);
            #endregion Exceptions Node

            #region Email Alert Node
            imgNodes.Images.Add(Brand.PolicyAlerts16);
            imgNodes.Images.Add(Brand.PolicyAlerts16);

            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_EmailAlertsNodeLabel }, -1);
            PC_PolicyNodesControl emailAlertsPolicyNodesControl = new PC_PolicyNodesControl();
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);
            _macNodes.Add(n.Id);
            // Email Alerts is the only group in _androidNodes, and PC_ScanResultAlerts is the only
            // one of its pages shown for Android.
            _androidNodes.Add(n.Id);
            _hyperVNodes.Add(n.Id);

            nodeId = AddNode(n.Id, StringResources.RES_ScanningNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_ScanResultAlerts(), emailAlertsPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _androidNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);

            // Kept in a field so ProcessNodes can give this alert page the same edition-dependent
            // label as the Active Protection page.
            _emailActiveProtectionNode = AddNode(n.Id, StringResources.RES_ActiveProtectionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_APAlerts(), emailAlertsPolicyNodesControl);
            _zenvivioNodes.Add(_emailActiveProtectionNode.Id);
            _zenvivioPremiumNodes.Add(_emailActiveProtectionNode.Id);
            _hyperVNodes.Add(_emailActiveProtectionNode.Id);

            nodeId = AddNode(n.Id, StringResources.RES_EmailAntiVirusNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_EPAlerts(), emailAlertsPolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);

            n.Tag = emailAlertsPolicyNodesControl;
            emailAlertsPolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            sccPolicyPages.Panel2.Controls.Add(emailAlertsPolicyNodesControl);
            #endregion Email Alert Node

            #region Quarantine Node
            nodeId = AddNode(-1, StringResources.RES_AllowedThreatsNodeLabels, new Enterprise.Console.UI.PolicyConfiguration.AllowedThreats.PC_AllowedThreats(), null).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);
            _macNodes.Add(nodeId);
            _hyperVNodes.Add(nodeId);
            #endregion Quarantine Node

            #region Firewall Node
            imgNodes.Images.Add(Brand.PolicyFirewall16);
            imgNodes.Images.Add(Brand.PolicyFirewall16);

            // The Firewall group and all its pages are only in _zenvivioPremiumNodes, so they
            // appear for Windows policies on sites that are not standard. Its Tag is a
            // PC_FirewallOverview page rather than a PC_PolicyNodesControl, so
            // SetNodeVisibilityOnRightSidePanel leaves it alone.
            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_FirewallNodeLabel }, -1);
            _zenvivioPremiumNodes.Add(n.Id);
            Enterprise.Console.UI.PolicyConfiguration.Firewall.PC_FirewallOverview firewallOverview = new PC_FirewallOverview();
            firewallOverview.Dock = DockStyle.Fill;
            n.Tag = firewallOverview;
            sccPolicyPages.Panel2.Controls.Add(firewallOverview);


            // Firewall subpages are passed a null nodes control, so they do not appear on the
            // firewall overview page.
            nodeId = AddNode(n.Id, StringResources.RES_BasicFirewallProtectionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_BasicFirewallSettings(), null).Id;
            _zenvivioPremiumNodes.Add(nodeId);

            // The exception pages hang under the basic firewall node, so their results go into
            // exceptionNodeId and nodeId keeps that parent's Id.
            var exceptionNodeId = AddNode(nodeId, StringResources.RES_ApplicationExceptionsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_ApplicationExceptionSettings(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            exceptionNodeId = AddNode(nodeId, StringResources.RES_NetworkExceptionsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_NetworkExceptionSettings(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            exceptionNodeId = AddNode(nodeId, StringResources.RES_AdvancedExceptionsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_AdvancedExceptionSettings(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            exceptionNodeId = AddNode(nodeId, StringResources.RES_IntrusionDetectionSystemNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_NetworkTrafficProtection(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            exceptionNodeId = AddNode(nodeId, StringResources.RES_TrustedZonesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_TrustedZoneSettings(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            // Process protection sits under the advanced firewall node, making this branch three
            // levels deep; ProcessNodes recurses to reach it.
            int advFirewallNodeId = AddNode(n.Id, StringResources.RES_AdvancedFirewallProtectionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_AdvancedFirewallSettings(), null).Id;
            _zenvivioPremiumNodes.Add(advFirewallNodeId);

            exceptionNodeId = AddNode(advFirewallNodeId, StringResources.RES_ProcessProtectionNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_ProcessProtection(), null).Id;
            _zenvivioPremiumNodes.Add(exceptionNodeId);

            nodeId = AddNode(n.Id, StringResources.RES_AssignedFirewallTemplatesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.Firewall.PC_AssignedFirewallTemplates(), null).Id;
            _zenvivioPremiumNodes.Add(nodeId);

            #endregion Firewall Node

            #region Device Control Node
            // Device Control is only in _zenvivioEndpointSecurityNodes. EnableControls merges that
            // list in only for Windows policies on non-standard Endpoint Security sites, so the
            // page is hidden in every other case.
            nodeId = AddNode(-1, StringResources.RES_DeviceControlNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.DeviceControl.PC_DeviceControlSettings(), null).Id;
            _zenvivioEndpointSecurityNodes.Add(nodeId);
            #endregion Device Control Node

            #region Patch Management Node
            // Patch Management is a top-level page with one child, PC_PatchScheduling, and both
            // are premium-only.
            _patchManagementNode = AddNode(-1, StringResources.RES_PatchManagementNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.PC_PatchManagement(), null);
            _zenvivioPremiumNodes.Add(_patchManagementNode.Id);

            nodeId = AddNode(_patchManagementNode.Id, StringResources.RES_PatchSchedulingNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.PC_PatchScheduling(), null).Id;
            _zenvivioPremiumNodes.Add(nodeId);
            #endregion Patch Management Node

            #region Site Service Node
            imgNodes.Images.Add(Brand.PolicySiteService16);
            imgNodes.Images.Add(Brand.PolicySiteService16);

            // The Site Service group and its pages are only in the Windows lists. _cartNode, its
            // last page, is the node FocusCartUsageNode targets.
            n = tlPolicyPages.AppendNode(new object[] { StringResources.RES_SiteServiceAutoAgentInstallationNodeLabel }, -1);
            PC_PolicyNodesControl siteServicePolicyNodesControl = new PC_PolicyNodesControl();
            _zenvivioNodes.Add(n.Id);
            _zenvivioPremiumNodes.Add(n.Id);


            nodeId = AddNode(n.Id, StringResources.RES_ConfigurationNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_SiteServiceSettings(), siteServicePolicyNodesControl).Id;
            _zenvivioNodes.Add(nodeId);
            _zenvivioPremiumNodes.Add(nodeId);


            _autoDeploymentScopesNode = AddNode(n.Id, StringResources.RES_AutoAgentInstallationScopesNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_DeploymentScopes(), siteServicePolicyNodesControl);
            _zenvivioNodes.Add(_autoDeploymentScopesNode.Id);
            _zenvivioPremiumNodes.Add(_autoDeploymentScopesNode.Id);

            _cartNode = AddNode(n.Id, StringResources.PC_CartSettingsNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_CartSettings(), siteServicePolicyNodesControl);
            _zenvivioNodes.Add(_cartNode.Id);
            _zenvivioPremiumNodes.Add(_cartNode.Id);
            #endregion Site Service Node

            #region Mobile Node
            // The mobile pages are top-level with no group. PC_AndroidPolicySettings is
            // Android-only, while PC_DevicePasscode and PC_WiFiNetworks are shared by Android and
            // iOS.
            nodeId = AddNode(-1, StringResources.RES_AndroidDeviceManagementNodeLabel, new Enterprise.Console.UI.PolicyConfiguration.AndroidPolicySettings.PC_AndroidPolicySettings(), null).Id;
            _androidNodes.Add(nodeId);

            nodeId = AddNode(-1, StringResources.RES_DevicePasscodeNodeLabel, new PC_DevicePasscode(), null).Id;
            _iOSNodes.Add(nodeId);
            _androidNodes.Add(nodeId);

            nodeId = AddNode(-1, StringResources.RES_WifiNetworksNodeLabel, new PC_WiFiNetworks(), null).Id;
            _iOSNodes.Add(nodeId);
            _androidNodes.Add(nodeId);
            #endregion Mobile Node

            // n still refers to the Site Service group here, because the mobile nodes above are
            // top-level nodes that do not reassign n.
            n.Tag = siteServicePolicyNodesControl;
            siteServicePolicyNodesControl.PolicyPageTreeList = tlPolicyPages;
            sccPolicyPages.Panel2.Controls.Add(siteServicePolicyNodesControl);

            // From here on, every focus change, including those made by SetFocusedNode in
            // PropertyPage_Load, swaps the visible page and reruns EnableControls.
            tlPolicyPages.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treePolicyPages_FocusedNodeChanged);

            LoadPolicyXmlData();
        }

        /// <summary>
        /// Keeps the right panel in step with the tree: it refreshes the group page list, shows
        /// only the focused node's page with the node label as panel caption, and reapplies the
        /// enabled state.
        /// </summary>
        void treePolicyPages_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Runs before the page swap so that the group page's list reflects the current
            // visibility and scan labels.
            SetNodeVisibilityOnRightSidePanel();

            if (tlPolicyPages.FocusedNode != null)
            {
                // GetValue(0) reads the tree's single column, which holds the label given to
                // AppendNode or set later by ProcessNodes.
                sccPolicyPages.Panel2.Text = tlPolicyPages.FocusedNode.GetValue(0).ToString();
                // All pages are hidden and then only the focused node's page is shown. Panel2
                // holds one page per node, stacked with Dock Fill.
                foreach (Control c in sccPolicyPages.Panel2.Controls)
                {
                    c.Visible = false;
                }
                if (tlPolicyPages.FocusedNode.Tag != null)
                {
                    ((PC_BasePolicyControl)tlPolicyPages.FocusedNode.Tag).Visible = true;
                }
            }
            // This also rebuilds _visibleControlsList and updates Copy To for the new focus, for
            // example disabling it on PC_DeploymentScopes.
            EnableControls();
        }

        /// <summary>
        /// When the focused node is a group tagged with a PC_PolicyNodesControl, each child's
        /// visibility is copied to the matching entry in that control, and scan entries get their
        /// type-specific labels. Any other focused node leaves the group pages unchanged.
        /// </summary>
        private void SetNodeVisibilityOnRightSidePanel()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode focNode = tlPolicyPages.FocusedNode;
            // Tag is dereferenced without a null check. Every top-level node created in
            // LoadPolicyPages gets a Tag, either a PC_PolicyNodesControl or a page control, so a
            // focused node always has one here.
            if (focNode != null && focNode.Tag.GetType() == typeof(PC_PolicyNodesControl))
            {
                PC_PolicyNodesControl targetControl = (PC_PolicyNodesControl)focNode.Tag;

                for (int i = 0; i < focNode.Nodes.Count; i++)
                {
                    // This assumes the child order of the focused tree node and the order of
                    // targetControl.Nodes are the same. PC_PolicyNodesControl.AddNode is called in
                    // the same order as the child nodes are appended, so index i refers to the
                    // same page in both.
                    DevExpress.XtraTreeList.Nodes.TreeListNode targetNode = targetControl.Nodes[i];
                    DevExpress.XtraTreeList.Nodes.TreeListNode sourceNode = focNode.Nodes[i];
                    targetNode.Visible = sourceNode.Visible;

                    // These labels follow the same HyperV rule as ProcessNodes, so a group page
                    // entry reads the same as its tree node.
                    if (sourceNode.Tag.GetType() == typeof(PC_DeepScan))
                    {
                        if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.HyperV)
                            targetNode.SetValue(0, StringResources.RES_FullScanNodeLabel);
                        else
                            targetNode.SetValue(0, StringResources.RES_DeepScanNodeLabel);

                    }
                    else if (sourceNode.Tag.GetType() == typeof(Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_QuickScan))
                    {
                        if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.HyperV)
                            targetNode.SetValue(0, StringResources.RES_IncrementalScanNodeLabel);
                        else
                            targetNode.SetValue(0, StringResources.RES_QuickScanNodeLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one platform list to a subtree and fixes the labels that depend on policy type
        /// or edition. For example, with _macNodes the Agent group and PC_Updates stay visible
        /// while PC_UserPrompts, absent from the list, is hidden.
        /// </summary>
        private void ProcessNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, List<int> policyTypeNodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode n in node.Nodes)
            {
                ProcessNodes(n, policyTypeNodes);
            }
            // Children are handled before their parent, but each node's visibility depends only on
            // its own Id being in the list. A parent is not hidden automatically when all its
            // children are hidden, so the parent Id must be left out of the list as well.
            node.Visible = policyTypeNodes.Contains(node.Id);

            // These fields are dereferenced without a check. ProcessNodes therefore must only run
            // after LoadPolicyPages has assigned _deepScanNode, _quickScanNode,
            // _activeProtectionNode and _emailActiveProtectionNode.
            if (node.Id == _deepScanNode.Id)
            {
                if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.HyperV)
                    node.SetValue(0, StringResources.RES_FullScanNodeLabel);
                else
                    node.SetValue(0, StringResources.RES_DeepScanNodeLabel);
            }
            if (node.Id == _quickScanNode.Id)
            {
                if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.HyperV)
                    node.SetValue(0, StringResources.RES_IncrementalScanNodeLabel);
                else
                    node.SetValue(0, StringResources.RES_QuickScanNodeLabel);
            }
            if ((node.Id == _activeProtectionNode.Id || node.Id == _emailActiveProtectionNode.Id))
            {
                // Example: a Windows policy on an Endpoint Security site gives both nodes the
                // advanced active protection label. A HyperV policy on that site, or any policy on
                // another edition, gets the plain label.
                if (_currentSALC.IsEndpointSecurity)
                {
                    if (_currentPolicyXml.PolicyType != (int)PolicyTypeEnum.HyperV)
                        node.SetValue(0, StringResources.RES_AdvancedActiveProtectionNodeLabel);
                    else
                        node.SetValue(0, StringResources.RES_ActiveProtectionNodeLabel);

                }
                else
                {
                    node.SetValue(0, StringResources.RES_ActiveProtectionNodeLabel);
                }
            }
        }

        /// <summary>
        /// Central refresh, run after loads, focus changes, connection changes and on the timer.
        /// When connected and initialized, it enables the policy combo, filters the tree for the
        /// policy type and enables the page area and buttons; otherwise it disables them. Because
        /// every node's visibility is set again on each run, the filter follows a change of policy
        /// type.
        /// </summary>
        private void EnableControls()
        {
            if (_currentSALC.IsConnected && _propertyPagesInitialized)
            {
                cboPolicies.Enabled = true;
                if (_currentPolicyXml != null && tlPolicyPages.Nodes.Count > 0)
                {
                    // Layout is suspended while many nodes change visibility and resumed once
                    // after the filtering.
                    tlPolicyPages.SuspendLayout();
                    // A PolicyType matching none of these five values leaves every node's
                    // visibility as it was.
                    if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.Mac)
                    {
                        foreach (TreeListNode n in tlPolicyPages.Nodes)
                        {
                            ProcessNodes(n, _macNodes);
                        }
                    }
                    else if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.Android)
                    {
                        foreach (TreeListNode n in tlPolicyPages.Nodes)
                        {
                            ProcessNodes(n, _androidNodes);
                        }
                    }
                    else if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.iOS)
                    {
                        foreach (TreeListNode n in tlPolicyPages.Nodes)
                        {
                            ProcessNodes(n, _iOSNodes);
                        }
                    }
                    else if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.HyperV)
                    {
                        foreach (TreeListNode n in tlPolicyPages.Nodes)
                        {
                            ProcessNodes(n, _hyperVNodes);
                        }
                    }
                    else if (_currentPolicyXml.PolicyType == (int)PolicyTypeEnum.Windows)
                    {
                        // VSE policies pick their node set from the site's edition, not from the
                        // policy. Standard sites get _zenvivioNodes and all others get the premium
                        // set.
                        if (_currentSALC.IsStandard)
                        {
                            foreach (TreeListNode n in tlPolicyPages.Nodes)
                            {
                                ProcessNodes(n, _zenvivioNodes);
                            }
                        }
                        else
                        {
                            List<int> policyTypeNodes = _zenvivioPremiumNodes;
                            if (_currentSALC.IsEndpointSecurity)
                            {
                                // Endpoint Security editions see the premium pages plus Device
                                // Control. Union returns a new list, so _zenvivioPremiumNodes
                                // itself is left unchanged.
                                policyTypeNodes = _zenvivioPremiumNodes.Union(_zenvivioEndpointSecurityNodes).ToList();
                            }
                            foreach (TreeListNode n in tlPolicyPages.Nodes)
                            {
                                ProcessNodes(n, policyTypeNodes);
                            }
                        }
                    }

                    // Changing the platform filter can hide the page that currently has focus.
                    // Moving to the next visible node stops an invisible page from staying
                    // selected.
                    if (!tlPolicyPages.FocusedNode.Visible)
                        tlPolicyPages.MoveNextVisible();
                    
                    tlPolicyPages.ResumeLayout();
                    btnOK.Enabled = true;

                    // Copying settings to other policies is turned off while the deployment scopes
                    // page is focused.
                    if (tlPolicyPages.FocusedNode.Tag.GetType() == typeof(PC_DeploymentScopes))
                        btnCopyTo.Enabled = false;
                    else
                        btnCopyTo.Enabled = true;
                    panelControl3.Enabled = true;
                    sccPolicyPages.Panel2.Visible = true;
                }

                // With a single policy the combo is swapped for a label showing its name; this
                // also runs during startup, before the tree exists.
                if (cboPolicies.Properties.Items.Count == 1)
                {
                    cboPolicies.Visible = false;
                    lblPolicyName.Visible = true;
                    lblPolicyName.Text = cboPolicies.SelectedItem.ToString();
                }
                else
                {
                    lblPolicyName.Visible = false;
                    cboPolicies.Visible = true;
                }
            }
            else
            {
                // When disconnected or not yet initialized, the page panel is hidden entirely, so
                // no page can be edited while no policy is loaded.
                cboPolicies.Enabled = false;
                btnOK.Enabled = false;
                btnCopyTo.Enabled = false;
                panelControl3.Enabled = false;
                sccPolicyPages.Panel2.Visible = false;
            }
            // This list is rebuilt on every call, including the disconnected branch. Both
            // SavePolicy and the idle dirty check use it, so only pages visible for the current
            // platform are saved or counted as dirty.
            _visibleControlsList = GetVisibleControlsList(tlPolicyPages.Nodes);
        }

        private bool IsDirty()
        {
            return false;
        }

        /// <summary>
        /// Saves without prompting and closes only if the save succeeds or nothing was dirty.
        /// Setting DialogResult to OK before Close makes PC_PropertyPage_FormClosing skip its
        /// prompt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SavePolicy(false))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Saves without prompting and, on success, reloads so the pages compare against the saved
        /// copy; the form stays open. The using block restores the cursor even if an exception
        /// escapes.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                if (SavePolicy(false))
                {
                    LoadPolicyXmlData();
                }
            }
        }

        /// <summary>
        /// Close runs PC_PropertyPage_FormClosing, which may prompt to save and can cancel the
        /// close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Right expands the focused node and all its descendants when it is collapsed; Left
        /// collapses it. Both read the focused node without a null check.
        /// </summary>
        private void tlPolicyPages_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            TreeList tl = (TreeList)sender;
            if (e.KeyData == Keys.Right && tl.FocusedNode.HasChildren && !tl.FocusedNode.Expanded)
            {
                tl.FocusedNode.ExpandAll();
            }
            if (e.KeyData == Keys.Left && tl.FocusedNode.HasChildren)
            {
                tl.FocusedNode.Expanded = false;
            }
        }

        private void tlPolicyPages_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            // Each node owns two consecutive entries in imgNodes: index Id*2 is its normal icon
            // and Id*2+1 its focused icon, so node Id 3 uses images 6 and 7. This holds only
            // because every node appended to the tree first adds exactly two images, in tree
            // order.
            e.NodeImageIndex = (e.FocusedNode) ? e.Node.Id * 2 + 1 : e.Node.Id * 2;
        }

        private void btnCopyTo_Click(object sender, EventArgs e)
        {
            // Pending edits are saved and reloaded first, so the copy dialog works from the stored
            // policy and the focused page Id.
            if (SavePolicy(true))
            {
                LoadPolicyXmlData();
                // Answering No to the prompt still opens the dialog, since SavePolicy then returns
                // true, but the reload just before it discards those unsaved edits.
                using (PolicySettingsCopyTo copyDialog = new PolicySettingsCopyTo(_currentSALC, _currentPolicyXml, imgNodes, tlPolicyPages.FocusedNode.Id))
                {
                    copyDialog.ShowDialog();
                }
            }


        }
        #endregion

        /// <summary>
        /// Only a connected site is checked, so closing while disconnected skips the save prompt.
        /// </summary>
        private void PC_PropertyPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_currentSALC.IsConnected)
            {
                _currentSALC.adGroupsAndUsersCache = null;
                // A close without OK prompts to save only when the policy is writable. A failed
                // save cancels the close, so the edits are not lost.
                if (_currentSALC.AccessControlList.CanWritePolicy(_currentPolicyXml.GUID) && DialogResult != DialogResult.OK)
                {
                    if(!SavePolicy(true)) e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so F1 reaches this handler even while a page
        /// control has focus.
        /// </summary>
        private void PC_PropertyPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F1)
            {
                ShowHelp();
            }
        }

        /// <summary>
        /// Help comes from the focused page's HelpTopic. A node whose Tag is not a
        /// PC_BasePolicyControl opens nothing.
        /// </summary>
        private void ShowHelp()
        {
            PC_BasePolicyControl control = tlPolicyPages.FocusedNode.Tag as PC_BasePolicyControl;
            if (control != null)
            {
                HelpManager.ShowHelp(this, control.HelpTopic);
            }
        }

        /// <summary>
        /// The timer re-runs EnableControls, which also rebuilds the visible page list and
        /// reapplies node filtering.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Undoes the global registrations made in PropertyPage_Load and the connection
        /// subscription, so neither the application nor the site client keeps calling into the
        /// closed form.
        /// </summary>
        private void PC_PropertyPage_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
            Application.RemoveMessageFilter(_msgFilter);
            _currentSALC.ConnectionStateChanged -= new ConnectionStateChangedEventHandler(OnConnectionStateChanged);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// components holds the designer-created imgNodes, popupMenuGroups and barManager1, which
        /// are disposed along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tree draws icons from imgNodes through SelectImageList, with
        /// tlPolicyPages_GetSelectImage choosing the indexes, and Panel2 shows a caption that the
        /// focus handler fills. btnCancel is the CancelButton with DialogResult Cancel. The Load,
        /// FormClosing, FormClosed and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PropertyPage));
            this.sccPolicyPages = new DevExpress.XtraEditors.SplitContainerControl();
            this.tlPolicyPages = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imgNodes = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlBlank = new System.Windows.Forms.Panel();
            this.lblPolicyName = new DevExpress.XtraEditors.LabelControl();
            this.lblSitePolicyNavigation = new DevExpress.XtraEditors.LabelControl();
            this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
            this.cboPolicies = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.lblPolicy = new DevExpress.XtraEditors.LabelControl();
            this.cboSites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupMenuGroups = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuMain = new DevExpress.XtraBars.Bar();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuFile = new DevExpress.XtraBars.BarSubItem();
            this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
            this.btnHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyTo = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pnlLogo = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.sccPolicyPages)).BeginInit();
            this.sccPolicyPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicyPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).BeginInit();
            this.pnlBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPolicies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sccPolicyPages
            // 
            resources.ApplyResources(this.sccPolicyPages, "sccPolicyPages");
            this.sccPolicyPages.Name = "sccPolicyPages";
            this.sccPolicyPages.Panel1.Controls.Add(this.tlPolicyPages);
            resources.ApplyResources(this.sccPolicyPages.Panel1, "sccPolicyPages.Panel1");
            this.sccPolicyPages.Panel2.ShowCaption = true;
            this.sccPolicyPages.SplitterPosition = 222;
            // 
            // tlPolicyPages
            // 
            this.tlPolicyPages.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.FooterPanel.BackColor")));
            this.tlPolicyPages.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.FooterPanel.BorderColor")));
            this.tlPolicyPages.Appearance.FooterPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlPolicyPages.Appearance.FooterPanel.Font")));
            this.tlPolicyPages.Appearance.FooterPanel.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.tlPolicyPages.Appearance.FooterPanel.Options.UseFont = true;
            this.tlPolicyPages.Appearance.FooterPanel.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupButton.BackColor")));
            this.tlPolicyPages.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupButton.BorderColor")));
            this.tlPolicyPages.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupButton.ForeColor")));
            this.tlPolicyPages.Appearance.GroupButton.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.GroupButton.Options.UseBorderColor = true;
            this.tlPolicyPages.Appearance.GroupButton.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupFooter.BackColor")));
            this.tlPolicyPages.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupFooter.BorderColor")));
            this.tlPolicyPages.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.GroupFooter.ForeColor")));
            this.tlPolicyPages.Appearance.GroupFooter.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.tlPolicyPages.Appearance.GroupFooter.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("tlPolicyPages.Appearance.HeaderPanel.Font")));
            this.tlPolicyPages.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tlPolicyPages.Appearance.HeaderPanel.GradientMode")));
            this.tlPolicyPages.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.HorzLine.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.OddRow.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.OddRow.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.Preview.BackColor")));
            this.tlPolicyPages.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.Preview.ForeColor")));
            this.tlPolicyPages.Appearance.Preview.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.Preview.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.Preview.Options.UseTextOptions = true;
            this.tlPolicyPages.Appearance.Preview.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tlPolicyPages.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.Row.ForeColor")));
            this.tlPolicyPages.Appearance.Row.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.SelectedRow.BackColor")));
            this.tlPolicyPages.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("tlPolicyPages.Appearance.SelectedRow.ForeColor")));
            this.tlPolicyPages.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlPolicyPages.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlPolicyPages.Appearance.TreeLine.Options.UseForeColor = true;
            this.tlPolicyPages.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.tlPolicyPages, "tlPolicyPages");
            this.tlPolicyPages.Name = "tlPolicyPages";
            this.tlPolicyPages.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.tlPolicyPages.OptionsBehavior.AutoNodeHeight = false;
            this.tlPolicyPages.OptionsBehavior.AutoSelectAllInEditor = false;
            this.tlPolicyPages.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.tlPolicyPages.OptionsBehavior.Editable = false;
            this.tlPolicyPages.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlPolicyPages.OptionsBehavior.ResizeNodes = false;
            this.tlPolicyPages.OptionsBehavior.SmartMouseHover = false;
            this.tlPolicyPages.OptionsMenu.EnableColumnMenu = false;
            this.tlPolicyPages.OptionsMenu.EnableFooterMenu = false;
            this.tlPolicyPages.OptionsPrint.PrintHorzLines = false;
            this.tlPolicyPages.OptionsPrint.PrintVertLines = false;
            this.tlPolicyPages.OptionsPrint.UsePrintStyles = true;
            this.tlPolicyPages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlPolicyPages.OptionsView.ShowFocusedFrame = false;
            this.tlPolicyPages.OptionsView.ShowHorzLines = false;
            this.tlPolicyPages.OptionsView.ShowIndicator = false;
            this.tlPolicyPages.OptionsView.ShowVertLines = false;
            this.tlPolicyPages.SelectImageList = this.imgNodes;
            this.tlPolicyPages.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlPolicyPages.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlPolicyPages_GetSelectImage);
            this.tlPolicyPages.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tlPolicyPages_PreviewKeyDown);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "PolicyPages";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imgNodes
            // 
            this.imgNodes.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgNodes.ImageStream")));
            // 
            // pnlBlank
            // 
            resources.ApplyResources(this.pnlBlank, "pnlBlank");
            this.pnlBlank.Controls.Add(this.lblPolicyName);
            this.pnlBlank.Controls.Add(this.lblSitePolicyNavigation);
            this.pnlBlank.Controls.Add(this.lblSiteName);
            this.pnlBlank.Controls.Add(this.cboPolicies);
            this.pnlBlank.Controls.Add(this.lblSite);
            this.pnlBlank.Controls.Add(this.lblPolicy);
            this.pnlBlank.Controls.Add(this.cboSites);
            this.pnlBlank.Name = "pnlBlank";
            // 
            // lblPolicyName
            // 
            this.lblPolicyName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPolicyName.Appearance.Font")));
            this.lblPolicyName.AutoEllipsis = true;
            resources.ApplyResources(this.lblPolicyName, "lblPolicyName");
            this.lblPolicyName.Name = "lblPolicyName";
            // 
            // lblSitePolicyNavigation
            // 
            this.lblSitePolicyNavigation.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblSitePolicyNavigation.Appearance.BackColor")));
            this.lblSitePolicyNavigation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSitePolicyNavigation.Appearance.Font")));
            this.lblSitePolicyNavigation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSitePolicyNavigation.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSitePolicyNavigation, "lblSitePolicyNavigation");
            this.lblSitePolicyNavigation.Name = "lblSitePolicyNavigation";
            // 
            // lblSiteName
            // 
            this.lblSiteName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSiteName.Appearance.Font")));
            this.lblSiteName.AutoEllipsis = true;
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.Name = "lblSiteName";
            // 
            // cboPolicies
            // 
            resources.ApplyResources(this.cboPolicies, "cboPolicies");
            this.cboPolicies.Name = "cboPolicies";
            this.cboPolicies.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboPolicies.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboPolicies.Properties.Appearance.Font")));
            this.cboPolicies.Properties.Appearance.Options.UseFont = true;
            this.cboPolicies.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cboPolicies.Properties.AppearanceDropDown.Font")));
            this.cboPolicies.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboPolicies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboPolicies.Properties.Buttons"))))});
            this.cboPolicies.Properties.DropDownRows = 15;
            this.cboPolicies.Properties.NullValuePrompt = resources.GetString("cboPolicies.Properties.NullValuePrompt");
            this.cboPolicies.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPolicies.SelectedIndexChanged += new System.EventHandler(this.cboPolicies_SelectedIndexChanged);
            // 
            // lblSite
            // 
            this.lblSite.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSite.Appearance.Font")));
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            // 
            // lblPolicy
            // 
            this.lblPolicy.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPolicy.Appearance.Font")));
            resources.ApplyResources(this.lblPolicy, "lblPolicy");
            this.lblPolicy.Name = "lblPolicy";
            // 
            // cboSites
            // 
            resources.ApplyResources(this.cboSites, "cboSites");
            this.cboSites.Name = "cboSites";
            this.cboSites.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboSites.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboSites.Properties.Appearance.Font")));
            this.cboSites.Properties.Appearance.Options.UseFont = true;
            this.cboSites.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("cboSites.Properties.AppearanceDropDown.Font")));
            this.cboSites.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSites.Properties.Buttons"))))});
            this.cboSites.Properties.DropDownRows = 15;
            this.cboSites.Properties.NullValuePrompt = resources.GetString("cboSites.Properties.NullValuePrompt");
            this.cboSites.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSites.SelectedIndexChanged += new System.EventHandler(this.cboSites_SelectedIndexChanged);
            // 
            // popupMenuGroups
            // 
            this.popupMenuGroups.Name = "popupMenuGroups";
            // 
            // mnuMain
            // 
            this.mnuMain.BarName = "Main menu";
            this.mnuMain.DockCol = 0;
            this.mnuMain.DockRow = 0;
            this.mnuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mnuMain.OptionsBar.AllowQuickCustomization = false;
            this.mnuMain.OptionsBar.DrawDragBorder = false;
            this.mnuMain.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuFile,
            this.mnuHelp,
            this.btnHelpAbout});
            this.barManager1.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // mnuFile
            // 
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.Id = 0;
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuHelp
            // 
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.Id = 4;
            this.mnuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnHelpAbout)});
            this.mnuHelp.Name = "mnuHelp";
            // 
            // btnHelpAbout
            // 
            resources.ApplyResources(this.btnHelpAbout, "btnHelpAbout");
            this.btnHelpAbout.Id = 5;
            this.btnHelpAbout.Name = "btnHelpAbout";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnHelp);
            this.panelControl2.Controls.Add(this.btnCopyTo);
            this.panelControl2.Controls.Add(this.btnApply);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCopyTo
            // 
            resources.ApplyResources(this.btnCopyTo, "btnCopyTo");
            this.btnCopyTo.Name = "btnCopyTo";
            this.btnCopyTo.Click += new System.EventHandler(this.btnCopyTo_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.sccPolicyPages);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Name = "pnlLogo";
            // 
            // PC_PropertyPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlLogo);
            this.Controls.Add(this.pnlBlank);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PC_PropertyPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PC_PropertyPage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PC_PropertyPage_FormClosed);
            this.Load += new System.EventHandler(this.PropertyPage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PC_PropertyPage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.sccPolicyPages)).EndInit();
            this.sccPolicyPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlPolicyPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgNodes)).EndInit();
            this.pnlBlank.ResumeLayout(false);
            this.pnlBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPolicies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. cboSites, cboPolicies, tlPolicyPages, sccPolicyPages and
        /// imgNodes carry the form's state at run time.
        /// </summary>
        private System.Windows.Forms.Panel pnlBlank;
        private DevExpress.XtraBars.PopupMenu popupMenuGroups;
        private DevExpress.XtraBars.Bar mnuMain;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarSubItem mnuFile;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mnuHelp;
        private DevExpress.XtraBars.BarButtonItem btnHelpAbout;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SplitContainerControl sccPolicyPages;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.ComboBoxEdit cboPolicies;
        private DevExpress.XtraEditors.LabelControl lblPolicy;
        private DevExpress.XtraEditors.ComboBoxEdit cboSites;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraTreeList.TreeList tlPolicyPages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Icon list shared with PolicySettingsCopyTo. Its entries must follow node Ids as
        /// tlPolicyPages_GetSelectImage expects.
        /// </summary>
        private DevExpress.Utils.ImageCollection imgNodes;
        private DevExpress.XtraEditors.LabelControl lblSiteName;
        private DevExpress.XtraEditors.SimpleButton btnCopyTo;
        private System.Windows.Forms.Panel pnlLogo;
        private DevExpress.XtraEditors.LabelControl lblSitePolicyNavigation;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl lblPolicyName;

        #endregion
    }
}
