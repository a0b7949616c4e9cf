/*
 * Binds two check boxes to the WebTrafficProtection section of a policy. Reset copies the current
 * policy's values into the boxes, Save writes the boxes into the local policy, and IsDirty
 * compares the boxes against the current policy. EnableControls keeps the user-managed text and
 * the settings label in step with the allow-configure box.
 */
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.BrowserProtection
{
    public partial class PC_WebTrafficProtection : PC_BasePolicyControl
    {
        public PC_WebTrafficProtection()
        {
            InitializeComponent();

            this.lblPageTitle.Text = StringResources.RES_PC_WebTrafficProtection_PageTitle;
        }

        #region "Property Overrides"

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get
            {
                return HelpTopicEnum.HELP_FW_WEB_TRAFFIC_PROTECTION;
            }
        }

        #endregion

        #region "Control Event Methods"

        private void PC_UserInteraction_Load(object sender, System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.pb32x32.Image = Enterprise.Brand.WebTrafficProtection32;
            }
        }

        #endregion

        #region "Control Repeating Methods"

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            // Loading reuses the reset path, so the boxes show the current policy right after the
            // base load.
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            this.cbBlockThreats.Checked = this._currentPolicy.WebTrafficProtection.BlockPotentialThreats;
            this.cbAllowConfigure.Checked = this._currentPolicy.WebTrafficProtection.AllowUserToConfigureWebTrafficProtection;

            // Setting Checked to its existing value raises no CheckedChanged, so the label is
            // refreshed explicitly here.
            this.EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            this._localPolicy.WebTrafficProtection.BlockPotentialThreats = this.cbBlockThreats.Checked;
            this._localPolicy.WebTrafficProtection.AllowUserToConfigureWebTrafficProtection = this.cbAllowConfigure.Checked;
        }

        public override bool IsDirty()
        {
            // The base result is discarded; only this page's two boxes decide dirtiness, and a
            // null current policy counts as clean.
            base.IsDirty();
            return this._currentPolicy != null && (
                this._currentPolicy.WebTrafficProtection.BlockPotentialThreats != this.cbBlockThreats.Checked
                || this._currentPolicy.WebTrafficProtection.AllowUserToConfigureWebTrafficProtection != this.cbAllowConfigure.Checked
                );
        }

        public override void EnableControls()
        {
            base.EnableControls();

            this.ShowUserManagedText = this.cbAllowConfigure.Checked;

            // A checked box selects the user-managed caption, and an unchecked box selects the
            // plain settings caption.
            if (cbAllowConfigure.Checked)
                lblSettings.Text = StringResources.RES_SettingsLabelsUserManaged;
            else
                lblSettings.Text = StringResources.RES_SettingsLabel;
        }

        #endregion

        /// <summary>
        /// Refreshes the label and user-managed text on every toggle, before any save.
        /// </summary>
        private void cbAllowConfigure_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnableControls();
        }
    }
}
