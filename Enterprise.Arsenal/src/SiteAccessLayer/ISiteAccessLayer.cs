/*
 * Declares the remote contract the console uses to reach its site server, followed by seven
 * event-handler delegate types. The interface covers server status and updates, users and sites,
 * agent deployment and installer building, policies, firewall templates, agents, deferred work,
 * reporting and dashboards, patches and alerts, mobile devices, Active Directory entities, device
 * control and URL filtering. Every member is a bare declaration, so implementers and callers can
 * rely only on what the signatures fix. That means how results travel (return value, out
 * parameter, or a ref object filled in place), which keys identify records (mostly GUID strings,
 * sometimes int or long IDs), and whether a call handles one item or a list.
 */
namespace Enterprise.Arsenal.SiteAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.AccessControl;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Arsenal.Data;
    using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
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
    using global::ZENVIVIO.Business.CommonSDK.Enums;
    using global::ZENVIVIO.Business.Common.Entities.DTOs;
    using global::ZENVIVIO.Foundation.Enums;

    /// <summary>
    /// Remote contract the management console uses to reach its site server. Members are
    /// declarations only, so each comment states what the signature itself fixes: parameter
    /// direction, key type and return shape.
    /// </summary>
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.MaintainabilityRules",
        "SA1402:FileMayOnlyContainASingleClass",
        Justification = "Interface and delegate go well together."
        )]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1632:DocumentationTextMustMeetMinimumCharacterLength", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1633:FileMustHaveHeader", Justification = "Reviewed. Suppression is OK here.")]
    public interface ISiteAccessLayer
    {
        /// <summary>
        /// Returns System.Version, so callers can compare server versions with Version's ordering
        /// operators instead of parsing text.
        /// </summary>
        Version GetServerVersion();

        List<string> GetUserList();

        /// <summary>
        /// Same return shape as GetUserList; the signature alone does not say whether the two lists
        /// differ.
        /// </summary>
        List<string> UpdateUserList();

        /// <summary>
        /// Both update checks return void, so the caller gets no outcome from the call itself and
        /// must learn any result through other members.
        /// </summary>
        void CheckForThreatDefUpdates();

        void CheckForSoftwareUpdates();

        ServiceStatus GetServiceStatus();

        List<AgentSoftwareRow> GetAgentSoftwareRows();

        /// <summary>
        /// Only a bool comes back, so a failed send gives no error detail, unlike TestProxy and
        /// TestSQLDatabaseConnection.
        /// </summary>
        bool SendTestEmail(EmailServerSettingsXmlData ess, string subject, string body);

        SiteConnectionStateEnum GetConnectionState();

        /// <summary>
        /// DatabaseTypeEnum resolves through the using alias to the ZENVIVIO Foundation enum, which
        /// wins over same-named types brought in by the imported namespaces and avoids an
        /// ambiguity.
        /// </summary>
        DatabaseTypeEnum GetCurrentDatabaseType();

        List<string> GetManifestLanguages();

        /// <summary>
        /// The signature does not fix the DateTimeKind of the result, so callers comparing it with
        /// GetVssUtcDateTime should check Kind first.
        /// </summary>
        DateTime GetLastDBStateChangedAt();

        /// <summary>
        /// Returns the overall outcome as a bool and also fills both out strings, so callers must
        /// read all three.
        /// </summary>
        bool TestProxy(ProxyXmlData proxySettings, string cultureCode, out string passedFailed, out string results);

        DateTime GetVssUtcDateTime();

        /// <summary>
        /// The ref argument is both the starting point and an output, so callers must pass back the
        /// value it returns to continue from where the previous call stopped.
        /// </summary>
        List<ChangedObject> GetChangedObjectsAfterDateTime(ref DateTime dateTime);

        /// <summary>
        /// Audits are sent as a whole list in one call rather than one at a time.
        /// </summary>
        void SaveAudits(List<AuditXmlData> list);

        UserAccessControlList GetAccessControlList();

        /// <summary>
        /// Config travels as plain string text, so a read-modify-write goes through GetVssConfig,
        /// edit, then SetVssConfig with the full string.
        /// </summary>
        string GetVssConfig();

        void SetVssConfig(string config);

        string GetVssLicense();

        /// <summary>
        /// Takes the license as a string in the same form GetVssLicense returns.
        /// </summary>
        void SetVssLicense(string licenseXml);

        /// <summary>
        /// Sites are looked up by a GUID string rather than a numeric key.
        /// </summary>
        SiteData GetSite(string siteGUID);

        /// <summary>
        /// Returns a flat list rather than a dictionary, so finding a site by GUID means scanning
        /// it or calling GetSite.
        /// </summary>
        List<SiteData> GetAllSitesFromDB();

        void SaveSite(SiteData siteData);

        /// <summary>
        /// Parameterless void triggers; the caller gets nothing back to track the work they start.
        /// </summary>
        void DeploymentPusher_DeployNow();

        void AutoDeployQueuer_QueueNow();

        void AutoDeployQueuer_StopNow();

        // Agent Deploy Status
        void DeleteAgentDeployStatusByID(long agentDeployStatusID, string policyGUid);

        /// <summary>
        /// Takes an agent GUID rather than a row ID, unlike DeleteAgentDeployStatusByID.
        /// </summary>
        void DeleteAgentDeployStatus(string agentGuid);

        /// <summary>
        /// Pending and not-pending lists come from separate calls, each filtered by a policy GUID
        /// string.
        /// </summary>
        List<AgentDeployStatusDAO> GetAgentDeployStatusPending(string SelectedPolicyGuid);

        List<AgentDeployStatusDAO> GetAgentDeployStatusNotPending(string SelectedPolicyGuid);

        /// <summary>
        /// Returns a single DAO; the signature does not say what comes back when no status exists
        /// for the GUID.
        /// </summary>
        AgentDeployStatusDAO GetAgentDeployStatusDataByAgentGuid(string AgentGuid);

        /// <summary>
        /// Reschedules by agent GUID, not by deploy status row ID.
        /// </summary>
        void RescheduleDeploy(string agentGuid, DateTime deployAt);

        /// <summary>
        /// Unlike the MSI and EXE builders, the Mac builder needs only the policy, with no deploy
        /// status.
        /// </summary>
        byte[] CreateMacInstaller(PolicyXmlData policyXmlData);

        /// <summary>
        /// Installers come back as raw bytes, and the caller is responsible for writing them to
        /// disk or sending them on.
        /// </summary>
        byte[] CreateMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData);

        /// <summary>
        /// Takes the same deploy status and policy pair as CreateMsiInstaller.
        /// </summary>
        byte[] CreateStandAloneMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData);

        /// <summary>
        /// The only installer builder that takes no deploy status or policy.
        /// </summary>
        byte[] CreateStandAloneHyperVMsiInstaller();

        /// <summary>
        /// Same parameter pair as the MSI builders, again returned as raw bytes.
        /// </summary>
        byte[] CreateExeInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData);

        /// <summary>
        /// Saves a whole DAO, so callers typically read it with one of the getters above, change it
        /// and pass it back.
        /// </summary>
        void UpdateAgentDeployStatus(AgentDeployStatusDAO ads);

        /// <summary>
        /// One schedule time applies to every agent GUID in the list.
        /// </summary>
        void ScheduleAgentUpgrades(List<string> agentGuids, DateTime time);

        /// <summary>
        /// Credentials are passed as separate plain strings, and the answer uses the deploy status
        /// enum rather than a bool.
        /// </summary>
        LastAgentDeployStatusEnum VerifyRemoteCredentials(string computerName, string userName, string domainName, string userPassword);

        /// <summary>
        /// The target SKU is a plain int, not an enum, so the signature does not limit which values
        /// can be passed.
        /// </summary>
        void ScheduleAgentsUpgradeToSKU(List<string> agentGuids, int upgradeSKU, DateTime time);

        // Policies
        Dictionary<string, PolicyXmlData> GetPolicies();

        /// <summary>
        /// Fetches one policy by GUID string, the same key used in the GetPolicies dictionary.
        /// </summary>
        PolicyXmlData GetPolicy(string policyGuid);

        void SavePolicy(PolicyXmlData policy);

        /// <summary>
        /// Takes the same PolicyXmlData type as SavePolicy; only the member name separates the two
        /// paths.
        /// </summary>
        void SaveForwardedPolicy(PolicyXmlData policyXml);

        /// <summary>
        /// Deletion is by GUID and returns void, so callers get no sign of whether anything was
        /// removed.
        /// </summary>
        void DeletePolicy(string policyGuid);

        /// <summary>
        /// Keyed by template GUID string, matching GetFirewallTemplate.
        /// </summary>
        Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates();

        FirewallTemplateDataRow GetFirewallTemplate(string templateGuid);

        /// <summary>
        /// Saves a list in one call, while reads go by single GUID or the whole dictionary.
        /// </summary>
        void SaveFirewallTemplates(List<FirewallTemplateDataRow> ftdr);

        /// <summary>
        /// Keyed by agent GUID string, and GetAgents uses the same shape.
        /// </summary>
        Dictionary<string, AgentData> GetActiveAgents();

        Dictionary<string, AgentData> GetAgents();

        /// <summary>
        /// Single-agent lookup by the same GUID string that keys GetActiveAgents and GetAgents.
        /// </summary>
        AgentData GetAgentByGuid(string AgentGuid);

        void SaveAgent(AgentData agent);

        /// <summary>
        /// Uses the same ref date-time round trip as GetChangedObjectsAfterDateTime.
        /// </summary>
        List<AgentData> GetChangedAgentsAfterDateTime(ref DateTime dateTime);

        List<AuditXmlData> GetAuditHistory();

        void DeleteAgentEvents(string agentGUID);

        /// <summary>
        /// The event arrives as an XML string rather than a typed object, so parsing is left to the
        /// implementer.
        /// </summary>
        void PostAgentEvent(string agentEventXml);

        // Deferred Work Queue
        void ReassignAgentsToPolicy(List<string> agentGuids, string policyGuidToBeAssigned, bool generateUpdatePolicyDeferredWork);

        /// <summary>
        /// The queue commands differ only in scope: the whole site, a single policy, a list of
        /// agent GUIDs, or per-agent data pairs.
        /// </summary>
        void QueueSiteLevelAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents);

        /// <summary>
        /// Adds a policy GUID to the site-level shape; pingAgents is passed by every queue command.
        /// </summary>
        void QueuePolicyLevelAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents, string policyGuid);

        /// <summary>
        /// Same type, data and pingAgents as the other queue commands, scoped by a list of agent
        /// GUIDs.
        /// </summary>
        void QueueAgentCommand(DeferredWorkItemTypeEnum type, string data, bool pingAgents, List<string> agentGuids);

        /// <summary>
        /// This overload carries separate data for each agent instead of one shared data string.
        /// </summary>
        void QueueAgentCommand(DeferredWorkItemTypeEnum type, bool pingAgents, List<AgentDWDataPair> agentDWDataPairs);

        /// <summary>
        /// Takes both an agent GUID and a policy GUID in one call.
        /// </summary>
        void DeferredWorkPurge(string AgentGuid, string PolicyGuid);

        /// <summary>
        /// List&lt;String&gt; and List&lt;string&gt; are the same type; the list holds agent GUIDs.
        /// </summary>
        void PurgeDeferredWorkOnRemoteAgents(List<String> roamingAgentGUIDs);

        // Server
        string GetApEventXml(int apEventId);

        // Reporting
        List<ScheduledReport> GetScheduledReports();

        /// <summary>
        /// A bool plus a report type; the signature does not say whether the type is ignored when
        /// AllReports is true.
        /// </summary>
        List<ScheduledReport> GetScheduledReportsByType(bool AllReports, ScheduledReportTypeEnum ReportType);

        /// <summary>
        /// The three lookup getters return int keys mapped to strings for the given language code.
        /// </summary>
        Dictionary<int, string> GetPatchSeverityLookupCriteria(string LanguageCode);

        Dictionary<int, string> GetThreatSeverityLookupCriteria(string LanguageCode);

        Dictionary<int, string> GetCategoryLookupCriteria(string LanguageCode);

        /// <summary>
        /// The Fill methods take their result object by ref and populate it in place.
        /// </summary>
        void FillAgentAPHistory(string AgentGuid, ref AgentApHistory agentApHistory, string LanguageCode);

        /// <summary>
        /// Same ref fill pattern as FillAgentAPHistory, keyed by agent GUID.
        /// </summary>
        void FillEmailAVHistory(string AgentGuid, ref AgentEmailAvHistory agentEmailAvHistory, string LanguageCode);

        /// <summary>
        /// Same ref fill pattern, for the agent's scan history.
        /// </summary>
        void FillAgentScanHistory(string AgentGuid, ref AgentScanHistory agentScanHistory, string LanguageCode);

        List<SiteCriteriaData> GetAllSiteCriteriaFromDB(string LanguageCode);

        /// <summary>
        /// Report getters return their rows through an out list, and the language code selects
        /// localized text.
        /// </summary>
        void GetAppliedPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode);

        /// <summary>
        /// Missing-patch summaries reuse the AppliedPatchesSummaryReportData row type, so both
        /// reports share one row shape.
        /// </summary>
        void GetMissingPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode);

        /// <summary>
        /// Applied and missing detail reports share the PatchesDetailReportData row type.
        /// </summary>
        void GetAppliedPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode);

        void GetMissingPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode);

        void GetManagedProductsData(ReportCriteria Criteria, out List<ManagedProductsReportData> reportData, string LanguageCode);

        void GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, string LanguageCode);

        /// <summary>
        /// Unlike the other report getters, this one returns one summary object through out, not a
        /// list.
        /// </summary>
        void GetPatchManagementSummaryReportData(ReportCriteria Criteria, out PatchManagementSummaryData reportData, string LanguageCode);

        List<PatchDAO> GetAllPatches();

        void GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, string languageCode);

        void GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, string languageCode);

        void GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, string LanguageCode);

        void GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria, out List<FirewallNetworkDailyActivityReportData> reportData, string LanguageCode);

        void GetFirewallWebFilteringReportData(ReportCriteria criteria, out List<FirewallWebFilteringReportData> reportData, string LanguageCode);

        void GetInfectedMachineDetailReportData(ReportCriteria criteria, out List<InfectedMachineDetailReportData> reportData, string LanguageCode);

        void GetInfectedMachineSummaryReportData(ReportCriteria criteria, out List<InfectedMachineSummaryReportData> reportData, string LanguageCode);

        /// <summary>
        /// Rows use the Top25InfectedMachinesReportData type, the same as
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

        /// <summary>
        /// Looks up a scheduled report by job name, not by GUID.
        /// </summary>
        ScheduledReport GetScheduledReportByJobName(string jobName);

        void SaveScheduledReport(ScheduledReport scheduledReport);

        /// <summary>
        /// Takes the report's own GUID along with the name, so a name check can tell the report
        /// being edited apart from others.
        /// </summary>
        bool ScheduledReportNameInUse(string scheduledReportGuid, string jobName);

        /// <summary>
        /// DashboardData is passed by ref, so the caller supplies the object and reads the filled
        /// values afterwards.
        /// </summary>
        void GetRedYellowGreenResults(RYGQueryType query, ref DashboardData dashData, string LanguageCode);

        /// <summary>
        /// Counts only agents whose findings match the given severity.
        /// </summary>
        int GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum severity);

        /// <summary>
        /// Same ref DashboardData pattern, narrowed to a single severity.
        /// </summary>
        void GetAgentCountByPolicyForSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity, string languageCode);

        /// <summary>
        /// Both keys and values are ints; the signature alone fixes nothing more about them.
        /// </summary>
        Dictionary<int, int> GetAgentCountByThreatDetectionSeverity();

        // first metric of the RYG graph
        int GetActiveAgentsCount();

        /// <summary>
        /// A second active-agent count with the same int shape as GetActiveAgentsCount.
        /// </summary>
        int GetAllActiveAgentsCount();

        /// <summary>
        /// Returns a bool outcome, unlike DeletePolicy and the other void deletes.
        /// </summary>
        bool DeleteScheduledReport(string reportGUID);

        List<PatchManufacturerDAO> GetAllPatchManufacturers();

        List<PatchProductDAO> GetAllPatchProducts();

        void GetDeviceControlDetailReportData(ReportCriteria Criteria, out List<DeviceControlDetailReportData> reportData, string LanguageCode);

        void SaveAgent_Patch(Agent_PatchDAO agent_patch);

        /// <summary>
        /// List form of SaveAgent_Patch, saving several links in one call.
        /// </summary>
        void SaveAgent_Patches(List<Agent_PatchDAO> agent_patches);

        void FillAgentQuarantineThreats(string AgentGuid, ref AgentQuarantinedThreats agentQuarantinedThreats, string LanguageCode);

        /// <summary>
        /// These two fills are keyed by a long threat ID rather than an agent GUID.
        /// </summary>
        void FillQuarantinedThreatDetails(long threatID, ref QuarantinedThreatMasterDetail qtmd, string LanguageCode);

        void FillScanHistory(long threatID, ref FoundThreatsMasterDetail ftmd, string LanguageCode);

        // Server Console
        List<QuarantinedThreatDAO> GetQuarantinedThreats(string PolicyGuid, string LanguageCode);

        /// <summary>
        /// Returns string IDs for one threat ID and agent GUID.
        /// </summary>
        List<string> GetThreatQuarantineIDs(long threatID, string AgentGuid);

        // DB Generator
        List<ThreatDetailDAO> GetRandomThreats(int uniqueThreatsPerSeverity);

        /// <summary>
        /// Parameterless and void, so it gives no count or status of what was cleaned.
        /// </summary>
        void DBGeneratorCleanTables();

        /// <summary>
        /// Wipes table data, so call it only against generator or test databases.
        /// </summary>
        void TruncateTables();

        /// <summary>
        /// The Add methods each take one event object, except AddDeviceControlEvents, which takes a
        /// list.
        /// </summary>
        void AddScanEvent(ScanEventEID scanEventEID);

        void AddEmailAVEvent(EmailAVEventEID emailAVEventEID);

        void AddAPEvent(APEventEID aPEventEID);

        void AddQuarantinedThreats(QuarantinedThreatEventEID quarantinedThreatEventEID);

        void AddFirewallEvent(FirewallEventEID firewallEventEID);

        void AddDeviceControlEvents(List<DeviceControlEventEID> deviceControlEventEID);

        /// <summary>
        /// Returns the result as an enum, and the error detail comes back through the out string.
        /// </summary>
        DBTestCreateEnum TestSQLDatabaseConnection(DBConnectionXmlData connectionData, out string errorMessage);

        /// <summary>
        /// Uses the same enum result and out error message as TestSQLDatabaseConnection.
        /// </summary>
        DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, out string errorMessage);

        // Threat Detections
        List<ThreatCategoryDAO> GetCategoryListForThreatType(int threatTypeID, string languageCode);

        /// <summary>
        /// Threat types come back as int IDs mapped to localized names.
        /// </summary>
        Dictionary<int, string> GetThreatTypes(string languageCode);

        List<ThreatCategoryDAO> GetThreatCategoriesWithDescriptions(string languageCode);

        List<AdvertisementBlockingData> GetWebFilterAdvertisementRules();

        List<ApplicationExceptionXmlData> GetDefaultApplicationExceptions();

        List<NetworkExceptionXmlData> GetNetworkExceptions();

        List<SnortRule> GetSnortRules();

        List<string> GetAddAllowedThreatCategoryNames(string languageCode);

        /// <summary>
        /// The exclusion list holds Int64 threat IDs to leave out of the result.
        /// </summary>
        List<AddAllowedThreatsDetailDAO> GetAddAllowThreatListByCategory(string categoryName, List<Int64> exlusionList, string languageCode);

        AddAllowedThreatsDetailDAO GetThreatInfomationWithThreatID(Int64 threatID, string languageCode);

        /// <summary>
        /// Returns an int; the signature does not say what comes back for a description that
        /// matches nothing.
        /// </summary>
        int GetSeverityValueFromSeverityDescription(string severityString, string languageCode);

        List<string> GetIncompatibleSoftwareList();

        void SavePatch(PatchDAO patch);

        void SavePatches(List<PatchDAO> patches);

        void SaveAlert(AlertDAO alert);

        /// <summary>
        /// Patches are fetched across several policy GUIDs in one call.
        /// </summary>
        List<PatchData> GetLocalizedPatchesByPolicies(List<string> policyGuids, string languageCode);

        /// <summary>
        /// PatchStateEnum chooses which computers to list for the given patch ID and policies.
        /// </summary>
        List<ComputerByPatchData> GetComputersForPatch(PatchStateEnum what, long patchID, List<string> policyGuids);

        /// <summary>
        /// GetAlerts returns strings while GetAlertDAOs returns full DAOs, with the same filter
        /// parameters.
        /// </summary>
        List<string> GetAlerts(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode);

        List<AlertDAO> GetAlertDAOs(ScopeEnum scope, string guid, AlertTypeEnum[] qualifiedAlertTypes, string languageCode);

        /// <summary>
        /// Keys are patch IDs, the same long IDs the caller passes in.
        /// </summary>
        Dictionary<long, string> GetManufacturerAndPatchTitleStrings(List<long> patchIDs, string languageCode);

        List<AgentPatchData> GetPatchesForAgent(string agentGUID, string languageCode);

        /// <summary>
        /// Keys are patch IDs, each mapped to the status to set on that policy.
        /// </summary>
        void UpdatePatchStatusesOnPolicy(string policyGuid, Dictionary<long /*patchID*/, PatchStatusEnum> patchIDsAndStatuses);

        /// <summary>
        /// Policies come in as a list and the summary is filled in place through ref.
        /// </summary>
        void GetPatchManagementSummaryData(List<string> policyGuids, ref PatchManagementSummaryData summaryDataset);

        List<ProductData> GetProducts(string policyGuid);

        List<PatchSeverityLookupDAO> GetAllPatchSeverities(); // Required for building alerts.

        void SearchForUnprotectedComputers();

        /// <summary>
        /// Takes one agent GUID, while InquireComputers takes a list.
        /// </summary>
        void InquireComputersDueCredentialChanges(string agentGuid);

        void InquireComputers(List<string> agentGuids);

        void SaveDeviceLocation(AndroidLocationDAO location);

        void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode);

        AndroidLocationDAO GetDeviceLocationByGuid(string agentGuid);

        /// <summary>
        /// The device type is part of the lookup along with the policy GUID.
        /// </summary>
        MobileDeviceAccountDAO GetMobileDeviceSignupKey(string policyGuid, AgentDeviceTypeEnum deviceType);

        void RefreshMobileData();

        void GetCurrentDeviceLocation(string agentGuid);

        void ActivateDeviceAlarm(string agentGuid);

        void WipeAndroidDevice(string agentGuid);

        void WipeIOSDevice(string agentGuid);

        void LockiOSDevice(string agentGuid);

        /// <summary>
        /// The Android lock returns a bool, while LockiOSDevice returns void.
        /// </summary>
        bool LockAndroidDevice(string agentGuid);

        bool ClearPasscodeForDevice(string agentGuid);

        /// <summary>
        /// Targets int device IDs rather than the agent GUID strings used elsewhere.
        /// </summary>
        void UpdateAndroidPolicy(PolicyXmlData policy, List<int> deviceIDs);

        void UpdateIOSPolicy(PolicyXmlData policy, List<int> affectedDeviceIds);

        void DeactivateDevices(List<string> agentGuids);

        bool CanAddEvaluationModeMobileAgents(AgentDeviceTypeEnum deviceType);

        List<PolicyLimitedDTO> GetAllPolicies();

        List<string> GetDomains();

        /// <summary>
        /// Removes alerts by type for the GUID passed as _agentGUID.
        /// </summary>
        void RemoveAlert(AlertTypeEnum alertTypeToRemove, string _agentGUID);

        void ReinstallAPOnVMAndRemoveAlert(DeferredWorkItemTypeEnum deferredWork, string agentGUID);

        /// <summary>
        /// Takes a file name on top of the usual deploy status and policy pair.
        /// </summary>
        byte[] CreateRoamingInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData, string fileName);
        
        /// <summary>
        /// Filtered by a list of policy GUIDs; the per-installer form takes one installer GUID.
        /// </summary>
        List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallations(List<string> policyGUIDs);

        List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallationsPerInstaller(string installerGUID);

        int GetProtectedHyperVHostCount();

        /// <summary>
        /// Returns an int and reports through the out flag whether the install limit was exceeded.
        /// </summary>
        int ApprovePendingRoamingInstallation(AgentDeployStatusDAO deployStatus, out bool exceededInstalls);

        /// <summary>
        /// Deactivates by installer GUID, the same key used by
        /// GetPendingAndRejectedRoamingInstallationsPerInstaller.
        /// </summary>
        void DeactivateRoamingInstallers(string installerGUID);

        List<InstallerDAO> GetAllInstallers();

        void SaveInstaller(InstallerDAO installer);

        /// <summary>
        /// The bool picks groups when true and users when false; GetADGroupsAndUsers returns both.
        /// </summary>
        List<ActiveDirectoryEntity> GetADGroupsOrUsers(bool getGroups);

        List<ActiveDirectoryEntity> GetADGroupsAndUsers();

        bool IsVSSOnDomain();

        /// <summary>
        /// Takes both address strings so either IPv4 or IPv6 can be matched.
        /// </summary>
        bool IsLocalVSS(string ipAddress, string ipv6Address);

        /// <summary>
        /// History for several policies; GetDeviceControlAgentHistory narrows it to one agent.
        /// </summary>
        List<DeviceControlAuditData> GetDeviceControlHistory(List<string> policyGuids);

        List<DeviceControlAuditData> GetDeviceControlAgentHistory(string agentGuid);

        string GenerateDeviceControlPassphrase(string securityCode, string encryptedMediumID);

        /// <summary>
        /// Days and hours are unsigned, so negative durations cannot be passed.
        /// </summary>
        string GenerateTemporaryAuthorizationCode(UInt32 deviceType, ExclusionXmlData exclusion, UInt32 days, UInt32 hours, string requestCode);

        ProductCodeEnum GetProductCode();

        /// <summary>
        /// One URL can map to several category names.
        /// </summary>
        List<string> GetCategoriesForURL(string url);

        List<URLContentFilteringData> GetURLContentFilteringAgentHistory(string agentGUID);

        /// <summary>
        /// Takes one event, matching the single-event Add methods above.
        /// </summary>
        void AddURLContentFilteringEvent(URLContentFilteringEventEID ucfe);

        /// <summary>
        /// Same out list and language pattern as the other report getters.
        /// </summary>
        void GetURLsBlockedPerAgentReportData(ReportCriteria Criteria, out List<URLsBlockedPerAgentReportData> reportData, string languageCode);

        List<SupplementalPackage> GetSupplementalPackagesInfo();
    }

    /// <summary>
    /// The delegates share this file with the interface, which is why the single-class rule is
    /// suppressed above.
    /// </summary>
    public delegate void PolicyChangedEventHandler(object sender, PolicyChangedEventArgs e);

    /// <summary>
    /// Has the same signature as PolicyChangedEventHandler, but the delegate types are distinct, so
    /// an instance of one cannot be assigned to the other without wrapping.
    /// </summary>
    public delegate void PolicyChangedGlobalEventHandler(object sender, PolicyChangedEventArgs e);

    /// <summary>
    /// Carries plain EventArgs, so handlers get no data about what changed.
    /// </summary>
    public delegate void ServiceStatusChangedEventHandler(object sender, EventArgs e);

    public delegate void VssConfigChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Global twin of VssConfigChangedEventHandler, with an identical signature but a separate
    /// type.
    /// </summary>
    public delegate void VssConfigChangedGlobalEventHandler(object sender, EventArgs e);

    public delegate void VssLicenseChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Global twin of VssLicenseChangedEventHandler; the same method can subscribe to either.
    /// </summary>
    public delegate void VssLicenseChangedGlobalEventHandler(object sender, EventArgs e);
}
