namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string DeviceControlDriveEnum_SXS_DEV_ALL_DRIVES {
            get {
                return ResourceManager.GetString("DeviceControlDriveEnum_SXS_DEV_ALL_DRIVES", resourceCulture);
            }
        }
        
        internal static string DeviceControlDriveEnum_SXS_DEV_HARDDRIVE {
            get {
                return ResourceManager.GetString("DeviceControlDriveEnum_SXS_DEV_HARDDRIVE", resourceCulture);
            }
        }
        
        internal static string DeviceControlDriveEnum_SXS_DEV_NON_HARDDRIVE {
            get {
                return ResourceManager.GetString("DeviceControlDriveEnum_SXS_DEV_NON_HARDDRIVE", resourceCulture);
            }
        }
        
        internal static string DeviceControlEncryptionEnum_SXS_DEV_ENC_BOTH {
            get {
                return ResourceManager.GetString("DeviceControlEncryptionEnum_SXS_DEV_ENC_BOTH", resourceCulture);
            }
        }
        
        internal static string DeviceControlEncryptionEnum_SXS_DEV_ENCRYPTED {
            get {
                return ResourceManager.GetString("DeviceControlEncryptionEnum_SXS_DEV_ENCRYPTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEncryptionEnum_SXS_DEV_UNENCRYPTED {
            get {
                return ResourceManager.GetString("DeviceControlEncryptionEnum_SXS_DEV_UNENCRYPTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_DEVICE_ATTACHED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_DEVICE_ATTACHED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_EVENT_ERROR {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_EVENT_ERROR", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_EXEC_GRANTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_EXEC_GRANTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_KEYBOARD_DISABLED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_KEYBOARD_DISABLED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_KEYLOGGER_DETECTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_KEYLOGGER_DETECTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_MEDIUM_ENCRYPTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_MEDIUM_ENCRYPTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_MEDIUM_INSERTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_MEDIUM_INSERTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_QUOTA_EXCEEDED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_QUOTA_EXCEEDED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_READ_DENIED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_READ_DENIED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_READ_GRANTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_READ_GRANTED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_WLAN_BLOCKED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_WLAN_BLOCKED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_WRITE_DENIED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_WRITE_DENIED", resourceCulture);
            }
        }
        
        internal static string DeviceControlEventTypeEnum_SXS_EVENT_WRITE_GRANTED {
            get {
                return ResourceManager.GetString("DeviceControlEventTypeEnum_SXS_EVENT_WRITE_GRANTED", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_1394 {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_1394", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_ANY {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_ANY", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_BIOMETRIC {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_BIOMETRIC", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_BLACKBERRY {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_BLACKBERRY", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_BLUETOOTH {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_BLUETOOTH", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_BLUETOOTH_PORT {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_BLUETOOTH_PORT", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_CD {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_CD", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_COM {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_COM", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_FIREWIRE {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_FIREWIRE", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_FLOPPY {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_FLOPPY", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_INTERNAL {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_INTERNAL", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_INTERNAL_HDD {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_INTERNAL_HDD", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_IPAQ {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_IPAQ", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_IRDA {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_IRDA", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_IRDA_PORT {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_IRDA_PORT", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_LPT {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_LPT", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_MAX {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_MAX", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_MODEM {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_MODEM", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_NEM {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_NEM", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_PALM {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_PALM", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_PCMCIA {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_PCMCIA", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_PS2 {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_PS2", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_REMOTEFS {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_REMOTEFS", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_REMOVABLE {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_REMOVABLE", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_ROOT {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_ROOT", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_SCANNER {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_SCANNER", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_SCANNER_PDO {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_SCANNER_PDO", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_SCREADER {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_SCREADER", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_TAPE {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_TAPE", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_UEM {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_UEM", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_UNCLASSIFIED {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_UNCLASSIFIED", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_USB {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_USB", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_USB_PRINTER {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_USB_PRINTER", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_USBPORT {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_USBPORT", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_USER_DEFINED {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_USER_DEFINED", resourceCulture);
            }
        }
        
        internal static string DeviceTypeEnum_SXS_DEV_CAT_WIRELESS {
            get {
                return ResourceManager.GetString("DeviceTypeEnum_SXS_DEV_CAT_WIRELESS", resourceCulture);
            }
        }
        
        internal static string Dialer_Desc {
            get {
                return ResourceManager.GetString("Dialer_Desc", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string EN {
            get {
                return ResourceManager.GetString("EN", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_AccessLevelEnum_Custom {
            get {
                return ResourceManager.GetString("Enum_AccessLevelEnum_Custom", resourceCulture);
            }
        }
        
        internal static string Enum_AccessLevelEnum_None {
            get {
                return ResourceManager.GetString("Enum_AccessLevelEnum_None", resourceCulture);
            }
        }
        
        internal static string Enum_AccessLevelEnum_ReadOnly {
            get {
                return ResourceManager.GetString("Enum_AccessLevelEnum_ReadOnly", resourceCulture);
            }
        }
        
        internal static string Enum_AccessLevelEnum_ReadWrite {
            get {
                return ResourceManager.GetString("Enum_AccessLevelEnum_ReadWrite", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_AllowWithNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_AllowWithNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_AllowWithoutNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_AllowWithoutNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_BlockQuarantineWithNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_BlockQuarantineWithNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_BlockQuarantineWithoutNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_BlockQuarantineWithoutNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_BlockWithNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_BlockWithNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_BlockWithoutNotify {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_BlockWithoutNotify", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_DisablethisMonitor {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_DisablethisMonitor", resourceCulture);
            }
        }
        
        internal static string Enum_ActiveProtectionResponseTypesEnum_PromptUserForAction {
            get {
                return ResourceManager.GetString("Enum_ActiveProtectionResponseTypesEnum_PromptUserForAction", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_Android {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_Android", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_iOS {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_iOS", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_MAC {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_MAC", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_Unknown {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_Unknown", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_WindowsDomainController {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_WindowsDomainController", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_WindowsServer {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_WindowsServer", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDeviceTypeEnum_WindowsWorkstation {
            get {
                return ResourceManager.GetString("Enum_AgentDeviceTypeEnum_WindowsWorkstation", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDWQStatusEnum_None {
            get {
                return ResourceManager.GetString("Enum_AgentDWQStatusEnum_None", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDWQStatusEnum_Pending {
            get {
                return ResourceManager.GetString("Enum_AgentDWQStatusEnum_Pending", resourceCulture);
            }
        }
        
        internal static string Enum_AgentDWQStatusEnum_Undefined {
            get {
                return ResourceManager.GetString("Enum_AgentDWQStatusEnum_Undefined", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_ActiveProtectionEvent {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_ActiveProtectionEvent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_AgentSoftwareUpdate {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_AgentSoftwareUpdate", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_AgentThreatUpdate {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_AgentThreatUpdate", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_CARTEvent {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_CARTEvent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_CustomScan {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_CustomScan", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_DeepScan {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_DeepScan", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_DeletefromQuarantine {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_DeletefromQuarantine", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_DeviceControl {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_DeviceControl", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_EmailAVEvent {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_EmailAVEvent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_FirewallStatisticsEvent {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_FirewallStatisticsEvent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_PatchScanEvent {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_PatchScanEvent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_PatchStatusUpdate {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_PatchStatusUpdate", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_Quarantine {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_Quarantine", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_QuickScan {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_QuickScan", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_SystemMessage {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_SystemMessage", resourceCulture);
            }
        }
        
        internal static string Enum_AgentEventTypeEnum_Unquarantine {
            get {
                return ResourceManager.GetString("Enum_AgentEventTypeEnum_Unquarantine", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_AuthenticationFailed {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_AuthenticationFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_InternalServerError {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_InternalServerError", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_InvalidChunkIndex {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_InvalidChunkIndex", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_InvalidFileName {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_InvalidFileName", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_InvalidLicense {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_InvalidLicense", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_ServerBusy {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_ServerBusy", resourceCulture);
            }
        }
        
        internal static string Enum_AgentRpcReturnValueEnum_Success {
            get {
                return ResourceManager.GetString("Enum_AgentRpcReturnValueEnum_Success", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_AAComplete {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_AAComplete", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_BeginCustomScan {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_BeginCustomScan", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_InstallationComplete {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_InstallationComplete", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_InstallingPatches {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_InstallingPatches", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_PatchScanning {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_PatchScanning", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatuEnum_RebootingForCART {
            get {
                return ResourceManager.GetString("Enum_AgentStatuEnum_RebootingForCART", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_AAFailed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_AAFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ADF {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ADF", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_AgentFailure {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_AgentFailure", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_AgentInstallationFailed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_AgentInstallationFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_AgentShutdown {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_AgentShutdown", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_BeginScanning {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_BeginScanning", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_BeginScanningDeep {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_BeginScanningDeep", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_Cleaning {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_Cleaning", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ComputerDead {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ComputerDead", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ComputerNotFound {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ComputerNotFound", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DefsUpdateComplete {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DefsUpdateComplete", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DeploymentFailed_Error1316 {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DeploymentFailed_Error1316", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DeploymentFailed_Error1606 {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DeploymentFailed_Error1606", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DeploymentFailed_LoginFailed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DeploymentFailed_LoginFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DeploymentFailed_SkuNotSupported {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DeploymentFailed_SkuNotSupported", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DI {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DI", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DownloadingAdminAction {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DownloadingAdminAction", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_DownloadingMSI {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_DownloadingMSI", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_Inactive {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_Inactive", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_Installed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_Installed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_InstallingAgent {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_InstallingAgent", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_InstallingMicroInstaller {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_InstallingMicroInstaller", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_NeedCredentials {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_NeedCredentials", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_NeedsInquiry {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_NeedsInquiry", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_NotInstalled {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_NotInstalled", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ProtectedByOtherVSS {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ProtectedByOtherVSS", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_RebootRequired {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_RebootRequired", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_RunningAdminAction {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_RunningAdminAction", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanAborted {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanAborted", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanComplete {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanComplete", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanFailed {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanFailed", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanningCookies {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanningCookies", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanningFiles {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanningFiles", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanningFolders {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanningFolders", resourceCulture);
            }
        }
        
        internal static string Enum_AgentStatusEnum_ScanningMemory {
            get {
                return ResourceManager.GetString("Enum_AgentStatusEnum_ScanningMemory", resourceCulture);
            }
        }
    }
}
