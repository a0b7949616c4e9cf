namespace Enterprise.Console {
    using System;
    
    
    internal partial class StringResources {
        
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
        
        internal static string RES_AdvancedActiveProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvancedActiveProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AdvancedBrowserProctectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvancedBrowserProctectionNodeLabel", resourceCulture);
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
        
        internal static string RES_AdvancedSettingsNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvancedSettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AdvertisementWebSitesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AdvertisementWebSitesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentInstallationNodeLabel {
            get {
                return ResourceManager.GetString("RES_AgentInstallationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentNodeLabel {
            get {
                return ResourceManager.GetString("RES_AgentNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentsAvailableNodeLabel {
            get {
                return ResourceManager.GetString("RES_AgentsAvailableNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AgentScanHistoryTab_ErrorDisplayingThreatDetail {
            get {
                return ResourceManager.GetString("RES_AgentScanHistoryTab_ErrorDisplayingThreatDetail", resourceCulture);
            }
        }
        
        internal static string RES_AgentsControl_GridException {
            get {
                return ResourceManager.GetString("RES_AgentsControl_GridException", resourceCulture);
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
        
        internal static string RES_AgentServiceControl_SentShutdownToAgent {
            get {
                return ResourceManager.GetString("RES_AgentServiceControl_SentShutdownToAgent", resourceCulture);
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
        
        internal static string RES_APAlerts_EmailAlertLabel_AAP {
            get {
                return ResourceManager.GetString("RES_APAlerts_EmailAlertLabel_AAP", resourceCulture);
            }
        }
        
        internal static string RES_APAlerts_EmailAlertLabel_AP {
            get {
                return ResourceManager.GetString("RES_APAlerts_EmailAlertLabel_AP", resourceCulture);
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
        
        internal static string RES_AssignedPoliciesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AssignedPoliciesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AutoAgentInstallationScopesNodeLabel {
            get {
                return ResourceManager.GetString("RES_AutoAgentInstallationScopesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_AutoPolicyAssignment {
            get {
                return ResourceManager.GetString("RES_AutoPolicyAssignment", resourceCulture);
            }
        }
        
        internal static string RES_BadElveto_URL {
            get {
                return ResourceManager.GetString("RES_BadElveto_URL", resourceCulture);
            }
        }
        
        internal static string RES_BasicFirewallProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_BasicFirewallProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_BrowserProctectionAllowedWebSitesNodeLabel {
            get {
                return ResourceManager.GetString("RES_BrowserProctectionAllowedWebSitesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_BrowserProctectionMaliciousURLBlockingNodeLabel {
            get {
                return ResourceManager.GetString("RES_BrowserProctectionMaliciousURLBlockingNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_BrowserProctectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_BrowserProctectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_Cancel {
            get {
                return ResourceManager.GetString("RES_Cancel", resourceCulture);
            }
        }
        
        internal static string RES_CommunicationNodeLabel {
            get {
                return ResourceManager.GetString("RES_CommunicationNodeLabel", resourceCulture);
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
        
        internal static string RES_ComputerDiscoveryLabel {
            get {
                return ResourceManager.GetString("RES_ComputerDiscoveryLabel", resourceCulture);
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
        
        internal static string RES_Console_AutoAgentDeployErrorTitle {
            get {
                return ResourceManager.GetString("RES_Console_AutoAgentDeployErrorTitle", resourceCulture);
            }
        }
        
        internal static string RES_Console_AutoAgentDeployOnPolicyPrompt {
            get {
                return ResourceManager.GetString("RES_Console_AutoAgentDeployOnPolicyPrompt", resourceCulture);
            }
        }
        
        internal static string RES_Console_AutoAgentDeployPrompt {
            get {
                return ResourceManager.GetString("RES_Console_AutoAgentDeployPrompt", resourceCulture);
            }
        }
        
        internal static string RES_Console_AutoAgentDeployPrompt_Scope {
            get {
                return ResourceManager.GetString("RES_Console_AutoAgentDeployPrompt_Scope", resourceCulture);
            }
        }
        
        internal static string RES_Console_AutoAgentDeployTitle {
            get {
                return ResourceManager.GetString("RES_Console_AutoAgentDeployTitle", resourceCulture);
            }
        }
        
        internal static string RES_Console_NoResolvedPolicyScopesPrompt {
            get {
                return ResourceManager.GetString("RES_Console_NoResolvedPolicyScopesPrompt", resourceCulture);
            }
        }
        
        internal static string RES_Console_VssDownPrompt {
            get {
                return ResourceManager.GetString("RES_Console_VssDownPrompt", resourceCulture);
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
        
        internal static string RES_CustomScanNodeLabel {
            get {
                return ResourceManager.GetString("RES_CustomScanNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_DateEntryWarning {
            get {
                return ResourceManager.GetString("RES_DateEntryWarning", resourceCulture);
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
        
        internal static string RES_DeviceControlAuditHistoryNodeLabel {
            get {
                return ResourceManager.GetString("RES_DeviceControlAuditHistoryNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_DeviceControlNodeLabel {
            get {
                return ResourceManager.GetString("RES_DeviceControlNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_DevicePasscodeNodeLabel {
            get {
                return ResourceManager.GetString("RES_DevicePasscodeNodeLabel", resourceCulture);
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
        
        internal static string RES_EmailServerSettingsNodeLabel {
            get {
                return ResourceManager.GetString("RES_EmailServerSettingsNodeLabel", resourceCulture);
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
        
        internal static string RES_Expiration_Date_Label {
            get {
                return ResourceManager.GetString("RES_Expiration_Date_Label", resourceCulture);
            }
        }
        
        internal static string RES_Expires_Label {
            get {
                return ResourceManager.GetString("RES_Expires_Label", resourceCulture);
            }
        }
        
        internal static string RES_FirewallNodeLabel {
            get {
                return ResourceManager.GetString("RES_FirewallNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_FirewallTemplatesNodeLabel {
            get {
                return ResourceManager.GetString("RES_FirewallTemplatesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_FullScan_PageTitle {
            get {
                return ResourceManager.GetString("RES_FullScan_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_FullScanNodeLabel {
            get {
                return ResourceManager.GetString("RES_FullScanNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_GetDabaseOwnerCredentials_LabelText {
            get {
                return ResourceManager.GetString("RES_GetDabaseOwnerCredentials_LabelText", resourceCulture);
            }
        }
        
        internal static string RES_HealthReportSettings {
            get {
                return ResourceManager.GetString("RES_HealthReportSettings", resourceCulture);
            }
        }
        
        internal static string RES_HealthReportSettingsNodeLabel {
            get {
                return ResourceManager.GetString("RES_HealthReportSettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_IncrementalScan_PageTitle {
            get {
                return ResourceManager.GetString("RES_IncrementalScan_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_IncrementalScanNodeLabel {
            get {
                return ResourceManager.GetString("RES_IncrementalScanNodeLabel", resourceCulture);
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
        
        internal static string RES_iOSDeviceIsNoLongerAvailable {
            get {
                return ResourceManager.GetString("RES_iOSDeviceIsNoLongerAvailable", resourceCulture);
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
        
        internal static string RES_NetworkExceptionsNodeLabel {
            get {
                return ResourceManager.GetString("RES_NetworkExceptionsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_NotificatinDialog_EMailNotificationError {
            get {
                return ResourceManager.GetString("RES_NotificatinDialog_EMailNotificationError", resourceCulture);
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
        
        internal static string RES_PC_AdvancedExceptionsSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionsSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedFirewallSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedFirewallSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvancedFirewallSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_AdminLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_AdminLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_DefinitionLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_DefinitionLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_DuplicateURLPrompt {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_DuplicateURLPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_NoNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_NoNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AdvertisementBlocking_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedThreats_DisplayDetailError {
            get {
                return ResourceManager.GetString("RES_PC_AllowedThreats_DisplayDetailError", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedThreats_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AllowedThreats_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedThreats_RemoveDialogTitle {
            get {
                return ResourceManager.GetString("RES_PC_AllowedThreats_RemoveDialogTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedThreats_RemoveThreatsPrompt {
            get {
                return ResourceManager.GetString("RES_PC_AllowedThreats_RemoveThreatsPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedWebSites_NoAddressPrompt {
            get {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_NoAddressPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_AllowedWebSites_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AndroidPolicySettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AndroidPolicySettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_APEmailNotificationDialog_EmailErrorr {
            get {
                return ResourceManager.GetString("RES_PC_APEmailNotificationDialog_EmailErrorr", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextI {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextI", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextII {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextII", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextIII {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextIII", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextIV {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextIV", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextV {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextV", resourceCulture);
            }
        }
        
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextVI {
            get {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextVI", resourceCulture);
            }
        }
        
        internal static string RES_PC_APMonitorsDialog_DialogText {
            get {
                return ResourceManager.GetString("RES_PC_APMonitorsDialog_DialogText", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_DuplicateFilePathPrompt {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_DuplicateFilePathPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_DuplicatePrompt {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_DuplicatePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_NoFilePathPrompt {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_NoFilePathPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_NoNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_NoNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_ApplicationExceptionSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_APUnknownPrograms_DialogTitle {
            get {
                return ResourceManager.GetString("RES_PC_APUnknownPrograms_DialogTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_AssignedFirewallTEmplates_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_AssignedFirewallTEmplates_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_BasePolicyControl_ReadOnlyInvalidLicensePageTitle {
            get {
                return ResourceManager.GetString("RES_PC_BasePolicyControl_ReadOnlyInvalidLicensePageTitle", resourceCulture);
            }
        }
    }
}
