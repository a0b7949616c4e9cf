namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Direction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Direction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_LocalPorts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_LocalPorts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Name", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Protocols {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Protocols", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_RemotePorts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_RemotePorts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_Action {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Action", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description_ApplicationF {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description_ApplicationF", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_Direction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Direction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Name", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_BootTimeProtectionEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_BootTimeProtectionEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_HIPSEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_HIPSEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_NetworkTrafficProtectionEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_NetworkTrafficProtectionEnabl" +
                        "ed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdRuleEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdRuleEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdvertisementFilters {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdvertisementFilters", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_URL {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_URL", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFiltersXmlData_UseRegex {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_UseRegex", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFilterXmlData_AdRuleEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFilterXmlData_AdRuleEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFilterXmlData_URL {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFilterXmlData_URL", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvertisementFilterXmlData_UseRegex {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvertisementFilterXmlData_UseRegex", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AgentRemovalPasswordProtection {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AgentRemovalPasswordProtection", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AgentType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AgentType", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowAbortRunningScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowAbortRunningScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowManualScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowManualScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUsersToRightClickScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUsersToRightClickScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToDispositionUserManagedScans {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToDispositionUserManagedScans", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageQuarantine {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageQuarantine", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanHistory {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanHistory", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanSchedules {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanSchedules", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManuallyAddKnownTraces {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManuallyAddKnownTraces", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToOpenZENVIVIO {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToOpenZENVIVIO", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AuthRetryInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AuthRetryInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AutoApproveRoamingAgents {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoApproveRoamingAgents", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootIfNoUserReply {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootIfNoUserReply", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootInSeconds {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootInSeconds", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ChunkDelayInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ChunkDelayInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ContactRetryInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ContactRetryInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_DisableWindowsDefender {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_DisableWindowsDefender", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_EnableNTEventLogging {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_EnableNTEventLogging", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ExcludeLowRiskThreats {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ExcludeLowRiskThreats", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_HardToCleanMalwarePromptForReboot {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_HardToCleanMalwarePromptForReboot", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_HelloInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_HelloInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_HideARP {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_HideARP", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_IntegrateAgentWithWSC {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_IntegrateAgentWithWSC", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_InterruptActiveScanForUSBScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_InterruptActiveScanForUSBScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_LanguageCode {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_LanguageCode", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_LicenseKeyEncrypted {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_LicenseKeyEncrypted", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileCount {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileCount", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileRollOverSizeMB {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileRollOverSizeMB", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_LoggingLevel {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_LoggingLevel", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanDelayIntervalMinutes {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanDelayIntervalMinutes", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanOptionAtStartup {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanOptionAtStartup", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_PasswordProtectState {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_PasswordProtectState", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_PowerSaveModeOn {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_PowerSaveModeOn", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_PromptForReboot {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_PromptForReboot", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeDays {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeDays", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantineUIPermissions {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantineUIPermissions", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_RandomizeWindow {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_RandomizeWindow", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_RebootMessage {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_RebootMessage", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_RemoveHyperVSnapshotAfterScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_RemoveHyperVSnapshotAfterScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingAccessEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingAccessEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingHelloInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingHelloInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeDays {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeDays", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ScanUSBDrivesUponInsertion {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanUSBDrivesUponInsertion", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ShowBalloons {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ShowBalloons", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ShowIcon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ShowIcon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_SoapTimeoutInSeconds {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_SoapTimeoutInSeconds", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_SoftwarePollInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_SoftwarePollInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_SpursUrl {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_SpursUrl", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_SystemEventReportingLevel {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_SystemEventReportingLevel", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_ThreatPollInterval {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_ThreatPollInterval", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateDatabase {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateDatabase", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateSoftware {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateSoftware", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_UseBetaAgentsWhenAvailable {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_UseBetaAgentsWhenAvailable", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_UseSpursOnFail {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_UseSpursOnFail", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AgentSettingsXmlData_WakeFromSleepForScheduledScans {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AgentSettingsXmlData_WakeFromSleepForScheduledScans", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorsXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorsXmlData_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorFilePath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorFilePath", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorsXmlData_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorsXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorsXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorXmlData_AllowedInjectors {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorXmlData_AllowedInjectors", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorFilePath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorFilePath", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedInjectorXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedInjectorXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedThreatXmlData_AllowedThreats {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedThreatXmlData_AllowedThreats", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AllowedThreatXmlData_ThreatId {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AllowedThreatXmlData_ThreatId", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_Android_AutomaticallyScanAppsAfterInstall {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_Android_AutomaticallyScanAppsAfterInstall", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_Android_ScheduleScans {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_Android_ScheduleScans", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_Android_ScheduleScansDaily {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_Android_ScheduleScansDaily", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_Android_ScheduleScansWeekly {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_Android_ScheduleScansWeekly", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AndroidActionAudit_NoPropertyChanged {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AndroidActionAudit_NoPropertyChanged", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_APEmailNotificationXmlData_EmailAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_APEmailNotificationXmlData_EmailAddress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationAdded {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationAdded", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationRemoved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationRemoved", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_APEmailNotificationXmlData_SendAllow {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_APEmailNotificationXmlData_SendAllow", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_APEmailNotificationXmlData_SendBlock {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_APEmailNotificationXmlData_SendBlock", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationExceptions {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationExceptions", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationPath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationPath", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Description", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsDefaultRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsDefaultRule", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsRuleFromDefs {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsRuleFromDefs", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedInboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedOutboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TemplateName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedInboundAction", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedOutboundAction", resourceCulture);
            }
        }
    }
}
