/*
 * A policy page that shows and edits device-control settings: an enable switch, an auditing level,
 * temporary-access requests, forced encryption, and a tree of device categories with their
 * exclusions. Edits go into _localPolicy, while _currentPolicy is the baseline that IsDirty and
 * the enable warning compare against. LoadPolicyValues runs ResetPolicyValues, which copies the
 * local policy into the controls and rebuilds the tree. SavePolicyValues writes back only the
 * checkboxes and the combo; category and exclusion edits are written into _localPolicy by the
 * event handlers as they happen. Toggling forced encryption adds or removes fixed exclusions on
 * the removable-storage category and refreshes its tree row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using DevExpress.XtraTreeList.Nodes;
using ZENVIVIO.Foundation;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    public partial class PC_DeviceControlSettings : PC_BasePolicyControl
    {

        #region Member Variables
        /// <summary>
        /// When false, cbForceEncryption_CheckedChanged skips the yes/no prompt about the
        /// internal-disk exclusion. ResetPolicyValues clears it while setting the checkbox from
        /// code, so loading a policy shows no prompt.
        /// </summary>
        private bool bAskForSecondaryHdd = true;
        /// <summary>
        /// Root node of the first visible removable-storage category, set by PopulateTreeList. It
        /// stays null if no such category was added, and the force-encryption handler then skips
        /// its tree refresh.
        /// </summary>
        public TreeListNode removableStorageCategoryNode;
        #endregion

        #region Properties

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get
            {
                return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_DEVICE_CONTROL_SETTINGS;
            }
        }

        private int? deviceControlExclusionsImageIndex = null;
        /// <summary>
        /// Looks up the exclusion icon's position once and caches it. With the designer's key list
        /// this resolves to 34. If the key were missing, IndexOf would return -1, and that -1 would
        /// be cached.
        /// </summary>
        public int ExclusionImageIndex
        {
            get
            {
                if (!deviceControlExclusionsImageIndex.HasValue)
                {
                    deviceControlExclusionsImageIndex = deviceControlImageCollection.Images.Keys.IndexOf("DeviceControlExclusions16.png");
                }
                return deviceControlExclusionsImageIndex.Value;
            }
        }

        #endregion

        #region Constructor

        public PC_DeviceControlSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs only at runtime. It adds one combo item per AuditingLevelEnum value in the order
        /// Enum.GetValues returns them. The combo's SelectedIndex, not the enum value, is what is
        /// read from and written to DeviceControl.AuditingLevel.
        /// </summary>
        private void PC_DeviceControlSettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = global::Enterprise.Brand.DeviceControl32;
                lblPageTitle.Text = StringResources.RES_PC_DeviceControlSettings_PageTitle;

                // Setup the auditing level combo box
                foreach (AuditingLevelEnum auditingLevel in Enum.GetValues(typeof(AuditingLevelEnum)))
                {
                    cboAuditingLevel.Properties.Items.Add(auditingLevel.Description());
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Loading and resetting are the same operation: both copy _localPolicy into the controls.
        /// </summary>
        public override void LoadPolicyValues()
        {
            ResetPolicyValues();
        }

        /// <summary>
        /// Does nothing while _localPolicy is null. Setting Checked raises CheckedChanged only when
        /// the value actually changes, so these assignments can run the handlers below. The
        /// force-encryption handler changes the removable category's access and exclusions, and it
        /// runs before PopulateTreeList, so the rebuilt tree shows its result.
        /// </summary>
        public override void ResetPolicyValues()
        {
            if (_localPolicy != null)
            {
                cbEnableDeviceControl.Checked = _localPolicy.DeviceControl.Enabled;
                cboAuditingLevel.SelectedIndex = _localPolicy.DeviceControl.AuditingLevel;
                cbAllowTemporaryOfflineAccess.Checked = _localPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess;
                // Suppresses the internal-disk prompt only for this programmatic change. The flag
                // is restored right after, so later clicks by the user prompt again.
                bAskForSecondaryHdd = false;
                cbForceEncryption.Checked = _localPolicy.DeviceControl.ForceEncryption;
                bAskForSecondaryHdd = true;
                PopulateTreeList(_localPolicy.DeviceControl.Categories);
            }
        }

        /// <summary>
        /// Does nothing while the tree is disabled. Otherwise it remembers the focused node, clears
        /// the tree, and adds one root per visible category with its exclusions as children. It
        /// then refocuses the row matching the remembered node's category. Hidden categories get no
        /// row.
        /// </summary>
        private void PopulateTreeList(List<CategoryXmlData> categories)
        {
            if (tlDeviceCategories.Enabled)
            {
                removableStorageCategoryNode = null;
                // The old node is kept only so its Tag can be read after ClearNodes; it is not
                // part of the rebuilt tree.
                TreeListNode selectedNode = tlDeviceCategories.FocusedNode;
                tlDeviceCategories.ClearNodes();
                foreach (CategoryXmlData category in categories)
                {
                    if (category.IsVisible)
                    {
                        TreeListNode categoryNode = AddCategoryNodeToTreeList(tlDeviceCategories, category);
                        if (removableStorageCategoryNode == null && category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE)
                        {
                            removableStorageCategoryNode = categoryNode;
                        }
                        PopulateCategoryExclusions(categoryNode, category, false);
                    }
                }
                SelectCategoryNode(selectedNode);
            }
        }

        /// <summary>
        /// Appends one child row per exclusion. With refresh set, existing children are cleared
        /// first so the rows are not doubled. The node is expanded only when at least one exclusion
        /// exists.
        /// </summary>
        private void PopulateCategoryExclusions(TreeListNode categoryNode, CategoryXmlData category, bool refresh)
        {
            if (refresh)
            {
                categoryNode.Nodes.Clear();
            }
            if (category.Exclusions.Count > 0)
            {
                foreach (ExclusionXmlData exclusion in category.Exclusions)
                {
                    // Each exclusion row is tagged with its owning category, not the exclusion.
                    // This lets btnEdit_Click and SelectCategoryNode treat any row as its
                    // category.
                    TreeListNode exclusionNode = tlDeviceCategories.AppendNode(new object[] { exclusion.Name, exclusion.AccessDescription, exclusion.EntityNamesAsString }, categoryNode.Id, category);
                    exclusionNode.StateImageIndex = ExclusionImageIndex;
                }
                categoryNode.Expanded = true;
            }
        }

        /// <summary>
        /// The given node belongs to the cleared tree, so the operation searches the new nodes for
        /// one with matching category data. If nothing matches, focus stays where the rebuild left
        /// it.
        /// </summary>
        private void SelectCategoryNode(TreeListNode node)
        {
            if (node != null)
            {
                CategoryXmlData category = node.Tag as CategoryXmlData;
                TreeListOperationFindNodeByCategoryData op = new TreeListOperationFindNodeByCategoryData(category);
                tlDeviceCategories.NodesIterator.DoOperation(op);
                if (op.Node != null)
                {
                    tlDeviceCategories.FocusedNode = op.Node;
                }
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name; the only caller passes that field.
        /// User-defined categories get a fixed label and a blank access column. Rows are appended
        /// at the root (parent -1), and the icon index is -1 when ImageKey is not in the
        /// collection.
        /// </summary>
        private TreeListNode AddCategoryNodeToTreeList(TreeList tlDeviceCategories, CategoryXmlData category)
        {
            string deviceTypeDescription = category.TypeDescription;
            string deviceAccessDescription = category.AccessDescription;
            if (category.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED)
            {
                deviceTypeDescription = StringResources.DeviceTypeEnum_SXS_DEV_CAT_USER_DEFINED_Exclusions;
                deviceAccessDescription = String.Empty;
            }
            TreeListNode node = tlDeviceCategories.AppendNode(new object[] { deviceTypeDescription, deviceAccessDescription }, -1, category);
            node.StateImageIndex = deviceControlImageCollection.Images.Keys.IndexOf(category.ImageKey);
            return node;
        }

        /// <summary>
        /// Only these four values are copied from the controls. Category and exclusion changes were
        /// already written into _localPolicy by the edit, reset and force-encryption handlers.
        /// </summary>
        public override void SavePolicyValues()
        {
            _localPolicy.DeviceControl.Enabled = cbEnableDeviceControl.Checked;
            _localPolicy.DeviceControl.AuditingLevel = cboAuditingLevel.SelectedIndex;
            _localPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess = cbAllowTemporaryOfflineAccess.Checked;
            _localPolicy.DeviceControl.ForceEncryption = cbForceEncryption.Checked;
        }

        public override void EnableControls()
        {
            base.EnableControls();
        }

        /// <summary>
        /// Always false when _currentPolicy is null. Otherwise any control that differs from the
        /// baseline, or any changed category, makes the page dirty.
        /// </summary>
        public override bool IsDirty()
        {
            return (_currentPolicy != null &&
                (_currentPolicy.DeviceControl.Enabled != cbEnableDeviceControl.Checked ||
                 _currentPolicy.DeviceControl.AuditingLevel != cboAuditingLevel.SelectedIndex ||
                 _currentPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess != cbAllowTemporaryOfflineAccess.Checked ||
                 _currentPolicy.DeviceControl.ForceEncryption != cbForceEncryption.Checked ||
                 CategoriesOrExclusionsChanged(_localPolicy.DeviceControl, _currentPolicy.DeviceControl)
                ));
        }

        /// <summary>
        /// For each local category, finds the first baseline category with the same Type. A missing
        /// match or an unequal one returns true at once. Only categories in ldc are walked, so a
        /// category present only in cdc does not by itself count as a change.
        /// </summary>
        private bool CategoriesOrExclusionsChanged(DeviceControlXmlData ldc, DeviceControlXmlData cdc)
        {
            foreach (CategoryXmlData category in ldc.Categories)
            {
                // First hunt for a csrCategory that we should compare against
                CategoryXmlData csrCategory = cdc.Categories.Where(c => c.Type == category.Type).FirstOrDefault();
                if (csrCategory == null || category.Equals(csrCategory) == false)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region UI Events

        /// <summary>
        /// The warnings show whenever the box differs from the saved baseline, and they hide again
        /// when it is toggled back.
        /// </summary>
        private void cbEnableDeviceControl_CheckedChanged(object sender, EventArgs e)
        {
            bool showWarnings = (_currentPolicy.DeviceControl.Enabled == cbEnableDeviceControl.Checked) ? false : true;
            lblDeviceControlToggleWarning1.Visible = showWarnings;
            lblDeviceControlToggleWarning2.Visible = showWarnings;
            EnableControls();
        }

        /// <summary>
        /// Works only on _localPolicy, then refreshes the removable-storage row. Existing
        /// exclusions are found by GUID, so checking the box again never duplicates them.
        /// </summary>
        private void cbForceEncryption_CheckedChanged(object sender, EventArgs e)
        {
            // Takes the first removable-storage category of the local policy; the rest of the
            // handler uses that single instance.
            CategoryXmlData removableStorageCategory = _localPolicy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE).FirstOrDefault();

            if (cbForceEncryption.Checked == true)
            {
                removableStorageCategory.Access = (int)DeviceControlAccessEnum.AllowNone;

                // Force devices only to allow encrypted media for required device classes
                if (removableStorageCategory.Exclusions.Any(excl => excl.GUID == "EB5F2BD6-33C3-4325-9E66-91DDAB297033") == false)
                {
                    removableStorageCategory.Exclusions.Add(
                        new ExclusionXmlData
                        {
                            GUID = "EB5F2BD6-33C3-4325-9E66-91DDAB297033",
                            Name = StringResources.DeviceControlForceEncryptionForUnencryptedDevicesExclusionName,
                            Access = 20,
                            Bus = 1,
                            DriveType = 2,
                            Encryption = 2,
                        });
                }

                // Force devices only to allow encrypted media for required device classes
                if (removableStorageCategory.Exclusions.Any(excl => excl.GUID == "510A04B7-C77A-4C4B-847C-0BBD5AD349A7") == false)
                {
                    removableStorageCategory.Exclusions.Add(
                        new ExclusionXmlData
                        {
                            GUID = "510A04B7-C77A-4C4B-847C-0BBD5AD349A7",
                            Name = StringResources.DeviceControlForceEncryptionForEncryptedDevicesExclusionName,
                            Access = 59,
                            Bus = 1,
                            DriveType = 2,
                            Encryption = 1,
                        });
                }

                // The internal-disk exclusion is added without asking when the baseline policy
                // already had it. Otherwise it is added only after a Yes, and only when prompting
                // is allowed. During ResetPolicyValues it is therefore restored only if the
                // baseline had it.
                if (removableStorageCategory.Exclusions.Any(excl => excl.GUID == "F28F0FEF-E6D7-4345-9898-6CFA08B01562") == false)
                {
                    CategoryXmlData currentRemovableStorageCategory = _currentPolicy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE).FirstOrDefault();
                    bool deviceControlSecondaryHDDExceptionExistsPreviously = currentRemovableStorageCategory.Exclusions.Any(excl => excl.GUID == "F28F0FEF-E6D7-4345-9898-6CFA08B01562");

                    if (deviceControlSecondaryHDDExceptionExistsPreviously || (bAskForSecondaryHdd && XtraMessageBox.Show(StringResources.DeviceControlSecondaryExclusionText, StringResources.DeviceControlSecondaryExclusionTitle, MessageBoxButtons.YesNo) == DialogResult.Yes))
                    {
                        // Exclude internal disks
                        removableStorageCategory.Exclusions.Add( // there will always be only 1
                            new ExclusionXmlData
                            {
                                GUID = "F28F0FEF-E6D7-4345-9898-6CFA08B01562",
                                Name = StringResources.DeviceControlSecondaryHDDExclusionName,
                                Access = 3,
                                Bus = 4,
                                DriveType = 1,
                                Encryption = 2,
                            });
                    }
                }
            }
            else
            {
                // Remove the required exclusion
                removableStorageCategory.Access = (int)DeviceControlAccessEnum.AllowReadWrite;
                // Removes every exclusion carrying one of the three GUIDs, including copies the
                // user may have added through the edit dialog.
                removableStorageCategory.Exclusions.RemoveAll(excl =>
                    excl.GUID == "510A04B7-C77A-4C4B-847C-0BBD5AD349A7" ||
                    excl.GUID == "EB5F2BD6-33C3-4325-9E66-91DDAB297033" ||
                    excl.GUID == "F28F0FEF-E6D7-4345-9898-6CFA08B01562");
            }

            // The access text and the exclusion rows are redrawn from the changed category, so the
            // tree matches the policy data.
            if (removableStorageCategoryNode != null)
            {
                removableStorageCategoryNode.SetValue(tlcAccess, removableStorageCategory.AccessDescription);
                PopulateCategoryExclusions(removableStorageCategoryNode, removableStorageCategory, true);
            }

        }

        /// <summary>
        /// Opens the approval dialog modally; the using block disposes it when it closes.
        /// </summary>
        private void btnApproveTemporaryAccess_Click(object sender, EventArgs e)
        {
            using (PC_DeviceControlTemporaryOfflineAccessDialog dlg = new PC_DeviceControlTemporaryOfflineAccessDialog(this.SALC))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Prompts only when temporary access is being enabled while the agent icon is hidden. Yes
        /// turns the icon on and sets the flag in the local policy. No clears the checkbox again.
        /// </summary>
        private void cbAllowTemporaryOfflineAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllowTemporaryOfflineAccess.Checked && _localPolicy.AgentSettings.ShowIcon == false)
            {
                DialogResult result = XtraMessageBox.Show(StringResources.RES_PC_DeviceControlSettings_AllowOpenZENVIVIOText, StringResources.RES_PC_DeviceControlSettings_AllowOpenZENVIVIOTitle, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    _localPolicy.AgentSettings.ShowIcon = true;
                    _localPolicy.DeviceControl.AllowUsersToRequestTemporaryAccess = true;
                }
                else
                {
                    // The handler is detached around the programmatic uncheck and attached again
                    // afterwards, so it does not run for this change and exactly one subscription
                    // remains.
                    cbAllowTemporaryOfflineAccess.CheckedChanged -= cbAllowTemporaryOfflineAccess_CheckedChanged;
                    cbAllowTemporaryOfflineAccess.Checked = false;
                    cbAllowTemporaryOfflineAccess.CheckedChanged += cbAllowTemporaryOfflineAccess_CheckedChanged;
                }
            }
        }

        private void btnRecoverUserPassword_Click(object sender, EventArgs e)
        {
            using (RecoverUserPasswordDialog dlg = new RecoverUserPasswordDialog(this.SALC))
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Also wired to the tree's DoubleClick. Because every row's Tag is a category, both
        /// category rows and exclusion rows open their category's settings.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (tlDeviceCategories.Enabled && tlDeviceCategories.FocusedNode != null)
            {
                CategoryXmlData deviceCategory = (tlDeviceCategories.FocusedNode.Tag as CategoryXmlData);
                using (PC_DeviceControlClassSettings settings = new PC_DeviceControlClassSettings(this.SALC, deviceCategory))
                {
                    if (settings.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog result is copied into the category held by _localPolicy,
                        // matched by Type. Its exclusion list is replaced by the dialog's list as
                        // a whole.
                        CategoryXmlData originalDeviceCategory = _localPolicy.DeviceControl.Categories.Where(c => c.Type == deviceCategory.Type).First();
                        originalDeviceCategory.Access = settings.Category.Access;
                        originalDeviceCategory.Exclusions = settings.Category.Exclusions;
                        deviceCategory = settings.Category;

                        // User-defined categories show a blank access column, so only other
                        // categories get the new access text. It is written on the root row even
                        // when an exclusion row is focused.
                        if (deviceCategory.TypeAsEnum != DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED)
                        {
                            (tlDeviceCategories.FocusedNode.Level == 0 ? tlDeviceCategories.FocusedNode : tlDeviceCategories.FocusedNode.ParentNode).SetValue(tlcAccess, deviceCategory.AccessDescription);
                        }
                        // Exclusion rows are rebuilt under the category root: the focused node if
                        // it is at level 0, otherwise its parent.
                        PopulateCategoryExclusions(tlDeviceCategories.FocusedNode.Level == 0 ? tlDeviceCategories.FocusedNode : tlDeviceCategories.FocusedNode.ParentNode, originalDeviceCategory, true);
                    }
                }
            }
        }

        /// <summary>
        /// ForceEncryption is cleared before the categories are reinitialised and the tree rebuilt.
        /// If the box was checked, the final assignment raises the unchecked branch: the removable
        /// category is set to read/write, the three exclusions are removed, and its row is
        /// refreshed.
        /// </summary>
        private void btnResetToDefault_Click(object sender, EventArgs e)
        {
            _localPolicy.DeviceControl.ForceEncryption = false; // We don't want to report this -- this is an OCT only setting

            _localPolicy.DeviceControl.InitializeCategories();
            PopulateTreeList(_localPolicy.DeviceControl.Categories);
            cbForceEncryption.Checked = _localPolicy.DeviceControl.ForceEncryption;
        }

        #endregion

    }
}
