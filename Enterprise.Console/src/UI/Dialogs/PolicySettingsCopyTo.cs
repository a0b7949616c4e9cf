/*
 * Implements a dialog for copying chosen settings categories from one source policy into other
 * policies of the same type on connected sites. On Load it builds two check-box trees. The left
 * tree (tlSettings) holds the category hierarchy, with categories hidden or relabelled by site
 * edition and source policy type. The right tree (tlSitesPolicies) lists each connected cached
 * site and, under it, the writable policies of the source's type other than the source itself.
 * Both trees share one check handler that cascades a node's state to its descendants. On OK, every
 * checked target policy receives each checked category from the source and is saved through its
 * site's client, with failures reported per site.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.Dialogs
{
    public class PolicySettingsCopyTo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Client passed in by the caller. Its edition flags (IsStandard, IsPremiumOrBetter,
        /// IsEndpointSecurity) decide which categories appear in the settings tree; saving uses
        /// each site node's own client instead.
        /// </summary>
        private readonly SiteAccessLayerClient currentSALC;
        /// <summary>
        /// Policy the settings are read from. Its PolicyType filters both the target policies and
        /// the visible categories, and its GUID keeps it out of the target list.
        /// </summary>
        private readonly PolicyXmlData sourcePolicy;
        /// <summary>
        /// Image list for the settings tree; tlSettings_GetSelectImage picks an index in it from
        /// each node's ID.
        /// </summary>
        private readonly ImageCollection images;
        /// <summary>
        /// Zero-based position of the category to focus initially. Load looks up ID nodeIndex + 1
        /// because the "All Settings" root is appended first and takes ID 0, and later IDs follow
        /// the depth-first append order of AddSubnodesForCategories.
        /// </summary>
        private readonly int nodeIndex;

        /// <summary>
        /// Only stores its arguments after building the controls; both trees are filled later in
        /// the Load handler.
        /// </summary>
        public PolicySettingsCopyTo(SiteAccessLayerClient salc, PolicyXmlData policy, ImageCollection imageCollection, int focusedNodeIndex)
        {
            InitializeComponent();
            this.currentSALC = salc;
            this.sourcePolicy = policy;
            this.images = imageCollection;
            this.nodeIndex = focusedNodeIndex;
        }

        private void PolicySettingsCopyTo_Load(object sender, EventArgs e)
        {
            // Skips all population while the form is hosted in the Visual Studio designer.
            if (DesignMode) return;
            try
            {
                // Set before nodes are added, so the image callback applies from the first paint.
                tlSettings.SelectImageList = images;
                AddTreeListNodes();

                this.Text = StringResources.RES_PolicySettingsCopyTo_FromPrompt + " " + sourcePolicy.Name;
                tlSettings.ExpandAll();
                tlSettings.FocusedNode = tlSettings.FindNodeByID(nodeIndex + 1);
                // Checking the focused node and then calling the handler directly runs the
                // cascade, so the initially focused category starts with its whole subtree
                // selected.
                tlSettings.FocusedNode.Checked = true;
                treeList_AfterCheckNode(tlSettings, new DevExpress.XtraTreeList.NodeEventArgs(tlSettings.FocusedNode));

                // Remove "Include Third Party Detections" group / checkbox from copy dialog.
                foreach (TreeListNode parentNode in tlSettings.Nodes.FirstNode.Nodes)
                {
                    // Every node below the root carries its Category as Tag, set by
                    // AddSubnodesForCategories; only the root's Tag is a plain string, and it is
                    // not visited here.
                    SettingsCategory category = ((Category)parentNode.Tag).SettingsCategory;
                    if (category == SettingsCategory.ThreatEngines)
                    {
                        foreach (TreeListNode childNode in parentNode.Nodes)
                        {
                            if (((Category)childNode.Tag).SettingsCategory == SettingsCategory.ExcludeThirdPartyScanners)
                            {
                                // Only visibility changes here; the node's check state still
                                // follows its parent through CheckAllChildNodes, and
                                // CopySettingsIfChecked reads check state, not visibility.
                                childNode.Visible = false;
                            }
                        }
                    }
                }

                tlSitesPolicies.Nodes.Clear();
                // Builds three levels that btnOK_Click depends on: the "All Policies" root, site
                // nodes tagged with their SiteAccessLayerClient, and policy nodes tagged with
                // their PolicyXmlData.
                TreeListNode allPoliciesNode =
                    tlSitesPolicies.AppendNode(new object[] {StringResources.PolicySettingsCopyTo_AllPoliciesNodeLabel}, -1, "All Policies");
                // The cache may include the source policy's own site, so sibling policies on that
                // site can also be targets; only the source GUID itself is excluded.
                foreach (SiteAccessLayerClient salc in SiteAccessLayerClientCache.SALCS.Values)
                {
                    if (salc.IsConnected)
                    {
                        try
                        {
                            // Add the node for the site.
                            TreeListNode siteNode = tlSitesPolicies.AppendNode(new object[] {salc}, allPoliciesNode.Id);
                            siteNode.Tag = salc;

                            // Only look at policies of the appropriate type
                            foreach (PolicyXmlData policy in salc.Policies.Values.Where(p => p.PolicyType == sourcePolicy.PolicyType))
                            {
                                // Add the policy node under the site the user has rights to write the policy
                                if (sourcePolicy.GUID != policy.GUID && salc.AccessControlList.CanWritePolicy(policy.GUID))
                                {
                                    TreeListNode targetPolicy = tlSitesPolicies.AppendNode(new object[] { policy }, siteNode.Id);
                                    targetPolicy.Tag = policy;
                                }
                            }

                            // Remove the site if it does not have any qualifying policies.
                            if (siteNode.Nodes.Count == 0)
                            {
                                // Pruning here means every site node left in the tree has at least
                                // one target policy under it.
                                allPoliciesNode.Nodes.Remove(siteNode);
                            }
                        }
                        catch
                        {
                            // Consume exceptions. If the site is unavailable,
                            // just omit it from the display.
                        }
                    }
                }

                // If no policies were found, then the user has no write access to any policies of its type so close the dialog
                if (allPoliciesNode.Nodes.Count == 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_PolicySettingsCopyTo_CopyToPermissionWarning, StringResources.RES_Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    // Setting DialogResult on a modal form closes it, so the dialog is dismissed
                    // as cancelled instead of showing an empty target tree.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

                tlSitesPolicies.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure above leaves the dialog open with whatever nodes were built before
                // the exception.
                XtraMessageBox.Show(this, StringResources.RES_PolicySettingsCopyTo_CopyFailedException + " " + ex.Message, StringResources.RES_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Logger.Instance.Error(ex, "PolicySettingsCopyTo failed to load.");
            }
        }

        private void tlSettings_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            // Two image slots per node, using even indexes: ID 1 maps to 0, ID 2 to 2, ID 3 to 4.
            // The root, with ID 0, yields -2.
            e.NodeImageIndex = (e.Node.Id - 1) * 2;
        }

        /// <summary>
        /// Shared by both trees. The handler is detached from the sender while it runs so that the
        /// state changes it makes do not raise it again, and the finally block reattaches it even
        /// if cascading throws.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treeList = (DevExpress.XtraTreeList.TreeList)sender;
            treeList.AfterCheckNode -= treeList_AfterCheckNode;
            try
            {
                // tlSitesPolicies enables AllowIndeterminateCheckState, so a click there can
                // produce this state; it is turned into Checked before cascading.
                if (e.Node.CheckState == System.Windows.Forms.CheckState.Indeterminate)
                {
                    // Do not allow 'Indeterminate' state since our categories should only be checked or not checked.
                    e.Node.CheckState = System.Windows.Forms.CheckState.Checked;
                }

                CheckAllChildNodes(e.Node);
            }
            finally
            {
                treeList.AfterCheckNode += treeList_AfterCheckNode;
            }
        }

        /// <summary>
        /// Recursive depth-first walk that copies the parent's Checked value to every descendant,
        /// hidden ones included. Ancestors are never updated, so unchecking a child leaves its
        /// parent checked.
        /// </summary>
        private void CheckAllChildNodes(TreeListNode treeListNode)
        {
            foreach (TreeListNode node in treeListNode.Nodes)
            {
                node.Checked = treeListNode.Checked;
                CheckAllChildNodes(node);
            }
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so the form closes after this handler returns, whatever
        /// failures were reported.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The "All Policies" root; its children are the site nodes left after pruning in
                // Load.
                TreeListNode topNode = tlSitesPolicies.Nodes.FirstNode;
                foreach (TreeListNode siteNode in topNode.Nodes)
                {
                    // Per-site try: a failure stops only that site. Policies of that site saved
                    // before the failure stay saved, its remaining ones are skipped, and the next
                    // site is still processed.
                    try
                    {
                        // Set the cursor to the WaitCursor while saving the policy.
                        using (WaitCursorChanger _ = new WaitCursorChanger(this))
                        {
                            // Site nodes were tagged with their client in Load, so each target is
                            // saved through the site that listed it.
                            SiteAccessLayerClient salc = (SiteAccessLayerClient) siteNode.Tag;

                            foreach (TreeListNode targetPolicyNode in siteNode.Nodes)
                            {
                                // Copy the settings to the target policy
                                if (targetPolicyNode.Checked)
                                {
                                    PolicyXmlData target = (PolicyXmlData) targetPolicyNode.Tag;
                                    // The same checked categories are applied to each checked
                                    // target in turn, reading from sourcePolicy every time.
                                    CopySettingsIfChecked(tlSettings.Nodes.FirstNode, target);
                                    salc.SavePolicy(target);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Passes sourcePolicy itself for the name placeholder, so its ToString
                        // text is logged.
                        Logger.Instance.Error(exception, "Failed to copy policy settings. SourcePolicySiteGuid: {0} SourcePolicyName: {1} SourcePolicyGuid: {2} DestinationSiteName: {3}", sourcePolicy.SiteGUID, sourcePolicy, sourcePolicy.GUID, siteNode.Tag.ToString());

                        // Show the messagebox using the most fine grain exception message possible
                        string message = exception.InnerException == null ? exception.Message : exception.InnerException.Message;
                        // The resource string receives the site's display text, a newline and the
                        // chosen message as format arguments 0, 1 and 2.
                        XtraMessageBox.Show(this, string.Format(StringResources.RES_PolicySettingsCopyTo_OKException, siteNode.GetDisplayText(0), Environment.NewLine, message), StringResources.RES_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-site try, such as a missing root node.
                // These are logged but shown to no one.
                if (sourcePolicy != null)
                {
                    Logger.Instance.Error(ex, "Failed to copy policy settings. SourcePolicySiteGuid: {0} SourcePolicyName: {1} SourcePolicyGuid: {2}", sourcePolicy.SiteGUID, sourcePolicy, sourcePolicy.GUID);
                }
                else
                {
                    Logger.Instance.Error(ex, "Failed to copy policy settings. Source PolicyTag is null.");
                }
            }
        }

        /// <summary>
        /// Iterative depth-first walk that uses the list as a stack. It starts from the root's
        /// children, so the root itself is never copied. With children A and B, where B has child
        /// B1, the list goes [A,B] to [A,B1] to [A] to [], and categories are visited B, B1, A, not
        /// in display order.
        /// </summary>
        private void CopySettingsIfChecked(TreeListNode categoryNode, PolicyXmlData targetPolicy)
        {
            //Copy the settings if checked, start at the top by populating a list with the top nodes.  
            List<TreeListNode> pending = new List<TreeListNode>();

            foreach (TreeListNode node in categoryNode.Nodes)
            {
                pending.Add(node);
            }

            //Take nodes from the end of the list to check for the category settings in the nodes
            while (pending.Count > 0)
            {
                TreeListNode t = pending.Last();
                // Each node object appears once in the list, so Remove deletes exactly the entry
                // just read.
                pending.Remove(pending.Last());
                foreach (TreeListNode node in t.Nodes)
                {
                    pending.Add(node);
                }

                // Only fully checked nodes are copied. A node whose Tag is not a Category is
                // skipped by the null-conditional call.
                if (t.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    Category category = t.Tag as Category;
                    category?.Copy(sourcePolicy, targetPolicy, false);
                }
            }
        }

        /// <summary>
        /// Recursively appends one node per category and then applies visibility and label rules in
        /// a fixed order. Every rule assigns Visible on the same node, so a later rule overrides an
        /// earlier one. Sort reorders the list passed in, in place.
        /// </summary>
        private void AddSubnodesForCategories(TreeListNode parentNode, List<Category> categories)
        {
            // Add the categories in the required order.
            categories.Sort();

            TreeListNode node = null;
            foreach (Category category in categories)
            {
                // Skipped categories get no node at all, and the continue also skips the recursive
                // call, so their subcategories are left out too.
                if (currentSALC.IsStandard)
                {
                    switch (category.SettingsCategory)
                    {
                        case SettingsCategory.GeneralSettings:
                        case SettingsCategory.AwarenessSettings:
                            continue;
                    }
                }

                // The category is stored as the node's Tag; CopySettingsIfChecked and the Load
                // handler read it back from there.
                node = tlSettings.AppendNode(new object[] {category.SettingsCategoryDisplayName}, parentNode, category);

                // Hide the Advanced Website Control for Browser Protection
                if (currentSALC.IsStandard)
                {
                    switch (category.SettingsCategory)
                    {
                        case SettingsCategory.BrowserProtection:
                        case SettingsCategory.BrowserControl:
                            node.Visible = false;
                            break;
                    }
                }

                // Rename the Intrusion Prevention System category for premium sites
                if (currentSALC.IsPremiumOrBetter)
                {
                    switch (category.SettingsCategory)
                    {
                        // IPS changed to "Browser Protection" for Premium SALC
                        case SettingsCategory.IntrusionPreventionSystem:
                            // "Settings" is the FieldName of the tree's only column, so this
                            // targets the same cell as SetValue(0, ...) elsewhere.
                            node.SetValue("Settings", StringResources.RES_AdvancedBrowserProctectionNodeLabel);
                            break;

                    }
                }

                // Hide the Vulnerability Shield category from a non-(SPower)-Business Edition SALC
                if (!currentSALC.IsEndpointSecurity && category.SettingsCategory == SettingsCategory.VulnerabilityShield) node.Visible = false;

                // Hide the Virus Outbreak, Trusted Programs and Email Scanning settings for these policies when copying
                if (sourcePolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Windows)
                {
                    // These three are hidden for Windows policies on every site edition, unless a
                    // later rule shows them again.
                    if( category.SettingsCategory == SettingsCategory.FlagAsVirusOutbreak
                     || category.SettingsCategory == SettingsCategory.TrustedPrograms
                     || category.SettingsCategory == SettingsCategory.EmailScanning)
                    {
                        node.Visible = false;
                    }

                    // Force the Application Control category to have a distinct display name
                    if (category.SettingsCategory == SettingsCategory.EnableZeroDay
                     || category.SettingsCategory == SettingsCategory.EnableActiveProtection)
                    {
                        // Rules in this method all set Visible on the same node, so later ones
                        // win. Here, on an endpoint security site, Windows policies re-show this
                        // node whatever was decided above.
                        if (currentSALC.IsEndpointSecurity)
                        {
                            node.Visible = true;
                            // Column 0 is the "Settings" column, the only column this tree has.
                            node.SetValue(0, StringResources.RES_AdvancedActiveProtectionNodeLabel);
                        }
                    }
                }

                // Hide all non relevant categories for these policies when copying
                if (sourcePolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Android &&
                    category.SettingsCategory != SettingsCategory.FlagAsVirusOutbreak &&
                    category.SettingsCategory != SettingsCategory.ZipFiles &&
                    category.SettingsCategory != SettingsCategory.ArchiveFiles &&
                    category.SettingsCategory != SettingsCategory.TrustedPrograms &&
                    category.SettingsCategory != SettingsCategory.EmailScanning)
                {
                    // Android keeps only the five categories listed; every other category is
                    // hidden, whatever earlier rules decided.
                    node.Visible = false;
                }

                // Hide all non relevant categories for these policies when copying
                if (sourcePolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.iOS &&
                    category.SettingsCategory != SettingsCategory.TrustedPrograms &&
                    category.SettingsCategory != SettingsCategory.EmailScanning)
                {
                    // iOS keeps only TrustedPrograms and EmailScanning visible.
                    node.Visible = false;
                }

                // Hide all categories not supported by these policies
                if (sourcePolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Mac)
                {
                    // Mac hides only the cases listed; any other category keeps the visibility set
                    // by earlier rules.
                    switch (category.SettingsCategory)
                    {
                        case SettingsCategory.CustomSignatures:
                        case SettingsCategory.CustomSignaturesBOP:
                        case SettingsCategory.CustomSignaturesURL:
                        case SettingsCategory.VirtualExecutionSettings:
                        case SettingsCategory.TCPDetectionSettings:
                        case SettingsCategory.IncrementalScan:
                        case SettingsCategory.EnableZeroDay:
                        case SettingsCategory.PolicyAssignmentValidationOptions:
                        case SettingsCategory.IntrusionPreventionSystem:
                        case SettingsCategory.EnableActiveProtection:
                        case SettingsCategory.ClientUIOptions:
                        case SettingsCategory.BrowserProtection:
                        case SettingsCategory.VulnerabilityShield:
                        case SettingsCategory.BrowserControl:
                        case SettingsCategory.ThreatEngines:
                        case SettingsCategory.FlagAsVirusOutbreak:
                        case SettingsCategory.TrustedPrograms:
                        case SettingsCategory.EmailScanning:
                            node.Visible = false;
                            break;
                    }
                }

                // Only show the relevant categories for these policies, with distinct labels for the scans
                if (sourcePolicy.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.HyperV)
                {
                    // For HyperV policies this switch sets Visible for every category, overriding
                    // all hiding above. Only the listed categories are shown.
                    switch (category.SettingsCategory)
                    {
                        // Example: on a standard site, a BrowserProtection node hidden earlier
                        // reaches the default case and stays hidden, while a RealTime node is
                        // shown whatever was decided above.
                        case SettingsCategory.IncrementalScan:
                            node.Visible = true;
                            node.SetValue(0, StringResources.RES_IncrementalScanNodeLabel);
                            break;
                        case SettingsCategory.FullScan:
                            node.Visible = true;
                            node.SetValue(0, StringResources.RES_FullScanNodeLabel);
                            break;
                        case SettingsCategory.RealTime:
                        case SettingsCategory.AntiPhishing:
                        case SettingsCategory.ActiveProtectionActions:
                        case SettingsCategory.EmailScannerActions:
                        case SettingsCategory.EnableZeroDay:
                        case SettingsCategory.ScanFiles:
                        case SettingsCategory.LogSettings:
                        case SettingsCategory.AlertSettings:
                        case SettingsCategory.ZipFiles:
                        case SettingsCategory.ArchiveFiles:
                        case SettingsCategory.EnableActiveProtection:
                        case SettingsCategory.ClientDetectionSettings:
                            node.Visible = true;
                            break;
                        default:
                            node.Visible = false;
                            break;
                    }
                }

                // Subcategories go through the same rules individually, so a child's visibility is
                // decided separately from its parent's.
                AddSubnodesForCategories(node, category.Subcategories);
            }

        }

        /// <summary>
        /// Bulk load that builds the whole settings tree. The finally block ensures EndUnboundLoad
        /// runs even if fetching or adding the categories throws.
        /// </summary>
        private void AddTreeListNodes()
        {
            // Start bulk updating
            tlSettings.BeginUnboundLoad();
            try
            {
                // Parent ID -1 makes this the top-level node. Its Tag is a string rather than a
                // Category, which is why traversals start from its children.
                TreeListNode topNode = tlSettings.AppendNode(new object[] { StringResources.PolicySettingsCopyTo_AllSettingsNodeLabel }, -1, "All Settings");

                // Add all settings categories, even those the source policy does not have.  These are not valid, since
                // all policies should have an instance of all the categories, but are displayed just in case
                // these are incorrect.
                List<Category> categories = PolicyAttributeHelper.GetCategories();
                // IDs assigned from here on follow this recursion's order, which the nodeIndex + 1
                // lookup and the image index formula both depend on.
                AddSubnodesForCategories(topNode, categories);
            }
            finally
            {
                tlSettings.EndUnboundLoad();
            }
        }

        #region Form Designer Code
        /// <summary>
        /// Left tree of categories to copy, with check boxes and a single "Settings" column; its
        /// check events go to treeList_AfterCheckNode.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlSettings;
        /// <summary>
        /// Right tree of sites and target policies. It allows the indeterminate state, which the
        /// shared handler converts to Checked.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlSitesPolicies;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private LabelControl labelControl1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; child controls in Controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicySettingsCopyTo));
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            tlSettings = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlSitesPolicies = new DevExpress.XtraTreeList.TreeList();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tlSitesPolicies)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(tlSettings);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(tlSitesPolicies);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 261;
            // 
            // tlSettings
            // 
            resources.ApplyResources(tlSettings, "tlSettings");
            tlSettings.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1 });
            tlSettings.CustomizationFormBounds = new System.Drawing.Rectangle(642, 344, 208, 170);
            tlSettings.Name = "tlSettings";
            tlSettings.OptionsBehavior.Editable = false;
            tlSettings.OptionsBehavior.PopulateServiceColumns = true;
            tlSettings.OptionsMenu.EnableColumnMenu = false;
            tlSettings.OptionsMenu.EnableFooterMenu = false;
            tlSettings.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlSettings.OptionsView.ShowCheckBoxes = true;
            tlSettings.OptionsView.ShowIndicator = false;
            tlSettings.GetSelectImage += tlSettings_GetSelectImage;
            tlSettings.AfterCheckNode += treeList_AfterCheckNode;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "Settings";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // tlSitesPolicies
            // 
            resources.ApplyResources(tlSitesPolicies, "tlSitesPolicies");
            tlSitesPolicies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn2 });
            tlSitesPolicies.Name = "tlSitesPolicies";
            tlSitesPolicies.OptionsBehavior.AllowIndeterminateCheckState = true;
            tlSitesPolicies.OptionsBehavior.Editable = false;
            tlSitesPolicies.OptionsMenu.EnableColumnMenu = false;
            tlSitesPolicies.OptionsMenu.EnableFooterMenu = false;
            tlSitesPolicies.OptionsSelection.EnableAppearanceFocusedCell = false;
            tlSitesPolicies.OptionsView.ShowCheckBoxes = true;
            tlSitesPolicies.OptionsView.ShowIndicator = false;
            tlSitesPolicies.AfterCheckNode += treeList_AfterCheckNode;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(treeListColumn2, "treeListColumn2");
            treeListColumn2.FieldName = "Policies";
            treeListColumn2.Name = "treeListColumn2";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // PolicySettingsCopyTo
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(labelControl1);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PolicySettingsCopyTo";
            this.Load += PolicySettingsCopyTo_Load;
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tlSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tlSitesPolicies)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
