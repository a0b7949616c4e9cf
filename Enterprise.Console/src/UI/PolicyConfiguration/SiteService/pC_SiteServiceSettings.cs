/*
 * A policy page that lets an administrator pick the agent edition and language to deploy, and
 * whether automatic deployment is on and limited to pingable machines. ResetPolicyValues clears
 * both combos, fills the agent choices from SALC's active SKUs, then fills the languages for the
 * agent that step settled on, and then sets the checkboxes from _currentPolicy. The two selection
 * fields are the shared state: the loaders and combo handlers write them, and SavePolicyValues and
 * IsDirty read them. Checking the enable box can raise an incompatible-software dialog. AgentPair
 * and LanguagePair are the combo items.
 */
namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Enterprise.Arsenal;
    using ZENVIVIO.Foundation;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;
    using Enterprise.Arsenal.Configuration;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonUI.Dialogs;
    using ZENVIVIO.Business.CommonUI.Help;

    /// <summary>
    /// Policy page for agent edition, agent language, automatic deployment and the pingable-only
    /// limit.
    /// </summary>
    public class PC_SiteServiceSettings : PC_BasePolicyControl
    {
        /// <summary>
        /// Save and IsDirty read these fields instead of the combos, because a combo is hidden or
        /// disabled when zero or one option exists.
        /// </summary>
        private int _selectedAgentType = 0;
        /// <summary>
        /// Starts empty and changes only in LoadLanguageList or the language combo handler.
        /// </summary>
        private string _selectedLanguageCode = string.Empty;

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_SITE_SERVICE_DEPLOYMENT_SETTINGS; } }

        public PC_SiteServiceSettings()
        {
            InitializeComponent();
            // The title text comes from the string resources, not from the designer resource file.
            lblPageTitle.Text = StringResources.RES_PC_SiteServiceSettings_PageTitle;
        }

        #region Event Handlers

        private void PC_SiteServiceSettings_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so Brand is only read at run time.
            if (!DesignMode)
            {
                // Brand the image
                pb32x32.Image = Brand.PolicySiteSettings32;
            }
        }

        #endregion

        #region Data Loading Methods

        public override void LoadPolicyValues()
        {
            // Loading and resetting go through the same path, so both fill the controls from
            // _currentPolicy in one way.
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // reset boxes
            cboLanguages.Properties.Items.Clear();
            // Both loaders clear their own lists again, so this clear is repeated before each
            // fill.
            cboAgents.Properties.Items.Clear();

            // Agents must load first, because the language list is fetched for _selectedAgentType.
            LoadAgentsAndLanguages();

            // Unhooked so loading the stored value does not raise the incompatible-software
            // prompt.
            this.cbEnabled.CheckedChanged -= new System.EventHandler(this.cbEnabled_CheckedChanged);
            cbEnabled.Checked = _currentPolicy.DeploymentSettings.Enabled;
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);

            // This box has no change handler, so unlike cbEnabled it needs no unhooking.
            cbPingableMachinesOnly.Checked = _currentPolicy.DeploymentSettings.PingableMachinesOnly;

            // Runs after both checkboxes are set, so pingable-only follows the loaded Enabled
            // state.
            EnableControls();
        }
        #endregion

        #region Save methods

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // Writes go to _localPolicy, while IsDirty compares against _currentPolicy.
            _localPolicy.AgentSettings.LanguageCode = _selectedLanguageCode;
            _localPolicy.AgentSettings.AgentType = _selectedAgentType;
            // The checkbox states are read directly, because they are never hidden or replaced by
            // a label.
            _localPolicy.DeploymentSettings.Enabled = cbEnabled.Checked;
            _localPolicy.DeploymentSettings.PingableMachinesOnly = cbPingableMachinesOnly.Checked;

        }

        #endregion

        #region utility methods

        /// <summary>
        /// While read-only, the pingable-only box is left in whatever state the base page set.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                // Unchecking Enabled greys out the pingable-only box but keeps its checked value,
                // and that value is still saved.
                cbPingableMachinesOnly.Enabled = cbEnabled.Checked;
            }
        }

        public override bool IsDirty()
        {
            base.IsDirty();
            // Without a loaded policy there is nothing to differ from. When read-only, the result
            // is always false.
            if (_currentPolicy == null)
            {
                return false;
            }

            // Example: the policy holds language "en" and the user picks "fr", so the first
            // comparison is true and the page is dirty.
            return !IsReadOnly && ((_currentPolicy.AgentSettings.LanguageCode != _selectedLanguageCode) || 
                                        (_currentPolicy.AgentSettings.AgentType != _selectedAgentType) ||
                                        (_currentPolicy.DeploymentSettings.Enabled != cbEnabled.Checked) ||
                                        (_currentPolicy.DeploymentSettings.PingableMachinesOnly != cbPingableMachinesOnly.Checked));
        }

        private void LoadAgentsAndLanguages()
        {
            LoadAgentList();
            LoadLanguageList();
        }

        private void LoadAgentList()
        {
            cboAgents.Properties.Items.Clear();
            string name;
            List<AgentProductCodeEnum> activeAgentSKUs;

            activeAgentSKUs = SALC.GetActiveAgentSKUs();

            // Zero SKUs keeps the policy's own type, so IsDirty sees no change. One SKU shows a
            // label instead of the combo. Several fill the combo.
            if (activeAgentSKUs.Count == 0)
            {
                // Only Enabled changes here. The combo and label keep the visibility an earlier
                // load gave them.
                cboAgents.Enabled = false;
                _selectedAgentType = _currentPolicy.AgentSettings.AgentType;
            }
            else if (activeAgentSKUs.Count == 1)
            {
                cboAgents.Visible = false;
                lblAgentType.Visible = true;
                lblAgentType.Text = activeAgentSKUs[0].Description();
                // Stored as an int, so it compares directly with AgentSettings.AgentType.
                _selectedAgentType = (int)activeAgentSKUs[0];
            }
            else
            {
                // Visibility is set back because a previous load with one SKU may have hidden the
                // combo.
                cboAgents.Visible = true;
                lblAgentType.Visible = false;

                foreach (AgentProductCodeEnum agentCode in activeAgentSKUs)
                {
                    name = agentCode.Description();
                    cboAgents.Properties.Items.Add(new AgentPair(name, agentCode));
                }

                // The loop does not stop at a match. Example: SKUs A and B with the policy on B,
                // so i=0 does nothing and i=1 selects B.
                for (int i = 0; i < cboAgents.Properties.Items.Count; i++)
                {
                    // If the policy's type is not offered, nothing is selected and
                    // _selectedAgentType keeps its earlier value.
                    if (_currentPolicy.AgentSettings.AgentType == ((AgentPair)cboAgents.Properties.Items[i]).GetAgentSKU() && cboAgents.Properties.Items.Count > 1)
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which reloads
                        // languages. LoadAgentsAndLanguages then loads them again.
                        cboAgents.SelectedItem = cboAgents.Properties.Items[i];
                        // The change handler has already stored this value, and it is written
                        // again here.
                        _selectedAgentType = ((AgentPair)cboAgents.Properties.Items[i]).GetAgentSKU();
                    }
                }
            }
        }
         private void LoadLanguageList()
        {
            cboLanguages.Properties.Items.Clear();
            string languageLabel;
            string currentLanguageCode = "";
            List<string> activeLanguageSKUs;

            // Languages are fetched for the current value of _selectedAgentType. That value is the
            // policy's type, the single SKU, the matched combo item, or the user's pick routed
            // through cboAgents_SelectedIndexChanged.
            activeLanguageSKUs = SALC.GetAgentLanguagesForAgent(_selectedAgentType,false);

            // Same three cases as the agent list. With zero, the policy's language code is kept
            // unchanged.
            if (activeLanguageSKUs.Count == 0)
            {
                cboLanguages.Enabled = false;
                _selectedLanguageCode = _currentPolicy.AgentSettings.LanguageCode;
            }
            else if (activeLanguageSKUs.Count == 1)
            {
                cboLanguages.Visible = false;
                lblLanguage.Visible = true;
                // ResourceManager.GetString returns null when no resource matches the code, which
                // leaves the label without text.
                lblLanguage.Text = Arsenal.InternalResources.ResourceManager.GetString(activeLanguageSKUs[0]);
                // Tag keeps the code; Text holds the localized name looked up by that code.
                lblLanguage.Tag = activeLanguageSKUs[0];
                _selectedLanguageCode = activeLanguageSKUs[0];
            }
            else
            {
                cboLanguages.Visible = true;
                // Enabled is restored because a previous load with zero languages may have
                // disabled the combo.
                cboLanguages.Enabled = true;
                lblLanguage.Visible = false;

                foreach (string languageCode in activeLanguageSKUs)
                {
                    languageLabel = Arsenal.InternalResources.ResourceManager.GetString(languageCode);
                    // The combo shows each item's ToString, which is the localized label. The code
                    // stays inside the item.
                    cboLanguages.Properties.Items.Add(new LanguagePair(languageCode, languageLabel));
                }

                for (int i = 0; i < cboLanguages.Properties.Items.Count; i++)
                {
                    // A match selects that item and stops. Each earlier non-match selects item 0.
                    // If the policy's language is absent, item 0 stays selected, its change
                    // handler makes it the chosen code, and IsDirty reports a change.
                    if (_currentPolicy.AgentSettings.LanguageCode == ((LanguagePair)cboLanguages.Properties.Items[i]).GetLanguagecCode() && cboLanguages.Properties.Items.Count > 1)
                    {
                        // This raises cboLanguages_SelectedIndexChanged, which also stores the
                        // code.
                        cboLanguages.SelectedItem = cboLanguages.Properties.Items[i];
                        _selectedLanguageCode = ((LanguagePair)cboLanguages.Properties.Items[i]).GetLanguagecCode();
                        return;
                    }
                    else
                    {
                        // Example: items de, en and fr with the policy on fr. At i=0 and i=1 item
                        // 0 is selected, and at i=2 fr is selected and the method returns.
                        cboLanguages.SelectedItem = cboLanguages.Properties.Items[0];
                    }
                }
            }
        }

         #endregion

        #region control events

        /// <summary>
        /// Runs for user clicks and for the programmatic uncheck below. ResetPolicyValues detaches
        /// it while it sets the stored value. UseCART is read from _localPolicy, the copy being
        /// edited.
        /// </summary>
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Prompts only when CART is on for the edited policy, the box is being checked, and
            // the console-wide prompt flag is still set.
            if (_localPolicy.DeploymentSettings.UseCART && cbEnabled.Checked && ConsoleConfigCache.Instance.Config.CARTAutoDeployPrompt)
            {
                // The list is only handed to the dialog for display.
                List<string> incompatiblePrograms = SALC.GetIncompatibleSoftwareList();

                using (IncompatibleProgramsDisplay dialog = new IncompatibleProgramsDisplay(incompatiblePrograms))
                {
                    dialog.InstallationWarning = true;
                    // Only Cancel reverts the box. Any other result leaves deployment enabled.
                    if (dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        // Unchecking re-enters this handler with Checked false, so no second
                        // prompt appears.
                        cbEnabled.Checked = false;
                    }

                    // Honoured even after Cancel. The flag lives in the shared console config, so
                    // later checks on any policy skip the prompt.
                    if (dialog.DoNotShow == true)
                    {
                        ConsoleConfigCache.Instance.Config.CARTAutoDeployPrompt = false;
                    }
                }
            }
            // Runs whatever the dialog outcome, so the pingable-only box follows the final Enabled
            // state, including after a Cancel.
            EnableControls();
        }

        /// <summary>
        /// Fires for user picks and also when LoadAgentList sets SelectedItem, so each agent change
        /// rebuilds the language list.
        /// </summary>
        private void cboAgents_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedAgentType = ((AgentPair)cboAgents.Properties.Items[cboAgents.SelectedIndex]).GetAgentSKU();
            // The offered languages depend on the agent, so the list is rebuilt and its selection
            // reset.
            LoadLanguageList();
        }

        private void cboLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for user picks and when LoadLanguageList sets SelectedItem, and it keeps the
            // field in step with the visible choice.
            _selectedLanguageCode = ((LanguagePair)cboLanguages.Properties.Items[cboLanguages.SelectedIndex]).GetLanguagecCode();
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// No code here assigns it, so the null check in Dispose skips it and only base.Dispose
        /// runs.
        /// </summary>
        private IContainer components = null;
        private LabelControl labelControl6;
        private CheckEdit cbEnabled;
        private CheckEdit cbPingableMachinesOnly;
        private LabelControl lblLanguage;
        private LabelControl lblAgent;
        private LabelControl labelControl3;
        private ComboBoxEdit cboAgents;
        private LabelControl labelControl7;
        private ComboBoxEdit cboLanguages;
        private GroupBox groupBox2;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl lblAgentType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized layout from the resource file, and wires the
        /// Load, cbEnabled and both combo change handlers. pb32x32, lblPageTitle and
        /// lblUserManagedText are not created here. They belong to PC_BasePolicyControl and only
        /// get appearance and z-order settings. Each SetChildIndex(…, 0) moves a control to the
        /// front, so lblAgentType ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PC_SiteServiceSettings));
            this.labelControl6 = new LabelControl();
            this.cbEnabled = new CheckEdit();
            this.cbPingableMachinesOnly = new CheckEdit();
            this.lblLanguage = new LabelControl();
            this.lblAgent = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.cboAgents = new ComboBoxEdit();
            this.labelControl7 = new LabelControl();
            this.cboLanguages = new ComboBoxEdit();
            this.groupBox2 = new GroupBox();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.lblAgentType = new LabelControl();
            ((ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbPingableMachinesOnly.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboAgents.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboLanguages.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cbEnabled
            // 
            resources.ApplyResources(this.cbEnabled, "cbEnabled");
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Properties.Caption = resources.GetString("cbEnabled.Properties.Caption");
            this.cbEnabled.CheckedChanged += new System.EventHandler(this.cbEnabled_CheckedChanged);
            // 
            // cbPingableMachinesOnly
            // 
            resources.ApplyResources(this.cbPingableMachinesOnly, "cbPingableMachinesOnly");
            this.cbPingableMachinesOnly.Name = "cbPingableMachinesOnly";
            this.cbPingableMachinesOnly.Properties.Caption = resources.GetString("cbPingableMachinesOnly.Properties.Caption");
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // lblAgent
            // 
            resources.ApplyResources(this.lblAgent, "lblAgent");
            this.lblAgent.Name = "lblAgent";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cboAgents
            // 
            resources.ApplyResources(this.cboAgents, "cboAgents");
            this.cboAgents.Name = "cboAgents";
            this.cboAgents.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("cboAgents.Properties.Buttons"))))});
            this.cboAgents.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboAgents.SelectedIndexChanged += new System.EventHandler(this.cboAgents_SelectedIndexChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cboLanguages
            // 
            resources.ApplyResources(this.cboLanguages, "cboLanguages");
            this.cboLanguages.Name = "cboLanguages";
            this.cboLanguages.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("cboLanguages.Properties.Buttons"))))});
            this.cboLanguages.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboLanguages.SelectedIndexChanged += new System.EventHandler(this.cboLanguages_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // lblAgentType
            // 
            resources.ApplyResources(this.lblAgentType, "lblAgentType");
            this.lblAgentType.Name = "lblAgentType";
            // 
            // PC_SiteServiceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblAgentType);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.lblAgent);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cboAgents);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cboLanguages);
            this.Controls.Add(this.cbPingableMachinesOnly);
            this.Controls.Add(this.cbEnabled);
            this.Controls.Add(this.labelControl6);
            this.ImageName = "PolicySiteSettings16";
            this.ImageNameSelected = "PolicySiteSettings16";
            this.Name = "PC_SiteServiceSettings";
            this.Load += new System.EventHandler(this.PC_SiteServiceSettings_Load);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.cbEnabled, 0);
            this.Controls.SetChildIndex(this.cbPingableMachinesOnly, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.cboLanguages, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.cboAgents, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.lblAgent, 0);
            this.Controls.SetChildIndex(this.lblLanguage, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.lblAgentType, 0);
            ((ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
            ((ISupportInitialize)(this.cbPingableMachinesOnly.Properties)).EndInit();
            ((ISupportInitialize)(this.cboAgents.Properties)).EndInit();
            ((ISupportInitialize)(this.cboLanguages.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
        /// <summary>
        /// Combo item: ToString supplies the displayed name. The SKU is kept as an int to compare
        /// with AgentSettings.AgentType.
        /// </summary>
        public class AgentPair
        {
            private string _agentName;
            /// <summary>
            /// Kept as an int rather than the enum, so LoadAgentList can compare it with the
            /// policy's stored type without a cast.
            /// </summary>
            private int _agentSKU;

            public AgentPair(string agentName, int agentSKU)
            {
                _agentName = agentName;
                _agentSKU = agentSKU;
            }
            /// <summary>
            /// Casts the enum to its int value and chains to the int constructor, so both
            /// constructors store the same kind of value.
            /// </summary>
            public AgentPair(string agentName, AgentProductCodeEnum agentSKU) : this(agentName, (Int32)agentSKU)
            {
            }
            public override string ToString()
            {
                // ComboBoxEdit shows this text, so each item displays the agent's description.
                return _agentName;
            }
            /// <summary>
            /// Read by LoadAgentList to match the policy's type and by
            /// cboAgents_SelectedIndexChanged to store the user's choice.
            /// </summary>
            public int GetAgentSKU() 
            {
                return _agentSKU;
            }
        }

        /// <summary>
        /// Combo item: ToString shows the label. LanguageCode and GetLanguagecCode return the same
        /// code.
        /// </summary>
        public class LanguagePair
        {
            /// <summary>
            /// May be null when no resource was found for the code, and ToString then returns null.
            /// </summary>
            private string _languageLabel;

            private string _languageCode;
            /// <summary>
            /// Read-only. The code is fixed at construction.
            /// </summary>
            public string LanguageCode 
            {
                get { return _languageCode; }
            }

            public LanguagePair(string languageCode, string languageLabel)
            {
                _languageCode = languageCode;
                _languageLabel = languageLabel;
            }
            public override string ToString()
            {
                // The label is what the combo displays, and the code is never shown.
                return _languageLabel;
            }
            public string GetLanguagecCode()
            {
                // LoadLanguageList and cboLanguages_SelectedIndexChanged read the code through
                // this method rather than the property.
                return _languageCode;
            }
        }
}
