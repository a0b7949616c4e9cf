using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    /// <summary>
    /// Whether the policy's agents run in power save mode.
    /// </summary>
    public class PC_PowerManagement : PC_BasePolicyControl
    {
        private CheckEdit cbPowerSaveModeOn;

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_POWER; } }

        public PC_PowerManagement()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_PowerManagement_PageTitle;
        }

        private void PC_PowerManagement_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Skipped in the designer.
                pb32x32.Image = Brand.AgentPower32;
            }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // Expects _currentPolicy to be set. Unlike IsDirty, this does not check for null.
            cbPowerSaveModeOn.Checked = _currentPolicy.AgentSettings.PowerSaveModeOn;

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            _localPolicy.AgentSettings.PowerSaveModeOn = cbPowerSaveModeOn.Checked;
        }

        public override bool IsDirty()
        {
            base.IsDirty();

            // With no policy loaded, the page is never dirty.
            return _currentPolicy != null && _currentPolicy.AgentSettings.PowerSaveModeOn != cbPowerSaveModeOn.Checked;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbPowerSaveModeOn = new CheckEdit();
            ((ISupportInitialize)(this.cbPowerSaveModeOn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbPowerSaveModeOn
            // 
            this.cbPowerSaveModeOn.Location = new System.Drawing.Point(19, 57);
            this.cbPowerSaveModeOn.Name = "cbPowerSaveModeOn";
            this.cbPowerSaveModeOn.Properties.Caption = "Run the agents in power save mode";
            this.cbPowerSaveModeOn.Size = new System.Drawing.Size(400, 19);
            this.cbPowerSaveModeOn.TabIndex = 0;
            // 
            // PC_PowerManagement
            // 
            this.Controls.Add(this.cbPowerSaveModeOn);
            this.Name = "PC_PowerManagement";
            this.ImageName = "AgentPower16";
            this.ImageNameSelected = "AgentPower16";
            this.Load += new EventHandler(this.PC_PowerManagement_Load);
            ((ISupportInitialize)(this.cbPowerSaveModeOn.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
