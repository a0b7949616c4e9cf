/*
 * Settings page that wraps an AutoPolicyAssignment control for choosing the default workstation,
 * laptop and server policies. LoadConfigValues just calls ResetConfigValues, which feeds the
 * control the policy list and current settings from _salc.VssConfig. SaveConfigValues copies the
 * control's choices into _localConfig, while IsDirty compares the control against _salc.VssConfig
 * rather than _localConfig.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Configuration;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.VssConfiguration
{
    public class VC_AutoPolicyAssignment : VC_BaseConfigurationControl
    {
        private System.ComponentModel.IContainer components;
        private AutoPolicyAssignment autoPolicyAssignment1;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_AUTO_POLICY_ASSIGNMENT_SETTINGS; }
        }
        
        public VC_AutoPolicyAssignment()
        {
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_AutoPolicyAssignment;
        }

        public override void LoadConfigValues()
        {
            ResetConfigValues();
        }

        public override void ResetConfigValues()
        {
            // The base reset runs before the control is refilled.
            base.ResetConfigValues();

            // The policy collection is handed over before UpdateControl receives the GUIDs to
            // select.
            autoPolicyAssignment1.Policies = _salc.Policies;
            // Being placed directly on a WizardPage marks the control as running in an upgrade or
            // post-install wizard; this must be set before the next statement reads it.
            this.autoPolicyAssignment1.IsUpgradeOrPostInstallWizard = this.Parent is WizardPage;

            var config = _salc.VssConfig.AutoPolicyAssignment;

            // Inside a wizard the feature is shown enabled whatever the stored flag says;
            // elsewhere the stored flag decides.
            this.autoPolicyAssignment1.IsPolicyAssignmentEnabled = this.autoPolicyAssignment1.IsUpgradeOrPostInstallWizard || config.EnabledAutoPolicyAssignment;
            autoPolicyAssignment1.UpdateControl(_salc.ProductCodeDescription,
                                                  config.WorkstationsPolicyGuid, config.LaptopsPolicyGuid, config.ServersPolicyGuid);

            // Called last so control state, including the page icon, is applied after the control
            // is filled.
            this.EnableControls();
        }

        public override bool SaveConfigValues()
        {
            // GUID and display name are stored for each of the three policy slots, though only the
            // GUIDs take part in IsDirty.
            _localConfig.AutoPolicyAssignment.EnabledAutoPolicyAssignment = this.autoPolicyAssignment1.IsPolicyAssignmentEnabled;
            _localConfig.AutoPolicyAssignment.WorkstationsPolicyGuid = this.autoPolicyAssignment1.DefaultWorkstationsPolicy.GUID;
            _localConfig.AutoPolicyAssignment.WorkstationsPolicyName = this.autoPolicyAssignment1.DefaultWorkstationsPolicy.DisplayName;
            _localConfig.AutoPolicyAssignment.LaptopsPolicyGuid = this.autoPolicyAssignment1.DefaultLaptopsPolicy.GUID;
            _localConfig.AutoPolicyAssignment.LaptopsPolicyName = this.autoPolicyAssignment1.DefaultLaptopsPolicy.DisplayName;
            _localConfig.AutoPolicyAssignment.ServersPolicyGuid = this.autoPolicyAssignment1.DefaultServersPolicy.GUID;
            _localConfig.AutoPolicyAssignment.ServersPolicyName = this.autoPolicyAssignment1.DefaultServersPolicy.DisplayName;

            // Nothing is validated here; the method always returns true.
            return true;
        }

        public override void EnableControls()
        {
            base.EnableControls();

            // The page icon is set after the base class has applied its own state.
            this.pb32x32.Image = Brand.Policy32;
        }

        public override bool IsDirty()
        {
            // True when the enabled flag or any of the three default policy GUIDs differs from
            // _salc.VssConfig; display names are not compared.
            bool
                dirty =
                    _salc.VssConfig.AutoPolicyAssignment.EnabledAutoPolicyAssignment != this.autoPolicyAssignment1.IsPolicyAssignmentEnabled
                    || _salc.VssConfig.AutoPolicyAssignment.WorkstationsPolicyGuid != this.autoPolicyAssignment1.DefaultWorkstationsPolicy.GUID
                    || _salc.VssConfig.AutoPolicyAssignment.LaptopsPolicyGuid != this.autoPolicyAssignment1.DefaultLaptopsPolicy.GUID
                    || _salc.VssConfig.AutoPolicyAssignment.ServersPolicyGuid != this.autoPolicyAssignment1.DefaultServersPolicy.GUID;
            return dirty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AutoPolicyAssignment));
            this.autoPolicyAssignment1 = new ZENVIVIO.Business.CommonUI.Configuration.AutoPolicyAssignment();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // autoPolicyAssignment1
            // 
            resources.ApplyResources(this.autoPolicyAssignment1, "autoPolicyAssignment1");
            this.autoPolicyAssignment1.IsPolicyAssignmentEnabled = true;
            this.autoPolicyAssignment1.IsUpgradeOrPostInstallWizard = false;
            this.autoPolicyAssignment1.Name = "autoPolicyAssignment1";
            this.autoPolicyAssignment1.Policies = null;
            // 
            // VC_AutoPolicyAssignment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoPolicyAssignment1);
            this.ImageName = "Policy16";
            this.ImageNameSelected = "Policy16";
            this.Name = "VC_AutoPolicyAssignment";
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.autoPolicyAssignment1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
