/*
 * Declares the main database access contract, covering policies, firewall templates, audits,
 * sites, agents, deferred work, security events, reports, scheduled reports, deployment status,
 * alerts, installers, mobile devices and device control. Because it extends IPatchManagementDBAL,
 * one implementing class answers both the patch calls and everything declared here. Records are
 * passed as XML data objects, DAOs and DTOs, usually keyed by guid strings, with localized text
 * selected by a language code argument. Report queries hand back their rows through out lists
 * built from a ReportCriteria, while the Fill methods populate caller-supplied objects through ref
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.DeferredWorkQueue;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.MobileDevices;
using ZENVIVIO.Business.Common.Entities.DTOs;
using Enterprise.Arsenal.Telemetry.Agent;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    /// <summary>
    /// An implementer must also provide every IPatchManagementDBAL member. SaveAlert is declared
    /// both here, taking separate fields, and in the base interface, taking an AlertDAO, so the two
    /// become overloads on the same class.
    /// </summary>
    public interface IDBAL : IPatchManagementDBAL
    {
        Version GetDatabaseVersion();
        DatabaseTypeEnum GetDatabaseType();

        /// <summary>
        /// The builder type comes from ZENVIVIO.Foundation.Data and is exposed read-only, so
        /// callers get the current builder but cannot swap it through this interface.
        /// </summary>
        ZENVIVIO.Foundation.Data.IDbConnectionBuilder ConnectionBuilder { get; }
        void ResetConnectionString(string newDataSource);

        //Policies
        Dictionary<string, PolicyXmlData> GetPolicies(string siteGuid);
        PolicyXmlData GetPolicyByGuid(string policyGuid);
        void SavePolicy(PolicyXmlData PolicyXml);
        void SavePolicyNameForLanguageCode(string guid, string name, string languageCode);
        void DeletePolicy(string policyGuid);

        //Firewall Templates
        Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates();
        /// <summary>
        /// Unlike SavePolicy and DeleteFirewallTemplate, this save reports its outcome as a bool
        /// that callers can test.
        /// </summary>
        bool SaveFirewallTemplate(FirewallTemplateDataRow template);
        void DeleteFirewallTemplate(string keyToRemove);

        //Audit
        List<AuditXmlData> GetAuditsAfterDateTime(DateTime cutoffDate);

        /// <summary>
        /// Takes a whole list in one call rather than one audit at a time.
        /// </summary>
        void AddAudits(List<AuditXmlData> list);

        string UpdateSiteGuid(string siteHost, string siteGuid);
        SiteData GetSite(string siteGuid);
        List<SiteData> GetAllSitesFromDB();
        void SaveSite(SiteData siteData);
        /// <summary>
        /// These four rule updates each take a plain string array of rules, one method per rule
        /// family.
        /// </summary>
        void UpdateAdvertisingSitesRules(string[] adsRules);
        void UpdateIDSRules(string[] idsRules);
        void UpdateNetworkRules(string[] networkRules);
        void UpdateApplicationRules(string[] appRules);

        /// <summary>
        /// Threat details arrive as a raw XElement, while category updates also take the language
        /// code the category text belongs to.
        /// </summary>
        void UpdateThreatDetails(XElement xelement);
        void UpdateThreatCategories(XElement categories, string languageCode);

        //Agent
        Dictionary<string, AgentData> GetAgents(string siteGuid);
        Dictionary<string, AgentData> GetActiveAgents(string siteGuid);
        AgentData GetAgentByGuid(string AgentGuid);
        AgentData GetAgentByForeignGuid(string foreignAgentGuid);
        AgentData GetAgentByIP(string AgentIP);
        AgentData GetMobileAgentByDeviceId(int deviceId);
        List<string> GetProtectedHyperVHostGUIDs(string siteGUID);
        List<string> GetHyperVHostNamesByForeignAgentGUID(List<string> protectedHostGUIDs);
        List<AgentData> GetAgentsByName(string agentName, string agentDomain);
        /// <summary>
        /// The agents to delete are chosen by query text the caller supplies, not by a guid list.
        /// The same chunkSizeToPurge parameter also appears on DeleteClonedAgents,
        /// DeleteAgentEvents, PurgeDataOlderThan and PurgeAgentDataAndMarkAsDead.
        /// </summary>
        void DeleteAgents(string sqlToRetrieve, int chunkSizeToPurge);
        string SaveAgent(AgentData agent);
        void UpdateAgent(AgentData agent);
        void DeleteClonedAgents(int chunkSizeToPurge);
        /// <summary>
        /// The DateTime is passed by ref, so the implementation can reassign it and the caller's
        /// variable may hold a different value once the call returns.
        /// </summary>
        List<AgentData> GetChangedAgentsAfterDateTime(ref DateTime dateTime, string siteGuid);
        /// <summary>
        /// Same ref DateTime contract as the ungrouped method. Each returned IGrouping exposes one
        /// string Key shared by all the AgentData items in that group.
        /// </summary>
        List<IGrouping<string, AgentData>> GetChangedAgentsGroupedByPolicyAfterDateTime(ref DateTime dateTime, string siteGuid);

        //deferred work
        void AddDeferredWork(DeferredWorkItemTypeEnum deferredWorkItemType, string agentGuid, string data, bool pingAttempted);
        /// <summary>
        /// Deferred work is read per agent guid here. GetAllDeferredWorkForRoamingAgents returns
        /// the same DeferredWork type without an agent filter.
        /// </summary>
        List<DeferredWork> GetDeferredWorkByAgentGuid(string AgentGuid);
        List<DeferredWork> GetAllDeferredWorkForRoamingAgents();
        /// <summary>
        /// Removes items by their int ids, whereas DeferredWorkPurge selects the items to remove by
        /// an agent guid and a policy guid.
        /// </summary>
        void PurgeDeferredWork(List<int> dwToPurgeIDs);
        void DeferredWorkPurge(string AgentGuid, string PolicyGuid);
        string GetMagicNumberByAgentGuid(string AgentGuid);
        void SaveMsiLogToAgentDeployStatus(string AgentGuid, string MsiLog);

        /// <summary>
        /// Takes one cutoff DateTime per string key, so different keys can use different cutoffs in
        /// a single call.
        /// </summary>
        void UpdateAgentStatus(Dictionary<string, DateTime> cutoffDatesPerPolicy);
        void DeleteAgentEvents(string agentGUID, int chunkSizeToPurge);

        //Quarantine Events
        void UpdateQuarantinedThreatStatus(string quarantineID, QuarantineStatusEnum status);
        void DeleteQuarantinedThreat(string QuarantinedThreatID);
        void AddQuarantinedThreats(QuarantinedThreatEventEID quarantinedThreatEventEID);

        //EmailAV Events
        void AddEmailAVEvent(EmailAVEventEID emailAVEventEID);

        //Firewall Events
        void AddFirewallEvent(FirewallEventEID firewallEventEID);

        //AntiPhishing Events
        long AddAPEvent(APEventEID aPEventEID);

        //On Demand/Scheduled Scan Events
        void AddScanEvent(ScanEventEID scanEventEID);

        /// <summary>
        /// The age limit is fixed by the method itself and takes no argument, unlike
        /// PurgeDataOlderThan, which takes its cutoff from the caller.
        /// </summary>
        void DeferredWorkPurgeItemsOver30Days();

        /// <summary>
        /// Pairs with UpdatePingStatus, which records per agent guid whether the notification
        /// succeeded.
        /// </summary>
        List<AgentToPing> GetAgentsToPing();
        void UpdatePingStatus(string agentGuid, bool agentNotifySuccess);
        /// <summary>
        /// Same item type and pingAttempted flag as AddDeferredWork, but the work is addressed to a
        /// site guid here and to a policy guid in the next method, not to a single agent.
        /// </summary>
        void AddDeferredWorkForSite(DeferredWorkItemTypeEnum deferredWorkItemTypeEnum, string data, string siteGuid, bool pingAttempted);
        void AddDeferredWorkForPolicy(DeferredWorkItemTypeEnum deferredWorkItemTypeEnum, string data, string policyGuid, bool pingAttempted);

        //Antiphishing Event Xml information
        string GetApEventXml(long apEventId);

        //Scheduled Reports 
        List<ScheduledReport> GetScheduledReports();

        List<ScheduledReport> GetScheduledReportsByType(bool AllReports, ScheduledReportTypeEnum ReportType);

        /// <summary>
        /// The lookups map int codes to text in the requested language, and each call returns a new
        /// Dictionary the caller can hold on to.
        /// </summary>
        Dictionary<int, string> GetPatchSeverityLookupCriteria(string LanguageCode);

        Dictionary<int, string> GetThreatSeverityLookupCriteria(string LanguageCode);
        Dictionary<int, string> GetCategoryLookupCriteria(string LanguageCode);

        /// <summary>
        /// The history objects are passed by ref, so the implementation fills the caller's object
        /// and may also replace the reference itself.
        /// </summary>
        void FillAgentAPHistory(string AgentGuid, ref AgentApHistory agentApHistory, string LanguageCode);
        void FillEmailAVHistory(string AgentGuid, ref AgentEmailAvHistory agentEmailAvHistory, string LanguageCode);
        void FillAgentScanHistory(string AgentGuid, ref AgentScanHistory agentScanHistory, string LanguageCode);




        /// <summary>
        /// Same ref contract as the agent history fills, here keyed by a long threat id.
        /// </summary>
        void FillQuarantinedThreatDetails(long threatID, ref QuarantinedThreatMasterDetail qtmd, string LanguageCode);
        void FillScanHistory(long threatID, ref FoundThreatsMasterDetail ftmd, string LanguageCode);

        List<SiteCriteriaData> GetAllSiteCriteriaFromDB(string LanguageCode);

        /// <summary>
        /// Every report query below returns its rows through an out parameter, so the
        /// implementation must assign it on every path that returns normally and any value the
        /// caller held beforehand is discarded.
        /// </summary>
        void GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, string languageCode);
        void GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, string LanguageCode);
        void GetFirewallDailyIntrusionsBlockedData(ReportCriteria criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, string LanguageCode);
        void GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria criteria, out List<FirewallNetworkDailyActivityReportData> reportData, string LanguageCode);
        void GetFirewallWebFilteringReportData(ReportCriteria criteria, out List<FirewallWebFilteringReportData> reportData, string LanguageCode);
        void GetInfectedMachineDetailReportData(ReportCriteria criteria, out List<InfectedMachineDetailReportData> reportData, string LanguageCode);
        void GetInfectedMachineSummaryReportData(ReportCriteria criteria, out List<InfectedMachineSummaryReportData> reportData, string LanguageCode);
        /// <summary>
        /// Uses the same Top25InfectedMachinesReportData row type as
        /// GetTop25InfectedMachinesReportData.
        /// </summary>
        void GetThreatCountByMachineReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string LanguageCode);
        void GetThreatFoundDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode);
        /// <summary>
        /// Shares the ThreatFoundDetailReportData row type with GetThreatFoundDetailReportData.
        /// </summary>
        void GetThreatSeverityDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode);
        void GetThreatSeveritySummaryReportData(ReportCriteria criteria, out List<ThreatSeveritySummaryReportData> reportData, string languageCode);
        void GetTop25InfectedMachinesReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string languageCode);

        void GetManagedProductsReportData(ReportCriteria Criteria, out List<Enterprise.Arsenal.Reporting.ManagedProductsReportData> reportData, string languageCode);
        void GetAppliedPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string languageCode);
        /// <summary>
        /// Applied and missing summaries share AppliedPatchesSummaryReportData rows, and the two
        /// detail queries below share PatchesDetailReportData.
        /// </summary>
        void GetMissingPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string languageCode);
        void GetAppliedPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string languageCode);
        void GetMissingPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string languageCode);
        void GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, string languageCode);
        void GetDeviceControlDetailReportData(ReportCriteria Criteria, out List<DeviceControlDetailReportData> reportData, string LanguageCode);

        /// <summary>
        /// Unlike the list reports, this one hands back a single summary object through its out
        /// parameter.
        /// </summary>
        void GetPatchManagementSummaryReportData(ReportCriteria Criteria, out PatchManagementSummaryData reportData, string languageCode);

        //Scheduled reports
        ScheduledReport GetScheduledReportByJobName(string jobName);
        void SaveScheduledReport(ScheduledReport scheduledReport);
        List<ScheduledReport> GetPendingScheduledReports(DateTime cutoffDate);
        /// <summary>
        /// Takes the report's guid along with the job name, so the check can tell which report the
        /// name is being tested for.
        /// </summary>
        bool ScheduledReportNameInUse(string scheduledReportGuid, string jobName);

        /// <summary>
        /// DashboardData is passed by ref, so this call and GetAgentCountByPolicyForSeverityLevel
        /// can add to the same dashboard object.
        /// </summary>
        void GetRedYellowGreenResults(RYGQueryType query, ref DashboardData dashData, string LanguageCode);
        int GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum severity);
        void GetAgentCountByPolicyForSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity, string languageCode);
        Dictionary<int, int> GetAgentCountByThreatDetectionSeverity();
        int GetActiveAgentsCount(string siteGuid);
        int GetAllActiveAgentsCount(string siteGUID);

        //Database Purge
        void PurgeDataOlderThan(DateTime purgeOlderThan, int chunkSizeToPurge);

        /// <summary>
        /// Reports through a bool whether the delete succeeded.
        /// </summary>
        bool DeleteScheduledReport(string reportGUID);

        void FillAgentQuarantineThreats(string AgentGuid, ref AgentQuarantinedThreats agentQuarantinedThreats, string LanguageCode);
        List<QuarantinedThreatDAO> GetQuarantinedThreats(string PolicyGuid, string LanguageCode);
        /// <summary>
        /// Returns quarantine ids as strings, the same form UpdateQuarantinedThreatStatus and
        /// DeleteQuarantinedThreat accept.
        /// </summary>
        List<string> GetThreatQuarantineIDs(long threatID, string AgentGuid);


        /// <summary>
        /// This and GetAgentDeployStatusPending split the deploy records of one policy by pending
        /// state.
        /// </summary>
        List<AgentDeployStatusDAO> GetAgentDeployStatusNotPending(string SelectedPolicyGuid);
        List<AgentDeployStatusDAO> GetAgentDeployStatusPending(string SelectedPolicyGuid);
        /// <summary>
        /// Both telemetry reads take a DateTime to read from, which the caller keeps between runs.
        /// </summary>
        List<CARTXmlData> GetAgentDeployStatusCARTTelemetrySince(DateTime cartLastReportedAt);
        List<PatchTelemetryXmlData> GetPatchTelemetry(DateTime patchesLastReportedAt);
        List<AgentsNETVersionDTO> GetAgentNETVersionsTelemetryForCARL();
        /// <summary>
        /// Returns a single record rather than a list, so one deployment target is handed out per
        /// call.
        /// </summary>
        AgentDeployStatusDAO GetAgentDeployStatusNextAgentToDeploy();
        AgentDeployStatusDAO GetAgentDeployStatusDataByAgentGuid(string AgentGuid);
        AgentDeployStatusDAO GetAgentDeployStatusDataByAgentNameOrIP(string agentNameOrIP);
        void UpdateAgentDeployStatus_MissingCredentials();
        void UpdateAgentDeployStatus_LastDeployStatus_Stop();
        void UpdateAgentDeployStatus(AgentDeployStatusDAO agentDeployStatusData);
        void RescheduleDeploy(string agentGuid, DateTime deployAt);
        /// <summary>
        /// Deletes by the record's long id and also takes the policy guid, whereas
        /// DeleteAgentDeployStatus deletes by agent guid alone.
        /// </summary>
        void DeleteAgentDeployStatusByID(long agentDeployStatusID, string policyGuid);
        void DeleteAgentDeployStatus(string agentGuid);
        void PurgeAgentDeployStatus();
        /// <summary>
        /// Applies one scheduled time to every guid in the list. The SKU variant below adds an int
        /// target SKU.
        /// </summary>
        void ScheduleAgentUpgrades(List<string> agentGuids, DateTime date);
        void ScheduleAgentsUpgradeToSKU(List<string> agentGuids, int upgradeSKU, DateTime time);

        void DBGeneratorCleanTables();
        List<ThreatDetailDAO> GetRandomThreats(int uniqueThreatsPerSeverity);
        List<ThreatCategoryDAO> GetThreatCategories(int threatTypeID, string languageCode);
        Dictionary<int, string> GetThreatTypes(string languageCode);
        List<ThreatCategoryDAO> GetThreatCategoriesWithDescriptions(string languageCode);
        List<AdvertisementBlockingData> GetWebFilterAdvertisementRules();
        List<ApplicationExceptionXmlData> GetDefaultApplicationExceptions();
        List<NetworkExceptionXmlData> GetNetworkExceptions();
        List<SnortRule> GetSnortRules();
        List<string> GetAddAllowedThreatCategoryNames(string languageCode);
        /// <summary>
        /// Threat ids in exclusionList are passed as long values, matching the long threat ids used
        /// by GetThreatInfomationWithThreatID.
        /// </summary>
        List<AddAllowedThreatsDetailDAO> GetAddAllowThreatListByCategory(string categoryName, List<long> exclusionList, string languageCode);
        AddAllowedThreatsDetailDAO GetThreatInfomationWithThreatID(long threatID, string languageCode);
        /// <summary>
        /// Works in the opposite direction from the int-to-text severity lookups, turning localized
        /// text back into an int value.
        /// </summary>
        int GetSeverityValueFromSeverityDescription(string severityString, string languageCode);
        void UpdateIncompatibleList(List<string> incompatibleList);
        List<string> GetIncompatibleSoftwareList();
        /// <summary>
        /// The ids arrive as one preformatted string rather than a list, so the caller is
        /// responsible for its formatting.
        /// </summary>
        void UpdateAgentCredentials(string deletedCredentialsIDsForInClause);
        List<string> GetInactiveAgentsToRemove(string policyGuid, DateTime inactiveSince);
        List<string> GetAgentsToRemoveByStatus(string policyGuid, DateTime noContactSince, AgentStatusEnum agentStatus);
        /// <summary>
        /// Moves agents from one policy guid to another, both given as strings.
        /// </summary>
        void ReassignUprotectedAgentsToDefaultPolicy(string policyGuid, string defaultPolicyGUID);
        AndroidLocationDAO GetDeviceLocationByGuid(string agentGuid);
        void SaveDeviceLocation(AndroidLocationDAO location);
        void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode);
        MobileDeviceAccessCodeDAO GetAndroidPolicyGuidBySignupKey(string signupKey);
        void DeleteMobileAgent(string mobileAgentGuid);
        void UpdateAndroidLocationPolling(bool isPolling, string androidAgentGuid);
        void ClearAllAndroidLocationPollingFlags();
        List<PolicyLimitedDTO> GetAllPolicies();
        /// <summary>
        /// The guids to keep are passed as a single string rather than a list.
        /// </summary>
        void MarkDisappearedVMsAsDead(string foreignParentAgentGuid, string exceptForeignGuids);
        void RemoveAlert(AlertTypeEnum alertTypeToRemove, string _agentGUID);
        void ReinstallAPOnVMAndRemoveAlert(DeferredWorkItemTypeEnum deferredWork, string agentGUID);
        void SaveAlert(AlertTypeEnum alertType, string policyGuid, string agentGuid, string agentName, string errorMessage);
        /// <summary>
        /// Same filters as GetAlertDAOs, but returns plain strings instead of AlertDAO objects.
        /// </summary>
        List<string> GetAlerts(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode);
        List<AlertDAO> GetAlertDAOs(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode);
        List<CustomKnownItemSettingsXmlData> GetCustomKnownGoodExclusions();
        /// <summary>
        /// The bool decides whether deferred work for the policy change is also generated.
        /// </summary>
        void ReassignAgentsToPolicy(List<string> agentGuids, string policyGuidToBeAssigned, bool generateUpdatePolicyDeferredWork);
        /// <summary>
        /// Takes the whole AgentData rather than a guid, together with the shared chunk size.
        /// </summary>
        void PurgeAgentDataAndMarkAsDead(AgentData agent, int chunkSizeToPurge);
        /// <summary>
        /// Selects installations across a list of policy guids. The next method selects them by a
        /// single installer guid.
        /// </summary>
        List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallations(List<string> policyGUIDs);
        List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallationsPerInstaller(string installerGUID);
        void SaveInstaller(InstallerDAO installerData);
        InstallerDAO GetInstallerByGUID(string guid);
        int GetInstallsCount(string installerGuid);
        void DeactivateRoamingInstallers(string installerGUID);
        List<AgentDeployStatusDAO> GetIgnoredRemoteInstallations();
        List<InstallerDAO> GetAllInstallers();
        List<string> GetAgentsWhichStoppedToRoam(string siteGuid);
        /// <summary>
        /// The DeferredWork list has the same element type that GetAllDeferredWorkForRoamingAgents
        /// and GetDeferredWorkByAgentGuid return.
        /// </summary>
        void ReconcileStoppedToRoamAgents(List<string> agentsWithoutDeferredWorkItems, List<DeferredWork> dwItems);
        bool IsForeignAgentGuidUsed(string foreignAgentGUID);
        void AddDeviceControlEvents(List<DeviceControlEventEID> deviceControlEvents);
        List<DeviceControlAuditData> GetDeviceControlSiteHistory(string siteGuid);
        List<DeviceControlAuditData> GetDeviceControlPolicyHistory(List<string> policyGUIDs);
        List<DeviceControlAuditData> GetDeviceControlAgentHistory(string agentGuid);
        string GetDeviceControlOtherBlob(string encryptedMediumID);
        void AddURLContentFilteringEvent(URLContentFilteringEventEID ucfe);
        List<URLContentFilteringData> GetURLContentFilteringAgentHistory(string agentGUID);
        ThreatDetailDAO GetBeetleThreatByName(string threatName);
        /// <summary>
        /// Returns a long for the saved threat detail, the same type used for threat ids elsewhere
        /// in this interface.
        /// </summary>
        long SaveThreatDetail(ThreatDetailDAO threatDetail);
        List<URLCategoryXmlData> GetURLFilteringCategories();
        /// <summary>
        /// Follows the same out-list report contract as the other report queries.
        /// </summary>
        void GetURLsBlockedPerAgentReportData(ReportCriteria Criteria, out List<URLsBlockedPerAgentReportData> reportData, string languageCode);
    }
}
