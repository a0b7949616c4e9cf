/*
 * Wizard page control that asks the administrator to choose push or manual agent installation
 * through two radio-style check edits in one group. InitializeComponent builds and styles the
 * controls from this form's resources. SetProductName then fills the explanation label's format
 * template. Callers read the choice through the two boolean properties, because the persistence
 * overrides hold nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Wizard page for choosing how agents reach workstations. It stores nothing itself: Load, Save
    /// and IsDirty are no-ops, so callers read AgentInstallTypeSet and AgentPushInstall.
    /// </summary>
    public class VC_AgentInstallationMethod : VC_BaseConfigurationControl
    {
        #region Member Variables

        private IContainer components;
        private DevExpress.XtraEditors.LabelControl lblAgentExplaination;
        private DevExpress.XtraEditors.CheckEdit cbAgentPushInstall;
        private DevExpress.XtraEditors.CheckEdit cbAgentManualInstall;

    #endregion

        #region Public Properties

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_AUTO_DEPLOY_SETTINGS; }
        }

        #endregion

        #region Constructors

        public VC_AgentInstallationMethod()
        {
            // The label and both check edits stay null until this runs, so SetProductName and both
            // properties depend on it.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both check edits share RadioGroupIndex 0, so at most one is checked; false until the
        /// administrator picks one.
        /// </summary>
        public bool AgentInstallTypeSet
        {
            get
            {
                return (this.cbAgentPushInstall.Checked || this.cbAgentManualInstall.Checked);
            }
        }

        /// <summary>
        /// False means manual install only when AgentInstallTypeSet is true; otherwise nothing was
        /// chosen.
        /// </summary>
        public bool AgentPushInstall
        {
            get
            {
                return (this.cbAgentPushInstall.Checked);
            }
        }

        public override void LoadConfigValues()
        {
        }

        public override bool SaveConfigValues()
        {
            // Always reports success, because this page has nothing of its own to write.
            return (true);
        }

        public override bool IsDirty()
        {
            return false;
        }

        public void SetProductName(string productName)
        {
            // Empty is rejected as well as null, because the explanation text must name the
            // product.
            if (string.IsNullOrEmpty(productName)) throw new ArgumentNullException("productName");

            // The resource string is a format template; productName fills its placeholder.
            this.lblAgentExplaination.Text = String.Format(StringResources.VC_PostInstallWizard_AgentInstallationMethod_Explanation, productName);
        }
        #endregion
    
    #region Standard Dispose, InitializeComponent
    protected override void Dispose(bool disposing)
    {
      // components is only non-null when the designer registered non-visual components, so the
      // check avoids disposing a missing container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// lblPageTitle and pb32x32 come from the base class and are restyled here from this page's
    /// resources. Each SetChildIndex call to 0 moves its control to the front, so
    /// cbAgentManualInstall, set last, ends up topmost.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_AgentInstallationMethod));
            this.lblAgentExplaination = new DevExpress.XtraEditors.LabelControl();
            this.cbAgentPushInstall = new DevExpress.XtraEditors.CheckEdit();
            this.cbAgentManualInstall = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentPushInstall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentManualInstall.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.DisabledImage")));
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            this.lblPageTitle.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblPageTitle.Appearance.GradientMode")));
            this.lblPageTitle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.HoverImage")));
            this.lblPageTitle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.Image")));
            this.lblPageTitle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("lblPageTitle.Appearance.PressedImage")));
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pb32x32.Properties.Appearance.GradientMode")));
            this.pb32x32.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pb32x32.Properties.Appearance.Image")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblAgentExplaination
            // 
            resources.ApplyResources(this.lblAgentExplaination, "lblAgentExplaination");
            this.lblAgentExplaination.Name = "lblAgentExplaination";
            // 
            // cbAgentPushInstall
            // 
            resources.ApplyResources(this.cbAgentPushInstall, "cbAgentPushInstall");
            this.cbAgentPushInstall.Name = "cbAgentPushInstall";
            this.cbAgentPushInstall.Properties.AccessibleDescription = resources.GetString("cbAgentPushInstall.Properties.AccessibleDescription");
            this.cbAgentPushInstall.Properties.AccessibleName = resources.GetString("cbAgentPushInstall.Properties.AccessibleName");
            this.cbAgentPushInstall.Properties.AutoHeight = ((bool)(resources.GetObject("cbAgentPushInstall.Properties.AutoHeight")));
            this.cbAgentPushInstall.Properties.Caption = resources.GetString("cbAgentPushInstall.Properties.Caption");
            this.cbAgentPushInstall.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbAgentPushInstall.Properties.DisplayValueChecked = resources.GetString("cbAgentPushInstall.Properties.DisplayValueChecked");
            this.cbAgentPushInstall.Properties.DisplayValueGrayed = resources.GetString("cbAgentPushInstall.Properties.DisplayValueGrayed");
            this.cbAgentPushInstall.Properties.DisplayValueUnchecked = resources.GetString("cbAgentPushInstall.Properties.DisplayValueUnchecked");
            this.cbAgentPushInstall.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbAgentPushInstall.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbAgentPushInstall.Properties.RadioGroupIndex = 0;
            // 
            // cbAgentManualInstall
            // 
            resources.ApplyResources(this.cbAgentManualInstall, "cbAgentManualInstall");
            this.cbAgentManualInstall.Name = "cbAgentManualInstall";
            this.cbAgentManualInstall.Properties.AccessibleDescription = resources.GetString("cbAgentManualInstall.Properties.AccessibleDescription");
            this.cbAgentManualInstall.Properties.AccessibleName = resources.GetString("cbAgentManualInstall.Properties.AccessibleName");
            this.cbAgentManualInstall.Properties.AutoHeight = ((bool)(resources.GetObject("cbAgentManualInstall.Properties.AutoHeight")));
            this.cbAgentManualInstall.Properties.Caption = resources.GetString("cbAgentManualInstall.Properties.Caption");
            this.cbAgentManualInstall.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbAgentManualInstall.Properties.DisplayValueChecked = resources.GetString("cbAgentManualInstall.Properties.DisplayValueChecked");
            this.cbAgentManualInstall.Properties.DisplayValueGrayed = resources.GetString("cbAgentManualInstall.Properties.DisplayValueGrayed");
            this.cbAgentManualInstall.Properties.DisplayValueUnchecked = resources.GetString("cbAgentManualInstall.Properties.DisplayValueUnchecked");
            this.cbAgentManualInstall.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.cbAgentManualInstall.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbAgentManualInstall.Properties.RadioGroupIndex = 0;
            this.cbAgentManualInstall.TabStop = false;
            // 
            // VC_AgentInstallationMethod
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cbAgentManualInstall);
            this.Controls.Add(this.cbAgentPushInstall);
            this.Controls.Add(this.lblAgentExplaination);
            this.Name = "VC_AgentInstallationMethod";
            this.Controls.SetChildIndex(this.lblAgentExplaination, 0);
            this.Controls.SetChildIndex(this.cbAgentPushInstall, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.cbAgentManualInstall, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentPushInstall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgentManualInstall.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    #endregion
  }
}
