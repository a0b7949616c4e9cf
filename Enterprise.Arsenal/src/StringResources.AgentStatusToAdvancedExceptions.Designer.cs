namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string Enum_AgentStatusEnum_ScanningRegistry {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanningRegistry", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanPaused {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanPaused", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_SoftwareConflict {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_SoftwareConflict", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_UpdatesFailed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_UpdatesFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_UpdatingDefs {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_UpdatingDefs", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_UpdatingSoftware {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_UpdatingSoftware", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_UploadingMSILog {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_UploadingMSILog", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_UserRemediation {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_UserRemediation", resourceCulture);
            }
        }
        
        internal static string Enum_APActionEnum_Allowed {
            get {
                return ResourceManager.GetString("Enum_APActionEnum_Allowed", resourceCulture);
            }
        }
        
        internal static string Enum_APActionEnum_Blocked {
            get {
                return ResourceManager.GetString("Enum_APActionEnum_Blocked", resourceCulture);
            }
        }
        
        internal static string Enum_APActionEnum_Quarantined {
            get {
                return ResourceManager.GetString("Enum_APActionEnum_Quarantined", resourceCulture);
            }
        }
        
        internal static string Enum_APActionEnum_QuarantineFailed {
            get {
                return ResourceManager.GetString("Enum_APActionEnum_QuarantineFailed", resourceCulture);
            }
        }
        
        internal static string Enum_APActionEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_APActionEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_APActorEnum_Object {
            get {
                return ResourceManager.GetString("Enum_APActorEnum_Object", resourceCulture);
            }
        }
        
        internal static string Enum_APActorEnum_Subject {
            get {
                return ResourceManager.GetString("Enum_APActorEnum_Subject", resourceCulture);
            }
        }
        
        internal static string Enum_APActorEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_APActorEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_Error {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_Error", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_Prompted {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_Prompted", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_UnknownParent {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_UnknownParent", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_UserKnown {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_UserKnown", resourceCulture);
            }
        }
        
        internal static string Enum_APAuthorityEnum_ZenvivioKnown {
            get {
                return ResourceManager.GetString("Enum_APAuthorityEnum_ZenvivioKnown", resourceCulture);
            }
        }
        
        internal static string Enum_APEventTypeEnum_AutoProcess {
            get {
                return ResourceManager.GetString("Enum_APEventTypeEnum_AutoProcess", resourceCulture);
            }
        }
        
        internal static string Enum_APEventTypeEnum_Notify {
            get {
                return ResourceManager.GetString("Enum_APEventTypeEnum_Notify", resourceCulture);
            }
        }
        
        internal static string Enum_APEventTypeEnum_Prompt {
            get {
                return ResourceManager.GetString("Enum_APEventTypeEnum_Prompt", resourceCulture);
            }
        }
        
        internal static string Enum_APEventTypeEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_APEventTypeEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_APKnownAsEnum_Bad {
            get {
                return ResourceManager.GetString("Enum_APKnownAsEnum_Bad", resourceCulture);
            }
        }
        
        internal static string Enum_APKnownAsEnum_Good {
            get {
                return ResourceManager.GetString("Enum_APKnownAsEnum_Good", resourceCulture);
            }
        }
        
        internal static string Enum_APKnownAsEnum_Suspicious {
            get {
                return ResourceManager.GetString("Enum_APKnownAsEnum_Suspicious", resourceCulture);
            }
        }
        
        internal static string Enum_APKnownAsEnum_Unknown {
            get {
                return ResourceManager.GetString("Enum_APKnownAsEnum_Unknown", resourceCulture);
            }
        }
        
        internal static string Enum_APMonitorTypeEnum_File {
            get {
                return ResourceManager.GetString("Enum_APMonitorTypeEnum_File", resourceCulture);
            }
        }
        
        internal static string Enum_APMonitorTypeEnum_Process {
            get {
                return ResourceManager.GetString("Enum_APMonitorTypeEnum_Process", resourceCulture);
            }
        }
        
        internal static string Enum_APMonitorTypeEnum_Registry {
            get {
                return ResourceManager.GetString("Enum_APMonitorTypeEnum_Registry", resourceCulture);
            }
        }
        
        internal static string Enum_APMonitorTypeEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_APMonitorTypeEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_ComputerDiscoveryTypeEnum_ActiveDirectory {
            get {
                return ResourceManager.GetString("Enum_ComputerDiscoveryTypeEnum_ActiveDirectory", resourceCulture);
            }
        }
        
        internal static string Enum_ComputerDiscoveryTypeEnum_Manual {
            get {
                return ResourceManager.GetString("Enum_ComputerDiscoveryTypeEnum_Manual", resourceCulture);
            }
        }
        
        internal static string Enum_ComputerDiscoveryTypeEnum_Network {
            get {
                return ResourceManager.GetString("Enum_ComputerDiscoveryTypeEnum_Network", resourceCulture);
            }
        }
        
        internal static string Enum_EmailAVActionEnum_Cleaned {
            get {
                return ResourceManager.GetString("Enum_EmailAVActionEnum_Cleaned", resourceCulture);
            }
        }
        
        internal static string Enum_EmailAVActionEnum_Deleted {
            get {
                return ResourceManager.GetString("Enum_EmailAVActionEnum_Deleted", resourceCulture);
            }
        }
        
        internal static string Enum_EmailAVActionEnum_None {
            get {
                return ResourceManager.GetString("Enum_EmailAVActionEnum_None", resourceCulture);
            }
        }
        
        internal static string Enum_EmailAVActionEnum_Quarantined {
            get {
                return ResourceManager.GetString("Enum_EmailAVActionEnum_Quarantined", resourceCulture);
            }
        }
        
        internal static string Enum_EmailAVActionEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_EmailAVActionEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_ExclusionTypeEnum_DeviceType {
            get {
                return ResourceManager.GetString("Enum_ExclusionTypeEnum_DeviceType", resourceCulture);
            }
        }
        
        internal static string Enum_ExclusionTypeEnum_Group {
            get {
                return ResourceManager.GetString("Enum_ExclusionTypeEnum_Group", resourceCulture);
            }
        }
        
        internal static string Enum_ExclusionTypeEnum_SpecificDevice {
            get {
                return ResourceManager.GetString("Enum_ExclusionTypeEnum_SpecificDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ExclusionTypeEnum_User {
            get {
                return ResourceManager.GetString("Enum_ExclusionTypeEnum_User", resourceCulture);
            }
        }
        
        internal static string Enum_FilesToScanTypesEnum_AllLocalDrives {
            get {
                return ResourceManager.GetString("Enum_FilesToScanTypesEnum_AllLocalDrives", resourceCulture);
            }
        }
        
        internal static string Enum_FilesToScanTypesEnum_CommonThreatLocations {
            get {
                return ResourceManager.GetString("Enum_FilesToScanTypesEnum_CommonThreatLocations", resourceCulture);
            }
        }
        
        internal static string Enum_FilesToScanTypesEnum_InternalDrivesOnly {
            get {
                return ResourceManager.GetString("Enum_FilesToScanTypesEnum_InternalDrivesOnly", resourceCulture);
            }
        }
        
        internal static string Enum_FilesToScanTypesEnum_None {
            get {
                return ResourceManager.GetString("Enum_FilesToScanTypesEnum_None", resourceCulture);
            }
        }
        
        internal static string Enum_FilesToScanTypesEnum_SystemDriveOnly {
            get {
                return ResourceManager.GetString("Enum_FilesToScanTypesEnum_SystemDriveOnly", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallAddressTypeEnum_IPAddress {
            get {
                return ResourceManager.GetString("Enum_FirewallAddressTypeEnum_IPAddress", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallAddressTypeEnum_Network {
            get {
                return ResourceManager.GetString("Enum_FirewallAddressTypeEnum_Network", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallAddressTypeEnum_Range {
            get {
                return ResourceManager.GetString("Enum_FirewallAddressTypeEnum_Range", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallPortDirectionEnum_Both {
            get {
                return ResourceManager.GetString("Enum_FirewallPortDirectionEnum_Both", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallPortDirectionEnum_In {
            get {
                return ResourceManager.GetString("Enum_FirewallPortDirectionEnum_In", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallPortDirectionEnum_Out {
            get {
                return ResourceManager.GetString("Enum_FirewallPortDirectionEnum_Out", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallPortTypeEnum_Range {
            get {
                return ResourceManager.GetString("Enum_FirewallPortTypeEnum_Range", resourceCulture);
            }
        }
        
        internal static string Enum_FirewallPortTypeEnum_Single {
            get {
                return ResourceManager.GetString("Enum_FirewallPortTypeEnum_Single", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_DisabledKey {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_DisabledKey", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_ExpiredKey {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_ExpiredKey", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_ExpiredKeyedEvaluation {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_ExpiredKeyedEvaluation", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_ExpiredNoKeyEvaluation {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_ExpiredNoKeyEvaluation", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_InvalidKey {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_InvalidKey", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_KeyedEvaluation {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_KeyedEvaluation", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_NoKeyEvaluation {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_NoKeyEvaluation", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_UnreservedKey {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_UnreservedKey", resourceCulture);
            }
        }
        
        internal static string Enum_LicenseStatusEnum_Valid {
            get {
                return ResourceManager.GetString("Enum_LicenseStatusEnum_Valid", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_ActiveXInstallations {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_ActiveXInstallations", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_ConfigurationFiles {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_ConfigurationFiles", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_ContextMenuHandlers {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_ContextMenuHandlers", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_InternetExplorerSecurity {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_InternetExplorerSecurity", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_InternetExplorerSettings {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_InternetExplorerSettings", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_InternetHostNames {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_InternetHostNames", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_InternetSettings {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_InternetSettings", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_RunningPrograms {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_RunningPrograms", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_ShellOptions {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_ShellOptions", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_SystemPolicies {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_SystemPolicies", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_SystemStartup {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_SystemStartup", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_TrojansFiles {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_TrojansFiles", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_Unassigned {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_Unassigned", resourceCulture);
            }
        }
        
        internal static string Enum_MonitorTypesEnum_WindowsLogon {
            get {
                return ResourceManager.GetString("Enum_MonitorTypesEnum_WindowsLogon", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_DeviceControl {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_DeviceControl", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_DiscoveredDomains {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_DiscoveredDomains", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_FirewallTemplate {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_FirewallTemplate", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMAndroidSoundAlarm {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMAndroidSoundAlarm", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestClearPasscodeForDevice {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestClearPasscodeForDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestDeviceLocation {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestDeviceLocation", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestLockAndroidDevice {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestLockAndroidDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestLockIOSDevice {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestLockIOSDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestWipeAndroidDevice {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestWipeAndroidDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_MDMRequestWipeIOSDevice {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_MDMRequestWipeIOSDevice", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_Policy {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_Policy", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_RebootedAgent {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_RebootedAgent", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_RemovedAgent {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_RemovedAgent", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_RoamingAgentInstaller {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_RoamingAgentInstaller", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_ServiceStatus {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_ServiceStatus", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_StartedAgent {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_StartedAgent", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_StoppedAgent {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_StoppedAgent", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_VssConfig {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_VssConfig", resourceCulture);
            }
        }
        
        internal static string Enum_ObjectTypeEnum_VssLicense {
            get {
                return ResourceManager.GetString("Enum_ObjectTypeEnum_VssLicense", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyCategoryTypeActionsEnum_Delete {
            get {
                return ResourceManager.GetString("Enum_PolicyCategoryTypeActionsEnum_Delete", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyCategoryTypeActionsEnum_Failed {
            get {
                return ResourceManager.GetString("Enum_PolicyCategoryTypeActionsEnum_Failed", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyCategoryTypeActionsEnum_Ignore {
            get {
                return ResourceManager.GetString("Enum_PolicyCategoryTypeActionsEnum_Ignore", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyCategoryTypeActionsEnum_Quarantine {
            get {
                return ResourceManager.GetString("Enum_PolicyCategoryTypeActionsEnum_Quarantine", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyCategoryTypeActionsEnum_ReportOnly {
            get {
                return ResourceManager.GetString("Enum_PolicyCategoryTypeActionsEnum_ReportOnly", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyRenamePromptEnum_Copy {
            get {
                return ResourceManager.GetString("Enum_PolicyRenamePromptEnum_Copy", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyRenamePromptEnum_Rename {
            get {
                return ResourceManager.GetString("Enum_PolicyRenamePromptEnum_Rename", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyTypeEnum_Android {
            get {
                return ResourceManager.GetString("Enum_PolicyTypeEnum_Android", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyTypeEnum_HyperV {
            get {
                return ResourceManager.GetString("Enum_PolicyTypeEnum_HyperV", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyTypeEnum_iOS {
            get {
                return ResourceManager.GetString("Enum_PolicyTypeEnum_iOS", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyTypeEnum_Mac {
            get {
                return ResourceManager.GetString("Enum_PolicyTypeEnum_Mac", resourceCulture);
            }
        }
        
        internal static string Enum_PolicyTypeEnum_Windows {
            get {
                return ResourceManager.GetString("Enum_PolicyTypeEnum_Windows", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_AllPorts {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_AllPorts", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_ATAIDE {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_ATAIDE", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_BlueTooth {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_BlueTooth", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_FireWire {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_FireWire", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_IRDA {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_IRDA", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_PCMCIA {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_PCMCIA", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_SCSI {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_SCSI", resourceCulture);
            }
        }
        
        internal static string Enum_PortTypeEnum_DeviceControl_USB {
            get {
                return ResourceManager.GetString("Enum_PortTypeEnum_DeviceControl_USB", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToConfigure {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToConfigure", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToDeactivate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToDeactivate", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUserToConfigureEmailScanning {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUserToConfigureEmailScanning", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AVCEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AVCEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_AllowUserToManage {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_AllowUserToManage", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_EnableAntiPhishing {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_EnableAntiPhishing", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_InboundPOP3Port {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_InboundPOP3Port", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationInbound {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationInbound", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationOutbound {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationOutbound", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_OutboundSMTPPort {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_OutboundSMTPPort", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOtherEmailClient {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOtherEmailClient", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlook {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlook", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlookExpress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlookExpress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessMonitorAllFiles {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessMonitorAllFiles", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessScanning {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessScanning", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdminKnownExtensions_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdminKnownExtensions_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdminKnownExtensions_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdminKnownExtensions_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdminKnownExtensions_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdminKnownExtensions_Removed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Action {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Action", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_AdvancedExceptions {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_AdvancedExceptions", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_AdvancedExceptionsXmlData_ApplicationFilePath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_ApplicationFilePath", resourceCulture);
            }
        }
    }
}
