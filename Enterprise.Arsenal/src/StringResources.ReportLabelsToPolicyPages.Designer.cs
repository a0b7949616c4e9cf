namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        internal static string ReportLabels_LastScan {
            get {
                return ResourceManager.GetString("ReportLabels_LastScan", resourceCulture);
            }
        }
        
        internal static string ReportLabels_Low {
            get {
                return ResourceManager.GetString("ReportLabels_Low", resourceCulture);
            }
        }
        
        internal static string ReportLabels_Machine {
            get {
                return ResourceManager.GetString("ReportLabels_Machine", resourceCulture);
            }
        }
        
        internal static string ReportLabels_MBIn {
            get {
                return ResourceManager.GetString("ReportLabels_MBIn", resourceCulture);
            }
        }
        
        internal static string ReportLabels_MBOut {
            get {
                return ResourceManager.GetString("ReportLabels_MBOut", resourceCulture);
            }
        }
        
        internal static string ReportLabels_Medium {
            get {
                return ResourceManager.GetString("ReportLabels_Medium", resourceCulture);
            }
        }
        
        internal static string ReportLabels_OperatingSystemAbbreviation {
            get {
                return ResourceManager.GetString("ReportLabels_OperatingSystemAbbreviation", resourceCulture);
            }
        }
        
        internal static string ReportLabels_OTHER {
            get {
                return ResourceManager.GetString("ReportLabels_OTHER", resourceCulture);
            }
        }
        
        internal static string ReportLabels_Policy {
            get {
                return ResourceManager.GetString("ReportLabels_Policy", resourceCulture);
            }
        }
        
        internal static string ReportLabels_PolicyColumn {
            get {
                return ResourceManager.GetString("ReportLabels_PolicyColumn", resourceCulture);
            }
        }
        
        internal static string ReportLabels_PortScan {
            get {
                return ResourceManager.GetString("ReportLabels_PortScan", resourceCulture);
            }
        }
        
        internal static string ReportLabels_ProcessTerm {
            get {
                return ResourceManager.GetString("ReportLabels_ProcessTerm", resourceCulture);
            }
        }
        
        internal static string ReportLabels_Site {
            get {
                return ResourceManager.GetString("ReportLabels_Site", resourceCulture);
            }
        }
        
        internal static string ReportLabels_TCP {
            get {
                return ResourceManager.GetString("ReportLabels_TCP", resourceCulture);
            }
        }
        
        internal static string ReportLabels_TotalAgentsOn {
            get {
                return ResourceManager.GetString("ReportLabels_TotalAgentsOn", resourceCulture);
            }
        }
        
        internal static string ReportLabels_UDP {
            get {
                return ResourceManager.GetString("ReportLabels_UDP", resourceCulture);
            }
        }
        
        internal static string ReportViewerAboutDialogTitle {
            get {
                return ResourceManager.GetString("ReportViewerAboutDialogTitle", resourceCulture);
            }
        }
        
        internal static string RES_AboutDialog_BadBuyURL {
            get {
                return ResourceManager.GetString("RES_AboutDialog_BadBuyURL", resourceCulture);
            }
        }
        
        internal static string RES_AboutDialog_RegistrationStatusLabel {
            get {
                return ResourceManager.GetString("RES_AboutDialog_RegistrationStatusLabel", resourceCulture);
            }
        }
        
        internal static string RES_ActionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_ActionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ActiveProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_ActiveProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ActiveProtectioNodeLabel {
            get {
                return ResourceManager.GetString("RES_ActiveProtectioNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AddAllowedThreats_DetailDisplayError {
            get {
                return ResourceManager.GetString("RES_AddAllowedThreats_DetailDisplayError", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_DuplicateName {
            get {
                return ResourceManager.GetString("RES_AddPolicy_DuplicateName", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_EnterName {
            get {
                return ResourceManager.GetString("RES_AddPolicy_EnterName", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_InvalidChars {
            get {
                return ResourceManager.GetString("RES_AddPolicy_InvalidChars", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_NoManualDefault {
            get {
                return ResourceManager.GetString("RES_AddPolicy_NoManualDefault", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_NoneAvailable {
            get {
                return ResourceManager.GetString("RES_AddPolicy_NoneAvailable", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_NoTemplatesAvailable {
            get {
                return ResourceManager.GetString("RES_AddPolicy_NoTemplatesAvailable", resourceCulture);
            }
        }
        
        internal static string RES_AddPolicy_PolicyNameError {
            get {
                return ResourceManager.GetString("RES_AddPolicy_PolicyNameError", resourceCulture);
            }
        }
        
        internal static string RES_AdvancedExceptionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvancedExceptionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AdvancedFirewallProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvancedFirewallProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AdvertisementWebSitesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvertisementWebSitesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentAlreadyInCatalog {
            get {
                return ResourceManager.GetString("RES_AgentAlreadyInCatalog", resourceCulture);
            }
        }
        
        internal static string RES_AgentNodeLabel {
            get {
                return ResourceManager.GetString("RES_AgentNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentScanHistoryTab_ErrorDisplayingThreatDetail {
            get {
                return ResourceManager.GetString("RES_AgentScanHistoryTab_ErrorDisplayingThreatDetail", resourceCulture);
            }
        }
        
        internal static string RES_AgentScanningException {
            get {
                return ResourceManager.GetString("RES_AgentScanningException", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_AgentAdd_Caption {
            get {
                return ResourceManager.GetString("RES_AgentsControl_AgentAdd_Caption", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_AgentAdd_Label {
            get {
                return ResourceManager.GetString("RES_AgentsControl_AgentAdd_Label", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_AgentInstallation {
            get {
                return ResourceManager.GetString("RES_AgentsControl_AgentInstallation", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_GridException {
            get {
                return ResourceManager.GetString("RES_AgentsControl_GridException", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_InstallOthers {
            get {
                return ResourceManager.GetString("RES_AgentsControl_InstallOthers", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_IPlabel {
            get {
                return ResourceManager.GetString("RES_AgentsControl_IPlabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_MachineNameis {
            get {
                return ResourceManager.GetString("RES_AgentsControl_MachineNameis", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_None_Missing_Patches_Found {
            get {
                return ResourceManager.GetString("RES_AgentsControl_None_Missing_Patches_Found", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PartialPingSuccess {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PartialPingSuccess", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PingFailed {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PingFailed", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PingFailed_Title {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PingFailed_Title", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PingSuccessful {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PingSuccessful", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PolicyAssign_Label {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PolicyAssign_Label", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PolicyAssignCaption {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PolicyAssignCaption", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_PurgeDeferred {
            get {
                return ResourceManager.GetString("RES_AgentsControl_PurgeDeferred", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_RemoveAgents {
            get {
                return ResourceManager.GetString("RES_AgentsControl_RemoveAgents", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_RemoveFromCatalogQuestion {
            get {
                return ResourceManager.GetString("RES_AgentsControl_RemoveFromCatalogQuestion", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_SuccessIPPing {
            get {
                return ResourceManager.GetString("RES_AgentsControl_SuccessIPPing", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_SuccessMachinePing {
            get {
                return ResourceManager.GetString("RES_AgentsControl_SuccessMachinePing", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_TriedBoth {
            get {
                return ResourceManager.GetString("RES_AgentsControl_TriedBoth", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_UninstallQuestion {
            get {
                return ResourceManager.GetString("RES_AgentsControl_UninstallQuestion", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_UnsuccessIPPing {
            get {
                return ResourceManager.GetString("RES_AgentsControl_UnsuccessIPPing", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_UnsuccessMachinePing {
            get {
                return ResourceManager.GetString("RES_AgentsControl_UnsuccessMachinePing", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_ZenvivioNotified {
            get {
                return ResourceManager.GetString("RES_AgentsControl_ZenvivioNotified", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentFailed {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentFailed", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentRunning {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentRunning", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentSentStart {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentSentStart", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentSentStop {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentSentStop", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentStopped {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentStopped", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_AgentWrongVersion {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_AgentWrongVersion", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_NoAgentSelected {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_NoAgentSelected", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_StartServiceLable {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_StartServiceLable", resourceCulture);
            }
        }
        
        internal static string RES_AgentServiceControl_StopServiceLable {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_StopServiceLable", resourceCulture);
            }
        }
        
        internal static string RES_AgentSystemMessage_DeleteVerification {
            get {
                return ResourceManager.GetString("RES_AgentSystemMessage_DeleteVerification", resourceCulture);
            }
        }
        
        internal static string RES_AgentSystemMessage_MessagesRefreshed {
            get {
                return ResourceManager.GetString("RES_AgentSystemMessage_MessagesRefreshed", resourceCulture);
            }
        }
        
        internal static string RES_AgentSystemMessage_RefreshNotify {
            get {
                return ResourceManager.GetString("RES_AgentSystemMessage_RefreshNotify", resourceCulture);
            }
        }
        
        internal static string RES_AgentSystemMessage_RemoveMessagesQuestion {
            get {
                return ResourceManager.GetString("RES_AgentSystemMessage_RemoveMessagesQuestion", resourceCulture);
            }
        }
        
        internal static string RES_AgentSystemMessage_RowCountLabel {
            get {
                return ResourceManager.GetString("RES_AgentSystemMessage_RowCountLabel", resourceCulture);
            }
        }
        
        internal static string RES_Alert {
            get {
                return ResourceManager.GetString("RES_Alert", resourceCulture);
            }
        }
        
        internal static string RES_AllowedThreatsNodeLabels {
            get {
                return ResourceManager.GetString("RES_AllowedThreatsNodeLabels", resourceCulture);
            }
        }
        
        internal static string RES_AllowedWebSitesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AllowedWebSitesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AlwaysAllowedNodeLabel {
            get {
                return ResourceManager.GetString("RES_AlwaysAllowedNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AlwaysBlockedNodeLabel {
            get {
                return ResourceManager.GetString("RES_AlwaysBlockedNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AndroidDeviceIsNoLongerAvailable {
            get {
                return ResourceManager.GetString("RES_AndroidDeviceIsNoLongerAvailable", resourceCulture);
            }
        }
        
        internal static string RES_AndroidDeviceManagementNodeLabel {
            get {
                return ResourceManager.GetString("RES_AndroidDeviceManagementNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ApplicationExceptionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_ApplicationExceptionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AssignedFirewallTemplatesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AssignedFirewallTemplatesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_Attention {
            get {
                return ResourceManager.GetString("RES_Attention", resourceCulture);
            }
        }
        
        internal static string RES_AutoAgentInstallationScopesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AutoAgentInstallationScopesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_BasicFirewallProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_BasicFirewallProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_Cancel {
            get {
                return ResourceManager.GetString("RES_Cancel", resourceCulture);
            }
        }
        
        internal static string RES_CancelQuestion {
            get {
                return ResourceManager.GetString("RES_CancelQuestion", resourceCulture);
            }
        }
        
        internal static string RES_CommunicationNodeLabel {
            get {
                return ResourceManager.GetString("RES_CommunicationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_Complete {
            get {
                return ResourceManager.GetString("RES_Complete", resourceCulture);
            }
        }
        
        internal static string RES_ComputerBrowser_MessageBoxTitle {
            get {
                return ResourceManager.GetString("RES_ComputerBrowser_MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string RES_ComputerBrowser_NODomainPrompt {
            get {
                return ResourceManager.GetString("RES_ComputerBrowser_NODomainPrompt", resourceCulture);
            }
        }
        
        internal static string RES_ConfigurationNodeLabel {
            get {
                return ResourceManager.GetString("RES_ConfigurationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_Confirm {
            get {
                return ResourceManager.GetString("RES_Confirm", resourceCulture);
            }
        }
        
        internal static string RES_ConnectingToServer {
            get {
                return ResourceManager.GetString("RES_ConnectingToServer", resourceCulture);
            }
        }
        
        internal static string RES_CopyPolicy_CopyPolicyLabel {
            get {
                return ResourceManager.GetString("RES_CopyPolicy_CopyPolicyLabel", resourceCulture);
            }
        }
        
        internal static string RES_CopyPolicy_DontOverwriteDefault {
            get {
                return ResourceManager.GetString("RES_CopyPolicy_DontOverwriteDefault", resourceCulture);
            }
        }
        
        internal static string RES_CopyPolicy_EnterPolicyName {
            get {
                return ResourceManager.GetString("RES_CopyPolicy_EnterPolicyName", resourceCulture);
            }
        }
        
        internal static string RES_CopyPolicy_SelectASite {
            get {
                return ResourceManager.GetString("RES_CopyPolicy_SelectASite", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_ConsumerLiscensePartI {
            get {
                return ResourceManager.GetString("RES_CseLicense_ConsumerLiscensePartI", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_ConsumerLiscensePartII {
            get {
                return ResourceManager.GetString("RES_CseLicense_ConsumerLiscensePartII", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_InvalidFutureInstallDate {
            get {
                return ResourceManager.GetString("RES_CseLicense_InvalidFutureInstallDate", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_MixLicensePromptI {
            get {
                return ResourceManager.GetString("RES_CseLicense_MixLicensePromptI", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_MixLicensePromptII {
            get {
                return ResourceManager.GetString("RES_CseLicense_MixLicensePromptII", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_MixLicensePromptIII {
            get {
                return ResourceManager.GetString("RES_CseLicense_MixLicensePromptIII", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_UpgradeLicensePromptI {
            get {
                return ResourceManager.GetString("RES_CseLicense_UpgradeLicensePromptI", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_UpgradeLicensePromptII {
            get {
                return ResourceManager.GetString("RES_CseLicense_UpgradeLicensePromptII", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_UpgradeLicensePromptIII {
            get {
                return ResourceManager.GetString("RES_CseLicense_UpgradeLicensePromptIII", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_UpgradeLicensePromptIV {
            get {
                return ResourceManager.GetString("RES_CseLicense_UpgradeLicensePromptIV", resourceCulture);
            }
        }
        
        internal static string RES_CseLicense_UpgradeLicensePromptV {
            get {
                return ResourceManager.GetString("RES_CseLicense_UpgradeLicensePromptV", resourceCulture);
            }
        }
        
        internal static string RES_DatabaseAlreadyAdded {
            get {
                return ResourceManager.GetString("RES_DatabaseAlreadyAdded", resourceCulture);
            }
        }
        
        internal static string RES_DateEntryError {
            get {
                return ResourceManager.GetString("RES_DateEntryError", resourceCulture);
            }
        }
        
        internal static string RES_DBLogonInfo_ConfirmPassword {
            get {
                return ResourceManager.GetString("RES_DBLogonInfo_ConfirmPassword", resourceCulture);
            }
        }
        
        internal static string RES_DBLogonInfo_FailedConfirm {
            get {
                return ResourceManager.GetString("RES_DBLogonInfo_FailedConfirm", resourceCulture);
            }
        }
        
        internal static string RES_DBLogonInfo_ProvidePassword {
            get {
                return ResourceManager.GetString("RES_DBLogonInfo_ProvidePassword", resourceCulture);
            }
        }
        
        internal static string RES_DBLogonInfo_ProvideUserName {
            get {
                return ResourceManager.GetString("RES_DBLogonInfo_ProvideUserName", resourceCulture);
            }
        }
        
        internal static string RES_DeepScanNodeLabel {
            get {
                return ResourceManager.GetString("RES_DeepScanNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_DeleteDeployHistory_DeleteFailed {
            get {
                return ResourceManager.GetString("RES_DeleteDeployHistory_DeleteFailed", resourceCulture);
            }
        }
        
        internal static string RES_DeploymentCredentialsDialog_AddCredentials {
            get {
                return ResourceManager.GetString("RES_DeploymentCredentialsDialog_AddCredentials", resourceCulture);
            }
        }
        
        internal static string RES_DeploymentCredentialsDialog_SaveError {
            get {
                return ResourceManager.GetString("RES_DeploymentCredentialsDialog_SaveError", resourceCulture);
            }
        }
        
        internal static string RES_EditAgentNote_TitleText {
            get {
                return ResourceManager.GetString("RES_EditAgentNote_TitleText", resourceCulture);
            }
        }
        
        internal static string RES_EmailAlertsNodeLabel {
            get {
                return ResourceManager.GetString("RES_EmailAlertsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_EmailAntiVirusNodeLabel {
            get {
                return ResourceManager.GetString("RES_EmailAntiVirusNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_EMailPrompt {
            get {
                return ResourceManager.GetString("RES_EMailPrompt", resourceCulture);
            }
        }
        
        internal static string RES_EnterCredentialsDialog_PasswordPrompt {
            get {
                return ResourceManager.GetString("RES_EnterCredentialsDialog_PasswordPrompt", resourceCulture);
            }
        }
        
        internal static string RES_EnterCredentialsDialog_PromptTitle {
            get {
                return ResourceManager.GetString("RES_EnterCredentialsDialog_PromptTitle", resourceCulture);
            }
        }
        
        internal static string RES_EnterCredentialsDialog_UserNamePrompt {
            get {
                return ResourceManager.GetString("RES_EnterCredentialsDialog_UserNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_Error {
            get {
                return ResourceManager.GetString("RES_Error", resourceCulture);
            }
        }
        
        internal static string RES_ErrorCanNotAllowThreat {
            get {
                return ResourceManager.GetString("RES_ErrorCanNotAllowThreat", resourceCulture);
            }
        }
        
        internal static string RES_ExceptionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_ExceptionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_FileSaved {
            get {
                return ResourceManager.GetString("RES_FileSaved", resourceCulture);
            }
        }
        
        internal static string RES_FirewallNodeLabel {
            get {
                return ResourceManager.GetString("RES_FirewallNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_GetDabaseOwnerCredentials_LabelText {
            get {
                return ResourceManager.GetString("RES_GetDabaseOwnerCredentials_LabelText", resourceCulture);
            }
        }
        
        internal static string RES_HandlingKnownBadProgramsNodeLabel {
            get {
                return ResourceManager.GetString("RES_HandlingKnownBadProgramsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_HandlingUnknownProgramsNodeLabel {
            get {
                return ResourceManager.GetString("RES_HandlingUnknownProgramsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ImportFailed {
            get {
                return ResourceManager.GetString("RES_ImportFailed", resourceCulture);
            }
        }
        
        internal static string RES_InstallAgentNow {
            get {
                return ResourceManager.GetString("RES_InstallAgentNow", resourceCulture);
            }
        }
        
        internal static string RES_IntrusionDetectionSystemNodeLabel {
            get {
                return ResourceManager.GetString("RES_IntrusionDetectionSystemNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_InvalidActiveProtectionResponseType {
            get {
                return ResourceManager.GetString("RES_InvalidActiveProtectionResponseType", resourceCulture);
            }
        }
        
        internal static string RES_InvalidCustomKnownItemType {
            get {
                return ResourceManager.GetString("RES_InvalidCustomKnownItemType", resourceCulture);
            }
        }
        
        internal static string RES_InvalidEnterpriseDatabase {
            get {
                return ResourceManager.GetString("RES_InvalidEnterpriseDatabase", resourceCulture);
            }
        }
        
        internal static string RES_InvalidFilesToScanTypes {
            get {
                return ResourceManager.GetString("RES_InvalidFilesToScanTypes", resourceCulture);
            }
        }
        
        internal static string RES_InvalidMonitorType {
            get {
                return ResourceManager.GetString("RES_InvalidMonitorType", resourceCulture);
            }
        }
        
        internal static string RES_InvalidScanThreadPriorityTypes {
            get {
                return ResourceManager.GetString("RES_InvalidScanThreadPriorityTypes", resourceCulture);
            }
        }
        
        internal static string RES_InvalidScanTypes {
            get {
                return ResourceManager.GetString("RES_InvalidScanTypes", resourceCulture);
            }
        }
        
        internal static string RES_InvalidServerType {
            get {
                return ResourceManager.GetString("RES_InvalidServerType", resourceCulture);
            }
        }
        
        internal static string RES_InvalidThreatAction {
            get {
                return ResourceManager.GetString("RES_InvalidThreatAction", resourceCulture);
            }
        }
        
        internal static string RES_iOSDeviceIsNoLongerAvailable {
            get {
                return ResourceManager.GetString("RES_iOSDeviceIsNoLongerAvailable", resourceCulture);
            }
        }
        
        internal static string RES_iOSDevicePasscodeNodeLabel {
            get {
                return ResourceManager.GetString("RES_iOSDevicePasscodeNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_iOSWifiNetworksNodeLabel {
            get {
                return ResourceManager.GetString("RES_iOSWifiNetworksNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_IssueRebootSitedialog_RebootException {
            get {
                return ResourceManager.GetString("RES_IssueRebootSitedialog_RebootException", resourceCulture);
            }
        }
        
        internal static string RES_LanguagesandUpdatesNodeLabel {
            get {
                return ResourceManager.GetString("RES_LanguagesandUpdatesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_LoadStatusText {
            get {
                return ResourceManager.GetString("RES_LoadStatusText", resourceCulture);
            }
        }
        
        internal static string RES_LotsaData {
            get {
                return ResourceManager.GetString("RES_LotsaData", resourceCulture);
            }
        }
        
        internal static string RES_MaintenanceNodeLabel {
            get {
                return ResourceManager.GetString("RES_MaintenanceNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_MstUtilMsiError {
            get {
                return ResourceManager.GetString("RES_MstUtilMsiError", resourceCulture);
            }
        }
        
        internal static string RES_NetworkExceptionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_NetworkExceptionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_NoThreatsFound {
            get {
                return ResourceManager.GetString("RES_NoThreatsFound", resourceCulture);
            }
        }
        
        internal static string RES_NotificatinDialog_EMailNotificationError {
            get {
                return ResourceManager.GetString("RES_NotificatinDialog_EMailNotificationError", resourceCulture);
            }
        }
        
        internal static string RES_NotReported {
            get {
                return ResourceManager.GetString("RES_NotReported", resourceCulture);
            }
        }
        
        internal static string RES_PackageActionFileNotFound {
            get {
                return ResourceManager.GetString("RES_PackageActionFileNotFound", resourceCulture);
            }
        }
        
        internal static string RES_PackageFileNotFound {
            get {
                return ResourceManager.GetString("RES_PackageFileNotFound", resourceCulture);
            }
        }
        
        internal static string RES_PackageInfoPathError {
            get {
                return ResourceManager.GetString("RES_PackageInfoPathError", resourceCulture);
            }
        }
        
        internal static string RES_PackageManifestVersionError {
            get {
                return ResourceManager.GetString("RES_PackageManifestVersionError", resourceCulture);
            }
        }
        
        internal static string RES_PackageNameNotSpecified {
            get {
                return ResourceManager.GetString("RES_PackageNameNotSpecified", resourceCulture);
            }
        }
        
        internal static string RES_PackageOutputFolderNotFound {
            get {
                return ResourceManager.GetString("RES_PackageOutputFolderNotFound", resourceCulture);
            }
        }
        
        internal static string RES_PackagePathError {
            get {
                return ResourceManager.GetString("RES_PackagePathError", resourceCulture);
            }
        }
        
        internal static string RES_PackageRuntimeFileNotFound {
            get {
                return ResourceManager.GetString("RES_PackageRuntimeFileNotFound", resourceCulture);
            }
        }
        
        internal static string RES_PackageXceedFileNotFound {
            get {
                return ResourceManager.GetString("RES_PackageXceedFileNotFound", resourceCulture);
            }
        }
        
        internal static string RES_PatchManagementNodeLabel {
            get {
                return ResourceManager.GetString("RES_PatchManagementNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_PatchSchedulingNodeLabel {
            get {
                return ResourceManager.GetString("RES_PatchSchedulingNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_Actions_MegaByteAbberviation {
            get {
                return ResourceManager.GetString("RES_PC_Actions_MegaByteAbberviation", resourceCulture);
            }
        }
        
        internal static string RES_PC_Actions_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Actions_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AddPortDialog_PortNumberPrompt {
            get {
                return ResourceManager.GetString("RES_PC_AddPortDialog_PortNumberPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AddPortDialog_PortRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_AddPortDialog_PortRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedExceptionSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedExceptionsSettings_DuplicateNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionsSettings_DuplicateNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedExceptionsSettings_NoNameError {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionsSettings_NoNameError", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedExceptionsSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionsSettings_SettingsLabel", resourceCulture);
            }
        }
    }
}
