/*
 * Edits the site's console-user list and each user's access rights: a site level, a blanket level
 * for all policies, and per-policy levels when the blanket level is Custom. The users tree is
 * bound to the ConsoleUserXmlData records in _localConfig, and the two combos and the policies
 * tree show the focused user's record. When focus moves, SaveNode writes the combo and grid values
 * back into the old record before the new one is loaded. Loading works down a chain, site level to
 * all-policies level to per-policy rows, and each step unhooks its own change handler while it
 * sets values in code. IsDirty compares the edited list with _salc.VssConfig.ConsoleUsers.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.VssConfiguration
{
    public partial class VC_SiteUsers : VC_BaseConfigurationControl
    {
        #region Private Storage Variables
        /// <summary>
        /// One row per policy in _salc.Policies, rebuilt on reset and shared by all users; its
        /// AccessLevel values always show the focused user's rights.
        /// </summary>
        private List<PolicyAccessData> _policies;
        /// <summary>
        /// Each combo's items are added in the same order as its lookup list, so a combo's
        /// SelectedIndex also indexes this list and the two lists after it.
        /// </summary>
        private List<AccessLookup> siteAccessLookups = new List<AccessLookup>();
        private List<AccessLookup> allPoliciesAccessLookups = new List<AccessLookup>();
        private List<AccessLookup> policyAccessLookups = new List<AccessLookup>();

        /// <summary>
        /// Pairs a display text with its AccessLevelEnum value; the combos show only Description
        /// and map back to Value by position.
        /// </summary>
        private class AccessLookup
        {
            public string Description { get; set; }
            public AccessLevelEnum Value { get; set; }
        }
        /// <summary>
        /// Row model for the policies tree; Guid links a row to the PolicyAccessXmlData entries of
        /// a user.
        /// </summary>
        private class PolicyAccessData
        {
            public string Name { get; set; }
            public string Guid { get; set; }
            public AccessLevelEnum AccessLevel { get; set; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiate a new instance and set the title label.
        /// </summary>
        public VC_SiteUsers()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES__VC_SiteUsers_PageTitle;
        }
        #endregion

        /// <summary>
        /// Opens the site configuration user-administration help topic.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_USER_ADMIN;
            }
        }

        #region Initialization Methods
        private void VC_SiteUsers_Load(object sender, EventArgs e)
        {
            // The lookup lists are filled only at run time; the combo handlers and SaveNode index
            // into them and assume they are filled.
            if (!this.DesignMode)
            {
                // Site access allows only ReadOnly and ReadWrite, so index 0 is ReadOnly and index
                // 1 is ReadWrite.
                siteAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadOnly, Description = AccessLevelEnum.ReadOnly.GetEnumDescription() });
                siteAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadWrite, Description = AccessLevelEnum.ReadWrite.GetEnumDescription() });

                foreach (var item in siteAccessLookups)
                {
                    cboSiteAccessLevel.Properties.Items.Add(item.Description);
                }

                // The all-policies choice adds None and Custom: indexes 0 None, 1 ReadOnly, 2
                // ReadWrite, 3 Custom.
                allPoliciesAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.None, Description = AccessLevelEnum.None.GetEnumDescription() });
                allPoliciesAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadOnly, Description = AccessLevelEnum.ReadOnly.GetEnumDescription() });
                allPoliciesAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadWrite, Description = AccessLevelEnum.ReadWrite.GetEnumDescription() });
                allPoliciesAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.Custom, Description = AccessLevelEnum.Custom.GetEnumDescription() });

                foreach (var item in allPoliciesAccessLookups)
                {
                    cboAllPoliciesAccessLevel.Properties.Items.Add(item.Description);
                }

                // Per-policy cells offer no Custom, since Custom only means that the levels are
                // set per policy.
                policyAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.None, Description = AccessLevelEnum.None.GetEnumDescription() });
                policyAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadOnly, Description = AccessLevelEnum.ReadOnly.GetEnumDescription() });
                policyAccessLookups.Add(new AccessLookup { Value = AccessLevelEnum.ReadWrite, Description = AccessLevelEnum.ReadWrite.GetEnumDescription() });
                repositoryItemLookUpEdit1.DataSource = policyAccessLookups;
                // Tie the lookup's two designer columns to the AccessLookup properties, matching
                // the DisplayMember and ValueMember set in the designer.
                repositoryItemLookUpEdit1.Columns[0].FieldName = "Description";
                repositoryItemLookUpEdit1.Columns[1].FieldName = "Value";
            }
        }
        #endregion

        #region Implemented Base Configuration Control Methods
        public override void LoadConfigValues()
        {
            ResetConfigValues();
        }
        /// <summary>
        /// Drops per-policy edits in the grid and rebinds both trees; every policy row starts at
        /// None until a user is focused.
        /// </summary>
        public override void ResetConfigValues()
        {
            _policies = new List<PolicyAccessData>();
            foreach (PolicyXmlData item in _salc.Policies.Values)
            {
                _policies.Add(new PolicyAccessData { AccessLevel = AccessLevelEnum.None, Guid = item.GUID, Name = item.DisplayName });
            }
            SetTreeListDataSource(tlPolicies, _policies);
            SetTreeListDataSource(tlUsers, _localConfig.ConsoleUsers);
            EnableControls();
        }
        public override bool SaveConfigValues()
        {
            // Reports success with no further work: edits are already written into the
            // ConsoleUserXmlData records of _localConfig as they are made.
            return true;
        }
        public override void EnableControls()
        {
            base.EnableControls();
            pb32x32.Image = Brand.SiteSecurityUsers32;

            if (!this.IsReadOnly)
            {
                // All per-user settings need a focused user, since the handlers read its record.
                gbUserSettings.Enabled = tlUsers.FocusedNode != null;
                // Site Modify forces all-policy Modify, so the all-policies choice is locked (with no
                // user focused the site level combo has no selection).
                cboAllPoliciesAccessLevel.Enabled = tlUsers.FocusedNode != null && (siteAccessLookups[cboSiteAccessLevel.SelectedIndex].Value != AccessLevelEnum.ReadWrite);
                // The per-policy grid is editable only while the all-policies combo shows the
                // Custom description.
                tlPolicies.Enabled = (string)cboAllPoliciesAccessLevel.SelectedItem == AccessLevelEnum.Custom.GetEnumDescription();
                btnAddUser.Enabled = true;

                if (tlUsers.FocusedNode == null)
                {
                    btnRemoveUser.Enabled = false;
                }
                else
                {
                    // A focused user whose name, uppercased, equals
                    // _salc.AccessControlList.UserName cannot be removed.
                    string currentUser = tlUsers.FocusedNode.GetValue("UserName") as string;
                    if (currentUser.ToUpper() == _salc.AccessControlList.UserName)
                    {
                        btnRemoveUser.Enabled = false;
                    }
                    else
                    {
                        btnRemoveUser.Enabled = true;
                    }
                }
            }
        }
        public override bool IsDirty()
        {
            // A different user count means dirty at once; with equal counts the records are
            // compared by user name.
            return (this._localConfig.ConsoleUsers.Count == this._salc.VssConfig.ConsoleUsers.Count)
                ? UsersListsAreDifferent(_localConfig.ConsoleUsers, _salc.VssConfig.ConsoleUsers)
                : true;
        }

        /// <summary>
        /// Returns true at the first difference found while walking list against list2. Each user
        /// must exist in list2 by exact name with the same site and policy levels. When the policy
        /// level is -1 the per-policy entries must match too: same count, and each (guid, level)
        /// pair found in list2. For example, local entries {A:ReadOnly} against saved {A:ReadWrite}
        /// count as different. With equal counts, checking one direction is enough to find a user
        /// who was added or removed.
        /// </summary>
        bool UsersListsAreDifferent(List<ConsoleUserXmlData> list, List<ConsoleUserXmlData> list2) {
            foreach (ConsoleUserXmlData item in list)
            {
                ConsoleUserXmlData cx2 = list2.Where(u => u.UserName == item.UserName).FirstOrDefault();
                if (cx2 == null)
                {
                    return true;
                }
                if (item.SiteLevelAccessID != cx2.SiteLevelAccessID || item.PolicyLevelAccessID != cx2.PolicyLevelAccessID)
                {
                    return true;
                }
                if (item.PolicyLevelAccessID == -1)
                {
                    if (item.Policies.Count != cx2.Policies.Count)
                    {
                        return true;
                    }
                    foreach (PolicyAccessXmlData pad in item.Policies)
                    {
                        if (cx2.Policies.Where(p => p.AccessLevelID == pad.AccessLevelID && p.PolicyGuid == pad.PolicyGuid).Count() == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region Tree List Methods
        private void tlUsers_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The old user's record must be saved first, because the combos and policy rows are
            // about to be overwritten with the new user's values.
            SaveNode(e.OldNode);
            if (e.Node != null)
            {
                ConsoleUserXmlData cuxd = (ConsoleUserXmlData)tlUsers.GetDataRecordByNode(e.Node);
                updateSiteAccess(cuxd);
            }
            this.EnableControls();
        }
        /// <summary>
        /// Unhooks the site combo handler so that setting its selection in code doesn't run the
        /// user-change path, which would write back into the focused record while the values are
        /// still half loaded.
        /// </summary>
        private void updateSiteAccess(ConsoleUserXmlData cuxd) {
            cboSiteAccessLevel.SelectedIndexChanged -= new System.EventHandler(this.cboSiteAccessLevel_SelectedIndexChanged);
            cboSiteAccessLevel.SelectedItem = ((AccessLevelEnum)cuxd.SiteLevelAccessID).GetEnumDescription();
            UpdateAllPoliciesAccess(cuxd);
            cboSiteAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cboSiteAccessLevel_SelectedIndexChanged);
        }
        private void UpdateAllPoliciesAccess(ConsoleUserXmlData cuxd)
        {
            cboAllPoliciesAccessLevel.SelectedIndexChanged -= new System.EventHandler(this.cboAllPoliciesAccessLevel_SelectedIndexChanged);
            //If Site Level Access is Modify, then set all Policy Access to Modify.
            if (siteAccessLookups[cboSiteAccessLevel.SelectedIndex].Value == AccessLevelEnum.ReadWrite)
            {
                cboAllPoliciesAccessLevel.SelectedItem = AccessLevelEnum.ReadWrite.GetEnumDescription();
                // The forced ReadWrite is written into the record as well as the combo, so the
                // site rule holds on the stored data too.
                cuxd.PolicyLevelAccessID = (int)AccessLevelEnum.ReadWrite;
            }
            else
            {
                cboAllPoliciesAccessLevel.SelectedItem = ((AccessLevelEnum)cuxd.PolicyLevelAccessID).GetEnumDescription();
            }
            UpdatePolicyAccess(cuxd);
            cboAllPoliciesAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cboAllPoliciesAccessLevel_SelectedIndexChanged);
        }
        /// <summary>
        /// Fills the shared policy rows from the record. With Custom, each row takes the level of
        /// the record's entry with its guid, or None if there is none, and entries whose guid has
        /// no row are ignored. Otherwise every row shows the user's blanket level. The lookup
        /// handler is unhooked so that refilling the grid doesn't count as a user edit.
        /// </summary>
        private void UpdatePolicyAccess(ConsoleUserXmlData cuxd)
        {
            repositoryItemLookUpEdit1.EditValueChanged -= new System.EventHandler(this.repositoryItemLookUpEdit1_EditValueChanged);
            if ((int)allPoliciesAccessLookups[cboAllPoliciesAccessLevel.SelectedIndex].Value == (int)AccessLevelEnum.Custom)
            {
                foreach (PolicyAccessData pad in _policies)
                {
                    PolicyAccessXmlData paxd = cuxd.Policies.Where(p => p.PolicyGuid == pad.Guid).FirstOrDefault();
                    if (paxd != null)
                    {
                        pad.AccessLevel = (AccessLevelEnum)paxd.AccessLevelID;
                    }
                    else
                    {
                        pad.AccessLevel = AccessLevelEnum.None;
                    }
                }
                foreach (PolicyAccessXmlData paxd in cuxd.Policies)
                {
                    PolicyAccessData pad = _policies.Where(p => p.Guid == paxd.PolicyGuid).FirstOrDefault();
                    if (pad != null)
                    {
                        pad.AccessLevel = (AccessLevelEnum)paxd.AccessLevelID;
                    }
                }
            }
            else
            {
                foreach (PolicyAccessData item in _policies)
                {
                    item.AccessLevel = (AccessLevelEnum)cuxd.PolicyLevelAccessID;
                }
            }
            // Rebinding makes the tree show the row values changed above.
            SetTreeListDataSource(tlPolicies, _policies);
            repositoryItemLookUpEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemLookUpEdit1_EditValueChanged);
        }
        /// <summary>
        /// Writes the combos and policy rows back into the node's record. Entries are rebuilt only
        /// for Custom and keep only rows whose level's integer value is greater than None's. For
        /// example, with A ReadWrite, B None and C ReadOnly the user gets two entries, A and C. For
        /// any other level the entry list stays empty.
        /// </summary>
        private void SaveNode(TreeListNode node)
        {
            if (node != null)
            {
                ConsoleUserXmlData cuxd = (ConsoleUserXmlData)tlUsers.GetDataRecordByNode(node);
                if (cuxd != null)
                {
                    cuxd.SiteLevelAccessID = (int)siteAccessLookups[cboSiteAccessLevel.SelectedIndex].Value;
                    cuxd.PolicyLevelAccessID = (int)allPoliciesAccessLookups[cboAllPoliciesAccessLevel.SelectedIndex].Value;
                    cuxd.Policies.Clear();
                    if (cuxd.PolicyLevelAccessID == (int)AccessLevelEnum.Custom)
                    {
                        foreach (PolicyAccessData pad in _policies)
                        {
                            if ((int)pad.AccessLevel > (int)AccessLevelEnum.None)
                            {
                                cuxd.Policies.Add(new PolicyAccessXmlData
                                {
                                    PolicyName = pad.Name,
                                    AccessLevelID = (int)pad.AccessLevel,
                                    PolicyGuid = pad.Guid
                                });
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region UI Event Methods
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                using (VC_AddConsoleUserDialog dialog = new VC_AddConsoleUserDialog())
                {
                    List<string> availableUsers = new List<string>();
                    // Offers only names from _salc.UpdateUserList() that don't already exist here
                    // by exact name.
                    foreach (string user in _salc.UpdateUserList())
                    {
                        if (_localConfig.ConsoleUsers.Where(c => c.UserName == user).Count() == 0)
                        {
                            availableUsers.Add(user);
                        }
                    }

                    dialog.AvailableUsers = availableUsers;

                    dialog.ExistingUsers = _localConfig.ConsoleUsers.Select(u => u.UserName).ToList();
                    dialog.SALC = _salc;

                    if (DialogResult.OK == dialog.ShowDialog() && !string.IsNullOrEmpty(dialog.ConsoleUserName))
                    {
                        // A new user starts with ReadWrite at both the site and all-policies
                        // level.
                        ConsoleUserXmlData cuxd = new ConsoleUserXmlData
                        {
                            PolicyLevelAccessID = (int)AccessLevelEnum.ReadWrite,
                            SiteLevelAccessID = (int)AccessLevelEnum.ReadWrite,
                            UserName = dialog.ConsoleUserName,
                        };
                        _localConfig.ConsoleUsers.Add(cuxd);
                        SetTreeListDataSource(tlUsers, _localConfig.ConsoleUsers);
                        // Focuses the new node, found by its display text in the first column,
                        // which raises FocusedNodeChanged and so loads the new user into the
                        // combos.
                        foreach (TreeListNode item in tlUsers.Nodes)
                        {
                            if (item.GetDisplayText(0) == dialog.ConsoleUserName)
                            {
                                tlUsers.FocusedNode = item;
                                break;
                            }
                        }
                    }
                    this.EnableControls();
                }
            }
        }
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            if (tlUsers.FocusedNode != null)
            {
                // Removes the focused node from the tree; EnableControls then updates the buttons
                // for whatever node is focused next.
                tlUsers.Nodes.Remove(tlUsers.FocusedNode);
            }
            this.EnableControls();
        }
        /// <summary>
        /// Clearing DataSource and binding a new BindingSource makes the tree rebuild from the
        /// list's current contents, picking up added items and changed values.
        /// </summary>
        private void SetTreeListDataSource<T>(DevExpress.XtraTreeList.TreeList TreeList, List<T> DataSourceList)
        {
            TreeList.DataSource = null;
            BindingSource bindingSource = new BindingSource();
            bindingSource.ResetBindings(false);
            bindingSource.DataSource = DataSourceList;
            TreeList.DataSource = bindingSource;
        }
        private void cboSiteAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only with a focused user, because gbUserSettings is disabled otherwise and the
            // record is cast without a null check.
            ConsoleUserXmlData cuxd = (ConsoleUserXmlData)tlUsers.GetDataRecordByNode(tlUsers.FocusedNode);
            cuxd.SiteLevelAccessID = (int)siteAccessLookups[cboSiteAccessLevel.SelectedIndex].Value;
            // Setting the site level to ReadWrite forces the all-policies level to ReadWrite
            // before SaveNode writes it back.
            UpdateAllPoliciesAccess(cuxd);
            SaveNode(tlUsers.FocusedNode);
            this.EnableControls();
        }
        private void cboAllPoliciesAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConsoleUserXmlData cuxd = (ConsoleUserXmlData)tlUsers.GetDataRecordByNode(tlUsers.FocusedNode);
            // Choosing Custom loads the user's stored per-policy entries into the grid; any other
            // choice applies that level to every row.
            cuxd.PolicyLevelAccessID = (int)allPoliciesAccessLookups[cboAllPoliciesAccessLevel.SelectedIndex].Value;
            UpdatePolicyAccess(cuxd);
            SaveNode(tlUsers.FocusedNode);
            this.EnableControls();
        }
        private void repositoryItemLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            PolicyAccessData pad = (PolicyAccessData)tlPolicies.GetDataRecordByNode(tlPolicies.FocusedNode);
            // The new level is taken from the row index of the lookup's selected item and cast to
            // AccessLevelEnum, not from its Value.
            pad.AccessLevel = (AccessLevelEnum)((DevExpress.XtraEditors.LookUpEdit)sender).ItemIndex;
            // Saving after each cell edit rebuilds the user's per-policy entries from all rows.
            SaveNode(tlUsers.FocusedNode);
            this.EnableControls();
        }
        #endregion
    }
}
