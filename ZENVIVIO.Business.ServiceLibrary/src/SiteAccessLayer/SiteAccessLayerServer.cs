using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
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
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.AccessControl;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.FirewallTemplate;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Server side of the SiteAccessLayer: the object the console reaches over remoting. Every
    /// call is answered from the service's caches and its database access layer; changes are
    /// attributed to the calling user.
    /// </summary>
    public partial class SiteAccessLayerServer : MarshalByRefObject, ISiteAccessLayer
    {
        /// <summary>
        /// Identity the service runs under, taken when the class is first used.
        /// </summary>
        public static readonly WindowsIdentity defaultIdentity = WindowsIdentity.GetCurrent();

        /// <summary>
        /// Raised when the console asks for the deferred work of roaming agents to be purged; the
        /// roaming controller passes it on to the relay.
        /// </summary>
        public static event PurgeRoamingAgentsDeferredWorkEventHandler PurgeRoamingAgentsDeferredWork;

        /// <summary>
        /// Read on each access, so every call uses whatever instance DBALCache holds at that
        /// moment.
        /// </summary>
        private static IDBAL DBAL
        {
            get { return DBALCache.DBAL; }
        }

        /// <summary>
        /// Looked up per call and passed to the caches so that saves are attributed to the caller.
        /// </summary>
        private static string CurrentUserID
        {
            get { return AuditCache.Instance.GetCurrentUserID(); }
        }

        /// <summary>
        /// The singleton lives as long as the service.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // A null lease means remoting never expires the object; with the default lease an idle
            // singleton would be disconnected and later console calls would fail.
            return null;
        }

        #region Site and service

        public Version GetServerVersion()
        {
            // GetEntryAssembly returns null when the code is not started from a managed entry
            // point, hence the fallback.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assembly.GetName().Version;
        }

        public SiteConnectionStateEnum GetConnectionState()
        {
            // Only these two states are ever reported.
            return DBALCache.IsConnected ? SiteConnectionStateEnum.Connected : SiteConnectionStateEnum.DatabaseDown;
        }

        public DatabaseTypeEnum GetCurrentDatabaseType()
        {
            return DBAL.GetDatabaseType();
        }

        public DateTime GetLastDBStateChangedAt()
        {
            return DBALCache.LastDBStateChanged;
        }

        public DateTime GetVssUtcDateTime()
        {
            return DateTime.UtcNow;
        }

        public ServiceStatus GetServiceStatus()
        {
            return ServiceStatusCache.Status;
        }

        public ProductCodeEnum GetProductCode()
        {
            return Enterprise.SKU.Code;
        }

        public SiteData GetSite(string siteGUID)
        {
            return DBAL.GetSite(siteGUID);
        }

        public List<SiteData> GetAllSitesFromDB()
        {
            return DBAL.GetAllSitesFromDB();
        }

        public void SaveSite(SiteData siteData)
        {
            DBAL.SaveSite(siteData);
        }

        public List<ChangedObject> GetChangedObjectsAfterDateTime(ref DateTime dateTime)
        {
            // The cutoff is copied first because dateTime is passed by ref and the audit cache may
            // move it forward; comparing the status time against the updated value could miss a
            // status change.
            var cutoffDate = dateTime;
            var changedObjects = AuditCache.Instance.GetChangedObjectsAfterDateTime(ref dateTime);

            // Subsystem statuses are not audited; a change since the cutoff is reported as one
            // changed ServiceStatus object.
            if (ServiceStatusCache.LastChangedAt > cutoffDate)
            {
                // A service status has no GUID of its own, so clients can only match it on its
                // type.
                changedObjects.Add(new ChangedObject { ObjectGuid = string.Empty, ObjectTypeID = (int)ObjectTypeEnum.ServiceStatus });
            }

            return changedObjects;
        }

        public List<AuditXmlData> GetAuditHistory()
        {
            return AuditCache.Instance.GetAuditHistory();
        }

        public void SaveAudits(List<AuditXmlData> list)
        {
            AuditCache.Instance.AddAudits(list);
        }

        #endregion Site and service

        #region Users and access control

        public List<string> GetUserList()
        {
            return AccessControlListCache.UserList;
        }

        public List<string> UpdateUserList()
        {
            return AccessControlListCache.UpdateUsersNow();
        }

        public UserAccessControlList GetAccessControlList()
        {
            return AccessControlListCache.Instance.GetUACL();
        }

        #endregion Users and access control

        #region Configuration and license

        public string GetVssConfig()
        {
            return VssConfigCache.Config.ToXmlString();
        }

        public void SetVssConfig(string config)
        {
            VssConfigCache.SaveConfig(VssConfig.FromXmlString(config), CurrentUserID);
        }

        public string GetVssLicense()
        {
            return CseLicenseCache.License.ToXmlString();
        }

        public void SetVssLicense(string licenseXml)
        {
            CseLicenseCache.SaveLicense(CseLicense.FromXmlString(licenseXml), CurrentUserID);
        }

        public bool TestProxy(ProxyXmlData proxySettings, string cultureCode, out string passedFailed, out string results)
        {
            return TestProxySettings.PerformTests(VssConfigCache.Config, proxySettings, cultureCode, out passedFailed, out results);
        }

        public bool SendTestEmail(EmailServerSettingsXmlData ess, string subject, string body)
        {
            return new EmailController(VssConfigCache.Config).SendTestMail(ess, subject, body, false);
        }

        #endregion Configuration and license

        #region Updates

        public void CheckForThreatDefUpdates()
        {
            ThreatDefReconciler.Instance.WakeupAndReconcile();
        }

        public void CheckForSoftwareUpdates()
        {
            AgentSoftwareReconciler.Instance.WakeupAndReconcile();
        }

        public List<AgentSoftwareRow> GetAgentSoftwareRows()
        {
            return ChunkedFileCache.AgentSoftwareRows;
        }

        /// <summary>
        /// Languages of the threat lookup packages in the definitions manifest on disk.
        /// </summary>
        public List<string> GetManifestLanguages()
        {
            var manifestFilePath = Utility.GetThreatDefsManifestFilePath();
            // No manifest on disk gives an empty list rather than an exception.
            if (!File.Exists(manifestFilePath))
            {
                return new List<string>();
            }

            // Distinct, so a language with several lookup packages is listed once.
            return SpursManifestXmlData.FromXmlString(File.ReadAllText(manifestFilePath)).SpursPackage
                .Where(p => p.SpursPackageType.PackageType == "ThreatDefXML")
                .Select(p => p.SpursPackageType.Language)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Downloaded software packages other than the agents themselves.
        /// </summary>
        public List<SupplementalPackage> GetSupplementalPackagesInfo()
        {
            // A new agent package type must be added here, or it is reported as supplemental.
            var agentPackageTypes = new[] { "Agent", "BetaAgent", "LegacyAgent" };
            var packages = new List<SpursPackageXmlData>();
            // The query runs on a copy, so the reconciler can replace its packages meanwhile.
            AgentSoftwareReconciler.Instance.GetCurrentPackages(packages);

            return packages
                .Where(p => !agentPackageTypes.Contains(p.SpursPackageType.PackageType))
                .Select(p => new SupplementalPackage
                {
                    Name = p.SpursPackageType.PackageType,
                    Version = p.VersionAsString,
                    ReleaseDate = p.ReleaseDate
                })
                .ToList();
        }

        #endregion Updates

        #region Policies

        public Dictionary<string, PolicyXmlData> GetPolicies()
        {
            var policies = new Dictionary<string, PolicyXmlData>();
            foreach (var policyGuid in PolicyListCache.Instance.GUIDs)
            {
                var policy = PolicyListCache.Instance.GetPolicy(policyGuid);
                // A GUID whose policy is gone by the time it is fetched is left out instead of
                // mapping to null.
                if (policy != null)
                {
                    policies[policyGuid] = policy;
                }
            }

            return policies;
        }

        public PolicyXmlData GetPolicy(string policyGuid)
        {
            return PolicyListCache.Instance.GetPolicy(policyGuid);
        }

        public void SavePolicy(PolicyXmlData policy)
        {
            PolicyListCache.Instance.SavePolicy(policy, false, CurrentUserID);
        }

        /// <summary>
        /// A policy forwarded by another site is stored as it comes, under that site.
        /// </summary>
        public void SaveForwardedPolicy(PolicyXmlData policyXml)
        {
            // Bypasses PolicyListCache and records no current user.
            DBAL.SavePolicy(policyXml);
        }

        public void DeletePolicy(string policyGuid)
        {
            PolicyListCache.Instance.DeletePolicy(policyGuid, CurrentUserID);
        }

        public List<PolicyLimitedDTO> GetAllPolicies()
        {
            return DBAL.GetAllPolicies();
        }

        #endregion Policies

        #region Firewall templates

        public Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates()
        {
            return FirewallTemplateListCache.Instance.GetFirewallTemplates();
        }

        public FirewallTemplateDataRow GetFirewallTemplate(string templateGuid)
        {
            return FirewallTemplateListCache.Instance.GetTemplate(templateGuid);
        }

        public void SaveFirewallTemplates(List<FirewallTemplateDataRow> ftdr)
        {
            FirewallTemplateListCache.Instance.SaveTemplates(ftdr, true, CurrentUserID);
        }

        #endregion Firewall templates

        #region Agents

        public Dictionary<string, AgentData> GetActiveAgents()
        {
            return DBAL.GetActiveAgents(DBALCache.SiteGuid);
        }

        public Dictionary<string, AgentData> GetAgents()
        {
            return DBAL.GetAgents(DBALCache.SiteGuid);
        }

        public AgentData GetAgentByGuid(string AgentGuid)
        {
            return DBAL.GetAgentByGuid(AgentGuid);
        }

        public void SaveAgent(AgentData agent)
        {
            DBAL.SaveAgent(agent);
        }

        public List<AgentData> GetChangedAgentsAfterDateTime(ref DateTime dateTime)
        {
            return DBAL.GetChangedAgentsAfterDateTime(ref dateTime, DBALCache.SiteGuid);
        }

        public void DeleteAgentEvents(string agentGUID)
        {
            DBAL.DeleteAgentEvents(agentGUID, VssConfigCache.Config.ChunkSizeToPurgeAgents);
        }

        /// <summary>
        /// An agent event forwarded by another site goes into the incoming folder, where the
        /// service processes it like the events its own agents post.
        /// </summary>
        public void PostAgentEvent(string agentEventXml)
        {
            var incomingXmlPath = Utility.GetIncomingXmlPath();
            Directory.CreateDirectory(incomingXmlPath);
            // A fresh GUID name per event, so concurrent posts never overwrite each other.
            var agentEventFile = Path.Combine(incomingXmlPath, Guid.NewGuid().ToString() + ".xml");

            // Only this exact declaration text is removed; the file is then written as UTF-16 with
            // a byte order mark.
            agentEventXml = agentEventXml.Replace("<?xml version=\"1.0\" encoding=\"UTF-16\"?>", "");

            // false overwrites rather than appends.
            using (var sw = new StreamWriter(agentEventFile, false, System.Text.Encoding.Unicode))
            {
                sw.Write(agentEventXml);
                sw.Flush();
            }
        }

        public int GetActiveAgentsCount()
        {
            return DBAL.GetActiveAgentsCount(DBALCache.SiteGuid);
        }

        public int GetAllActiveAgentsCount()
        {
            return DBAL.GetAllActiveAgentsCount(DBALCache.SiteGuid);
        }

        public int GetProtectedHyperVHostCount()
        {
            return DBAL.GetProtectedHyperVHostGUIDs(DBALCache.SiteGuid).Count;
        }

        public void RemoveAlert(AlertTypeEnum alertTypeToRemove, string _agentGUID)
        {
            DBAL.RemoveAlert(alertTypeToRemove, _agentGUID);
        }

        #endregion Agents

        private static void OnPurgeRoamingAgentsDeferredWork(object sender, List<string> agentGuids)
        {
            // Copied to a local so an unsubscribe between the check and the call cannot leave a
            // null handler.
            var handler = PurgeRoamingAgentsDeferredWork;
            if (handler != null)
            {
                handler(sender, new AgentsChangedEventArgs { ChangedAgentGuids = agentGuids });
            }
        }
    }
}
