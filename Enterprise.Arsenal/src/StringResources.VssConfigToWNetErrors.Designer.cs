namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string Enum_PropertyNameEnum_VssConfig_PurgeDataForNonExistingAgents {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_PurgeDataForNonExistingAgents", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_RemoveInactiveAgentsAt {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_RemoveInactiveAgentsAt", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_ServiceFQN {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_ServiceFQN", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_ServiceHttpPort {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_ServiceHttpPort", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_ServiceIpAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_ServiceIpAddress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_ServiceTimeoutInSeconds {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_ServiceTimeoutInSeconds", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_SiteName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_SiteName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_SiteProductCode {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_SiteProductCode", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_SpursUrl {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_SpursUrl", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_Stage {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_Stage", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_SvcMaxMem {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_SvcMaxMem", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_SvcMem {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_SvcMem", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_UseSimpleHttpChannel {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_UseSimpleHttpChannel", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VssConfig_Vendor {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VssConfig_Vendor", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileActivationDate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileActivationDate", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileServiceOAT {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileServiceOAT", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_AllowUsersToConfigure {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_AllowUsersToConfigure", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockActiveX {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockActiveX", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockAdvertisements {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockAdvertisements", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockJavaScripts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockJavaScripts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockVBScripts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockVBScripts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_DisabledAdvertisements {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_DisabledAdvertisements", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_EnableBadURLBlocking {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_EnableBadURLBlocking", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterForeignCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterForeignCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterPersistentCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterPersistentCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterSessionCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterSessionCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterTraceLocation {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterTraceLocation", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_LogBlockedConnection {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_LogBlockedConnection", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebFilterEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebFilterEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilter {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilter", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterAdded {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterAdded", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterRemoved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterRemoved", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebTrafficProtectionXmlData_AllowUserToConfigureWebTrafficProtection {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebTrafficProtectionXmlData_AllowUserToConfigureWebTrafficProtec" +
                        "tion", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_WebTrafficProtectionXmlData_BlockPotentialThreats {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_WebTrafficProtectionXmlData_BlockPotentialThreats", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineStatusEnum_DeleteFailed {
            get {
                return ResourceManager.GetString("Enum_QuarantineStatusEnum_DeleteFailed", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineStatusEnum_DeletePending {
            get {
                return ResourceManager.GetString("Enum_QuarantineStatusEnum_DeletePending", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineStatusEnum_Quarantined {
            get {
                return ResourceManager.GetString("Enum_QuarantineStatusEnum_Quarantined", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineStatusEnum_UnquarantineFailed {
            get {
                return ResourceManager.GetString("Enum_QuarantineStatusEnum_UnquarantineFailed", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineStatusEnum_UnquarantinePending {
            get {
                return ResourceManager.GetString("Enum_QuarantineStatusEnum_UnquarantinePending", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineUIPermissionsEnum_Hidden {
            get {
                return ResourceManager.GetString("Enum_QuarantineUIPermissionsEnum_Hidden", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineUIPermissionsEnum_ManageAllQuarantineItems {
            get {
                return ResourceManager.GetString("Enum_QuarantineUIPermissionsEnum_ManageAllQuarantineItems", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineUIPermissionsEnum_ManageAPQuarantineOnly {
            get {
                return ResourceManager.GetString("Enum_QuarantineUIPermissionsEnum_ManageAPQuarantineOnly", resourceCulture);
            }
        }
        
        internal static string Enum_QuarantineUIPermissionsEnum_ViewOnly {
            get {
                return ResourceManager.GetString("Enum_QuarantineUIPermissionsEnum_ViewOnly", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_CSVFile {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_CSVFile", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_ExcelDocument {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_ExcelDocument", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_HTMLFiles {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_HTMLFiles", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_MHTMLFile {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_MHTMLFile", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_PDFFile {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_PDFFile", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_PNGImage {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_PNGImage", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_RTFFile {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_RTFFile", resourceCulture);
            }
        }
        
        internal static string Enum_ReportExportFormatEnum_TextDocument {
            get {
                return ResourceManager.GetString("Enum_ReportExportFormatEnum_TextDocument", resourceCulture);
            }
        }
        
        internal static string Enum_RYGIndicatorEnum_Green {
            get {
                return ResourceManager.GetString("Enum_RYGIndicatorEnum_Green", resourceCulture);
            }
        }
        
        internal static string Enum_RYGIndicatorEnum_Red {
            get {
                return ResourceManager.GetString("Enum_RYGIndicatorEnum_Red", resourceCulture);
            }
        }
        
        internal static string Enum_RYGIndicatorEnum_Yellow {
            get {
                return ResourceManager.GetString("Enum_RYGIndicatorEnum_Yellow", resourceCulture);
            }
        }
        
        internal static string Enum_ScanThreadPriorityTypesEnum_Highest {
            get {
                return ResourceManager.GetString("Enum_ScanThreadPriorityTypesEnum_Highest", resourceCulture);
            }
        }
        
        internal static string Enum_ScanThreadPriorityTypesEnum_Lowest {
            get {
                return ResourceManager.GetString("Enum_ScanThreadPriorityTypesEnum_Lowest", resourceCulture);
            }
        }
        
        internal static string Enum_ScanThreadPriorityTypesEnum_Normal {
            get {
                return ResourceManager.GetString("Enum_ScanThreadPriorityTypesEnum_Normal", resourceCulture);
            }
        }
        
        internal static string Enum_ScanTypesEnum_CustomScan {
            get {
                return ResourceManager.GetString("Enum_ScanTypesEnum_CustomScan", resourceCulture);
            }
        }
        
        internal static string Enum_ScanTypesEnum_DeepScan {
            get {
                return ResourceManager.GetString("Enum_ScanTypesEnum_DeepScan", resourceCulture);
            }
        }
        
        internal static string Enum_ScanTypesEnum_QuickScan {
            get {
                return ResourceManager.GetString("Enum_ScanTypesEnum_QuickScan", resourceCulture);
            }
        }
        
        internal static string Enum_ServerTypesEnum_Policy {
            get {
                return ResourceManager.GetString("Enum_ServerTypesEnum_Policy", resourceCulture);
            }
        }
        
        internal static string Enum_ServerTypesEnum_Reporting {
            get {
                return ResourceManager.GetString("Enum_ServerTypesEnum_Reporting", resourceCulture);
            }
        }
        
        internal static string Enum_ServerTypesEnum_Update {
            get {
                return ResourceManager.GetString("Enum_ServerTypesEnum_Update", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_Connected {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_Connected", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_Connecting {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_Connecting", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_DatabaseDown {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_DatabaseDown", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_Disconnected {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_Disconnected", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_InvalidCredentials {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_InvalidCredentials", resourceCulture);
            }
        }
        
        internal static string Enum_SiteConnectionStateEnum_InvalidVersion {
            get {
                return ResourceManager.GetString("Enum_SiteConnectionStateEnum_InvalidVersion", resourceCulture);
            }
        }
        
        internal static string Enum_SnortRulePriorityLevelEnum_High {
            get {
                return ResourceManager.GetString("Enum_SnortRulePriorityLevelEnum_High", resourceCulture);
            }
        }
        
        internal static string Enum_SnortRulePriorityLevelEnum_Low {
            get {
                return ResourceManager.GetString("Enum_SnortRulePriorityLevelEnum_Low", resourceCulture);
            }
        }
        
        internal static string Enum_SnortRulePriorityLevelEnum_Medium {
            get {
                return ResourceManager.GetString("Enum_SnortRulePriorityLevelEnum_Medium", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAgentsFailed {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAgentsFailed", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAgentsIgnored {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAgentsIgnored", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAgentsNewlyInstalled {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAgentsNewlyInstalled", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAgentsProcessed {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAgentsProcessed", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAgentsReinstalled {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAgentsReinstalled", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalAlreadyActiveAgents {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalAlreadyActiveAgents", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalPoliciesFailed {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalPoliciesFailed", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalPoliciesProcessed {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalPoliciesProcessed", resourceCulture);
            }
        }
        
        internal static string Enum_StatusFieldEnum_TotalPoliciesSkipped {
            get {
                return ResourceManager.GetString("Enum_StatusFieldEnum_TotalPoliciesSkipped", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_ActiveProtection {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_ActiveProtection", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentAP {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentAP", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentEmailAV {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentEmailAV", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentQuarantine {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentQuarantine", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentScanControl {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentScanControl", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentService {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentService", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentUninitialized {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentUninitialized", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_AgentWSC {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_AgentWSC", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_DefinitionUpdates {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_DefinitionUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_EmailAV {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_EmailAV", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_EnterpriseService {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_EnterpriseService", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_Notused {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_Notused", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_Registration {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_Registration", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_ScanResults {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_ScanResults", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEnum_SoftwareUpdates {
            get {
                return ResourceManager.GetString("Enum_SubSystemEnum_SoftwareUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEventTypeEnum_Error {
            get {
                return ResourceManager.GetString("Enum_SubSystemEventTypeEnum_Error", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEventTypeEnum_Information {
            get {
                return ResourceManager.GetString("Enum_SubSystemEventTypeEnum_Information", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEventTypeEnum_None {
            get {
                return ResourceManager.GetString("Enum_SubSystemEventTypeEnum_None", resourceCulture);
            }
        }
        
        internal static string Enum_SubSystemEventTypeEnum_Warning {
            get {
                return ResourceManager.GetString("Enum_SubSystemEventTypeEnum_Warning", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Allowed {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Allowed", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Blocked {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Blocked", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Cleaned {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Cleaned", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Deleted {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Deleted", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_DeleteFailed {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_DeleteFailed", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Ignored {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Ignored", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Quarantined {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Quarantined", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_QuarantineFailed {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_QuarantineFailed", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_ReportOnly {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_ReportOnly", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_UnKnown {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_UnKnown", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_Unquarantined {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_Unquarantined", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatActionEnum_UnquarantineFailed {
            get {
                return ResourceManager.GetString("Enum_ThreatActionEnum_UnquarantineFailed", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_ElevatedRisk {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_ElevatedRisk", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_HighRisk {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_HighRisk", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_LowRisk {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_LowRisk", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_ModerateRisk {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_ModerateRisk", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_NoneFound {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_NoneFound", resourceCulture);
            }
        }
        
        internal static string Enum_ThreatSeverityEnum_SevereRisk {
            get {
                return ResourceManager.GetString("Enum_ThreatSeverityEnum_SevereRisk", resourceCulture);
            }
        }
        
        internal static string Enum_VerbosityLevel_Error {
            get {
                return ResourceManager.GetString("Enum_VerbosityLevel_Error", resourceCulture);
            }
        }
        
        internal static string Enum_VerbosityLevel_None {
            get {
                return ResourceManager.GetString("Enum_VerbosityLevel_None", resourceCulture);
            }
        }
        
        internal static string Enum_VerbosityLevel_Trace {
            get {
                return ResourceManager.GetString("Enum_VerbosityLevel_Trace", resourceCulture);
            }
        }
        
        internal static string Enum_VerbosityLevel_Verbose {
            get {
                return ResourceManager.GetString("Enum_VerbosityLevel_Verbose", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_AbortPending {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_AbortPending", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_Error {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_Error", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_Healthy {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_Healthy", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_TaskPending {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_TaskPending", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_Warning {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_Warning", resourceCulture);
            }
        }
        
        internal static string Enum_VssSubSystemStatus_WorkInProgress {
            get {
                return ResourceManager.GetString("Enum_VssSubSystemStatus_WorkInProgress", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiEncryptionType_Any {
            get {
                return ResourceManager.GetString("Enum_WiFiEncryptionType_Any", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiEncryptionType_None {
            get {
                return ResourceManager.GetString("Enum_WiFiEncryptionType_None", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiEncryptionType_WEP {
            get {
                return ResourceManager.GetString("Enum_WiFiEncryptionType_WEP", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiEncryptionType_WPA_WPA2 {
            get {
                return ResourceManager.GetString("Enum_WiFiEncryptionType_WPA_WPA2", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiProxyType_Automatic {
            get {
                return ResourceManager.GetString("Enum_WiFiProxyType_Automatic", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiProxyType_Manual {
            get {
                return ResourceManager.GetString("Enum_WiFiProxyType_Manual", resourceCulture);
            }
        }
        
        internal static string Enum_WiFiProxyType_None {
            get {
                return ResourceManager.GetString("Enum_WiFiProxyType_None", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_AccessDenied {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_AccessDenied", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_AlreadyAssigned {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_AlreadyAssigned", resourceCulture);
            }
        }
        
        internal static string Enum_WnetErrorsEnum_Bad_Username {
            get {
                return ResourceManager.GetString("Enum_WnetErrorsEnum_Bad_Username", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_BadDevice {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_BadDevice", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_BadDeviceType {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_BadDeviceType", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_BadNetName {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_BadNetName", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_BadProfile {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_BadProfile", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_BadProvider {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_BadProvider", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_Busy {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_Busy", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_Cancelled {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_Cancelled", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_CannotOpenProfile {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_CannotOpenProfile", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_DeviceAlreadyRememenbered {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_DeviceAlreadyRememenbered", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_DeviceNotExist {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_DeviceNotExist", resourceCulture);
            }
        }
        
        internal static string Enum_WnetErrorsEnum_DeviceNotFunctioning {
            get {
                return ResourceManager.GetString("Enum_WnetErrorsEnum_DeviceNotFunctioning", resourceCulture);
            }
        }
        
        internal static string Enum_WnetErrorsEnum_DNS_Issue {
            get {
                return ResourceManager.GetString("Enum_WnetErrorsEnum_DNS_Issue", resourceCulture);
            }
        }
        
        internal static string Enum_WNetErrorsEnum_ExtendedErrorPossibleTrustIssue {
            get {
                return ResourceManager.GetString("Enum_WNetErrorsEnum_ExtendedErrorPossibleTrustIssue", resourceCulture);
            }
        }
    }
}
