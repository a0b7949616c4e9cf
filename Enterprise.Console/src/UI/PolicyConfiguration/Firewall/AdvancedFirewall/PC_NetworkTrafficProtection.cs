/*
 * Lets an administrator edit network traffic protection settings: an intrusion action for each of
 * three priorities, and a grid of rules. The grid mixes rules defined by administrators in the
 * policy with, outside the template editor, rules loaded from the database, each marked as
 * disabled or enabled. The editors below the grid write straight into the focused SnortRule, and
 * each grid event calls EnableControls, which copies the focused row back into the editors.
 * SavePolicyValues and IsDirty turn the grid back into policy lists: administrator rules as rule
 * data, and disabled database rules as a list of IDs. ResetPolicyValues must run before any
 * handler that casts the grid's DataSource to List<SnortRule>.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Console.Helpers;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Foundation;
using ResourceManager = Enterprise.Arsenal.Resource;
using StringResources = Enterprise.Console.StringResources;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

#endregion

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall
{
    /// <summary>
    /// This controls deals with Policy Configuration --> Advanced Firewall Options --> Network Traffic Protection settings.
    /// It holds all the Network Traffic Protection settings.
    /// </summary>
    public partial class PC_NetworkTrafficProtection : PC_BasePolicyControl
    {
        #region Data Members

        /// <summary>
        /// Holds one lookup for every FirewallExceptionActionEnum value, None included, so that
        /// stored integers can be mapped back to a combo item by Value.
        /// </summary>
        List<FirewallLookupValue> _exceptionActionLookups;
        /// <summary>
        /// Holds one lookup per priority level; cboPriority holds these same objects, so an item
        /// taken from this list matches a combo item by reference.
        /// </summary>
        List<FirewallLookupValue> _snortRulePriorityLookups;
        #endregion

        #region Properties

        public override HelpTopicEnum HelpTopic
        {
            get
            {
                // Gives the help topic shown for this page.
                return HelpTopicEnum.HELP_FW_ADVANCED_FW_PROTECTION_NETWORK_TRAFFIC_PROTECTION;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        ///  Constructor
        /// </summary>
        public PC_NetworkTrafficProtection()
        {
            // Must run first, because the rest of the constructor fills controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Defaults to the policy editor; the Load handler reads this flag later, so a caller
            // can switch to template mode after construction but before Load.
            TemplateEditor = false;
            lblPageTitle.Text = StringResources.RES_PC_NetworkTrafficProtection_PageTitle;

            //Initialize perform action 
            _exceptionActionLookups = new List<FirewallLookupValue>();
            foreach (FirewallExceptionActionEnum action in Enum.GetValues(typeof(FirewallExceptionActionEnum)))
            {
                // Stores each action's description for display, with its integer value, which is
                // what the policy keeps.
                _exceptionActionLookups.Add(new FirewallLookupValue { Description = action.Description(), Value = (int)action });
            }

            //add exception actions (except None) to the combo boxes
            foreach (FirewallLookupValue lookup in _exceptionActionLookups.Where(lookup => lookup.Value != (int)FirewallExceptionActionEnum.None))
            {
                // The same lookup object goes into all three combos, so ResetPolicyValues can
                // select it in each combo from the shared list.
                cboHighPriorityAction.Properties.Items.Add(lookup);
                cboMediumPriorityAction.Properties.Items.Add(lookup);
                cboLowPriorityAction.Properties.Items.Add(lookup);
            }

            //Initialize rule priority
            _snortRulePriorityLookups = new List<FirewallLookupValue>();
            foreach (SnortRulePriorityLevelEnum exceptionLevel in Enum.GetValues(typeof(SnortRulePriorityLevelEnum)))
            {
                // Uses GetEnumDescription here, where the actions above use Description.
                _snortRulePriorityLookups.Add(new FirewallLookupValue { Description = exceptionLevel.GetEnumDescription(), Value = (int)exceptionLevel });
            }

            //add rule priorities to combo boxes
            cboPriority.Properties.Items.AddRange(_snortRulePriorityLookups);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// OnLoad method for PC_NetworkTrafficProtection class
        /// </summary>
        /// <param name="sender">sender object (PC_NetworkTrafficProtection)</param>
        /// <param name="e">empty event args</param>
        private void PC_NetworkTrafficProtection_Load(object sender, EventArgs e)
        {
            // Skips runtime setup inside the designer, where policy data and brand images are not
            // available.
            if (!DesignMode)
            {
                pb32x32.Image = Brand.NetworkTrafficProtection32;

                // Template mode drops the template-name column, hides the intrusion action block
                // and divider, and moves every remaining control up into the freed space.
                if (TemplateEditor)
                {
                    //Remove columns not used in templates
                    gvNetowrkTrafficProtection.Columns.Remove(colTemplateName); 

                    //initialize grid
                    DevExpressHelper.InitializeGrid(gvNetowrkTrafficProtection, "FirewallNetworkTrafficProtectionTemplateEditor");
                    lblIntrusionActions.Visible = false;

                    lblHighPriorityAction.Visible = false;
                    lblMediumPriorityAction.Visible = false;
                    lblLowPriorityAction.Visible = false;
                    cboHighPriorityAction.Visible = false;
                    cboMediumPriorityAction.Visible = false;
                    cboLowPriorityAction.Visible = false;
                    gbDivider.Visible = false;

                    int heightDiff = 84;
                    // Negated so that adding it moves controls upward; a control at Y=200 ends up
                    // at Y=116.
                    heightDiff = -heightDiff;

                    lblRules.Location =  new System.Drawing.Point(lblRules.Location.X, lblRules.Location.Y + heightDiff);
                    grdNetworkTrafficProtection.Location = new System.Drawing.Point(grdNetworkTrafficProtection.Location.X, grdNetworkTrafficProtection.Location.Y + heightDiff);
                    btnAdd.Location = new System.Drawing.Point(btnAdd.Location.X, btnAdd.Location.Y + heightDiff);
                    btnDelete.Location = new System.Drawing.Point(btnDelete.Location.X, btnDelete.Location.Y + heightDiff);

                    cbRuleEnabled.Location = new System.Drawing.Point(cbRuleEnabled.Location.X, cbRuleEnabled.Location.Y + heightDiff);
                    cboPriority.Location = new System.Drawing.Point(cboPriority.Location.X, cboPriority.Location.Y + heightDiff);
                    lblCategory.Location = new System.Drawing.Point(lblCategory.Location.X, lblCategory.Location.Y + heightDiff);
                    lblPriority.Location = new System.Drawing.Point(lblPriority.Location.X, lblPriority.Location.Y + heightDiff);
                    txtCategory.Location = new System.Drawing.Point(txtCategory.Location.X, txtCategory.Location.Y + heightDiff);
                    lblRule.Location = new System.Drawing.Point(lblRule.Location.X, lblRule.Location.Y + heightDiff);
                    txtRule.Location = new System.Drawing.Point(txtRule.Location.X, txtRule.Location.Y + heightDiff);
                }
                else
                {
                    //initialize grid
                    DevExpressHelper.InitializeGrid(gvNetowrkTrafficProtection, "FirewallNetworkTrafficProtection");
                }
            }
        }

        /// <summary>
        /// Load values from currentPolicy and activate all appropriate controls
        /// </summary>
        public override void LoadPolicyValues()
        {
            // Every load goes through ResetPolicyValues, so loading and cancelling rebuild the
            // page the same way.
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        /// <summary>
        /// Reset control back to saved values and disable all appropriate controls - used when cancel is pressed
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // Looks up the stored action by its integer Value; if no lookup matches,
            // FirstOrDefault returns null and that null becomes the selection. The actions come
            // from _currentPolicy, while the rules below come from _localPolicy.
            cboHighPriorityAction.SelectedItem = _exceptionActionLookups.Where(a => a.Value == _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction).FirstOrDefault();
            cboMediumPriorityAction.SelectedItem = _exceptionActionLookups.Where(a => a.Value == _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction).FirstOrDefault();
            cboLowPriorityAction.SelectedItem = _exceptionActionLookups.Where(a => a.Value == _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction).FirstOrDefault();

            base.ResetPolicyValues();

            //setup Snort Rules
            List<SnortRule> localRules = _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules.Select(a => new SnortRule
                {
                    AdminCreated = true,
                    Category = a.Category,
                    DefsRuleID = -1,
                    LevelValue = a.Priority,
                    Rule = a.Rule,
                    RuleEnabled = a.Enabled,
                    TemplateName = a.TemplateName
                }).ToList();

            //if this is not templateEditor - load underlying rules from database
            if (!TemplateEditor)
            {
                // Database rules are appended after the administrator rules. Administrator rules
                // carry DefsRuleID -1, which keeps them apart from database IDs.
                List<SnortRule> snortRulesFromDB = SALC.GetSnortRules();
                localRules.AddRange(snortRulesFromDB);

                //set disabled snort rules
                foreach (int disabledRuleID in _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.DisabledIdsSnortRules)
                {
                    // Matches only database rules by ID. An ID with no matching rule is skipped,
                    // and duplicate IDs just disable the same rule again.
                    SnortRule disabledRule = localRules.Where(s => s.DefsRuleID == disabledRuleID && s.AdminCreated == false).FirstOrDefault();
                    if (disabledRule != null)
                    {
                        disabledRule.RuleEnabled = false;
                    }
                }
            }

            // The grid is bound to a plain List<SnortRule>. Save, IsDirty, Add and VisibleChanged
            // all cast DataSource back to that type, so it must stay a List<SnortRule>.
            grdNetworkTrafficProtection.DataSource = localRules;

            // Syncs the editors and their enabled state to whichever row the new data leaves
            // focused.
            EnableControls();
        }

        /// <summary>
        /// Saves the policy values to the local policy object
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // Casts the selected lookup and reads its Value, so each action combo needs a
            // selection when saving.
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction = ((FirewallLookupValue)cboHighPriorityAction.SelectedItem).Value;
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction = ((FirewallLookupValue)cboMediumPriorityAction.SelectedItem).Value;
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction = ((FirewallLookupValue)cboLowPriorityAction.SelectedItem).Value;

            var gridData = (List<SnortRule>)grdNetworkTrafficProtection.DataSource;
            // Rebuilt from scratch each save, so deleted rows vanish from the policy. Rows whose
            // Rule still equals the new-rule resource text are left out as unfinished, and
            // DefsRuleID is not copied.
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules = new List<SnortRuleXmlData>();
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules.AddRange(gridData.Where(a => a.AdminCreated == true && a.Rule != (string)ResourceManager.ResourceManager["Const_String_NEWRULE"]).Select(r => new SnortRuleXmlData
                {
                    Category = r.Category, 
                    Enabled = r.RuleEnabled,
                    Priority = r.LevelValue,
                    Rule = r.Rule,
                    TemplateName = r.TemplateName
                }).ToList());

            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.DisabledIdsSnortRules = new List<int>();
            // Only database rules go into the disabled list, keyed by DefsRuleID. Enabled database
            // rules are not stored at all.
            _localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.DisabledIdsSnortRules.AddRange(gridData.Where(r => !r.RuleEnabled && r.AdminCreated == false).Select(r => r.DefsRuleID).ToList());
        }

        /// <summary>
        /// Enables or disables appropriate controls on the UI depending on the underlying value.
        /// </summary>
        public override void EnableControls()
        {
            // Runs first so the editors show the focused row before their enabled state is set.
            // Setting those values fires the change handlers, which write the same values back
            // into the row.
            UpdateEditValues();
            base.EnableControls();
            // The text and the intrusion label both switch on whether users may configure the
            // firewall themselves.
            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;
            if (_localPolicy.FirewallSettings.AllowUsersToConfigureFirewall)
            {
                lblIntrusionActions.Text = StringResources.RES_PC_NetworkTrafficProtection_UserManagedSettingsLabel;
            }
            else
            {
                lblIntrusionActions.Text = StringResources.RES_PC_NetworkTrafficProtection_SettingsLabel;
            }

            // In read-only mode this method leaves the enabled state of the editors to the base
            // class.
            if (!IsReadOnly)
            {
                SnortRule currentRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
                if (currentRule != null)
                {
                    // Any focused rule can be toggled on or off, but only administrator rules can
                    // be edited or deleted; database rules keep their text, category and priority.
                    btnAdd.Enabled = true;
                    cbRuleEnabled.Enabled = true;
                    btnDelete.Enabled = currentRule.AdminCreated;
                    cboPriority.Enabled = currentRule.AdminCreated;
                    txtCategory.Enabled = currentRule.AdminCreated;
                    txtRule.Enabled = currentRule.AdminCreated;
                }
                else
                {
                    // With no focused row, every editor is disabled; btnAdd keeps whatever state
                    // it already had.
                    btnDelete.Enabled = false;
                    cboPriority.Enabled = false;
                    cbRuleEnabled.Enabled = false;
                    txtCategory.Enabled = false;
                    txtRule.Enabled = false;
                }    
            }
        }

        /// <summary>
        /// Returns true if any of the Network Traffic Protection settings are different from the current policy settings
        /// </summary>
        /// <returns></returns>
        public override bool IsDirty()
        {
            // With no saved policy to compare against, the page reports no changes.
            if (_currentPolicy != null)
            {
                base.IsDirty();

                // Any change among the three intrusion actions is enough to report the page as
                // changed.
                if (_currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction != ((FirewallLookupValue)cboHighPriorityAction.SelectedItem).Value ||
                    _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction != ((FirewallLookupValue)cboMediumPriorityAction.SelectedItem).Value ||
                    _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction != ((FirewallLookupValue)cboLowPriorityAction.SelectedItem).Value)
                {
                    return true;
                }

                // Check Admin Created Rules
                List<SnortRuleXmlData> oldCustomRules = _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules;
                // Projects the administrator rows into the same shape as the saved rule data.
                // Unlike SavePolicyValues, this projection keeps rows that still hold the new-rule
                // text.
                List<SnortRuleXmlData> newCustomRules = ((List<SnortRule>)grdNetworkTrafficProtection.DataSource).Where(r => r.AdminCreated == true).Select(r => new SnortRuleXmlData
                {
                    DefsRuleID = r.DefsRuleID,
                    Category = r.Category,
                    Enabled = r.RuleEnabled,
                    Priority = r.LevelValue,
                    Rule = r.Rule,
                    TemplateName = r.TemplateName
                }).ToList();

                // The count check comes first, so the loop below only needs to look for each old
                // rule in the new list.
                if (oldCustomRules.Count != newCustomRules.Count)
                {
                    return true;
                }

                foreach (var snortRule in oldCustomRules)
                {
                    // Two rules match when Category, Enabled, Priority, Rule and TemplateName are
                    // all equal; DefsRuleID is ignored. If any old rule has no match, the page
                    // reports a change.
                    if (newCustomRules.Where(r => r.Category == snortRule.Category && r.Enabled == snortRule.Enabled &&
                        r.Priority == snortRule.Priority && r.Rule == snortRule.Rule && r.TemplateName == snortRule.TemplateName).Count() == 0)
                    {
                        return true;
                    }
                }

                // Check Underlying Rules
                List<int> oldDisabledRules = _currentPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.DisabledIdsSnortRules;
                // Builds the disabled IDs the same way SavePolicyValues does, so the two methods
                // agree on what counts as disabled.
                List<int> newDisabledRules = ((List<SnortRule>)grdNetworkTrafficProtection.DataSource).Where(r => !r.RuleEnabled && !r.AdminCreated).Select(r => r.DefsRuleID).ToList();

                // With equal counts, a missing ID in the loop below is the only remaining
                // difference to check.
                if (oldDisabledRules.Count != newDisabledRules.Count)
                {
                    return true;
                }

                foreach (var snortRuleID in oldDisabledRules)
                {
                    if (!newDisabledRules.Contains(snortRuleID))
                    {
                        return true;
                    }
                }
            }
            // Reached when nothing differs, or when no saved policy exists.
            return false;
        }

        #endregion

        #region Event Handlers

        private void gvAllowedWebsites_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A new focused row must refill the editors and reset which of them can be edited.
            EnableControls();
        }

        /// <summary>
        /// Copies the focused rule into the four editors, or clears them when no row is focused.
        /// </summary>
        private void UpdateEditValues()
        {
            SnortRule selectedRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
            if (selectedRule != null)
            {
                // Picks the lookup object whose Value equals the rule's LevelValue; if no level
                // matches, the selection is null.
                cboPriority.SelectedItem = _snortRulePriorityLookups.Where(a => a.Value == selectedRule.LevelValue).FirstOrDefault();
                cbRuleEnabled.Checked = selectedRule.RuleEnabled;
                txtCategory.Text = selectedRule.Category;
                txtRule.Text = selectedRule.Rule;
            }
            else
            {
                // Clearing here fires the change handlers, but with no focused row they do not
                // touch the data; cboPriority_SelectedIndexChanged never reaches its cast of the
                // null selection.
                cboPriority.SelectedIndex = -1;
                cbRuleEnabled.Checked = false;
                txtCategory.Text = string.Empty;
                txtRule.Text = string.Empty;
            }
        }
        #endregion

        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            SnortRule selectedRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
            if (selectedRule != null)
            {
                // Writes the checkbox into the focused rule object itself. SavePolicyValues and
                // IsDirty read this same object through the grid list.
                selectedRule.RuleEnabled = cbRuleEnabled.Checked;
            }
            // Redraws the grid so the changed value shows at once, because the list gives the view
            // no change notice.
            gvNetowrkTrafficProtection.RefreshData();
        }
        #region Grid Event Handlers

        private void gvAllowedWebsites_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Acts only when the column menu has exactly ten items. It hides the items at index 3
            // and 4 and starts a separator group at item 5; a menu of any other size is left as it
            // is.
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }
        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var rulesList = (List<SnortRule>)grdNetworkTrafficProtection.DataSource;

            // Adds a blank SnortRule only when no row's Rule equals the new-rule resource text.
            // That way, repeated clicks cannot pile up more than one unfinished rule carrying that
            // text.
            if (rulesList.Where(a => a.Rule == (string)ResourceManager.ResourceManager["Const_String_NEWRULE"]).Count() == 0)
            {
                rulesList.Add(new SnortRule());

                gvNetowrkTrafficProtection.RefreshData();
            }

            // Scans visible row handles in the order the view shows them, so after sorting, focus
            // lands on the new rule's sorted position. If no row carries the text, focus stays
            // where it was.
            for (int i = 0; i < gvNetowrkTrafficProtection.RowCount; i++)
            {
                if ((string)gvNetowrkTrafficProtection.GetRowCellValue(i, "Rule") == (string)ResourceManager.ResourceManager["Const_String_NEWRULE"])
                {
                    gvNetowrkTrafficProtection.FocusedRowHandle = i;
                    break;
                }
            }

            // Moves the cursor to the rule text box, which EnableControls has enabled if the
            // focused row is an administrator rule.
            txtRule.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected rows through the view from the bound list. The Delete button is
            // enabled only when the focused row is an administrator rule.
            gvNetowrkTrafficProtection.DeleteSelectedRows();
            gvNetowrkTrafficProtection.RefreshData();
            // After deletion another row, or none, is focused, so the editors and their enabled
            // state are refreshed.
            EnableControls();
        }

        private void txtCategory_EditValueChanged(object sender, EventArgs e)
        {
            SnortRule selectedRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
            if (selectedRule != null)
            {
                // Writes the category text into the focused rule; txtCategory caps it at 50
                // characters.
                selectedRule.Category = txtCategory.Text;
            }
            gvNetowrkTrafficProtection.RefreshData();
        }

        private void cboPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            SnortRule selectedRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
            if (selectedRule != null)
            {
                // Stores the integer Value of the chosen priority lookup in the rule's LevelValue.
                selectedRule.LevelValue = ((FirewallLookupValue)cboPriority.SelectedItem).Value;
            }
            gvNetowrkTrafficProtection.RefreshData();
        }

        private void txtRule_EditValueChanged(object sender, EventArgs e)
        {
            SnortRule selectedRule = gvNetowrkTrafficProtection.GetFocusedRow() as SnortRule;
            if (selectedRule != null)
            {
                // Writes the rule text into the focused rule. Once it no longer equals the
                // new-rule resource text, the row is saved and btnAdd can add another blank rule.
                selectedRule.Rule = txtRule.Text;
            }
            gvNetowrkTrafficProtection.RefreshData();
        }

        private void PC_NetworkTrafficProtection_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the page is shown, the template rules in the grid are replaced with the
            // current ones from _localPolicy, while rows with an empty TemplateName are kept. For
            // example, 3 untemplated rows and 2 rows for template T1 become the 3 untemplated rows
            // plus whatever template rules _localPolicy holds now.
            if (!DesignMode && Visible)
            {
                grdNetworkTrafficProtection.DataSource = ((List<SnortRule>)grdNetworkTrafficProtection.DataSource).Where(a => a.TemplateName == string.Empty).ToList();
                ((List<SnortRule>)grdNetworkTrafficProtection.DataSource).AddRange(_localPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules.Where(s => s.TemplateName != string.Empty).Select(a => new SnortRule
                    {
                        AdminCreated = true,
                        Category = a.Category,
                        DefsRuleID = -1,
                        LevelValue = a.Priority,
                        Rule = a.Rule,
                        RuleEnabled = a.Enabled,
                        TemplateName = a.TemplateName
                    }).ToList());

                // The DataSource was reassigned to a new list, so the grid must reload from it.
                grdNetworkTrafficProtection.RefreshDataSource();
                // The focused row may have changed with the new list, so the editors are synced
                // again.
                EnableControls();
            }
        }

        private void gvNetowrkTrafficProtection_EndSorting(object sender, EventArgs e)
        {
            // Sorting can leave a different row focused, so the editors and their enabled state
            // are refreshed to match it.
            EnableControls();
        }
    }
}
