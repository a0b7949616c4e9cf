/*
 * Builds agent installer packages, keeps the site tree in step with connection and policy events
 * from site access layer clients, and starts the help, report viewer and post-install wizard. A
 * package is built in a fixed order. First a policy is chosen, then the agent SKU and language,
 * then the bytes are built and saved, and the folder used is stored per site in
 * ConsoleConfigCache. Event handlers may fire on other threads, so they hand their work to the
 * form's thread before touching tlSites. The nodes they update are looked up in _siteNodes by
 * SiteHost. _currentSALC and _currentPolicy are shared with the rest of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Xml;
using Enterprise.Logging;
using Enterprise.Console.ConsoleTab;
using Enterprise.Console.UI.Dialogs;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.Common.Cryptography;
using ActiveDirectoryAPI;
using Enterprise;
using System.ServiceProcess;
using DevExpress.XtraTreeList;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole : DevExpress.XtraEditors.XtraForm
    {
        #region Agent Package

        /// <summary>
        /// Method to create agent installer package.
        /// </summary>
        /// <param name="packageType">MSI or EXE.</param>
        private void CreateAgentInstallPackage(string packageType, bool isRoaming = false)
        {
            // Failures that escape the inner try, such as policy lookup, the selector or the SKU
            // dialog, are logged and reported as missing policy data. Errors while building or
            // saving the package are caught by the inner try instead.
            try
            {
                int installAgentType;
                string installAgentLanguageCode;
                bool installAgentIsBeta;
                string installSupportedOS;

                string installPolicyName = string.Empty;
                string installPolicyGuid = string.Empty;

                // When the site has exactly one policy, it is used without asking. Zero or several
                // policies open the selector. The single-policy path takes Name, while the
                // selector path takes DisplayName.
                List<PolicyXmlData> policies = _currentSALC.Policies.Values.ToList();
                if (policies.Count == 1)
                {
                    installPolicyName = policies[0].Name;
                    installPolicyGuid = policies[0].GUID;
                }
                else
                {
                    // The selector is limited to Windows policies and is disposed when the block
                    // ends.
                    using (PolicySelector p = new PolicySelector())
                    {
                        p.SiteAccessLayerClient = _currentSALC;
                        p.PolicyType = (int)PolicyTypeEnum.Windows;
                        // The roaming caption is formatted with the Roaming string where the plain
                        // caption uses the package type.
                        if (isRoaming)
                        {
                            p.DialogCaption = string.Format(StringResources.InstallerPackageCreateTitle, StringResources.Roaming);
                            p.LabelText = string.Format(StringResources.RoamingInstallerPolicySelectPrompt, _currentSALC.VssConfig.SiteName);
                            p.IsRoaming = true;
                        }
                        else
                        {
                            p.DialogCaption = string.Format(StringResources.InstallerPackageCreateTitle, packageType);
                            p.LabelText = string.Format(StringResources.InstallerPolicySelectPrompt, _currentSALC.VssConfig.SiteName, packageType);
                        }

                        // Cancelling the selector ends the operation before anything is built or
                        // written.
                        if (DialogResult.OK != p.ShowDialog(this))
                        {
                            return;
                        }

                        installPolicyName = p.SelectedPolicy.DisplayName;
                        installPolicyGuid = p.SelectedPolicy.GUID;
                    }
                }

                // The full policy is reloaded by GUID and used both for the SKU choice and by the
                // installer builders.
                PolicyXmlData policydata = _currentSALC.GetPolicyByGuid(installPolicyGuid);
                // The flag that asks for a target OS is true for any type other than "EXE". For
                // "EXE" it follows isRoaming, so MSI gives true, plain EXE gives false and roaming
                // EXE gives true. A false return means the user cancelled.
                if (!ShowGetAgentSku(this, _currentSALC, policydata, packageType != "EXE" ? true : isRoaming, out installAgentType, out installAgentLanguageCode, out installAgentIsBeta, out installSupportedOS))
                {
                    return;
                }

                // For example, "MSI" with policy "Default" gives "MSI-Default", which is stored as
                // the package's name-or-IP field.
                string installAgentNameOrIP = string.Format("{0}-{1}", packageType, installPolicyName);

                try
                {
                    // This record describes the package. It is created with a UTC timestamp and
                    // marked as a manual push.
                    var agentPackage = new AgentDeployStatusDAO
                                           {
                                               AGENTNAMEORIP = installAgentNameOrIP,
                                               CREATEDAT = DateTime.UtcNow,
                                               LASTDEPLOYSTATUSID = 14,
                                               MANUALPUSH = true,
                                               POLICYNAME = installPolicyName,
                                               POLICYGUID = installPolicyGuid,
                                               AGENTSKU = installAgentType,
                                               AGENTLANGUAGE = installAgentLanguageCode,
                                               ISBETA = installAgentIsBeta,
                                               TargetOS = installSupportedOS
                                           };

                    // Only "MSI" and "EXE" fill this array. Any other packageType leaves it empty.
                    var installPackage = new byte[] { };
                    switch (packageType)
                    {
                        case "MSI":
                            installPackage = _currentSALC.CreateStandAloneMsiInstaller(agentPackage, policydata);
                            break;
                        case "EXE":
                            if (isRoaming)
                            {
                                // The roaming prompt must be accepted, and cancelling returns
                                // without building. On OK the expiry flag is copied. The install
                                // limit is cast to int and copied only when its box is checked.
                                using (
                                    RoamingInstallerExpirePrompt roamingInstallerExpireDialog =
                                        new RoamingInstallerExpirePrompt())
                                {
                                    if (roamingInstallerExpireDialog.ShowDialog(this) == DialogResult.OK)
                                    {
                                        agentPackage.SETEXPIRE = roamingInstallerExpireDialog.GetExpireCheckState;
                                        if (roamingInstallerExpireDialog.GetMaxInstallCheckState)
                                            agentPackage.MaxInstallsAllowed = (int)roamingInstallerExpireDialog.CurNumInstalls;
                                    }
                                    else
                                        return;
                                }
                                Cursor.Current = Cursors.WaitCursor;
                                agentPackage.ISROAMING = true;
                                agentPackage.INSTALLERGUID = Hashing.NewGuid;
                                agentPackage.CreatedBy = Environment.UserDomainName + "\\" + Environment.UserName;
                                // For policy "Sales" and language "EN" this gives
                                // "AgentInstaller-Sales-EN.msi". This name goes to the builder and
                                // is separate from the file name offered in the save dialog.
                                string roamInstallerName = string.Format("AgentInstaller-{0}-{1}.msi", policydata.DisplayName, installAgentLanguageCode);
                                installPackage = _currentSALC.CreateRoamingInstaller(
                                    agentPackage,
                                    policydata,
                                    roamInstallerName);
                                Cursor.Current = Cursors.Default;
                            }
                            else
                                installPackage = _currentSALC.CreateExeInstaller(agentPackage, policydata);
                            break;
                    }

                    // The save folder is remembered per site GUID. A site seen for the first time
                    // defaults to the Desktop, and its new entry is persisted only when a save
                    // succeeds.
                    var siteSavePaths = ConsoleConfigCache.Instance.Config.InstallPackageSavePaths;
                    var ssp = siteSavePaths.Where(p => p.VSSSiteGuid == policydata.SiteGUID).FirstOrDefault();

                    if (ssp == null)
                    {
                        ssp = new VSSInstallPackageSavePath
                                  {
                                      VSSSiteGuid = policydata.SiteGUID,
                                      InstallPackageSavePath =
                                          Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                                  };
                        ConsoleConfigCache.Instance.Config.InstallPackageSavePaths.Add(ssp);
                    }

                    using (SaveFileDialog sfd = new SaveFileDialog())
                    {
                        // The language is placeholder {2} and is placed before the extension, so
                        // "Sales", "MSI" and "EN" give "AgentInstaller-Sales-EN.MSI" with the
                        // filter "MSI|*.MSI".
                        sfd.FileName = string.Format("AgentInstaller-{0}-{2}.{1}", policydata.DisplayName, packageType, installAgentLanguageCode);
                        sfd.Filter = string.Format("{0}|*.{0}", packageType);
                        // The default extension is taken from the proposed file name, so it
                        // matches the package type.
                        sfd.DefaultExt = Path.GetExtension(sfd.FileName);
                        sfd.InitialDirectory = ssp.InstallPackageSavePath;
                        sfd.OverwritePrompt = true;

                        // Cancelling the save dialog discards the built package and leaves the
                        // config unsaved.
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            // write to file
                            File.WriteAllBytes(sfd.FileName, installPackage);
                            // The chosen folder becomes the starting folder for this site next
                            // time, and the config is saved to keep it.
                            ssp.InstallPackageSavePath = Path.GetDirectoryName(sfd.FileName);
                            ConsoleConfigCache.Save();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This covers database, builder and file-write errors. The user sees the
                    // exception message under a localized title.
                    Logger.Instance.Error(ex, "Failed to get agent installer package from database.");

                    XtraMessageBox.Show(
                        string.Format(StringResources.FailedToGetAgentInstallerPackageFromDBMessage, Environment.NewLine, ex.GetExMessage()),
                        StringResources.ErrorTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to create installer package. Policy data could not be loaded.");

                XtraMessageBox.Show(
                    string.Format(StringResources.InstallerFailed_NoPolicyData, Environment.NewLine, ex.GetExMessage()),
                    StringResources.ErrorTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
        }
        
        /// <summary>
        /// Method to get the agent type and language for an agent installer package.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="_currentSALC">Site Access Layer client.</param>
        /// <param name="policydata">Policy data.</param>
        /// <param name="installAgentType">The type of agent system SKU.</param>
        /// <param name="installAgentLanguageCode">The language of the agent.</param>
        /// <param name="installAgentIsBeta">Whether agent alpha or beta agent is used.</param>
        /// <param name="installSupportedOS">The Supported OS</param>
        public static bool ShowGetAgentSku(IWin32Window owner, SiteAccessLayerClient _currentSALC, PolicyXmlData policydata, bool askWhichOSTargeted, out int installAgentType, out string installAgentLanguageCode, out bool installAgentIsBeta, out string installSupportedOS)
        {   
            // The supported OS is set first so that this out value is assigned on every path.
            // GetNumberOfActiveAgents assigns the other three.
            installSupportedOS = string.Empty;
            // Only more than one active agent opens the chooser. With zero or one, the policy's
            // own agent settings replace the values GetNumberOfActiveAgents returned.
            if (_currentSALC.GetNumberOfActiveAgents(out installAgentType, out installAgentLanguageCode, out installAgentIsBeta) > 1)
            {
                using (ChooseAgentType t = new ChooseAgentType(_currentSALC, askWhichOSTargeted))
                {
                    // Default to the site product.
                    int productSKU = (int)_currentSALC.VssLicense.SiteProductCode;
                    // Default to host language.
                    string languageCode = Enterprise.Arsenal.Utility.GetCultureCodeFromRegistry().Substring(0, 2).ToUpper();

                    // If this policy is a previously downloaded policy, then it may have its own bias.
                    if (policydata.AgentSettings.AgentType > 0)
                    {
                        // A policy's agent type overrides the site product only when it is greater
                        // than zero.
                        productSKU = policydata.AgentSettings.AgentType;
                    }

                    // A non-empty language code on the policy overrides the host language taken
                    // from the registry. For "en-US" the host default is "EN".
                    if (policydata.AgentSettings.LanguageCode != "")
                    {
                        languageCode = policydata.AgentSettings.LanguageCode;
                    }

                    t.AgentProductSKU = productSKU;
                    t.AgentLanguagecode = languageCode;

                    // On cancel the method returns false, and the out values keep what
                    // GetNumberOfActiveAgents set.
                    if (DialogResult.OK != t.ShowDialog(owner))
                    {
                        return false;
                    }

                    // The beta flag is not read from the chooser, so it keeps the value
                    // GetNumberOfActiveAgents returned.
                    installAgentType = t.AgentProductSKU;
                    installAgentLanguageCode = t.AgentLanguagecode;
                    installSupportedOS = t.AgentSupportedOS;
                    return true;
                }
            }
            else
            {
                // With zero or one active agent, type, language and beta all come from the policy
                // and no dialog is shown.
                installAgentType = policydata.AgentSettings.AgentType;
                installAgentLanguageCode = policydata.AgentSettings.LanguageCode;
                installAgentIsBeta = policydata.AgentSettings.UseBetaAgentsWhenAvailable;
                installSupportedOS = string.Empty;
                return true;
            }
        }

        private void mnuAgentDeployStopAutoDeploy_ItemClick(object sender, ItemClickEventArgs e)
        {
            Logger.Instance.Verbose(@"Stopping automatic agent installation.");

            // Auto deploy is stopped on the current site, and a notification confirms it to the
            // user.
            _currentSALC.AutoDeployQueuer_StopNow();

            NotificationControl notify = new NotificationControl();
            notify.NotifyImage = SystemIcons.Information.ToBitmap();
            notify.Show(this, StringResources.AlertTitle, StringResources.VSSAutoAgentInstallStopNotificationMessage, false);
        }
        #endregion Agent Package
        
        private void popSiteConfigurationWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            RunPostInstallWizard(false);
        }

        /// <summary>
        /// With navigateToResults true, the current site's Windows group is focused before the
        /// wizard. OK then either shows the unprotected-computers tab and starts a search, or
        /// refreshes the result tab. Cancel closes the whole console. With false, the wizard is
        /// shown and its result is ignored.
        /// </summary>
        private void RunPostInstallWizard(bool navigateToResults)
        {
            if (navigateToResults)
            {
                // The current site must already be in _siteNodes with a Windows group node, or the
                // indexer throws.
                tlSites.FocusedNode = _siteNodes[_currentSALC.SiteHost].GroupNodes[PolicyTypeEnum.Windows];

                using (UI.VssConfiguration.VC_PostInstallWizard caw = new UI.VssConfiguration.VC_PostInstallWizard())
                {
                    caw.SALC = _currentSALC;
                    if (DialogResult.OK == caw.ShowDialog())   // Display Advanced Configuration Wizard to configure ZENVIVIO System Server.
                    {
                        if (_currentSALC.VssConfig.EnableEndpointDiscovery)
                        {
                            tabUnprotectedComputers.PageVisible = true;

                            // The tab is selected through Invoke so the change runs on the form's
                            // thread.
                            System.Action showUnprotectEndpoints = () => { resultTabs.SelectedTabPage = tabUnprotectedComputers; };
                            this.Invoke(showUnprotectEndpoints);

                            _currentSALC.SearchForUnprotectedComputers();
                        }
                        else
                        {
                            UpdateResultTab();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            else
            {
                using (UI.VssConfiguration.VC_PostInstallWizard caw = new UI.VssConfiguration.VC_PostInstallWizard())
                {
                    caw.SALC = _currentSALC;
                    caw.ShowDialog();
                }
            }
        }

        /// <summary>
        /// This parameterless overload is the handler removed from TimeToRunPostInstallWizard in
        /// OnTimeToRunPostInstallWizard. It always navigates to the results.
        /// </summary>
        private void RunPostInstallWizard()
        {
            RunPostInstallWizard(true);
        }

        private void tlSites_DoubleClick(object sender, EventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                SiteAccessLayerClient currentSite;
                // Level 0 nodes hold a SiteAccessLayerClient tag and level 2 nodes hold a
                // PolicyXmlData tag. Level 1 group nodes do nothing on double-click.
                if (tlSites.FocusedNode.Level == 0)
                {
                    currentSite = ((SiteAccessLayerClient)tlSites.FocusedNode.Tag);

                    // Site properties open only for a connected site with at least read-only
                    // config access.
                    if ((currentSite.IsConnectedToVSS && currentSite.VssConfigAccess >= AccessLevelEnum.ReadOnly))
                    {
                        ShowSiteProperties();
                    }
                }
                else if (tlSites.FocusedNode.Level == 2)
                {
                    // The double-clicked policy becomes the current policy before its properties
                    // are shown.
                    _currentPolicy = (PolicyXmlData)tlSites.FocusedNode.Tag;
                    ShowPolicyProperties();
                }
            }
        }

        private void EnterpriseConsole_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F1)
            {
                // The general interface topic is used when no site is selected, when no tab is
                // selected, or when the tab's first control does not provide its own topic.
                if (_currentSALC == null)
                {
                    HelpManager.ShowHelp(this, HelpTopicEnum.HELP_INTERFACE);
                    return;                    
                }

                if (resultTabs.SelectedTabPage == null)
                {
                    HelpManager.ShowHelp(this, HelpTopicEnum.HELP_INTERFACE);
                    return;
                }
                var iResultTab = resultTabs.SelectedTabPage.Controls[0] as IConsoleTabPage;

                if (iResultTab != null)
                {
                    HelpManager.ShowHelp(this, iResultTab.HelpTopic);
                }
                else
                {
                    HelpManager.ShowHelp(this, HelpTopicEnum.HELP_INTERFACE);
                }
            }
        }

        private void mnuFileReportViewer_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchReportViewer();
        }

        private void LaunchReportViewer()
        {
            using (new WaitCursorChanger(this))
            {
                // The report viewer is expected in the product install folder. When a site is
                // current, its host is passed as the command-line argument.
                string reportViewerPath = Path.Combine(Arsenal.Utility.GetInstallPath(), "EnterpriseReportViewer.exe");

                if (File.Exists(reportViewerPath))
                {
                    if (_currentSALC != null)
                    {
                        try
                        {
                            Process.Start(reportViewerPath, _currentSALC.SiteHost);
                        }
                        catch (Exception ex)
                        {
                            // If starting with the site argument throws, the viewer is started
                            // again without an argument.
                            Logger.Instance.Error(ex, @"Failed to call report viewer with selected site. Calling without site specified.");
                            Process.Start(reportViewerPath);
                        }
                    }
                    else
                    {
                        Process.Start(reportViewerPath);
                    }
                }
                else
                {
                    // A missing executable is reported with its full path, and nothing is started.
                    XtraMessageBox.Show(this, string.Format(StringResources.UnableToFindFileMessage, reportViewerPath), StringResources.FileMissingErrorTitle);
                }
            }
        }

        private void UpdateSiteStatuses(object sender, ConnectionStateChangedEventArgs e)
        {
            try
            {
                // Connection events can arrive off the UI thread. BeginInvoke queues
                // UpdateSiteStatus on the form's thread without waiting, and the handle check
                // avoids posting to a form whose window doesn't exist yet.
                if (this.IsHandleCreated)
                {
                    object[] parms = { sender, e };
                    BeginInvoke(new UpdateSiteStatusDelegate(UpdateSiteStatus), parms);
                }
            }
            catch
            {
                // Console opened then closed before this callback created.
            }
        }

        public void UpdateSiteName(SiteAccessLayerClient salc)
        {
            // Any exception is logged and the remaining steps are skipped. This includes a site
            // host with no matching connection entry in the config.
            try
            {
                TreeListNode siteNode = _siteNodes[salc.SiteHost].SiteNode;
                siteNode.SetValue(0, GetSiteDisplayName(salc));
                var site = ConsoleConfigCache.Instance.Config.SiteConnections.Where(s => s.SiteHost == salc.SiteHost).FirstOrDefault();
                // The site's current name is stored in the config's connection entry, and the
                // config is saved a few steps later.
                site.LastKnownSiteName = salc.SiteName;
                ShowConsoleTabPages(true);

                ConsoleConfigCache.Save();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to update site name.");
            }
        }
        public void UpdateSiteStatus(object sender, ConnectionStateChangedEventArgs e)
        {
            bool restartService = false;
            TreeListNode siteNode = null;
            SiteSubTreeNodes siteSubTree = null;
            // The sender's tree node is looked up with TryGetValue, so a site missing from
            // _siteNodes leaves siteNode null and skips the node updates below.
            if (_siteNodes.TryGetValue(((SiteAccessLayerClient)sender).SiteHost, out siteSubTree))
            {
                siteNode = siteSubTree.SiteNode;
            }

            // The client is fetched from the cache by the event's site host. If none is cached,
            // nothing is updated, not even the controls.
            SiteAccessLayerClient salc = SiteAccessLayerClientCache.GetSALC(e.SiteHost);
            if (salc == null)
            {
                return;
            }

            bool isPostInstallNeeded = false;
            // True either for an upgraded install that needs no further upgrade, or for a clean
            // install whose post-install wizard has already run.
            if ((!Arsenal.SiteUpgrade.SiteUpgradeHelper.IsItCleanInstall && !Arsenal.SiteUpgrade.SiteUpgradeHelper.IsSiteUpgradeRequired())
                || (Arsenal.SiteUpgrade.SiteUpgradeHelper.IsItCleanInstall && Arsenal.Utility.HasRunPostInstallWizard()))
            {
                isPostInstallNeeded = true;
            }

            // If we want to provide a way to regain connect sans the post install wizard.
            if (isPostInstallNeeded && e.ConnectionState == SiteConnectionStateEnum.ServiceNotRunning && e.OldConnectionState == SiteConnectionStateEnum.Disconnected &&
                !salc.HasConnected)
            {
                salc.HasConnected = true;

                var result = XtraMessageBox.Show(string.Format(StringResources.ReStartVSSPrompt, salc.SiteName),
                                         StringResources.ReStartVSSTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    this.StartVssService(e.SiteHost);
                    // Choosing Yes starts the service, and restartService then keeps this site's
                    // child nodes from being cleared below.
                    restartService = true;
                }
            }


            // This runs only on the change into Connected. Policies are loaded, tabs are shown and
            // the result tab is refreshed. The wizard trigger applies only to the local site, and
            // the license check runs last.
            if (e.ConnectionState == SiteConnectionStateEnum.Connected && e.OldConnectionState != SiteConnectionStateEnum.Connected)
            {
                try
                {
                    salc.HasConnected = true;
                    PopulatePolicies(salc);
                    ShowConsoleTabPages(true);
                    UpdateResultTab(null, this.resultTabs.SelectedTabPage);

                    // Only trigger post-install wizard for the local site
                    if (salc.IsLocalVSS())
                        OnTimeToRunPostInstallWizard();

                    ShowExceededLicenseNagScreenIfNeeded(salc);
                }
                catch (Exception ex)
                {
                    // These errors are logged at debug level only, and the status update
                    // continues.
                    Logger.Instance.Debug("Failed to update site status."+ex.ToString());
                }
            }
            else if (siteNode != null && !restartService)
            {
                siteNode.Nodes.Clear();
            }

            if (siteNode != null)
            {
                // The label is rebuilt from the state description. The site node is focused only
                // when nothing else has focus.
                siteNode.SetValue(0, GetSiteDisplayName(salc));
                if (tlSites.FocusedNode == null)
                {
                    tlSites.FocusedNode = siteNode;
                }
            }

            // This runs for every event that found a cached client.
            EnableControls();
        }

        private static void ShowExceededLicenseNagScreenIfNeeded(SiteAccessLayerClient salc)
        {
            // For example, 12 active agents and 10 licensed seats give 2, which shows the plural
            // message with 2. A result of zero or less shows nothing.
            var agentCount = salc.GetActiveAgentsCount();
            var missingLicenseCount = agentCount - salc.VssLicense.NumberOfLicensedSeats;
            if (missingLicenseCount > 0)
            {
                Logger.Instance.Trace(@"The number of protected agents exceeds the number of licensed seats. Protected: {0}, licensed: {1}", agentCount, salc.VssLicense.NumberOfLicensedSeats);
                
                using (var dialog = new AgentAlertDialog(StringResources.AgentAlert_ExceededLicense_Title, GetMessageForExceededLicense(missingLicenseCount), AlertTypeEnum.ExceedingLicense))
                {
                    dialog.ShowDialog();
                }
            }
        }

        private static string GetMessageForExceededLicense(int numberOfAgents)
        {
            // Since this is only called with a positive count, the singular message is used for
            // exactly one agent.
            string threatMsg = numberOfAgents > 1 ? StringResources.AgentAlert_ExceededLicense_Startup_Plural : StringResources.AgentAlert_ExceededLicense_Startup_Singular;
            return string.Format(StringResources.AgentAlert_ExceededLicense, string.Format(threatMsg, numberOfAgents));
        }

        /// <summary>
        /// Method to raise the TimeToRunPostInstallWizard event if called on the main loop.
        /// </summary>
        private void OnTimeToRunPostInstallWizard()
        {
            // The event fires only when the utility says the wizard should run and a handler is
            // attached. An exception from the handler is logged and not rethrown.
            if ((Enterprise.Arsenal.Utility.ShouldRunPostInstallWizard()) &&
                (this.TimeToRunPostInstallWizard != null))
            {
                try
                {
                    this.TimeToRunPostInstallWizard();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, @"The post-install wizard had an error.");
                }
                finally
                {
                    // The finally block runs whether or not the handler threw. It detaches the
                    // RunPostInstallWizard handler so later connections don't run it again through
                    // this event.
                    this.TimeToRunPostInstallWizard -= new TimeToRunPostInstallWizardEventHandler(RunPostInstallWizard);
                    //unsubscribe event.
                }//finally block
            }
            
            return;
        }

        private void UpdateVssConfigs(object sender, EventArgs e)
        {
            try
            {
                // The sender is passed to UpdateSiteName, so it must be a SiteAccessLayerClient.
                // Late callbacks after the form closes are swallowed.
                if (this.IsHandleCreated)
                {
                    object[] parms = { sender };
                    BeginInvoke(new UpdateSiteNameDelegate(UpdateSiteName), parms);
                }
            }
            catch
            {
                // Console opened then closed before this callback created.
            }
        }

        private void UpdatePolicies(object sender, PolicyChangedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                object[] parms = { sender, e };
                // Invoke blocks the raising thread until the tree is updated, unlike the
                // BeginInvoke calls in the other handlers.
                Invoke(new UpdatePolicyDelegate(UpdatePolicy), parms);
            }
        }

        private void UpdatePolicy(object sender, PolicyChangedEventArgs e)
        {
            SiteAccessLayerClient salc = (SiteAccessLayerClient)sender;
            string policyGuid = e.PolicyGuid;

            // Search
            SiteSubTreeNodes siteSubTree = _siteNodes[salc.SiteHost];
            TreeListNode siteNode = siteSubTree.SiteNode;

            TreeListNode policyNode = null;
            // Every group under the site is searched for a node whose policy GUID matches. Each
            // child of a group must carry a PolicyXmlData tag for the cast.
            foreach (TreeListNode groupNode in siteNode.Nodes)
            {
                policyNode = groupNode.Nodes.OfType<TreeListNode>().Where(n => ((PolicyXmlData)n.Tag).GUID == policyGuid).FirstOrDefault();
                if (policyNode != null)
                {
                    break;
                }
            }


            // Add/Update
            if (salc.Policies.ContainsKey(policyGuid))
            {
                PolicyXmlData policy = salc.Policies[policyGuid];

                bool noNodeExists = (policyNode == null);
                // A node whose shown text differs from policy.ToString() counts as renamed, and
                // its whole group is rebuilt.
                bool nameHasChanged = (policyNode != null) && (policyNode.GetValue(0).ToString() != policy.ToString());

                if (noNodeExists || nameHasChanged)
                {
                    AddPolicyToSiteTree(salc, siteSubTree, policy);
                }
                else
                {
                    // When the text is unchanged, only the tag is replaced so the node holds the
                    // newest policy object.
                    policyNode.Tag = policy;
                }

                if (this._currentPolicy != null && this._currentPolicy.GUID == policy.GUID)
                {
                    // The current policy reference is kept on the fresh object so later property
                    // views don't show stale data.
                    this._currentPolicy = policy;
                }

            }
            else if (policyNode != null)  // Delete..no such entry in a policy collection of a specific site. 
            {
                // A GUID no longer in the site's policies means the policy was deleted, so its
                // node is removed.
                policyNode.ParentNode.Nodes.Remove(policyNode);
            }
        }

        private void AddPolicyToSiteTree(SiteAccessLayerClient salc, SiteSubTreeNodes siteSubTree, PolicyXmlData ph)
        {
            try
            {
                // The focus handler is detached while the group is cleared and refilled, so the
                // rebuild doesn't trigger selection logic. The finally block reattaches it.
                tlSites.FocusedNodeChanged -= new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(tlSites_FocusedNodeChanged);
                string focusedPolicyNodeGUID = string.Empty;

                if (tlSites.FocusedNode != null && tlSites.FocusedNode.Level == 2)
                {
                    PolicyXmlData selectedPolicy = tlSites.FocusedNode.Tag as PolicyXmlData;
                    // Focus is remembered only when the focused policy is in the same group, which
                    // means the same type and site as the changed policy.
                    focusedPolicyNodeGUID = (selectedPolicy.PolicyType == ph.PolicyType && selectedPolicy.SiteGUID == ph.SiteGUID) ? selectedPolicy.GUID : string.Empty;
                }

                tlSites.SuspendLayout();
                var policyType = (PolicyTypeEnum)(ph.PolicyType);

                //Find the site
                var site = ConsoleConfigCache.Instance.Config.SiteConnections.Where(c => c.SiteHost == salc.SiteHost).FirstOrDefault();

                // The whole group is rebuilt from the client's current policies rather than
                // patched node by node.
                siteSubTree.GroupNodes[policyType].Nodes.Clear(); //Clear off the policy nodes of the group

                this.PopulateGroupOfPolicies(salc, (PolicyTypeEnum)ph.PolicyType, siteSubTree.GroupNodes[policyType]);
                if (!string.IsNullOrEmpty(focusedPolicyNodeGUID))
                {
                    // First throws if the remembered policy is gone. That exception is caught and
                    // logged, and focus is not restored.
                    tlSites.FocusedNode = siteSubTree.GroupNodes[policyType].Nodes.OfType<TreeListNode>().Where(n => ((PolicyXmlData)n.Tag).GUID == focusedPolicyNodeGUID).First();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to add policy to site tree");
            }
            finally
            {
                tlSites.ResumeLayout();
                tlSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(tlSites_FocusedNodeChanged);
            }
        }

        private string GetSiteDisplayName(SiteAccessLayerClient salc)
        {
            // The connection state's enum description is the format string, and the site name is
            // put into its {0} placeholder.
            return string.Format(Arsenal.Utility.GetEnumDescription(salc.ConnectionState), salc.SiteName);
        }

        private void btnReportViewer_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchReportViewer();
        }

        private void btnPolicyProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A wait cursor is shown while the policy properties open.
            using (new ZENVIVIO.Business.CommonUI.Tools.WaitCursorChanger(this))
            {
                ShowPolicyProperties();
            }
        }

        private void btnAddPolicy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The new policy is added to the site that owns the focused node.
            AddPolicyToFocusedSite();
        }
    }
}
