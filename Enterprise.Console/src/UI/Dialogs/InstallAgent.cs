/*
 * Asks the user for an install policy, agent SKU and language code, with the options supplied by a
 * SiteAccessLayerClient, and exposes the chosen values through public properties. The constructor
 * seeds the SKU and language from the given policy. On load, each of the three combos is filled
 * and shown only if it holds two or more entries, then the form is shrunk and the items matching
 * the current values are selected. Selection handlers cascade: a policy resets type and language,
 * a type rebuilds the language list, and a language sets the code.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.AgentInstallation;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;

#endregion

namespace Enterprise.Console.UI.Dialogs
{
    public class InstallAgent : XtraForm
    {
        /// <summary>
        /// Read by the caller once the dialog closes; each starts from the constructor's policy and
        /// changes only through the combo selection handlers.
        /// </summary>
        public int AgentProductSKU { get; private set; }
        public string AgentLanguageCode { get; private set; }
        public PolicyXmlData CurrentPolicy { get; private set; }
        /// <summary>
        /// Sole source of the policy list, active agent SKUs and per-SKU languages shown in the
        /// combos.
        /// </summary>
        public SiteAccessLayerClient SALC { get; private set; }
        public bool IsPolicyNeedsToBeChosen { get; private set; }
        /// <summary>
        /// Set once in InstallAgent_Load and false until then; UpdateControlLocations and
        /// SelectDropdownItems both read these flags, so a selection raised while the combos are
        /// still being filled selects nothing in the type or language combos.
        /// </summary>
        private bool showPolicies;
        private bool showAgentType;
        private bool showAgentLanguages;

        /// <summary>
        /// policyToSelect must be non-null, since its AgentSettings are read straight away; it
        /// fixes the initial SKU and language even when no policy combo is shown.
        /// </summary>
        public InstallAgent(SiteAccessLayerClient salc, bool isPolicyNeedsToBeChosen, PolicyXmlData policyToSelect,
            List<AgentData> agentsToInstall)
        {
            InitializeComponent();
            SALC = salc;
            CurrentPolicy = policyToSelect;
            IsPolicyNeedsToBeChosen = isPolicyNeedsToBeChosen;
            AgentProductSKU = CurrentPolicy.AgentSettings.AgentType;
            AgentLanguageCode = CurrentPolicy.AgentSettings.LanguageCode;
        }

        private void InstallAgent_Load(object sender, EventArgs e)
        {
            // The policy combo is filled only when the caller asks for a choice; otherwise the
            // group is hidden and the passed-in policy stays current.
            grpPolicies.Visible = showPolicies = IsPolicyNeedsToBeChosen && PopulatePolicies();
            // Each group is shown only when its combo holds more than one item, so a single option
            // is taken without asking.
            grpAgentType.Visible = showAgentType = PopulateAgentTypes();
            grpAgentLanguages.Visible = showAgentLanguages = PopulateAgentLanguages();
            // Must run after the visibility flags are set and before anything else moves controls,
            // since it shifts positions by the hidden groups' heights.
            UpdateControlLocations();
            // Selection comes last so the combos are already filled; setting SelectedItem fires
            // the change handlers, which overwrite the SKU and language code.
            SelectDropdownItems();
        }

        /// <summary>
        /// Worked example: with grpPolicies 80 high and grpAgentType 60 high, both hidden and
        /// languages shown, grpAgentLanguages moves up 80 then 60, the buttons move up by 140, and
        /// the form loses 140 in height.
        /// </summary>
        private void UpdateControlLocations()
        {
            // Layout is held off so the several Location and Height changes do not each trigger a
            // relayout.
            SuspendLayout();
            // Each hidden group removes its own height from the form and pulls every control below
            // it up by that amount; the three blocks add up, so hiding all three shrinks the form
            // by the sum of the group heights.
            if (!showPolicies)
            {
                Height -= grpPolicies.Height;
                grpAgentType.Location = new Point(grpAgentType.Location.X, grpAgentType.Location.Y - grpPolicies.Height);
                grpAgentLanguages.Location = new Point(grpAgentLanguages.Location.X,
                    grpAgentLanguages.Location.Y - grpPolicies.Height);
                btnOk.Location = new Point(btnOk.Location.X,btnOk.Location.Y - grpPolicies.Height);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - grpPolicies.Height);
            }
            if (!showAgentType)
            {
                Height -= grpAgentType.Height;
                grpAgentLanguages.Location = new Point(grpAgentLanguages.Location.X,
                    grpAgentLanguages.Location.Y - grpAgentType.Height);
                btnOk.Location = new Point(btnOk.Location.X, btnOk.Location.Y - grpAgentType.Height);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - grpAgentType.Height);
            }
            if (!showAgentLanguages)
            {
                Height -= grpAgentLanguages.Height;
                btnOk.Location = new Point(btnOk.Location.X, btnOk.Location.Y - grpAgentLanguages.Height);
                btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y - grpAgentLanguages.Height);
            }
            // false skips an immediate layout pass; the new positions are applied on the next
            // normal layout.
            ResumeLayout(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        private bool PopulatePolicies()
        {
            cboPolicies.Properties.Items.Clear();
            // With one policy or none the combo is left empty and the group stays hidden.
            if (SALC.Policies.Values.Count > 1)
            {
                // The default policy is listed first, then Windows non-default policies by name;
                // policies of other types are never offered.
                var defaultPolicy =
                    SALC.Policies.Values.Where(p => p.IsDefault)
                        .FirstOrDefault();
                // FirstOrDefault takes the first default policy in dictionary order, and a default
                // policy is listed whatever its PolicyType.
                if (defaultPolicy != null)
                {
                    cboPolicies.Properties.Items.Add(defaultPolicy);
                }
                cboPolicies.Properties.Items.AddRange(
                    SALC.Policies.Values.Where(p => p.PolicyType == (int)Arsenal.Data.PolicyTypeEnum.Windows && !p.IsDefault)
                        .OrderBy(p => p.Name)
                        .ToList());
                // Selecting here raises cboPolicies_SelectedIndexChanged, which resets the agent
                // type and language to the policy's settings.
                foreach (PolicyXmlData policy in cboPolicies.Properties.Items)
                {
                    // Policies are matched by GUID rather than by reference, so CurrentPolicy is
                    // replaced by the SALC instance; if the passed policy is not in the list,
                    // nothing is selected and the passed instance stays current.
                    if (policy.GUID == CurrentPolicy.GUID)
                    {
                        cboPolicies.SelectedItem = policy;
                        break;
                    }
                }
            }
            // Counts items actually added, so several policies of which only one qualifies still
            // hides the group.
            return cboPolicies.Properties.Items.Count > 1;
        }

        private bool PopulateAgentTypes()
        {
            cboAgentTypes.Properties.Items.Clear();
            // Each SKU is an enum member; its integer value becomes AgentSKU and its Description()
            // the text the combo shows.
            var activeAgents = SALC.GetActiveAgentSKUs();
            cboAgentTypes.Properties.Items.AddRange(
                activeAgents.Select(
                    at => new AgentType {AgentSKU = (int) at, AgentName = at.Description()}
                ).ToList()
            );
            return cboAgentTypes.Properties.Items.Count > 1;
        }

        private bool PopulateAgentLanguages()
        {
            cboAgentLanguages.Properties.Items.Clear();
            // Languages depend on the current SKU, so this is rebuilt whenever the agent type
            // changes.
            var agentLanguages = SALC.GetAgentLanguagesForAgent(AgentProductSKU, false);
            // Items are built from the language codes alone; matching in SelectDropdownItems
            // compares those codes with AgentLanguageCode.
            cboAgentLanguages.Properties.Items.AddRange(
                agentLanguages.Select(
                    al => new AgentLanguage {LanguageCode = al}
                ).ToList()
            );
            return cboAgentLanguages.Properties.Items.Count > 1;
        }

        private void cboAgentTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type rebuilds the language list and then tries to reselect the current
            // language code; if the new type lacks it, no language is selected and
            // AgentLanguageCode keeps its old value.
            AgentProductSKU = ((AgentType) cboAgentTypes.SelectedItem).AgentSKU;
            // Rebuilding clears the language combo first, so the previous language selection is
            // dropped before SelectDropdownItems tries to find the same code again.
            PopulateAgentLanguages();
            SelectDropdownItems();
        }

        private void cboAgentLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on the combo holding only AgentLanguage items, which holds while the
            // text editor is disabled.
            AgentLanguageCode = ((AgentLanguage) cboAgentLanguages.SelectedItem).LanguageCode;
        }

        private void cboPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a policy resets type and language to that policy's agent settings,
            // discarding choices made on those combos.
            CurrentPolicy = (PolicyXmlData) cboPolicies.SelectedItem;
            // Uses the selected policy's stored settings even if that SKU is not among the active
            // agents; SelectDropdownItems then simply finds no match in the type combo.
            AgentProductSKU = CurrentPolicy.AgentSettings.AgentType;
            AgentLanguageCode = CurrentPolicy.AgentSettings.LanguageCode;
            SelectDropdownItems();
        }

        private void SelectDropdownItems()
        {
            // Hidden groups are skipped, so their properties keep their values without a combo
            // match.
            if (showAgentType)
            {
                // Matching is by SKU value, stopping at the first item with that SKU.
                foreach (AgentType type in cboAgentTypes.Properties.Items)
                {
                    if (type.AgentSKU == AgentProductSKU)
                    {
                        cboAgentTypes.SelectedItem = type;
                        break;
                    }
                }
            }
            if (showAgentLanguages)
            {
                foreach (AgentLanguage language in cboAgentLanguages.Properties.Items)
                {
                    if (language.LanguageCode == AgentLanguageCode)
                    {
                        cboAgentLanguages.SelectedItem = language;
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not on the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resource file through ApplyResources, so
        /// the starting coordinates that UpdateControlLocations shifts are set there.
        /// DisableTextEditor limits each combo to its listed items, which keeps the casts in the
        /// selection handlers valid, and this method is also where Load and the three
        /// SelectedIndexChanged handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(InstallAgent));
            btnCancel = new SimpleButton();
            btnOk = new SimpleButton();
            grpPolicies = new GroupControl();
            cboPolicies = new ComboBoxEdit();
            lblPolicies = new LabelControl();
            grpAgentType = new GroupControl();
            cboAgentTypes = new ComboBoxEdit();
            lblAgentTypes = new LabelControl();
            grpAgentLanguages = new GroupControl();
            cboAgentLanguages = new ComboBoxEdit();
            lblAgentLanguages = new LabelControl();
            labelControl1 = new LabelControl();
            ((ISupportInitialize) grpPolicies).BeginInit();
            grpPolicies.SuspendLayout();
            ((ISupportInitialize) cboPolicies.Properties).BeginInit();
            ((ISupportInitialize) grpAgentType).BeginInit();
            grpAgentType.SuspendLayout();
            ((ISupportInitialize) cboAgentTypes.Properties).BeginInit();
            ((ISupportInitialize) grpAgentLanguages).BeginInit();
            grpAgentLanguages.SuspendLayout();
            ((ISupportInitialize) cboAgentLanguages.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Name = "btnOk";
            // 
            // grpPolicies
            // 
            grpPolicies.BorderStyle = BorderStyles.NoBorder;
            grpPolicies.Controls.Add(labelControl1);
            grpPolicies.Controls.Add(cboPolicies);
            grpPolicies.Controls.Add(lblPolicies);
            resources.ApplyResources(grpPolicies, "grpPolicies");
            grpPolicies.Name = "grpPolicies";
            // 
            // cboPolicies
            // 
            resources.ApplyResources(cboPolicies, "cboPolicies");
            cboPolicies.Name = "cboPolicies";
            cboPolicies.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines) resources.GetObject("cboPolicies.Properties.Buttons"))
            });
            cboPolicies.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboPolicies.SelectedIndexChanged += cboPolicies_SelectedIndexChanged;
            // 
            // lblPolicies
            // 
            lblPolicies.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            lblPolicies.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(lblPolicies, "lblPolicies");
            lblPolicies.Name = "lblPolicies";
            // 
            // grpAgentType
            // 
            grpAgentType.BorderStyle = BorderStyles.NoBorder;
            grpAgentType.Controls.Add(cboAgentTypes);
            grpAgentType.Controls.Add(lblAgentTypes);
            resources.ApplyResources(grpAgentType, "grpAgentType");
            grpAgentType.Name = "grpAgentType";
            // 
            // cboAgentTypes
            // 
            resources.ApplyResources(cboAgentTypes, "cboAgentTypes");
            cboAgentTypes.Name = "cboAgentTypes";
            cboAgentTypes.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines) resources.GetObject("cboAgentTypes.Properties.Buttons"))
            });
            cboAgentTypes.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboAgentTypes.SelectedIndexChanged += cboAgentTypes_SelectedIndexChanged;
            // 
            // lblAgentTypes
            // 
            lblAgentTypes.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            lblAgentTypes.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(lblAgentTypes, "lblAgentTypes");
            lblAgentTypes.Name = "lblAgentTypes";
            // 
            // grpAgentLanguages
            // 
            grpAgentLanguages.BorderStyle = BorderStyles.NoBorder;
            grpAgentLanguages.Controls.Add(cboAgentLanguages);
            grpAgentLanguages.Controls.Add(lblAgentLanguages);
            resources.ApplyResources(grpAgentLanguages, "grpAgentLanguages");
            grpAgentLanguages.Name = "grpAgentLanguages";
            // 
            // cboAgentLanguages
            // 
            resources.ApplyResources(cboAgentLanguages, "cboAgentLanguages");
            cboAgentLanguages.Name = "cboAgentLanguages";
            cboAgentLanguages.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines) resources.GetObject("cboAgentLanguages.Properties.Buttons"))
            });
            cboAgentLanguages.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cboAgentLanguages.SelectedIndexChanged += cboAgentLanguages_SelectedIndexChanged;
            // 
            // lblAgentLanguages
            // 
            lblAgentLanguages.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            lblAgentLanguages.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(lblAgentLanguages, "lblAgentLanguages");
            lblAgentLanguages.Name = "lblAgentLanguages";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // InstallAgent
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpAgentLanguages);
            Controls.Add(grpAgentType);
            Controls.Add(grpPolicies);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InstallAgent";
            ShowInTaskbar = false;
            Load += InstallAgent_Load;
            ((ISupportInitialize) grpPolicies).EndInit();
            grpPolicies.ResumeLayout(false);
            ((ISupportInitialize) cboPolicies.Properties).EndInit();
            ((ISupportInitialize) grpAgentType).EndInit();
            grpAgentType.ResumeLayout(false);
            ((ISupportInitialize) cboAgentTypes.Properties).EndInit();
            ((ISupportInitialize) grpAgentLanguages).EndInit();
            grpAgentLanguages.ResumeLayout(false);
            ((ISupportInitialize) cboAgentLanguages.Properties).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose only if it is non-null.
        /// </summary>
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private GroupControl grpPolicies;
        /// <summary>
        /// Holds PolicyXmlData objects directly, so the combo shows each policy through its own
        /// ToString.
        /// </summary>
        private ComboBoxEdit cboPolicies;
        private LabelControl lblPolicies;
        private GroupControl grpAgentType;
        private ComboBoxEdit cboAgentTypes;
        private LabelControl lblAgentTypes;
        private GroupControl grpAgentLanguages;
        private ComboBoxEdit cboAgentLanguages;
        private LabelControl lblAgentLanguages;
        /// <summary>
        /// Placed inside grpPolicies, so it is hidden and moved along with that group.
        /// </summary>
        private LabelControl labelControl1;

        /// <summary>
        /// Combo item pairing the SKU with its display name; ToString supplies the text the combo
        /// shows.
        /// </summary>
        private class AgentType
        {
            public string AgentName { get; set; }
            /// <summary>
            /// Compared with AgentProductSKU in SelectDropdownItems to pick the matching item.
            /// </summary>
            public int AgentSKU { get; set; }

            /// <summary>
            /// The combo calls ToString for each item's display text, so this name is what the user
            /// sees.
            /// </summary>
            public override string ToString()
            {
                return (AgentName);
            }
        }
    }
}
