using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.Email;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Telemetry.Agent;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ComputerTypeEnum = ZENVIVIO.Business.Common.Enums.ComputerTypeEnum;

namespace ZENVIVIO.Business.ServiceLibrary.Agent
{
    public static class AgentCreator
    {
        /// <summary>
        /// Returns an AgentCreationResultEnum value as an int. Any exception is logged and becomes
        /// ErrorUnknownProblem rather than propagating. exceededInstalls is only reported; creation
        /// still proceeds when the limit is reached.
        /// </summary>
        public static int CreateAgentConfigAndUpdateDeployStatus(IDBAL dbal, IVssConfig config, IPolicyList policyList, string AgentGuid, HelloXmlData hxd, IEmailController emailController, out bool exceededInstalls)
        {
            exceededInstalls = false;
            try
            {
                InstallerDAO installer = dbal.GetInstallerByGUID(hxd.InstallerGuid);

                // A limit of zero or less means unlimited. With a limit of 5 and 5 recorded
                // installs, the flag is set.
                if (installer.MAX_INSTALLS_ALLOWED > 0 && 
                    installer.MAX_INSTALLS_ALLOWED <= dbal.GetInstallsCount(installer.INSTALLERGUID))
                {
                    Logger.Instance.Verbose("Installer {0} reached limit allowed installations ({1}).", installer.INSTALLERGUID, installer.MAX_INSTALLS_ALLOWED);
                    exceededInstalls = true;
                }

                string agentConfigXml = null;
                bool agentCreated = false;
                string newAgentGuid = CreateAgentConfig(dbal, config, policyList, null,
                    hxd.PolicyGuid, AgentGuid, hxd.AgentName, hxd.AgentDomain, 
                    hxd.AgentIp, hxd.AgentSoftwareVersion, hxd.MACAddress, hxd.ComputerType, hxd.UUID, 0,
                    AgentLocationType.Remote,
                    hxd.InstallerGuid, ref agentConfigXml, out agentCreated);
                AgentDeployStatusDAO DeployStatus = dbal.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
                // The returned GUID differs when an existing record was matched or a new one got a
                // generated GUID. The deploy status row is moved to the returned GUID so it
                // follows the record that will be used.
                if (newAgentGuid != AgentGuid)
                {
                    // we had a match by MAC address to an existing agent guid....delete this one and update the AGENTGUID in the new AgentDeployStatusDAO object...
                    dbal.DeleteAgentDeployStatus(AgentGuid);
                    DeployStatus.AGENTGUID = newAgentGuid;
                }
                DeployStatus.LASTDEPLOYSTATUSID = (int)LastAgentDeployStatusEnum.Success;
                DeployStatus.POLICYNAME = installer.POLICYNAME;
                dbal.UpdateAgentDeployStatus(DeployStatus);

                // Mail goes out only for newly created records, not for re-registrations of known
                // agents.
                if(agentCreated && emailController != null)
                {
                    RemoteInstallationEmailBuilder emailBuilder = new RemoteInstallationEmailBuilder(hxd.AgentName, DateTime.Now);
                    emailController.SendEmail(emailBuilder.Build());
                }

                return (int)AgentCreationResultEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not create agent config and update agent deploy status for agent GUID {0}.", AgentGuid);

                return (int)AgentCreationResultEnum.ErrorUnknownProblem;
            }
        }

        // this method called from many places to try and find a matching agent to update or create a new agent
        public static string CreateAgentConfig(IDBAL dbal, IVssConfig config, IPolicyList policyList, IComputerInquirerController inquirer,
            string PolicyGuid, string AgentGuid, string AgentName, string AgentDomain,
            string AgentIP, string AgentVersion, string AgentMACAddr, string ComputerType,
            string AgentUUID, int defaultAgentSku, AgentLocationType agentLocationType, string installerGuid, ref string AgentConfigXml,
            out bool agentCreated)
        {

            // assign specified policy, unless PolicyGuid is not specified or is not one of known policies
            string policyToAssign;
            // The comparison is case-insensitive through ToUpper, but the caller's original casing
            // is assigned. The default policy is not accepted as an explicit choice, so it falls
            // through to type-based assignment. A null PolicyGuid throws here.
            if (policyList.GUIDs.Contains(PolicyGuid.ToUpper()) && PolicyGuid.ToUpper() != policyList.DefaultPolicyGUID)
            {
                policyToAssign = PolicyGuid;
            }
            else
            {
                policyToAssign = AssignPolicyByComputerType(config.AutoPolicyAssignment, ComputerType, policyList);
            }

            Logger.Instance.Verbose("Assigning policy: <{0}>", policyToAssign);

            // Check to see if agent is already defined...
            AgentData agent = LookupOrCreateAgentInCatalog(dbal, policyToAssign, AgentGuid,
                AgentName, AgentDomain, AgentIP, AgentMACAddr, AgentUUID, ComputerType, AgentVersion, defaultAgentSku, config.AgentPort, inquirer, installerGuid, out agentCreated);

            Logger.Instance.Verbose("Returned agent policy: <{0}>", agent.POLICYGUID);
            AgentConfigFileXmlData data = new AgentConfigFileXmlData()
            {
                AgentGUID = agent.AGENTGUID,
                AgentPort = agent.AGENTPORT,
                MagicNumber = agent.AGENTMAGICNUMBER,
                AgentIp = agent.AGENTIP,
                InstallerAgentGUID = AgentGuid,
                //set UUID when agent sync #123039
                UUID = !string.IsNullOrEmpty(agent.FOREIGNAGENTGUID) && AgentUUID != agent.FOREIGNAGENTGUID ? agent.FOREIGNAGENTGUID : string.Empty
            };
            AgentConfigXml = data.ToXmlString();

            //handle ROAMING agent -> need to set status for roaming agents 
            //and save AgentConfigXml in roaming deferred work as we will need it to give t agent in HELLO response in RoamingAgentHelloServiceHandler
            if (agentLocationType == AgentLocationType.Remote)
            {
                agent.ISROAMING = true;
                agent.AGENTSTATUS = (int)AgentStatusEnum.PendingRoaming;
                dbal.SaveAgent(agent);

                dbal.AddDeferredWork(DeferredWorkItemTypeEnum.CreateRoamingAgentConfigFile, agent.AGENTGUID, AgentConfigXml, true);
            }

            // Policy deferred work is queued for every agent, roaming or not.
            dbal.AddDeferredWork(DeferredWorkItemTypeEnum.UpdatePolicy, agent.AGENTGUID, string.Empty, false);

            Logger.Instance.Trace("CreateAgentConfig(): AgentConfig.xml created. AgentName: {0} AgentIP: {1} AgentGuid: {2} Agent Config:{3}{4}{3}",
                AgentName,
                AgentIP,
                AgentGuid,
                Environment.NewLine,
                AgentConfigXml);

            // Get installation method by guid
            // It will be AgentDeployStatusDAO in remote installations.
            // Or
            // nunll in agent installation package
            // by Ghost VM case. Try to get it by AgentName - agentnamevm would fits 
            LogAgentInstallationAttempt(dbal, agent.AGENTGUID, agent.AGENTNAME);

            return agent.AGENTGUID;
        }

        private static void LogAgentInstallationAttempt(IDBAL dbal, string agentGuid, string agentName)
        {
            // -1 marks that no deploy status row exists, which is the package-installation path.
            int lastDeployReasonId = -1;
            AgentDeployStatusDAO deployStatus = dbal.GetAgentDeployStatusDataByAgentGuid(agentGuid);
            if (deployStatus == null)
            {
                // Falls back to name or IP lookup when no status row matches the GUID.
                deployStatus = dbal.GetAgentDeployStatusDataByAgentNameOrIP(agentName);
            }

            if(deployStatus !=null)
            {
                lastDeployReasonId = deployStatus.LASTDEPLOYREASONID;
            }

            // Once the agent installs we should update the installation attempts passed from Console to reports in INSTALLATTEMPTS column.

            var targetAgent = dbal.GetAgentByGuid(agentGuid);
            if(targetAgent != null)
            {
                targetAgent.INSTALLATTEMPTS ++;
                dbal.SaveAgent(targetAgent);

                string installationMethod = String.Empty;
                if (lastDeployReasonId != -1)
                {
                    installationMethod = Utility.GetEnumDescription((LastAgentDeployReasonEnum)lastDeployReasonId);
                }
                else
                {
                    //Installation package will have -1. 
                    installationMethod = "Package Installation";
                }

                Logger.Instance.Debug("Attempting to install agent {0}. Attempt #{1}, installation method: {2}", targetAgent.AGENTNAME, targetAgent.INSTALLATTEMPTS, installationMethod);

                AgentTelemetryXmlData data = new AgentTelemetryXmlData()
                {
                    AgentGuid = targetAgent.AGENTGUID,
                    AgentStatus = "Pending",
                    InstallationAttempts = targetAgent.INSTALLATTEMPTS,
                    InstallationMethod = installationMethod
                };
                AgentsTelemetryXmlData.SaveAgentTelemetryToXmlFile(data);
            }
        }

        /// <summary>
        /// Matches in a fixed order: by UUID, then agent GUID, then name plus MAC or domain, then
        /// name equal to the IP, then a pending roaming agent with the same name. A new record is
        /// built only when all of these fail. A found record can still be replaced by a new one
        /// when name, domain or MAC disagree.
        /// </summary>
        private static AgentData LookupOrCreateAgentInCatalog(IDBAL dbal, string policyGuid, string AgentGuid,
            string AgentName, string AgentDomain, string AgentIP, string AgentMACAddresses, string AgentUUID,
            string ComputerType, string AgentVersion, int defaultAgentSku, int AgentPort, IComputerInquirerController inquirer,
            string installerGuid, out bool agentCreated)
        {
            Logger.Instance.Debug("Lookup Agent Guid <{0}> Name <{1}> Domain <{2}> IP <{3}> MACAddr(s) <{4}> Policy <{5}> UUID <{6}>", AgentGuid, AgentName, AgentDomain, AgentIP, AgentMACAddresses, policyGuid, AgentUUID);

            AgentData agent = null;
            agentCreated = false;
            // if agent guid not found in FOREIGNAGENTGUID, not sure how to lookup, by AGENTGUID or FOREIGNAGENTGUID??????
            bool vdiVmDetected = false;
            bool updateUuidForVmWorkItem = false;

            if (!String.IsNullOrEmpty(AgentUUID))
            {
                agent = dbal.GetAgentByForeignGuid(AgentUUID);
                if (agent != null)
                {
                    Logger.Instance.Verbose("Found agent by UUID: {0}. Name: {1} Domain: {2} IP: {3} MAC(s): {4} Policy: {5} Foreign GUID: {6}",
                            agent.AGENTGUID, agent.AGENTNAME, agent.AGENTDOMAIN, agent.AGENTIP, agent.MACADDRESS, agent.POLICYGUID, agent.FOREIGNAGENTGUID);

                    // A UUID hit counts only if the MAC and name also agree. Cloned machines can
                    // report the same UUID, so on a mismatch the UUID match is dropped and the
                    // other lookups run. The flag makes the record that is saved get a freshly
                    // generated UUID.
                    if ((!String.IsNullOrEmpty(agent.MACADDRESS) && !agent.IsAnyMACAddressIsSame(AgentMACAddresses)) || AgentName != agent.AGENTNAME)
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - consider case when agent reports the same UUID.Will add SetUUID deferred work and apply existing logic for agent lookup (without UUID)");
                        updateUuidForVmWorkItem = true;
                        agent = null;
                    }
                }
            }
            // base match off AgentGuid only if we didn't match off the UUID
            if (agent == null && !String.IsNullOrEmpty(AgentGuid))
            {
                agent = dbal.GetAgentByGuid(AgentGuid);
                if(agent !=null)
                {
                    // Here both the UUID and the installer's agent GUID point at records whose MAC
                    // or name differ. Neither can identify the machine, so a new record is forced
                    // with an empty GUID and a generated foreign GUID. The flag is cleared because
                    // that new record already gets a generated UUID.
                    if(updateUuidForVmWorkItem)
                    {
                        if ((!String.IsNullOrEmpty(agent.MACADDRESS) && !agent.IsAnyMACAddressIsSame(AgentMACAddresses)) || AgentName != agent.AGENTNAME)
                        {
                            Logger.Instance.Verbose("VDI virtual machine, cannot use UUID or agent GUID as identity.");
                            vdiVmDetected = true;
                            agent = null;
                        }
                        updateUuidForVmWorkItem = false;
                    }
                }
            }

            if (agent == null)
            {
                // if agent not found by AgentGuid and MAC address(es) given
                if (!string.IsNullOrEmpty(AgentMACAddresses))
                {
                    // Changed back to just a lookup by AGENTNAME. The mac address was causing a problem to modifications taking place.
                    List<AgentData> agents = dbal.GetAgentsByName(AgentName, string.Empty);
                    // A name match whose MAC addresses overlap wins first. After that comes a
                    // record with no MAC but a non-empty domain equal to the reported one. A
                    // record with an empty MAC and an empty domain is never taken here.
                    agent = agents.Where(a => a.IsAnyMACAddressIsSame(AgentMACAddresses)).FirstOrDefault();
                    if (agent == null)
                    {
                        agent = agents.Where(a => string.IsNullOrEmpty(a.MACADDRESS) &&
                            !string.IsNullOrEmpty(a.AGENTDOMAIN) && 
                            a.AGENTDOMAIN == AgentDomain).FirstOrDefault();
                    }
                }
                else
                {
                    // agent not found by AgentGuid and no mac address given, so look by name and domain
                    List<AgentData> agents = dbal.GetAgentsByName(AgentName, AgentDomain);
                    if (agents.Count > 0)
                        agent = agents[0];
                }
            }

            // if still not found, see if there may be an agent with the same ip
            if (agent == null)
            {
                // This searches by name using the IP. It catches records whose name was stored as
                // the IP, such as pending roaming agents created before the real name was known.
                List<AgentData> agents = dbal.GetAgentsByName(AgentIP, string.Empty);
                if (agents.Count > 0)
                    agent = agents[0];
            }

            if (agent == null)
            {
                var pendingRoamingAgents = dbal.GetAgentsByName(AgentName, string.Empty).Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.PendingRoaming);
                if (pendingRoamingAgents.Count() > 0)
                    agent = pendingRoamingAgents.First();
            }

            // OK, if still not found, then create one..
            if (agent == null)
            {
                Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - Adding NEW agent to catalog");
                agent = new AgentData
                {
                    AGENTGUID = !vdiVmDetected && !String.IsNullOrEmpty(AgentGuid) ? AgentGuid : string.Empty,
                    AGENTDOMAIN = AgentDomain ?? string.Empty,
                    AGENTNAME = AgentName,
                    AGENTPORT = AgentPort,
                    POLICYGUID = policyGuid,
                    AGENTSKU = defaultAgentSku,
                    LANGUAGECODE = "EN",
                    FOREIGNAGENTGUID = vdiVmDetected ? Business.Common.Cryptography.Hashing.NewGuid : !String.IsNullOrEmpty(AgentUUID) ? AgentUUID : string.Empty
                };
                // if AgentIP is passed, assign it to the agent.
                // there may be cases where agent is originally installed where IP cannot be determined 
                // and is set to 0.0.0.0, but then the user runs parent-agent-check remotecheck and the ip is then determined and this
                // case the ipaddress needs to be changed.
                // Note - This case does not talk about the conditional early in this function that is creating 
                // a ghost record when IP/Name doesn't match.  That section of code will start this whole flow over again
                // and the new, ghost, record created will then be updated by the following code block.
                agentCreated = true;
            }
            else
            {
                // The requested policy overrides the stored one, except on the VDI path. A null or
                // empty policy leaves the existing one unchanged.
                if (!string.IsNullOrEmpty(policyGuid) && agent.POLICYGUID != policyGuid && !vdiVmDetected)
                {
                    agent.POLICYGUID = policyGuid;
                }

                // A pending roaming agent skips the ghost check below. Its name is replaced only
                // when it still holds the IP as a placeholder.
                if(agent.AGENTSTATUSENUM == AgentStatusEnum.PendingRoaming)
                {
                    //-> we found pending roaming agent which needs to be updated to normal agent with new name!
                    if (agent.AGENTNAME == AgentIP)
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - updating agent. Name == IP {0}", AgentIP);
                        agent.AGENTNAME = AgentName;
                    }
                }
                else if (string.IsNullOrEmpty(AgentUUID) || string.IsNullOrEmpty(agent.FOREIGNAGENTGUID) || agent.FOREIGNAGENTGUID != AgentUUID)
                {
                    //UUID if present must match otherwise we need to create new agent. It recognize better the ghost machines.
                    if ((agent.AGENTNAME != AgentName && agent.AGENTIP != AgentIP && agent.AGENTNAME != AgentIP) ||
                        (agent.AGENTDOMAIN != string.Empty && AgentDomain != string.Empty && agent.AGENTDOMAIN != AgentDomain) ||
                        (!string.IsNullOrEmpty(agent.MACADDRESS) && !string.IsNullOrEmpty(AgentMACAddresses) && !agent.IsAnyMACAddressIsSame(AgentMACAddresses)))
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - 'ghosted' machine{0}\tName: {1} Domain: {2} IP: {3} MAC(s): {4}",
                                Environment.NewLine, AgentName, AgentDomain, AgentIP, AgentMACAddresses);
                        agent = new AgentData
                        {
                            AGENTGUID = string.Empty,
                            AGENTDOMAIN = AgentDomain ?? string.Empty,
                            AGENTNAME = AgentName,
                            AGENTPORT = AgentPort,
                            POLICYGUID = policyGuid,
                            AGENTSKU = defaultAgentSku,
                            LANGUAGECODE = "EN",
                            FOREIGNAGENTGUID = AgentUUID ?? string.Empty
                        };
                        agentCreated = true;
                    }
                }
            }

            // here we are updating the information that has been passed in with each AgentSync conversation.
            // since only one policy can be assigned to any machine at any one time, it's been decided that we will update each time.
            if (string.IsNullOrEmpty(agent.AGENTDOMAIN) && !string.IsNullOrEmpty(AgentDomain))
                agent.AGENTDOMAIN = AgentDomain;
            if (!string.IsNullOrEmpty(AgentIP))
                agent.AGENTIP = AgentIP;
            if (!string.IsNullOrEmpty(AgentMACAddresses))
                agent.MACADDRESS = AgentData.TruncateMACAddressesIfNeeded(AgentMACAddresses);
            if (!string.IsNullOrEmpty(AgentVersion))
                agent.AGENTVERSION = AgentVersion;

            // The generated UUID replaces whatever foreign GUID the record held, so it no longer
            // equals the UUID the cloned machine reports.
            if (!updateUuidForVmWorkItem)
            {
                if (!string.IsNullOrEmpty(AgentUUID) && string.IsNullOrEmpty(agent.FOREIGNAGENTGUID))
                    agent.FOREIGNAGENTGUID = AgentUUID;
            }
            else
            {
                agent.FOREIGNAGENTGUID = Business.Common.Cryptography.Hashing.NewGuid;
                Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - generate new UUID {0} for agent", agent.FOREIGNAGENTGUID);
            }

            agent.COMPUTERTYPE = ConvertToComputerType(ComputerType);
            agent.INSTALLERGUID = installerGuid;

            // now save if it's new or not!!
            agent.AGENTGUID = dbal.SaveAgent(agent);

            if (agentCreated && inquirer != null)
            {
                inquirer.InquireNow(InquiryTriggerEnum.ByRegisteringNewAgent, new List<string> { agent.AGENTGUID });
                Logger.Instance.Verbose("New agent with GUID: {0} created. Name: {1} Domain: {2} IP: {3} MAC(s): {4} Policy: {5}",
                    agent.AGENTGUID, agent.AGENTNAME, agent.AGENTDOMAIN, agent.AGENTIP, agent.MACADDRESS, agent.POLICYGUID);
            }
            else
            {
                Logger.Instance.Debug("Returning existing agent with GUID: {0} created. Name: {1} Domain: {2} IP: {3} MAC(s): {4} Policy: {5}",
                    agent.AGENTGUID, agent.AGENTNAME, agent.AGENTDOMAIN, agent.AGENTIP, agent.MACADDRESS, agent.POLICYGUID);
            }
            return agent;
        }

        public static int ConvertToComputerType(string computerTypeAsString)
        {
            // Matching is exact and case-sensitive. Anything else, including null, maps to
            // UNKNOWN.
            ComputerTypeEnum retVal = ComputerTypeEnum.UNKNOWN;
            if (!string.IsNullOrEmpty(computerTypeAsString))
            {
                if (computerTypeAsString == ComputerTypeEnum.WORKSTATION.ToString())
                    retVal = ComputerTypeEnum.WORKSTATION;
                else if (computerTypeAsString == ComputerTypeEnum.LAPTOP.ToString())
                    retVal = ComputerTypeEnum.LAPTOP;
                else if (computerTypeAsString == ComputerTypeEnum.SERVER.ToString())
                    retVal = ComputerTypeEnum.SERVER;
            }
            Logger.Instance.Debug("Assigned {0} computer type.", computerTypeAsString);
            return (int)retVal;
        }

        private static string AssignPolicyByComputerType(
            AutoPolicyAssignmentConfig autoPolicyAssignmentConfig,
            string ComputerType,
            IPolicyList iPolicyList)
        {
            string policyAssigned = iPolicyList.DefaultPolicyGUID;

            if (!string.IsNullOrEmpty(ComputerType) && autoPolicyAssignmentConfig.EnabledAutoPolicyAssignment)
            {
                if (ComputerType == ComputerTypeEnum.WORKSTATION.ToString())
                {
                    policyAssigned = autoPolicyAssignmentConfig.WorkstationsPolicyGuid;
                }
                else if (ComputerType == ComputerTypeEnum.LAPTOP.ToString())
                {
                    policyAssigned = autoPolicyAssignmentConfig.LaptopsPolicyGuid;
                }
                else if (ComputerType == ComputerTypeEnum.SERVER.ToString())
                {
                    policyAssigned = autoPolicyAssignmentConfig.ServersPolicyGuid;
                }

                Logger.Instance.Verbose("Retrieved policy GUID {0} for {1} computer type.", policyAssigned, ComputerType);
            }
            else
            {
                Logger.Instance.Verbose("Computer type not passed by agent or automatic policy assignment is turned off.");
            }

            // Covers unset or stale per-type GUIDs in the config. Unlike the caller's check, this
            // lookup is case-sensitive.
            if (!iPolicyList.GUIDs.Contains(policyAssigned))
            {
                policyAssigned = iPolicyList.DefaultPolicyGUID;
                Logger.Instance.Trace("Assigned policy does not exist, assign to Default.");
            }
            return policyAssigned;
        }
    }
}
