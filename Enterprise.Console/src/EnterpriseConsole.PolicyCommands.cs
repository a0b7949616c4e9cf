/*
 * Handles the policy and agent-deployment menu commands for the selected site client
 * (_currentSALC) and the selected policy (_currentPolicy). Deleting a policy first refuses default
 * policies and policies still assigned to protected computers. When auto policy assignment targets
 * the policy, the deletion repoints that category to its default policy and saves the site config.
 * Export writes the policy, plus every firewall template whose AssignedPolicies lists its GUID, to
 * one XML file. Import reverses this: the policy and each template get fresh GUIDs, non-clashing
 * copy names and cleared default flags, and the policy is saved before the templates. The
 * deployment handlers open credential or install dialogs, queue automatic deployment, or build
 * installer packages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.UI;
using Enterprise.Console.UI.AgentInstallation;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;
using System.Linq;

namespace Enterprise.Console
{
    public partial class EnterpriseConsole
        : XtraForm
    {
        #region Policy Menu Events

        /// <summary>
        /// The checks run in a fixed order. A policy flagged as the Windows, Mac or Android default
        /// is refused. A policy assigned to any protected computer is refused. A policy that auto
        /// assignment currently targets is replaced by its category default after an OK/Cancel
        /// prompt. Any other policy is deleted after a Yes/No prompt. Exceptions from the lookups,
        /// the deletion or the config save are shown and logged, so the console stays open.
        /// </summary>
        private void popPolicyDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (this._currentPolicy.IsDefault || this._currentPolicy.IsMacDefault || this._currentPolicy.IsAndroidDefault)
                {
                    XtraMessageBox.Show(StringResources.CanNotDeleteDefaultPolicyMessage, StringResources.DeletePolicyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Instance.Verbose(string.Format("Default policy can't be deleted.", this._currentPolicy.DisplayName));
                    return;
                }

                // Each protected-computer entry's POLICYGUID is compared with the selected
                // policy's GUID, so a single matching agent is enough to block the deletion.
                var allAgents = this._currentSALC.ProtectedComputers;
                if (allAgents.Where(a => a.Value.POLICYGUID == this._currentPolicy.GUID).Count() > 0)
                {
                    XtraMessageBox.Show(StringResources.CanNotDeletePolicyWithAgentsMessage, StringResources.DeletePolicyTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Instance.Verbose(string.Format("Policy {0} could not be deleted. Policies with associated agents can't be deleted.", this._currentPolicy.DisplayName));
                    return;
                }

                // A null result means auto assignment is disabled or the policy is not the target
                // of any category, and control falls through to the plain Yes/No prompt.
                var autoPolicyAssignmentConfiguration = this._currentSALC.VssConfig.AutoPolicyAssignment;
                var defaultAutoAssignmentPolicy = this.GetDefaultAssignmentPolicyForDeletingOne(this._currentSALC.Policies, this._currentPolicy.GUID, autoPolicyAssignmentConfiguration);
                if (defaultAutoAssignmentPolicy != null)
                {
                    // The prompt names the category by the last space-separated word of the
                    // replacement's display name, lower-cased; for example, a name such as
                    // "Default Laptops" yields "laptops".
                    var text = defaultAutoAssignmentPolicy.DisplayName.Split(' ').Last().ToLower();
                    if (DialogResult.OK == XtraMessageBox.Show(string.Format(StringResources.DeleteAutoAssignedPolicyPrompt, text, defaultAutoAssignmentPolicy.DisplayName),
                       StringResources.DeletePolicyTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        // The GUID is captured before deletion so the config entries still
                        // pointing at the deleted policy can be matched afterwards. The deletion
                        // happens first, so if it throws, the site config is never touched.
                        var deletedPolicyGuid = this._currentPolicy.GUID;
                        this._currentSALC.DeletePolicy(deletedPolicyGuid);
                        this.UpdateAutoPolicyAssignmentSettings(defaultAutoAssignmentPolicy, this._currentSALC, deletedPolicyGuid);
                    }
                }
                else if (DialogResult.Yes == XtraMessageBox.Show(string.Format(StringResources.DeletePolicyPrompt, this._currentPolicy.DisplayName),
                    StringResources.DeletePolicyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Outside the auto-assignment case only the policy is deleted; the site config
                    // is not rewritten.
                    this._currentSALC.DeletePolicy(this._currentPolicy.GUID);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(StringResources.PolicyDeleteFailedMessage, Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Instance.Error(ex, "Failed to delete policy:");
            }
        }

        /// <summary>
        /// Repoints only the first category (workstations, then laptops, then servers) that targets
        /// the deleted policy at the given default policy, then persists the whole site config; the config is saved even
        /// when no flag matched.
        /// </summary>
        private void UpdateAutoPolicyAssignmentSettings(PolicyXmlData defaultAutoAssignmentPolicy, SiteAccessLayerClient salc, string deletedPolicyGuid)
        {
            // Each branch needs both the replacement's category flag and a GUID match for that
            // same category, so a replacement that is the laptop default cannot overwrite the
            // workstation entry.
            if (defaultAutoAssignmentPolicy.IsDefaultForWorkstations && salc.VssConfig.AutoPolicyAssignment.WorkstationsPolicyGuid == deletedPolicyGuid)
            {
                salc.VssConfig.AutoPolicyAssignment.WorkstationsPolicyGuid = defaultAutoAssignmentPolicy.GUID;
                salc.VssConfig.AutoPolicyAssignment.WorkstationsPolicyName = defaultAutoAssignmentPolicy.DisplayName;
            }
            else if (defaultAutoAssignmentPolicy.IsDefaultForLaptops && salc.VssConfig.AutoPolicyAssignment.LaptopsPolicyGuid == deletedPolicyGuid)
            {
                salc.VssConfig.AutoPolicyAssignment.LaptopsPolicyGuid = defaultAutoAssignmentPolicy.GUID;
                salc.VssConfig.AutoPolicyAssignment.LaptopsPolicyName = defaultAutoAssignmentPolicy.DisplayName;
            }
            else if (defaultAutoAssignmentPolicy.IsDefaultForServers && salc.VssConfig.AutoPolicyAssignment.ServersPolicyGuid == deletedPolicyGuid)
            {
                salc.VssConfig.AutoPolicyAssignment.ServersPolicyGuid = defaultAutoAssignmentPolicy.GUID;
                salc.VssConfig.AutoPolicyAssignment.ServersPolicyName = defaultAutoAssignmentPolicy.DisplayName;
            }
            salc.SaveConfig(salc.VssConfig);
        }

        /// <summary>
        /// Categories are checked in the order workstations, laptops, servers, and the first GUID
        /// match wins. If the deleted GUID were both the workstation and the laptop target, only
        /// the workstation default is returned. The replacement is the first policy carrying the
        /// matching IsDefaultFor flag. If no policy carries it, First throws, and the caller
        /// reports the deletion as failed.
        /// </summary>
        private PolicyXmlData GetDefaultAssignmentPolicyForDeletingOne(Dictionary<string, PolicyXmlData> policies, string policyGuid, AutoPolicyAssignmentConfig autoPolicyAssignmentConfig)
        {
            PolicyXmlData defaultAssignmentPolicy = null;
            if (autoPolicyAssignmentConfig.EnabledAutoPolicyAssignment)
            {
                if (policyGuid == autoPolicyAssignmentConfig.WorkstationsPolicyGuid)
                {
                    defaultAssignmentPolicy = policies.Values.Where(p => p.IsDefaultForWorkstations).First();
                }
                else if (policyGuid == autoPolicyAssignmentConfig.LaptopsPolicyGuid)
                {
                    defaultAssignmentPolicy = policies.Values.Where(p => p.IsDefaultForLaptops).First();
                }
                else if (policyGuid == autoPolicyAssignmentConfig.ServersPolicyGuid)
                {
                    defaultAssignmentPolicy = policies.Values.Where(p => p.IsDefaultForServers).First();
                }
            }
            return defaultAssignmentPolicy;
        }

        /// <summary>
        /// On OK the policy is re-read from the site client by GUID rather than edited through
        /// _currentPolicy. Its Name is then set to the dialog's value and the policy is saved.
        /// Failures are shown with the exception text and logged.
        /// </summary>
        private void popPolicyRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using (RenamePolicy dlg = new RenamePolicy(this._currentSALC))
                {
                    dlg.PromptText = PolicyRenamePromptEnum.Rename;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        PolicyXmlData policy = this._currentSALC.GetPolicyByGuid(this._currentPolicy.GUID);
                        policy.Name = dlg.PolicyName;
                        this._currentSALC.SavePolicy(policy);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(StringResources.PolicyRenameFailedMessage, Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Instance.Error(ex, "Failed to rename policy");
            }
        }

        private void popPolicyExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Export policy.
                ExportedPolicyXmlData exportedPolicy = new ExportedPolicyXmlData();
                // The policy is fetched fresh from the site client, so the export reflects the
                // stored policy rather than the tree node's cached copy.
                exportedPolicy.Policy = this._currentSALC.GetPolicyByGuid(this._currentPolicy.GUID);

                // Find and export all firewall templates that are assigned to this policy.
                List<FirewallTemplateDataRow> allFirewallTemplates = this._currentSALC.FirewallTemplates.Values.ToList<FirewallTemplateDataRow>();
                // A template is included when its AssignedPolicies contains the selected GUID. A
                // template shared by several policies is exported with all of their GUIDs still
                // listed; import clears that list.
                foreach (FirewallTemplateDataRow template in allFirewallTemplates)
                {
                    List<string> assignedPolicies = template.FirewallXml.AssignedPolicies;
                    if (assignedPolicies.Where(ap => ap == this._currentPolicy.GUID).Count() > 0)
                    {
                        FirewallTemplateXmlData firewallTemplate = new FirewallTemplateXmlData();
                        firewallTemplate.FirewallSettingsXmlData = template.FirewallXml;
                        firewallTemplate.FirewallTemplateName = template.TemplateName;
                        exportedPolicy.FirewallTemplates.FirewallTemplates.Add(firewallTemplate);
                    }
                }

                using (SaveFileDialog saveFileDlg = new SaveFileDialog())
                {
                    // The suggested file name is "<display name>-<GUID>.xml". The filter expands
                    // to "xml|*.xml", and DefaultExt is taken from that file name, so it is
                    // ".xml".
                    saveFileDlg.FileName = this._currentPolicy.DisplayName + "-" + this._currentPolicy.GUID + ".xml";
                    saveFileDlg.Filter = String.Format("{0}|*.{0}", "xml");
                    saveFileDlg.DefaultExt = Path.GetExtension(saveFileDlg.FileName);
                    // The save dialog starts in the last export folder, or on the desktop when
                    // none has been recorded.
                    saveFileDlg.InitialDirectory = string.IsNullOrEmpty(Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyExportPath) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyExportPath;
                    saveFileDlg.OverwritePrompt = true;
                    if (saveFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // The export folder is updated only after Save succeeds, so a failed write
                        // leaves the remembered folder unchanged.
                        exportedPolicy.Save(saveFileDlg.FileName);
                        // Remember the last directory from which the user exported.
                        Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyExportPath = Path.GetDirectoryName(saveFileDlg.FileName);
                        ConsoleConfigCache.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Format(StringResources.PolicyExportFailedMesage, Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Instance.Error(ex, "Failed to export policy - {0}", this._currentPolicy.DisplayName);
            }
        }

        /// <summary>
        /// This menu item and popSiteImportPolicy share ImportPolicy, so both follow the same
        /// import flow.
        /// </summary>
        private void popPolicyImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ImportPolicy();
        }

        private void popSiteImportPolicy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ImportPolicy();
        }

        /// <summary>
        /// The file dialog starts in the recorded import folder, then falls back to the export
        /// folder, then the desktop. A chosen file is loaded, checked against the policy type of
        /// the focused tree branch, renamed if its name clashes, given a new identity and saved.
        /// Its firewall templates are then attached to the new policy and saved. Load and save
        /// errors are caught, logged and reported with the file name.
        /// </summary>
        private void ImportPolicy()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.RestoreDirectory = true;
                dlg.Filter = String.Format("{0}|*.{0}", "xml");
                dlg.Multiselect = false;
                if (string.IsNullOrEmpty(Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyImportPath))
                {
                    dlg.InitialDirectory = string.IsNullOrEmpty(Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyExportPath) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyExportPath;
                }
                else
                {
                    dlg.InitialDirectory = Enterprise.Arsenal.Configuration.ConsoleConfigCache.Instance.Config.PolicyImportPath;
                }
                dlg.AddExtension = true;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.ValidateNames = true;
                dlg.Title = StringResources.ImportPolicyTitle;
                dlg.DefaultExt = "xml";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // The wait cursor stays active for the whole load-and-save sequence and is
                    // restored when the using block ends.
                    using (var waitCursor = new WaitCursorChanger(this))
                    {
                        try
                        {
                            var importedPolicy = ExportedPolicyXmlData.Load(dlg.FileName);
                            
                            // The focused tree node's Tag holds the PolicyTypeEnum of that branch,
                            // and the imported policy's integer PolicyType must equal it. On a
                            // mismatch a type-specific warning is shown and ImportPolicy runs
                            // again to reopen the picker; cancelling that dialog ends the chain.
                            if ((int)(PolicyTypeEnum)this.tlSites.FocusedNode.Tag != importedPolicy.Policy.PolicyType)
                            {
                                string message = string.Empty;

                                switch ((PolicyTypeEnum)this.tlSites.FocusedNode.Tag)
                                {
                                    case PolicyTypeEnum.Windows:
                                        message = StringResources.ImportPolicyDialogTextWindowsPolicy;
                                        break;
                                    case PolicyTypeEnum.Mac:
                                        message = StringResources.ImportPolicyDialogTextMacPolicy;
                                        break;
                                    case PolicyTypeEnum.Android:
                                        message = StringResources.ImportPolicyDialogTextAndroidPolicy;
                                        break;
                                    case PolicyTypeEnum.iOS:
                                        message = StringResources.ImportPolicyDialogTextiOSPolicy;
                                        break;
                                    default:
                                        message = StringResources.ImportPolicyDialogTextPolicy;
                                        break;
                                }

                                XtraMessageBox.Show(message, StringResources.ImportPolicyDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.ImportPolicy();
                                return;
                            }

                            // Candidate names are built from ImportedCopyMessage with a counter
                            // starting at 1, until the site reports the name as unused. If the
                            // original name and counter 1 are both taken, counter 2 is used.
                            if (this._currentSALC.DoesPolicyNameExist(importedPolicy.Policy.Name))
                            {
                                int x = 1;
                                while (true)
                                {
                                    string newName = String.Format(StringResources.ImportedCopyMessage, x.ToString(), importedPolicy.Policy.Name);
                                    if (!this._currentSALC.DoesPolicyNameExist(newName))
                                    {
                                        importedPolicy.Policy.Name = newName;
                                        break;
                                    }
                                    x++;
                                }
                            }

                            // A new GUID makes the import a separate policy instead of sharing the
                            // exported policy's identity. The same GUID is later added to every
                            // imported template.
                            string policyGuid = Hashing.NewGuid;
                            // Process newly imported policy - ensure all items in site being exported to are part of the new policy.
                            PolicyXmlData newPolicy = importedPolicy.Policy;
                            newPolicy.GUID = policyGuid;
                            newPolicy.Name = importedPolicy.Policy.Name;
                            // The site GUID is borrowed from this site's default policy, which
                            // binds the imported policy to the target site.
                            newPolicy.SiteGUID = this._currentSALC.GetDefaultPolicy().SiteGUID;
                            // The revision restarts at 1, and all five default flags are cleared
                            // so an imported policy cannot take over a default role.
                            newPolicy.Revision = 1;
                            newPolicy.IsDefault = false;
                            newPolicy.IsAndroidDefault = false;
                            newPolicy.IsiOSDefault = false;
                            newPolicy.IsMacDefault = false;
                            newPolicy.IsHyperVDefault = false;

                            // Both adjustments run before SavePolicy, so the first saved revision
                            // already holds the adjusted firewall and patch values.
                            this.UpdateFirewallSettings(newPolicy);

                            this.SyncPatchManagement(newPolicy);

                            this._currentSALC.SavePolicy(newPolicy);

                            // Process firewall templates and save them.
                            List<FirewallTemplateDataRow> currentFirewallTemplates = this._currentSALC.FirewallTemplates.Values.ToList<FirewallTemplateDataRow>();
                            foreach (FirewallTemplateXmlData template in importedPolicy.FirewallTemplates.FirewallTemplates)
                            {
                                template.FirewallSettingsXmlData.AssignedPolicies.Clear();
                                FirewallTemplateDataRow currentFirewallTemplate = new FirewallTemplateDataRow();
                                // Creation and update times are stamped in UTC, and the creator is
                                // the Windows account running the console.
                                currentFirewallTemplate.CreatedAt = DateTime.UtcNow;
                                currentFirewallTemplate.CreatedBy = WindowsIdentity.GetCurrent().Name;
                                currentFirewallTemplate.FirewallXml = template.FirewallSettingsXmlData;
                                currentFirewallTemplate.TemplateGuid = Hashing.NewGuid;
                                currentFirewallTemplate.UpdatedAt = DateTime.UtcNow;
                                //Check to see whether or not a template name exists.
                                if (currentFirewallTemplates.Where(t => t.TemplateName == template.FirewallTemplateName).Count() > 0)
                                {
                                    int x = 1;
                                    while (true)
                                    {
                                        string newName = String.Format(StringResources.ImportedCopyMessage, x, template.FirewallTemplateName);
                                        if (currentFirewallTemplates.Where(t => t.TemplateName.ToUpper() == newName.ToUpper()).Count() == 0)
                                        {
                                            currentFirewallTemplate.FirewallXml.TemplateName = newName;
                                            break;
                                        }
                                        x++;
                                    }
                                }
                                currentFirewallTemplate.FirewallXml.AssignedPolicies.Add(policyGuid);
                                currentFirewallTemplates.Add(currentFirewallTemplate);
                            }
                            // The policy is already saved at this point, so a failure here leaves
                            // the new policy stored while the error dialog reports the import as
                            // failed.
                            this._currentSALC.SaveFirewallTemplates(currentFirewallTemplates);
                        }
                        catch (Exception ex)
                        {
                            // The message shows only the file name. The exception details go to
                            // the log.
                            XtraMessageBox.Show(string.Format(StringResources.PolicyImportFailedMessage, dlg.FileName), StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Logger.Instance.Error(ex, "Failed to import policy from {0}", dlg.FileName);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Each of the three intrusion-priority actions (high, medium, low) that equals 4 is set to
        /// 1, the value held in allowWithNotify; other values are kept. For example, high 4, medium
        /// 2, low 4 becomes 1, 2, 1.
        /// </summary>
        private void UpdateFirewallSettings(PolicyXmlData newPolicy)
        {
            var allowWithNotify = 1;
            if (newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction == 4)
            {
                newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction = allowWithNotify;
            }
            if (newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction == 4)
            {
                newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction = allowWithNotify;
            }
            if (newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction == 4)
            {
                newPolicy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction = allowWithNotify;
            }
        }

        /// <summary>
        /// The site's current patch manufacturer list is applied first, then its product list, each
        /// passed to PatchManagement with false as the second argument.
        /// </summary>
        private void SyncPatchManagement(PolicyXmlData newPolicy)
        {
            var existingPatchManufacturers = this._currentSALC.GetAllPatchManufacturers();
            newPolicy.PatchManagement.UpdateManufacturers(existingPatchManufacturers, false);

            var existingPatchProducts = this._currentSALC.GetAllPatchProducts();
            newPolicy.PatchManagement.UpdateProducts(existingPatchProducts, false);
        }

        #endregion

        #region Agent Deployment Menu Events

        private void mnuAgentDeployStartAutoDeploy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.StartAutoDeploy();
        }

        /// <summary>
        /// When the site has no stored deployment credentials, the credentials dialog opens first.
        /// Cancel aborts before any prompt, and any other result continues. A Yes to the site-named
        /// prompt queues deployment immediately and shows a notification; No does nothing further.
        /// </summary>
        private void StartAutoDeploy()
        {
            // The wait cursor covers the whole flow, including the dialogs, and is restored when
            // the method returns by any path.
            using (WaitCursorChanger wc = new WaitCursorChanger(this))
            {
                if (this._currentSALC.VssConfig.DeploymentSettings.Credentials.Count() < 1)
                {
                    using (DeploymentCredentialsDialog dlg = new DeploymentCredentialsDialog())
                    {
                        dlg.SALC = this._currentSALC;
                        if (dlg.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                if (DialogResult.Yes == XtraMessageBox.Show(this, string.Format(StringResources.StartAutoAgentInstallationPrompt, this._currentSALC.VssConfig.SiteName),
                    StringResources.StartAutoAgentInstallationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    Logger.Instance.Verbose("Starting automatic agent installation.");
                    
                    this._currentSALC.AutoDeployQueuer_QueueNow();

                    NotificationControl notify = new NotificationControl();
                    notify.Show(this, StringResources.AlertTitle, StringResources.AutoAgentInstallationStartedMessage, false);
                }
            }
        }

        private void mnuAddAndDeployAgent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.AddAndDeployAgents();
        }

        /// <summary>
        /// At tree level 0 (the site root) the dialog receives the site's first policy flagged
        /// IsDefault. At any deeper level it receives the selected policy.
        /// </summary>
        private void AddAndDeployAgents()
        {
            using (AddAndInstallAgents dlg = new AddAndInstallAgents())
            {
                dlg.SALC = this._currentSALC;
                dlg.CurrentPolicy = this.tlSites.FocusedNode.Level == 0 ? this._currentSALC.Policies.Where(p => p.Value.IsDefault).FirstOrDefault().Value : this._currentPolicy;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The three installer items differ only in arguments: "MSI" without roaming here, "EXE"
        /// without roaming, and "EXE" with the roaming flag set to true.
        /// </summary>
        private void mnuAgentDeployMsiInstaller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CreateAgentInstallPackage("MSI", false);
        }

        private void mnuAgentDeployExeInstaller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CreateAgentInstallPackage("EXE", false);
        }

        private void mnuAgentDeployRoamingInstaller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CreateAgentInstallPackage("EXE", true);
        }

        /// <summary>
        /// The Hyper-V MSI package is built by a static helper on HyperVInstallerDialog, using the
        /// selected site client.
        /// </summary>
        private void mnuHVAgentDeployMsiInstaller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HyperVInstallerDialog.CreateStandAloneHyperVMSIPackage(this._currentSALC);
        }

        #endregion
    }
}
