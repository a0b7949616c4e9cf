/*
 * Edits the active-protection settings of a policy: check boxes, a three-position on-access slider
 * and two extension tree lists are filled from _currentPolicy, written back into _localPolicy on
 * save, and compared against _currentPolicy to report unsaved changes. The slider positions 0, 1
 * and 2 stand for scanning off, scanning with the extension lists, and scanning all files.
 * EnableControls is the hub that the check-box and slider handlers call; it sets texts, visibility
 * and enabled states, then repositions controls through SetControlsLocationAndVisibility. The add
 * and remove buttons change both the admin tree and _localPolicy's admin list at once, ahead of
 * any save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Foundation;

using Enterprise.Arsenal;

using DevExpress.XtraTreeList.Nodes;

namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    public partial class PC_APKnownBadPrograms : PC_BasePolicyControl
    {
        /// <summary>
        /// Compared with _currentPolicy.PolicyType in SetControlsLocationAndVisibility; on a match
        /// the notify, user-permission and lower group controls are hidden and the remaining
        /// controls shift up by 25 pixels.
        /// </summary>
        private const short EndpointSecurityPolicyType = 5;

        #region Constructors

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_AP_HANDLING_KNOWN; }
        }

        public PC_APKnownBadPrograms()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Skips assigning the brand image while the control is hosted in the designer.
        /// </summary>
        private void PC_APSettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.PolicyAP32;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Population is delegated to ResetPolicyValues, so loading and resetting fill the controls
        /// the same way.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            this.ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Values come from _currentPolicy rather than _localPolicy, so a reset shows what
            // _currentPolicy holds, not the edits made on this page.
            cbEnabled.Checked = _currentPolicy.ActiveProtectionSettings.Enabled;
            cbAllowUsersToDeactivate.Checked = _currentPolicy.ActiveProtectionSettings.AllowUsersToDeactivate;
            cbAllowUsersToConfigure.Checked = _currentPolicy.ActiveProtectionSettings.AllowUsersToConfigure;
            cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Checked = _currentPolicy.ActiveProtectionSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk;
            // The handler is detached while the box is set so that loading a policy with AVC off
            // does not raise the disable-confirmation prompt; it is reattached right after.
            cbAVCEnabled.CheckedChanged -= cbAVCEnabled_CheckedChanged;
            cbAVCEnabled.Checked = _currentPolicy.ActiveProtectionSettings.AVCEnabled;
            cbAVCEnabled.CheckedChanged += cbAVCEnabled_CheckedChanged;

            // Inverse of the switch in SavePolicyValues: scanning off gives 0 whatever
            // OnAccessMonitorAllFiles holds, scanning on with all files gives 2, scanning on alone
            // gives 1.
            if (!_currentPolicy.ActiveProtectionSettings.OnAccessScanning)
            {
                tbcOnAccess.Value = 0;
            }
            else
            {
                if (_currentPolicy.ActiveProtectionSettings.OnAccessMonitorAllFiles)
                {
                    tbcOnAccess.Value = 2;
                }
                else
                {
                    tbcOnAccess.Value = 1;
                }                
            }

            // Both trees are rebuilt from scratch; each entry becomes a root node (parent -1)
            // whose single Extension cell holds the extension text and whose check box reflects
            // Enabled.
            tlZenvivioExtensions.ClearNodes();

            foreach (OnAccessExtensionsItemXmlData extension in _currentPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.List)
            {
                tlZenvivioExtensions.AppendNode(new object[] { extension.Extension }, -1,
                    extension.Enabled ? CheckState.Checked : CheckState.Unchecked);
            }

            tlAdminExtensions.ClearNodes();

            foreach (OnAccessExtensionsItemXmlData extension in _currentPolicy.ActiveProtectionSettings.AdminKnownExtensions.List)
            {
                tlAdminExtensions.AppendNode(new object[] { extension.Extension }, -1, 
                    extension.Enabled ? CheckState.Checked : CheckState.Unchecked);
            }

            // Runs last so texts, visibility and enabled states match the values just loaded.
            this.EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            _localPolicy.ActiveProtectionSettings.Enabled = cbEnabled.Checked;
            _localPolicy.ActiveProtectionSettings.AllowUsersToDeactivate = cbAllowUsersToDeactivate.Checked;
            _localPolicy.ActiveProtectionSettings.AllowUsersToConfigure = cbAllowUsersToConfigure.Checked;
            _localPolicy.ActiveProtectionSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk = cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Checked;
            _localPolicy.ActiveProtectionSettings.AVCEnabled = cbAVCEnabled.Checked;

            // With the designer's Maximum of 2 the slider yields 0 to 2; each position sets the
            // two scanning flags, e.g. position 1 stores scanning on and all-files off.
            switch (tbcOnAccess.Value)
            {
                case 0:
                    _localPolicy.ActiveProtectionSettings.OnAccessScanning = false;
                    _localPolicy.ActiveProtectionSettings.OnAccessMonitorAllFiles = false;
                    break;
                case 1:
                    _localPolicy.ActiveProtectionSettings.OnAccessScanning = true;
                    _localPolicy.ActiveProtectionSettings.OnAccessMonitorAllFiles = false;
                    break;
                case 2:
                    _localPolicy.ActiveProtectionSettings.OnAccessScanning = true;
                    _localPolicy.ActiveProtectionSettings.OnAccessMonitorAllFiles = true;
                    break;
            }

            // Each list is cleared and refilled from the tree nodes in display order, so node
            // order and check state become the saved order and Enabled flags; the string cast
            // expects every node's Extension cell to hold a string.
            _localPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.Clear();
            foreach (TreeListNode zenvivioExtension in tlZenvivioExtensions.Nodes)
            {
                _localPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(zenvivioExtension.Checked,
                    (string)zenvivioExtension["Extension"]);
            }
           
            _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.List.Clear();
            foreach (TreeListNode adminExtension in tlAdminExtensions.Nodes)
            {
                _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.Add(adminExtension.Checked,
                    (string)adminExtension["Extension"]);
            }
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // The user-managed banner and the settings label both follow cbAllowUsersToConfigure.
            ShowUserManagedText = cbAllowUsersToConfigure.Checked;

            if (cbAllowUsersToConfigure.Checked)
            {
                lblSettings.Text = StringResources.RES_SettingsLabelsUserManaged;
            }
            else
            {
                lblSettings.Text = StringResources.RES_SettingsLabel;
            }

            // Only position 1 shows the extension trees and the add and remove buttons; positions
            // 0 and 2 hide them. Each position picks its own pair of explanatory texts, some
            // formatted with the description of the product code from SALC.ProductCodeAsInt.
            switch (tbcOnAccess.Value)
            {
                case 0:
                    tlAdminExtensions.Visible = false;
                    tlZenvivioExtensions.Visible = false;
                    btnAdd.Visible = false;
                    btnRemove.Visible = false;

                    lblOnAccess1.Text = string.Format(StringResources.RES_PC_APKnowBadPrograms_OnAccessTextI,
                        ((AgentProductCodeEnum)SALC.ProductCodeAsInt).Description());
                    lblOnAccess2.Text = string.Format(StringResources.RES_PC_APKnowBadPrograms_OnAccessTextII,
                        ((AgentProductCodeEnum)SALC.ProductCodeAsInt).Description());
                    break;
                case 1:
                    tlAdminExtensions.Visible = true;
                    tlZenvivioExtensions.Visible = true;
                    btnAdd.Visible = true;
                    btnRemove.Visible = true;

                    lblOnAccess1.Text = string.Format(StringResources.RES_PC_APKnowBadPrograms_OnAccessTextIII, 
                        ((AgentProductCodeEnum)SALC.ProductCodeAsInt).Description());
                    lblOnAccess2.Text = StringResources.RES_PC_APKnowBadPrograms_OnAccessTextIV;
                    break;
                case 2:
                    tlAdminExtensions.Visible = false;
                    tlZenvivioExtensions.Visible = false;
                    btnAdd.Visible = false;
                    btnRemove.Visible = false;

                    lblOnAccess1.Text = string.Format(StringResources.RES_PC_APKnowBadPrograms_OnAccessTextV, 
                        ((AgentProductCodeEnum)SALC.ProductCodeAsInt).Description());
                    lblOnAccess2.Text = StringResources.RES_PC_APKnowBadPrograms_OnAccessTextVI;
                    break;
            }

            // dependent controls follow the enabled state unless we are in read-only mode
            if (!this.IsReadOnly)
            {
                // Each dependent control is enabled only while cbEnabled is checked; in read-only
                // mode this block is skipped and their enabled states are not touched here.
                cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Enabled = cbEnabled.Checked;
                cbAVCEnabled.Enabled = cbEnabled.Checked;
                tbcOnAccess.Enabled = cbEnabled.Checked;
                tlZenvivioExtensions.Enabled = cbEnabled.Checked;
                tlAdminExtensions.Enabled = cbEnabled.Checked;
                btnAdd.Enabled = cbEnabled.Checked;

                // The remove button also depends on whether the admin tree has any nodes.
                SetRemoveButtonState();
            }

            // Layout is applied after visibility so the positions reflect the current policy type.
            SetControlsLocationAndVisibility();
        }

        /// <summary>
        /// Places controls at fixed coordinates shifted by two offsets that are never both nonzero:
        /// yOffset needs a policy type other than 5 and endpointOffset needs type 5. Example:
        /// groupBox2 lands at 158 + 25 = 183 when SALC.IsEndpointSecurity holds and the type is not
        /// 5, at 158 - 25 = 133 for type 5, and at 158 otherwise.
        /// </summary>
        private void SetControlsLocationAndVisibility()
        {
            // Suspending layout batches the many location changes below into one layout pass at
            // ResumeLayout.
            SuspendLayout();
            int yOffset = 0;
            int endpointOffset = 0;
            bool zenvivioEndpointSecurity = _currentPolicy.PolicyType == EndpointSecurityPolicyType;

            // update the page title to match the policy type
            lblPageTitle.Text = SALC.IsEndpointSecurity
                && !zenvivioEndpointSecurity ?
                    StringResources.RES_PCAAPAlerts_PageTitle
                    : StringResources.RES_PCAPAlerts_PageTitle;

            // hide controls not applicable to VEP
            cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Visible = !zenvivioEndpointSecurity;
            // These controls are hidden for type 5 but are still repositioned further down.
            groupBox1.Visible = !zenvivioEndpointSecurity;
            labelControl3.Visible = !zenvivioEndpointSecurity;
            cbAllowUsersToConfigure.Visible = !zenvivioEndpointSecurity;
            cbAllowUsersToDeactivate.Visible = !zenvivioEndpointSecurity;

            // adjust locations
            endpointOffset = zenvivioEndpointSecurity ? -25 : 0;
            // The same condition that shows the AVC check box also pushes every control below down
            // by 25 pixels.
            cbAVCEnabled.Visible = SALC.IsEndpointSecurity && !zenvivioEndpointSecurity;
            yOffset = SALC.IsEndpointSecurity && !zenvivioEndpointSecurity ? 25 : 0;

            cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Location = new System.Drawing.Point(51, 133 + yOffset + endpointOffset);

            groupBox2.Location = new System.Drawing.Point(37, 158 + yOffset + endpointOffset);
            labelControl11.Location = new System.Drawing.Point(21, 177 + yOffset + endpointOffset);
            labelControl5.Location = new System.Drawing.Point(3, 196 + yOffset + endpointOffset);
            labelControl1.Location = new System.Drawing.Point(72, 196 + yOffset + endpointOffset);
            labelControl4.Location = new System.Drawing.Point(21, 217 + yOffset + endpointOffset);
            labelControl8.Location = new System.Drawing.Point(618, 217 + yOffset + endpointOffset);
            tbcOnAccess.Location = new System.Drawing.Point(19, 236 + yOffset + endpointOffset);
            labelControl9.Location = new System.Drawing.Point(19, 259 + yOffset + endpointOffset);
            labelControl7.Location = new System.Drawing.Point(248, 259 + yOffset + endpointOffset);
            labelControl10.Location = new System.Drawing.Point(590, 259 + yOffset + endpointOffset);
            lblOnAccess1.Location = new System.Drawing.Point(19, 287 + yOffset + endpointOffset);
            lblOnAccess2.Location = new System.Drawing.Point(19, 333 + yOffset + endpointOffset);
            tlZenvivioExtensions.Location = new System.Drawing.Point(340, 287 + yOffset + endpointOffset);
            tlAdminExtensions.Location = new System.Drawing.Point(473, 287 + yOffset + endpointOffset);
            btnRemove.Location = new System.Drawing.Point(606, 333 + yOffset + endpointOffset);
            btnAdd.Location = new System.Drawing.Point(606, 304 + yOffset + endpointOffset);

            // The lower group follows the same offsets, so it moves with the slider section above
            // it.
            groupBox1.Location = new System.Drawing.Point(19, 408 + yOffset + endpointOffset);
            labelControl3.Location = new System.Drawing.Point(19, 428 + yOffset + endpointOffset);
            cbAllowUsersToConfigure.Location = new System.Drawing.Point(35, 447 + yOffset + endpointOffset);
            cbAllowUsersToDeactivate.Location = new System.Drawing.Point(35, 472 + yOffset + endpointOffset);

            ResumeLayout();
        }

        /// <summary>
        /// Returns false when _currentPolicy is null. The slider is turned back into the two
        /// scanning flags exactly as SavePolicyValues does, e.g. position 2 gives all-files true
        /// and scanning true; because of short-circuit evaluation, ExtensionsChanged runs only when
        /// every scalar setting matches.
        /// </summary>
        public override bool IsDirty()
        {
            base.IsDirty();

            if (_currentPolicy != null)
            {
                // on access slider settings
                bool allFilesChecked = tbcOnAccess.Value == 2;
                bool scanningChecked = tbcOnAccess.Value != 0;
                
                return
                    _currentPolicy.ActiveProtectionSettings.Enabled != cbEnabled.Checked ||
                    _currentPolicy.ActiveProtectionSettings.AllowUsersToDeactivate != cbAllowUsersToDeactivate.Checked ||
                    _currentPolicy.ActiveProtectionSettings.AllowUsersToConfigure != cbAllowUsersToConfigure.Checked ||
                    _currentPolicy.ActiveProtectionSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk != cbNotifyUserOnBlockOrQuarantineOfKnownRisk.Checked ||
                    _currentPolicy.ActiveProtectionSettings.AVCEnabled != cbAVCEnabled.Checked ||
                    _currentPolicy.ActiveProtectionSettings.OnAccessMonitorAllFiles != allFilesChecked ||
                    _currentPolicy.ActiveProtectionSettings.OnAccessScanning != scanningChecked ||
                    ExtensionsChanged();
            }

            return false;
        }

        /// <summary>
        /// The admin list counts as changed when its length differs, or when a stored entry has no
        /// node with the same extension and checked state. The Zenvivio list counts as changed when
        /// its number of enabled entries differs, or when a stored entry has no matching node.
        /// </summary>
        private bool ExtensionsChanged()
        {
            bool changed = false;
            
            // Snapshots of the tree nodes as data items, so they can be compared with the stored
            // entries by extension and enabled state.
            var adminExtensionsCol = tlAdminExtensions.Nodes.Cast<TreeListNode>().Select(n => new OnAccessExtensionsItemXmlData()
            {
                Enabled = n.Checked,
                Extension = (string)n["Extension"]
            }).ToList();

            var zenvivioExtensionsCol = tlZenvivioExtensions.Nodes.Cast<TreeListNode>().Select(n => new OnAccessExtensionsItemXmlData()
            {
                Enabled = n.Checked,
                Extension = (string)n["Extension"]
            }).ToList();
            

            // The cheap count checks come first and return early before any per-entry matching.
            if (_currentPolicy.ActiveProtectionSettings.AdminKnownExtensions.List.Count != adminExtensionsCol.Count
                || _currentPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.Where(a => a.Enabled).Count()
                != zenvivioExtensionsCol.Where(a => a.Enabled).Count())
            {
                return true;
            }

            // Each stored admin entry must find some node with the same extension and checked
            // state; order is not compared, so reordering nodes alone does not count as a change.
            foreach (OnAccessExtensionsItemXmlData item in _currentPolicy.ActiveProtectionSettings.AdminKnownExtensions.List)
            {
                if (adminExtensionsCol.Where(a => a.Extension == item.Extension && a.Enabled == item.Enabled).Count() == 0)
                {
                    return true;
                }
            }

            // A stored entry whose node still exists but has a flipped check box fails this match
            // and counts as a change.
            foreach (OnAccessExtensionsItemXmlData item in _currentPolicy.ActiveProtectionSettings.ZenvivioKnownExtensions.List)
            {
                if (zenvivioExtensionsCol.Where(a => a.Extension == item.Extension && a.Enabled == item.Enabled).Count() == 0)
                {
                    return true;
                }
            }

            return changed;
        }

        #endregion

        #region Main Settings

        /// <summary>
        /// Enabling or disabling the feature refreshes the dependent controls through
        /// EnableControls.
        /// </summary>
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #endregion

        #region Additional Settings

        /// <summary>
        /// Switches the user-managed banner and the settings label text.
        /// </summary>
        private void cbAllowUsersToConfigure_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #endregion

        #region On Access Settings
        private void cbOnAccessScanning_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void cbOnAccessMonitorAllFiles_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// The dialog receives _localPolicy; on OK the new entry is added to _localPolicy's admin
        /// list and to the tree together, keeping both in step, while any other result changes
        /// neither. The using block disposes the dialog.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (PC_OnAccessExtensionsDialog dialog = new PC_OnAccessExtensionsDialog())
            {
                dialog.LocalPolicy = _localPolicy;

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    string extension = dialog.OnAccessExtensionsItemXml.Extension;
                    bool isEnabled = dialog.OnAccessExtensionsItemXml.Enabled;

                    _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.Add(isEnabled, extension);
                    tlAdminExtensions.AppendNode(new object[] { extension }, -1, 
                        isEnabled ? CheckState.Checked : CheckState.Unchecked);
                }
            }

            // Refreshed whether or not an entry was added.
            SetRemoveButtonState();
        }

        /// <summary>
        /// The selection is copied into a list before any node is removed, since removing nodes
        /// alters the selection being enumerated.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (tlAdminExtensions.Selection.Count > 0)
            {
                List<TreeListNode> selectedNodes = new List<TreeListNode>(tlAdminExtensions.Selection.Count);
                foreach (TreeListNode selectedNode in tlAdminExtensions.Selection)
                {
                    selectedNodes.Add(selectedNode);
                }

                foreach (TreeListNode selectedNode in selectedNodes)
                {
                    tlAdminExtensions.Nodes.Remove(selectedNode);
                }

                // After removal the admin list in _localPolicy is rebuilt from the remaining
                // nodes, so it matches the tree without waiting for SavePolicyValues.
                _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.List.Clear();

                foreach (TreeListNode extension in tlAdminExtensions.Nodes)
                {
                    _localPolicy.ActiveProtectionSettings.AdminKnownExtensions.Add(extension.Checked,
                    (string)extension["Extension"]);
                }
            }

            SetRemoveButtonState();
        }
        #endregion

        /// <summary>
        /// When the page is hidden at run time only AllowUsersToConfigure is copied into
        /// _localPolicy; the other settings are written by SavePolicyValues. The null check covers
        /// a page hidden before any policy was assigned.
        /// </summary>
        private void PC_APKnownBadPrograms_VisibleChanged(object sender, EventArgs e)
        {
            // persist if we're hiding this panel.
            if (!DesignMode && !Visible)
            {
                if (_localPolicy != null)
                {
                    _localPolicy.ActiveProtectionSettings.AllowUsersToConfigure = cbAllowUsersToConfigure.Checked;
                }
            }
        }

        /// <summary>
        /// Moving the slider reruns EnableControls, which swaps the texts and shows or hides the
        /// extension trees.
        /// </summary>
        private void tbcOnAccess_EditValueChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Disabled when the admin tree is empty; otherwise enabled exactly when cbEnabled is
        /// checked.
        /// </summary>
        private void SetRemoveButtonState()
        {
            if (tlAdminExtensions.Nodes.Count == 0)
            {
                btnRemove.Enabled = false;
                return;
            }

            btnRemove.Enabled = cbEnabled.Checked;
        }

        /// <summary>
        /// Only unchecking prompts; answering No puts the check back with the handler detached so
        /// the revert does not raise a second prompt, and Yes leaves the box unchecked. Checking
        /// the box never prompts.
        /// </summary>
        private void cbAVCEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbAVCEnabled.Checked &&
                XtraMessageBox.Show(this,
                                    StringResources.PC_APKnownBadPrograms_DisableAVCText,
                                    StringResources.PC_APKnownBadPrograms_DisableAVCTitle,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.No)
            {
                cbAVCEnabled.CheckedChanged -= cbAVCEnabled_CheckedChanged;
                cbAVCEnabled.Checked = true;
                cbAVCEnabled.CheckedChanged += cbAVCEnabled_CheckedChanged;
            }
        }
    }
}
