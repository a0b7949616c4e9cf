/*
 * Policy page that switches patch management between a per-patch view and a per-product view,
 * showing one of two child controls. LoadPolicyValues reads ManageBy from the local policy copy.
 * It then hands SALC, both policies and the read-only flag to the chosen child, plus the shared
 * status dictionary in patch mode, hides the other child and loads the chosen one. The hyperlink
 * toggles the mode on the local policy and reloads. When switching into patch mode for a policy
 * with no patch entries, patch approvals are first seeded from the matching product approvals.
 * SavePolicyValues saves only the visible child if it is dirty, then copies ManageBy onto the
 * current policy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
    public partial class PC_PatchManagement : PC_BasePolicyControl
    {
        #region Public Properties

        /// <summary>
        /// The help topic follows the visible child: the individual-patch topic when manageByPatch
        /// is shown, otherwise the product topic.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get
            {
                if (manageByPatch.Visible)
                {
                    return HelpTopicEnum.HELP_POLICY_PATCH_MANAGEMENT_INDIVDUALLY;
                }
                else
                {
                    return HelpTopicEnum.HELP_POLICY_PATCH_MANAGEMENT_PRODUCT;
                }
            }
        }
        
        #endregion

        #region Private Properties

        /// <summary>
        /// Maps patch IDs to the status they should receive. The same instance is passed to
        /// manageByPatch, so entries added by UpdatePatchApprovalFromProducts are seen by that
        /// control.
        /// </summary>
        private Dictionary<Int64, PatchStatusEnum> _patchIDsNeedingStatusUpdate
        {
            get;
            set;
        }

        #endregion

        public PC_PatchManagement()
        {
            InitializeComponent();

            // Created once and never replaced, so the reference given to manageByPatch stays valid
            // across reloads.
            _patchIDsNeedingStatusUpdate = new Dictionary<Int64, PatchStatusEnum>();

            lblPageTitle.Text = StringResources.RES_PC_PatchManagement_PageTitle;
        }

        private void PC_PatchManagement_Load(object sender, EventArgs e)
        {
            // The brand image is only loaded at run time, not in the designer.
            if (!this.DesignMode)
            {
                //Set Page Image
                pb32x32.Image = (System.Drawing.Image)Brand.PatchManagement32;
            }
        }

        #region PC_BasePolicyControl Methods

        public override void LoadPolicyValues()
        {
            //Set the values of all sub controls
            base.LoadPolicyValues();

            //Enable any disable controls
            this.EnableControls();

            // Any ManageBy value other than Patch selects the product view.
            if (_localPolicy.PatchManagement.ManageBy == (int)ManagePatchesByEnum.Patch)
            {
                hlManageBy.Text = StringResources.PC_PatchManagement_ManageByLinkText_Patch;
                // Resizes the link to fit its new text.
                hlManageBy.Size = hlManageBy.CalcBestSize();

                manageByPatch.SALC = SALC;
                manageByPatch.CurrentPolicy = _currentPolicy;
                manageByPatch.LocalPolicy = _localPolicy;
                manageByPatch.IsReadOnly = IsReadOnly;
                // Only the patch view receives the status dictionary.
                manageByPatch.PatchIDsNeedingStatusUpdate = _patchIDsNeedingStatusUpdate;

                // The other view is hidden before loading, so exactly one child is visible
                // afterwards; HelpTopic and SavePolicyValues rely on this.
                manageByProduct.Visible = false;
                manageByPatch.Visible = true;
                manageByPatch.LoadPolicyValues();
            }
            else
            {
                hlManageBy.Text = StringResources.PC_PatchManagement_ManageByLinkText_Product;
                hlManageBy.Size = hlManageBy.CalcBestSize();

                manageByProduct.SALC = SALC;
                manageByProduct.CurrentPolicy = _currentPolicy;
                manageByProduct.LocalPolicy = _localPolicy;
                manageByProduct.IsReadOnly = IsReadOnly;

                manageByPatch.Visible = false;
                manageByProduct.Visible = true;
                manageByProduct.LoadPolicyValues();
            }
        }

        public override void EnableControls()
        {
            base.EnableControls();
            hlManageBy.Enabled = !IsReadOnly;
        }

        public override void SavePolicyValues()
        {
            //Save the values of all sub controls
            base.SavePolicyValues();

            // Visibility, not ManageBy, picks which child saves; after LoadPolicyValues that is
            // the child matching the mode.
            if (manageByPatch.Visible)
            {
                if (manageByPatch.IsDirty())
                {
                    manageByPatch.SavePolicyValues();
                }
            }

            if (manageByProduct.Visible)
            {
                if (manageByProduct.IsDirty())
                {
                    manageByProduct.SavePolicyValues();
                }
            }

            // Copied even when neither child was dirty, so a mode toggle on its own reaches the
            // current policy.
            _currentPolicy.PatchManagement.ManageBy = _localPolicy.PatchManagement.ManageBy;
        }

        public override bool IsDirty()
        {
            // Reads the mode from the local policy and asks only the matching child.
            if (_localPolicy.PatchManagement.ManageBy == (int)ManagePatchesByEnum.Patch)
            {
                return manageByPatch.IsDirty();
            }
            else
            {
                return manageByProduct.IsDirty();
            }
        }

        #endregion

        #region Events

        private void hlManageBy_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Product becomes Patch; any other value, including Patch, becomes Product.
            _localPolicy.PatchManagement.ManageBy = (_localPolicy.PatchManagement.ManageBy == (int)ManagePatchesByEnum.Product) ? (int)ManagePatchesByEnum.Patch :
                                                                                                                                         (int)ManagePatchesByEnum.Product;

            if (_localPolicy.PatchManagement.ManageBy == (int)ManagePatchesByEnum.Patch) //Switching from 'Products' to 'Patches'
            {
                // Seeding runs before the reload so manageByPatch loads the new patch entries and
                // the statuses queued for them.
                this.UpdatePatchApprovalFromProducts();
            }

            LoadPolicyValues();
        }

        #endregion

        private void UpdatePatchApprovalFromProducts()
        {
            // Fetches localized patches for this policy only.
            List<PatchData> localizedPatchList = SALC.GetLocalizedPatchesByPolicies(new List<String>() { _localPolicy.GUID });

            // Seeding happens only while the policy has no patch entries, so toggling back and
            // forth never overwrites existing per-patch choices.
            if (localizedPatchList != null && localizedPatchList.Count > 0 &&
                _localPolicy.PatchManagement.Patches.Count == 0) //This means this is the first time the policy is being managed by Patches
            {
                // Only patches with a MissingCount above zero are considered.
                var patchesNeedingReview = localizedPatchList.Where(p => p.MissingCount > 0);

                foreach (PatchData patch in patchesNeedingReview)
                {
                    // Matches on manufacturer and product ID; the first matching product wins, and
                    // a patch with no matching product is skipped.
                    ProductXmlData matchingProduct = _localPolicy.PatchManagement.Products.Where(p => p.ManufacturerID == patch.ManufacturerID &&
                                                                                                      p.ProductID == patch.ProductID).FirstOrDefault();
                    if (matchingProduct != null)
                    {
                        patch.IsApproved = matchingProduct.IsApproved;

                        // Only approved products create patch entries. For example, an approved
                        // product with three missing patches adds three visible, approved entries,
                        // each queued as Reviewed.
                        if (patch.IsApproved)
                        {
                            _localPolicy.PatchManagement.Patches.Add(new PatchXmlData()
                            {
                                IsApproved = patch.IsApproved,
                                IsHidden = false,
                                PatchID = patch.PatchID,
                                PatchDigest = patch.PatchDigest
                            });

                            UpdatePatchStatus(patch.PatchID, PatchStatusEnum.Reviewed); //Update the patch's status
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the ID or overwrites its status, so the last call for an ID wins.
        /// </summary>
        private void UpdatePatchStatus(Int64 patchID, PatchStatusEnum status)
        {
            if (!_patchIDsNeedingStatusUpdate.ContainsKey(patchID))
            {
                _patchIDsNeedingStatusUpdate.Add(patchID, status);
            }
            else
            {
                _patchIDsNeedingStatusUpdate[patchID] = status;
            }
        }
    }
}
