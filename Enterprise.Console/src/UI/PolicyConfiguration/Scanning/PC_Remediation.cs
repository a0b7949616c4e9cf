/*
 * Edits the per-threat remediation actions (ignore, report only, quarantine, delete) of a scanning
 * policy through a tree of threat categories and a group of radio buttons. ResetPolicyValues
 * rebuilds the tree from _localPolicy: a default node at the root, with categories below it laid
 * out by the policy type of _currentPolicy (Windows or Mac). Each node's image index doubles as
 * its action value, so the icon shown and the action stored are one number. Focusing a node checks
 * the matching radio button and fills the description. Checking a radio button changes node icons
 * and writes the action into matching _localPolicy entries, and IsDirty compares _localPolicy
 * against _currentPolicy.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
    public partial class PC_Remediation : PC_BasePolicyControl
    {
        /// <summary>
        /// Policy type seen at the previous tree rebuild; GetFocusedNode keeps the old focus only
        /// while this matches the current type.
        /// </summary>
        private PolicyTypeEnum previousSelectedPolicyType;

        public PC_Remediation()
            : base()
        {
            this.InitializeComponent();
            this.lblPageTitle.Text = StringResources.RES_PC_Remediation_PageTitle;
        }

        /// <summary>
        /// Chooses the Mac help topic from _localPolicy's type, while the tree layout is chosen
        /// from _currentPolicy's type.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                if (_localPolicy.PolicyType == (int) PolicyTypeEnum.Mac)
                {
                    return HelpTopicEnum.HELP_MAC_POLICY_REMEDIATE;
                }

                return HelpTopicEnum.HELP_POLICY_SCANNING_REMEDIATION;
            }
        }

        /// <summary>
        /// Images are looked up by casting each action value to an index, so the image list's order
        /// must follow PolicyCategoryTypeActionsEnum; the tree draws node icons from the same list.
        /// </summary>
        private void Remediation_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.pb32x32.Image = Brand.ScanRemediation32;
                this.peAllow.Image = imageList.Images[(int) PolicyCategoryTypeActionsEnum.Ignore];
                this.peReportOnly.Image = imageList.Images[(int) PolicyCategoryTypeActionsEnum.ReportOnly];
                this.peQuarantine.Image = imageList.Images[(int) PolicyCategoryTypeActionsEnum.Quarantine];
                this.peDelete.Image = imageList.Images[(int) PolicyCategoryTypeActionsEnum.Delete];
            }
        }

        /// <summary>
        /// Loading and resetting are the same operation: a full rebuild of the tree from
        /// _localPolicy.
        /// </summary>
        public override void LoadPolicyValues()
        {
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            // The handler is detached while nodes are cleared and focus moves, so the rebuild
            // raises no focus events; the focused node is handled once, explicitly, after the
            // rebuild.
            tlThreatCategories.FocusedNodeChanged -= tlThreatCategories_FocusedNodeChanged;

            // Node objects are discarded by Clear, so the focused node is remembered by its tag
            // data and depth and searched for again in the new tree.
            var oldNode = tlThreatCategories.FocusedNode;
            var oldTag = oldNode != null ? oldNode.Tag as ThreatActionXmlData : null;
            var oldLevel = oldNode != null ? oldNode.Level : -1;
            tlThreatCategories.Nodes.Clear();

            var defaultAction = _localPolicy.ThreatActions.List
                .Where(t => t.IsThreatType && t.ThreatDescription == "default")
                .FirstOrDefault();
            // With no stored default entry, a fallback with category ID 0 and the Quarantine
            // action is used; it is attached only to the tree node here.
            if (defaultAction == null)
            {
                defaultAction = new ThreatActionXmlData("default", true, (int)PolicyCategoryTypeActionsEnum.Quarantine, 0);
            }

            // Parent 0 puts the node at the root, and passing the action as image index makes the
            // node's icon show it.
            var defaultNode = tlThreatCategories.AppendNode(
                new[] { StringResources.DefaultAction_Label },
                0, // parent
                defaultAction.Action,     // image index
                defaultAction.Action,     // select image index
                defaultAction.Action,     // state image index
                CheckState.Indeterminate);
            defaultAction.Summary = StringResources.RES_PC_Remediation_DefaultTreeNodeTag;
            defaultNode.Tag = defaultAction;
            this.lblDescription.Text = defaultAction.Summary;

            PopulateCategories(defaultNode, this.currentPolicyType);

            tlThreatCategories.ExpandAll();
            // Focus returns to the node matching the old one if found and the policy type is
            // unchanged; otherwise the first root node, the default node, is focused.
            tlThreatCategories.FocusedNode = GetFocusedNode(FindMatchingNode(tlThreatCategories.Nodes, oldTag, oldLevel), tlThreatCategories.Nodes.FirstNode);
            // Called directly because the focus handler is still detached at this point.
            SetRadioButtonAndDescription(tlThreatCategories.FocusedNode);

            tlThreatCategories.FocusedNodeChanged += tlThreatCategories_FocusedNodeChanged;
            EnableControls();
        }

        /// <summary>
        /// Returns defaultNode when there is no match or the policy type changed since the previous
        /// call, and records the current type for the next call either way.
        /// </summary>
        private TreeListNode GetFocusedNode(TreeListNode old, TreeListNode defaultNode)
        {
            TreeListNode focusedNode = (old == null || previousSelectedPolicyType != this.currentPolicyType) ? defaultNode : old;

            previousSelectedPolicyType = this.currentPolicyType;
            
            return focusedNode;
        }

        /// <summary>
        /// Depth-first, pre-order search; a node matches when its depth, threat-type flag and
        /// category ID all equal those of the remembered tag. Returns null when the tag is null or
        /// nothing matches.
        /// </summary>
        private TreeListNode FindMatchingNode(TreeListNodes nodes, ThreatActionXmlData tag, int level)
        {
            if (tag == null)
            {
                return null;
            }

            foreach (TreeListNode node in nodes)
            {
                var data = node.Tag as ThreatActionXmlData;
                if (data != null && node.Level == level && data.IsThreatType == tag.IsThreatType && data.ThreatCategoryID == tag.ThreatCategoryID)
                {
                    return node;
                }

                var found = FindMatchingNode(node.Nodes, tag, level);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Any policy type other than Windows or Mac, including Undefined when _currentPolicy is
        /// null, leaves the default node without children.
        /// </summary>
        private void PopulateCategories(TreeListNode defaultNode, PolicyTypeEnum policyType)
        {
            if (policyType == PolicyTypeEnum.Windows)
            {
                PopulateCategoriesForWindowsPolicy(defaultNode);
            }
            else if (policyType == PolicyTypeEnum.Mac)
            {
                PopulateCategoriesForMacPolicy(defaultNode);
            }
        }

        /// <summary>
        /// Builds three levels: default node, a node per threat type, and that type's categories
        /// below it. Missing entries are created with inherited actions: a threat type takes the
        /// default node's current action, and a category takes its threat type's action.
        /// </summary>
        private void PopulateCategoriesForMacPolicy(TreeListNode defaultNode)
        {
            var threatTypes = this.SALC.GetThreatTypes();
            ThreatActionXmlData action = null;
            TreeListNode node = null;
            TreeListNode childNode = null;
            int actionType = 0;

            foreach (var threatType in threatTypes)
            {
                // no Live Grid Check on mac, skip it
                if (threatType.Key >= (int)ThreatCategoryTypeEnum.LiveGridCheck) continue;
                
                action = _localPolicy.ThreatActions.List
                    .Where(t => t.IsThreatType && t.ThreatCategoryID == threatType.Key)
                    .FirstOrDefault();
                if (action == null)
                {
                    action = new ThreatActionXmlData(threatType.Value, true, defaultNode.ImageIndex, threatType.Key);
                }

                node = tlThreatCategories.AppendNode(
                    new[] { action.ThreatDescription },
                    defaultNode.Id, // parent
                    action.Action,     // image index
                    action.Action,     // select image index
                    action.Action,     // state image index
                    CheckState.Indeterminate);
                action.Summary = StringResources.RES_PC_Remediation_ThreatTreeNodeTagPartI
                    + " " + threatType.Value
                    + StringResources.RES_PC_Remediation_ThreatTreeNodeTagPartII;
                node.Tag = action;

                // Saved before action is reused for the categories, so new categories inherit the
                // threat type's action.
                actionType = action.Action;

                var threatCategories = this.SALC.GetThreatCategories(threatType.Key);
                foreach (var category in threatCategories)
                {
                    action = _localPolicy.ThreatActions.List
                            .Where(t => !t.IsThreatType && t.ThreatCategoryID == category.CategoryID)
                            .FirstOrDefault();
                    if (action == null)
                    {
                        action = new ThreatActionXmlData(category.CategoryName, false, actionType, category.CategoryID);
                    }

                    childNode = tlThreatCategories.AppendNode(
                        new[] { category.CategoryName },
                        node.Id, // parent
                        action.Action,     // image index
                        action.Action,     // select image index
                        action.Action,     // state image index
                        CheckState.Indeterminate);
                    action.Summary = category.CategoryDescription;
                    childNode.Tag = action;
                }

                // Appends the child count to the caption, e.g. a threat type with 3 categories
                // shows as "Name (3)".
                node.SetValue(0, node.GetDisplayText(0) + " (" + node.Nodes.Count + ")");
            }
        }

        /// <summary>
        /// Windows policies get a flat list of BeetleCategories under the default node; each tag is
        /// the policy's own category object.
        /// </summary>
        private void PopulateCategoriesForWindowsPolicy(TreeListNode defaultNode)
        {
            foreach (var beetleCategory in _localPolicy.ThreatActions.BeetleCategories)
            {
                // Name and description come from the SALC category with the same ID; if none
                // exists, the stored description is the name and the summary is empty.
                var uiTags = this.SALC.ThreatCategories.Where(c => c.CategoryID == beetleCategory.ThreatCategoryID).FirstOrDefault();
                var node = tlThreatCategories.AppendNode(
                    new[] { uiTags != null ? uiTags.CategoryName : beetleCategory.ThreatDescription },
                    defaultNode.Id, // parent
                    beetleCategory.Action,     // image index
                    beetleCategory.Action,     // select image index
                    beetleCategory.Action,     // state image index
                    CheckState.Indeterminate);
                node.Tag = beetleCategory;
                beetleCategory.Summary = uiTags != null ? uiTags.CategoryDescription : String.Empty;
            }
        }

        /// <summary>
        /// In read-only mode the action choices are hidden while the tree stays visible for
        /// browsing.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            this.grpCategoryRemediationLevel.Visible = !this.IsReadOnly;
            this.lblCleanIfPossible.Visible = !this.IsReadOnly;
        }

        /// <summary>
        /// Dirty when the first ID-0 entry differs in action between the two policies, or when any
        /// category of _localPolicy differs in action from its counterpart in _currentPolicy.
        /// Entries with no counterpart on the other side never count as changes.
        /// </summary>
        public override bool IsDirty()
        {
            var localPolicyDefaultAction = _localPolicy.ThreatActions.List.Where(c => c.ThreatCategoryID == 0).FirstOrDefault();
            var policyDefaultAction = _currentPolicy.ThreatActions.List.Where(c => c.ThreatCategoryID == 0).FirstOrDefault();

            if (localPolicyDefaultAction != null && policyDefaultAction != null)
            {
                if (localPolicyDefaultAction.Action != policyDefaultAction.Action)
                {
                    return true;
                }
            }

            var localPolicyCategories = GetThreatCategoriesForPolicy(_localPolicy);
            var policyCategories = GetThreatCategoriesForPolicy(_currentPolicy);

            // Counterparts are matched by both the threat-type flag and the category ID, because a
            // threat type and a category can share an ID.
            if (localPolicyCategories.Count > 0)
            {
                foreach (var category in localPolicyCategories)
                {
                    var currentSetting = policyCategories.Where(c => c.IsThreatType == category.IsThreatType && c.ThreatCategoryID == category.ThreatCategoryID).FirstOrDefault();

                    if (currentSetting != null && category.Action != currentSetting.Action)
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Each policy is read by its own type: BeetleCategories for Windows, the full action list
        /// for Mac, and an empty list otherwise.
        /// </summary>
        private List<ThreatActionXmlData> GetThreatCategoriesForPolicy(PolicyXmlData policy)
        {
            if (policy.PolicyType == (int) PolicyTypeEnum.Windows)
            {
                return policy.ThreatActions.BeetleCategories;
            }
            else if (policy.PolicyType == (int) PolicyTypeEnum.Mac)
            {
                return policy.ThreatActions.List;
            }

            return new List<ThreatActionXmlData>();
        }

        /// <summary>
        /// Only user-driven focus changes reach here; the rebuild calls
        /// SetRadioButtonAndDescription itself.
        /// </summary>
        private void tlThreatCategories_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs args)
        {
            if (args.Node != null)
            {
                SetRadioButtonAndDescription(args.Node);
            }
        }

        private void SetRadioButtonAndDescription(TreeListNode focusedNode)
        {
            // The node's image index is read back as its action; any value other than Delete,
            // Quarantine or ReportOnly selects rbAllow.
            var button = GetRadioButtonFromAction((PolicyCategoryTypeActionsEnum)focusedNode.ImageIndex);
            SetRadioButtonCheckState(button, true);

            SetDescriptionLabel(this.currentPolicyType, focusedNode);
        }

        /// <summary>
        /// Undefined when no current policy is set; the tree layout, description lookup and focus
        /// restoration all key off this value.
        /// </summary>
        private PolicyTypeEnum currentPolicyType
        {
            get
            {
                if (_currentPolicy == null)
                {
                    return PolicyTypeEnum.Undefined;
                }

                return (PolicyTypeEnum)_currentPolicy.PolicyType;
            }
        }

        /// <summary>
        /// For Undefined or other types the description label is left as it was.
        /// </summary>
        private void SetDescriptionLabel(PolicyTypeEnum policyType, TreeListNode focusedNode)
        {
            if (policyType == PolicyTypeEnum.Windows)
            {
                SetDescriptionLabelForWindowsPolicy(((ThreatActionXmlData)focusedNode.Tag).ThreatCategoryID);
            }
            else if (policyType == PolicyTypeEnum.Mac)
            {
                SetDescriptionLabelForMacPolicy(focusedNode);
            }
        }

        /// <summary>
        /// ID 0 or below denotes the default node and shows the default text. A positive ID with no
        /// SALC category leaves the previous description in place.
        /// </summary>
        private void SetDescriptionLabelForWindowsPolicy(int id)
        {
            if (id > 0)
            {
                var category = this.SALC.ThreatCategories.Where(c => c.CategoryID == id).FirstOrDefault();
                if (category != null)
                {
                    this.lblDescription.Text = category.CategoryDescription ?? String.Empty;
                }
                
            } else {
                this.lblDescription.Text = StringResources.RES_PC_Remediation_DefaultTreeNodeTag;
            }
        }

        private void SetDescriptionLabelForMacPolicy(TreeListNode focusedNode)
        {
            // A node without ThreatActionXmlData shows the summary of a freshly constructed
            // instance.
            var tagData = (focusedNode.Tag as ThreatActionXmlData) ?? new ThreatActionXmlData();
            this.lblDescription.Text = tagData.Summary;
        }

        /// <summary>
        /// Handlers are detached so that programmatic checking does not run
        /// radioButton_CheckedChanged, which would prompt the user and write into the policy.
        /// Because the buttons share one radio group, checking one unchecks the others, and those
        /// events are suppressed too.
        /// </summary>
        private void SetRadioButtonCheckState(CheckEdit button, bool isChecked)
        {
            this.rbAllow.CheckedChanged -= this.radioButton_CheckedChanged;
            this.rbDelete.CheckedChanged -= this.radioButton_CheckedChanged;
            this.rbQuarantine.CheckedChanged -= this.radioButton_CheckedChanged;
            this.rbReportOnly.CheckedChanged -= this.radioButton_CheckedChanged;
                                 
            button.Checked = isChecked;

            this.rbAllow.CheckedChanged += this.radioButton_CheckedChanged;
            this.rbDelete.CheckedChanged += this.radioButton_CheckedChanged;
            this.rbQuarantine.CheckedChanged += this.radioButton_CheckedChanged;
            this.rbReportOnly.CheckedChanged += this.radioButton_CheckedChanged;
        }

        /// <summary>
        /// A radio group raises this for the button being unchecked as well, so only the newly
        /// checked button does any work.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.tlThreatCategories.Focus();
            var button = (CheckEdit)sender;
            if (button.Checked){
                PolicyCategoryTypeActionsEnum action = GetActionFromRadioButton(button);

                // The cascade reaches children and grandchildren of the focused node, two levels,
                // which covers the whole Mac tree from the default node.
                bool applyToSubCategories = ShouldApplySettingToSubNodes(tlThreatCategories.FocusedNode);
                if (applyToSubCategories) {
                    foreach (TreeListNode node in tlThreatCategories.FocusedNode.Nodes) {
                        SetAction(node, action);
                        foreach (TreeListNode childNode in node.Nodes) {
                            SetAction(childNode, action);
                        }
                    }
                }
                SetAction(tlThreatCategories.FocusedNode, action);

                // Node icons are set first; the policy entries then get the same action through
                // the categories gathered from the focused node.
                UpdateCategoriesInPolicy(_currentPolicy, tlThreatCategories.FocusedNode, action, applyToSubCategories);
            }
        }

        private void SetAction(TreeListNode node, PolicyCategoryTypeActionsEnum action) {
            node.ImageIndex = (int) action;
            node.SelectImageIndex = (int) action;
        }

        /// <summary>
        /// Each gathered key is matched in _localPolicy's action list by ID and threat-type flag;
        /// keys without a matching entry are skipped, so no entries are added here.
        /// </summary>
        private void UpdateCategoriesInPolicy(PolicyXmlData policy, TreeListNode node, PolicyCategoryTypeActionsEnum action, bool applyToSubCategories) {
            var categories = new List<ThreatActionXmlData>();
            GetNodeCategories(node, ref categories, applyToSubCategories);

            foreach (var category in categories) {
                var policyCategory = _localPolicy.ThreatActions.List.Where(c => (c.ThreatCategoryID == category.ThreatCategoryID) && (c.IsThreatType == category.IsThreatType)).FirstOrDefault();
                if (policyCategory != null) {
                    policyCategory.Action = (int) action;
                }
            }
        }

        /// <summary>
        /// A node without children gets no prompt and no cascade; otherwise the cascade runs only
        /// when the user answers Yes.
        /// </summary>
        private bool ShouldApplySettingToSubNodes(TreeListNode node) {
            if (!node.HasChildren || DialogResult.Yes != XtraMessageBox.Show(this, StringResources.RES_PC_Remediation_CategoryChangePrompt, StringResources.RES_PC_Remediation_CategoryChangeDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects subtree tags before the node's own tag when cascading; without cascading only
        /// the node's tag, plus any lookup keys below.
        /// </summary>
        private void GetNodeCategories(TreeListNode node, ref List<ThreatActionXmlData> categories, bool applyToSubCategories) {
            if (applyToSubCategories) {
                foreach (TreeListNode subNode in node.Nodes) {
                    GetNodeCategories(subNode, ref categories, applyToSubCategories);
                }
            }

            var category = (ThreatActionXmlData)node.Tag;
            categories.Add(category);
            
            // For a threat type, every category SALC lists for it is added as well, unless its
            // categories are shown under it and the cascade was declined. These are lookup keys
            // carrying only ID, type flag and name.
            if (category.IsThreatType && (applyToSubCategories || !node.HasChildren)) {
                var subCategories = this.SALC.GetThreatCategories(category.ThreatCategoryID);
                foreach (var subCategory in subCategories) {
                    categories.Add(new ThreatActionXmlData {
                        ThreatCategoryID = subCategory.CategoryID,
                        IsThreatType = false,
                        ThreatDescription = subCategory.CategoryName
                    });
                }
            }
        }

        /// <summary>
        /// Used with image indexes read from nodes; any other value maps to rbAllow.
        /// </summary>
        private CheckEdit GetRadioButtonFromAction(PolicyCategoryTypeActionsEnum action)
        {
            switch (action)
            {
                case PolicyCategoryTypeActionsEnum.Delete:
                    return this.rbDelete;
                case PolicyCategoryTypeActionsEnum.Quarantine:
                    return this.rbQuarantine;
                case PolicyCategoryTypeActionsEnum.ReportOnly:
                    return this.rbReportOnly;
                default:
                    return this.rbAllow;
            }
        }

        /// <summary>
        /// Any button other than the three named maps to Ignore, which is how rbAllow is
        /// represented.
        /// </summary>
        private PolicyCategoryTypeActionsEnum GetActionFromRadioButton(CheckEdit button)
        {
            var action = PolicyCategoryTypeActionsEnum.Ignore;
            
            if (button == this.rbReportOnly)
                action = PolicyCategoryTypeActionsEnum.ReportOnly;
            else if (button == this.rbQuarantine)
                action = PolicyCategoryTypeActionsEnum.Quarantine;
            else if (button == this.rbDelete)
                action = PolicyCategoryTypeActionsEnum.Delete;

            return action;
        }

        /// <summary>
        /// Each picture's Tag holds its radio button, set in the designer, so clicking the image
        /// works like clicking the button.
        /// </summary>
        private void pictureEdit_Click(object sender, EventArgs e)
        {
            var pictureEdit = (PictureEdit)sender;
            ToggleRadioButton((CheckEdit)pictureEdit.Tag);
        }

        /// <summary>
        /// Checking goes through the attached handler, so the prompt and policy update run as for a
        /// direct click; clicking an already checked button changes nothing and raises no event.
        /// </summary>
        private void ToggleRadioButton(CheckEdit button)
        {
            button.Focus();
            button.Checked = true;
        }
    }
}
