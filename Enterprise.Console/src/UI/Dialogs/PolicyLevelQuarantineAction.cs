/*
 * A dialog that takes a list of threats and an action, lets the user move policies between an
 * available list and a selected list, and on OK applies the action to the selected policies. Load
 * writes the prompt and fills the available list from SALC, leaving out OVERRIDE and LOCAL
 * policies. Each move, whether by button, double-click or Enter, goes through MovePolicies, which
 * changes the two shared list fields and then calls EnableControls to re-sort them and set the
 * buttons. On OK, DoAllowThreat adds the threats to each selected policy and saves it, and
 * DoDeleteUnquarantine queues one agent command built from the quarantine IDs on each agent of
 * those policies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Logging;

using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
    /// <summary>
    /// Lets the user pick policies and then deletes or unquarantines the chosen threats on every
    /// agent that uses them, or adds them to each policy's allowed threats.
    /// </summary>
    public class PolicyLevelQuarantineAction : XtraForm
    {
        /// <summary>
        /// The members are numbered from 1, so an unset PolicyLevelAction field is 0 and matches no
        /// case in Load's switch or in btnOk_Click's switch; OK then only sets DialogResult.
        /// </summary>
        public enum PolicyLevelActionEnum
        {
            Delete = 1,
            Unquarantine = 2,
            Allow = 3
        }

        /// <summary>
        /// ThreatDataList, PolicyLevelAction, UnquarantineLevel and SALC must be set before the
        /// form loads.
        /// </summary>
        public List<ThreatHeader> ThreatDataList;
        public PolicyLevelActionEnum PolicyLevelAction;
        /// <summary>
        /// Read in Load only for Unquarantine, but DoDeleteUnquarantine reads it for Delete too,
        /// and adds a suffix for any agent at 3.1.2300 or later.
        /// </summary>
        public UnquarantineLevel UnquarantineLevel;
        /// <summary>
        /// The source of policies, agents and quarantine IDs, and the target of SavePolicy and
        /// QueueAgentCommand.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Holds the policies not yet chosen. EnableControls replaces it with a sorted copy, so a
        /// reference taken before that call no longer matches the list box.
        /// </summary>
        private List<PolicyXmlData> _availablePolicies;
        /// <summary>
        /// Starts empty, so every offered policy begins on the available side.
        /// </summary>
        private List<PolicyXmlData> _selectedPolicies = new List<PolicyXmlData>();

        private IContainer components;
        private GroupControl grpPolicySelector;
        private LabelControl lblThreatDetails;
        private CheckEdit cbAllowThreat;
        private SimpleButton btnMoveAllLeft;
        private SimpleButton btnMoveAllRight;
        private SimpleButton btnMoveOneRight;
        private SimpleButton btnMoveOneLeft;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private ListBoxControl lbSelectedPolicies;
        private ListBoxControl lbAvailablePolicies;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        /// <summary>
        /// The constructor only builds the controls; the public fields are first read in Load, so
        /// they can be set after construction but before the form is shown.
        /// </summary>
        public PolicyLevelQuarantineAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null ThreatDataList or SALC throws here, because both are dereferenced without checks.
        /// </summary>
        private void PolicyLevelQuarantineAction_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;
            // Names are joined with a bare comma, for example "A,B"; an empty ThreatDataList gives
            // an empty string.
            var threatList = new StringBuilder();
            foreach (var threat in ThreatDataList)
            {
                if (threatList.Length == 0)
                {
                    threatList.Append(threat.ThreatName);
                }
                else
                {
                    threatList.Append(',');
                    threatList.Append(threat.ThreatName);
                }
            }

            switch (PolicyLevelAction)
            {
                case PolicyLevelActionEnum.Allow:
                    Text = StringResources.RES_PolicyLevelQuarantineAction_AllowLabelText;
                    // Allow always adds the threats to the allowed list, so the box is shown
                    // checked and locked.
                    cbAllowThreat.Checked = true;
                    cbAllowThreat.Enabled = false;
                    lblThreatDetails.Text = string.Format(StringResources.RES_PolicyLevelQuarantineAction_AllowPrompt, threatList);
                    break;
                case PolicyLevelActionEnum.Unquarantine:
                    // Only the title and the prompt depend on the level; every level except
                    // AnalysisMode, FalsePositiveOverride among them, gets the plain unquarantine
                    // text.
                    if (UnquarantineLevel == UnquarantineLevel.AnalysisMode)
                    {
                        Text = StringResources.RES_PolicyLevelQuarantineAction_AnalysisLabelText;
                        // In both unquarantine modes the user decides whether the threats are also
                        // allowed, and btnOk_Click reads the box to choose.
                        cbAllowThreat.Enabled = true;
                        lblThreatDetails.Text = string.Format(StringResources.RES_PolicyLevelQuarantineAction_AnalysisPrompt, threatList);
                    }
                    else
                    {
                        Text = StringResources.RES_PolicyLevelQuarantineAction_UnquarantineLabelText;
                        cbAllowThreat.Enabled = true;
                        lblThreatDetails.Text = string.Format(StringResources.RES_PolicyLevelQuarantineAction_UnquarantinePrompt, threatList);
                    }
                    break;
                case PolicyLevelActionEnum.Delete:
                    Text = StringResources.RES_PolicyLevelQuarantineAction_DeleteLabelText;
                    // Delete never allows threats, so the box cannot be ticked.
                    cbAllowThreat.Enabled = false;
                    lblThreatDetails.Text = string.Format(StringResources.RES_PolicyLevelQuarantineAction_DeletePrompt, threatList);
                    break;
            }

            // OVERRIDE and LOCAL policies are never offered for selection.
            _availablePolicies = SALC.Policies.Values.Where(p => p.PolicyType != (int)PolicyTypeEnum.OVERRIDE
                                                              && p.PolicyType != (int)PolicyTypeEnum.LOCAL).ToList();

            // This first binding is replaced straight away when EnableControls binds a sorted
            // copy.
            lbAvailablePolicies.DataSource = _availablePolicies;
            lbAvailablePolicies.DisplayMember = "Name";

            lbSelectedPolicies.DataSource = _selectedPolicies;
            lbSelectedPolicies.DisplayMember = "Name";

            // With no policies left after the filter, this leaves OK and both move-right buttons
            // disabled.
            EnableControls();
        }

        /// <summary>
        /// For example, if available holds D, B (default) and A, it becomes B, A, D. Defaults keep
        /// their source order and the rest sort by DisplayName, even though the list boxes display
        /// Name.
        /// </summary>
        private void EnableControls()
        {
            // The lists are rebuilt, default policies first and the rest by DisplayName, and the
            // fields are replaced. Callers must finish adding and removing before this runs.
            if (_availablePolicies.Count > 0)
            {
                var defaultPolicies = _availablePolicies.Where(p => p.IsDefault).ToList();
                defaultPolicies.AddRange(_availablePolicies.Where(p => !p.IsDefault).OrderBy(p => p.DisplayName).ToList());
                // A new list instance is bound each time, which makes the list box show the new
                // order.
                lbAvailablePolicies.DataSource = _availablePolicies = defaultPolicies;
            }
            else
            {
                lbAvailablePolicies.DataSource = _availablePolicies = new List<PolicyXmlData>();
            }

            if (_selectedPolicies.Count > 0)
            {
                var defaultPolicies = _selectedPolicies.Where(p => p.IsDefault).ToList();
                defaultPolicies.AddRange(_selectedPolicies.Where(p => !p.IsDefault).OrderBy(p => p.DisplayName).ToList());
                lbSelectedPolicies.DataSource = _selectedPolicies = defaultPolicies;
            }
            else
            {
                lbSelectedPolicies.DataSource = _selectedPolicies = new List<PolicyXmlData>();
            }

            // ItemCount is read after rebinding, so it counts the sorted lists.
            btnMoveAllRight.Enabled = lbAvailablePolicies.ItemCount > 0;
            btnMoveOneRight.Enabled = lbAvailablePolicies.ItemCount > 0;
            // OK needs at least one selected policy.
            btnOk.Enabled = lbSelectedPolicies.ItemCount > 0;
            btnMoveAllLeft.Enabled = lbSelectedPolicies.ItemCount > 0;
            btnMoveOneLeft.Enabled = lbSelectedPolicies.ItemCount > 0;
        }

        #region Selector Button Events

        /// <summary>
        /// Both boxes use MultiExtended selection, so "one" moves every selected item, not just
        /// one.
        /// </summary>
        private void btnMoveOneRight_Click(object sender, EventArgs e)
        {
            MovePolicies(lbAvailablePolicies, lbSelectedPolicies, _availablePolicies, _selectedPolicies);
        }

        private void btnMoveAllRight_Click(object sender, EventArgs e)
        {
            // Select everything so that the shared move handles "all".
            lbAvailablePolicies.SelectAll();
            MovePolicies(lbAvailablePolicies, lbSelectedPolicies, _availablePolicies, _selectedPolicies);
        }

        private void btnMoveAllLeft_Click(object sender, EventArgs e)
        {
            lbSelectedPolicies.SelectAll();
            MovePolicies(lbSelectedPolicies, lbAvailablePolicies, _selectedPolicies, _availablePolicies);
        }

        private void btnMoveOneLeft_Click(object sender, EventArgs e)
        {
            MovePolicies(lbSelectedPolicies, lbAvailablePolicies, _selectedPolicies, _availablePolicies);
        }

        /// <summary>
        /// The lists passed in are the current field objects, and EnableControls builds its sorted
        /// copies from those same objects, so the adds and removes made here are kept.
        /// </summary>
        private void MovePolicies(ListBoxControl lbSource, ListBoxControl lbDestination, List<PolicyXmlData> sourceList, List<PolicyXmlData> destinationList)
        {
            List<PolicyXmlData> movedPolicies = new List<PolicyXmlData>();

            try
            {
                // With nothing selected the loop adds nothing, and the finally block only re-sorts
                // and clears the selection.
                foreach (PolicyXmlData p in lbSource.SelectedItems)
                {

                    // Null entries are skipped.
                    if (p == null) continue;

                    destinationList.Add(p);
                    movedPolicies.Add(p);
                }

                // Removal waits until the loop ends so the source list does not change while
                // SelectedItems is being enumerated.
                foreach (PolicyXmlData policy in movedPolicies)
                {
                    sourceList.Remove(policy);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. Policies already added to the destination but not yet
                // removed from the source can then sit in both lists.
                Logger.Instance.Error(ex, "Failed to select/unselect policies to perform quarantine action on.");
            }
            finally
            {
                // The lists are re-sorted first, then the moved policies are found again and
                // selected in the destination.
                EnableControls();

                // Both selections are cleared so that only the moved policies stay highlighted
                // afterwards.
                lbSource.UnSelectAll();
                lbDestination.UnSelectAll();

                foreach (PolicyXmlData policy in movedPolicies)
                {
                    // FindItem looks the policy up in the newly sorted destination, because its
                    // index changed in the re-sort.
                    lbDestination.SetSelected(lbDestination.FindItem(policy), true);
                }
            }
        }
        #endregion

        #region Control Events

        private void lbAvailablePolicies_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the selected policies, the same as a double-click.
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
            {
                MovePolicies(lbAvailablePolicies, lbSelectedPolicies, _availablePolicies, _selectedPolicies);
            }
        }

        private void lbSelectedPolicies_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here moves the selected policies back to the available list.
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Enter)
            {
                MovePolicies(lbSelectedPolicies, lbAvailablePolicies, _selectedPolicies, _availablePolicies);
            }
        }

        private void lbAvailablePolicies_DoubleClick(object sender, EventArgs e)
        {
            MovePolicies(lbAvailablePolicies, lbSelectedPolicies, _availablePolicies, _selectedPolicies);
        }

        private void lbSelectedPolicies_DoubleClick(object sender, EventArgs e)
        {
            MovePolicies(lbSelectedPolicies, lbAvailablePolicies, _selectedPolicies, _availablePolicies);
        }

        /// <summary>
        /// OK is enabled only while at least one policy is selected, so these actions always get a
        /// non-empty _selectedPolicies.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The warning has only an OK button, so it informs but cannot stop the action.
                if (cbAllowThreat.Checked)
                {
                    XtraMessageBox.Show(StringResources.RES_PolicyLevelQuarantineAction_AllowThreatWarningI + Environment.NewLine + StringResources.RES_PolicyLevelQuarantineAction_AllowThreatWarningII,
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

                // Allow and Delete each run one step; Unquarantine may run both.
                switch (PolicyLevelAction)
                {
                    case PolicyLevelActionEnum.Allow:
                        DoAllowThreat();
                        break;
                    case PolicyLevelActionEnum.Delete:
                        DoDeleteUnquarantine();
                        break;
                    case PolicyLevelActionEnum.Unquarantine:
                        // The allow is saved to the policies before the unquarantine commands are
                        // queued.
                        if (cbAllowThreat.Checked)
                        {
                            DoAllowThreat();
                        }
                        DoDeleteUnquarantine();
                        break;
                }

                // DialogResult is set only when every step succeeded; after an error the dialog
                // stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DoAllowThreat saves each policy as it goes, so after an error the policies saved
                // before it keep their changes while the dialog stays open.
                Logger.Instance.Error(ex, "Failed to apply policy level quarantine actions");
                XtraMessageBox.Show(StringResources.RES_PolicyLevelQuarantineAction_OKException,
                    StringResources.RES_Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// For each agent whose POLICYGUID matches a selected policy, it sends every quarantine ID
        /// of every threat. For example, suppose one policy has agent A1 at 3.1.2300 and agent A2
        /// at 3.0.0, each holding quarantine ID q1, and the level is AnalysisMode. The result is
        /// (A1, "q1;FPO") and (A2, "q1").
        /// </summary>
        private void DoDeleteUnquarantine()
        {
            // Only Delete and Unquarantine reach here, so anything other than Unquarantine is
            // queued as Delete.
            DeferredWorkItemTypeEnum workItemType = (PolicyLevelAction == PolicyLevelActionEnum.Unquarantine) ? DeferredWorkItemTypeEnum.UNQ : DeferredWorkItemTypeEnum.DFQ;
            // The pairs are gathered across every policy, agent and threat, so the command is
            // queued once.
            List<AgentDWDataPair> values = new List<AgentDWDataPair>();

            foreach (var policy in _selectedPolicies)
            {
                // Agents are matched to a policy by POLICYGUID.
                var appliedAgents = SALC.Agents.Values.Where(a => a.POLICYGUID == policy.GUID)
                                                                .ToList();

                foreach (var agent in appliedAgents)
                {
                    foreach (var threat in this.ThreatDataList)
                    {
                        // One threat can have several quarantine IDs on an agent, and each one
                        // becomes its own pair.
                        foreach (var quarantineId in SALC.GetThreatQuarantineIDs(threat.ThreatID, agent.AGENTGUID))
                        {
                            string data = quarantineId;

                            // AGENTVERSION must parse as a Version or this throws; the exception
                            // reaches btnOk_Click's catch before anything is queued, though
                            // policies already saved by DoAllowThreat stay saved.
                            var version = new Version(agent.AGENTVERSION);
                            // Version compares its parts in order and treats a missing part as
                            // lower. So "3.1" (build undefined) is below 3.1.2300, and
                            // "3.1.2300.5" is above it.
                            var minversion = new Version(3, 1, 2300);

                            //less than version 3.1.2300 don't send any analysis data
                            if (version >= minversion)
                            {
                                if (UnquarantineLevel == UnquarantineLevel.AnalysisMode)
                                {
                                    // Agents that are too old, and levels other than these two,
                                    // get the bare quarantine ID.
                                    data = string.Format("{0};FPO", quarantineId);
                                }
                                else if (UnquarantineLevel == UnquarantineLevel.FalsePositiveOverride)
                                {
                                    data = string.Format("{0};FP", quarantineId);
                                }
                            }

                            // AgentGuid plus the data string identify a single command entry for
                            // an agent.
                            var pair = new AgentDWDataPair()
                            {
                                AgentGuid = agent.AGENTGUID,
                                Data = data
                            };

                            // Duplicates are judged by AgentDWDataPair's own equality; only the
                            // first matching pair is kept.
                            if (!values.Contains(pair))
                            {
                                values.Add(pair);
                            }
                        }
                    }
                }
            }

            // All pairs from every selected policy go out in one call, and the call still runs
            // when no agent matched and the list is empty.
            SALC.QueueAgentCommand(workItemType, true, values);
        }

        /// <summary>
        /// It adds the threats to each selected policy's AllowedThreats list in memory, then saves
        /// each policy once after all its threats are handled.
        /// </summary>
        private void DoAllowThreat()
        {
            foreach (var policy in _selectedPolicies)
            {
                foreach (var threat in this.ThreatDataList)
                {
                    // A threat already allowed on the policy, matched by ThreatId, is not added
                    // again. The policy is saved even when nothing was added.
                    if (!policy.AllowedThreats.List.Any(at => at.ThreatId == threat.ThreatID))
                    {
                        AllowedThreatXmlData allowedThreat = new AllowedThreatXmlData()
                        {
                            ThreatId = threat.ThreatID,
                            CategoryName = threat.CategoryName,
                            ThreatName = threat.ThreatName
                        };

                        // The trace is written only when the threat is actually added.
                        Logger.Instance.Trace("Threat {0}:{1} of category {2} Allowed On: {3}", threat.ThreatID, threat.ThreatName, threat.CategoryName, policy.Name);

                        policy.AllowedThreats.List.Add(allowedThreat);
                    }
                }

                // If a save throws, the exception stops the loop and reaches btnOk_Click. Policies
                // saved before it stay saved and the rest are not saved.
                SALC.SavePolicy(policy);
            }
        }

        /// <summary>
        /// Only the components container is disposed here; the controls are released through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list boxes allow multiple selection and route double-click and Enter to
        /// MovePolicies. ControlBox is off, so the title bar has no close button. btnCancel closes
        /// the dialog with Cancel through its DialogResult alone, with no handler, so nothing is
        /// saved or queued.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PolicyLevelQuarantineAction));
            grpPolicySelector = new GroupControl();
            lbSelectedPolicies = new ListBoxControl();
            lbAvailablePolicies = new ListBoxControl();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            btnMoveAllLeft = new SimpleButton();
            btnMoveAllRight = new SimpleButton();
            btnMoveOneRight = new SimpleButton();
            btnMoveOneLeft = new SimpleButton();
            lblThreatDetails = new LabelControl();
            cbAllowThreat = new CheckEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            ((ISupportInitialize)grpPolicySelector).BeginInit();
            grpPolicySelector.SuspendLayout();
            ((ISupportInitialize)lbSelectedPolicies).BeginInit();
            ((ISupportInitialize)lbAvailablePolicies).BeginInit();
            ((ISupportInitialize)cbAllowThreat.Properties).BeginInit();
            SuspendLayout();
            // 
            // grpPolicySelector
            // 
            resources.ApplyResources(grpPolicySelector, "grpPolicySelector");
            grpPolicySelector.Controls.Add(lbSelectedPolicies);
            grpPolicySelector.Controls.Add(lbAvailablePolicies);
            grpPolicySelector.Controls.Add(labelControl2);
            grpPolicySelector.Controls.Add(labelControl1);
            grpPolicySelector.Controls.Add(btnMoveAllLeft);
            grpPolicySelector.Controls.Add(btnMoveAllRight);
            grpPolicySelector.Controls.Add(btnMoveOneRight);
            grpPolicySelector.Controls.Add(btnMoveOneLeft);
            grpPolicySelector.Name = "grpPolicySelector";
            // 
            // lbSelectedPolicies
            // 
            resources.ApplyResources(lbSelectedPolicies, "lbSelectedPolicies");
            lbSelectedPolicies.Name = "lbSelectedPolicies";
            lbSelectedPolicies.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbSelectedPolicies.DoubleClick += new EventHandler(lbSelectedPolicies_DoubleClick);
            lbSelectedPolicies.KeyDown += new KeyEventHandler(lbSelectedPolicies_KeyDown);
            // 
            // lbAvailablePolicies
            // 
            resources.ApplyResources(lbAvailablePolicies, "lbAvailablePolicies");
            lbAvailablePolicies.Name = "lbAvailablePolicies";
            lbAvailablePolicies.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbAvailablePolicies.DoubleClick += new EventHandler(lbAvailablePolicies_DoubleClick);
            lbAvailablePolicies.KeyDown += new KeyEventHandler(lbAvailablePolicies_KeyDown);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // btnMoveAllLeft
            // 
            resources.ApplyResources(btnMoveAllLeft, "btnMoveAllLeft");
            btnMoveAllLeft.Name = "btnMoveAllLeft";
            btnMoveAllLeft.Click += new EventHandler(btnMoveAllLeft_Click);
            // 
            // btnMoveAllRight
            // 
            resources.ApplyResources(btnMoveAllRight, "btnMoveAllRight");
            btnMoveAllRight.Name = "btnMoveAllRight";
            btnMoveAllRight.Click += new EventHandler(btnMoveAllRight_Click);
            // 
            // btnMoveOneRight
            // 
            resources.ApplyResources(btnMoveOneRight, "btnMoveOneRight");
            btnMoveOneRight.Name = "btnMoveOneRight";
            btnMoveOneRight.Click += new EventHandler(btnMoveOneRight_Click);
            // 
            // btnMoveOneLeft
            // 
            resources.ApplyResources(btnMoveOneLeft, "btnMoveOneLeft");
            btnMoveOneLeft.Name = "btnMoveOneLeft";
            btnMoveOneLeft.Click += new EventHandler(btnMoveOneLeft_Click);
            // 
            // lblThreatDetails
            // 
            resources.ApplyResources(lblThreatDetails, "lblThreatDetails");
            lblThreatDetails.Appearance.Options.UseTextOptions = true;
            lblThreatDetails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblThreatDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lblThreatDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            lblThreatDetails.Name = "lblThreatDetails";
            // 
            // cbAllowThreat
            // 
            resources.ApplyResources(cbAllowThreat, "cbAllowThreat");
            cbAllowThreat.Name = "cbAllowThreat";
            cbAllowThreat.Properties.AccessibleDescription = resources.GetString("cbAllowThreat.Properties.AccessibleDescription");
            cbAllowThreat.Properties.AccessibleName = resources.GetString("cbAllowThreat.Properties.AccessibleName");
            cbAllowThreat.Properties.AutoHeight = (bool)resources.GetObject("cbAllowThreat.Properties.AutoHeight");
            cbAllowThreat.Properties.Caption = resources.GetString("cbAllowThreat.Properties.Caption");
            cbAllowThreat.Properties.DisplayValueChecked = resources.GetString("cbAllowThreat.Properties.DisplayValueChecked");
            cbAllowThreat.Properties.DisplayValueGrayed = resources.GetString("cbAllowThreat.Properties.DisplayValueGrayed");
            cbAllowThreat.Properties.DisplayValueUnchecked = resources.GetString("cbAllowThreat.Properties.DisplayValueUnchecked");
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.Name = "btnOk";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // PolicyLevelQuarantineAction
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(cbAllowThreat);
            Controls.Add(lblThreatDetails);
            Controls.Add(grpPolicySelector);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PolicyLevelQuarantineAction";
            Load += new EventHandler(PolicyLevelQuarantineAction_Load);
            ((ISupportInitialize)grpPolicySelector).EndInit();
            grpPolicySelector.ResumeLayout(false);
            grpPolicySelector.PerformLayout();
            ((ISupportInitialize)lbSelectedPolicies).EndInit();
            ((ISupportInitialize)lbAvailablePolicies).EndInit();
            ((ISupportInitialize)cbAllowThreat.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
