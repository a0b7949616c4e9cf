namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationPath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationPath", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsDefaultRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsDefaultRule", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsRuleFromDefs {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsRuleFromDefs", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedInboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedOutboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedInboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedOutboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AuditableDateTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AuditableDateTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AuditableInt32 {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AuditableInt32", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableAgentUpdates {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableAgentUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableThreatUpdates {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableThreatUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastDBPurgeAt {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastDBPurgeAt", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastUpdateCheckAt {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastUpdateCheckAt", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformPeriodicUpdates {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformPeriodicUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformScheduledUpdates {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformScheduledUpdates", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_QueryWebIntervalInHours {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_QueryWebIntervalInHours", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_BasicFirewallEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_BasicFirewallEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_LogPacketsGoingToUnopenedPorts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_LogPacketsGoingToUnopenedPorts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_StealthModeEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_StealthModeEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ComputerDiscoveryDomain_Checked {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ComputerDiscoveryDomain_Checked", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ComputerDiscoverySettings_ComputerDiscoveryDomain {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ComputerDiscoverySettings_ComputerDiscoveryDomain", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ComputerDiscoverySettings_DiscoverComputersOnAllDomains {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ComputerDiscoverySettings_DiscoverComputersOnAllDomains", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ConsoleUserXmlData_Policies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ConsoleUserXmlData_Policies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ConsoleUserXmlData_PolicyLevelAccessID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ConsoleUserXmlData_PolicyLevelAccessID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ConsoleUserXmlData_SiteLevelAccessID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ConsoleUserXmlData_SiteLevelAccessID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ConsoleUserXmlData_UserName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ConsoleUserXmlData_UserName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_ExpirationDate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_ExpirationDate", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_HyperVHostExpirationDate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_HyperVHostExpirationDate", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_InstallationDate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_InstallationDate", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_IsAutoRenew {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_IsAutoRenew", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_IsBypassKey {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_IsBypassKey", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_IsBypassKeyActive {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_IsBypassKeyActive", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_LicenseBrand {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_LicenseBrand", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_LicenseKey {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_LicenseKey", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_LicenseStatus {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_LicenseStatus", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_NumberOfHyperVSeatsInUse {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_NumberOfHyperVSeatsInUse", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_NumberOfLicensedHyperVSeats {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_NumberOfLicensedHyperVSeats", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_NumberOfLicensedSeats {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_NumberOfLicensedSeats", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_NumberOfSeatsInUse {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_NumberOfSeatsInUse", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_SiteProductCode {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_SiteProductCode", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CseLicense_SkmsString {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CseLicense_SkmsString", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownBad_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownBad_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownBad_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownBad_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownBad_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownBad_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownGood_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownGood_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownGood_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownGood_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownGood_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownGood_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Data {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Data", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Items {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Items", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Type {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Type", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_AddedNewCustomScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_AddedNewCustomScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_AddedScanLocation {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_AddedScanLocation", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EditedScanLocation {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EditedScanLocation", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableMon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableSat", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableSun {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableSun", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableThu {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableThu", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableTue {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableTue", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_EnableWed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_EnableWed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_FilesToScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_FilesToScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_RandomizeWindow {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_RandomizeWindow", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_RemovedCustomScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_RemovedCustomScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_RemovedScanLocation {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_RemovedScanLocation", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_RepeatHours {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_RepeatHours", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanArchives {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanArchives", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanCommonSpywareFileTypesOnly {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanCommonSpywareFileTypesOnly", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanProcesses {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanProcesses", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanRegistry {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanRegistry", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanRootkits {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanRootkits", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_ScanThreadPriority {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_ScanThreadPriority", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_StartTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_StartTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_StopTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_StopTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_CustomScanSchedule_UseRapidScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_CustomScanSchedule_UseRapidScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_DataSource {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_DataSource", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_DBTypeID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_DBTypeID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_InitialCatalog {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_InitialCatalog", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_IsIntegratedSecurity {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_IsIntegratedSecurity", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_Password {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_Password", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DBConnectionXmlData_UserID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DBConnectionXmlData_UserID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableMon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableSat", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableSun {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableSun", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableThu {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableThu", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableTue {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableTue", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_EnableWed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_EnableWed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_FilesToScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_FilesToScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_RandomizeWindow {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_RandomizeWindow", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_RepeatHours {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_RepeatHours", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanArchives {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanArchives", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanCommonSpywareFileTypesOnly {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanCommonSpywareFileTypesOnly", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanProcesses {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanProcesses", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanRegistry {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanRegistry", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanRootkits {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanRootkits", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_ScanThreadPrioritys {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_ScanThreadPrioritys", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_StartTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_StartTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_StopTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_StopTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeepScanSchedule_UseRapidScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeepScanSchedule_UseRapidScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeferredWorkItemTypeEnum_RemoveAgentFromCatalog {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeferredWorkItemTypeEnum_RemoveAgentFromCatalog", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentCredential_Checked {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentCredential_Checked", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentCredential_Domain {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentCredential_Domain", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentCredential_Index {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentCredential_Index", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentCredential_Password {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentCredential_Password", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentCredential_Username {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentCredential_Username", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_AllowRoamingAgentInstallation {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_AllowRoamingAgentInstallation", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_Credential {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_Credential", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_DailySchedule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_DailySchedule", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_EnableScheduledDeployment {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_EnableScheduledDeployment", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationPassword {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationPassword", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationUser {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationUser", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailAVNotificationXmlData_EmailAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailAVNotificationXmlData_EmailAddress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationAdded {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationAdded", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationRemoved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationRemoved", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationAdded {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationAdded", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationRemoved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationRemoved", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthFromAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthFromAddress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthRequired {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthRequired", resourceCulture);
            }
        }
    }
}
