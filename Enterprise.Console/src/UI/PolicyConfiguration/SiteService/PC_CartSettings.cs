namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    using System;
    using System.Drawing;
    using ZENVIVIO.Business.CommonUI.Help;
    using ZENVIVIO.Business.CommonUI.Tools;
    using Enterprise;

    /// <summary>
    /// Display and manage incompatible software removal policy settings.
    /// </summary>
    public partial class PC_CartSettings : PC_BasePolicyControl
    {
        /// <summary>
        /// Gets the help topic enum for this control.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_SITE_SERVICE_DEPLOYMENT_SETTINGS; }
        }

        /// <summary>
        /// Initializes a new instance of the PC_CartSettings class.
        /// </summary>
        public PC_CartSettings()
        {
            InitializeComponent();

            // Resource strings are skipped in the designer, which keeps its own title.
            if (!this.DesignMode)
            {
                this.lblPageTitle.Text = StringResources.PC_CartSettings_PageTitle;
            }
        }
        
        /// <summary>
        /// Handler for this control's Load event.
        /// </summary>
        /// <param name="sender">Standard sender object.</param>
        /// <param name="e">Standard event arguments.</param>
        private void PC_CartSettings_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Loaded at runtime, not in the designer.
                pb32x32.Image = Brand.IncompatibleSoftwareRemoval32;
            }
        }
        
        /// <summary>
        /// Load policy values into local variables for the current set of policy settings.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            
            this.ctlCartSettings.SetProductName(SALC.ProductCodeDescription);
            this.ctlCartSettings.IncompatiblePrograms = SALC.GetIncompatibleSoftwareList();
            // Runs after the product name and program list are set, so the control shows the
            // stored values against current data.
            ResetPolicyValues();
        }

        /// <summary>
        /// Reset all policy values.  Make changes to the edit set, but do not apply to the database yet.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Values come from _currentPolicy, the saved policy, so a reset discards edits not yet
            // saved.
            this.ctlCartSettings.UseCart = _currentPolicy.DeploymentSettings.UseCART;
            this.ctlCartSettings.CartForceReboot = _currentPolicy.DeploymentSettings.DoCARTReboot;
            // The delay is copied as a raw number with no range check here.
            this.ctlCartSettings.CartRebootDelay = _currentPolicy.DeploymentSettings.CARTRebootDelay;

            EnableControls();
        }
        
        /// <summary>
        /// Save policy values into the edited set of policy settings. Keep policy posting in mind.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // Writes go to _localPolicy, the edit set, not _currentPolicy; IsDirty keeps comparing
            // against the saved values.
            _localPolicy.DeploymentSettings.UseCART = this.ctlCartSettings.UseCart;
            _localPolicy.DeploymentSettings.DoCARTReboot = this.ctlCartSettings.CartForceReboot;
            _localPolicy.DeploymentSettings.CARTRebootDelay = this.ctlCartSettings.CartRebootDelay;
        }

        /// <summary>
        /// Activate or Deactivate controls that are user editable.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // Editing is blocked both for read-only pages and when the license is semi locked
            // down.
            this.ctlCartSettings.Enabled = !this.IsReadOnly && SALC.VssLicense.NotSemiLockedDown;
        }

        /// <summary>
        /// Determine if changes have been made since "Save" was last clicked.
        /// </summary>
        /// <returns>True if dirty.</returns>
        public override bool IsDirty()
        {
            base.IsDirty();

            // The base result is discarded; only CART fields count. With no loaded policy or a
            // read-only page, this is never dirty.
            return (
                _currentPolicy != null && !this.IsReadOnly &&
                (_currentPolicy.DeploymentSettings.UseCART != this.ctlCartSettings.UseCart
                || _currentPolicy.DeploymentSettings.DoCARTReboot != this.ctlCartSettings.CartForceReboot
                || _currentPolicy.DeploymentSettings.CARTRebootDelay != this.ctlCartSettings.CartRebootDelay)
                )
                ;
        }
    }
}
