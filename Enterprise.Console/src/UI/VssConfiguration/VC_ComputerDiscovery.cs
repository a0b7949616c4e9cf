/*
 * Moves computer discovery settings (discovery interval, endpoint discovery and inquiry flags, and
 * a domain tree) between the local configuration copy and a child settings control.
 * LoadConfigValues fills the control through ResetConfigValues. When the local copy has no domains
 * yet, it also listens for configuration changes on _salc so the domain tree can be filled later.
 * SaveConfigValues writes the control's values back to _localConfig, while IsDirty compares the
 * control against _salc.VssConfig. The child control fetches a fresh domain list through
 * RefreshDomains, which the constructor wires up.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonUI.Configuration;
using ZENVIVIO.Business.CommonUI.Help;

#endregion

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Configuration page for computer discovery settings.
    /// </summary>
    public class VC_ComputerDiscovery : VC_BaseConfigurationControl
    {
        private IContainer components;

        // Required designer variable.
        private BindingSource credentialsBindingSource;
        private ComputerDiscoverySettingsControl settingsControl;

        public VC_ComputerDiscovery()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The page title and the domain refresh callback are set only when DesignMode reports
            // false.
            if (!DesignMode)
            {
                lblPageTitle.Text = StringResources.RES_VC_ComputerDiscovery_PageTitle;
                // The child control calls this delegate when it needs the current domain list from
                // _salc.
                settingsControl.UpdateDomainFunc = RefreshDomains;
            }
        }

        #region Help Handling

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_COMPUTER_DISCOVERY; }
        }

        #endregion

        #region standard

        /// <summary>
        /// Reads the config values
        /// </summary>
        public override void LoadConfigValues()
        {
            if (_localConfig.DiscoverySettings.Domains.Count == 0)
            {
                // Only subscribes when no domains are known yet, so the page can fill the tree
                // once the server config arrives. At most one subscription is kept; it is removed
                // on dispose.
                _salc.VssConfigChanged -= OnVssConfigChanged;
                _salc.VssConfigChanged += OnVssConfigChanged;
            }

            ResetConfigValues();
        }

        private void OnVssConfigChanged(object sender, EventArgs e)
        {
            // Events where the incoming configuration still has no domains are ignored, so the
            // tree stays as it is.
            if (_salc.VssConfig.DiscoverySettings.Domains.Count > 0)
            {
                // Only domain names are passed on, and the tree is redrawn only when UpdateDomains
                // returns true.
                if (
                    _localConfig.DiscoverySettings.UpdateDomains(
                        _salc.VssConfig.DiscoverySettings.Domains.Select(d => d.Name).ToList()))
                {
                    settingsControl.SetDomainsTree(_localConfig.DiscoverySettings);
                }
            }
        }

        /// <summary>
        /// Resets the config values
        /// </summary>
        public override void ResetConfigValues()
        {
            // The base reset runs first, and every value below is then read from _localConfig.
            base.ResetConfigValues();

            // True if at least one agent is unprotected; false when there are no agents.
            settingsControl.UnprotectedComputersExist = _salc.Agents.Values.Any(a => !a.IsProtected);

            settingsControl.ComputerDiscoveryIntervalInMinutes = _localConfig.ComputerDiscoveryTimeoutInMinutes;
            // Inside a wizard page both endpoint options show as enabled whatever is stored, so a
            // stored false still displays true.
            settingsControl.IsEndpointDiscoveryEnabled = Parent is DevExpress.XtraWizard.WizardPage
                                                         || _localConfig.EnableEndpointDiscovery;
            settingsControl.IsEndpointInquiryEnabled = Parent is DevExpress.XtraWizard.WizardPage
                                                       || _localConfig.EnableEndpointInquiry;

            settingsControl.SetDomainsTree(_localConfig.DiscoverySettings);
            // Runs last so that the read-only state is applied after all values are set.
            EnableControls();
        }

        /// <summary>
        /// Saves any changed config values occurring on this page
        /// </summary>
        /// <returns>true if successful</returns>
        public override bool SaveConfigValues()
        {
            _localConfig.EnableEndpointDiscovery = settingsControl.IsEndpointDiscoveryEnabled;
            _localConfig.ComputerDiscoveryTimeoutInMinutes = settingsControl.ComputerDiscoveryIntervalInMinutes;
            _localConfig.EnableEndpointInquiry = settingsControl.IsEndpointInquiryEnabled;
            // The local settings take the control's tree object in place of the old one.
            _localConfig.DiscoverySettings = settingsControl.DomainsTree;

            // No validation is done here, so saving always reports success.
            return true;
        }

        /// <summary>
        /// Enables a controls based on whether or not read access is available.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            pb32x32.Image = Brand.MagnifyingGlass32;
            // A read-only page disables the whole settings control at once.
            settingsControl.Enabled = !IsReadOnly;
        }

        public override bool IsDirty()
        {
            // The comparison is against _salc.VssConfig, not _localConfig, and the domain tree
            // counts as changed when Compare returns true.
            return _salc.VssConfig.EnableEndpointDiscovery != settingsControl.IsEndpointDiscoveryEnabled ||
                   _salc.VssConfig.ComputerDiscoveryTimeoutInMinutes != settingsControl.ComputerDiscoveryIntervalInMinutes ||
                   _salc.VssConfig.EnableEndpointInquiry != settingsControl.IsEndpointInquiryEnabled ||
                   _salc.VssConfig.DiscoverySettings.Compare(settingsControl.DomainsTree);
        }

        private List<string> RefreshDomains()
        {
            return _salc.GetDomains();
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_salc != null)
                {
                    // Removing the handler stops later config changes from reaching a disposed
                    // page; the null check covers a page whose _salc was never set.
                    _salc.VssConfigChanged -= OnVssConfigChanged;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Designer layout; the 60-minute interval and false flags are only initial values that
        /// ResetConfigValues replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(VC_ComputerDiscovery));
            this.credentialsBindingSource = new BindingSource(this.components);
            this.settingsControl = new ComputerDiscoverySettingsControl();
            ((ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((ISupportInitialize)(this.credentialsBindingSource)).BeginInit();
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
            // credentialsBindingSource
            // 
            this.credentialsBindingSource.DataSource = typeof(Enterprise.Arsenal.Configuration.DeploymentCredential);
            // 
            // settingsControl
            // 
            this.settingsControl.ComputerDiscoveryIntervalInMinutes = 60;
            this.settingsControl.IsEndpointDiscoveryEnabled = false;
            this.settingsControl.IsEndpointInquiryEnabled = false;
            this.settingsControl.IsUpgradeOrPostInstallWizard = false;
            resources.ApplyResources(this.settingsControl, "settingsControl");
            this.settingsControl.Name = "settingsControl";
            this.settingsControl.UnprotectedComputersExist = false;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.settingsControl);
            this.ImageName = "MagnifyingGlass16";
            this.ImageNameSelected = "MagnifyingGlass16";
            this.Name = "VC_ComputerDiscovery";
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.settingsControl, 0);
            ((ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((ISupportInitialize)(this.credentialsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
