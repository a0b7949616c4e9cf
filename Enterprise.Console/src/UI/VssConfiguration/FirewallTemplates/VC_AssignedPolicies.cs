namespace Enterprise.Console.UI.VssConfiguration.FirewallTemplates
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.FirewallTemplate;
    using Enterprise.Console.UI.PolicyConfiguration;
    using ZENVIVIO.Business.CommonUI.Help;

    /// <summary>
    /// Template editor page listing the site's policies that the shown firewall template is
    /// assigned to. Assignments are made on each policy's Assigned Firewall Templates page, so
    /// this page changes nothing.
    /// </summary>
    public class VC_AssignedPolicies : PC_BasePolicyControl
    {
        private LabelControl lblAssignedPolicies;
        private ListBoxControl lbAssignedPolicies;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_ASSIGNED_TEMPLATES; }
        }

        public VC_AssignedPolicies()
        {
            this.InitializeComponent();
            this.lblPageTitle.Text = Enterprise.Console.StringResources.RES_VC_AssignedPolicies_PageTitle;
        }

        private void VC_AssignedPolicies_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                this.pb32x32.Image = Brand.AssignedPolicies32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Loading only refills the list through ResetPolicyValues.
            this.ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            this.lbAssignedPolicies.Items.Clear();
            // Without SALC, a policy or firewall settings, the list is left empty.
            if (this.SALC == null || _currentPolicy == null || _currentPolicy.FirewallSettings == null)
            {
                return;
            }

            // The page is given the template's settings only, so the template is found by name.
            FirewallTemplateDataRow template = this.SALC.FirewallTemplates.Values.FirstOrDefault(t => t.TemplateName == _currentPolicy.FirewallSettings.TemplateName);
            // With no template of that name the list stays empty. If several share the name, the
            // first one found is used.
            if (template != null)
            {
                // A policy is listed when its AssignedTemplates holds the template's GUID, and the
                // list is sorted by display name.
                foreach (PolicyXmlData policy in this.SALC.Policies.Values.Where(p => p.FirewallSettings.AssignedTemplates.Contains(template.TemplateGuid)).OrderBy(p => p.DisplayName))
                {
                    this.lbAssignedPolicies.Items.Add(policy.DisplayName);
                }
            }
        }

        public override bool IsDirty()
        {
            // Nothing on this page can be edited, so it is never dirty.
            return false;
        }

        private void InitializeComponent()
        {
            this.lblAssignedPolicies = new LabelControl();
            this.lbAssignedPolicies = new ListBoxControl();
            ((ISupportInitialize)(this.lbAssignedPolicies)).BeginInit();
            base.SuspendLayout();
            // 
            // lblAssignedPolicies
            // 
            this.lblAssignedPolicies.Location = new System.Drawing.Point(19, 57);
            this.lblAssignedPolicies.Name = "lblAssignedPolicies";
            this.lblAssignedPolicies.Text = "This template is assigned to these policies:";
            // 
            // lbAssignedPolicies
            // 
            this.lbAssignedPolicies.Location = new System.Drawing.Point(19, 77);
            this.lbAssignedPolicies.Name = "lbAssignedPolicies";
            this.lbAssignedPolicies.Size = new System.Drawing.Size(400, 240);
            this.lbAssignedPolicies.TabIndex = 0;
            // 
            // VC_AssignedPolicies
            // 
            base.Controls.Add(this.lbAssignedPolicies);
            base.Controls.Add(this.lblAssignedPolicies);
            base.Name = "VC_AssignedPolicies";
            base.Load += new EventHandler(this.VC_AssignedPolicies_Load);
            ((ISupportInitialize)(this.lbAssignedPolicies)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
