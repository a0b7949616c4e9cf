using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal;
using Enterprise.Arsenal.AccessControl;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.ComputerDiscovery;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Foundation.Enums;
using AgentCreator = ZENVIVIO.Business.ServiceLibrary.Agent.AgentCreator;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Deployment, installers, computer inquiry and deferred work.
    /// </summary>
    public partial class SiteAccessLayerServer
    {
        #region Deployment

        public void DeploymentPusher_DeployNow()
        {
            DeploymentPusher.Instance.DeployNow();
        }

        public void AutoDeployQueuer_QueueNow()
        {
            AutoDeploymentQueuer.Instance.QueueNow();
        }

        public void AutoDeployQueuer_StopNow()
        {
            AutoDeploymentQueuer.Instance.StopNow();
        }

        public void DeleteAgentDeployStatusByID(long agentDeployStatusID, string policyGUid)
        {
            DBAL.DeleteAgentDeployStatusByID(agentDeployStatusID, policyGUid);
        }

        public void DeleteAgentDeployStatus(string agentGuid)
        {
            DBAL.DeleteAgentDeployStatus(agentGuid);
        }

        public List<AgentDeployStatusDAO> GetAgentDeployStatusPending(string SelectedPolicyGuid)
        {
            return DBAL.GetAgentDeployStatusPending(SelectedPolicyGuid);
        }

        public List<AgentDeployStatusDAO> GetAgentDeployStatusNotPending(string SelectedPolicyGuid)
        {
            return DBAL.GetAgentDeployStatusNotPending(SelectedPolicyGuid);
        }

        public AgentDeployStatusDAO GetAgentDeployStatusDataByAgentGuid(string AgentGuid)
        {
            return DBAL.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
        }

        public void RescheduleDeploy(string agentGuid, DateTime deployAt)
        {
            DBAL.RescheduleDeploy(agentGuid, deployAt);
        }

        public void UpdateAgentDeployStatus(AgentDeployStatusDAO ads)
        {
            DBAL.UpdateAgentDeployStatus(ads);
        }

        public void ScheduleAgentUpgrades(List<string> agentGuids, DateTime time)
        {
            DBAL.ScheduleAgentUpgrades(agentGuids, time);
        }

        public void ScheduleAgentsUpgradeToSKU(List<string> agentGuids, int upgradeSKU, DateTime time)
        {
            DBAL.ScheduleAgentsUpgradeToSKU(agentGuids, upgradeSKU, time);
        }

        /// <summary>
        /// The outcome comes back as a deploy status value, not just pass or fail.
        /// </summary>
        public LastAgentDeployStatusEnum VerifyRemoteCredentials(string computerName, string userName, string domainName, string userPassword)
        {
            return ComputerInquirerController.Instance.VerifyRemoteCredentials(computerName, userName, domainName, userPassword);
        }

        #endregion Deployment

        #region Installers

        /// <summary>
        /// The policy argument is not used, so every call returns the same cached Mac installer
        /// whatever policy is given.
        /// </summary>
        public byte[] CreateMacInstaller(PolicyXmlData policyXmlData)
        {
            return ChunkedFileCache.CreateMacInstaller();
        }

        /// <summary>
        /// The MSI, stand-alone MSI and roaming builders get the cached agent software rows; the
        /// EXE and Hyper-V builders do not.
        /// </summary>
        public byte[] CreateMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return DeploymentPusher.Instance.CreateMsiInstaller(agentDeployStatusData, policyXmlData, ChunkedFileCache.AgentSoftwareRows);
        }

        public byte[] CreateStandAloneMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return DeploymentPusher.Instance.CreateStandAloneMsiInstaller(agentDeployStatusData, policyXmlData, ChunkedFileCache.AgentSoftwareRows);
        }

        public byte[] CreateStandAloneHyperVMsiInstaller()
        {
            return DeploymentPusher.Instance.CreateStandAloneHyperVMsiInstaller();
        }

        public byte[] CreateExeInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return DeploymentPusher.Instance.CreateExeInstaller(agentDeployStatusData, policyXmlData);
        }

        public byte[] CreateRoamingInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData, string fileName)
        {
            return DeploymentPusher.Instance.CreateRoamingPackage(agentDeployStatusData, policyXmlData, fileName, ChunkedFileCache.AgentSoftwareRows);
        }

        public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallations(List<string> policyGUIDs)
        {
            return DBAL.GetPendingAndRejectedRoamingInstallations(policyGUIDs);
        }

        public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallationsPerInstaller(string installerGUID)
        {
            return DBAL.GetPendingAndRejectedRoamingInstallationsPerInstaller(installerGUID);
        }

        /// <summary>
        /// Creates the agent a held roaming installation asked for, from the Hello it sent, the same
        /// way an allowed installation is created when it arrives.
        /// </summary>
        public int ApprovePendingRoamingInstallation(AgentDeployStatusDAO deployStatus, out bool exceededInstalls)
        {
            // HELLOXML must hold the Hello XML stored when the installation was held. It is parsed
            // before AgentCreator runs, so nothing is created from a value that fails to parse.
            var hxd = HelloXmlData.FromXmlString(deployStatus.HELLOXML);
            // A new EmailController is built from the current config on each approval.
            // exceededInstalls is set by AgentCreator and only passed through.
            return AgentCreator.CreateAgentConfigAndUpdateDeployStatus(
                DBAL,
                VssConfigCache.Config,
                PolicyListCache.Instance,
                deployStatus.AGENTGUID,
                hxd,
                new EmailController(VssConfigCache.Config),
                out exceededInstalls);
        }

        public void DeactivateRoamingInstallers(string installerGUID)
        {
            DBAL.DeactivateRoamingInstallers(installerGUID);
        }

        public List<InstallerDAO> GetAllInstallers()
        {
            return DBAL.GetAllInstallers();
        }

        public void SaveInstaller(InstallerDAO installer)
        {
            DBAL.SaveInstaller(installer);
        }

        #endregion Installers

        #region Computer discovery and inquiry

        public void SearchForUnprotectedComputers()
        {
            ComputerDiscoveryController.Instance.SearchNow();
        }

        public void InquireComputersDueCredentialChanges(string agentGuid)
        {
            ComputerInquirerController.Instance.InquireComputersDueCredentialChanges(DBAL, agentGuid);
        }

        public void InquireComputers(List<string> agentGuids)
        {
            // Tags the inquiry as triggered by the user.
            ComputerInquirerController.Instance.InquireNow(InquiryTriggerEnum.ByUser, agentGuids);
        }

        #endregion Computer discovery and inquiry

        #region Deferred work

        /// <summary>
        /// The flag decides whether policy-update deferred work is generated for the moved agents.
        /// </summary>
        public void ReassignAgentsToPolicy(List<string> agentGuids, string policyGuidToBeAssigned, bool generateUpdatePolicyDeferredWork)
        {
            DBAL.ReassignAgentsToPolicy(agentGuids, policyGuidToBeAssigned, generateUpdatePolicyDeferredWork);
        }

        /// <summary>
        /// The Queue methods only add a command to the pinger cache and write nothing themselves.
        /// Site commands carry no target.
        /// </summary>
        public void QueueSiteLevelAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents)
        {
            DeferredWorkAgentPingerCache.Instance.AddPendingAgentCommand(new PendingAgentCommand
            {
                CommandType = PendingAgentCommandTypeEnum.Site,
                DeferredWorkType = type,
                CommonData = data,
                PingAgents = pingAgents
            });
        }

        /// <summary>
        /// Policy commands name their target through PolicyGuid.
        /// </summary>
        public void QueuePolicyLevelAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents, string policyGuid)
        {
            DeferredWorkAgentPingerCache.Instance.AddPendingAgentCommand(new PendingAgentCommand
            {
                CommandType = PendingAgentCommandTypeEnum.Policy,
                DeferredWorkType = type,
                CommonData = data,
                PingAgents = pingAgents,
                PolicyGuid = policyGuid
            });
        }

        /// <summary>
        /// Every agent in agentGuids gets the same CommonData.
        /// </summary>
        public void QueueAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents, List<string> agentGuids)
        {
            DeferredWorkAgentPingerCache.Instance.AddPendingAgentCommand(new PendingAgentCommand
            {
                CommandType = PendingAgentCommandTypeEnum.AgentCommonData,
                DeferredWorkType = type,
                CommonData = data,
                PingAgents = pingAgents,
                AgentGuids = agentGuids
            });
        }

        /// <summary>
        /// Each agent gets its own data from its pair, so CommonData is left unset.
        /// </summary>
        public void QueueAgentCommand(DeferredWorkItemTypeEnum type, bool pingAgents, List<AgentDWDataPair> agentDWDataPairs)
        {
            DeferredWorkAgentPingerCache.Instance.AddPendingAgentCommand(new PendingAgentCommand
            {
                CommandType = PendingAgentCommandTypeEnum.AgentUniqueData,
                DeferredWorkType = type,
                PingAgents = pingAgents,
                AgentDWDataPairs = agentDWDataPairs
            });
        }

        public void DeferredWorkPurge(string AgentGuid, string PolicyGuid)
        {
            DBAL.DeferredWorkPurge(AgentGuid, PolicyGuid);
        }

        public void PurgeDeferredWorkOnRemoteAgents(List<String> roamingAgentGUIDs)
        {
            // Nothing is purged here. The list goes to OnPurgeRoamingAgentsDeferredWork with this
            // server as sender.
            OnPurgeRoamingAgentsDeferredWork(this, roamingAgentGUIDs);
        }

        public void ReinstallAPOnVMAndRemoveAlert(DeferredWorkItemTypeEnum deferredWork, string agentGUID)
        {
            DBAL.ReinstallAPOnVMAndRemoveAlert(deferredWork, agentGUID);
        }

        #endregion Deferred work
    }
}
