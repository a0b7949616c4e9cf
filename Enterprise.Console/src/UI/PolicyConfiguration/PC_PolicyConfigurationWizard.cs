/*
 * Runs a DevExpress wizard dialog that loads one policy from the site access layer client, lets
 * each page's policy control edit it, and saves it back on Finish. Load fetches the policy by
 * CurrentPolicyGuid, clones it, and hands the client, the policy and the clone to every
 * PC_BasePolicyControl found directly on a WizardPage. FinishClick walks the same pages and stores
 * values from dirty controls. If any were dirty, it makes one SavePolicy call and stays open if
 * that call throws. SelectedPageChanging skips the firewall pages on a standard edition, and
 * DisplayHelp picks a help topic for both the Help button and F1. SALC and CurrentPolicyGuid must
 * be set before the form loads.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Logging;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.PolicyConfiguration
{
    /// <summary>
    /// Policy Editor main wizard control.
    /// </summary>
    public class PC_PolicyConfigurationWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This is the clone of the loaded policy, handed to each control as LocalPolicy.
        /// </summary>
        private PolicyXmlData _localPolicyXml;
        /// <summary>
        /// This is the policy as loaded from the server. It is the object sent back by SavePolicy.
        /// </summary>
        protected PolicyXmlData _currentPolicyXML;

        /// <summary>
        /// Site access layer client used to load and save the policy
        /// </summary>
        public Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }
        /// <summary>
        /// This identifies the policy to load. It is read once in Load, so changing it later has no
        /// effect on the open wizard.
        /// </summary>
        public string CurrentPolicyGuid { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PC_PolicyConfigurationWizard()
        {
            // InitializeComponent creates every page and policy control and wires all event
            // handlers, Load included, so none of the wizard fields used below exist until it has
            // run.
            InitializeComponent();
        }

        /// <summary>
        /// Form Load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PC_PolicyConfigurationWizard_Load( object sender, EventArgs e )
        {
            // The designer also runs Load. There SALC is unset and no server call may be made, so
            // all setup is skipped.
            if (!DesignMode)
            {
                BringToFront();
                Arsenal.Utility.SkinMe(); //Default skins

                Icon = Brand.BrandedIcon;
                // HeaderImage is assigned while the header is hidden, so SelectedPageChanged later
                // only has to toggle ShowHeaderImage rather than reload the image.
                wizardControl1.Image = Brand.WizardLeftPanel;
                wizardControl1.ShowHeaderImage = false;
                wizardControl1.HeaderImage = Brand.WizardHeader;

                // SALC and CurrentPolicyGuid must both be set before the form is shown. Nothing
                // here checks for a null client or a null result, so the DisplayName and Clone
                // calls below depend on a policy actually being returned.
                _currentPolicyXML = SALC.GetPolicyByGuid(CurrentPolicyGuid);

                // Load fires before the form is first shown, so the suffix is appended once. For
                // example, a designer title of "Policy" and a display name of "Default" give
                // "Policy - Default".
                this.Text = this.Text + " - " + _currentPolicyXML.DisplayName;

                // clone the policy to let the user save if they wish
                _localPolicyXml = _currentPolicyXML.Clone(false);

                // loop through controls and assign the local policy to the policy control on each page
                foreach( Control wizardPages in wizardControl1.Controls )
                {
                    // Only pages that are direct children of wizardControl1 are searched, and only
                    // one level below each page. A policy control nested inside a panel on a page
                    // would never receive the client or the policies.
                    if (wizardPages is WizardPage)
                        foreach( Control policyPages in wizardPages.Controls )
                        {
                            // Labels and other non-policy children give null here and are skipped.
                            var tempPolicyControl = policyPages as PC_BasePolicyControl;
                            if (tempPolicyControl != null)
                            {
                                // Every policy control shares the same two policy instances, so
                                // edits on one page are visible to the others. The wizard saves
                                // _currentPolicyXML, not _localPolicyXml.
                                tempPolicyControl.SALC = SALC;
                                tempPolicyControl.CurrentPolicy = _currentPolicyXML;
                                tempPolicyControl.LocalPolicy = _localPolicyXml;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Event handler for the Finish button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizardControl1_FinishClick( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The flag collects the result across all pages, so a single SavePolicy call covers
            // every changed page rather than one call per control.
            bool needToSave = false;
            // loop through controls and store the values of each changed policy control
            foreach (Control wizardPages in wizardControl1.Controls)
            {
                // This walk must reach the same controls as the one in Load. Otherwise a control
                // could be asked for dirty state or values without ever having received a policy.
                if (wizardPages is WizardPage)
                    foreach (Control policyPages in wizardPages.Controls)
                    {
                        var tempPolicyControl = policyPages as PC_BasePolicyControl;
                        if (tempPolicyControl != null)
                        {
                            // SavePolicyValues runs only for dirty controls. If no page changed,
                            // no server call is made and the wizard closes normally.
                            if (tempPolicyControl.IsDirty())
                            {
                                // Every dirty control stores its values before the single
                                // SavePolicy call below, so that call sees the changes from all
                                // pages together.
                                tempPolicyControl.SavePolicyValues();
                                needToSave = true;
                            }
                        }
                    }
            }
            if (needToSave)
            {
                // Only SavePolicy is guarded. An exception from IsDirty or SavePolicyValues in the
                // loop above is not caught here.
                try
                {
                    // This sends _currentPolicyXML, the instance the controls received as
                    // CurrentPolicy. Values written only to the local clone are not included in
                    // the save.
                    SALC.SavePolicy(_currentPolicyXML);
                }
                catch (Exception exception)
                {
                    // The full exception goes to the log, while the user sees only the fixed
                    // prompt from the string resources.
                    Logger.Instance.Error(exception, "The policy could not be saved.");
                    XtraMessageBox.Show(this, StringResources.RES_PC_PolicyConfigurationWizard_PolicySaveErrorPrompt, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure, cancelling and clearing DialogResult keeps the wizard open on
                    // the same page, so the user can retry Finish or cancel. The values already
                    // written by SavePolicyValues stay in memory.
                    e.Cancel = true;
                    this.DialogResult = DialogResult.None;
                }
            }
        }


        /// <summary>
        /// Event handler for the CancelMessage event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizardControl1_CancelClick( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The default button is No, so pressing Enter keeps the wizard open rather than
            // discarding edits.
            if (DialogResult.No == XtraMessageBox.Show(this, Enterprise.Console.StringResources.RES_PC_PolicyConfigurationWizard_CancelPrompt, Enterprise.Console.StringResources.RES_Cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Clearing DialogResult is needed as well as e.Cancel. Otherwise the button's
                // result could still close the dialog.
                e.Cancel = true;
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Event handler for the HelpClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizardControl1_HelpClick( object sender, WizardButtonClickEventArgs e )
        {
            // The Help button and F1 both go through DisplayHelp, so they always show the same
            // topic for the current page.
            DisplayHelp();
        }

        /// <summary>
        /// Method to display the help file.
        /// </summary>
        private void DisplayHelp()
        {
            // The welcome and completion pages hold no policy control, so they map to fixed
            // topics.
            if (wizardControl1.SelectedPage == welcomeWizardPage1)
            {
                HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_PC_CONFIG_WIZARD_WELCOME);
            }
            else if (wizardControl1.SelectedPage == completionWizardPage1)
            {
                HelpManager.ShowHelp(this, ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_PC_CONFIG_WIZARD_COMPLETION);
            }
            else
            {
                // Help uses the first PC_BasePolicyControl found on the page. A page without one
                // shows no help and gives no message.
                foreach (Control ctl in wizardControl1.SelectedPage.Controls)
                {
                    var bpPolicyControl  = ctl as PC_BasePolicyControl;
                    if (bpPolicyControl != null)
                    {
                        HelpManager.ShowHelp(this, bpPolicyControl.HelpTopic);
                        break;
                    }
                }    
            }
        }

        /// <summary>
        /// Event handler for the PolicyConfigurationWizard KeyDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PC_PolicyConfigurationWizard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This is an exact match on KeyData, so F1 with Shift, Ctrl or Alt does not open help.
            // KeyPreview is set so that F1 reaches the form even when a child control has focus.
            if( e.KeyData == Keys.F1 )
            {
                DisplayHelp();
            }
        }

        /// <summary>
        /// Event handler for the SelectedPageChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // The header image is shown only on content pages. Load turns it off because the
            // welcome page is shown first.
            wizardControl1.ShowHeaderImage = ( e.Page != this.welcomeWizardPage1 && e.Page != this.completionWizardPage1 );
        }

        /// <summary>
        /// Event handler for the SelectedPageChanging event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizardControl1_SelectedPageChanging( object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e )
        {
            // This hides the header image before the welcome or completion page appears, so it is
            // not drawn briefly during the change. SelectedPageChanged then sets the final state.
            if( e.Page == this.welcomeWizardPage1 || e.Page == this.completionWizardPage1 )
            {
                wizardControl1.ShowHeaderImage = false;
            }
            
            // e.Page is the target page. Assigning it redirects the navigation.
            if (e.Direction == Direction.Forward)
            {
                // Skipping depends on the order in Pages.AddRange, not on the wpNN numbers or on
                // Controls order. wp18_AllowedThreats is followed by wp19_FirewallOverview, which
                // starts the firewall pages. wp24_FirewallProcessProtection ends them, just before
                // wp25_SiteServiceSettings. Going forward from wp18 on a standard edition jumps
                // straight to wp25. If a firewall page is moved, added or removed, both branches
                // must be updated together.
                if ((e.Page == wp19_FirewallOverview) && (SALC.IsStandard) )
                {
                    // Pages.AddRange holds 36 entries. The firewall run is positions 21 to 32,
                    // which is wp19 through wp24, twelve pages. On a standard edition, moving
                    // forward from position 20 lands straight on 33. IsStandard is read on every
                    // such move, so SALC must still be set.
                    e.Page = wp25_SiteServiceSettings;
                }
            }
            else
            {
                // This is the mirror of the forward skip. Going back from wp25 would land on wp24,
                // the last firewall page, so it is redirected to wp18 instead.
                if ((e.Page == wp24_FirewallProcessProtection) && (SALC.IsStandard))
                {
                    // The skipped pages still received the policies in Load and are still checked
                    // by IsDirty at Finish, even though a standard edition never shows them.
                    e.Page = wp18_AllowedThreats;
                }
            }
            
        }

        #region Standard generated code

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // This disposes only the components container. The controls themselves are disposed
            // through the form's own control tree by base.Dispose.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not components was set, and it releases the form's
            // control tree.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Two orders set here matter. Controls.Add order is what Load and FinishClick walk.
        /// Pages.AddRange order is what navigation and the firewall skip follow; for example,
        /// wp35_UserPrompts is added last to Controls but is third in Pages. KeyPreview lets the
        /// form's KeyDown see F1. ControlBox is false, so the title bar has no close box, and
        /// Cancel and Finish are where the prompt and the save run.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PolicyConfigurationWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.wp1_UserInteraction = new DevExpress.XtraWizard.WizardPage();
            this.pc_UserInteraction = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_UserInteraction();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wp2_AgentActions = new DevExpress.XtraWizard.WizardPage();
            this.pc_Actions1 = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Actions();
            this.wp3_AgentUpdates = new DevExpress.XtraWizard.WizardPage();
            this.pc_Updates1 = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Updates();
            this.wp4_AgentCommunication = new DevExpress.XtraWizard.WizardPage();
            this.pc_Communications = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_Communications();
            this.wp5_AgentProxy = new DevExpress.XtraWizard.WizardPage();
            this.pc_ProxySettings = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_ProxySettings();
            this.wp6_AgentPowerManagement = new DevExpress.XtraWizard.WizardPage();
            this.pc_PowerManagement = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_PowerManagement();
            this.wp7_ScanSettings = new DevExpress.XtraWizard.WizardPage();
            this.pc_ScanSettings = new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_ScanSettings();
            this.wp8_ScanDeepScan = new DevExpress.XtraWizard.WizardPage();
            this.pc_DeepScan = new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_DeepScan();
            this.wp9_ScanQuickScan = new DevExpress.XtraWizard.WizardPage();
            this.pc_QuickScan = new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_QuickScan();
            this.wp10_ScanRemediation = new DevExpress.XtraWizard.WizardPage();
            this.pc_Remediation = new Enterprise.Console.UI.PolicyConfiguration.Scanning.PC_Remediation();
            this.wp11_APKnownBadPrograms = new DevExpress.XtraWizard.WizardPage();
            this.pc_APKnownBadPrograms = new Enterprise.Console.UI.PolicyConfiguration.ActiveProtection.PC_APKnownBadPrograms();
            this.wp12_EmailAntiVirusProtection = new DevExpress.XtraWizard.WizardPage();
            this.pc_EPSettings1 = new Enterprise.Console.UI.PolicyConfiguration.EmailProtection.PC_EPSettings();
            this.wp13_AlwaysBlocked = new DevExpress.XtraWizard.WizardPage();
            this.pc_Inclusions = new Enterprise.Console.UI.PolicyConfiguration.AdminKnown.PC_Inclusions();
            this.wp14_AlwaysAllowed = new DevExpress.XtraWizard.WizardPage();
            this.pc_Exclusions1 = new Enterprise.Console.UI.PolicyConfiguration.AdminKnown.PC_Exclusions();
            this.wp15_ScanResultAlerts = new DevExpress.XtraWizard.WizardPage();
            this.pc_ScanResultAlerts = new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_ScanResultAlerts();
            this.wp16_APAlerts = new DevExpress.XtraWizard.WizardPage();
            this.pc_APAlerts1 = new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_APAlerts();
            this.wp17_EPAlerts = new DevExpress.XtraWizard.WizardPage();
            this.pc_EPAlerts1 = new Enterprise.Console.UI.PolicyConfiguration.Alerts.PC_EPAlerts();
            this.wp18_AllowedThreats = new DevExpress.XtraWizard.WizardPage();
            this.pc_AllowedThreats1 = new Enterprise.Console.UI.PolicyConfiguration.AllowedThreats.PC_AllowedThreats();
            this.wp19_FirewallOverview = new DevExpress.XtraWizard.WizardPage();
            this.pc_FirewallOverview = new Enterprise.Console.UI.PolicyConfiguration.Firewall.PC_FirewallOverview();
            this.wp20_FirewallNetworkExceptions = new DevExpress.XtraWizard.WizardPage();
            this.pc_NetworkExceptionSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_NetworkExceptionSettings();
            this.wp21_FirewallWebFiltering = new DevExpress.XtraWizard.WizardPage();
            this.pc_WebFiltering = new Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering.PC_WebFilteringSettings();
            this.wp22_AllowedWebSites = new DevExpress.XtraWizard.WizardPage();
            this.pc_AllowedWebSites1 = new Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering.PC_AllowedWebSites();
            this.wp23_FirewallNetworkTrafficProtection = new DevExpress.XtraWizard.WizardPage();
            this.pc_NetworkTrafficProtection = new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_NetworkTrafficProtection();
            this.wp24_FirewallProcessProtection = new DevExpress.XtraWizard.WizardPage();
            this.pc_ProcessProtection = new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_ProcessProtection();
            this.wp25_SiteServiceSettings = new DevExpress.XtraWizard.WizardPage();
            this.pc_SiteServiceSettings = new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_SiteServiceSettings();
            this.wp26_SiteServiceDeploymentScopes = new DevExpress.XtraWizard.WizardPage();
            this.pc_DeploymentScopes1 = new Enterprise.Console.UI.PolicyConfiguration.SiteService.PC_DeploymentScopes();
            this.wp27_BasicFirewallSettings = new DevExpress.XtraWizard.WizardPage();
            this.pc_BasicFirewallSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_BasicFirewallSettings();
            this.wp28_ApplicationExceptions = new DevExpress.XtraWizard.WizardPage();
            this.pc_ApplicationExceptionSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_ApplicationExceptionSettings();
            this.wp30_ApplicationExceptions = new DevExpress.XtraWizard.WizardPage();
            this.pc_AdvancedExceptionSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_AdvancedExceptionSettings();
            this.wp32_TrustedZones = new DevExpress.XtraWizard.WizardPage();
            this.pc_TrustedZoneSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall.PC_TrustedZoneSettings();
            this.wp31_AdvertisementBlocking = new DevExpress.XtraWizard.WizardPage();
            this.pc_AdvertisementBlocking = new Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering.PC_AdvertisementBlocking();
            this.wp33_AdvancedFirewallProtection = new DevExpress.XtraWizard.WizardPage();
            this.pc_AdvancedFirewallSettings = new Enterprise.Console.UI.PolicyConfiguration.Firewall.AdvancedFirewall.PC_AdvancedFirewallSettings();
            this.wp34_UnknownPrograms = new DevExpress.XtraWizard.WizardPage();
            this.pc_APUnknownPrograms = new Enterprise.Console.UI.PolicyConfiguration.ActiveProtection.PC_APUnknownPrograms();
            this.wp35_UserPrompts = new DevExpress.XtraWizard.WizardPage();
            this.PC_UserPrompts = new Enterprise.Console.UI.PolicyConfiguration.Agent.PC_UserPrompts();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            this.wp1_UserInteraction.SuspendLayout();
            this.wp2_AgentActions.SuspendLayout();
            this.wp3_AgentUpdates.SuspendLayout();
            this.wp4_AgentCommunication.SuspendLayout();
            this.wp5_AgentProxy.SuspendLayout();
            this.wp6_AgentPowerManagement.SuspendLayout();
            this.wp7_ScanSettings.SuspendLayout();
            this.wp8_ScanDeepScan.SuspendLayout();
            this.wp9_ScanQuickScan.SuspendLayout();
            this.wp10_ScanRemediation.SuspendLayout();
            this.wp11_APKnownBadPrograms.SuspendLayout();
            this.wp12_EmailAntiVirusProtection.SuspendLayout();
            this.wp13_AlwaysBlocked.SuspendLayout();
            this.wp14_AlwaysAllowed.SuspendLayout();
            this.wp15_ScanResultAlerts.SuspendLayout();
            this.wp16_APAlerts.SuspendLayout();
            this.wp17_EPAlerts.SuspendLayout();
            this.wp18_AllowedThreats.SuspendLayout();
            this.wp19_FirewallOverview.SuspendLayout();
            this.wp20_FirewallNetworkExceptions.SuspendLayout();
            this.wp21_FirewallWebFiltering.SuspendLayout();
            this.wp22_AllowedWebSites.SuspendLayout();
            this.wp23_FirewallNetworkTrafficProtection.SuspendLayout();
            this.wp24_FirewallProcessProtection.SuspendLayout();
            this.wp25_SiteServiceSettings.SuspendLayout();
            this.wp26_SiteServiceDeploymentScopes.SuspendLayout();
            this.wp27_BasicFirewallSettings.SuspendLayout();
            this.wp28_ApplicationExceptions.SuspendLayout();
            this.wp30_ApplicationExceptions.SuspendLayout();
            this.wp32_TrustedZones.SuspendLayout();
            this.wp31_AdvertisementBlocking.SuspendLayout();
            this.wp33_AdvancedFirewallProtection.SuspendLayout();
            this.wp34_UnknownPrograms.SuspendLayout();
            this.wp35_UserPrompts.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wp1_UserInteraction);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wp2_AgentActions);
            this.wizardControl1.Controls.Add(this.wp3_AgentUpdates);
            this.wizardControl1.Controls.Add(this.wp4_AgentCommunication);
            this.wizardControl1.Controls.Add(this.wp5_AgentProxy);
            this.wizardControl1.Controls.Add(this.wp6_AgentPowerManagement);
            this.wizardControl1.Controls.Add(this.wp7_ScanSettings);
            this.wizardControl1.Controls.Add(this.wp8_ScanDeepScan);
            this.wizardControl1.Controls.Add(this.wp9_ScanQuickScan);
            this.wizardControl1.Controls.Add(this.wp10_ScanRemediation);
            this.wizardControl1.Controls.Add(this.wp11_APKnownBadPrograms);
            this.wizardControl1.Controls.Add(this.wp12_EmailAntiVirusProtection);
            this.wizardControl1.Controls.Add(this.wp13_AlwaysBlocked);
            this.wizardControl1.Controls.Add(this.wp14_AlwaysAllowed);
            this.wizardControl1.Controls.Add(this.wp15_ScanResultAlerts);
            this.wizardControl1.Controls.Add(this.wp16_APAlerts);
            this.wizardControl1.Controls.Add(this.wp17_EPAlerts);
            this.wizardControl1.Controls.Add(this.wp18_AllowedThreats);
            this.wizardControl1.Controls.Add(this.wp19_FirewallOverview);
            this.wizardControl1.Controls.Add(this.wp20_FirewallNetworkExceptions);
            this.wizardControl1.Controls.Add(this.wp21_FirewallWebFiltering);
            this.wizardControl1.Controls.Add(this.wp22_AllowedWebSites);
            this.wizardControl1.Controls.Add(this.wp23_FirewallNetworkTrafficProtection);
            this.wizardControl1.Controls.Add(this.wp24_FirewallProcessProtection);
            this.wizardControl1.Controls.Add(this.wp25_SiteServiceSettings);
            this.wizardControl1.Controls.Add(this.wp26_SiteServiceDeploymentScopes);
            this.wizardControl1.Controls.Add(this.wp27_BasicFirewallSettings);
            this.wizardControl1.Controls.Add(this.wp28_ApplicationExceptions);
            this.wizardControl1.Controls.Add(this.wp30_ApplicationExceptions);
            this.wizardControl1.Controls.Add(this.wp32_TrustedZones);
            this.wizardControl1.Controls.Add(this.wp31_AdvertisementBlocking);
            this.wizardControl1.Controls.Add(this.wp33_AdvancedFirewallProtection);
            this.wizardControl1.Controls.Add(this.wp34_UnknownPrograms);
            this.wizardControl1.Controls.Add(this.wp35_UserPrompts);
            this.wizardControl1.HelpVisible = true;
            this.wizardControl1.ImageWidth = 200;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wp1_UserInteraction,
            this.wp35_UserPrompts,
            this.wp2_AgentActions,
            this.wp3_AgentUpdates,
            this.wp4_AgentCommunication,
            this.wp5_AgentProxy,
            this.wp6_AgentPowerManagement,
            this.wp7_ScanSettings,
            this.wp8_ScanDeepScan,
            this.wp9_ScanQuickScan,
            this.wp10_ScanRemediation,
            this.wp11_APKnownBadPrograms,
            this.wp34_UnknownPrograms,
            this.wp12_EmailAntiVirusProtection,
            this.wp13_AlwaysBlocked,
            this.wp14_AlwaysAllowed,
            this.wp15_ScanResultAlerts,
            this.wp16_APAlerts,
            this.wp17_EPAlerts,
            this.wp18_AllowedThreats,
            this.wp19_FirewallOverview,
            this.wp27_BasicFirewallSettings,
            this.wp28_ApplicationExceptions,
            this.wp20_FirewallNetworkExceptions,
            this.wp30_ApplicationExceptions,
            this.wp32_TrustedZones,
            this.wp21_FirewallWebFiltering,
            this.wp31_AdvertisementBlocking,
            this.wp22_AllowedWebSites,
            this.wp33_AdvancedFirewallProtection,
            this.wp23_FirewallNetworkTrafficProtection,
            this.wp24_FirewallProcessProtection,
            this.wp25_SiteServiceSettings,
            this.wp26_SiteServiceDeploymentScopes,
            this.completionWizardPage1});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.HelpClick += new DevExpress.XtraWizard.WizardButtonClickEventHandler(this.wizardControl1_HelpClick);
            // 
            // welcomeWizardPage1
            // 
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.Controls.Add(this.labelControl1);
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.ToolTipTitle = null;
            // 
            // wp1_UserInteraction
            // 
            resources.ApplyResources(this.wp1_UserInteraction, "wp1_UserInteraction");
            this.wp1_UserInteraction.Controls.Add(this.pc_UserInteraction);
            this.wp1_UserInteraction.Name = "wp1_UserInteraction";
            // 
            // pc_UserInteraction
            // 
            this.pc_UserInteraction.ImageName = "AgentInteraction16";
            this.pc_UserInteraction.ImageNameSelected = "AgentInteraction16s";
            resources.ApplyResources(this.pc_UserInteraction, "pc_UserInteraction");
            this.pc_UserInteraction.Name = "pc_UserInteraction";
            this.pc_UserInteraction.ShowUserManagedText = false;
            this.pc_UserInteraction.TemplateEditor = false;
            this.pc_UserInteraction.WritePolicy = true;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Name = "completionWizardPage1";
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            // 
            // wp2_AgentActions
            // 
            resources.ApplyResources(this.wp2_AgentActions, "wp2_AgentActions");
            this.wp2_AgentActions.Controls.Add(this.pc_Actions1);
            this.wp2_AgentActions.Name = "wp2_AgentActions";
            // 
            // pc_Actions1
            // 
            this.pc_Actions1.ImageName = "AgentSettings16";
            this.pc_Actions1.ImageNameSelected = "AgentSettings16s";
            resources.ApplyResources(this.pc_Actions1, "pc_Actions1");
            this.pc_Actions1.Name = "pc_Actions1";
            this.pc_Actions1.ShowUserManagedText = false;
            this.pc_Actions1.TemplateEditor = false;
            this.pc_Actions1.WritePolicy = true;
            // 
            // wp3_AgentUpdates
            // 
            resources.ApplyResources(this.wp3_AgentUpdates, "wp3_AgentUpdates");
            this.wp3_AgentUpdates.Controls.Add(this.pc_Updates1);
            this.wp3_AgentUpdates.Name = "wp3_AgentUpdates";
            // 
            // pc_Updates1
            // 
            this.pc_Updates1.ImageName = "AgentUpdate16";
            this.pc_Updates1.ImageNameSelected = "AgentUpdate16s";
            resources.ApplyResources(this.pc_Updates1, "pc_Updates1");
            this.pc_Updates1.Name = "pc_Updates1";
            this.pc_Updates1.ShowUserManagedText = false;
            this.pc_Updates1.TemplateEditor = false;
            this.pc_Updates1.WritePolicy = true;
            // 
            // wp4_AgentCommunication
            // 
            resources.ApplyResources(this.wp4_AgentCommunication, "wp4_AgentCommunication");
            this.wp4_AgentCommunication.Controls.Add(this.pc_Communications);
            this.wp4_AgentCommunication.Name = "wp4_AgentCommunication";
            // 
            // pc_Communications
            // 
            this.pc_Communications.ImageName = "AgentCommunication16";
            this.pc_Communications.ImageNameSelected = "AgentCommunication16s";
            resources.ApplyResources(this.pc_Communications, "pc_Communications");
            this.pc_Communications.Name = "pc_Communications";
            this.pc_Communications.ShowUserManagedText = false;
            this.pc_Communications.TemplateEditor = false;
            this.pc_Communications.WritePolicy = true;
            // 
            // wp5_AgentProxy
            // 
            resources.ApplyResources(this.wp5_AgentProxy, "wp5_AgentProxy");
            this.wp5_AgentProxy.Controls.Add(this.pc_ProxySettings);
            this.wp5_AgentProxy.Name = "wp5_AgentProxy";
            // 
            // pc_ProxySettings
            // 
            this.pc_ProxySettings.ImageName = "AgentProxy16";
            this.pc_ProxySettings.ImageNameSelected = "AgentProxy16s";
            resources.ApplyResources(this.pc_ProxySettings, "pc_ProxySettings");
            this.pc_ProxySettings.Name = "pc_ProxySettings";
            this.pc_ProxySettings.ShowUserManagedText = false;
            this.pc_ProxySettings.TemplateEditor = false;
            this.pc_ProxySettings.WritePolicy = true;
            // 
            // wp6_AgentPowerManagement
            // 
            resources.ApplyResources(this.wp6_AgentPowerManagement, "wp6_AgentPowerManagement");
            this.wp6_AgentPowerManagement.Controls.Add(this.pc_PowerManagement);
            this.wp6_AgentPowerManagement.Name = "wp6_AgentPowerManagement";
            // 
            // pc_PowerManagement
            // 
            this.pc_PowerManagement.ImageName = "AgentPower16";
            this.pc_PowerManagement.ImageNameSelected = "AgentPower16s";
            resources.ApplyResources(this.pc_PowerManagement, "pc_PowerManagement");
            this.pc_PowerManagement.Name = "pc_PowerManagement";
            this.pc_PowerManagement.ShowUserManagedText = false;
            this.pc_PowerManagement.TemplateEditor = false;
            this.pc_PowerManagement.WritePolicy = true;
            // 
            // wp7_ScanSettings
            // 
            resources.ApplyResources(this.wp7_ScanSettings, "wp7_ScanSettings");
            this.wp7_ScanSettings.Controls.Add(this.pc_ScanSettings);
            this.wp7_ScanSettings.Name = "wp7_ScanSettings";
            // 
            // pc_ScanSettings
            // 
            this.pc_ScanSettings.ImageName = "ScanSettings16";
            this.pc_ScanSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_ScanSettings, "pc_ScanSettings");
            this.pc_ScanSettings.Name = "pc_ScanSettings";
            this.pc_ScanSettings.ShowUserManagedText = false;
            this.pc_ScanSettings.TemplateEditor = false;
            this.pc_ScanSettings.WritePolicy = true;
            // 
            // wp8_ScanDeepScan
            // 
            resources.ApplyResources(this.wp8_ScanDeepScan, "wp8_ScanDeepScan");
            this.wp8_ScanDeepScan.Controls.Add(this.pc_DeepScan);
            this.wp8_ScanDeepScan.Name = "wp8_ScanDeepScan";
            // 
            // pc_DeepScan
            // 
            this.pc_DeepScan.ImageName = "ScanDeep16";
            this.pc_DeepScan.ImageNameSelected = "ScanDeep16s";
            resources.ApplyResources(this.pc_DeepScan, "pc_DeepScan");
            this.pc_DeepScan.Name = "pc_DeepScan";
            this.pc_DeepScan.ShowUserManagedText = false;
            this.pc_DeepScan.TemplateEditor = false;
            this.pc_DeepScan.WritePolicy = true;
            // 
            // wp9_ScanQuickScan
            // 
            resources.ApplyResources(this.wp9_ScanQuickScan, "wp9_ScanQuickScan");
            this.wp9_ScanQuickScan.Controls.Add(this.pc_QuickScan);
            this.wp9_ScanQuickScan.Name = "wp9_ScanQuickScan";
            // 
            // pc_QuickScan
            // 
            this.pc_QuickScan.ImageName = "ScanQuick16";
            this.pc_QuickScan.ImageNameSelected = "ScanQuick16s";
            resources.ApplyResources(this.pc_QuickScan, "pc_QuickScan");
            this.pc_QuickScan.Name = "pc_QuickScan";
            this.pc_QuickScan.ShowUserManagedText = false;
            this.pc_QuickScan.TemplateEditor = false;
            this.pc_QuickScan.WritePolicy = true;
            // 
            // wp10_ScanRemediation
            // 
            resources.ApplyResources(this.wp10_ScanRemediation, "wp10_ScanRemediation");
            this.wp10_ScanRemediation.Controls.Add(this.pc_Remediation);
            this.wp10_ScanRemediation.Name = "wp10_ScanRemediation";
            // 
            // pc_Remediation
            // 
            this.pc_Remediation.ImageName = "ScanRemediation16";
            this.pc_Remediation.ImageNameSelected = "ScanRemediation16s";
            resources.ApplyResources(this.pc_Remediation, "pc_Remediation");
            this.pc_Remediation.Name = "pc_Remediation";
            this.pc_Remediation.ShowUserManagedText = false;
            this.pc_Remediation.TemplateEditor = false;
            this.pc_Remediation.WritePolicy = true;
            // 
            // wp11_APKnownBadPrograms
            // 
            resources.ApplyResources(this.wp11_APKnownBadPrograms, "wp11_APKnownBadPrograms");
            this.wp11_APKnownBadPrograms.Controls.Add(this.pc_APKnownBadPrograms);
            this.wp11_APKnownBadPrograms.Name = "wp11_APKnownBadPrograms";
            // 
            // pc_APKnownBadPrograms
            // 
            this.pc_APKnownBadPrograms.ImageName = "PolicyAP16";
            this.pc_APKnownBadPrograms.ImageNameSelected = "PolicyAP16";
            resources.ApplyResources(this.pc_APKnownBadPrograms, "pc_APKnownBadPrograms");
            this.pc_APKnownBadPrograms.Name = "pc_APKnownBadPrograms";
            this.pc_APKnownBadPrograms.ShowUserManagedText = false;
            this.pc_APKnownBadPrograms.TemplateEditor = false;
            this.pc_APKnownBadPrograms.WritePolicy = true;
            // 
            // wp12_EmailAntiVirusProtection
            // 
            resources.ApplyResources(this.wp12_EmailAntiVirusProtection, "wp12_EmailAntiVirusProtection");
            this.wp12_EmailAntiVirusProtection.Controls.Add(this.pc_EPSettings1);
            this.wp12_EmailAntiVirusProtection.Name = "wp12_EmailAntiVirusProtection";
            // 
            // pc_EPSettings1
            // 
            this.pc_EPSettings1.ImageName = "PolicyEP16";
            this.pc_EPSettings1.ImageNameSelected = "PolicyEP16s";
            resources.ApplyResources(this.pc_EPSettings1, "pc_EPSettings1");
            this.pc_EPSettings1.Name = "pc_EPSettings1";
            this.pc_EPSettings1.ShowUserManagedText = false;
            this.pc_EPSettings1.TemplateEditor = false;
            this.pc_EPSettings1.WritePolicy = true;
            // 
            // wp13_AlwaysBlocked
            // 
            resources.ApplyResources(this.wp13_AlwaysBlocked, "wp13_AlwaysBlocked");
            this.wp13_AlwaysBlocked.Controls.Add(this.pc_Inclusions);
            this.wp13_AlwaysBlocked.Name = "wp13_AlwaysBlocked";
            // 
            // pc_Inclusions
            // 
            this.pc_Inclusions.ImageName = "AdminKnownGood16";
            this.pc_Inclusions.ImageNameSelected = "AdminKnownGood16s";
            resources.ApplyResources(this.pc_Inclusions, "pc_Inclusions");
            this.pc_Inclusions.Name = "pc_Inclusions";
            this.pc_Inclusions.ShowUserManagedText = false;
            this.pc_Inclusions.TemplateEditor = false;
            this.pc_Inclusions.WritePolicy = true;
            // 
            // wp14_AlwaysAllowed
            // 
            resources.ApplyResources(this.wp14_AlwaysAllowed, "wp14_AlwaysAllowed");
            this.wp14_AlwaysAllowed.Controls.Add(this.pc_Exclusions1);
            this.wp14_AlwaysAllowed.Name = "wp14_AlwaysAllowed";
            // 
            // pc_Exclusions1
            // 
            this.pc_Exclusions1.ImageName = "AdminKnownBad16";
            this.pc_Exclusions1.ImageNameSelected = "AdminKnownBad16s";
            resources.ApplyResources(this.pc_Exclusions1, "pc_Exclusions1");
            this.pc_Exclusions1.Name = "pc_Exclusions1";
            this.pc_Exclusions1.ShowUserManagedText = false;
            this.pc_Exclusions1.TemplateEditor = false;
            this.pc_Exclusions1.WritePolicy = true;
            // 
            // wp15_ScanResultAlerts
            // 
            resources.ApplyResources(this.wp15_ScanResultAlerts, "wp15_ScanResultAlerts");
            this.wp15_ScanResultAlerts.Controls.Add(this.pc_ScanResultAlerts);
            this.wp15_ScanResultAlerts.Name = "wp15_ScanResultAlerts";
            // 
            // pc_ScanResultAlerts
            // 
            this.pc_ScanResultAlerts.ImageName = "AlertsScanning16";
            this.pc_ScanResultAlerts.ImageNameSelected = "AlertsScanning16s";
            resources.ApplyResources(this.pc_ScanResultAlerts, "pc_ScanResultAlerts");
            this.pc_ScanResultAlerts.Name = "pc_ScanResultAlerts";
            this.pc_ScanResultAlerts.ShowUserManagedText = false;
            this.pc_ScanResultAlerts.TemplateEditor = false;
            this.pc_ScanResultAlerts.WritePolicy = true;
            // 
            // wp16_APAlerts
            // 
            resources.ApplyResources(this.wp16_APAlerts, "wp16_APAlerts");
            this.wp16_APAlerts.Controls.Add(this.pc_APAlerts1);
            this.wp16_APAlerts.Name = "wp16_APAlerts";
            // 
            // pc_APAlerts1
            // 
            this.pc_APAlerts1.ImageName = "AlertsAP16";
            this.pc_APAlerts1.ImageNameSelected = "AlertsAP16s";
            resources.ApplyResources(this.pc_APAlerts1, "pc_APAlerts1");
            this.pc_APAlerts1.Name = "pc_APAlerts1";
            this.pc_APAlerts1.ShowUserManagedText = false;
            this.pc_APAlerts1.TemplateEditor = false;
            this.pc_APAlerts1.WritePolicy = true;
            // 
            // wp17_EPAlerts
            // 
            resources.ApplyResources(this.wp17_EPAlerts, "wp17_EPAlerts");
            this.wp17_EPAlerts.Controls.Add(this.pc_EPAlerts1);
            this.wp17_EPAlerts.Name = "wp17_EPAlerts";
            // 
            // pc_EPAlerts1
            // 
            this.pc_EPAlerts1.ImageName = "AlertsEP16";
            this.pc_EPAlerts1.ImageNameSelected = "AlertsEP16s";
            resources.ApplyResources(this.pc_EPAlerts1, "pc_EPAlerts1");
            this.pc_EPAlerts1.Name = "pc_EPAlerts1";
            this.pc_EPAlerts1.ShowUserManagedText = false;
            this.pc_EPAlerts1.TemplateEditor = false;
            this.pc_EPAlerts1.WritePolicy = true;
            // 
            // wp18_AllowedThreats
            // 
            resources.ApplyResources(this.wp18_AllowedThreats, "wp18_AllowedThreats");
            this.wp18_AllowedThreats.Controls.Add(this.pc_AllowedThreats1);
            this.wp18_AllowedThreats.Name = "wp18_AllowedThreats";
            // 
            // pc_AllowedThreats1
            // 
            this.pc_AllowedThreats1.ImageName = "PolicyAllowedThreats16";
            this.pc_AllowedThreats1.ImageNameSelected = "PolicyAllowedThreats16s";
            resources.ApplyResources(this.pc_AllowedThreats1, "pc_AllowedThreats1");
            this.pc_AllowedThreats1.Name = "pc_AllowedThreats1";
            this.pc_AllowedThreats1.ShowUserManagedText = false;
            this.pc_AllowedThreats1.TemplateEditor = false;
            this.pc_AllowedThreats1.WritePolicy = true;
            // 
            // wp19_FirewallOverview
            // 
            resources.ApplyResources(this.wp19_FirewallOverview, "wp19_FirewallOverview");
            this.wp19_FirewallOverview.Controls.Add(this.pc_FirewallOverview);
            this.wp19_FirewallOverview.Name = "wp19_FirewallOverview";
            // 
            // pc_FirewallOverview
            // 
            this.pc_FirewallOverview.ImageName = "ScanSettings16";
            this.pc_FirewallOverview.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_FirewallOverview, "pc_FirewallOverview");
            this.pc_FirewallOverview.Name = "pc_FirewallOverview";
            this.pc_FirewallOverview.ShowUserManagedText = false;
            this.pc_FirewallOverview.TemplateEditor = false;
            this.pc_FirewallOverview.WritePolicy = true;
            // 
            // wp20_FirewallNetworkExceptions
            // 
            resources.ApplyResources(this.wp20_FirewallNetworkExceptions, "wp20_FirewallNetworkExceptions");
            this.wp20_FirewallNetworkExceptions.Controls.Add(this.pc_NetworkExceptionSettings);
            this.wp20_FirewallNetworkExceptions.Name = "wp20_FirewallNetworkExceptions";
            // 
            // pc_NetworkExceptionSettings
            // 
            this.pc_NetworkExceptionSettings.ImageName = "ScanSettings16";
            this.pc_NetworkExceptionSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_NetworkExceptionSettings, "pc_NetworkExceptionSettings");
            this.pc_NetworkExceptionSettings.Name = "pc_NetworkExceptionSettings";
            this.pc_NetworkExceptionSettings.ShowUserManagedText = false;
            this.pc_NetworkExceptionSettings.TemplateEditor = false;
            this.pc_NetworkExceptionSettings.WritePolicy = true;
            // 
            // wp21_FirewallWebFiltering
            // 
            resources.ApplyResources(this.wp21_FirewallWebFiltering, "wp21_FirewallWebFiltering");
            this.wp21_FirewallWebFiltering.Controls.Add(this.pc_WebFiltering);
            this.wp21_FirewallWebFiltering.Name = "wp21_FirewallWebFiltering";
            // 
            // pc_WebFiltering
            // 
            this.pc_WebFiltering.ImageName = "ScanSettings16";
            this.pc_WebFiltering.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_WebFiltering, "pc_WebFiltering");
            this.pc_WebFiltering.Name = "pc_WebFiltering";
            this.pc_WebFiltering.ShowUserManagedText = false;
            this.pc_WebFiltering.TemplateEditor = false;
            this.pc_WebFiltering.WritePolicy = true;
            // 
            // wp22_AllowedWebSites
            // 
            resources.ApplyResources(this.wp22_AllowedWebSites, "wp22_AllowedWebSites");
            this.wp22_AllowedWebSites.Controls.Add(this.pc_AllowedWebSites1);
            this.wp22_AllowedWebSites.Name = "wp22_AllowedWebSites";
            // 
            // pc_AllowedWebSites1
            // 
            this.pc_AllowedWebSites1.ImageName = "ScanSettings16";
            this.pc_AllowedWebSites1.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_AllowedWebSites1, "pc_AllowedWebSites1");
            this.pc_AllowedWebSites1.Name = "pc_AllowedWebSites1";
            this.pc_AllowedWebSites1.ShowUserManagedText = false;
            this.pc_AllowedWebSites1.TemplateEditor = false;
            this.pc_AllowedWebSites1.WritePolicy = true;
            // 
            // wp23_FirewallNetworkTrafficProtection
            // 
            resources.ApplyResources(this.wp23_FirewallNetworkTrafficProtection, "wp23_FirewallNetworkTrafficProtection");
            this.wp23_FirewallNetworkTrafficProtection.Controls.Add(this.pc_NetworkTrafficProtection);
            this.wp23_FirewallNetworkTrafficProtection.Name = "wp23_FirewallNetworkTrafficProtection";
            // 
            // pc_NetworkTrafficProtection
            // 
            this.pc_NetworkTrafficProtection.ImageName = "ScanSettings16";
            this.pc_NetworkTrafficProtection.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_NetworkTrafficProtection, "pc_NetworkTrafficProtection");
            this.pc_NetworkTrafficProtection.Name = "pc_NetworkTrafficProtection";
            this.pc_NetworkTrafficProtection.ShowUserManagedText = false;
            this.pc_NetworkTrafficProtection.TemplateEditor = false;
            this.pc_NetworkTrafficProtection.WritePolicy = true;
            // 
            // wp24_FirewallProcessProtection
            // 
            resources.ApplyResources(this.wp24_FirewallProcessProtection, "wp24_FirewallProcessProtection");
            this.wp24_FirewallProcessProtection.Controls.Add(this.pc_ProcessProtection);
            this.wp24_FirewallProcessProtection.Name = "wp24_FirewallProcessProtection";
            // 
            // pc_ProcessProtection
            // 
            this.pc_ProcessProtection.ImageName = "ScanSettings16";
            this.pc_ProcessProtection.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_ProcessProtection, "pc_ProcessProtection");
            this.pc_ProcessProtection.Name = "pc_ProcessProtection";
            this.pc_ProcessProtection.ShowUserManagedText = false;
            this.pc_ProcessProtection.TemplateEditor = false;
            this.pc_ProcessProtection.WritePolicy = true;
            // 
            // wp25_SiteServiceSettings
            // 
            resources.ApplyResources(this.wp25_SiteServiceSettings, "wp25_SiteServiceSettings");
            this.wp25_SiteServiceSettings.Controls.Add(this.pc_SiteServiceSettings);
            this.wp25_SiteServiceSettings.Name = "wp25_SiteServiceSettings";
            // 
            // pc_SiteServiceSettings
            // 
            this.pc_SiteServiceSettings.ImageName = "PolicySiteSettings16";
            this.pc_SiteServiceSettings.ImageNameSelected = "PolicySiteSettings16s";
            resources.ApplyResources(this.pc_SiteServiceSettings, "pc_SiteServiceSettings");
            this.pc_SiteServiceSettings.Name = "pc_SiteServiceSettings";
            this.pc_SiteServiceSettings.ShowUserManagedText = false;
            this.pc_SiteServiceSettings.TemplateEditor = false;
            this.pc_SiteServiceSettings.WritePolicy = true;
            // 
            // wp26_SiteServiceDeploymentScopes
            // 
            resources.ApplyResources(this.wp26_SiteServiceDeploymentScopes, "wp26_SiteServiceDeploymentScopes");
            this.wp26_SiteServiceDeploymentScopes.Controls.Add(this.pc_DeploymentScopes1);
            this.wp26_SiteServiceDeploymentScopes.Name = "wp26_SiteServiceDeploymentScopes";
            // 
            // pc_DeploymentScopes1
            // 
            this.pc_DeploymentScopes1.ImageName = "PolicySiteScopes16";
            this.pc_DeploymentScopes1.ImageNameSelected = "PolicySiteScopes16s";
            resources.ApplyResources(this.pc_DeploymentScopes1, "pc_DeploymentScopes1");
            this.pc_DeploymentScopes1.Name = "pc_DeploymentScopes1";
            this.pc_DeploymentScopes1.ShowUserManagedText = false;
            this.pc_DeploymentScopes1.TemplateEditor = false;
            this.pc_DeploymentScopes1.WritePolicy = true;
            // 
            // wp27_BasicFirewallSettings
            // 
            resources.ApplyResources(this.wp27_BasicFirewallSettings, "wp27_BasicFirewallSettings");
            this.wp27_BasicFirewallSettings.Controls.Add(this.pc_BasicFirewallSettings);
            this.wp27_BasicFirewallSettings.Name = "wp27_BasicFirewallSettings";
            // 
            // pc_BasicFirewallSettings
            // 
            this.pc_BasicFirewallSettings.ImageName = "BasicFirewallSettings16";
            this.pc_BasicFirewallSettings.ImageNameSelected = "BasicFirewallSettings16s";
            resources.ApplyResources(this.pc_BasicFirewallSettings, "pc_BasicFirewallSettings");
            this.pc_BasicFirewallSettings.Name = "pc_BasicFirewallSettings";
            this.pc_BasicFirewallSettings.ShowUserManagedText = false;
            this.pc_BasicFirewallSettings.TemplateEditor = false;
            this.pc_BasicFirewallSettings.WritePolicy = true;
            // 
            // wp28_ApplicationExceptions
            // 
            resources.ApplyResources(this.wp28_ApplicationExceptions, "wp28_ApplicationExceptions");
            this.wp28_ApplicationExceptions.Controls.Add(this.pc_ApplicationExceptionSettings);
            this.wp28_ApplicationExceptions.Name = "wp28_ApplicationExceptions";
            // 
            // pc_ApplicationExceptionSettings
            // 
            this.pc_ApplicationExceptionSettings.ImageName = "ScanSettings16";
            this.pc_ApplicationExceptionSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_ApplicationExceptionSettings, "pc_ApplicationExceptionSettings");
            this.pc_ApplicationExceptionSettings.Name = "pc_ApplicationExceptionSettings";
            this.pc_ApplicationExceptionSettings.ShowUserManagedText = false;
            this.pc_ApplicationExceptionSettings.TemplateEditor = false;
            this.pc_ApplicationExceptionSettings.WritePolicy = true;
            // 
            // wp30_ApplicationExceptions
            // 
            resources.ApplyResources(this.wp30_ApplicationExceptions, "wp30_ApplicationExceptions");
            this.wp30_ApplicationExceptions.Controls.Add(this.pc_AdvancedExceptionSettings);
            this.wp30_ApplicationExceptions.Name = "wp30_ApplicationExceptions";
            // 
            // pc_AdvancedExceptionSettings
            // 
            this.pc_AdvancedExceptionSettings.ImageName = "ScanSettings16";
            this.pc_AdvancedExceptionSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_AdvancedExceptionSettings, "pc_AdvancedExceptionSettings");
            this.pc_AdvancedExceptionSettings.Name = "pc_AdvancedExceptionSettings";
            this.pc_AdvancedExceptionSettings.ShowUserManagedText = false;
            this.pc_AdvancedExceptionSettings.TemplateEditor = false;
            this.pc_AdvancedExceptionSettings.WritePolicy = true;
            // 
            // wp32_TrustedZones
            // 
            resources.ApplyResources(this.wp32_TrustedZones, "wp32_TrustedZones");
            this.wp32_TrustedZones.Controls.Add(this.pc_TrustedZoneSettings);
            this.wp32_TrustedZones.Name = "wp32_TrustedZones";
            // 
            // pc_TrustedZoneSettings
            // 
            this.pc_TrustedZoneSettings.ImageName = "ScanSettings16";
            this.pc_TrustedZoneSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_TrustedZoneSettings, "pc_TrustedZoneSettings");
            this.pc_TrustedZoneSettings.Name = "pc_TrustedZoneSettings";
            this.pc_TrustedZoneSettings.ShowUserManagedText = false;
            this.pc_TrustedZoneSettings.TemplateEditor = false;
            this.pc_TrustedZoneSettings.WritePolicy = true;
            // 
            // wp31_AdvertisementBlocking
            // 
            resources.ApplyResources(this.wp31_AdvertisementBlocking, "wp31_AdvertisementBlocking");
            this.wp31_AdvertisementBlocking.Controls.Add(this.pc_AdvertisementBlocking);
            this.wp31_AdvertisementBlocking.Name = "wp31_AdvertisementBlocking";
            // 
            // pc_AdvertisementBlocking
            // 
            this.pc_AdvertisementBlocking.ImageName = "ScanSettings16";
            this.pc_AdvertisementBlocking.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_AdvertisementBlocking, "pc_AdvertisementBlocking");
            this.pc_AdvertisementBlocking.Name = "pc_AdvertisementBlocking";
            this.pc_AdvertisementBlocking.ShowUserManagedText = false;
            this.pc_AdvertisementBlocking.TemplateEditor = false;
            this.pc_AdvertisementBlocking.WritePolicy = true;
            // 
            // wp33_AdvancedFirewallProtection
            // 
            resources.ApplyResources(this.wp33_AdvancedFirewallProtection, "wp33_AdvancedFirewallProtection");
            this.wp33_AdvancedFirewallProtection.Controls.Add(this.pc_AdvancedFirewallSettings);
            this.wp33_AdvancedFirewallProtection.Name = "wp33_AdvancedFirewallProtection";
            // 
            // pc_AdvancedFirewallSettings
            // 
            this.pc_AdvancedFirewallSettings.ImageName = "ScanSettings16";
            this.pc_AdvancedFirewallSettings.ImageNameSelected = "ScanSettings16s";
            resources.ApplyResources(this.pc_AdvancedFirewallSettings, "pc_AdvancedFirewallSettings");
            this.pc_AdvancedFirewallSettings.Name = "pc_AdvancedFirewallSettings";
            this.pc_AdvancedFirewallSettings.ShowUserManagedText = false;
            this.pc_AdvancedFirewallSettings.TemplateEditor = false;
            this.pc_AdvancedFirewallSettings.WritePolicy = true;
            // 
            // wp34_UnknownPrograms
            // 
            resources.ApplyResources(this.wp34_UnknownPrograms, "wp34_UnknownPrograms");
            this.wp34_UnknownPrograms.Controls.Add(this.pc_APUnknownPrograms);
            this.wp34_UnknownPrograms.Name = "wp34_UnknownPrograms";
            // 
            // pc_APUnknownPrograms
            // 
            this.pc_APUnknownPrograms.ImageName = "PolicyAP16";
            this.pc_APUnknownPrograms.ImageNameSelected = "PolicyAP16";
            resources.ApplyResources(this.pc_APUnknownPrograms, "pc_APUnknownPrograms");
            this.pc_APUnknownPrograms.Name = "pc_APUnknownPrograms";
            this.pc_APUnknownPrograms.ShowUserManagedText = false;
            this.pc_APUnknownPrograms.TemplateEditor = false;
            this.pc_APUnknownPrograms.WritePolicy = true;
            // 
            // wp35_UserPrompts
            // 
            resources.ApplyResources(this.wp35_UserPrompts, "wp35_UserPrompts");
            this.wp35_UserPrompts.Controls.Add(this.PC_UserPrompts);
            this.wp35_UserPrompts.Name = "wp35_UserPrompts";
            // 
            // PC_UserPrompts
            // 
            this.PC_UserPrompts.ImageName = "AgentPrompts16";
            this.PC_UserPrompts.ImageNameSelected = "AgentPrompts16s";
            resources.ApplyResources(this.PC_UserPrompts, "PC_UserPrompts");
            this.PC_UserPrompts.Name = "PC_UserPrompts";
            this.PC_UserPrompts.ShowUserManagedText = false;
            this.PC_UserPrompts.TemplateEditor = false;
            this.PC_UserPrompts.WritePolicy = true;
            // 
            // PC_PolicyConfigurationWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PC_PolicyConfigurationWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.PC_PolicyConfigurationWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PC_PolicyConfigurationWizard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            this.wp1_UserInteraction.ResumeLayout(false);
            this.wp2_AgentActions.ResumeLayout(false);
            this.wp3_AgentUpdates.ResumeLayout(false);
            this.wp4_AgentCommunication.ResumeLayout(false);
            this.wp5_AgentProxy.ResumeLayout(false);
            this.wp6_AgentPowerManagement.ResumeLayout(false);
            this.wp7_ScanSettings.ResumeLayout(false);
            this.wp8_ScanDeepScan.ResumeLayout(false);
            this.wp9_ScanQuickScan.ResumeLayout(false);
            this.wp10_ScanRemediation.ResumeLayout(false);
            this.wp11_APKnownBadPrograms.ResumeLayout(false);
            this.wp12_EmailAntiVirusProtection.ResumeLayout(false);
            this.wp13_AlwaysBlocked.ResumeLayout(false);
            this.wp14_AlwaysAllowed.ResumeLayout(false);
            this.wp15_ScanResultAlerts.ResumeLayout(false);
            this.wp16_APAlerts.ResumeLayout(false);
            this.wp17_EPAlerts.ResumeLayout(false);
            this.wp18_AllowedThreats.ResumeLayout(false);
            this.wp19_FirewallOverview.ResumeLayout(false);
            this.wp20_FirewallNetworkExceptions.ResumeLayout(false);
            this.wp21_FirewallWebFiltering.ResumeLayout(false);
            this.wp22_AllowedWebSites.ResumeLayout(false);
            this.wp23_FirewallNetworkTrafficProtection.ResumeLayout(false);
            this.wp24_FirewallProcessProtection.ResumeLayout(false);
            this.wp25_SiteServiceSettings.ResumeLayout(false);
            this.wp26_SiteServiceDeploymentScopes.ResumeLayout(false);
            this.wp27_BasicFirewallSettings.ResumeLayout(false);
            this.wp28_ApplicationExceptions.ResumeLayout(false);
            this.wp30_ApplicationExceptions.ResumeLayout(false);
            this.wp32_TrustedZones.ResumeLayout(false);
            this.wp31_AdvertisementBlocking.ResumeLayout(false);
            this.wp33_AdvancedFirewallProtection.ResumeLayout(false);
            this.wp34_UnknownPrograms.ResumeLayout(false);
            this.wp35_UserPrompts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// This control holds each page twice, once in Controls for the policy walks and once in
        /// Pages for navigation. A new page must be added to both.
        /// </summary>
        private WizardControl wizardControl1;
        /// <summary>
        /// The welcome and completion pages are compared by reference in DisplayHelp and in both
        /// page-change handlers. Replacing either one means updating all three checks.
        /// </summary>
        private WelcomeWizardPage welcomeWizardPage1;
        private WizardPage wp1_UserInteraction;
        private CompletionWizardPage completionWizardPage1;
        private WizardPage wp2_AgentActions;
        private WizardPage wp3_AgentUpdates;
        private WizardPage wp4_AgentCommunication;
        private WizardPage wp5_AgentProxy;
        private WizardPage wp6_AgentPowerManagement;
        private WizardPage wp7_ScanSettings;
        private WizardPage wp8_ScanDeepScan;
        private WizardPage wp9_ScanQuickScan;
        private WizardPage wp10_ScanRemediation;
        private WizardPage wp11_APKnownBadPrograms;
        private WizardPage wp12_EmailAntiVirusProtection;
        private WizardPage wp13_AlwaysBlocked;
        private WizardPage wp14_AlwaysAllowed;
        private WizardPage wp15_ScanResultAlerts;
        private WizardPage wp16_APAlerts;
        /// <summary>
        /// Together with wp19, wp24 and wp25 below, this page marks a boundary of the
        /// standard-edition skip in SelectedPageChanging.
        /// </summary>
        private WizardPage wp18_AllowedThreats;
        private WizardPage wp19_FirewallOverview;
        private WizardPage wp20_FirewallNetworkExceptions;
        private WizardPage wp21_FirewallWebFiltering;
        private WizardPage wp22_AllowedWebSites;
        private WizardPage wp23_FirewallNetworkTrafficProtection;
        private WizardPage wp24_FirewallProcessProtection;
        private WizardPage wp25_SiteServiceSettings;
        private WizardPage wp26_SiteServiceDeploymentScopes;
        private Agent.PC_UserInteraction pc_UserInteraction;
        private Agent.PC_Updates pc_Updates1;
        private Agent.PC_Communications pc_Communications;
        private Agent.PC_ProxySettings pc_ProxySettings;
        private Agent.PC_PowerManagement pc_PowerManagement;
        private Scanning.PC_ScanSettings pc_ScanSettings;
        private Scanning.PC_DeepScan pc_DeepScan;
        private Scanning.PC_QuickScan pc_QuickScan;
        private Scanning.PC_Remediation pc_Remediation;
        private ActiveProtection.PC_APKnownBadPrograms pc_APKnownBadPrograms;
        private EmailProtection.PC_EPSettings pc_EPSettings1;
        private AdminKnown.PC_Inclusions pc_Inclusions;
        private AdminKnown.PC_Exclusions pc_Exclusions1;
        private Alerts.PC_ScanResultAlerts pc_ScanResultAlerts;
        private Alerts.PC_APAlerts pc_APAlerts1;
        private Alerts.PC_EPAlerts pc_EPAlerts1;
        private DevExpress.XtraWizard.WizardPage wp17_EPAlerts;
        private AllowedThreats.PC_AllowedThreats pc_AllowedThreats1;
        private Firewall.PC_FirewallOverview pc_FirewallOverview;
        private Firewall.WebFiltering.PC_WebFilteringSettings pc_WebFiltering;
        private Firewall.WebFiltering.PC_AllowedWebSites pc_AllowedWebSites1;
        private Firewall.AdvancedFirewall.PC_NetworkTrafficProtection pc_NetworkTrafficProtection;
        private Firewall.AdvancedFirewall.PC_ProcessProtection pc_ProcessProtection;
        private SiteService.PC_SiteServiceSettings pc_SiteServiceSettings;
        private SiteService.PC_DeploymentScopes pc_DeploymentScopes1;
        private Agent.PC_Actions pc_Actions1;
        /// <summary>
        /// This label is the welcome page's only child. It is not a policy control, so Load and
        /// FinishClick pass over it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private WizardPage wp27_BasicFirewallSettings;
        private Firewall.BasicFirewall.PC_BasicFirewallSettings pc_BasicFirewallSettings;
        private WizardPage wp28_ApplicationExceptions;
        private Firewall.BasicFirewall.PC_ApplicationExceptionSettings pc_ApplicationExceptionSettings;
        private Firewall.BasicFirewall.PC_NetworkExceptionSettings pc_NetworkExceptionSettings;
        private WizardPage wp30_ApplicationExceptions;
        private Firewall.BasicFirewall.PC_AdvancedExceptionSettings pc_AdvancedExceptionSettings;
        private WizardPage wp32_TrustedZones;
        private Firewall.BasicFirewall.PC_TrustedZoneSettings pc_TrustedZoneSettings;
        private WizardPage wp31_AdvertisementBlocking;
        private Firewall.WebFiltering.PC_AdvertisementBlocking pc_AdvertisementBlocking;
        private WizardPage wp33_AdvancedFirewallProtection;
        private Firewall.AdvancedFirewall.PC_AdvancedFirewallSettings pc_AdvancedFirewallSettings;
        /// <summary>
        /// Pages added later, such as this one and wp35, sit in the middle of the Pages order, so
        /// their number says nothing about where they appear in the wizard.
        /// </summary>
        private WizardPage wp34_UnknownPrograms;
        private ActiveProtection.PC_APUnknownPrograms pc_APUnknownPrograms;
        private WizardPage wp35_UserPrompts;
        private Agent.PC_UserPrompts PC_UserPrompts;

        #endregion

    }

}
