/*
 * Runs a multi-page setup wizard after installation and writes the chosen settings back through
 * the site access client in SALC. On load it clones the site configuration and the default policy,
 * then hands these shared copies to every configuration or policy control found directly on a
 * page, so all pages edit the same objects. A background thread tests the proxy while the welcome
 * page is shown. The page-changing handler reroutes navigation by proxy need, SKU and install
 * method, and saves some settings early. Finish saves dirty pages into the cloned configuration,
 * sends it once, pushes CART and patch values into every policy, and records that the wizard has
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraWizard;

using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Arsenal.Configuration;
using System.Linq.Expressions;

using Logger = Enterprise.Logging.Logger;
using Enterprise.Arsenal.Helpers;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Modal form hosting one wizard control; the handlers below decide which page comes next and
    /// when each group of settings is saved to the server.
    /// </summary>
    public class VC_PostInstallWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load closes the form when it is null,
        /// disconnected or has no VssConfig.
        /// </summary>
        public Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Clone of SALC.VssConfig shared by every configuration control; edits stay local until
        /// SALC.SaveConfig is called at finish, after the proxy page, or after the push-install
        /// credentials.
        /// </summary>
        private VssConfig _localConfig;
        /// <summary>
        /// Runs ProxyCheck once from Load; the welcome page's Next waits until it ends.
        /// </summary>
        private Thread _proxyCheck;
        /// <summary>
        /// Written by the proxy thread and read on the UI thread only after that thread has
        /// stopped; true means TestProxy reported failure without proxy settings.
        /// </summary>
        private bool _needsProxy;
        /// <summary>
        /// Holds the original Cancel caption while the Cancel button is showing the Finish text;
        /// empty or null when no swap is active.
        /// </summary>
        private string _cancelText;
        /// <summary>
        /// Whether the access list allows writing the default policy; passed to each policy control
        /// as WritePolicy.
        /// </summary>
        private bool _defaultPolicyWritable;
        /// <summary>
        /// Server copy of the default policy, used by policy controls as the baseline.
        /// </summary>
        private PolicyXmlData _currentDefaultPolicy;
        /// <summary>
        /// Working copy of the default policy that policy controls edit; SaveCartSettings reads its
        /// CART values.
        /// </summary>
        private PolicyXmlData _localDefaultPolicy;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraWizard.WizardPage wp_VssProxySettings;
        private VC_ProxySettings vc_ProxySettings;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private DevExpress.XtraWizard.WizardPage wp_Registration;
        private VC_Registration vc_Registration;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WizardPage wp_DeploymentCredentials;
        private VC_DeploymentCredentials vc_DeploymentCredentials;
        private DevExpress.XtraWizard.WizardPage wp_AgentInstallationMethod;
        private VC_AgentInstallationMethod vc_AgentInstallationMethod;
        private DevExpress.XtraWizard.WizardPage wp_ManualAgentCreation;
        private VC_AgentPackageCreation vC_AgentPackageCreation;
        private DevExpress.XtraWizard.WizardPage wp_AgentStatus;
        private VC_AgentPackageStatus vC_AgentStatus;
        private VC_ManualPackageFinished vC_ManualPackageFinished;
        private DevExpress.XtraWizard.WizardPage wp_CartSettings;
        private Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_CartSettings pC_CartSettings;
        private DevExpress.XtraEditors.LabelControl lblImportantNote;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraWizard.WizardPage wp_AlertRecipients;
        private VC_AlertRecipients vC_AlertRecipients1;
        private DevExpress.XtraWizard.WizardPage wp_PatchManagement;
        private ZENVIVIO.Business.CommonUI.Tools.PatchManagementSettings patchManagementSettings1;
        private DevExpress.XtraWizard.WizardPage wp_AutoPolicyAssignment;
        private VC_AutoPolicyAssignment vC_AutoPolicyAssignment1;
        private DevExpress.XtraWizard.WizardPage wp_ComputerDiscovery;
        private VC_ComputerDiscovery vC_ComputerDiscovery;
        private DevExpress.XtraWizard.WizardPage wp_HealthReportSettings;
        private VC_HealthReportSettings vC_HealthReportSettings;

        public VC_PostInstallWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executes on the background thread; resetting the flag first means an exception leaves it
        /// false, so the wizard then skips the proxy page.
        /// </summary>
        private void ProxyCheck()
        {
            _needsProxy = false;
            try
            {
                string newToken;
                string message;
                // A false result from TestProxy, such as a failed connection through the current
                // proxy values, sets _needsProxy to true.
                _needsProxy = !SALC.TestProxy(vc_ProxySettings.getProxyParameters(), System.Threading.Thread.CurrentThread.CurrentCulture.ToString(), out newToken, out message);
            }
            catch (Exception ex)
            {
                Enterprise.Logging.Logger.Instance.Error(ex, "Error testing proxy", new object[] { });
            }
        }

        /// <summary>
        /// Styles the form, checks the connection, clones shared state, wires every page control to
        /// it and starts the proxy test; returns early and closes when a precondition fails.
        /// </summary>
        private void VC_PostInstallWizard_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where SALC and branding are not available.
            if (! DesignMode)
            {
                BringToFront();
                Arsenal.Utility.SkinMe();
                Icon = Brand.BrandedIcon;
                
                wizardControl.Image = Brand.WizardLeftPanel;
                wizardControl.ShowHeaderImage = false;
                wizardControl.HeaderImage = Brand.WizardHeader;
                wizardControl.NextText = ZENVIVIO.Business.CommonUI.PublicStringResources.SiteWizardButton_NextText.ToString();
                wizardControl.PreviousText = ZENVIVIO.Business.CommonUI.PublicStringResources.SiteWizardButton_PreviousText.ToString();
                wizardControl.CancelText = ZENVIVIO.Business.CommonUI.PublicStringResources.SiteWizardButton_CancelText.ToString();
                wizardControl.HelpText = ZENVIVIO.Business.CommonUI.PublicStringResources.SiteWizardButton_HelpText.ToString();
                wizardControl.FinishText = ZENVIVIO.Business.CommonUI.PublicStringResources.SiteWizardButton_FinishText.ToString();

                // Each of the three guards below logs and closes the form instead of showing pages
                // that would fail on a missing client or config.
                if (SALC == null)
                {
                    Enterprise.Logging.Logger.Instance.Error("Not running post-install wizard because we don't have a SALC.", new object[] { });
                    Close();
                    return;
                }

                if (! SALC.IsConnected)
                {
                    Enterprise.Logging.Logger.Instance.Error("Not running post-install wizard because we're not connected to the VSS.", new object[] { });
                    Close();
                    return;
                }

                if (SALC.VssConfig == null)
                {
                    Enterprise.Logging.Logger.Instance.Error("Not running post-install wizard because SALC VssConfig is null.", new object[] { });
                    Close();
                    return;
                }

                Text = string.Format(StringResources.VC_PostInstallWizard_Text, Brand.ProductName);
                welcomeWizardPage.Text = string.Format(StringResources.VC_PostInstallWizard_Welcome_Title, Brand.ProductName);
                wp_VssProxySettings.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_Proxy_Description, Brand.ProductName);

                wp_AutoPolicyAssignment.DescriptionText = string.Format(ZENVIVIO.Business.CommonUI.PublicStringResources.AutoPolicyAssignment_WizardPageDescription, Brand.ProductName);
                wp_ComputerDiscovery.DescriptionText = string.Format(ZENVIVIO.Business.CommonUI.PublicStringResources.ComputerDiscovery_WizardPageDescription, Brand.ProductName);
                wp_HealthReportSettings.DescriptionText = string.Format(ZENVIVIO.Business.CommonUI.PublicStringResources.HealthReport_WizardPageDescription, Brand.ProductName);

                wp_CartSettings.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_Cart_Description, Brand.ProductName);
                wp_DeploymentCredentials.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_Credentials_Description, Brand.ProductName);
                wp_AgentInstallationMethod.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_AgentInstallationMethod_Description, Brand.ProductName);
                wp_AlertRecipients.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_AlertRecipients_Description, Brand.ProductName);
                wp_PatchManagement.DescriptionText = string.Format(StringResources.VC_PostInstallWizard_PatchManagement_Description, Brand.ProductName);

                completionWizardPage.FinishText = string.Format(StringResources.VC_PostInstallWizard_Finished_Push_Description, Brand.ProductName, Environment.NewLine);

                vc_AgentInstallationMethod.SetProductName(Brand.ProductName);
                vC_ManualPackageFinished.SetProductName(Brand.ProductName);

                // Cloning keeps edits out of SALC.VssConfig until they are saved; all controls
                // receive this one instance.
                _localConfig = SALC.VssConfig.Clone();
                _currentDefaultPolicy = SALC.GetDefaultPolicy();
                _localDefaultPolicy = _currentDefaultPolicy.Clone(false);
                // Decides whether policy controls may write the default policy; passed to each
                // policy control.
                _defaultPolicyWritable = SALC.AccessControlList.CanWritePolicy(_currentDefaultPolicy.GUID);

                // Only direct children of each page are inspected, so a control nested inside a
                // panel or group box is not wired up.
                foreach (Control page in wizardControl.Controls)
                {
                    if (page is WizardPage)
                    {
                        foreach (Control control in page.Controls)
                        {
                            // IsSubclassOf is false for an instance of the base type itself, so
                            // only derived controls are wired here.
                            if (control.GetType().IsSubclassOf(typeof(VC_BaseConfigurationControl)))
                            {
                                VC_BaseConfigurationControl settingControl = control as VC_BaseConfigurationControl;
                                if (settingControl != null)
                                {
                                    // SALC and LocalConfig must be set before LoadConfigValues,
                                    // which reads from them.
                                    settingControl.SALC = SALC;
                                    settingControl.LocalConfig = _localConfig;
                                    settingControl.LoadConfigValues();
                                }
                            }
                            else if (control.GetType().IsSubclassOf(typeof(Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl)))
                            {
                                Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl policyControl = control as Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl;

                                if (policyControl != null)
                                {
                                    // Policy controls get the server baseline, the shared working
                                    // copy and the write permission before loading their values.
                                    policyControl.SALC = SALC;
                                    policyControl.CurrentPolicy = _currentDefaultPolicy;
                                    policyControl.LocalPolicy = _localDefaultPolicy;
                                    policyControl.WritePolicy = _defaultPolicyWritable;
                                    policyControl.LoadPolicyValues();
                                }
                            }
                        }
                    }
                }

                // A background thread does not keep the process alive if the form closes before
                // the proxy test ends.
                _proxyCheck = new Thread(ProxyCheck);
                _proxyCheck.Name = "Proxy Checker";
                _proxyCheck.IsBackground = true;
                _proxyCheck.Start();
            }
        }

        /// <summary>
        /// Returns true only when the control is non-null, reports itself dirty and its own
        /// SaveConfigValues returns true; otherwise false, so callers send _localConfig only when
        /// something changed.
        /// </summary>
        private bool SaveConfig(VC_BaseConfigurationControl settingControl)
        {
            bool isDirty = false;

            if (settingControl != null && settingControl.IsDirty())
            {
                isDirty = settingControl.SaveConfigValues();
            }

            return isDirty;
        }

        /// <summary>
        /// When the CART page is dirty, saves it into the working default policy, copies its three
        /// CART values into every policy on the server, then reloads the default policy; called
        /// both on push install and on finish.
        /// </summary>
        private void SaveCartSettings()
        {
            if (SALC != null && SALC.IsConnected)
            {
                if (pC_CartSettings.IsDirty())
                {
                    // save the updates to the newly created policy
                    pC_CartSettings.SavePolicyValues();

                    // need to update the default policy for auto-assignment
                    foreach (string policyGuid in (from p in SALC.Policies.Keys select p).ToList())
                    {
                        // Each policy is fetched fresh from SALC, so only the three CART fields
                        // change and other policy data is kept as stored.
                        PolicyXmlData policyData = SALC.GetPolicyByGuid(policyGuid);
                        policyData.DeploymentSettings.UseCART = _localDefaultPolicy.DeploymentSettings.UseCART;
                        policyData.DeploymentSettings.CARTRebootDelay = _localDefaultPolicy.DeploymentSettings.CARTRebootDelay;
                        policyData.DeploymentSettings.DoCARTReboot = _localDefaultPolicy.DeploymentSettings.DoCARTReboot;
                        SALC.SavePolicy(policyData);
                    }

                    // update our current and local default policies for future saves
                    _currentDefaultPolicy = SALC.GetDefaultPolicy();
                    // Both the policy page and this form must point to the new objects, otherwise
                    // the next save would compare against the old default policy.
                    _localDefaultPolicy = _currentDefaultPolicy.Clone(false);
                    pC_CartSettings.CurrentPolicy = _currentDefaultPolicy;
                    pC_CartSettings.LocalPolicy = _localDefaultPolicy;
                }
            }
        }

        #region Wizard Event Handling
        /// <summary>
        /// Saves dirty configuration pages into _localConfig first, then CART and patch settings
        /// directly to policies, and sends _localConfig once at the end only if a page changed it.
        /// </summary>
        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            bool isDirty = false;

            foreach (Control page in wizardControl.Controls)
            {
                if (page is WizardPage)
                {
                    foreach (Control control in page.Controls)
                    {
                        // Here the is test also matches the base type, unlike the IsSubclassOf
                        // test in Load.
                        if (control is VC_BaseConfigurationControl)
                        {
                            if (SaveConfig(control as VC_BaseConfigurationControl))
                            {
                                isDirty = true;
                            }
                        }
                    }
                }
            }

            // CART and patch settings are written to policies whether or not any configuration
            // page was dirty.
            SaveCartSettings();

            SavePatchManagementSettings();

            if (isDirty)
            {
                try
                {
                    // A failed save is logged and the wizard still closes with OK.
                    SALC.SaveConfig(_localConfig);
                }
                catch (Exception exception)
                {
                    Enterprise.Logging.Logger.Instance.Error(exception, "Error saving site config from post-install wizard.", new object[] { });
                }
            }

            // The manual-package page is shown only on the manual path, so Explorer opens only
            // when a package was built and its file exists; any error is ignored.
            if (vC_ManualPackageFinished.Visible && vC_ManualPackageFinished.ShowPackageInExplorer)
            {
                try
                {
                    if (System.IO.File.Exists(vC_AgentStatus.PackagePath))
                    {
                        Process.Start("explorer.exe", string.Format("/select,\"{0}\"", vC_AgentStatus.PackagePath));
                    }
                }
                catch
                {
                }
            }

            // Records the run so the wizard is not offered again.
            if (! Utility.HasRunPostInstallWizard())
            {
                Utility.SetPostInstallWizardRun();
            }

            // if need to download defs then do it now
            SALC.CheckForThreatDefUpdates();

            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// When the task status handler has put the Finish text on the Cancel button, Cancel
        /// behaves as Finish; otherwise the user confirms, and answering No keeps the wizard open.
        /// </summary>
        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // Captions match only while vC_AgentPackageStatus_TaskStatusChanged has swapped them
            // after an agent task error.
            if (wizardControl.FinishText == wizardControl.CancelText)
            {
                wizardControl_FinishClick(sender, e);

                // The cancel event is cancelled so that Cancel handling does not override the OK
                // result set by the finish logic.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
            }
            else
            {
                if (DialogResult.No == XtraMessageBox.Show(this, string.Format(StringResources.RES_VC_SiteConfigurationWizard_CancelWizardPrompt,
                    System.Environment.NewLine), StringResources.RES_Cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                    // None clears any result set by the Cancel button, leaving the form open.
                    DialogResult = DialogResult.None;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// The Help button and F1 both go through DisplayHelp.
        /// </summary>
        private void wizardControl_HelpClick(object sender, WizardButtonClickEventArgs e)
        {
            DisplayHelp();
        }

        /// <summary>
        /// F1 reaches the form because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void VC_SiteConfigurationWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F1)
            {
                DisplayHelp();
            }
        }

        /// <summary>
        /// Four pages have fixed help topics; any other page uses the HelpTopic of its first
        /// configuration control, and a page without one shows no help.
        /// </summary>
        private void DisplayHelp()
        {
            if (wizardControl.SelectedPage == welcomeWizardPage)
            {
                ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_CONFIG_WIZARD);
            }
            else if (wizardControl.SelectedPage == completionWizardPage)
            {
                ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_CONFIG_WIZARD);
            }
            else if (wizardControl.SelectedPage == wp_CartSettings)
            {
                ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_SITE_SERVICE_DEPLOYMENT_SETTINGS);
            }
            else if (wizardControl.SelectedPage == wp_PatchManagement)
            {
                ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_CONFIG_WIZ_PATCH_MGMT);
            }
            else
            {
                foreach (Control control in wizardControl.SelectedPage.Controls)
                {
                    VC_BaseConfigurationControl settingControl = control as VC_BaseConfigurationControl;

                    if (settingControl != null)
                    {
                        ZENVIVIO.Business.CommonUI.Help.HelpManager.ShowHelp(this, settingControl.HelpTopic);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The header image shows on inner pages only; SelectedPageChanging hides it during each
        /// change and this handler decides whether it comes back.
        /// </summary>
        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            wizardControl.ShowHeaderImage = (e.Page != welcomeWizardPage && e.Page != completionWizardPage);

            // Refreshes the agent status control each time the status page is shown, whichever
            // page led there.
            if (e.Page == wp_AgentStatus)
            {
                //if we are just viewing some cached status information first go off and check what the remote site is up to
                //this way we won't mark agents that have not checked in recently as dead
                vC_AgentStatus.ItsAlive();
            }
            
        }

        /// <summary>
        /// Central navigation logic: on Forward it can replace e.Page to skip pages, save settings
        /// early or cancel the move; the first if blocks run independently of the else-if chain
        /// that follows.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            wizardControl.ShowHeaderImage = false;

            if (e.Direction == Direction.Forward)
            {
                // Default page order puts patch management after CART; without Premium or better
                // the patch page is skipped and credentials come next.
                if (e.PrevPage == wp_CartSettings)
                {
                    e.Page = SKU.IsPremiumOrBetter ? wp_PatchManagement : wp_DeploymentCredentials;
                }

                // Leaving the credentials page loads the status control and subscribes to its
                // status, then applies the current status at once so the buttons are right before
                // any event arrives.
                if (e.PrevPage == wp_DeploymentCredentials)
                {
                    vC_AgentStatus.LoadConfigValues();
                    vC_AgentStatus.TaskStatusChanged += new VC_AgentPackageStatus.TaskStatusChangedHandler(vC_AgentPackageStatus_TaskStatusChanged);
                    vC_AgentPackageStatus_TaskStatusChanged(vC_AgentStatus.Status);
                }

                // Going forward from computer discovery jumps straight to the status page,
                // skipping the installation method and manual creation pages.
                if (e.PrevPage == wp_ComputerDiscovery)
                {
                    e.Page = wp_AgentStatus;
                }

                // Waits for the proxy test by polling every 50 ms while pumping messages so the
                // form keeps painting; if no proxy is needed the proxy page is skipped.
                if (e.PrevPage == welcomeWizardPage)
                {
                    using (new WaitCursorChanger(this))
                    {
                        while (_proxyCheck != null && _proxyCheck.IsAlive)
                        {
                            System.Threading.Thread.Sleep(50);
                            System.Windows.Forms.Application.DoEvents();
                        }

                        if (!_needsProxy)
                        {
                            e.Page = wp_Registration;
                        }
                    }
                }
                else if (e.PrevPage == wp_VssProxySettings)
                {
                    // New proxy values are sent immediately and update checks run at once, rather
                    // than waiting for Finish.
                    if (SaveConfig(vc_ProxySettings))
                    {
                        SALC.SaveConfig(_localConfig);
                        SALC.CheckForThreatDefUpdates();
                        SALC.CheckForSoftwareUpdates();
                    }
                }
                else if (e.PrevPage == wp_AgentInstallationMethod)
                {
                    // Navigation stays on this page with a warning until an install type is
                    // chosen.
                    if (! vc_AgentInstallationMethod.AgentInstallTypeSet)
                    {
                        string AgentMgmtTaskStatus_Title;
                        string AgentMgmtTaskStatus_Text;

                        AgentMgmtTaskStatus_Title = StringResources.VC_PostInstallWizard_NoAgentInstallMethodDialog_Title;
                        AgentMgmtTaskStatus_Text = StringResources.VC_PostInstallWizard_NoAgentInstallMethodDialog_Caption;

                        XtraMessageBox.Show(this, AgentMgmtTaskStatus_Text, AgentMgmtTaskStatus_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }

                    if (! e.Cancel)
                    {
                        // Push install saves CART and credentials first so the modal
                        // add-and-install dialog sees them, then jumps to the status page; the
                        // manual path continues to the package creation page.
                        if (vc_AgentInstallationMethod.AgentPushInstall)
                        {
                            SaveCartSettings();

                            if (SaveConfig(vc_DeploymentCredentials))
                            {
                                // Go ahead and save the Vss Changes immediately rather than putting them off until the end
                                // since the dialog is separate from the rest of the post install wizard
                                SALC.SaveConfig(_localConfig);
                            }

                            using (AgentInstallation.AddAndInstallAgents addAgents = new AgentInstallation.AddAndInstallAgents())
                            {
                                addAgents.SALC = SALC;
                                // The dialog gets the default policy fresh from the server, which
                                // already includes the CART values just saved.
                                addAgents.CurrentPolicy = SALC.GetDefaultPolicy();
                                addAgents.ShowDialog(this);
                            }

                            e.Page = wp_AgentStatus;
                            vC_AgentStatus.LoadConfigValues();
                            wp_AgentStatus.DescriptionText = StringResources.VC_PostInstallWizard_Status_Subtitle_Push;
                        }

                        // Both paths tell the status control which install type it reports and
                        // subscribe it to status updates.
                        vC_AgentStatus.PushInstall = vc_AgentInstallationMethod.AgentPushInstall;
                        vC_AgentStatus.TaskStatusChanged += new VC_AgentPackageStatus.TaskStatusChangedHandler(vC_AgentPackageStatus_TaskStatusChanged);
                        vC_AgentPackageStatus_TaskStatusChanged(vC_AgentStatus.Status);
                    }
                }
                else if (e.PrevPage == wp_ManualAgentCreation)
                {
                    // Copies the package just built into the status control before it loads, so
                    // the status page tracks that package.
                    vC_AgentStatus.Policy = vC_AgentPackageCreation.Policy;
                    vC_AgentStatus.PackagePath = vC_AgentPackageCreation.PackageSavePath;
                    vC_AgentStatus.PackageType = vC_AgentPackageCreation.AgentPackageType;
                    vC_AgentStatus.AgentType = vC_AgentPackageCreation.AgentType;
                    vC_AgentStatus.LoadConfigValues();
                    wp_AgentStatus.DescriptionText = StringResources.VC_PostInstallWizard_Status_Subtitle_Manual;
                }
                else if (e.PrevPage == wp_AgentStatus)
                {
                    // Chooses the completion title and shows the manual-package control only when
                    // the install was not a push; Finish later checks that control's Visible.
                    if (vc_AgentInstallationMethod.AgentInstallTypeSet && vc_AgentInstallationMethod.AgentPushInstall)
                    {
                        completionWizardPage.Text = StringResources.VC_PostInstallWizard_Finished_Title_Push;
                        vC_ManualPackageFinished.Visible = false;
                    }
                    else
                    {
                        completionWizardPage.Text = StringResources.VC_PostInstallWizard_Finished_Title_Manual;
                        vC_ManualPackageFinished.Visible = true;
                        vC_ManualPackageFinished.PackagePath = vC_AgentStatus.PackagePath;
                    }
                }

                // Handle validation on the registration.
                if (e.Page == wp_Registration && !e.Cancel)
                {
                    // register event for license changes so validation can be performed again.
                    SALC.VssLicenseChanged += new Enterprise.Arsenal.SiteAccessLayer.VssLicenseChangedEventHandler(SALC_VssLicenseChanged);
                    // While the registration page is open, license changes re-run LicenseChanged;
                    // the FormClosing handler removes that subscription if the form closes on this
                    // page.
                    this.FormClosing += new FormClosingEventHandler(VC_PostInstallWizard_FormClosing);

                    // evaluate the page validation right now.
                    LicenseChanged();
                }
                else if (e.PrevPage == wp_Registration && !e.Cancel)
                {
                    // Subscriptions are removed only when leaving registration forward; this block
                    // does not run for Backward moves.
                    SALC.VssLicenseChanged -= new Enterprise.Arsenal.SiteAccessLayer.VssLicenseChangedEventHandler(SALC_VssLicenseChanged);
                    this.FormClosing -= new FormClosingEventHandler(VC_PostInstallWizard_FormClosing);
                }
            }

            // Going back from credentials mirrors the forward rule: the patch page with Premium or
            // better, otherwise CART.
            if (e.Direction == Direction.Backward && e.PrevPage == wp_DeploymentCredentials)
            {
                e.Page = SKU.IsPremiumOrBetter ? wp_PatchManagement : wp_CartSettings;
            }
        }
        #endregion

        /// <summary>
        /// Only for Premium or better: writes the two patch choices into every Windows-type policy
        /// and saves each one, whether or not the page was changed.
        /// </summary>
        private void SavePatchManagementSettings()
        { 
            if(SKU.IsPremiumOrBetter)
            {
                using (new WaitCursorChanger(this))
                {
                    if (SALC != null && SALC.IsConnected)
                    {
                        // The list is built before the loop, so SavePolicy calls run over a fixed
                        // set of policies.
                        var policyList = (from p in SALC.Policies.Values
                                         where p.PolicyType == (int)PolicyTypeEnum.Windows 
                                         select p).ToList();

                        foreach(PolicyXmlData p in policyList)
                        {
                            p.PatchManagement.PatchInstallationSchedule.Enabled = patchManagementSettings1.InstallMissingPatchesAutomatically;
                            p.PatchManagement.EnableWindowsUpdate = patchManagementSettings1.TurnOnAutomaticWindowsUpdates;
                            SALC.SavePolicy(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the license subscription so a later license change cannot reach a closed form.
        /// </summary>
        private void VC_PostInstallWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            SALC.VssLicenseChanged -= new Enterprise.Arsenal.SiteAccessLayer.VssLicenseChangedEventHandler(SALC_VssLicenseChanged);
        }

        private void SALC_VssLicenseChanged(object sender, EventArgs e)
        {
            LicenseChanged();
        }

        /// <summary>
        /// Enables registration Next only when config is writable and the license is not
        /// semi-locked, then asks every page control to re-enable its inputs; the thread-safe
        /// setters and Invoke calls let this run from a non-UI event thread.
        /// </summary>
        private void LicenseChanged()
        {
            // Example: WriteConfig true but NotSemiLockedDown false makes disallowRegistration
            // true, so AllowNext becomes false.
            bool disallowRegistration = (SALC.WriteConfig == false) || (SALC.VssLicense.NotSemiLockedDown == false);
            try
            {
                // The checks skip the update when the form or page is already disposed.
                if (!IsDisposed && !wp_Registration.IsDisposed)
                    wp_Registration.SetPropertyThreadSafe(() => wp_Registration.AllowNext, !disallowRegistration);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error after license change");
            }
            
            foreach (Control page in wizardControl.Controls)
            {
                //Page on the wizard
                if (page is WizardPage)
                {
                    //page of the wizard
                    foreach (Control control in page.Controls)
                    {
                        //vss config control
                        if (control is VC_BaseConfigurationControl)
                        {
                            var settingControl = control as VC_BaseConfigurationControl;
                            if (settingControl != null)
                            {
                                // Invoke runs EnableControls on the control's UI thread when
                                // called from another thread.
                                if (settingControl.InvokeRequired)
                                {
                                    settingControl.Invoke(new EnableControlsDelegate(settingControl.EnableControls));
                                }
                                else
                                {
                                    settingControl.EnableControls();
                                }
                            }
                        }
                        else if (control is Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl)
                        {       
                            var policyControl = control as Enterprise.Console.UI.PolicyConfiguration.PC_BasePolicyControl;
                            if (policyControl != null)
                            {
                                if (policyControl.InvokeRequired)
                                {
                                    policyControl.Invoke(new EnableControlsDelegate(policyControl.EnableControls));
                                }
                                else
                                {
                                    policyControl.EnableControls();
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Signature used to marshal EnableControls through Invoke.
        /// </summary>
        private delegate void EnableControlsDelegate();

        /// <summary>
        /// Next is allowed only when the task finished; Cancel is allowed when it finished or
        /// failed.
        /// </summary>
        private void vC_AgentPackageStatus_TaskStatusChanged(VC_PostInstallWizardTask.TaskStatus status)
        {
            wp_AgentStatus.SetPropertyThreadSafe(() => wp_AgentStatus.AllowNext, status == VC_PostInstallWizardTask.TaskStatus.Finished);
            wp_AgentStatus.SetPropertyThreadSafe(() => wp_AgentStatus.AllowCancel, wp_AgentStatus.AllowNext || status == VC_PostInstallWizardTask.TaskStatus.Error);

            // On Error (Next off, Cancel on) the Cancel button takes the Finish text so Cancel
            // finishes the wizard; on Finished or still running the original caption comes back.
            if (! wp_AgentStatus.AllowNext && wp_AgentStatus.AllowCancel)
            {
                // The original caption is captured only once, so repeated Error events do not
                // store the Finish text as the original.
                _cancelText = string.IsNullOrEmpty(_cancelText) ? wizardControl.CancelText : _cancelText;
                wizardControl.SetPropertyThreadSafe(() => wizardControl.CancelText, wizardControl.FinishText);
            }
            else if (!string.IsNullOrEmpty(_cancelText))
            {
                wizardControl.SetPropertyThreadSafe(() => wizardControl.CancelText, _cancelText);
                _cancelText = string.Empty;
            }

        }

        /// <summary>
        /// Disposes designer components, then the form.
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
        /// Designer setup: Pages.AddRange fixes the default forward order that SelectedPageChanging
        /// adjusts, and the event and KeyPreview wiring here is what the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_PostInstallWizard));
            this.wp_VssProxySettings = new DevExpress.XtraWizard.WizardPage();
            this.vc_ProxySettings = new VC_ProxySettings();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.vC_ManualPackageFinished = new VC_ManualPackageFinished();
            this.wp_Registration = new DevExpress.XtraWizard.WizardPage();
            this.vc_Registration = new VC_Registration();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.wp_DeploymentCredentials = new DevExpress.XtraWizard.WizardPage();
            this.vc_DeploymentCredentials = new VC_DeploymentCredentials();
            this.wp_AgentInstallationMethod = new DevExpress.XtraWizard.WizardPage();
            this.vc_AgentInstallationMethod = new VC_AgentInstallationMethod();
            this.wp_ManualAgentCreation = new DevExpress.XtraWizard.WizardPage();
            this.vC_AgentPackageCreation = new VC_AgentPackageCreation();
            this.wp_AgentStatus = new DevExpress.XtraWizard.WizardPage();
            this.vC_AgentStatus = new VC_AgentPackageStatus();
            this.wp_CartSettings = new DevExpress.XtraWizard.WizardPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblImportantNote = new DevExpress.XtraEditors.LabelControl();
            this.pC_CartSettings = new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_CartSettings();
            this.wp_AlertRecipients = new DevExpress.XtraWizard.WizardPage();
            this.vC_AlertRecipients1 = new VC_AlertRecipients();
            this.wp_PatchManagement = new DevExpress.XtraWizard.WizardPage();
            this.patchManagementSettings1 = new ZENVIVIO.Business.CommonUI.Tools.PatchManagementSettings();
            this.wp_AutoPolicyAssignment = new DevExpress.XtraWizard.WizardPage();
            this.vC_AutoPolicyAssignment1 = new VC_AutoPolicyAssignment();
            this.wp_ComputerDiscovery = new DevExpress.XtraWizard.WizardPage();
            this.vC_ComputerDiscovery = new VC_ComputerDiscovery();
            this.wp_HealthReportSettings = new DevExpress.XtraWizard.WizardPage();
            this.vC_HealthReportSettings = new VC_HealthReportSettings();
            this.wp_VssProxySettings.SuspendLayout();
            this.completionWizardPage.SuspendLayout();
            this.wp_Registration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.wp_DeploymentCredentials.SuspendLayout();
            this.wp_AgentInstallationMethod.SuspendLayout();
            this.wp_ManualAgentCreation.SuspendLayout();
            this.wp_AgentStatus.SuspendLayout();
            this.wp_CartSettings.SuspendLayout();
            this.wp_AlertRecipients.SuspendLayout();
            this.wp_PatchManagement.SuspendLayout();
            this.wp_AutoPolicyAssignment.SuspendLayout();
            this.wp_ComputerDiscovery.SuspendLayout();
            this.wp_HealthReportSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // wp_VssProxySettings
            // 
            this.wp_VssProxySettings.Controls.Add(this.vc_ProxySettings);
            resources.ApplyResources(this.wp_VssProxySettings, "wp_VssProxySettings");
            this.wp_VssProxySettings.Name = "wp_VssProxySettings";
            // 
            // vc_ProxySettings
            // 
            this.vc_ProxySettings.ImageName = "SiteProxy16";
            this.vc_ProxySettings.ImageNameSelected = "SiteProxy16s";
            this.vc_ProxySettings.LocalConfig = null;
            resources.ApplyResources(this.vc_ProxySettings, "vc_ProxySettings");
            this.vc_ProxySettings.Name = "vc_ProxySettings";
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.AllowCancel = false;
            this.completionWizardPage.Controls.Add(this.vC_ManualPackageFinished);
            resources.ApplyResources(this.completionWizardPage, "completionWizardPage");
            this.completionWizardPage.Name = "completionWizardPage";
            // 
            // vC_ManualPackageFinished
            // 
            this.vC_ManualPackageFinished.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("vC_ManualPackageFinished.Appearance.BackColor")));
            this.vC_ManualPackageFinished.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("vC_ManualPackageFinished.Appearance.BackColor2")));
            this.vC_ManualPackageFinished.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.vC_ManualPackageFinished, "vC_ManualPackageFinished");
            this.vC_ManualPackageFinished.Name = "vC_ManualPackageFinished";
            // 
            // wp_Registration
            // 
            this.wp_Registration.Controls.Add(this.vc_Registration);
            resources.ApplyResources(this.wp_Registration, "wp_Registration");
            this.wp_Registration.Name = "wp_Registration";
            // 
            // vc_Registration
            // 
            this.vc_Registration.ImageName = "SiteRegistration16";
            this.vc_Registration.ImageNameSelected = "SiteRegistration16s";
            this.vc_Registration.LocalConfig = null;
            resources.ApplyResources(this.vc_Registration, "vc_Registration");
            this.vc_Registration.Name = "vc_Registration";
            // 
            // welcomeWizardPage
            // 
            resources.ApplyResources(this.welcomeWizardPage, "welcomeWizardPage");
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.welcomeWizardPage);
            this.wizardControl.Controls.Add(this.wp_VssProxySettings);
            this.wizardControl.Controls.Add(this.wp_Registration);
            this.wizardControl.Controls.Add(this.wp_DeploymentCredentials);
            this.wizardControl.Controls.Add(this.completionWizardPage);
            this.wizardControl.Controls.Add(this.wp_AgentInstallationMethod);
            this.wizardControl.Controls.Add(this.wp_ManualAgentCreation);
            this.wizardControl.Controls.Add(this.wp_AgentStatus);
            this.wizardControl.Controls.Add(this.wp_CartSettings);
            this.wizardControl.Controls.Add(this.wp_AlertRecipients);
            this.wizardControl.Controls.Add(this.wp_PatchManagement);
            this.wizardControl.Controls.Add(this.wp_AutoPolicyAssignment);
            this.wizardControl.Controls.Add(this.wp_ComputerDiscovery);
            this.wizardControl.Controls.Add(this.wp_HealthReportSettings);
            resources.ApplyResources(this.wizardControl, "wizardControl");
            this.wizardControl.HelpVisible = true;
            this.wizardControl.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardControl.ImageWidth = 200;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.NavigationMode = DevExpress.XtraWizard.NavigationMode.Stacked;
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wp_VssProxySettings,
            this.wp_Registration,
            this.wp_AlertRecipients,
            this.wp_HealthReportSettings,
            this.wp_AutoPolicyAssignment,
            this.wp_CartSettings,
            this.wp_PatchManagement,
            this.wp_DeploymentCredentials,
            this.wp_ComputerDiscovery,
            this.wp_AgentInstallationMethod,
            this.wp_ManualAgentCreation,
            this.wp_AgentStatus,
            this.completionWizardPage});
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.HelpClick += new DevExpress.XtraWizard.WizardButtonClickEventHandler(this.wizardControl_HelpClick);
            // 
            // wp_DeploymentCredentials
            // 
            this.wp_DeploymentCredentials.Controls.Add(this.vc_DeploymentCredentials);
            resources.ApplyResources(this.wp_DeploymentCredentials, "wp_DeploymentCredentials");
            this.wp_DeploymentCredentials.Name = "wp_DeploymentCredentials";
            // 
            // vc_DeploymentCredentials
            // 
            this.vc_DeploymentCredentials.ImageName = "SiteDeploymentCredentials16";
            this.vc_DeploymentCredentials.ImageNameSelected = "SiteDeploymentCredentials16s";
            this.vc_DeploymentCredentials.LocalConfig = null;
            resources.ApplyResources(this.vc_DeploymentCredentials, "vc_DeploymentCredentials");
            this.vc_DeploymentCredentials.Name = "vc_DeploymentCredentials";
            this.vc_DeploymentCredentials.TestComputerName = "";
            // 
            // wp_AgentInstallationMethod
            // 
            this.wp_AgentInstallationMethod.Controls.Add(this.vc_AgentInstallationMethod);
            resources.ApplyResources(this.wp_AgentInstallationMethod, "wp_AgentInstallationMethod");
            this.wp_AgentInstallationMethod.Name = "wp_AgentInstallationMethod";
            // 
            // vc_AgentInstallationMethod
            // 
            this.vc_AgentInstallationMethod.ImageName = null;
            this.vc_AgentInstallationMethod.ImageNameSelected = null;
            this.vc_AgentInstallationMethod.LocalConfig = null;
            resources.ApplyResources(this.vc_AgentInstallationMethod, "vc_AgentInstallationMethod");
            this.vc_AgentInstallationMethod.Name = "vc_AgentInstallationMethod";
            // 
            // wp_ManualAgentCreation
            // 
            this.wp_ManualAgentCreation.Controls.Add(this.vC_AgentPackageCreation);
            resources.ApplyResources(this.wp_ManualAgentCreation, "wp_ManualAgentCreation");
            this.wp_ManualAgentCreation.Name = "wp_ManualAgentCreation";
            // 
            // vC_AgentPackageCreation
            // 
            this.vC_AgentPackageCreation.ImageName = null;
            this.vC_AgentPackageCreation.ImageNameSelected = null;
            this.vC_AgentPackageCreation.LocalConfig = null;
            resources.ApplyResources(this.vC_AgentPackageCreation, "vC_AgentPackageCreation");
            this.vC_AgentPackageCreation.Name = "vC_AgentPackageCreation";
            // 
            // wp_AgentStatus
            // 
            this.wp_AgentStatus.Controls.Add(this.vC_AgentStatus);
            resources.ApplyResources(this.wp_AgentStatus, "wp_AgentStatus");
            this.wp_AgentStatus.Name = "wp_AgentStatus";
            // 
            // vC_AgentStatus
            // 
            this.vC_AgentStatus.AgentLanguageCode = null;
            this.vC_AgentStatus.AgentType = null;
            this.vC_AgentStatus.ImageName = null;
            this.vC_AgentStatus.ImageNameSelected = null;
            this.vC_AgentStatus.LocalConfig = null;
            resources.ApplyResources(this.vC_AgentStatus, "vC_AgentStatus");
            this.vC_AgentStatus.Name = "vC_AgentStatus";
            this.vC_AgentStatus.PackagePath = null;
            this.vC_AgentStatus.PackageType = VC_AgentPackageCreation.AgentPackageFormat.EXE;
            this.vC_AgentStatus.Policy = null;
            this.vC_AgentStatus.PushInstall = true;
            // 
            // wp_CartSettings
            // 
            this.wp_CartSettings.Controls.Add(this.groupBox3);
            this.wp_CartSettings.Controls.Add(this.lblImportantNote);
            this.wp_CartSettings.Controls.Add(this.pC_CartSettings);
            resources.ApplyResources(this.wp_CartSettings, "wp_CartSettings");
            this.wp_CartSettings.Name = "wp_CartSettings";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblImportantNote
            // 
            this.lblImportantNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblImportantNote.Appearance.Font")));
            resources.ApplyResources(this.lblImportantNote, "lblImportantNote");
            this.lblImportantNote.Name = "lblImportantNote";
            // 
            // pC_CartSettings
            // 
            this.pC_CartSettings.ImageName = "IncompatibleSoftwareRemoval16";
            this.pC_CartSettings.ImageNameSelected = "IncompatibleSoftwareRemoval16";
            resources.ApplyResources(this.pC_CartSettings, "pC_CartSettings");
            this.pC_CartSettings.Name = "pC_CartSettings";
            this.pC_CartSettings.SALC = null;
            this.pC_CartSettings.ShowUserManagedText = false;
            this.pC_CartSettings.TemplateEditor = false;
            this.pC_CartSettings.WritePolicy = true;
            // 
            // wp_AlertRecipients
            // 
            this.wp_AlertRecipients.Controls.Add(this.vC_AlertRecipients1);
            resources.ApplyResources(this.wp_AlertRecipients, "wp_AlertRecipients");
            this.wp_AlertRecipients.Name = "wp_AlertRecipients";
            // 
            // vC_AlertRecipients1
            // 
            this.vC_AlertRecipients1.ImageName = null;
            this.vC_AlertRecipients1.ImageNameSelected = null;
            this.vC_AlertRecipients1.LocalConfig = null;
            resources.ApplyResources(this.vC_AlertRecipients1, "vC_AlertRecipients1");
            this.vC_AlertRecipients1.Name = "vC_AlertRecipients1";
            // 
            // wp_PatchManagement
            // 
            this.wp_PatchManagement.Controls.Add(this.patchManagementSettings1);
            resources.ApplyResources(this.wp_PatchManagement, "wp_PatchManagement");
            this.wp_PatchManagement.Name = "wp_PatchManagement";
            // 
            // patchManagementSettings1
            // 
            resources.ApplyResources(this.patchManagementSettings1, "patchManagementSettings1");
            this.patchManagementSettings1.Name = "patchManagementSettings1";
            // 
            // wp_AutoPolicyAssignment
            // 
            this.wp_AutoPolicyAssignment.Controls.Add(this.vC_AutoPolicyAssignment1);
            resources.ApplyResources(this.wp_AutoPolicyAssignment, "wp_AutoPolicyAssignment");
            this.wp_AutoPolicyAssignment.Name = "wp_AutoPolicyAssignment";
            // 
            // vC_AutoPolicyAssignment1
            // 
            resources.ApplyResources(this.vC_AutoPolicyAssignment1, "vC_AutoPolicyAssignment1");
            this.vC_AutoPolicyAssignment1.ImageName = "Policy16";
            this.vC_AutoPolicyAssignment1.ImageNameSelected = "Policy16";
            this.vC_AutoPolicyAssignment1.LocalConfig = null;
            this.vC_AutoPolicyAssignment1.Name = "vC_AutoPolicyAssignment1";
            // 
            // wp_ComputerDiscovery
            // 
            this.wp_ComputerDiscovery.Controls.Add(this.vC_ComputerDiscovery);
            resources.ApplyResources(this.wp_ComputerDiscovery, "wp_ComputerDiscovery");
            this.wp_ComputerDiscovery.Name = "wp_ComputerDiscovery";
            // 
            // vC_ComputerDiscovery
            // 
            resources.ApplyResources(this.vC_ComputerDiscovery, "vC_ComputerDiscovery");
            this.vC_ComputerDiscovery.ImageName = "MagnifyingGlass16";
            this.vC_ComputerDiscovery.ImageNameSelected = "MagnifyingGlass16";
            this.vC_ComputerDiscovery.LocalConfig = null;
            this.vC_ComputerDiscovery.Name = "vC_ComputerDiscovery";
            // 
            // wp_HealthReportSettings
            // 
            this.wp_HealthReportSettings.Controls.Add(this.vC_HealthReportSettings);
            resources.ApplyResources(this.wp_HealthReportSettings, "wp_HealthReportSettings");
            this.wp_HealthReportSettings.Name = "wp_HealthReportSettings";
            // 
            // vC_HealthReportSettings
            // 
            this.vC_HealthReportSettings.ImageName = "ReportViewer16";
            this.vC_HealthReportSettings.ImageNameSelected = "ReportViewer16";
            this.vC_HealthReportSettings.LocalConfig = null;
            resources.ApplyResources(this.vC_HealthReportSettings, "vC_HealthReportSettings");
            this.vC_HealthReportSettings.Name = "vC_HealthReportSettings";
            // 
            // VC_PostInstallWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "VC_PostInstallWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.VC_PostInstallWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VC_SiteConfigurationWizard_KeyDown);
            this.wp_VssProxySettings.ResumeLayout(false);
            this.completionWizardPage.ResumeLayout(false);
            this.wp_Registration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.wp_DeploymentCredentials.ResumeLayout(false);
            this.wp_AgentInstallationMethod.ResumeLayout(false);
            this.wp_ManualAgentCreation.ResumeLayout(false);
            this.wp_AgentStatus.ResumeLayout(false);
            this.wp_CartSettings.ResumeLayout(false);
            this.wp_CartSettings.PerformLayout();
            this.wp_AlertRecipients.ResumeLayout(false);
            this.wp_PatchManagement.ResumeLayout(false);
            this.wp_AutoPolicyAssignment.ResumeLayout(false);
            this.wp_ComputerDiscovery.ResumeLayout(false);
            this.wp_HealthReportSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
