using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Policy;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Email;
using System.Xml.Schema;
using System.Xml.Serialization;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.Telemetry.Agent;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Enums;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.Agent
{
    public static class AgentCreator
    {
        public static int CreateAgentConfigAndUpdateDeployStatus(IDBAL dbal, IVssConfig config, IPolicyList policyList, string AgentGuid,
                                                                    HelloXmlData hxd, IEmailController emailController, out bool exceededInstalls)
        {
            exceededInstalls = false;
            try
            {
                var installerDAO = dbal.GetInstallerByGUID(hxd.InstallerGuid);

                // A limit of zero or less means unlimited. The check uses "<=", so with a limit of
                // 5 and 5 recorded installs the flag is already set. It only sets the out flag and
                // does not stop this install: the config is still built and the status is still
                // updated.
                if (installerDAO.MAX_INSTALLS_ALLOWED > 0 && installerDAO.MAX_INSTALLS_ALLOWED <= dbal.GetInstallsCount(installerDAO.INSTALLERGUID))
                {
                    Logger.Instance.Verbose("Installer {0} reached limit allowed installations ({1}).", installerDAO.INSTALLERGUID, installerDAO.MAX_INSTALLS_ALLOWED);
                    exceededInstalls = true;
                }

                string AgentConfigxml = null;
                bool agentCreated = false;
                string createdAgentGuid = CreateAgentConfig(dbal, config, policyList, null, hxd.PolicyGuid, AgentGuid, hxd.AgentName, hxd.AgentDomain,
                                                               hxd.AgentIp, hxd.AgentSoftwareVersion, hxd.MACAddress, hxd.ComputerType, hxd.UUID,
                                                               0, AgentLocationType.Remote, hxd.InstallerGuid, ref AgentConfigxml, out agentCreated);
                // AGT-8176: deploy init phase stopped to destroy and recreate Deploy statuses.
                AgentDeployStatusDAO agentDeployStatus = dbal.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
                // The catalogue may resolve this machine to a different record than the GUID the
                // installer reported, for example an existing agent found by UUID, name or MAC.
                // The status row stored under the reported GUID is then deleted and re-keyed to
                // the catalogue GUID, so only one status row follows the agent.
                if (createdAgentGuid != AgentGuid)
                {
                    dbal.DeleteAgentDeployStatus(AgentGuid);

                    agentDeployStatus.AGENTGUID = createdAgentGuid;
                }
                // This runs for both created and matched agents. The status is always reset to
                // CommandSent and takes the installer's policy name, whatever status it had
                // before.
                agentDeployStatus.LASTDEPLOYSTATUSID = (int)DeployStatusEnum.CommandSent;
                agentDeployStatus.POLICYNAME = installerDAO.POLICYNAME;
                dbal.UpdateAgentDeployStatus(agentDeployStatus);

				// A notice goes out only when a new catalogue record was made. A machine matched
				// to an existing record sends none.
				if (agentCreated && emailController != null)
				{
					RemoteInstallationEmailBuilder emailBuilder = new RemoteInstallationEmailBuilder(hxd.AgentName, DateTime.Now);

					emailController.SendEmail(emailBuilder.Build());
				}

                // Success is returned even when exceededInstalls is set. The caller has to read
                // the out flag to act on the limit. Any exception, including a lookup that returns
                // null, ends in Fail.
                return (int)DeployStatusEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not create agent config and update agent deploy status for agent GUID {0}.", AgentGuid);
                return (int)DeployStatusEnum.Fail;
            }
        }

        public static string CreateAgentConfig(IDBAL dbal, IVssConfig config, IPolicyList policyList, IComputerInquirerController inquirer, string PolicyGuid, string AgentGuid,
                                               string AgentName, string AgentDomain, string AgentIP, string AgentVersion, string AgentMACAddr,
                                               string ComputerType, string AgentUUID, int defaultAgentSku, AgentLocationType agentLocationType,
                                               string installerGuid, ref string AgentConfigXml, out bool agentCreated)
        {
            string AgentPolicyGuid;

            // Determine which policy applies
            // ... cert gave us a policy, so perform this expensive operation only if we must
            if (policyList.GUIDs.Contains(PolicyGuid.ToUpper()) && (PolicyGuid.ToUpper()) != policyList.DefaultPolicyGUID)
            {
                AgentPolicyGuid = PolicyGuid; // Yahoo! We know.
            }
            else
            {
                AgentPolicyGuid = AssignPolicyByComputerType(config.AutoPolicyAssignment, ComputerType, policyList);
            }

            // Look for the agent in our catalog before creating yet another doppelganger in our catalog!
            AgentData agent = LookupOrCreateAgentInCatalog(dbal, AgentPolicyGuid, AgentGuid, AgentName, AgentDomain, AgentIP, AgentMACAddr, AgentUUID, ComputerType, AgentVersion, defaultAgentSku, config.AgentPort, inquirer, installerGuid, out agentCreated);
            // Create AgentConfig.xml Data Stuffing ...

            AgentConfigFileXmlData AgentConfigXmlData = new AgentConfigFileXmlData()
            {
                AgentGUID = agent.AGENTGUID,
                AgentPort = agent.AGENTPORT,
                MagicNumber = agent.AGENTMAGICNUMBER,
                AgentIp = agent.AGENTIP,
                InstallerAgentGUID = AgentGuid,
                UUID = !string.IsNullOrEmpty(agent.FOREIGNAGENTGUID) && AgentUUID != agent.FOREIGNAGENTGUID ?
                                agent.FOREIGNAGENTGUID : string.Empty
            };

            AgentConfigXml = AgentConfigXmlData.ToXmlString();

            // Remote installs are marked roaming and saved before the roaming activation work is
            // queued with the config XML, so the stored status matches the queued work.
            if (agentLocationType == AgentLocationType.Remote)
            {
                agent.ISROAMING = true;
                agent.AGENTSTATUS = (int)ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnum.Roaming;

                dbal.SaveAgent(agent);

                dbal.AddDeferredWork(DeferredWorkItemTypeEnum.RoamingActivation, agent.AGENTGUID, AgentConfigXml, true);
            }

            // Property update work is queued for every agent, local or remote.
            dbal.AddDeferredWork(DeferredWorkItemTypeEnum.AgentUpdateProperties, agent.AGENTGUID, string.Empty, false);

            Logger.Instance.Trace("CreateAgentConfig(): AgentConfig.xml created. AgentName: {0} AgentIP: {1} AgentGuid: {2} Agent Config:{3}{4}{3}", AgentName,
                                  AgentIP, AgentGuid, Environment.NewLine, AgentConfigXml);

            // This runs after the agent has been saved, because it reloads the agent by GUID to
            // increment its attempt count.
            LogAgentInstallationAttempt(dbal, agent.AGENTGUID, agent.AGENTNAME);

            return agent.AGENTGUID;
        }

        /// <summary>
        /// Log attempted agent install
        /// </summary>
        /// <param name="dbal"></param>
        /// <param name="agentGuid"></param>
        /// <param name="agentName"></param>
        private static void LogAgentInstallationAttempt(IDBAL dbal, string agentGuid, string agentName)
        {
            // -1 means no deploy reason is known, and the method is then reported as a package
            // installation.
            int deployReason = -1;

            var rDAO = dbal.GetAgentDeployStatusDataByAgentGuid(agentGuid);
            //AGT-8176
            if (rDAO == null)
            {
                // If no status row exists under the GUID, one is looked up by name. This covers a
                // status recorded before the agent had its catalogue GUID.
                rDAO = dbal.GetAgentDeployStatusDataByAgentNameOrIP(agentName);
            }

            if (rDAO != null)
            {
                deployReason	= rDAO.LASTDEPLOYREASONID;
            }

            AgentData agent = dbal.GetAgentByGuid(agentGuid);

            if (agent != null)
            {
                agent.INSTALLATTEMPTS++;

                dbal.SaveAgent(agent);

                string installationMethod = string.Empty;
                if (deployReason != -1)
                {
                    installationMethod = ((LastAgentDeployReasonEnum)deployReason).GetEnumDescription();
                }
                else
                {
                    installationMethod = "Package Installation";
                }

                Logger.Instance.Debug("Attempting to install agent {0}. Attempt #{1}, installation method: {2}", agent.AGENTNAME, agent.INSTALLATTEMPTS, installationMethod);

                var agentTelemetryRecord =
                    new AgentTelemetryXmlData()
                        {
                            AgentGuid = agent.AGENTGUID,
                            AgentStatus = "Pending",
                            InstallationAttempts = agent.INSTALLATTEMPTS,
                            InstallationMethod = installationMethod,
                        };
                
				AgentsTelemetryXmlData.SaveAgentTelemetryToXmlFile(agentTelemetryRecord);
            }
        }

        /// <summary>
        /// This method lookup the agent in database. If agent is not found - new one is auto created
        /// </summary>
        /// <param name="policyGuid"></param>
        /// <param name="AgentGuid"></param>
        /// <param name="AgentName"></param>
        /// <param name="AgentDomain"></param>
        /// <param name="AgentIP"></param>
        /// <param name="AgentMACAddresses"></param>
        /// <param name="AgentPort"></param>
        /// <returns>Returns agent object</returns>
        private static AgentData LookupOrCreateAgentInCatalog(IDBAL dbal, string policyGuid, string AgentGuid, string AgentName, string AgentDomain, string AgentIP, string AgentMACAddresses,
                                                                string AgentUUID, string ComputerType, string AgentVersion, int defaultAgentSku, int AgentPort, IComputerInquirerController inquirer,
                                                                string installerGuid, out bool agentCreated)
        {
            AgentData agent = null;
            bool suspectAgentUUIDDuplication = false;

            Logger.Instance.Debug("Lookup Agent Guid <{0}> Name <{1}> Domain <{2}> IP <{3}> MACAddr(s) <{4}> Policy <{5}> UUID <{6}>",
                AgentGuid, AgentName, AgentDomain, AgentIP, AgentMACAddresses, policyGuid, AgentUUID);

            agentCreated = false;

            //  Filter 0 - Identify agent using UUID
            //  Upgraded agent is traited now via SetUUID agent mulan
            //  Active agent considered as existing with the same UUID, but different AgentGuid and network identifiers
            if (!string.IsNullOrEmpty(AgentUUID))
            {
                // Filter 0 runs first because the UUID survives reinstalls that change the agent
                // GUID. A UUID match is kept only if the name is equal and no stored MAC
                // conflicts. Otherwise the UUID is treated as shared by another machine.
                agent = dbal.GetAgentByForeignGuid(AgentUUID);

                if (agent != null)
                {
                    Logger.Instance.Verbose("Found agent by UUID: {0}. Name: {1} Domain: {2} IP: {3} MAC(s): {4} Policy: {5} Foreign GUID: {6}",
                        agent.AGENTGUID, agent.AGENTNAME, agent.AGENTDOMAIN, agent.AGENTIP, agent.MACADDRESS, agent.POLICYGUID, agent.FOREIGNAGENTGUID);
                    if ((!string.IsNullOrEmpty(agent.MACADDRESS) && !agent.IsAnyMACAddressIsSame(AgentMACAddresses)) ||
                        (AgentName != agent.AGENTNAME))
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - consider case when agent reports the same UUID." +
                            "Will add SetUUID deferred work and apply existing logic for agent lookup (without UUID)");
                        // The UUID match is dropped and the other filters run. Later in this
                        // method, whichever record ends up being used gets a freshly generated
                        // foreign GUID instead of this UUID.
                        suspectAgentUUIDDuplication = true;
                        agent = null;
                    }
                }
            }

            //  Filter I - Identify agent using Agent Guid
            if (agent == null)
            {
                if (!string.IsNullOrEmpty(AgentGuid))
                {
                    agent = dbal.GetAgentByGuid(AgentGuid);
                }
            }

            //  Filter II - Identify agent using MAC address and Name
            if (agent == null)
            {
                if (!string.IsNullOrEmpty(AgentMACAddresses))
                {
                    var agents = dbal.GetAgentsByName(AgentName, string.Empty);
                    // A name match is preferred when it shares any MAC address. Otherwise the
                    // method falls back to a same-name record that has no stored MAC and an equal,
                    // non-empty domain.
                    agent = agents.Where(a => a.IsAnyMACAddressIsSame(AgentMACAddresses)).FirstOrDefault();

                    if (agent == null)
                    {
                        agent = agents.Where(a => string.IsNullOrEmpty(a.MACADDRESS) && !string.IsNullOrEmpty(a.AGENTDOMAIN) && a.AGENTDOMAIN == AgentDomain).FirstOrDefault();
                    }
                }
                else
                {
                    // Without MACs, name and domain together must match, and the first hit is
                    // taken.
                    var agents = dbal.GetAgentsByName(AgentName, AgentDomain);

                    if (agents.Count > 0)
                    {
                        agent = agents[0];
                    }
                }
            }

            //  Filter III - Identify agent using IP address (IPv4 or IPv6) and IP address in Name field (very weird case though)
            if (agent == null)
            {
                // Some records carry the IP address in the name field. The first record whose name
                // equals the reported IP is taken.
                var agents = dbal.GetAgentsByName(AgentIP, string.Empty);

                if (agents.Count > 0)
                {
                    agent = agents[0];
                }
            }

            if (agent == null)
            {
                // As a last resort, a roaming record with the same name is reused, whatever its
                // domain or MAC.
                IEnumerable<AgentData> agents = dbal.GetAgentsByName(AgentName, string.Empty).Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.Roaming);

                if (agents.Count() > 0)
                {
                    agent = agents.First();
                }
            }

            // Filter IV - agent::will create agent anyway
            if (agent == null)
            {
                Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - Adding NEW agent to catalog");

                agent = new AgentData() // Create a new agent record ...
                {
                    AGENTGUID = AgentGuid ?? string.Empty, // The infamous GUID ...
                    AGENTDOMAIN = AgentDomain ?? string.Empty, // The never infamous DOMAIN ...
                    AGENTNAME = AgentName, // The Name of the agent machine ...
                    AGENTPORT = AgentPort, // QED
                    POLICYGUID = policyGuid, // To connect with policy database ...
                    AGENTSKU = defaultAgentSku,
					LANGUAGECODE = "EN", // Default Language Code for new agent will be via English.
					FOREIGNAGENTGUID = AgentUUID ?? string.Empty //Set Agent's UUID as foreign key
                };

                agentCreated = true; // Mark this event, maybe we should email ... to keep track.
            }
            else
            {
                // An existing record always takes the newly resolved policy when one is given, so
                // this overrides any policy set earlier.
                if (!string.IsNullOrEmpty(policyGuid))
                {
                    if (agent.POLICYGUID != policyGuid)
                    {
                        agent.POLICYGUID = policyGuid;
                    }
                }

                // Existing agent, may be a new OEM product, However, need update agent name from IP to Hostname.
                if (agent.AGENTSTATUSENUM == AgentStatusEnum.Roaming)
                {
                    // Roaming records first created under an IP address are renamed to the real
                    // host name once the agent reports it.
                    if (agent.AGENTNAME == AgentIP)
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - updating agent. Name == IP {0}", AgentIP);
                        agent.AGENTNAME = AgentName;
                    }
                }
                else if (string.IsNullOrEmpty(AgentUUID) || string.IsNullOrEmpty(agent.FOREIGNAGENTGUID) || agent.FOREIGNAGENTGUID != AgentUUID)
                {   // Agent exist by filter III, but for GetAgentsByName. It is not match. Replace with new GUID.
                    //  UUID of the agent is different. ASSUME that agent experienced upgrade and MAC changes.
                    //  Check if there is ipv6Address field in the agent table, not used by now.
                    if ((agent.AGENTNAME != AgentName && agent.AGENTIP != AgentIP && agent.AGENTNAME != AgentIP) ||
                        (agent.AGENTDOMAIN != string.Empty && AgentDomain != string.Empty && agent.AGENTDOMAIN != AgentDomain) ||
                        (!string.IsNullOrEmpty(agent.MACADDRESS) && !string.IsNullOrEmpty(AgentMACAddresses) && !agent.IsAnyMACAddressIsSame(AgentMACAddresses)))
                    {
                        Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - 'ghosted' machine{0}\tName: {1} Domain: {2} IP: {3} MAC(s): {4}",
                            Environment.NewLine, AgentName, AgentDomain, AgentIP, AgentMACAddresses);
                        agent = new AgentData() // Create a new agent record ...
                        {
                            AGENTGUID = string.Empty, // The infamous GUID ...
                            AGENTDOMAIN = AgentDomain ?? string.Empty, // The never infamous DOMAIN ...
                            AGENTNAME = AgentName, // The Name of the agent machine ...
                            AGENTPORT = AgentPort, // QED
                            POLICYGUID = policyGuid, // To connect with policy database ...
                            AGENTSKU = defaultAgentSku,
                            LANGUAGECODE = "EN", // Default Language Code for new agent will be via English.
                            FOREIGNAGENTGUID = AgentUUID ?? string.Empty //Set Agent's UUID as foreign key
                        };

                        agentCreated = true; // Mark this event, maybe we should email ... to keep track.
                    }
                }
            }

            // Don't change some fields unless we have the info. Old agents don't understand
            // deployment yet, and new agents authenticate through hidden portals ... 
            // Until they all use deployed AgentGuid and support deployment. Don't disturb
            // agent values. We pay this performance overhead, because we must.
            if (string.IsNullOrEmpty(agent.AGENTDOMAIN))
            {
                if (!string.IsNullOrEmpty(AgentDomain))
                {
                    agent.AGENTDOMAIN = AgentDomain;
                }
            }

            if (!string.IsNullOrEmpty(AgentIP))
            {
                agent.AGENTIP = AgentIP;
            }

            if (!string.IsNullOrEmpty(AgentMACAddresses))
            {
                agent.MACADDRESS = AgentMACAddresses;
            }

            if (!string.IsNullOrEmpty(AgentVersion))
            {
                agent.AGENTVERSION = AgentVersion;
            }

            if (!suspectAgentUUIDDuplication)
            {
                // A reported UUID is adopted only when the record has none. An existing foreign
                // GUID is never replaced here.
                if (!string.IsNullOrEmpty(AgentUUID) && string.IsNullOrEmpty(agent.FOREIGNAGENTGUID))
                {
                    agent.FOREIGNAGENTGUID = AgentUUID;
                }
            }
            else
            {
                // resolve possible UUID duplications for local cases further; AGT-5586
                agent.FOREIGNAGENTGUID = Hashing.NewGuid;
                Logger.Instance.Verbose("LookupOrCreateAgentInCatalog - generate new UUID {0} for agent", agent.FOREIGNAGENTGUID);
            }

            // The computer type and installer GUID are always overwritten. An unrecognised type is
            // stored as NONE.
            agent.COMPUTERTYPE = ConvertToComputerType(ComputerType);
            agent.INSTALLERGUID = installerGuid;

            // The one sacred operation that never changes is the connection
            // between the arbitrary AgentName and primary AgentGuid. All of
            // our assumptions about agent-installer relationships were dead
            // wrong ... because the damm OEM partner don't use a real install
            // log ... and use a different install log to give to always stateless
            // new agent AGENT... GUID(s).

            // BTW: Note that AgentName remains in the DAO to be displayed to
            // the administrator in the UI and reports. The unique long guid
            // is just for lookups. Agents could be named unique hex-strings.
            // Who cares? This server only sits in the middle. I.E. we don't
            // know or sweat who is ringing the doorbell, but we use our round
            // window to get a preview.

            agent.AGENTGUID = dbal.SaveAgent(agent); // Updates this catalog. Didn't fight network agent manager.

            // An inquiry is started only for newly created records, and only when an inquirer is
            // supplied. The remote path passes null, so it never triggers one.
            if (agentCreated && inquirer != null)
            {
                var inquiryRequest = new List<string>() { agent.AGENTGUID };
                inquirer.InquireNow(InquiryTriggerEnum.ByRegisteringNewAgent, inquiryRequest);
                
                Logger.Instance.Verbose("New agent with GUID: {0} created. Name: {1} Domain: {2} IP: {3} MAC(s): {4} Policy: {5}",
                    agent.AGENTGUID, agent.AGENTNAME, agent.AGENTDOMAIN, agent.AGENTIP, agent.MACADDRESS, agent.POLICYGUID);
            }

            return agent; // into the Diti with the new GUID)
        }

        /// <summary>
        /// The match is exact and case-sensitive against the enum names. Empty, null or unknown
        /// input yields NONE.
        /// </summary>
        public static int ConvertToComputerType(string computerTypeAsString)
        {
            ComputerTypeEnum computerType = ComputerTypeEnum.UNKNOWN;

            if (!string.IsNullOrEmpty(computerTypeAsString))
            {
                if (computerTypeAsString == ComputerTypeEnum.WORKSTATION.ToString())
                {
                    computerType = ComputerTypeEnum.WORKSTATION;
                }
                else if (computerTypeAsString == ComputerTypeEnum.LAPTOP.ToString())
                {
                    computerType = ComputerTypeEnum.LAPTOP;
                }
                else if (computerTypeAsString == ComputerTypeEnum.SERVER.ToString())
                {
                    computerType = ComputerTypeEnum.SERVER;
                }
            }

            Logger.Instance.Verbose("Assigned {0} computer type.", computerTypeAsString);

            return (int)computerType;
        }

        private static string AssignPolicyByComputerType(AutoPolicyAssignmentConfig autoPolicyAssignmentConfig, string ComputerType, IPolicyList iPolicyList)
        {
            // The default policy is the start value. It stays in place when auto assignment is
            // off, when the type is missing, or when the type is unrecognised.
            string AgentPolicyGuid = iPolicyList.DefaultPolicyGUID;

            if (!string.IsNullOrEmpty(ComputerType) && autoPolicyAssignmentConfig.EnabledAutoPolicyAssignment)
            {
                if (ComputerType == ComputerTypeEnum.WORKSTATION.ToString())
                {
                    AgentPolicyGuid = autoPolicyAssignmentConfig.WorkstationsPolicyGuid;
                }
                else if (ComputerType == ComputerTypeEnum.LAPTOP.ToString())
                {
                    AgentPolicyGuid = autoPolicyAssignmentConfig.LaptopsPolicyGuid;
                }
                else if (ComputerType == ComputerTypeEnum.SERVER.ToString())
                {
                    AgentPolicyGuid = autoPolicyAssignmentConfig.ServersPolicyGuid;
                }

                Logger.Instance.Verbose("Retrieved policy GUID {0} for {1} computer type.", AgentPolicyGuid, ComputerType);
            }
            else
            {
                Logger.Instance.Verbose("Computer type not passed by agent or automatic policy assignment is turned off.");
            }

            //If the assigned policy does not exist in the system we will override it with the 
            //default VSE policy.

            if (!iPolicyList.GUIDs.Contains(AgentPolicyGuid))
            {
                AgentPolicyGuid = iPolicyList.DefaultPolicyGUID;
                Logger.Instance.Trace("Assigned policy does not exist, assign to Default.");
            }

            return AgentPolicyGuid;
        }      
    }
}
