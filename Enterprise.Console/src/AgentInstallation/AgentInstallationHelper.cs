/*
 * Pushes agent installers to a set of machines. It keeps only the agents marked ready and makes
 * sure deployment credentials exist. It then settles the product SKU, language and policy, asking
 * through a dialog only when more than one choice is possible. Next it checks write access to that
 * policy and shows an optional CART warning. Finally it saves each agent with its deploy-status
 * record and asks the site to deploy. All server reads and writes go through the
 * SiteAccessLayerClient given to the constructor, and the parent control is used only to show a
 * wait cursor.
 */
namespace Enterprise.Console.AgentInstallation
{
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using Enterprise.Arsenal.SiteAccessLayer;
    using Enterprise.Console.UI.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonUI.Dialogs;
    using ZENVIVIO.Business.CommonUI.Tools;

    public class AgentInstallationHelper
    {
        private Control _parentControl;
        private SiteAccessLayerClient _SALC;
        /// <summary>
        /// When null, GetPolicyToSelect derives the policy from the agents' current policies; when
        /// set, that policy is used as is.
        /// </summary>
        private PolicyXmlData _assignToPolicy;

        public AgentInstallationHelper(Control parentControl, SiteAccessLayerClient SALC, PolicyXmlData assignToPolicy)
        {
            this._parentControl = parentControl;
            this._SALC = SALC;
            this._assignToPolicy = assignToPolicy;
        }

        /// <summary>
        /// Returns without changing any agent when no agent is ready, when credentials are missing
        /// and the user cancels, when there are no language packages, when the dialog is cancelled,
        /// or when a permission or CART check fails.
        /// </summary>
        public void DeployAgents(List<AgentData> agents)
        {
            List<AgentData> readyAgents = (from a in agents
                where a.IsReadyForInstallation
                select a).ToList<AgentData>();
            if ((readyAgents.Count == 0) || !this.IsCredentialsAreAvailable())
            {
                return;
            }
            List<AgentProductCodeEnum> agentSkus = this._SALC.GetActiveAgentSKUs();
            List<string> agentLanguages = this._SALC.GetActiveAgentLanguages();
            if (agentLanguages.Count == 0)
            {
                XtraMessageBox.Show(string.Format(StringResources.AgentInstallation_NoPackagesAvailable_Text, Environment.NewLine, this._SALC.ProductCodeDescription), StringResources.AgentInstallation_NoPackagesAvailable_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int agentSku;
            string installAgentLanguageCode;
            PolicyXmlData policyToSelect;
            // These are the values used when no dialog is needed: the first active SKU, the first
            // active language, and the policy from GetPolicyToSelect.
            agentSku = (int)agentSkus.First<AgentProductCodeEnum>();
            installAgentLanguageCode = agentLanguages.First<string>();
            policyToSelect = this.GetPolicyToSelect(readyAgents);
            // The dialog opens only if something is left to choose: no fixed policy and more than
            // one site policy, or more than one SKU, or more than one language. Example: one
            // policy, one SKU and two languages opens it; one of each skips it.
            if ((((this._assignToPolicy == null) && (this._SALC.Policies.Values.Count<PolicyXmlData>() > 1)) || (agentSkus.Count > 1)) || (agentLanguages.Count > 1))
            {
                using (InstallAgent agent = new InstallAgent(this._SALC, this._assignToPolicy == null, policyToSelect, readyAgents))
                {
                    if (DialogResult.OK == agent.ShowDialog())
                    {
                        agentSku = agent.AgentProductSKU;
                        installAgentLanguageCode = agent.AgentLanguageCode;
                        policyToSelect = agent.CurrentPolicy;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // The permission check runs first and shows its own message, so a user without
            // ReadWrite access never sees the CART prompt.
            if (!this.IsWritablePermissionsAreGrantedForPolicy(policyToSelect.GUID) || !this.NotifyUserAboutCART(policyToSelect.DeploymentSettings.UseCART))
            {
                return;
            }
            this.InstallAgents(readyAgents, policyToSelect, agentSku, installAgentLanguageCode);
        }

        /// <summary>
        /// True only for ReadWrite access on the given policy; any other level shows an error box
        /// and returns false.
        /// </summary>
        private bool IsWritablePermissionsAreGrantedForPolicy(string policyGuid)
        {
            bool isGranted = (this._SALC.AccessControlList.GetPolicyAccess(policyGuid) == AccessLevelEnum.ReadWrite);
            if (!isGranted)
            {
                XtraMessageBox.Show(StringResources.AgentInstallation_NoPermissionsGranted_Text, StringResources.AgentInstallation_NoPermissionsGranted_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isGranted;
        }

        /// <summary>
        /// A fixed policy is returned unchanged. Otherwise, if all agents share one policy GUID
        /// that site policy is returned; the list is not empty here because DeployAgents passes at
        /// least one ready agent. If the agents span several policies, the first policy flagged
        /// IsDefault is used.
        /// </summary>
        private PolicyXmlData GetPolicyToSelect(List<AgentData> agentsToInstall)
        {
            PolicyXmlData assignToPolicy = this._assignToPolicy;
            if (assignToPolicy == null)
            {
                List<string> policyGuids = (from a in agentsToInstall select a.POLICYGUID).Distinct<string>().ToList<string>();
                if (policyGuids.Count > 1)
                {
                    assignToPolicy = (from p in this._SALC.Policies.Values
                        where p.IsDefault
                        select p).FirstOrDefault<PolicyXmlData>();
                }
                else
                {
                    assignToPolicy = this._SALC.Policies[policyGuids[0]];
                }
            }
            return assignToPolicy;
        }

        /// <summary>
        /// Takes the SKU and language from the policy's own agent settings instead of from a user
        /// choice.
        /// </summary>
        public void InstallAgents(List<AgentData> agentsToInstall, PolicyXmlData selectedPolicy)
        {
            this.InstallAgents(agentsToInstall, selectedPolicy, selectedPolicy.AgentSettings.AgentType, selectedPolicy.AgentSettings.LanguageCode);
        }

        /// <summary>
        /// Each agent is marked DeployingInstaller with the chosen policy, SKU and language and
        /// saved, then its deploy-status record is updated or created and saved.
        /// DeploymentPusher_DeployNow is called once, after the loop, not per agent.
        /// </summary>
        public void InstallAgents(List<AgentData> agentsToInstall, PolicyXmlData selectedPolicy, int installAgentSku, string installAgentLanguageCode)
        {
            foreach (AgentData data in agentsToInstall)
            {
                data.AGENTSTATUSENUM = AgentStatusEnum.DeployingInstaller;
                data.POLICYGUID = selectedPolicy.GUID;
                data.AGENTSKU = installAgentSku;
                data.LANGUAGECODE = installAgentLanguageCode;
                this._SALC.SaveAgent(data);
                AgentDeployStatusDAO agentDeployStatusDataByAgentGuid = this._SALC.GetAgentDeployStatusDataByAgentGuid(data.AGENTGUID);
                // An existing record is reset to a pending manual installation with both status
                // fields Pending; a new record is flagged MANUALPUSH and gets only the target
                // identity, deploy time, policy, SKU and language.
                if (agentDeployStatusDataByAgentGuid != null)
                {
                    agentDeployStatusDataByAgentGuid.LASTDEPLOYREASONID = (int)LastAgentDeployReasonEnum.ManualAgentInstallation;
                    agentDeployStatusDataByAgentGuid.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.Pending;
                    agentDeployStatusDataByAgentGuid.WIN32LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.Pending;
                    agentDeployStatusDataByAgentGuid.DEPLOYAT = DateTime.Now.ToUniversalTime();
                    agentDeployStatusDataByAgentGuid.UPDATEDAT = DateTime.UtcNow;
                    agentDeployStatusDataByAgentGuid.POLICYGUID = selectedPolicy.GUID;
                    agentDeployStatusDataByAgentGuid.POLICYNAME = selectedPolicy.Name;
                    agentDeployStatusDataByAgentGuid.AGENTSKU = installAgentSku;
                    agentDeployStatusDataByAgentGuid.AGENTLANGUAGE = installAgentLanguageCode;
                }
                else
                {
                    agentDeployStatusDataByAgentGuid = new AgentDeployStatusDAO {
                        AGENTDOMAIN = data.AGENTDOMAIN,
                        AGENTGUID = data.AGENTGUID,
                        AGENTNAMEORIP = data.AGENTNAME,
                        DEPLOYAT = DateTime.Now.ToUniversalTime(),
                        MANUALPUSH = true,
                        POLICYGUID = selectedPolicy.GUID,
                        POLICYNAME = selectedPolicy.Name,
                        AGENTSKU = installAgentSku,
                        AGENTLANGUAGE = installAgentLanguageCode
                    };
                }
                this._SALC.SaveAgentDeployStatus(agentDeployStatusDataByAgentGuid);
            }
            this._SALC.DeploymentPusher_DeployNow();
        }

        /// <summary>
        /// Returns false only when the prompt is enabled in the console config, the policy uses
        /// CART, and the user cancels the incompatible-software dialog. Ticking DoNotShow turns the
        /// prompt off in the cached config whether the user continues or cancels.
        /// </summary>
        private bool NotifyUserAboutCART(bool useCart)
        {
            if (ConsoleConfigCache.Instance.Config.CARTInstallPrompt)
            {
                if (useCart)
                {
                    using (new WaitCursorChanger(this._parentControl))
                    {
                        List<string> incompatibleSoftwareList = this._SALC.GetIncompatibleSoftwareList();
                        using (IncompatibleProgramsDisplay display = new IncompatibleProgramsDisplay(incompatibleSoftwareList))
                        {
                            display.InstallationWarning = true;
                            if (DialogResult.Cancel == display.ShowDialog())
                            {
                                if (display.DoNotShow)
                                {
                                    ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                                }
                                return false;
                            }
                            if (display.DoNotShow)
                            {
                                ConsoleConfigCache.Instance.Config.CARTInstallPrompt = false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With no deployment credentials on the site the user is asked for some; only Cancel
        /// returns false, and the count is not checked again after the dialog closes.
        /// </summary>
        private bool IsCredentialsAreAvailable()
        {
            if (this._SALC.VssConfig.DeploymentSettings.Credentials.Count < 1)
            {
                using (DeploymentCredentialsDialog dialog = new DeploymentCredentialsDialog())
                {
                    dialog.SALC = this._SALC;
                    if (dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
