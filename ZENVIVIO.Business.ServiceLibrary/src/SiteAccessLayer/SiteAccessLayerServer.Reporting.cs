using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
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
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Foundation.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Reports, dashboard, events, patches, threat lookups and database administration.
    /// </summary>
    public partial class SiteAccessLayerServer
    {
        #region Events

        /// <summary>
        /// Each event method below writes straight through DBAL; nothing is queued or batched here.
        /// </summary>
        public string GetApEventXml(int apEventId)
        {
            return DBAL.GetApEventXml(apEventId);
        }

        public void AddScanEvent(ScanEventEID scanEventEID)
        {
            DBAL.AddScanEvent(scanEventEID);
        }

        public void AddEmailAVEvent(EmailAVEventEID emailAVEventEID)
        {
            DBAL.AddEmailAVEvent(emailAVEventEID);
        }

        public void AddAPEvent(APEventEID aPEventEID)
        {
            DBAL.AddAPEvent(aPEventEID);
        }

        public void AddQuarantinedThreats(QuarantinedThreatEventEID quarantinedThreatEventEID)
        {
            DBAL.AddQuarantinedThreats(quarantinedThreatEventEID);
        }

        public void AddFirewallEvent(FirewallEventEID firewallEventEID)
        {
            DBAL.AddFirewallEvent(firewallEventEID);
        }

        /// <summary>
        /// Takes a list, unlike the other Add methods, which take one event.
        /// </summary>
        public void AddDeviceControlEvents(List<DeviceControlEventEID> deviceControlEventEID)
        {
            DBAL.AddDeviceControlEvents(deviceControlEventEID);
        }

        public void AddURLContentFilteringEvent(URLContentFilteringEventEID ucfe)
        {
            DBAL.AddURLContentFilteringEvent(ucfe);
        }

        #endregion Events

        #region Scheduled reports

        public List<ScheduledReport> GetScheduledReports()
        {
            return DBAL.GetScheduledReports();
        }

        public List<ScheduledReport> GetScheduledReportsByType(bool AllReports, ScheduledReportTypeEnum ReportType)
        {
            return DBAL.GetScheduledReportsByType(AllReports, ReportType);
        }

        public ScheduledReport GetScheduledReportByJobName(string jobName)
        {
            return DBAL.GetScheduledReportByJobName(jobName);
        }

        public void SaveScheduledReport(ScheduledReport scheduledReport)
        {
            DBAL.SaveScheduledReport(scheduledReport);
        }

        public bool ScheduledReportNameInUse(string scheduledReportGuid, string jobName)
        {
            return DBAL.ScheduledReportNameInUse(scheduledReportGuid, jobName);
        }

        public bool DeleteScheduledReport(string reportGUID)
        {
            return DBAL.DeleteScheduledReport(reportGUID);
        }

        #endregion Scheduled reports

        #region Lookups and histories

        public Dictionary<int, string> GetPatchSeverityLookupCriteria(string LanguageCode)
        {
            return DBAL.GetPatchSeverityLookupCriteria(LanguageCode);
        }

        public Dictionary<int, string> GetThreatSeverityLookupCriteria(string LanguageCode)
        {
            return DBAL.GetThreatSeverityLookupCriteria(LanguageCode);
        }

        public Dictionary<int, string> GetCategoryLookupCriteria(string LanguageCode)
        {
            return DBAL.GetCategoryLookupCriteria(LanguageCode);
        }

        /// <summary>
        /// The Fill methods take their result by ref, so the caller must pass an assigned variable,
        /// and DBAL may fill it or replace it.
        /// </summary>
        public void FillAgentAPHistory(string AgentGuid, ref AgentApHistory agentApHistory, string LanguageCode)
        {
            DBAL.FillAgentAPHistory(AgentGuid, ref agentApHistory, LanguageCode);
        }

        public void FillEmailAVHistory(string AgentGuid, ref AgentEmailAvHistory agentEmailAvHistory, string LanguageCode)
        {
            DBAL.FillEmailAVHistory(AgentGuid, ref agentEmailAvHistory, LanguageCode);
        }

        public void FillAgentScanHistory(string AgentGuid, ref AgentScanHistory agentScanHistory, string LanguageCode)
        {
            DBAL.FillAgentScanHistory(AgentGuid, ref agentScanHistory, LanguageCode);
        }

        public void FillAgentQuarantineThreats(string AgentGuid, ref AgentQuarantinedThreats agentQuarantinedThreats, string LanguageCode)
        {
            DBAL.FillAgentQuarantineThreats(AgentGuid, ref agentQuarantinedThreats, LanguageCode);
        }

        public void FillQuarantinedThreatDetails(long threatID, ref QuarantinedThreatMasterDetail qtmd, string LanguageCode)
        {
            DBAL.FillQuarantinedThreatDetails(threatID, ref qtmd, LanguageCode);
        }

        public void FillScanHistory(long threatID, ref FoundThreatsMasterDetail ftmd, string LanguageCode)
        {
            DBAL.FillScanHistory(threatID, ref ftmd, LanguageCode);
        }

        public List<SiteCriteriaData> GetAllSiteCriteriaFromDB(string LanguageCode)
        {
            return DBAL.GetAllSiteCriteriaFromDB(LanguageCode);
        }

        public List<QuarantinedThreatDAO> GetQuarantinedThreats(string PolicyGuid, string LanguageCode)
        {
            return DBAL.GetQuarantinedThreats(PolicyGuid, LanguageCode);
        }

        public List<string> GetThreatQuarantineIDs(long threatID, string AgentGuid)
        {
            return DBAL.GetThreatQuarantineIDs(threatID, AgentGuid);
        }

        public List<DeviceControlAuditData> GetDeviceControlHistory(List<string> policyGuids)
        {
            // Forwards the policy GUID list to GetDeviceControlPolicyHistory, whose name differs
            // from this method's.
            return DBAL.GetDeviceControlPolicyHistory(policyGuids);
        }

        public List<DeviceControlAuditData> GetDeviceControlAgentHistory(string agentGuid)
        {
            return DBAL.GetDeviceControlAgentHistory(agentGuid);
        }

        public List<URLContentFilteringData> GetURLContentFilteringAgentHistory(string agentGUID)
        {
            return DBAL.GetURLContentFilteringAgentHistory(agentGUID);
        }

        #endregion Lookups and histories

        #region Report data

        /// <summary>
        /// Report data comes back through the out parameter, which the language requires to be
        /// assigned whenever the call returns normally.
        /// </summary>
        public void GetAppliedPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode)
        {
            DBAL.GetAppliedPatchesSummaryReportData(Criteria, out reportData, LanguageCode);
        }

        /// <summary>
        /// Missing-patch summary rows reuse the applied-patch row type.
        /// </summary>
        public void GetMissingPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode)
        {
            DBAL.GetMissingPatchesSummaryReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetAppliedPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode)
        {
            DBAL.GetAppliedPatchesDetailReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetMissingPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode)
        {
            DBAL.GetMissingPatchesDetailReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetManagedProductsData(ReportCriteria Criteria, out List<ManagedProductsReportData> reportData, string LanguageCode)
        {
            // Forwards to GetManagedProductsReportData, whose name differs from this method's.
            DBAL.GetManagedProductsReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, string LanguageCode)
        {
            DBAL.GetPatchManagementAlertsReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetPatchManagementSummaryReportData(ReportCriteria Criteria, out PatchManagementSummaryData reportData, string LanguageCode)
        {
            DBAL.GetPatchManagementSummaryReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, string languageCode)
        {
            DBAL.GetAgentListByPolicyReportData(criteria, out reportData, languageCode);
        }

        public void GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, string languageCode)
        {
            DBAL.GetExecutiveSummaryReportData(criteria, out reportData, languageCode);
        }

        public void GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, string LanguageCode)
        {
            DBAL.GetFirewallDailyIntrusionsBlockedData(Criteria, out reportData, LanguageCode);
        }

        public void GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria, out List<FirewallNetworkDailyActivityReportData> reportData, string LanguageCode)
        {
            DBAL.GetFirewallNetworkActivityDailyActivityReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetFirewallWebFilteringReportData(ReportCriteria criteria, out List<FirewallWebFilteringReportData> reportData, string LanguageCode)
        {
            DBAL.GetFirewallWebFilteringReportData(criteria, out reportData, LanguageCode);
        }

        public void GetInfectedMachineDetailReportData(ReportCriteria criteria, out List<InfectedMachineDetailReportData> reportData, string LanguageCode)
        {
            DBAL.GetInfectedMachineDetailReportData(criteria, out reportData, LanguageCode);
        }

        public void GetInfectedMachineSummaryReportData(ReportCriteria criteria, out List<InfectedMachineSummaryReportData> reportData, string LanguageCode)
        {
            DBAL.GetInfectedMachineSummaryReportData(criteria, out reportData, LanguageCode);
        }

        /// <summary>
        /// Returns the same row type as GetTop25InfectedMachinesReportData but runs a different
        /// DBAL query.
        /// </summary>
        public void GetThreatCountByMachineReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string LanguageCode)
        {
            DBAL.GetThreatCountByMachineReportData(criteria, out reportData, LanguageCode);
        }

        public void GetThreatFoundDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode)
        {
            DBAL.GetThreatFoundDetailReportData(criteria, out reportData, languageCode);
        }

        /// <summary>
        /// Shares its row type with GetThreatFoundDetailReportData; only the query differs.
        /// </summary>
        public void GetThreatSeverityDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode)
        {
            DBAL.GetThreatSeverityDetailReportData(criteria, out reportData, languageCode);
        }

        public void GetThreatSeveritySummaryReportData(ReportCriteria criteria, out List<ThreatSeveritySummaryReportData> reportData, string languageCode)
        {
            DBAL.GetThreatSeveritySummaryReportData(criteria, out reportData, languageCode);
        }

        public void GetTop25InfectedMachinesReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string languageCode)
        {
            DBAL.GetTop25InfectedMachinesReportData(criteria, out reportData, languageCode);
        }

        public void GetDeviceControlDetailReportData(ReportCriteria Criteria, out List<DeviceControlDetailReportData> reportData, string LanguageCode)
        {
            DBAL.GetDeviceControlDetailReportData(Criteria, out reportData, LanguageCode);
        }

        public void GetURLsBlockedPerAgentReportData(ReportCriteria Criteria, out List<URLsBlockedPerAgentReportData> reportData, string languageCode)
        {
            DBAL.GetURLsBlockedPerAgentReportData(Criteria, out reportData, languageCode);
        }

        #endregion Report data

        #region Dashboard

        /// <summary>
        /// dashData is passed by ref, so DBAL may fill it or replace it for the given query type.
        /// </summary>
        public void GetRedYellowGreenResults(RYGQueryType query, ref DashboardData dashData, string LanguageCode)
        {
            DBAL.GetRedYellowGreenResults(query, ref dashData, LanguageCode);
        }

        public int GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum severity)
        {
            return DBAL.GetAgentsFindingSeverityLevelCount(severity);
        }

        /// <summary>
        /// dashData is passed by ref here as well, for the given severity.
        /// </summary>
        public void GetAgentCountByPolicyForSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity, string languageCode)
        {
            DBAL.GetAgentCountByPolicyForSeverityLevel(ref dashData, severity, languageCode);
        }

        public Dictionary<int, int> GetAgentCountByThreatDetectionSeverity()
        {
            return DBAL.GetAgentCountByThreatDetectionSeverity();
        }

        #endregion Dashboard

        #region Patches

        public List<PatchDAO> GetAllPatches()
        {
            return DBAL.GetAllPatches();
        }

        public List<PatchManufacturerDAO> GetAllPatchManufacturers()
        {
            // The flag passed to DBAL is fixed to true here, so callers of this method cannot
            // choose false.
            return DBAL.GetAllPatchManufacturers(true);
        }

        public List<PatchProductDAO> GetAllPatchProducts()
        {
            // Uses the same fixed true flag as GetAllPatchManufacturers.
            return DBAL.GetAllPatchProducts(true);
        }

        public void SaveAgent_Patch(Agent_PatchDAO agent_patch)
        {
            DBAL.SaveAgent_Patch(agent_patch);
        }

        public void SaveAgent_Patches(List<Agent_PatchDAO> agent_patches)
        {
            DBAL.SaveAgent_Patches(agent_patches);
        }

        public void SavePatch(PatchDAO patch)
        {
            DBAL.SavePatch(patch);
        }

        public void SavePatches(List<PatchDAO> patches)
        {
            DBAL.SavePatches(patches);
        }

        public void SaveAlert(AlertDAO alert)
        {
            DBAL.SaveAlert(alert);
        }

        public List<PatchData> GetLocalizedPatchesByPolicies(List<string> policyGuids, string languageCode)
        {
            return DBAL.GetLocalizedPatchesByPolicies(policyGuids, languageCode);
        }

        /// <summary>
        /// Missing and Installed have their own queries. Every other state, including any added to
        /// the enum later, takes the not-needed query.
        /// </summary>
        public List<ComputerByPatchData> GetComputersForPatch(PatchStateEnum what, long patchID, List<string> policyGuids)
        {
            switch (what)
            {
                case PatchStateEnum.Missing:
                    return DBAL.GetComputersWherePatchMissing(patchID, policyGuids);
                case PatchStateEnum.Installed:
                    return DBAL.GetComputersWherePatchInstalled(patchID, policyGuids);
                default:
                    return DBAL.GetComputersWherePatchNotNeeded(patchID, policyGuids);
            }
        }

        /// <summary>
        /// Takes the same filter as GetAlertDAOs but returns text instead of DAO objects.
        /// </summary>
        public List<string> GetAlerts(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode)
        {
            return DBAL.GetAlerts(scope, guid, qualifiedAlertTypes, languageCode);
        }

        public List<AlertDAO> GetAlertDAOs(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode)
        {
            return DBAL.GetAlertDAOs(scope, guid, qualifiedAlertTypes, languageCode);
        }

        public Dictionary<long, string> GetManufacturerAndPatchTitleStrings(List<long> patchIDs, string languageCode)
        {
            return DBAL.GetManufacturerAndPatchTitleStrings(patchIDs, languageCode);
        }

        public List<AgentPatchData> GetPatchesForAgent(string agentGUID, string languageCode)
        {
            return DBAL.GetPatchesForAgent(agentGUID, languageCode);
        }

        /// <summary>
        /// Keys are patch IDs, and each value is the status to set for that patch on the policy.
        /// </summary>
        public void UpdatePatchStatusesOnPolicy(string policyGuid, Dictionary<long, PatchStatusEnum> patchIDsAndStatuses)
        {
            DBAL.UpdatePatchStatusesOnPolicy(policyGuid, patchIDsAndStatuses);
        }

        /// <summary>
        /// summaryDataset is passed by ref, so DBAL may fill it or replace it for the listed
        /// policies.
        /// </summary>
        public void GetPatchManagementSummaryData(List<string> policyGuids, ref PatchManagementSummaryData summaryDataset)
        {
            DBAL.GetPatchManagementSummaryData(policyGuids, ref summaryDataset);
        }

        public List<ProductData> GetProducts(string policyGuid)
        {
            return DBAL.GetProducts(policyGuid);
        }

        public List<PatchSeverityLookupDAO> GetAllPatchSeverities()
        {
            return DBAL.GetAllPatchSeverities();
        }

        #endregion Patches

        #region Threat detections

        public List<ThreatCategoryDAO> GetCategoryListForThreatType(int threatTypeID, string languageCode)
        {
            // Forwards to GetThreatCategories, looking up by threat type ID and language.
            return DBAL.GetThreatCategories(threatTypeID, languageCode);
        }

        public Dictionary<int, string> GetThreatTypes(string languageCode)
        {
            return DBAL.GetThreatTypes(languageCode);
        }

        public List<ThreatCategoryDAO> GetThreatCategoriesWithDescriptions(string languageCode)
        {
            return DBAL.GetThreatCategoriesWithDescriptions(languageCode);
        }

        public List<AdvertisementBlockingData> GetWebFilterAdvertisementRules()
        {
            return DBAL.GetWebFilterAdvertisementRules();
        }

        public List<ApplicationExceptionXmlData> GetDefaultApplicationExceptions()
        {
            return DBAL.GetDefaultApplicationExceptions();
        }

        public List<NetworkExceptionXmlData> GetNetworkExceptions()
        {
            return DBAL.GetNetworkExceptions();
        }

        public List<SnortRule> GetSnortRules()
        {
            return DBAL.GetSnortRules();
        }

        public List<string> GetAddAllowedThreatCategoryNames(string languageCode)
        {
            return DBAL.GetAddAllowedThreatCategoryNames(languageCode);
        }

        public List<AddAllowedThreatsDetailDAO> GetAddAllowThreatListByCategory(string categoryName, List<Int64> exlusionList, string languageCode)
        {
            return DBAL.GetAddAllowThreatListByCategory(categoryName, exlusionList, languageCode);
        }

        public AddAllowedThreatsDetailDAO GetThreatInfomationWithThreatID(Int64 threatID, string languageCode)
        {
            return DBAL.GetThreatInfomationWithThreatID(threatID, languageCode);
        }

        public int GetSeverityValueFromSeverityDescription(string severityString, string languageCode)
        {
            return DBAL.GetSeverityValueFromSeverityDescription(severityString, languageCode);
        }

        public List<string> GetIncompatibleSoftwareList()
        {
            return DBAL.GetIncompatibleSoftwareList();
        }

        #endregion Threat detections

        #region Database administration

        public List<ThreatDetailDAO> GetRandomThreats(int uniqueThreatsPerSeverity)
        {
            return DBAL.GetRandomThreats(uniqueThreatsPerSeverity);
        }

        public void DBGeneratorCleanTables()
        {
            DBAL.DBGeneratorCleanTables();
        }

        /// <summary>
        /// Purges all event data recorded up to now.
        /// </summary>
        public void TruncateTables()
        {
            // Goes through PurgeDataOlderThan with the cutoff at the current UTC time. Rows are
            // deleted in chunks of the configured ChunkSizeToPurgeAgents, not by truncating
            // tables.
            DBAL.PurgeDataOlderThan(DateTime.UtcNow, VssConfigCache.Config.ChunkSizeToPurgeAgents);
        }

        public DBTestCreateEnum TestSQLDatabaseConnection(DBConnectionXmlData connectionData, out string errorMessage)
        {
            // Goes through DBManagerCache instead of DBAL and uses the connection data the caller
            // supplies. The returned value and errorMessage carry the outcome.
            return DBManagerCache.GetManager().TestSQLDatabaseConnection(connectionData, out errorMessage);
        }

        public DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, out string errorMessage)
        {
            // Scripts come from the SQLScripts folder under the install path, so renaming or
            // moving that folder breaks database creation.
            return DBManagerCache.GetManager().CreateSQLDatabase(connectionData, Path.Combine(Utility.GetInstallPath(), "SQLScripts"), out errorMessage);
        }

        #endregion Database administration
    }
}
