/*
 * Lets the user switch automatic policy assignment on and pick one Windows policy each for
 * workstations, laptops and servers. The caller sets Policies (and IsUpgradeOrPostInstallWizard)
 * and then calls UpdateControl, which fills the explanation label and all three combo boxes; the
 * Default*Policy properties then read back the current choices. Ticking or unticking the checkbox
 * enables or disables the three combo boxes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZENVIVIO.Business.CommonUI.Configuration
{
    public partial class AutoPolicyAssignment : XtraUserControl
    {
        /// <summary>
        /// Keyed by policy GUID string, since PopulateComboBoxes looks up the requested GUID
        /// directly as a key.
        /// </summary>
        public Dictionary<string, PolicyXmlData> Policies { get; set; }

        public bool IsUpgradeOrPostInstallWizard { get; set; }

        public AutoPolicyAssignment()
        {
            this.InitializeComponent();
        }

        public bool IsPolicyAssignmentEnabled
        {
            get
            {
                return this.cbTurnOnAutoPolicyAssignment.Checked;
            }

            set
            {
                this.cbTurnOnAutoPolicyAssignment.Checked = value;
            }
        }

        /// <summary>
        /// Null when nothing is selected or the selected item is not a PolicyXmlData.
        /// </summary>
        public PolicyXmlData DefaultWorkstationsPolicy
        {
            get
            {
                return this.cbWorkstationsPolicy.SelectedItem as PolicyXmlData;
            }
        }

        public PolicyXmlData DefaultLaptopsPolicy
        {
            get
            {
                return this.cbLaptopsPolicy.SelectedItem as PolicyXmlData;
            }
        }

        public PolicyXmlData DefaultServersPolicy
        {
            get
            {
                return this.cbServersPolicy.SelectedItem as PolicyXmlData;
            }
        }

        /// <summary>
        /// Lists only non-null Windows policies, sorted by DisplayName. It selects the policy with
        /// the given GUID if that key exists; otherwise it selects the first policy for which the
        /// predicate returns true.
        /// </summary>
        private void PopulateComboBoxes(ComboBoxEdit cb, string selectPolicyGuid, Func<PolicyXmlData, bool> IsDefaultForComputerType)
        {
            // EndUpdate sits in the finally block, so the update lock is released even when
            // selection throws.
            cb.Properties.Items.BeginUpdate();

            try
            {
                cb.Properties.Items.Clear();

                if (Policies != null)
                {
                    //Filter out only PC policies and sort alphabetically by DisplayName
                    cb.Properties.Items.AddRange(

                        Policies.Values.Where(a => (a != null && a.PolicyType == (int)Enterprise.Arsenal.Data.PolicyTypeEnum.Windows))
                                       .OrderBy(p => p.DisplayName)
                                       .ToArray()

                    );

                    if (string.IsNullOrEmpty(selectPolicyGuid) || Policies.ContainsKey(selectPolicyGuid) == false)
                    {
                        Enterprise.Logging.Logger.Instance.Debug("Attempting to select policy for computer type");

                        // First throws if no policy is flagged as default for this type, which
                        // sends control to the catch block.
                        cb.SelectedItem = Policies.Values.Where(p => IsDefaultForComputerType(p)).First();
                    }
                    else
                    {
                        Enterprise.Logging.Logger.Instance.Debug("Attempting to select policy with GUID {0}", selectPolicyGuid);
                        cb.SelectedItem = Policies[selectPolicyGuid];
                    }
                }
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Could not populate policy combo box in AutoPolicyAssignment.");
                if (cb.Properties.Items.Count > 0)
                {
                    // Falls back to the alphabetically first Windows policy when the combo box has
                    // any items.
                    cb.SelectedIndex = 0;
                }
            }
            finally
            {
                cb.Properties.Items.EndUpdate();
            }
        }

        public void UpdateControl(string productName, string workstationsPolicyGuid, string laptopsPolicyGuid, string serversPolicyGuid)
        {
            // The second format argument stays empty unless this is an upgrade or post-install
            // wizard.
            this.lblExplanation.Text = string.Format(StringResources.RES_AutoPolicyAssignment_Explanation, productName,
                                                     IsUpgradeOrPostInstallWizard ? StringResources.RES_CouldBeChangedLaterInSiteProperties : string.Empty);

            // For example, a null or unknown workstation GUID selects the policy whose
            // IsDefaultForWorkstations is true.
            PopulateComboBoxes(this.cbWorkstationsPolicy, workstationsPolicyGuid, p => p.IsDefaultForWorkstations);
            PopulateComboBoxes(this.cbLaptopsPolicy, laptopsPolicyGuid, p => p.IsDefaultForLaptops);
            PopulateComboBoxes(this.cbServersPolicy, serversPolicyGuid, p => p.IsDefaultForServers);
        }

        /// <summary>
        /// Runs only when Checked actually changes, so setting IsPolicyAssignmentEnabled to its
        /// current value leaves the combo boxes' Enabled state as it is.
        /// </summary>
        private void cbTurnOnAutoPolicyAssignment_CheckedChanged(object sender, EventArgs e)
        {
            this.cbWorkstationsPolicy.Enabled = this.cbTurnOnAutoPolicyAssignment.Checked;
            this.cbLaptopsPolicy.Enabled = this.cbTurnOnAutoPolicyAssignment.Checked;
            this.cbServersPolicy.Enabled = this.cbTurnOnAutoPolicyAssignment.Checked;
        }
    }
}
