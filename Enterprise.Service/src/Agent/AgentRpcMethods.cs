/*
 * Serves the remoting calls that endpoint agents make to the server: config registration, policy
 * retrieval, Hello check-ins, package index and chunk downloads, event posting, chunked log
 * uploads and definition URLs. Most entry points return ServerBusy when DBALCache reports no
 * database connection. Many then check a Base64 SHA-1 digest through ValidateUnicodeCaller before
 * touching the agent catalog. The config calls queue AgentConfiguration deferred work, and the
 * next Hello delivers queued items with the agent's current policy put in, then purges them.
 * VpeSendFile and DeprecateIncomingFiles share the static IncomingAgentFiles list of partial
 * uploads under a Monitor lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AgentCommunicationLibrary;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Telemetry.Agent;
using Enterprise.Logging;
using Enterprise.Service.Controllers;
using Newtonsoft.Json;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Agent;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.ServiceLibrary.Email;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Business.ServiceLibrary.Updates;
using ZENVIVIO.Foundation;
using AgentCreator = ZENVIVIO.Business.ServiceLibrary.Agent.AgentCreator;

namespace Enterprise.Service.Agent
{
    /// <summary>
    /// As a MarshalByRefObject, the instance is called across the remoting boundary by reference
    /// rather than copied. Every public method returns a ReturnCodeEnum value cast to int and hands
    /// its results back through out or ref parameters.
    /// </summary>
    public class AgentRpcMethods : MarshalByRefObject, IAgentRpcMethods
    {
        /// <summary>
        /// Backing field for Controller. It stays null until Controller is first read, which in
        /// this class happens only when VpeGetPackageNext is called.
        /// </summary>
        private IUpdateController _controller;

        public IUpdateController Controller
        {
            // Created on the first read and reused for every later chunk request.
            get { return (_controller ?? (_controller = new UpdateController())); }
        }

        /// <summary>
        /// Registers or finds a Mac agent and returns a minimal config XML holding its GUID, port
        /// and magic number. The result is Failure when the SKU is not ConsumerMac or when any step
        /// throws, and Success otherwise. It takes no Digest argument and does not check
        /// DBALCache.IsConnected.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int GetMacAgentConfig(string ComputerName, string IPV4, string ComputerDomain, int AgentSku, out string AgentConfigXml)
        {
            // Only the catch block changes this value, so any path that completes the try returns
            // Success.
            var result = (int)ReturnCodeEnum.Success;
            // Set before the SKU test, so even a rejected call hands back an empty string rather
            // than null.
            AgentConfigXml = string.Empty;

            // only for Mac
            if (AgentSku != (int)AgentSkuEnum.ConsumerMac)
            {
                // Non-Mac SKUs are turned away before any database access.
                return (int)ReturnCodeEnum.Failure;
            }
            try
            {
                // Find agent data row in database. If no match found, create one.
                var agentRow = null as AgentData;
                // The first lookup matches on computer name plus domain and takes the first row
                // when several match.
                var matchingAgents = ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.DBAL.GetAgentsByName(ComputerName, ComputerDomain);
                if (matchingAgents.Count > 0) 
                { 
                    agentRow = matchingAgents[0];
                }
                if (agentRow == null) // If agent name doesn't exist, try by IP.
                {
                    // The fallback matches the IPv4 text against the name column with an empty
                    // domain. This covers agents catalogued under their address instead of a host
                    // name.
                    matchingAgents = ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.DBAL.GetAgentsByName(IPV4, string.Empty);
                    if (matchingAgents.Count > 0) 
                    { 
                        agentRow = matchingAgents[0];
                    }
                }

                // Read once here. It is used both to fill a new row and to repair an existing row
                // whose policy is not a Mac policy.
                var defaultMacPolicyGuid = PolicyListCache.Instance.DefaultMacPolicyGUID;

                if (agentRow == null)
                {
                    // A new row gets an empty GUID, port from config, Mac device type, ConsumerMac
                    // SKU, English language and ProtectionEnabled status. The version string is a
                    // placeholder, as the inline comment notes.
                    agentRow = new AgentData
                    {
                        AGENTGUID = string.Empty,
                        AGENTDOMAIN = ComputerDomain ?? string.Empty,
                        AGENTNAME = ComputerName,
                        AGENTIP = IPV4,
                        AGENTPORT = VssConfigCache.Config.AgentPort,
                        AGENTVERSION = "6.0.0", // Version doesn't matter for the config file creation, Agent will resend it soon.
                        POLICYGUID = defaultMacPolicyGuid,
                        AGENTSKU = (int)AgentSkuEnum.ConsumerMac,
                        LANGUAGECODE = LanguageCodeEnum.EN.ToString(),
                        DEVICETYPE = (int)AgentDeviceTypeEnum.Mac,
                        AGENTSTATUS = (int)AgentStatusEnum.ProtectionEnabled
                    };

                    // SaveAgent returns the GUID of the saved row. Writing it back makes the
                    // config and the deferred work below refer to the stored agent.
                    agentRow.AGENTGUID = DBALCache.DBAL.SaveAgent(agentRow);
                }

                // The config carries only the identity values the agent needs for later
                // authenticated calls: its GUID, port and the magic number read from the row.
                var agentConfig = new AgentConfigFileXmlData
                {
                    AgentGUID = agentRow.AGENTGUID,
                    AgentPort = agentRow.AGENTPORT,
                    MagicNumber = agentRow.AGENTMAGICNUMBER
                };

                //use default Mac policy if assigned policy type is not Mac
                if (agentRow != null)
                {
                    // The current site's policies are scanned for the agent's POLICYGUID, and
                    // FirstOrDefault picks the matching one.
                    var policies = DBALCache.DBAL.GetPolicies(DBALCache.SiteGuid).Values;
                    var policy = policies.Where(y => y.GUID == agentRow.POLICYGUID).FirstOrDefault();
                    // If the assigned policy is of any type other than Mac, the row is moved to
                    // the default Mac policy, stamped as a Mac device with the ConsumerMac SKU,
                    // and saved again. The config XML built above is not affected, since it holds
                    // no policy.
                    if (policy.PolicyType != (int)PolicyTypeEnum.Mac)
                    {
                        agentRow.POLICYGUID = defaultMacPolicyGuid;
                        agentRow.DEVICETYPE = (int) AgentDeviceTypeEnum.Mac;
                        agentRow.AGENTSKU = (int) AgentSkuEnum.ConsumerMac;
                        DBALCache.DBAL.SaveAgent(agentRow);
                    }
                }

                
                var axXml = agentConfig.ToXmlString();
                // Serialization adds the standard xsi and xsd namespace declarations, a default
                // AgentConfig namespace and a UTF-16 XML declaration. These Replace calls remove
                // them so the agent receives bare elements. Each search string must match the
                // serializer's output exactly, including the trailing space after the xsd
                // declaration.
                var axXmlFinal = axXml.Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ", "");
                axXmlFinal = axXmlFinal.Replace("xmlns=\"AgentConfig\"", ""); 
                // Unlike VpeGetAgentConfig, this call also removes the XML declaration, leaving
                // only the root element and its children.
                AgentConfigXml = axXmlFinal.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                // Queues AgentConfiguration deferred work for this agent. On its next Hello,
                // VpeHelloInternal replaces that item's data with the agent's current policy XML
                // and delivers it.
                DBALCache.DBAL.AddDeferredWork(DeferredWorkItemTypeEnum.AgentConfiguration, agentRow.AGENTGUID, string.Empty, false);
                Logger.Instance.Trace("GetMacAgentConfig(): AgentConfig.xml created. AgentName: {0} AgentIP: {1} AgentGuid: {2}",
                    ComputerName,
                    IPV4,
                    agentRow.AGENTGUID);
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups, saves or serialization all end here and make the
                // result Failure. AgentConfigXml keeps whatever was already assigned, normally the
                // empty string.
                Logger.Instance.Error(ex,
                    "VpeGetAgentConfigEx() failed. AgentName: {0} AgentDomain: {2} AgentIP: {1}",
                    ComputerName,
                    IPV4,
                    ComputerDomain);

                result = (int)ReturnCodeEnum.Failure;
            }

            return result;
        }

        /// <summary>
        /// Older signature with no MAC, computer type or UUID. ValidateUnicodeCaller concatenates
        /// its arguments, so the three empty strings add nothing. The expected digest therefore
        /// equals one computed over only the arguments this signature carries.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetAgentConfigEx(string PolicyGuid, string AgentGuid, string AgentName, string AgentDomain,
                                       string AgentIP, string AgentVersion, string Digest, out string AgentConfigXml)
        {
            // Call the new method, only the args that we actually have:
            return VpeGetAgentConfigWithMACAddr(
                PolicyGuid, AgentGuid, AgentName, AgentDomain, AgentIP, AgentVersion, Digest,
                string.Empty, string.Empty, string.Empty,
                out AgentConfigXml);
        }

        /// <summary>
        /// Authenticates the caller, then leaves finding or creating the agent and building the XML
        /// to AgentCreator.CreateAgentConfig. It returns ServerBusy without a database connection,
        /// FailAuthentication when neither magic number validates, Failure on an exception, and
        /// Success otherwise.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetAgentConfigWithMACAddr(string PolicyGuid, string AgentGuid, string AgentName,
                                                string AgentDomain, string AgentIP, string AgentVersion, string Digest,
                                                string AgentMACAddr, string ComputerType, string AgentUUID, out string AgentConfigXml)
        {
            // Stays null until CreateAgentConfig fills it through the ref argument, so every early
            // return hands back null.
            AgentConfigXml = null;
            int encryptionType;
            // This runs before the try block, so a null or unparsable AgentVersion throws out of
            // this method instead of returning Failure.
            Version v = new Version(AgentVersion);
            // Version parses major.minor.build.revision. "5.0.4500.0" has Major 5 and Build 4500
            // and selects Unicode. "3.9.4500.0" (Major 3) and "5.0.1200.0" (Build 1200) both
            // select Ascii.
            if ((v.Major >= 4) && (v.Build >= 4400))
            {
                encryptionType = (int)EncryptionTypeEnum.Unicode; //4.4.0.4400 or above uses Agent Base64 message Digest, Unicode encryption.
            }
            else
            {
                encryptionType = (int)EncryptionTypeEnum.Ascii; //prior to 4.4.0.4400 uses Agent Base64 message Digest, Ascii encryption.
            }

            // Checked after the version is parsed but before any database use. ServerBusy tells
            // the agent the server cannot answer right now.
            if (DBALCache.IsConnected == false)
            {
                return (int) ReturnCodeEnum.ServerBusy;
            }

            try
            {
              // Validate the Digest. Can't just fail if magic number doesn't match, because
              // users of Recovery Mode won't have the correct magic number.  Instead, first
              // try the site specific magic number.  If that fails, and HelloMode is true, try
              // the default Server magic number.
                if (!ValidateUnicodeCaller(VssConfigCache.Config, Digest,
                                                   DefaultMagicNumber.SiteSpecificMagicNumber,
                                                   PolicyGuid,
                                                   AgentGuid,
                                                   AgentName,
                                                   AgentDomain,
                                                   AgentIP,
                                                   AgentMACAddr,
                                                   ComputerType,
                                                   AgentUUID,
                                                   AgentVersion))
                {
                    // The site-specific number failed. Without HelloMode there is no fallback, and
                    // the call is rejected here.
                    if (!VssConfigCache.Config.HelloMode)
                    {
                        Logger.Instance.Error(
                            "VpeGetAgentConfigWithMACAddr() failed to validate caller. The site specific magic number did not match and agent recovery mode is disabled. AgentName: {0} AgentDomain: {3} AgentIP: {1} AgentGuid {2}",
                            AgentName,
                            AgentIP,
                            AgentGuid,
                            AgentDomain);
                        return (int) ReturnCodeEnum.FailAuthentication;
                    }
                    // The HelloMode fallback recomputes the digest with the default MagicNumber
                    // over the same ten values in the same order. Order matters because the values
                    // are concatenated before hashing.
                    if (!ValidateUnicodeCaller(VssConfigCache.Config, Digest,
                                                       DefaultMagicNumber.MagicNumber,
                                                       PolicyGuid,
                                                       AgentGuid,
                                                       AgentName,
                                                       AgentDomain,
                                                       AgentIP,
                                                       AgentMACAddr,
                                                       ComputerType,
                                                       AgentUUID,
                                                       AgentVersion))
                    {
                        Logger.Instance.Verbose(
                            "VpeGetAgentConfigWithMACAddr() failed to validate caller. AgentName: {0} AgentDomain: {3} AgentIP: {1} AgentGuid {2}",
                            AgentName,
                            AgentIP,
                            AgentGuid,
                            AgentDomain);
                        return (int) ReturnCodeEnum.FailAuthentication;
                    }
                }

                Logger.Instance.Verbose("Get AgentConfigWithMACAddr: Agent Guid <{0}> Name <{1}> Domain <{2}> IP <{3}> MACAddr(s) <{4}> Policy <{5}> UUID <{6}> Type {7}",
                    AgentGuid, AgentName, AgentDomain, AgentIP, AgentMACAddr, PolicyGuid, AgentUUID, ComputerType);

                bool managedAgentDesktop;
                // AgentCreator does the lookup, creation and XML building. This call supplies the
                // live caches, the encryption type chosen from the version, AgentLocationType.None
                // and an empty extra string, and receives the XML through the ref argument.
                AgentCreator.CreateAgentConfig(
                    DBALCache.DBAL,
                    VssConfigCache.Config,
                    PolicyListCache.Instance,
                    (IComputerInquirerController)ComputerInquirerController.Instance,
                    PolicyGuid,
                    AgentGuid,
                    AgentName,
                    AgentDomain,
                    AgentIP,
                    AgentVersion,
                    AgentMACAddr,
                    ComputerType,
                    AgentUUID,
                    encryptionType,
                    AgentLocationType.None,
                    string.Empty,
                    ref AgentConfigXml,
                    out managedAgentDesktop);

                return (int) ReturnCodeEnum.Success;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and fall through to the final Failure return, leaving
                // AgentConfigXml as CreateAgentConfig left it.
                Logger.Instance.Error(ex,
                                      "VpeGetAgentConfigWithMACAddr() failed. AgentName: {0} AgentDomain: {3} AgentIP: {1} AgentGuid: {2}",
                                      AgentName,
                                      AgentIP,
                                      AgentGuid,
                                      AgentDomain);
            }

            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Called by a remote roaming agent when it starts. ZENVIVIO agents will call VpeHello.
        /// </summary>
        public int GetConfigForRemoteAgent(string HelloDataXml, string AgentGuid, string Digest)
        {
            // The database check lives in this public wrapper. The private method below receives
            // the database layer, config, policy list, email controller and license as arguments
            // instead of reading DBALCache or VssConfigCache itself.
            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            // Passes the site GUID, the live caches, a new EmailController built from the current
            // config, and the current license.
            return GetConfigForRemoteAgentTestable(
                DBALCache.SiteGuid,
                DBALCache.DBAL,
                VssConfigCache.Config,
                PolicyListCache.Instance,
                HelloDataXml,
                AgentGuid,
                Digest,
                new EmailController(VssConfigCache.Config),
                CseLicenseCache.License);
        }

        /// <summary>
        /// Decides whether a roaming agent's install Hello may go ahead and, when the policy
        /// auto-approves, creates its config and deploy status. Checks run in this order: site
        /// setting, digest, policy existence, installer rules, then the policy's approval settings.
        /// Each failing check returns its own code.
        /// </summary>
        private static int GetConfigForRemoteAgentTestable(
            string siteGuid,
            IDBAL dbal,
            IVssConfig config,
            IPolicyList policyList,
            string HelloDataXml,
            string AgentGuid,
            string Digest,
            IEmailController emailController,
            ICseLicense license)
        {
            try
            {
                // The site-wide switch is checked before parsing, so a disabled site rejects every
                // message with FailAuthentication.
                if (!config.DeploymentSettings.AllowRoamingAgentInstallation)
                {
                    Logger.Instance.Trace("Roaming Agent Installation is disabled in Site Properties, message {0} ignored.", HelloDataXml);
                    return (int)ReturnCodeEnum.FailAuthentication;
                }

                // Parsed before validation because the failure log lines need the agent name and
                // IP. The digest itself is computed over the raw HelloDataXml string.
                var hxd = HelloXmlData.FromXmlString(HelloDataXml);

                Logger.Instance.Verbose("GetConfigForRemoteAgent GUID {0} - {1}", AgentGuid, HelloDataXml);

                // Digest may hold two space-separated parts: the first for the site-specific
                // number, the second for the default number. "X Y" gives [X, Y], "X" gives [X],
                // and a null or empty Digest gives no parts.
                var digestParts = !string.IsNullOrEmpty(Digest) ? Digest.Split(' ') : new string[0];
                // With no parts the test short-circuits before indexing, so an empty digest never
                // reaches ValidateUnicodeCaller.
                if (digestParts.Length == 0 ||
                    !ValidateUnicodeCaller(config, digestParts[0],
                                                   DefaultMagicNumber.SiteSpecificMagicNumber,
                                                   HelloDataXml,
                                                   AgentGuid))
                {
                    // With no parts the call fails here even when HelloMode is on, because there
                    // is no second digest to try.
                    if (!config.HelloMode || digestParts.Length == 0)
                    {
                        Logger.Instance.Error(
                            "GetConfigForRemoteAgent failed to validate caller. The site specific magic number did not match and agent recovery mode is disabled." +
                            "AgentGuid: {0} AgentName: {1} AgentIP: {2}",
                            AgentGuid,
                            hxd.AgentName,
                            hxd.AgentIp);
                        return (int)ReturnCodeEnum.FailAuthentication;
                    }
                    // A single part means there is no default-number digest, so once the first
                    // part has failed the call always fails here.
                    if (digestParts.Length == 1 ||
                        !ValidateUnicodeCaller(config, digestParts[1],
                                                       DefaultMagicNumber.MagicNumber,
                                                       HelloDataXml,
                                                       AgentGuid))
                    {
                        Logger.Instance.Verbose(
                            "GetConfigForRemoteAgent failed to validate caller. AgentGuid: {0} AgentName: {1} AgentIP: {2}",
                            AgentGuid,
                            hxd.AgentName,
                            hxd.AgentIp);
                        return (int)ReturnCodeEnum.FailAuthentication;
                    }
                }
                // The Hello's policy GUID is upper-cased before the Contains test. A policy not in
                // the list yields AccessDenied.
                if (!policyList.GUIDs.Contains(hxd.PolicyGuid.ToUpper()))
                {
                    Logger.Instance.Verbose("Remote installation is not allowed to not existing policy {0}.", hxd.PolicyGuid.ToUpper());
                    return (int)ReturnCodeEnum.AccessDenied;
                }

                InstallerDAO installer;
                // May write deploy status and installer counters as a side effect. It returns true
                // only when the deploy status ends as RoamingAwaitingApproval.
                if (!IsInstallationAllowedForComputer(dbal, AgentGuid, HelloDataXml, hxd, out installer))
                {
                    return (int)ReturnCodeEnum.AccessDenied;
                }

                // Reached only when the installer accepted the request. If the policy does not
                // both enable roaming access and auto-approve, the deploy status stays
                // RoamingAwaitingApproval and Success is returned without creating a config.
                var policy = policyList.GetPolicy(hxd.PolicyGuid);
                if (!policy.AgentSettings.RoamingAccessEnabled ||
                    !policy.AgentSettings.AutoApproveRoamingAgents)
                {
                    Logger.Instance.Verbose("Manual approval is required to proceed with installation for {0} computer.", hxd.AgentName);
                    return (int)ReturnCodeEnum.Success;
                }

                var managedAgentDesktop = false;

                // On the auto-approved path, AgentCreator builds the config and updates the deploy
                // status. Its return code is passed straight back to the agent.
                return AgentCreator.CreateAgentConfigAndUpdateDeployStatus(dbal, config, policyList, AgentGuid, hxd, emailController, out managedAgentDesktop);
            }
            catch (Exception ex)
            {
                // Parse errors in the Hello XML and any other exceptions give Failure.
                Logger.Instance.Error(ex, "GetConfigForRemoteAgent() failed. AgentGuid: {0}", AgentGuid);
                return (int)ReturnCodeEnum.Failure;
            }
        }

        /// <summary>
        /// Applies installer rules to a roaming install request. If the installer is missing, it
        /// logs and returns false with no writes. Otherwise the installer is saved at the end so
        /// IGNORED_COUNT increments persist. A deploy status row is written only when the installer
        /// is active and the agent is not PendingRemove.
        /// </summary>
        private static bool IsInstallationAllowedForComputer(IDBAL dbal, string agentGuid, string helloXml, HelloXmlData hxd, out InstallerDAO installer)
        {
            bool result = false;

            // The out parameter is assigned first, so the caller gets null when the installer GUID
            // is unknown.
            installer = dbal.GetInstallerByGUID(hxd.InstallerGuid);
            if (installer != null)
            {
                // The existing deploy status for this agent, or null on a first attempt.
                var ads = dbal.GetAgentDeployStatusDataByAgentGuid(agentGuid);

                // The request is blocked when the installer is inactive or the agent's last status
                // is PendingRemove. The else branch counts such requests as ignored.
                if (!installer.INACTIVE  &&
                    (ads == null || (AgentDeployStatusEnum)ads.LASTDEPLOYSTATUSID != AgentDeployStatusEnum.PendingRemove))
                {
                    if (ads == null)
                    {
                        // On a first attempt a new row is created, filled below and written by
                        // UpdateAgentDeployStatus.
                        ads = new AgentDeployStatusDAO();
                    }

                    ads.AGENTGUID = agentGuid;
                    ads.AGENTNAMEORIP = hxd.AgentName;
                    // TryParse resets the local to 0 on failure, but AGENTSKU is assigned only on
                    // success. A non-numeric SKU therefore leaves the row's previous value, or a
                    // new row's default, in place.
                    int agentSkuEnum = (int)AgentSkuEnum.Consumer;
                    if (int.TryParse(hxd.AgentSku, out agentSkuEnum))
                    {
                        ads.AGENTSKU = agentSkuEnum;
                    }

                    ads.INSTALLERGUID = hxd.InstallerGuid;
                    ads.HELLOXML = helloXml;
                    ads.AGENTDOMAIN = hxd.AgentDomain;
                    ads.POLICYGUID = hxd.PolicyGuid; // the DeployedPolicy reported in the Hello.
                    ads.AGENTLANGUAGE = hxd.LanguageCode;
                    ads.MANUALPUSH = false;

                    // Expiry is skipped for the Utility.NEVER sentinel. Otherwise an EXPIRES_AT
                    // earlier than the current UTC time marks InstallerExpired and counts the
                    // request as ignored.
                    if (installer.EXPIRES_AT != Utility.NEVER && installer.EXPIRES_AT < DateTime.UtcNow) 
                    {
                        Logger.Instance.Verbose("Installer {0} is expired at {1}.", hxd.InstallerGuid, installer.EXPIRES_AT);
                        ads.LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.InstallerExpired;
                        ++installer.IGNORED_COUNT;
                    } 
                    else if (installer.MAX_INSTALLS_ALLOWED > 0 &&
                        installer.MAX_INSTALLS_ALLOWED <= dbal.GetInstallsCount(installer.INSTALLERGUID))
                    {
                        // Reached when MAX_INSTALLS_ALLOWED is positive and already met. A limit
                        // of 5 with 5 recorded installs lands here, while a limit of 0 never does.
                        Logger.Instance.Verbose("Installer {0} reached limit allowed installations ({1}).", installer.INSTALLERGUID, installer.MAX_INSTALLS_ALLOWED);
                        ads.LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.InstallerReachedMaxInstalls;
                        ++installer.IGNORED_COUNT;
                    }
                    else
                    {
                        // Only this branch lets GetConfigForRemoteAgentTestable go on.
                        ads.LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.RoamingAwaitingApproval;
                    }
                    // Reason and WIN32 status are both set to ManualAgentInstallation for every
                    // request that reaches this branch, whatever its outcome.
                    ads.LASTDEPLOYREASONID = (int)LastAgentDeployReasonEnum.ManualAgentInstallation;
                    ads.WIN32LASTDEPLOYSTATUSID = (int)LastAgentDeployReasonEnum.ManualAgentInstallation;
                    ads.POLICYNAME = installer.POLICYNAME;

                    dbal.UpdateAgentDeployStatus(ads);
                }
                else 
                {
                    // A rejected request leaves any existing deploy status untouched and only
                    // counts as ignored on the installer.
                    Logger.Instance.Verbose("Installation is rejected for {0} computer. Installer INACTIVE = {1}", hxd.AgentName, installer.INACTIVE);
                    ++installer.IGNORED_COUNT;
                }

                result = ads != null && (AgentDeployStatusEnum)ads.LASTDEPLOYSTATUSID == AgentDeployStatusEnum.RoamingAwaitingApproval;

                // Saved on every path where the installer exists, so IGNORED_COUNT changes
                // persist.
                dbal.SaveInstaller(installer);
            }
            else
            {
                Logger.Instance.Verbose("Installer {0} does not exist.", hxd.InstallerGuid);
            }

            return result;
        }

        /// <summary>
        /// Older config call. It authenticates with a digest over the magic number plus PolicyGuid,
        /// AgentGuid, AgentName, AgentIP and AgentVersion, resolves or creates the agent row
        /// itself, and returns a minimal config XML. Return codes follow
        /// VpeGetAgentConfigWithMACAddr.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetAgentConfig(string PolicyGuid, string AgentGuid, string AgentName, string AgentIP,
                                     string AgentVersion, string Digest, out string AgentConfigXml)
        {
            // Stays null on every return other than Success.
            AgentConfigXml = null;

            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            try
            {
                // Validate the Digest. Can't just fail if magic number doesn't match, because
                // users of Recovery Mode won't have the correct magic number.  Instead, first
                // try the site specific magic number.  If that fails, and HelloMode is true, try
                // the default Server magic number.
                if (!ValidateUnicodeCaller(VssConfigCache.Config, Digest,
                                        DefaultMagicNumber.SiteSpecificMagicNumber,
                                        PolicyGuid,
                                        AgentGuid,
                                        AgentName,
                                        AgentIP,
                                        AgentVersion))
                {
                    // The same two-step check as the MAC variant, over fewer values: no domain,
                    // MAC, type or UUID.
                    if (!VssConfigCache.Config.HelloMode)
                    {
                        Logger.Instance.Error(
                            "VpeGetAgentConfig() failed to validate caller. The site specific magic number did not match and agent recovery mode is disabled. AgentName: {0} AgentIP: {1} AgentGuid {2}",
                            AgentName,
                            AgentIP,
                            AgentGuid);
                        return (int)ReturnCodeEnum.FailAuthentication;
                    }
                    if (!ValidateUnicodeCaller(VssConfigCache.Config, Digest,
                                        DefaultMagicNumber.MagicNumber,
                                        PolicyGuid,
                                        AgentGuid,
                                        AgentName,
                                        AgentIP,
                                        AgentVersion))
                    {
                        Logger.Instance.Verbose(
                            "VpeGetAgentConfig() failed to validate caller. AgentName: {0} AgentIP: {1} AgentGuid {2}",
                            AgentName,
                            AgentIP,
                            AgentGuid);
                        return (int)ReturnCodeEnum.FailAuthentication;
                    }
                }

                var agentPolicyGuid = string.Empty;
                // Unknown policy GUIDs fall back to the site's default policy. This value is used
                // only when a new row is created; existing rows keep their stored policy.
                if (PolicyListCache.Instance.GUIDs.Contains(PolicyGuid.ToUpper()))
                {
                    agentPolicyGuid = PolicyGuid;
                }
                else
                {
                    agentPolicyGuid = PolicyListCache.Instance.DefaultPolicyGUID;
                }

                // Find agent data row in database. If no match found, create one.
                var agentRow = DBALCache.DBAL.GetAgentByGuid(AgentGuid);
                // The GUID lookup failed, so try the name with an empty domain and take the first
                // match.
                if (agentRow == null)
                {
                    // Match by agent name
                    var matchingAgents = DBALCache.DBAL.GetAgentsByName(AgentName, string.Empty);
                    if (matchingAgents.Count > 0) 
                    { 
                        agentRow = matchingAgents[0];
                    }
                }
                // Last resort: the IP text matched against the name column.
                if (agentRow == null) // If agent name doesn't exist, try by IP.
                {
                    var matchingAgents = DBALCache.DBAL.GetAgentsByName(AgentIP, string.Empty);
                    if (matchingAgents.Count > 0) 
                    { 
                        agentRow = matchingAgents[0];
                    }
                }

                // A new row keeps the caller's AgentGuid, or an empty string when it is null.
                // SaveAgent's return value then replaces it.
                if (agentRow == null)
                {
                    agentRow = new AgentData
                    {
                        AGENTGUID = AgentGuid ?? string.Empty,
                        AGENTDOMAIN = string.Empty,
                        AGENTNAME = AgentName,
                        AGENTIP = AgentIP,
                        AGENTPORT = VssConfigCache.Config.AgentPort,
                        AGENTVERSION = AgentVersion,
                        POLICYGUID = agentPolicyGuid,
                        AGENTSKU = (int)AgentSkuEnum.Enterprise,
                        LANGUAGECODE = LanguageCodeEnum.EN.ToString(),                        
                    };

                    agentRow.AGENTGUID = DBALCache.DBAL.SaveAgent(agentRow);
                }
                else if (agentRow.AGENTNAME != AgentName && agentRow.AGENTIP != AgentIP && agentRow.AGENTNAME != AgentIP)
                {
                    // A found row whose name and IP both differ from the caller, and whose name is
                    // not the caller's IP, is treated as another machine. A fresh row with an
                    // empty GUID is saved, and its new GUID goes into the config. For example,
                    // stored name PC1 with a different IP and caller PC2 lands here. Names compare
                    // case-sensitively here, unlike LocateAgentInCatalog.
                    agentRow = new AgentData
                                   {
                                       AGENTGUID = string.Empty,
                                       AGENTDOMAIN = string.Empty,
                                       AGENTNAME = AgentName,
                                       AGENTIP = AgentIP,
                                       AGENTPORT = VssConfigCache.Config.AgentPort,
                                       AGENTVERSION = AgentVersion,
                                       POLICYGUID = agentPolicyGuid,
                                       AGENTSKU = (int)AgentSkuEnum.Enterprise,
                                       LANGUAGECODE = LanguageCodeEnum.EN.ToString(),
                                   };

                    agentRow.AGENTGUID = DBALCache.DBAL.SaveAgent(agentRow);
                }

                // Create a config file
                var agentConfig = new AgentConfigFileXmlData
                                      {
                                          AgentGUID = agentRow.AGENTGUID,
                                          AgentPort = agentRow.AGENTPORT,
                                          MagicNumber = agentRow.AGENTMAGICNUMBER
                                      };

                // Strips the namespace declarations as GetMacAgentConfig does, but keeps the XML
                // declaration.
                AgentConfigXml = agentConfig.ToXmlString().Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ", "").Replace("xmlns=\"AgentConfig\"", "");
                // Queued so the next Hello delivers the current policy for this row's GUID.
                DBALCache.DBAL.AddDeferredWork(DeferredWorkItemTypeEnum.AgentConfiguration, agentRow.AGENTGUID, string.Empty, false);
                // Logs the caller's AgentGuid, which can differ from agentRow.AGENTGUID when a new
                // row was created above.
                Logger.Instance.Trace("AgentConfig.xml created. AgentName: {0} AgentIP: {1} AgentGuid: {2}", AgentName, AgentIP, AgentGuid);
                return (int)ReturnCodeEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex,
                                      "VpeGetAgentConfig() failed. AgentName: {0} AgentIP: {1} AgentGuid: {2}",
                                      AgentName, AgentIP, AgentGuid);
            }

            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Returns the policy XML for an agent already in the catalog. Unlike the config calls, the
        /// digest uses the agent's own magic number from its row, hashed with AgentGuid alone. An
        /// unknown GUID or a mismatch gives FailAuthentication.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPolicy(string AgentGuid, string Digest, out string PolicyXml)
        {
            PolicyXml = null;

            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            try
            {
                // Find agent data row in database
                var agentRow = DBALCache.DBAL.GetAgentByGuid(AgentGuid);
                if (agentRow == null)
                {
                    Logger.Instance.Error("VpeGetPolicy() failed. Agent was not found in configuration database. AgentGuid: {0}", AgentGuid);
                    return (int)ReturnCodeEnum.FailAuthentication;
                }

                // There is no HelloMode fallback here: only the row's own magic number is
                // accepted.
                if (ValidateUnicodeCaller(VssConfigCache.Config, Digest, agentRow.AGENTMAGICNUMBER, AgentGuid))
                {
                    // if there is no local VSS, we don't need to modify the policy, 
                    // otherwise we have to include and adjust a few necessary paths,
                    // so VSS doesn't shut down
                    if (IsAgentNotInstalledOnMachineWithVSS(VssConfigCache.Config, agentRow))
                    {
                        // The cached XML string for the row's POLICYGUID, sent unchanged.
                        PolicyXml = PolicyListCache.Instance.AgentPolicies[agentRow.POLICYGUID];
                    }
                    else
                    {
                        // Built fresh from the cached XML on each call, so the additions never
                        // reach the cache.
                        PolicyXml = AdjustPolicyForAgentInstalledOnMachineWithVSS(agentRow.POLICYGUID);
                    }

                    Logger.Instance.Verbose("VpeGetPolicy for AgentGuid: {0} returns policy {1}", AgentGuid, agentRow.POLICYGUID);
                    return (int)ReturnCodeEnum.Success;
                }

                Logger.Instance.Error(
                    "VpeGetPolicy() failed to validate caller. AgentGuid: {0}",
                    AgentGuid);

                return (int)ReturnCodeEnum.FailAuthentication;

            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "VpeGetPolicy failed. AgentGuid: {0}", AgentGuid);
            }


            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Parses the cached policy XML, adds CustomKnownGood entries for the server's own
        /// executables and working-file patterns, adds a firewall application exception for the
        /// proxy process, and serializes the result. Each call starts from the cached string, so
        /// repeated calls do not stack entries.
        /// </summary>
        private static String AdjustPolicyForAgentInstalledOnMachineWithVSS(String policyGuid)
        {
            PolicyXmlData agentPolicy = PolicyXmlData.FromXmlString(PolicyListCache.Instance.AgentPolicies[policyGuid]);

            // Paths are built from the server's install, app-data and data folders. Several are
            // wildcard patterns under a folder, such as "*.xml", so one entry covers a whole
            // family of files.
            String EntService = Path.Combine(Utility.GetInstallPath(), "EnterpriseService.exe");
            String EntConsole = Path.Combine(Utility.GetInstallPath(), "EnterpriseConsole.exe");
            String ReportViewer = Path.Combine(Utility.GetInstallPath(), "EnterpriseReportViewer.exe");
            String LogGatherer = Path.Combine(Utility.GetAppDataPath(), "LogGatherer\\Gatherer.exe");
            String InfoServer = Path.Combine(Utility.GetInstallPath(), "InfoServer.exe");
            String Proxy = Path.Combine(Utility.GetInstallPath(), "Polipo\\Polipo.exe");
            String Upgrader = Path.Combine(Utility.GetAgentUpgraderUpdatesPath(), "SBEAgentUpgrader.exe");
            String SQLite = Utility.GetSQLiteFilePath();
            String AgentLogs = Path.Combine(Utility.GetLogsPath(), "*.log");
            String DefValidFromXmls = Path.Combine(Utility.GetThreatDbPath(), "*.sgn");
            String DefValidToXmls = Path.Combine(Utility.GetThreatDbPath(), "*.XML.ZIP");
            String DefXmls = Path.Combine(Utility.GetThreatDbPath(), "*.xml");
            String SoftwareUpdateMsi = Path.Combine(Utility.GetSofwareUpdatesPath(), "SBV*.msi");
            String ProcessedXmls = Path.Combine(Utility.GetProcessedXmlPath(), "*.xml");
            String IncomingXmls = Path.Combine(Utility.GetIncomingXmlPath(), "*.xml");
            String FailedProcessingXmls = Path.Combine(Utility.GetFailedProcessingXml(), "*.xml");
            // The nested Combine calls build the volatile repository's configuration folder before
            // *.xml is appended on the next line.
            String VolatileDataRepositoryConfigurationPath = Path.Combine(Utility.GetVolatileDataRepository(), Path.Combine("ZENVIVIO Business", "Configuration"));
            String VolatileDataRepositoryConfigurationXmls = Path.Combine(VolatileDataRepositoryConfigurationPath, "*.xml");
            String TelemetryTempNfos = Path.Combine(Path.Combine(Utility.GetSupportPath(), "Temp"), "*.nfo");

            // Each entry passes the same string as both name and path. The leading 0 argument is
            // the same for every entry.
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, EntService, EntService);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, EntConsole, EntConsole);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, ReportViewer, ReportViewer);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, InfoServer, InfoServer);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, LogGatherer, LogGatherer);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, Proxy, Proxy);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, Upgrader, Upgrader);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, AgentLogs, AgentLogs);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, SQLite, SQLite);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, DefValidFromXmls, DefValidFromXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, DefValidToXmls, DefValidToXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, DefXmls, DefXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, SoftwareUpdateMsi, SoftwareUpdateMsi);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, ProcessedXmls, ProcessedXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, IncomingXmls, IncomingXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, FailedProcessingXmls, FailedProcessingXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, VolatileDataRepositoryConfigurationXmls, VolatileDataRepositoryConfigurationXmls);
            agentPolicy.ActiveProtectionSettings.CustomKnownGood.Add(0, TelemetryTempNfos, TelemetryTempNfos);

            // Exception for the proxy process by file name, marked IsRuleFromDefs.
            agentPolicy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(
                            new ApplicationExceptionXmlData
                            {
                                ApplicationName = "polipo",
                                ApplicationPath = "polipo.exe",
                                IsRuleFromDefs = true
                            }
                        );

            return agentPolicy.ToXmlString();
        }

        /// <summary>
        /// Identifies the calling agent and screens out ghosted rows. It returns the row when the
        /// identity checks pass and null otherwise, which makes VpeHelloInternal answer
        /// FailAuthentication. Checks run in this order: GUID, UUID through FOREIGNAGENTGUID, name
        /// and IP, domain, MAC, then claiming an unused UUID. It may queue a SetAgentUUID item in
        /// additionalDWs and may set FOREIGNAGENTGUID on the returned row in memory.
        /// </summary>
        private static AgentData LocateAgentInCatalog(IDBAL dbal, string agentGuid, string agentName, string agentIp, string agentDomain, string agentMACAddresses, string agentUUID, List<DeferredWork> additionalDWs)
        {
            Logger.Instance.Debug("LocateAgentInCatalog GUID: <{0}> Name <{1}> Domain <{2}> IP <{3}> MAC Addr <{4}> UUID <{5}>",
                agentGuid, agentName, agentDomain, agentIp, agentMACAddresses, agentUUID);
            // Find the agent data row in database:
            var agent = dbal.GetAgentByGuid(agentGuid);

            // If found row does not match UUID, call failed! Force agent to reregister.
            if (agent == null && !string.IsNullOrEmpty(agentUUID))
            {
                // The GUID is unknown but the OS reported a UUID, so the agent is looked up by its
                // stored foreign GUID. A row found this way with a different AGENTGUID means the
                // caller holds another GUID, and null is returned.
                agent = dbal.GetAgentByForeignGuid(agentUUID);
                if (agent != null && agent.AGENTGUID != agentGuid)
                {
                    Logger.Instance.Verbose("Identified agent through UUID(ForeignGUID) is calling with different agent GUID." +
                                            "Returning Authentication failure to force agent to reinitialize.{0}\tGuid: {1} Foreign Guid: {2} Name: {3} IP: {4} MAC: {5}{0}\tIn DB: Guid: {6} Foreign Guid: {7} Name: {8} IP: {9} MAC: {10}{0}",
                        Environment.NewLine, agentGuid, agentUUID, agentName, agentIp, agentMACAddresses,
                        agent.AGENTGUID, agent.FOREIGNAGENTGUID, agent.AGENTNAME, agent.AGENTIP, agent.MACADDRESS);
                    return null;
                }
            }

            // Still null when neither lookup found a row, or when the GUID was unknown and no UUID
            // was given. Null then goes straight to the return.
            if (agent != null)
            {
                // When both sides have a UUID, equal UUIDs settle identity in this block.
                // Different UUIDs are accepted only for a HyperV_Host row.
                if (!string.IsNullOrEmpty(agentUUID) && !string.IsNullOrEmpty(agent.FOREIGNAGENTGUID))
                {
                    if (agentUUID == agent.FOREIGNAGENTGUID)
                    {
                        // An empty stored MAC, or any reported MAC matching a stored one, accepts
                        // the agent without the name, IP or domain checks below.
                        if (string.IsNullOrEmpty(agent.MACADDRESS) || agent.IsAnyMACAddressIsSame(agentMACAddresses))
                        {
                            return agent;
                        }

                        Logger.Instance.Verbose("Identified agent though AGENT GUID and UUID has not matching MAC." +
                                                "Returning Authentication failure to force agent to reinitialize.{0}\tGuid: {1} Foreign Guid: {2} Name: {3} IP: {4} MAC: {5}{0}\tIn DB: Guid: {6} Foreign Guid: {7} Name: {8} IP: {9} MAC: {10}{0}",
                            Environment.NewLine, agentGuid, agentUUID, agentName, agentIp, agentMACAddresses,
                            agent.AGENTGUID, agent.FOREIGNAGENTGUID, agent.AGENTNAME, agent.AGENTIP, agent.MACADDRESS);
                        return null;
                    }

                    //Allow Roaming agent VMID UUID change
                    if (agent.VMROLE == (int)VMRoleEnum.HyperV_Host)
                    {
                        //generate DW to Server Roaming Agent on what VMID to use
                        additionalDWs.Add(new DeferredWork
                        {
                            AgentGUID = agent.AGENTGUID,
                            Data = agent.FOREIGNAGENTGUID,
                            DeferredWorkItemTypeID = (int)DeferredWorkItemTypeEnum.SetAgentUUID,
                            Description = DeferredWorkItemTypeEnum.SetAgentUUID.Description()
                        });

                        // The queued item carries the stored FOREIGNAGENTGUID as its data.
                        // VpeHelloInternal sends additionalDWs ahead of the stored deferred work.
                        Logger.Instance.Verbose("Generate SetAgentUUID deferred work for agent to use existing VMID {0} as UUID", agent.FOREIGNAGENTGUID);
                        return agent;
                    }
                    
                    Logger.Instance.Verbose("Identified agent has different UUID(ForeignGUID)." +
                                            "Returning Authentication failure to force agent to reinitialize.{0}\tGuid: {1} Foreign Guid: {2} Name: {3} IP: {4} MAC: {5}{0}\tIn DB: Guid: {6} Foreign Guid: {7} Name: {8} IP: {9} MAC: {10}{0}",
                        Environment.NewLine, agentGuid, agentUUID, agentName, agentIp, agentMACAddresses,
                        agent.AGENTGUID, agent.FOREIGNAGENTGUID, agent.AGENTNAME, agent.AGENTIP, agent.MACADDRESS);
                    
                    return null;
                }

                // The ghost check fails only when all three differ: name (ignoring case), IP, and
                // stored name versus the reported IP. Stored name PC1 with the caller reporting
                // pc1 under a new IP still passes.
                if (agent.AGENTNAME.ToUpper() != agentName.ToUpper() &&
                    agent.AGENTIP != agentIp &&
                    agent.AGENTNAME != agentIp)
                {
                    Logger.Instance.Verbose("Ghosted agent detected: AgentGuid was found in database with a different name and ip. Returning Authentication failure to force agent to reinitialize. AgentGuid: {0} AgentName: {1} AgentIP: {2}",
                        agentGuid,
                        agentName,
                        agentIp);
                    return null;
                }

                // A domain mismatch counts only when both domains are non-empty, they differ
                // ignoring case, and the row is not PendingInstallerUpdate.
                if (agent.AGENTDOMAIN != string.Empty &&
                    agentDomain != string.Empty &&
                    agent.AGENTDOMAIN.ToUpper() != agentDomain.ToUpper() && agent.AGENTSTATUSENUM != AgentStatusEnum.PendingInstallerUpdate)
                {
                    Logger.Instance.Verbose("Ghosted agent detected: AgentGuid was found in database with a different domain. Returning Authentication failure to force agent to reinitialize. Guid: {0} Name: {1} IP: {2} Domain: {3}",
                        agentGuid,
                        agentName,
                        agentIp,
                        agentDomain);
                    return null;
                }

                //MAC address is empty for roaming agent or remote agent
                if (agent.MACADDRESS != null && string.Empty != agent.MACADDRESS.Trim() &&
                    agentMACAddresses != null && string.Empty != agentMACAddresses.Trim() &&
                    !agent.IsAnyMACAddressIsSame(agentMACAddresses))
                {
                    // Rejected only when both MAC strings are non-blank and IsAnyMACAddressIsSame
                    // finds no overlap.
                    Logger.Instance.Verbose("Ghosted agent detected: AgentGuid was found in database with a different MAC address. Returning Authentication failure to force agent to reinitialize. Guid: {0} Name: {1} IP: {2} MAC: {3}",
                        agentGuid,
                        agentName,
                        agentIp,
                        agentMACAddresses);
                    return null;
                }

                //set agent UUID if it's first agent call and agent OS has provided UUID
                if (!string.IsNullOrEmpty(agentUUID) && string.IsNullOrEmpty(agent.FOREIGNAGENTGUID))
                {
                    // A UUID may belong to only one row. If another agent already owns it, this
                    // caller is rejected rather than taking it over.
                    var otherAgentByUUID = dbal.GetAgentByForeignGuid(agentUUID);
                    if (otherAgentByUUID != null)
                    {
                        Logger.Instance.Verbose(
                            "Identified another agent through UUID(ForeignGUID) with different agent GUID." +
                            "Returning Authentication failure to force agent to reinitialize.{0}\tGuid: {1} Foreign Guid: {2} Name: {3} IP: {4} MAC: {5}{0}\tIn DB: Guid: {6} Foreign Guid: {7} Name: {8} IP: {9} MAC: {10}{0}",
                            Environment.NewLine, agentGuid, agentUUID, agentName, agentIp, agentMACAddresses,
                            otherAgentByUUID.AGENTGUID, otherAgentByUUID.FOREIGNAGENTGUID, otherAgentByUUID.AGENTNAME, otherAgentByUUID.AGENTIP, otherAgentByUUID.MACADDRESS);
                        return null;
                    }

                    Logger.Instance.Verbose("Updating UUID(ForeignGUID) {0} for agent GUID: {1}", agentUUID, agent.AGENTGUID);
                    // Set in memory only. VpeHelloInternal stores it with UpdateAgent after the
                    // digest has validated.
                    agent.FOREIGNAGENTGUID = agentUUID;
                }
            }

            return agent;
        }

        /// <summary>
        /// Non-roaming Hello, the same as VpeHelloEx with isRoaming false.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeHello(string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml)
        {
            DeferredWorkXml = null;

            return VpeHelloEx(false, HelloDataXml, AgentGuid, Digest, out DeferredWorkXml);
        }

        /// <summary>
        /// Entry point for both normal and roaming Hellos. It returns ServerBusy without a
        /// database; otherwise it passes the live caches, the current UTC time and the roaming
        /// controller to VpeHelloInternal.
        /// </summary>
        public int VpeHelloEx(bool isRoaming, string HelloDataXml, string AgentGuid, string Digest, out string DeferredWorkXml)
        {
            DeferredWorkXml = null;
            if (DBALCache.IsConnected == false)
            {
                Logger.Instance.Verbose("Hello received for AgentGuid {0}. DB not connected, returning ServerBusy.", AgentGuid);
                return (int)ReturnCodeEnum.ServerBusy;
            }

            return VpeHelloInternal(
                isRoaming,
                DBALCache.SiteGuid,
                DBALCache.DBAL,
                VssConfigCache.Config,
                CseLicenseCache.License,
                PolicyListCache.Instance,
                HelloDataXml,
                AgentGuid,
                Digest,
                DateTime.UtcNow,
                RoamingController.Instance,
                out DeferredWorkXml);
        }

        /// <summary>
        /// Handles an agent check-in. It identifies and authenticates the agent, copies the Hello's
        /// reported state onto its row, raises or clears alerts, and saves the row once. For
        /// eligible non-roaming agents it also builds the deferred-work response. Returns
        /// FailAuthentication for an unidentified or unauthenticated agent, FailNotInstalled or
        /// RoamingAgentRemoveRequested when updates are not allowed, Failure or ServerBusy on an
        /// exception, and Success otherwise.
        /// </summary>
        private int VpeHelloInternal(
            bool isRoaming,
            string siteGuid,
            IDBAL dbal,
            IVssConfig config,
            ICseLicense license,
            IPolicyList policyList,
            string HelloDataXml,
            string AgentGuid, // Input from agent. Real unique GUID assigned by server, or ZERO if none, if this is a first call.
            string Digest,
            DateTime currentUtc,
            IRoamingController roamingController,
            out string DeferredWorkXml)
        {
            // Stays null for roaming agents and for excluded statuses, since only the delivery
            // branch assigns it.
            DeferredWorkXml = null;

            try
            {
                // Read and validate the hello data
                var hxd = HelloXmlData.FromXmlString(HelloDataXml);
                // The cleaned copy is only for the log line. Validation below uses the original
                // HelloDataXml.
                var helloXmlFormatted = HelloDataXml.Replace("<?xml version=\"1.0\" encoding=\"UTF-16\"?>", "");
                helloXmlFormatted = helloXmlFormatted.Replace(Environment.NewLine, "");

                Logger.Instance.Verbose("VPEHello GUID {0} - {1}", AgentGuid, helloXmlFormatted);

                // Collects generated items, such as SetAgentUUID from LocateAgentInCatalog, that
                // go out ahead of the stored deferred work.
                var additionalDWs = new List<DeferredWork>();

                // Find agent data row in database:
                var agentRow = LocateAgentInCatalog(dbal, AgentGuid, hxd.AgentName, hxd.AgentIp, hxd.AgentDomain, hxd.MACAddress, hxd.UUID, additionalDWs);
                if (agentRow != null)
                {
                    // Both flags are taken before AGENTSTATUS is overwritten from the Hello, so
                    // they describe the agent's state before this call.
                    bool isAgentInstalling = !agentRow.IsProtected;
                    bool wasInstallingAgent = agentRow.AGENTSTATUSENUM == AgentStatusEnum.PendingInstallAgent;

                    // Validate the Digest:
                    if (!ValidateUnicodeCaller(config, Digest,
                                           agentRow.AGENTMAGICNUMBER,
                                           HelloDataXml,
                                           AgentGuid))
                    {
                        // The digest must match the row's own magic number hashed with the raw
                        // Hello XML and AgentGuid. Returning here discards any in-memory changes
                        // LocateAgentInCatalog made to the row.
                        Logger.Instance.Trace("VpeHello() failed to validate caller. AgentGuid: {0} AgentName: {1} AgentIP: {2}",
                                              AgentGuid,
                                              hxd.AgentName,
                                              hxd.AgentIp);

                        return (int)ReturnCodeEnum.FailAuthentication;
                    }

                    // Save the (possibly) new data to the database:
                    if (hxd.LanguageCode != "") 
                    { 
                        // Language and SKU are updated only when the Hello value is not the empty
                        // string.
                        agentRow.LANGUAGECODE = hxd.LanguageCode;
                    }
                    if (hxd.AgentSku != "") 
                    { 
                        // int.Parse has no guard here, so a non-numeric SKU throws into the outer
                        // catch and the Hello returns Failure.
                        agentRow.AGENTSKU = int.Parse(hxd.AgentSku);
                    }
                    if (!String.IsNullOrEmpty(hxd.AgentIp))
                    { 
                        agentRow.AGENTIP = hxd.AgentIp;
                    }
                    if (!string.IsNullOrEmpty(hxd.MACAddress))
                    { 
                        // Passed through TruncateMACAddressesIfNeeded before it is stored on the
                        // row.
                        agentRow.MACADDRESS = AgentData.TruncateMACAddressesIfNeeded(hxd.MACAddress);
                    }
                    if (!string.IsNullOrEmpty(hxd.AgentName))
                    { 
                        agentRow.AGENTNAME = hxd.AgentName;
                    }
                    if (!string.IsNullOrEmpty(hxd.AgentDomain))
                    { 
                        agentRow.AGENTDOMAIN = hxd.AgentDomain;
                    }
                    if (!string.IsNullOrEmpty(hxd.NETVersion))
                    {
                        agentRow.HIGHESTNETVERSIONDETECTED = hxd.NETVersion;
                    }

                    // Set on every Hello, unlike the guarded fields above.
                    agentRow.COMPUTERTYPE = AgentCreator.ConvertToComputerType(hxd.ComputerType);

                    // The reported OS version and name overwrite the row on every Hello. A null or
                    // empty OS name is stored as an empty string.
                    agentRow.AGENTOSCODE = hxd.OsVersion.ToString();
                    agentRow.AGENTOS = String.IsNullOrEmpty(hxd.AgentOSName) ? string.Empty : hxd.AgentOSName;
                    agentRow.LOGGEDINUSER = hxd.LoggedInUser;
                    try
                    {
                        // Any parse failure, including a null value, stores 0 as the threat
                        // definition version.
                        agentRow.THREATDEFVERSION = int.Parse(hxd.AgentThreatDefVersion);
                    }
                    catch
                    {
                        agentRow.THREATDEFVERSION = 0;
                    }
                    agentRow.BEETLE_THREATDEFVERSION = String.IsNullOrEmpty(hxd.BeetleThreatDefVersion) ? string.Empty : hxd.BeetleThreatDefVersion;
                    agentRow.SCANPERCENT = hxd.ScanPercent;

                    // Roaming to normal sets STOPPED_TO_ROAM, normal to roaming clears it, and
                    // other cases leave it alone. For example, if ISROAMING was true and this
                    // Hello came through VpeHello, stoppedRoaming is true and the flag is set.
                    var stoppedRoaming = !isRoaming && agentRow.ISROAMING;
                    agentRow.ISROAMING = isRoaming;
                    if (stoppedRoaming)
                    {
                        agentRow.STOPPED_TO_ROAM = true;
                    }
                    else if (isRoaming && agentRow.STOPPED_TO_ROAM)
                    {
                        // Make sure next Hello is treated as a normal roaming agent:
                        agentRow.STOPPED_TO_ROAM = false;
                    }

                    agentRow.LASTCONTACTAT = DateTime.UtcNow;
                    agentRow.UPDATEDAT = DateTime.UtcNow; // LASTCONTACTAT isn't enough, for it stays the same
                    // as long as it is updating definitions.

                    if (hxd.Status == (int)AgentStatusEnum.UpdatingDefs)
                    {
                        // These timestamps record when the agent last reported being busy with
                        // definitions or with software updates.
                        agentRow.LASTTHREATDEFVERSIONCHECKAT = DateTime.UtcNow;
                    }

                    if (hxd.Status == (int)AgentStatusEnum.UpdatingSoftware)
                    {
                        agentRow.LASTAGENTVERSIONCHECKAT = DateTime.UtcNow;
                    }

                    try
                    {
                        // Must run before AGENTVERSION is replaced, because it compares the stored
                        // version with the reported one.
                        if (agentRow.ISROAMING && agentRow.AGENTVERSION != hxd.AgentSoftwareVersion)
                        {
                            DeleteUpgradeInstructionsFromPolicy(policyList, agentRow.POLICYGUID, agentRow.AGENTGUID, agentRow.AGENTVERSION, hxd.AgentSoftwareVersion);
                        }

                        agentRow.AGENTVERSION = hxd.AgentSoftwareVersion;
                    }
                    catch
                    {
                        // A fallback version string that the Version constructor below can parse.
                        agentRow.AGENTVERSION = "0.0";
                    }

                    agentRow.NEEDSREBOOT = hxd.NeedsReboot;
                    // The Hello's status replaces the stored one, so later AGENTSTATUS checks in
                    // this method see the new state.
                    agentRow.AGENTSTATUS = hxd.Status;

                    // Update VSS configuration database with information from hello.
                    Version agentVersion = new Version(string.IsNullOrEmpty(agentRow.AGENTVERSION) ? string.Empty : agentRow.AGENTVERSION);

                    if (((int)agentRow.AGENTTYPE == (int)AgentSkuEnum.Consumer) ||
                         (int)agentRow.AGENTTYPE == (int)AgentSkuEnum.ConsumerClone)
                    {
                        //check the ability to operate with WUA
                        Logger.Instance.Trace("Agent version {0}", agentVersion);
                        // WUA status is applied only for agents with major version 6 or above.
                        if (agentVersion.Major > 5)
                        {
                            UpdateAgentWUAStatus(dbal, hxd.WindowsUpdateAgentStatus, hxd.GPOWUAMatch, agentRow);
                        }
                    }

                    // A hidden agent that is now protected is made visible again.
                    if ((agentRow.HIDDEN && agentRow.IsProtected))
                    {
                        agentRow.HIDDEN = false;
                    }

                    // A roaming install completes when the agent was PendingInstallAgent before
                    // this Hello and is protected now. Only a deploy status still at
                    // PendingInstallAgent is moved to Success.
                    if (isRoaming)
                    {
                        // Update deploy status
                        if (wasInstallingAgent && agentRow.IsProtected)
                        {
                            Logger.Instance.Verbose("Agent was installing agent, and gets installed - update agent deploy status to <Success>");
                            var ads = dbal.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
                            if (ads != null && (AgentDeployStatusEnum)ads.LASTDEPLOYSTATUSID == AgentDeployStatusEnum.PendingInstallAgent)
                            {
                                ads.LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.Success;
                                dbal.UpdateAgentDeployStatus(ads);
                            }
                        }
                    }

                    if (isAgentInstalling)
                    {
                        // Telemetry is saved on any Hello from an agent that was unprotected
                        // before it. It records the reported status, whether the agent is
                        // protected now, and its install attempts.
                        var telemetryXml = new AgentTelemetryXmlData()
                            {
                                AgentGuid = agentRow.AGENTGUID,
                                AgentStatus = ((AgentStatusEnum) agentRow.AGENTSTATUS).Description(),
                                InstallationSuccessful = agentRow.IsProtected,
                                InstallationAttempts = agentRow.INSTALLATTEMPTS
                            };

                        AgentsTelemetryXmlData.SaveAgentTelemetryToXmlFile(telemetryXml);
                    }

                    if (agentRow.AGENTSTATUS == (int)AgentStatusEnum.CriticalSystemAlert)
                    {
                        agentRow.CRITICAL_ALERT = true;
                    }

                    // Both availability flags are recomputed on every Hello from the newly stored
                    // versions, OS code, OS name and SKU.
                    agentRow.THREATDEFAVAILABLE = ThreatDefReconciler.Instance.IsUpdateAvailable(agentVersion, agentRow.THREATDEFVERSION, agentRow.BEETLE_THREATDEFVERSION);
                    agentRow.SOFTWAREAVAILABLE = ChunkedFileCache.IsUpdateAvailable(agentRow.AGENTSKU, agentVersion.Build, agentRow.AGENTOSCODE, agentRow.AGENTOS);

                    // Together the four conditions identify a protected agent that has never
                    // completed a scan, has no scan time recorded and needs no definition update.
                    if (agentRow.AGENTSTATUSENUM == AgentStatusEnum.ProtectionEnabled
                        && agentRow.LASTSCANCOMPLETEAT == Utility.NEVER
                        && !agentRow.THREATDEFAVAILABLE
                        && agentRow.SCANELAPSEDSECONDS == 0)
                    {
                        // When ZENVIVIO is freshly installed and has both the software and defs it needs,
                        // we'll never bother to kick off a quick scan since there are no updates in our
                        // update service.  Thus, we must do it here:
                        //
                        dbal.AddDeferredWork(DeferredWorkItemTypeEnum.QuickScan, agentRow.AGENTGUID, string.Empty, true);
                        agentRow.SCANELAPSEDSECONDS = 1; // Prevent VssConfigUpdate from queueing a redundant quick scan.
                        Logger.Instance.Trace("Initial Quick Scan queued for {0}", hxd.AgentName);
                    }

                    // The single write of every change above. The alert and deferred-work calls
                    // that follow work against the saved row.
                    dbal.UpdateAgent(agentRow);
                    if (agentRow.CRITICAL_ALERT)
                    {
                        // With CRITICAL_ALERT set, RemoveAlert is called for AgentInfoInfection on
                        // this agent after the save.
                        dbal.RemoveAlert(AlertTypeEnum.AgentInfoInfection, agentRow.AGENTGUID);
                    }

                    // Determine deferred work to send to agent:
                    // * No deferred work for Hello sent from the indexing process.
                    // * No deferred work if agent is not licensed.
                    bool alertJustCreated = false;
                    // License seats are checked only on the Hello in which a previously
                    // unprotected agent first reports protection.
                    if (isAgentInstalling && agentRow.IsProtected)
                    {
                        alertJustCreated = CreateLicenseExceededAlertIfDoesNotHaveEnoughSeats(siteGuid, dbal, license.NumberOfLicensedSeats, new EmailController(config), agentRow, currentUtc);
                    }
                    // Evaluated for every agent. The result affects only the return code at the
                    // end.
                    bool AllowAgentUpdates = IsAgentAllowedToUpdateDefinitions(dbal, agentRow, alertJustCreated, currentUtc, config.GracePeriodForRestrictedModeInMinutes);
                    // Deferred work goes only to non-roaming agents whose reported status is none
                    // of the listed install, uninstall, licensing or discovery states. ISROAMING
                    // was set from isRoaming above, so a roaming Hello never enters this block.
                    if (!agentRow.ISROAMING &&
                        hxd.Status != (int)AgentStatusEnum.Indexing &&
                        hxd.Status != (int)AgentStatusEnum.DeploymentFailed &&
                        hxd.Status != (int)AgentStatusEnum.PendingInstallerUpdate &&
                        hxd.Status != (int) AgentStatusEnum.LicensedSeatsExceeded &&
                        hxd.Status != (int)AgentStatusEnum.PendingInstallAgent &&
                        hxd.Status != (int) AgentStatusEnum.PendingUninstall &&
                        hxd.Status != (int)AgentStatusEnum.InactivityPendingUninstall &&
                        hxd.Status != (int)AgentStatusEnum.UnmanagedLicenseExpired &&
                        hxd.Status != (int)AgentStatusEnum.UnmanagedLicenseRenewalNotFound &&
                        hxd.Status != (int)AgentStatusEnum.PubliclyVisibleUnmanagedAgentUnsupportedOS &&
                        hxd.Status != (int)AgentStatusEnum.PublicWindowsDesktopAgentDiscovered)
                    {
                        var serviceRequestResponse = new ServiceRequestResponse
                        {
                            Type = "Hello",
                            Service = "Policy"
                        };

                        // An agent that has just stopped roaming gets an empty response, and its
                        // stored deferred work stays queued.
                        if (!agentRow.STOPPED_TO_ROAM)
                        {
                            if (additionalDWs.Count > 0)
                            {
                                // Generated items come first. They are never stored, so nothing is
                                // purged for them.
                                additionalDWs.ForEach(dw => serviceRequestResponse.DeferredWorkItems.Add(((int)dw.DeferredWorkItemTypeID).ToString(), dw.Description, dw.Data));
                            }

                            bool mustAppendUpdateSoftware = false;

                            // Stored items for this agent. Each one delivered is collected for
                            // purging after the loop.
                            var dws = dbal.GetDeferredWorkByAgentGuid(agentRow.AGENTGUID);
                            if (dws.Count > 0)
                            {
                                List<int> dwItemsToRemove = new List<int>();
                                foreach (var dw in dws)
                                {
                                    // Get agent policy and set the AgentConfiguration DW to this:
                                    string data = dw.Data;
                                    // The stored data of an AgentConfiguration item is replaced at
                                    // delivery time by the agent's current policy XML.
                                    if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.AgentConfiguration)
                                    {
                                        // If the agent is not on the VSS machine, send it its policy unchanged:
                                        if (IsAgentNotInstalledOnMachineWithVSS(config, agentRow))
                                        {
                                            data = policyList.AgentPolicies[agentRow.POLICYGUID];
                                        }
                                        else
                                        {
                                            data = AdjustPolicyForAgentInstalledOnMachineWithVSS(agentRow.POLICYGUID);
                                        }
                                    }

                                    // Get updates manifest xml
                                    if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdateSoftware ||
                                        dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.DatabaseUpdate)
                                    {
                                        if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdateSoftware)
                                        {
                                            // While either reconciler is downloading a
                                            // subscription, UpdateSoftware items are skipped with
                                            // continue. They are neither sent nor added to
                                            // dwItemsToRemove, so they stay queued for a later
                                            // Hello.
                                            if (ServiceStatusCache.Status.ThreatDefUpdateReconciler == VssSubSystemStatusEnum.SubscriptionDownload || ServiceStatusCache.Status.SoftwareUpdateReconciler == VssSubSystemStatusEnum.SubscriptionDownload)
                                            {
                                                Logger.Instance.Trace("VSS in process of upgrading definitions, so deliver UpdateSoftware DW next time.");
                                                continue; // defer delivery
                                            }

                                            // Marks that a stored UpdateSoftware item went out,
                                            // which suppresses the generated one below.
                                            mustAppendUpdateSoftware = true;
                                        }

                                        // If the policy prefers Internet updates, send the data built
                                        // by the roaming controller instead of the stored data
                                        if (policyList.GetPolicy(agentRow.POLICYGUID).Servers.PreferInternetForUpdates)
                                        {
                                            // With PreferInternetForUpdates, the roaming
                                            // controller builds the item's data instead of the
                                            // stored Data being used. This covers both
                                            // UpdateSoftware and DatabaseUpdate items.
                                            data = roamingController.GetDataAttributeValue(dw);
                                        }
                                    }

                                    // Every item not skipped above is marked for removal.
                                    dwItemsToRemove.Add(dw.DeferredWorkItemID);

                                    serviceRequestResponse.DeferredWorkItems.Add(((int)dw.DeferredWorkItemTypeID).ToString(), dw.Description, data);
                                }
                                // Purged in one call after the loop. An exception before this
                                // point leaves all items queued.
                                dbal.PurgeDeferredWork(dwItemsToRemove);
                            }

                            // If the agent has a software update available, is protected
                            // and no UpdateSoftware DW was delivered above, generate one now.
                            if (agentRow.SOFTWAREAVAILABLE
                                && agentRow.AGENTSTATUSENUM == AgentStatusEnum.ProtectionEnabled
                                && !mustAppendUpdateSoftware)
                            {
                                // Generated only when the policy both prefers Internet updates and
                                // allows software updates. The item is built in memory just to get
                                // its data from GetDataAttributeValue and is never stored.
                                bool preferInternetforUpdates = policyList.GetPolicy(agentRow.POLICYGUID).Servers.PreferInternetForUpdates;
                                bool policyAllowsSoftwareUpdates = policyList.GetPolicy(agentRow.POLICYGUID).AgentSettings.UpdateSoftware;

                                if (preferInternetforUpdates)
                                {
                                    if (policyAllowsSoftwareUpdates)
                                    {
                                        Logger.Instance.Trace("Agent is configured to auto update and prefers to use SPURS for it, generate UpdateSoftware DW.");
                                        var updateSoftwareDw = new DeferredWork
                                                                   {
                                                                       AgentGUID = agentRow.AGENTGUID,
                                                                       AgentSKU = agentRow.AGENTSKU,
                                                                       AgentVersion = agentRow.AGENTVERSION,
                                                                       Data = agentRow.AGENTSKU.ToString(),
                                                                       DeferredWorkItemTypeID = (int)DeferredWorkItemTypeEnum.UpdateSoftware,
                                                                       Description = DeferredWorkItemTypeEnum.UpdateSoftware.Description(),
                                                                       PolicyGUID = agentRow.POLICYGUID,
                                                                       AgentOS = agentRow.AGENTOS,
                                                                       AgentOSCode = agentRow.AGENTOSCODE
                                                                   };

                                        var data = roamingController.GetDataAttributeValue(updateSoftwareDw);
                                        serviceRequestResponse.DeferredWorkItems.Add(((int)updateSoftwareDw.DeferredWorkItemTypeID).ToString(), updateSoftwareDw.Description, data);
                                    }
                                }
                            }
                        }

                        // Serialized even when no items were added, so every eligible agent
                        // receives a response document.
                        DeferredWorkXml = serviceRequestResponse.ToXmlString();
                        // The log shows at most the first 200 characters of the XML, along with
                        // the number of items.
                        Logger.Instance.Verbose("Agent: {0}:{1} - DFW: {2}, Sending DW count: {3}", agentRow.AGENTGUID, agentRow.AGENTNAME, DeferredWorkXml.Length > 200 ? DeferredWorkXml.Substring(0, 200) : DeferredWorkXml, serviceRequestResponse.DeferredWorkItems.List.Count);
                    }

                    // Checked after the row is saved and the response is built. An agent without
                    // update rights still has its state recorded and DeferredWorkXml set; only the
                    // return code changes.
                    if (!license.LicenseAllowsUpdates || !AllowAgentUpdates)
                    {
                        // Normal agents get FailNotInstalled, and roaming agents get
                        // RoamingAgentRemoveRequested.
                        return !isRoaming ? (int)ReturnCodeEnum.FailNotInstalled : (int)ReturnCodeEnum.RoamingAgentRemoveRequested;
                    }

                    return (int)ReturnCodeEnum.Success;
                }

                Logger.Instance.Verbose("VpeHello() failed to locate agent in catalog. AgentName: {0} AgentIP: {1} AgentGuid: {2} AgentDomain: {3}", 
                    hxd.AgentName,
                    hxd.AgentIp,
                    AgentGuid,
                    hxd.AgentDomain);
                // LocateAgentInCatalog returned null for an unknown or ghosted agent, and nothing
                // has been written.
                return (int)ReturnCodeEnum.FailAuthentication;
            }
            catch (Exception ex)
            {
                // An exception while the database is still connected counts as a real failure. If
                // the connection has dropped, ServerBusy is returned instead.
                if (DBALCache.IsConnected)
                {
                    Logger.Instance.Error(ex,
                        "VpeHello() failed. AgentGuid: {0} - Data: {1}",
                        AgentGuid,
                        HelloDataXml);
                    return (int)ReturnCodeEnum.Failure;
                }
                Logger.Instance.Verbose("VpeHello() aborted because the DB connection has been lost.");
                return (int)ReturnCodeEnum.ServerBusy;
            }
        }

        /// <summary>
        /// Decides restricted mode. The result is false only when the agent has INFORMATIONAL_ALERT
        /// set, no alert was just created for it, and its first ExceedingLicense alert is older
        /// than the grace period. With a 60-minute grace, an alert created 90 minutes before
        /// currentDT gives false; one created 30 minutes before gives true.
        /// </summary>
        private static bool IsAgentAllowedToUpdateDefinitions(IDBAL dbal, AgentData agentRow, bool alertJustCreated, DateTime currentDT, int gracePeriodInMinutes)
        {
            var result = true;
            // When the alert was just created in this Hello, its age could not exceed the grace
            // period, so no query is made.
            if (!alertJustCreated && agentRow.INFORMATIONAL_ALERT)
            {
                var alerts = dbal.GetAlertDAOs(ScopeEnum.Agent, agentRow.AGENTGUID, new[] {AlertTypeEnum.ExceedingLicense}, LanguageCodeEnum.EN.ToString());
                if (alerts.Count > 0)
                {
                    // Age is measured from the first alert GetAlertDAOs returns.
                    var minutesPassed = (currentDT - alerts.First().CREATEDAT).TotalMinutes;
                    if (minutesPassed > gracePeriodInMinutes)
                    {
                        Logger.Instance.Trace("Agent {0} is in restricted mode - no updates allowed.", agentRow.AGENTGUID);
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates an ExceedingLicense alert for this agent when active agents outnumber licensed
        /// seats by more than the alerts already raised. It mails on the first alert, or when the
        /// first existing alert falls on another day of the month. Returns true only when an alert
        /// was saved; any exception is logged and gives false.
        /// </summary>
        private static bool CreateLicenseExceededAlertIfDoesNotHaveEnoughSeats(
            string siteGuid,
            IDBAL dbal,
            int numberOfLicensedSeats,
            IEmailController emailController,
            AgentData agentData,
            DateTime currentUtc)
        {
            var result = false;

            try
            {
                var agentsCount = dbal.GetActiveAgentsCount(siteGuid);
                // Quick exit when the active agents fit within the licensed seats.
                if (numberOfLicensedSeats < agentsCount)
                {
                    var alertsCount = dbal.GetAlertDAOs(ScopeEnum.Site, siteGuid, new[] {AlertTypeEnum.ExceedingLicense}, LanguageCodeEnum.EN.ToString());
                    // Existing alerts already account for surplus agents. With 10 seats, 12 active
                    // agents and 1 alert, 10 < 11 holds and one more alert is due. With 2 alerts,
                    // 10 < 10 is false and nothing is created.
                    if (numberOfLicensedSeats < agentsCount - alertsCount.Count)
                    {
                        var existingLEA = alertsCount.Where(a => a.AgentGuid == agentData.AGENTGUID).ToList();
                        // At most one ExceedingLicense alert is kept per agent.
                        if (existingLEA.Count == 0)
                        {
                            dbal.SaveAlert(AlertTypeEnum.ExceedingLicense, agentData.POLICYGUID, agentData.AGENTGUID, agentData.AGENTNAME, string.Empty);
                            Logger.Instance.Trace("Created ExceedingLicense alert for agent {0}.", agentData.AGENTGUID);
                            result = true;
                            //alert about how many agents are there over the license, which there is no point mail every time extra agent reports for duty
                            if (emailController != null)
                            {
                                // Mail goes out when this is the first alert, or when the first
                                // existing alert's day of month differs from the current UTC day.
                                // The count passed on is the existing alerts plus the new one.
                                if (alertsCount.Count == 0 || alertsCount.First().CREATEDAT.Date.Day != currentUtc.ToUniversalTime().Day)
                                {
                                    var emailBuilder = new LicenseExhaustedEmailBuilder(alertsCount.Count + 1);
                                    emailController.SendEmail(emailBuilder.Build());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not check if license has enough seats or create alert.");
            }

            return result;
        }

        /// <summary>
        /// For a roaming agent whose reported build crossed the range checked below, removes its
        /// entry from the JSON list stored in the Name of the policy's upgrade product, then saves
        /// the policy. Returns true only when an entry was removed; exceptions are logged and give
        /// false.
        /// </summary>
        private static bool DeleteUpgradeInstructionsFromPolicy(IPolicyList policyList, string policyGuid, string agentGuid, string currentAgentVersion, string agentVersionFromHelloCall)
        {
            var result = false;

            try
            {
                // If either version is missing, there is nothing to compare.
                if (string.IsNullOrEmpty(currentAgentVersion) || string.IsNullOrEmpty(agentVersionFromHelloCall))
                {
                    return result;
                }

                var currentAgentVersionInt = new Version(currentAgentVersion);
                var agentVersionFromHelloCallInt = new Version(agentVersionFromHelloCall);
                // Only Build, the third component, is compared. Stored 1.0.5700.0 with reported
                // 1.0.6100.0 qualifies. A stored build of 6050 or a reported build of 6050 does
                // not.
                if (currentAgentVersionInt.Build > 5666 &&
                    currentAgentVersionInt.Build < 6050 &&
                    agentVersionFromHelloCallInt.Build > 6050)
                {
                    // pre 9.5 agent was upgraded past 9.5
                    Logger.Instance.Trace("Pre-9.5 agent was upgraded {0} to {1}, need to clean up policy", currentAgentVersionInt, agentVersionFromHelloCallInt);

                    var policyXmlData = policyList.GetPolicy(policyGuid);
                    if (policyXmlData != null)
                    {
                        var myData = new RoamingAgentsUpgradeData();
                        // The product holding the list is the one with the upgrade product ID, the
                        // roaming-agents manufacturer ID and a non-empty Name, which contains the
                        // JSON.
                        var upgradeAgentsProduct = policyXmlData.PatchManagement.Products.Where(m =>
                            m.ProductID == (int)PatchManagementProductEnum.UpgradeDeviceProductId
                            && m.ManufacturerID == (int)PatchManagementManufacturerIdEnum.RoamingAgents
                            && m.Name != string.Empty).FirstOrDefault();
                        if (upgradeAgentsProduct != null)
                        {
                            // Agents holds tuples whose Item1 is compared with the agent GUID.
                            // Every matching entry is removed.
                            myData = JsonConvert.DeserializeObject<RoamingAgentsUpgradeData>(upgradeAgentsProduct.Name);
                            if (myData.Agents.Any(item => item.Item1 == agentGuid))
                            {
                                myData.Agents.RemoveAll(item => item.Item1 == agentGuid);
                                upgradeAgentsProduct.Name = JsonConvert.SerializeObject(myData);
                                // The policy is saved only when an entry was actually removed.
                                policyList.SavePolicy(policyXmlData, false, "VSS");
                                Logger.Instance.Trace("Policy with GUID {0} was cleaned", policyGuid);
                                result = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to delete Upgrade Instructions from policy {0}.", policyGuid);
            }

            return result;
        }

        /// <summary>
        /// True when the agent's IP differs from the configured service IP and its name differs
        /// from this machine's name, ignoring case. Matching either one treats the agent as running
        /// on the server machine, so it gets the adjusted policy.
        /// </summary>
        private static bool IsAgentNotInstalledOnMachineWithVSS(IVssConfig config, AgentData agentRow)
        {
            return (agentRow.AGENTIP != config.ServiceIp &&
                    agentRow.AGENTNAME.ToUpper() != Environment.MachineName.ToUpper());
        }

        /// <summary>
        /// Keeps the Windows Update disabled alert in step with the Hello's WUA status and stores
        /// the new status on the row, which VpeHelloInternal saves later. For example, stored
        /// Disabled and reported Disabled with GPOWUAMatch true deletes the alert and stores
        /// DisabledByGroupPolicy.
        /// </summary>
        private static void UpdateAgentWUAStatus(IPatchManagementDBAL dbal, WUAStatusEnum wuaStatusFromHelloXml, bool GPOWUAMatch, AgentData agentRow)
        {
            //Create WUA alert
            if (wuaStatusFromHelloXml == WUAStatusEnum.Disabled && agentRow.WUASTATUS != (int)WUAStatusEnum.Disabled && !GPOWUAMatch)
            {
                // The alert is created only on a move into Disabled from any other stored value,
                // including DisabledByGroupPolicy, and only when group policy does not account for
                // it.
                dbal.CreateWindowsUpdateDisabledAlert(agentRow.POLICYGUID, agentRow.AGENTGUID, agentRow.AGENTNAME);
            }

            //Agent had WUA alert and now WUA is not disabled
            if (agentRow.WUASTATUS == (int)WUAStatusEnum.Disabled)
            {
                if (wuaStatusFromHelloXml != WUAStatusEnum.Disabled || GPOWUAMatch)
                {
                    // The alert is cleared when the stored state was Disabled and WUA is now
                    // enabled again or group policy now accounts for it.
                    dbal.DeleteWindowsUpdateDisabledAlert(agentRow.AGENTGUID);
                }
            }

            // Disabled together with a GPO match is stored as DisabledByGroupPolicy. Any other
            // reported value is stored as it is.
            agentRow.WUASTATUS = wuaStatusFromHelloXml == WUAStatusEnum.Disabled && GPOWUAMatch != false ? (int)WUAStatusEnum.DisabledByGroupPolicy : (int)wuaStatusFromHelloXml;
        }

        /// <summary>
        /// Returns the package index for the agent's product and version through ChunkedFileCache,
        /// with no digest check. The beta flag, architecture, OS name and version arguments get the
        /// fixed values shown.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPackageFirst(string AgentGuid, int ProductCode, int RequestorVersion, Char PackageType, string LanguageCode, out string PackageIndex)
        {
            // Always false here. It is passed in the position where the other package calls pass
            // AgentBetaFlag.
            bool agentOnVssMachine = false;           
            PackageIndex = null;

            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            try
            {
                Logger.Instance.Verbose(String.Format("VpeGetPackageFirst: AgentGuid {0} ProductCode {3} has package {1} {2}", AgentGuid, RequestorVersion, PackageType, ProductCode));
                PackageIndex = ChunkedFileCache.GetPackageIndex(DBALCache.DBAL,
                                                                AgentGuid,
                                                                ProductCode,
                                                                RequestorVersion,
                                                                PackageType,
                                                                LanguageCode,
                                                                agentOnVssMachine,
                                                                -99,
                                                                null,
                                                                string.Empty);

                return (int)ReturnCodeEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "VpeGetPackageFirst() failed. AgentGuid: {0}", AgentGuid);
            }


            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Shared body of VpeGetPackageIndexEx and VpeGetPackageIndexExV2. It forwards the OS name
        /// and version to ChunkedFileCache.GetPackageIndex and returns ServerBusy without a
        /// database, Failure on an exception, and Success otherwise.
        /// </summary>
        private int GetPackageIndexEx(string AgentGuid, int ProductCode, int RequestorVersion, Char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, string AgentOSName, string AgentVersion, out string PackageIndex)
        {
            PackageIndex = null;

            if (DBALCache.IsConnected == false)
            {
                Logger.Instance.Trace("GetPackageIndexEx() returned ServerBusy. The VSS is not connected to the database. AgentGuid: {0}", AgentGuid);
                return (int)ReturnCodeEnum.ServerBusy;
            }

            try
            {
                PackageIndex = ChunkedFileCache.GetPackageIndex(DBALCache.DBAL,
                                                                AgentGuid,
                                                                ProductCode,
                                                                RequestorVersion,
                                                                PackageType,
                                                                LanguageCode,
                                                                AgentBetaFlag,
                                                                ArchitectureCode,
                                                                AgentOSName,
                                                                AgentVersion);

                // Logged after the lookup so the returned index appears in the message.
                Logger.Instance.Verbose(String.Format("GetPackageIndexEx: AgentGuid {0} ProductCode {3} LanguageCode {4} ArchitectureCode {5} AgentBetaFlag {6} has package {1} {2} {8} Returned {7}", 
                    AgentGuid, RequestorVersion, PackageType, ProductCode, LanguageCode, ArchitectureCode, AgentBetaFlag, PackageIndex, AgentVersion));

                return (int)ReturnCodeEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetPackageIndexEx() failed. AgentGuid: {0}", AgentGuid);
            }


            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Same lookup as the Ex variants, but with a null OS name and an empty version.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPackageIndex(string AgentGuid, int ProductCode, int RequestorVersion, Char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, out string PackageIndex)
        {
            PackageIndex = null;

            if (DBALCache.IsConnected == false)
            {
                Logger.Instance.Trace("VpeGetPackageIndex() returned ServerBusy. The VSS is not connected to the database. AgentGuid: {0}", AgentGuid);
                return (int)ReturnCodeEnum.ServerBusy;
            }

            try
            {
                PackageIndex = ChunkedFileCache.GetPackageIndex(DBALCache.DBAL,
                                                                AgentGuid,
                                                                ProductCode,
                                                                RequestorVersion,
                                                                PackageType,
                                                                LanguageCode,
                                                                AgentBetaFlag,
                                                                ArchitectureCode,
                                                                null,
                                                                string.Empty);

                Logger.Instance.Verbose(String.Format("VpeGetPackageIndex: AgentGuid {0} ProductCode {3} LanguageCode {4} ArchitectureCode {5} AgentBetaFlag {6} has package {1} {2} Returned {7}", AgentGuid, RequestorVersion, PackageType, ProductCode, LanguageCode, ArchitectureCode, AgentBetaFlag, PackageIndex));

                return (int)ReturnCodeEnum.Success;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "VpeGetPackageIndex() failed. AgentGuid: {0}", AgentGuid);
            }


            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Passes a null AgentVersion to the shared method.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPackageIndexEx(string AgentGuid, int ProductCode, int RequestorVersion, Char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, string AgentOSName, out string PackageIndex)
        {
            PackageIndex = null;
            return GetPackageIndexEx(AgentGuid, ProductCode, RequestorVersion, PackageType, LanguageCode, ArchitectureCode, AgentBetaFlag, DefsBetaFlag, AgentOSName, null, out PackageIndex);
        }

        /// <summary>
        /// The same as VpeGetPackageIndexEx, but also forwards the agent version.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPackageIndexExV2(string AgentGuid, int ProductCode, int RequestorVersion, char PackageType, string LanguageCode, int ArchitectureCode, bool AgentBetaFlag, bool DefsBetaFlag, string AgentOSName, string AgentVersion, out string PackageIndex)
        {
            PackageIndex = null;
            return GetPackageIndexEx(AgentGuid, ProductCode, RequestorVersion, PackageType, LanguageCode, ArchitectureCode, AgentBetaFlag, DefsBetaFlag, AgentOSName, AgentVersion, out PackageIndex);
        }
            
        /// <summary>
        /// True only when the agent's deploy status exists and is PendingScheduledUpdate. A missing
        /// row or a lookup exception gives false.
        /// </summary>
        private bool AgentHasPendingDeployStatus(string agentGUID)
        {
            bool result = false;

            try
            {
                AgentDeployStatusDAO agdsDAO = DBALCache.DBAL.GetAgentDeployStatusDataByAgentGuid(agentGUID);

                if (agdsDAO != null && agdsDAO.LASTDEPLOYSTATUSID == (int)AgentDeployStatusEnum.PendingScheduledUpdate)
                {
                    result = true;
                }

                Logger.Instance.Trace("Agent with GUID {0} {1} a pending scheduled update.", agentGUID, result ? "has" : "does not have");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not get agent deploy status for agent GUID {0}", agentGUID);
            }

            return result;
        }

        /// <summary>
        /// Chunk delivery is handed to the update controller, which gets ChunkIndex by reference.
        /// ChunkDelayInterval is always -1 from this method.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetPackageNext(string AgentGuid, string PackageIndex, ref int ChunkIndex, out string Chunk, out int ChunkDelayInterval)
        {
            ChunkDelayInterval = -1;
            return Controller.GetPackageNext(VssConfigCache.Config, AgentGuid, PackageIndex, ref ChunkIndex, out Chunk);
        }

        /// <summary>
        /// Authenticates with the agent's stored magic number over AgentGuid, PolicyGuid and the
        /// event XML. It then writes the XML as a UTF-16 file with a new GUID-based name into the
        /// IncomingXml app-data folder.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpePostAgentEvent(string AgentGuid, string PolicyGuid, string AgentEventXml, string Digest)
        {
            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            string incomingXmlPath = Path.Combine(Utility.GetAppDataPath(), "IncomingXml");
            try
            {
                string magicNumber = DBALCache.DBAL.GetMagicNumberByAgentGuid(AgentGuid);

                // Validation uses the XML as received. The declaration is stripped only
                // afterwards, so the digest must cover the original text.
                if (ValidateUnicodeCaller(VssConfigCache.Config, Digest, magicNumber, AgentGuid, PolicyGuid, AgentEventXml))
                {
                    // A fresh GUID-based name for each event keeps concurrent posts from writing
                    // to the same file.
                    string agentEventFile = Path.Combine(incomingXmlPath, ZENVIVIO.Business.Common.Cryptography.Hashing.NewGuid + ".xml");

                    AgentEventXml = AgentEventXml.Replace("<?xml version=\"1.0\" encoding=\"UTF-16\"?>", "");

                    // Written as UTF-16 through Encoding.Unicode, with append set to false.
                    using (StreamWriter sw = new StreamWriter(agentEventFile, false, System.Text.Encoding.Unicode))
                    {
                        sw.Write(AgentEventXml);
                        sw.Flush();
                    }

                    return (int)ReturnCodeEnum.Success;
                }
                Logger.Instance.Trace("VpePostAgentEvent() failed. Could not validate caller. AgentGuid: {0}", AgentGuid);
                return (int)ReturnCodeEnum.FailAuthentication;
            }
            catch (Exception ex)
            {
                // A missing folder makes the write fail, so it is created here and a later call
                // can succeed. This call still returns Failure. Other exceptions are only logged.
                if (!Directory.Exists(incomingXmlPath))
                {
                    Logger.Instance.Verbose("Unable to process agent event. IncomingXmlPath does not exist. Creating path now. AgentGuid: {0}", AgentGuid);
                    try
                    {
                        Directory.CreateDirectory(incomingXmlPath);
                    }
                    catch (Exception ex2)
                    {
                        Logger.Instance.Error(ex2, "Failed to create the IncomingXmlPath: {0}", incomingXmlPath);
                    }
                }
                else
                {
                    Logger.Instance.Error(ex, "VpePostAgentEvent() failed. AgentGuid: {0}", AgentGuid);
                }
            }

            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Receives an agent log file in Base64 chunks. Only AGENT-MSI.CSV and SETUPDRV.LOG are
        /// accepted. Chunks must arrive in order from 0 to ChunksTotal-1, with the same ChunksTotal
        /// each time. After the last chunk, the file content is stored on the agent's deploy
        /// status, creating that row if needed, and the temporary file is deleted.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeSendFile(string AgentGuid, string FileName, int ChunkIndex, int ChunksTotal, string Digest, string Base64ChunkData)
        {
            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            string incomingFilePath = Path.Combine(Utility.GetAppDataPath(), "IncomingFile");

            try
            {
                string magicNumber = DBALCache.DBAL.GetMagicNumberByAgentGuid(AgentGuid);

                // The digest covers the stored magic number, AgentGuid, FileName, and the chunk
                // index and total as decimal text.
                if (ValidateUnicodeCaller(VssConfigCache.Config, Digest, magicNumber, AgentGuid, FileName, ChunkIndex.ToString(), ChunksTotal.ToString()))
                {
                    // The file-name check ignores case.
                    var fileNameUpper = FileName.ToUpper();
                    if (fileNameUpper != "AGENT-MSI.CSV" && 
                        fileNameUpper != "SETUPDRV.LOG")
                    {
                        Logger.Instance.Error("Invalid file uploaded to VSS. AgentGUID: {0} FileName: {1}", AgentGuid, FileName);
                        return (int)ReturnCodeEnum.FailValidate;
                    }

                    var mustUnLock = false;
                    try
                    {
                        // All access to IncomingAgentFiles here happens under this Monitor lock.
                        // mustUnLock becomes true only once the lock is held, so the finally
                        // releases it exactly then, including on the early returns inside.
                        Monitor.Enter(IncomingAgentFiles, ref mustUnLock);
                        // Upload state is keyed by agent GUID and file name, both compared
                        // ignoring case.
                        var file = IncomingAgentFiles.Where(f => f.AgentGuid.ToUpper() == AgentGuid.ToUpper() && f.FileName.ToUpper() == FileName.ToUpper()).FirstOrDefault();

                        if (file == null)
                        {
                            // A new upload must start at chunk 0.
                            if (ChunkIndex != 0)
                            {
                                return (int)ReturnCodeEnum.InvalidData;
                            }

                            var filePath = Path.Combine(incomingFilePath, AgentGuid + "_" + FileName);
                            // Rejects a combined path that would leave the IncomingFile folder,
                            // since AgentGuid is part of the file name.
                            if (!IsPathInsideFolder(incomingFilePath, filePath))
                            {
                                Logger.Instance.Error("Invalid file uploaded to VSS. AgentGUID: {0} FileName: {1}", AgentGuid, FileName);
                                return (int)ReturnCodeEnum.FailValidate;
                            }

                            // LastSavedChunkIndex starts at -1, so chunk 0 is the expected next
                            // one.
                            file = new IncomingFileHeader
                            {
                                AgentGuid = AgentGuid,
                                ChunksTotal = ChunksTotal,
                                FileName = FileName,
                                FilePath = filePath,
                                LastSavedChunkIndex = -1
                            };

                            // Removes any leftover file of the same name and creates an empty one,
                            // so the append below starts from zero bytes.
                            File.Delete(file.FilePath);
                            using (File.Create(file.FilePath)) { } // need to close it
                            IncomingAgentFiles.Add(file);
                        }
                        else if (ChunkIndex != file.LastSavedChunkIndex + 1 ||
                                 ChunksTotal != file.ChunksTotal)
                        {
                            // An out-of-order chunk or a changed total discards the whole upload
                            // and returns InvalidData. A later upload of that file has to start
                            // again at chunk 0.
                            IncomingAgentFiles.Remove(file);
                            File.Delete(file.FilePath);
                            return (int)ReturnCodeEnum.InvalidData;
                        }

                        // Chunks are appended in arrival order. Invalid Base64 throws into the
                        // outer catch before the counter moves.
                        using (var fileStream = File.Open(file.FilePath, FileMode.Append))
                        {
                            byte[] decoded = Convert.FromBase64String(Base64ChunkData);
                            fileStream.Write(decoded, 0, decoded.Length);
                        }

                        // The counter advances only after a successful write. With ChunksTotal 3,
                        // chunks 0, 1 and 2 take it to 0, 1 and 2, and the third completes the
                        // file.
                        file.LastSavedChunkIndex++;
                        // Local time, to match the DateTime.Now comparisons in
                        // DeprecateIncomingFiles.
                        file.LastUpdatedAt = DateTime.Now;

                        if (file.LastSavedChunkIndex == file.ChunksTotal - 1)
                        {
                            // Removed from the list before processing, so a failure below still
                            // ends the upload.
                            IncomingAgentFiles.Remove(file);
                            try
                            {
                                var ads = DBALCache.DBAL.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
                                // If there is no deploy status yet, one is built from the agent
                                // row and its policy name with NotStarted status before the log is
                                // attached.
                                if (ads == null)
                                {
                                    var agentRow = DBALCache.DBAL.GetAgentByGuid(AgentGuid);
                                    var policyName = PolicyListCache.Instance.GetPolicy(agentRow.POLICYGUID).Name;
                                    ads = new AgentDeployStatusDAO
                                    {
                                        AGENTDOMAIN = agentRow.AGENTDOMAIN,
                                        AGENTGUID = agentRow.AGENTGUID,
                                        AGENTNAMEORIP = agentRow.AGENTNAME,
                                        DEPLOYAT = DateTime.UtcNow,
                                        MANUALPUSH = false,
                                        POLICYGUID = agentRow.POLICYGUID,
                                        POLICYNAME = policyName,
                                        AGENTSKU = agentRow.AGENTSKU,
                                        AGENTLANGUAGE = agentRow.LANGUAGECODE,
                                        LASTDEPLOYATTEMPTEDAT = DateTime.UtcNow,
                                        LASTDEPLOYREASONID = (int)LastAgentDeployReasonEnum.ManualAgentInstallation,
                                        LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.NotStarted,
                                        WIN32LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.NotStarted,
                                    };
                                    DBALCache.DBAL.UpdateAgentDeployStatus(ads);
                                }
                                // Reads the whole assembled file as text and stores it on the
                                // agent's deploy status.
                                DBALCache.DBAL.SaveMsiLogToAgentDeployStatus(AgentGuid, File.ReadAllText(file.FilePath));
                            }
                            finally
                            {
                                // The temporary file is deleted even when saving the log fails.
                                File.Delete(file.FilePath);
                            }
                        }
                    }
                    finally
                    {
                        if (mustUnLock)
                            Monitor.Exit(IncomingAgentFiles);
                    }

                    return (int)ReturnCodeEnum.Success;
                }
                
                Logger.Instance.Error("VpeSendFile() failed. Could not validate caller. AgentGuid: {0}", AgentGuid);
                return (int)ReturnCodeEnum.FailAuthentication;
            }
            catch (Exception ex)
            {
                // Same recovery as VpePostAgentEvent: a missing folder is created for later calls,
                // and this call returns Failure.
                if (!Directory.Exists(incomingFilePath))
                {
                    Logger.Instance.Verbose("Unable to process agent file. IncomingFilePath does not exist. Creating path now. AgentGuid: {0}", AgentGuid);
                    try
                    {
                        Directory.CreateDirectory(incomingFilePath);
                    }
                    catch (Exception ex2)
                    {
                        Logger.Instance.Error(ex2, "Failed to create the IncomingFilePath: {0}", incomingFilePath);
                    }
                }
                else
                {
                    Logger.Instance.Error(ex, "VpeSendFile() failed. AgentGuid: {0}", AgentGuid);
                }
            }

            return (int)ReturnCodeEnum.Failure;
        }

        /// <summary>
        /// Normalizes both paths with GetFullPath, which resolves any .. segments, then checks for
        /// a case-insensitive prefix. The folder gets exactly one trailing separator, so a sibling
        /// such as IncomingFile2 does not match IncomingFile. For example, folder
        /// C:\Data\IncomingFile and path C:\Data\IncomingFile\..\x resolve to C:\Data\IncomingFile\
        /// and C:\Data\x, giving false.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            var folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var pathFull = Path.GetFullPath(path);
            return pathFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Authenticates a call. It joins parms in order with no separator, encodes the result as
        /// UTF-16LE, hashes it with SHA-1, and compares the Base64 hash with base64Digest. Callers
        /// put the magic number first, so a match shows the caller used it. For example, parms
        /// ("K", "G") hash the string "KG". Null entries append nothing. DisableAllValidate makes
        /// every call pass.
        /// </summary>
        private static bool ValidateUnicodeCaller(IVssConfig config, string base64Digest, params string[] parms)
        {
            if (config.DisableAllValidate)
            {
                return true;
            }

            StringBuilder concated = new StringBuilder();
            foreach (String s in parms)
            {
                concated.Append(s);
            }

            using (HashAlgorithm algorithm = new SHA1CryptoServiceProvider())
            {
                byte[] data = Encoding.Unicode.GetBytes(concated.ToString());
                byte[] hash = algorithm.ComputeHash(data);
                // An exact, case-sensitive string comparison. A null base64Digest never matches.
                if (Convert.ToBase64String(hash).Equals(base64Digest)) return true;
            }

            return false;
        }

        // Partially uploaded files are kept for 15 minutes.
        private static List<IncomingFileHeader> IncomingAgentFiles = new List<IncomingFileHeader>();

        /// <summary>
        /// This method should be called periodically.
        /// </summary>
        internal static void DeprecateIncomingFiles()
        {
            // The same folder VpeSendFile writes to. It is created here if missing.
            string incomingFilePath = Path.Combine(Utility.GetAppDataPath(), "IncomingFile");
            try
            {
                if (!Directory.Exists(incomingFilePath))
                {
                    Directory.CreateDirectory(incomingFilePath);
                }

                Logger.Instance.Verbose("Deprecating old incoming files.");
                // Removes stale upload entries one at a time, each under the lock. An entry is
                // stale when it has not been updated for 15 minutes. Its partial file is deleted,
                // and the entry is dropped even if the deletion fails.
                while (IncomingAgentFiles.Where(i => i.LastUpdatedAt < DateTime.Now.AddMinutes(-15)).Count() > 0)
                {
                    var mustUnLock = false;
                    try
                    {
                        Monitor.Enter(IncomingAgentFiles, ref mustUnLock);
                        var file = IncomingAgentFiles.Where(i => i.LastUpdatedAt < DateTime.Now.AddMinutes(-15)).FirstOrDefault();

                        try
                        {
                            if (File.Exists(file.FilePath))
                                File.Delete(file.FilePath);
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Failed to delete old incoming file. FilePath: {0}", file.FilePath);
                        }

                        IncomingAgentFiles.Remove(file);
                    }
                    finally
                    {
                        if (mustUnLock)
                            Monitor.Exit(IncomingAgentFiles);
                    }
                }

                // A second pass deletes files on disk last accessed more than 15 minutes ago,
                // including files with no list entry.
                foreach (string f in Directory.GetFiles(incomingFilePath))
                {
                    string fullpath = Path.Combine(incomingFilePath, f);
                    if (File.GetLastAccessTime(fullpath) < DateTime.Now.AddMinutes(-15))
                    {
                        try
                        {
                            if (File.Exists(fullpath))
                                File.Delete(fullpath);
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Error(ex, "Failed to delete abandoned incoming file. FilePath: {0}", fullpath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-file try blocks ends this run and is logged.
                Logger.Instance.Error(ex, "Failed to deprecate old incoming files.");
            }
        }

        /// <summary>
        /// Authenticates with the site-specific magic number, then with the default one under
        /// HelloMode, over AgentGuid and AgentVersion. It then returns three URLs from config. An
        /// empty definitions URL gives ServerBusy even after authentication passes; the other two
        /// URLs may be empty on Success.
        /// </summary>
        private int GetBeetleDefsUrls(IDBAL dbal, IVssConfig config, string AgentGuid, string AgentVersion, string Digest, out string BeetleDefsUrl, out string BeetleAvcExceptionsUrl, out string BeetleAvcPluginsUrl)
        {
            BeetleDefsUrl = string.Empty;
            BeetleAvcExceptionsUrl = string.Empty;
            BeetleAvcPluginsUrl = string.Empty;

            // Validate the Digest. Can't just fail if magic number doesn't match, because
            // users of Recovery Mode won't have the correct magic number.  Instead, first
            // try the site specific magic number.  If that fails, and HelloMode is true, try
            // the default Server magic number.
            if (!ValidateUnicodeCaller(config, Digest,
                                    DefaultMagicNumber.SiteSpecificMagicNumber,
                                    AgentGuid,
                                    AgentVersion))
            {
                if (!config.HelloMode)
                {
                    Logger.Instance.Error(
                        "GetBeetleDefsUrls failed to validate caller. The SSMN did not match and agent recovery mode is disabled." +
                        "AgentGuid: {0} AgentVersion: {1} ", AgentGuid, AgentVersion);
                    return (int)ReturnCodeEnum.FailAuthentication;
                }
                if (!ValidateUnicodeCaller(config, Digest,
                                    DefaultMagicNumber.MagicNumber,
                                    AgentGuid,
                                    AgentVersion))
                {
                    Logger.Instance.Error(
                        "GetBeetleDefsUrls failed to validate caller using default SSMN. AgentGuid: {0} AgentVersion: {1} ",
                        AgentGuid, AgentVersion);
                    return (int)ReturnCodeEnum.FailAuthentication;
                }
            }

            // The out values stay empty on every FailAuthentication return.
            BeetleDefsUrl = config.AgentBeetleDefsUrl;
            BeetleAvcExceptionsUrl = config.AgentBeetleAvcExceptionsUrl;
            BeetleAvcPluginsUrl = config.AgentBeetleAvcPluginsUrl;
            
            if (string.IsNullOrEmpty(BeetleDefsUrl))
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            return (int)ReturnCodeEnum.Success;
        }

        /// <summary>
        /// The outs are set before the connection check, so ServerBusy hands back empty strings.
        /// </summary>
        [System.Runtime.Remoting.Metadata.SoapMethod]
        public int VpeGetBeetleDefsUrls(string AgentGuid, string AgentVersion, string Digest, out string BeetleDefsUrl, out string BeetleAvcExceptionsUrl, out string BeetleAvcPluginsUrl)
        {
            BeetleDefsUrl = string.Empty;
            BeetleAvcExceptionsUrl = string.Empty;
            BeetleAvcPluginsUrl = string.Empty;

            if (DBALCache.IsConnected == false)
            {
                return (int)ReturnCodeEnum.ServerBusy;
            }

            return GetBeetleDefsUrls(DBALCache.DBAL, VssConfigCache.Config, AgentGuid, AgentVersion, Digest, out BeetleDefsUrl, out BeetleAvcExceptionsUrl, out BeetleAvcPluginsUrl);
        }
    }
}
