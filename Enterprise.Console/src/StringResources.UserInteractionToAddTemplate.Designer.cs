namespace Enterprise.Console {
    using System;
    
    
    internal partial class StringResources {
        
        internal static string RES_PC_UserInteraction_ShowIconTitle {
            get {
                return ResourceManager.GetString("RES_PC_UserInteraction_ShowIconTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_UserPrompts_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_UserPrompts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_UserPrompts_RebootMessageCharsRemainingText {
            get {
                return ResourceManager.GetString("RES_PC_UserPrompts_RebootMessageCharsRemainingText", resourceCulture);
            }
        }
        
        internal static string RES_PC_WebFilteringSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_WebFilteringSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_WebFilteringSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilterSeetings_PortTooHighWarning {
            get {
                return ResourceManager.GetString("RES_PC_WebFilterSeetings_PortTooHighWarning", resourceCulture);
            }
        }
        
        internal static string RES_PCAAPAlerts_PageTitle {
            get {
                return ResourceManager.GetString("RES_PCAAPAlerts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PCAPAlerts_PageTitle {
            get {
                return ResourceManager.GetString("RES_PCAPAlerts_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PCSubnetDialog_DuplicateSubnetPrompt {
            get {
                return ResourceManager.GetString("RES_PCSubnetDialog_DuplicateSubnetPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_AllowLabelText {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AllowPrompt {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_AllowThreatWarningI {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowThreatWarningI", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_AllowThreatWarningII {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowThreatWarningII", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_AnalysisLabelText {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AnalysisLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_AnalysisPrompt {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AnalysisPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_DeleteLabelText {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_DeleteLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_DeletePrompt {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_DeletePrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_OKException {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_OKException", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_UnquarantineLabelText {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_UnquarantineLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PolicyLevelQuarantineAction_UnquarantinePrompt {
            get {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_UnquarantinePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PolicySelector_NoPoliciesText {
            get {
                return ResourceManager.GetString("RES_PolicySelector_NoPoliciesText", resourceCulture);
            }
        }
        
        internal static string RES_PolicySettingsCopyTo_CopyFailedException {
            get {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_CopyFailedException", resourceCulture);
            }
        }

        internal static string RES_PolicySettingsCopyTo_CopyToPermissionWarning {
            get {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_CopyToPermissionWarning", resourceCulture);
            }
        }
        
        internal static string RES_PolicySettingsCopyTo_FromPrompt {
            get {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_FromPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PolicySettingsCopyTo_OKException {
            get {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_OKException", resourceCulture);
            }
        }
        
        internal static string RES_PowerNodeLabel {
            get {
                return ResourceManager.GetString("RES_PowerNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ProcessProtectionNodeLabel {
            get {
                return ResourceManager.GetString("RES_ProcessProtectionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ProtectVMNow {
            get {
                return ResourceManager.GetString("RES_ProtectVMNow", resourceCulture);
            }
        }
        
        internal static string RES_ProxyNodeLabel {
            get {
                return ResourceManager.GetString("RES_ProxyNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_ProxySettingsNodeLabel {
            get {
                return ResourceManager.GetString("RES_ProxySettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_QuarantinedThreatDetails_AgentAnalysisLabel {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_AgentAnalysisLabel", resourceCulture);
            }
        }
        
        internal static string RES_QuarantinedThreatDetails_AgentModifiedForAnalysisText {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_AgentModifiedForAnalysisText", resourceCulture);
            }
        }
        
        internal static string RES_QuarantinedThreatDetails_LoadExceptionText {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_LoadExceptionText", resourceCulture);
            }
        }
        
        internal static string RES_QuarantinedThreatDetails_LoadLabelText {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_LoadLabelText", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_DeleteDialogTitle {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_DeleteDialogTitle", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_DeletePrompt {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_DeletePrompt", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_MultipleSelectedLable {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_MultipleSelectedLable", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_UnQuarantineDialogTitle {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_UnQuarantineDialogTitle", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_UnQuarantinePrompt {
            get {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_UnQuarantinePrompt", resourceCulture);
            }
        }
        
        internal static string RES_QueueAgentUpgradeAgentGrid_QuueException {
            get {
                return ResourceManager.GetString("RES_QueueAgentUpgradeAgentGrid_QuueException", resourceCulture);
            }
        }
        
        internal static string RES_QuickScanNodeLabel {
            get {
                return ResourceManager.GetString("RES_QuickScanNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_RegistrationNodeLabel {
            get {
                return ResourceManager.GetString("RES_RegistrationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_RemediationNodeLabel {
            get {
                return ResourceManager.GetString("RES_RemediationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_CopyDescription {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_CopyDescription", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_EnterName {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_EnterName", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_InvalidChars {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_InvalidChars", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_NameExists {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_NameExists", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_NoManualDefault {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_NoManualDefault", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_PolicyNameErrorLabel {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_PolicyNameErrorLabel", resourceCulture);
            }
        }
        
        internal static string RES_RenamePolicy_RenamDescription {
            get {
                return ResourceManager.GetString("RES_RenamePolicy_RenamDescription", resourceCulture);
            }
        }
        
        internal static string RES_Renewal_Date_Label {
            get {
                return ResourceManager.GetString("RES_Renewal_Date_Label", resourceCulture);
            }
        }
        
        internal static string RES_Renews_Label {
            get {
                return ResourceManager.GetString("RES_Renews_Label", resourceCulture);
            }
        }
        
        internal static string RES_ResolvedMachine_ExcludePrompt {
            get {
                return ResourceManager.GetString("RES_ResolvedMachine_ExcludePrompt", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachine_ExplanationText {
            get {
                return ResourceManager.GetString("RES_ResolvedMachine_ExplanationText", resourceCulture);
            }
        }
        
        internal static string RES_ResolvedMachine_KeepWaitingPrompt {
            get {
                return ResourceManager.GetString("RES_ResolvedMachine_KeepWaitingPrompt", resourceCulture);
            }
        }
        
        internal static string RES_ResolvedMachine_ResolvedMachineLabel {
            get {
                return ResourceManager.GetString("RES_ResolvedMachine_ResolvedMachineLabel", resourceCulture);
            }
        }
        
        internal static string RES_ResolvedMachines_PolicyNameLabel {
            get {
                return ResourceManager.GetString("RES_ResolvedMachines_PolicyNameLabel", resourceCulture);
            }
        }
        
        internal static string RES_RoamingAgentInstallation {
            get {
                return ResourceManager.GetString("RES_RoamingAgentInstallation", resourceCulture);
            }
        }
        
        internal static string RES_RoamingAgentsLabel {
            get {
                return ResourceManager.GetString("RES_RoamingAgentsLabel", resourceCulture);
            }
        }
        
        internal static string RES_Scan_CannotBeSame {
            get {
                return ResourceManager.GetString("RES_Scan_CannotBeSame", resourceCulture);
            }
        }

        internal static string RES_Scan_CannotBeSameHyperV {
            get {
                return ResourceManager.GetString("RES_Scan_CannotBeSameHyperV", resourceCulture);
            }
        }

        internal static string RES_Scan_InvalidEndTime {
            get {
                return ResourceManager.GetString("RES_Scan_InvalidEndTime", resourceCulture);
            }
        }
        
        internal static string RES_Scan_InvalidStartTime {
            get {
                return ResourceManager.GetString("RES_Scan_InvalidStartTime", resourceCulture);
            }
        }

        internal static string RES_ScanningNodeLabel {
            get {
                return ResourceManager.GetString("RES_ScanningNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_SettingsLabelsUserManaged {
            get {
                return ResourceManager.GetString("RES_SettingsLabelsUserManaged", resourceCulture);
            }
        }
        
        internal static string RES_SettingsNodeLabel {
            get {
                return ResourceManager.GetString("RES_SettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_SeverityOfUnappliedPatches_AllUpToDateChartText {
            get {
                return ResourceManager.GetString("RES_SeverityOfUnappliedPatches_AllUpToDateChartText", resourceCulture);
            }
        }
        
        internal static string RES_SeverityOfUnappliedPatches_NoDataToReportChartText {
            get {
                return ResourceManager.GetString("RES_SeverityOfUnappliedPatches_NoDataToReportChartText", resourceCulture);
            }
        }
        
        internal static string RES_SeverityOfUnappliedPatches_Policy_NoComputersScannedChartText {
            get {
                return ResourceManager.GetString("RES_SeverityOfUnappliedPatches_Policy_NoComputersScannedChartText", resourceCulture);
            }
        }
        
        internal static string RES_SeverityOfUnappliedPatches_Site_NoComputersScannedChartText {
            get {
                return ResourceManager.GetString("RES_SeverityOfUnappliedPatches_Site_NoComputersScannedChartText", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_BeginningAgentStart {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_BeginningAgentStart", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsFailed {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsFailed", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsRunning {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsRunning", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsSkipped {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsSkipped", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsStarted {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStarted", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsStopped {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStopped", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_ResultsStoppedAlready {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStoppedAlready", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_StartText {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_StartText", resourceCulture);
            }
        }
        
        internal static string RES_SiteAgentServiceControl_StopText {
            get {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_StopText", resourceCulture);
            }
        }
        
        internal static string RES_SiteServiceAutoAgentInstallationNodeLabel {
            get {
                return ResourceManager.GetString("RES_SiteServiceAutoAgentInstallationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_StatusText {
            get {
                return ResourceManager.GetString("RES_StatusText", resourceCulture);
            }
        }
        
        internal static string RES_TrustedZonesNodeLabel {
            get {
                return ResourceManager.GetString("RES_TrustedZonesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_UnpatchedToPatchedComputers_Policy_NoComputersChartText {
            get {
                return ResourceManager.GetString("RES_UnpatchedToPatchedComputers_Policy_NoComputersChartText", resourceCulture);
            }
        }
        
        internal static string RES_UnpatchedToPatchedComputers_Site_NoComputersChartText {
            get {
                return ResourceManager.GetString("RES_UnpatchedToPatchedComputers_Site_NoComputersChartText", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_IPlabel {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_IPlabel", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_MachineNameis {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_MachineNameis", resourceCulture);
            }
        }

        internal static string RES_UnprotectedComputersTab_PartialPingSuccess {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_PartialPingSuccess", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_PingFailed {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_PingFailed", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_PingFailed_Title {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_PingFailed_Title", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_PingSuccessful {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_PingSuccessful", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_SuccessIPPing {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_SuccessIPPing", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_SuccessMachinePing {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_SuccessMachinePing", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_TriedBoth {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_TriedBoth", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_UnsuccessIPPing {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_UnsuccessIPPing", resourceCulture);
            }
        }
        
        internal static string RES_UnprotectedComputersTab_UnsuccessMachinePing {
            get {
                return ResourceManager.GetString("RES_UnprotectedComputersTab_UnsuccessMachinePing", resourceCulture);
            }
        }
        
        internal static string RES_UpdatesNodeLabel {
            get {
                return ResourceManager.GetString("RES_UpdatesNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_URLContentFilteringNodeLabel {
            get {
                return ResourceManager.GetString("RES_URLContentFilteringNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_UserAdministrationNodeLabel {
            get {
                return ResourceManager.GetString("RES_UserAdministrationNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_UserInteractionNodeLabel {
            get {
                return ResourceManager.GetString("RES_UserInteractionNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_UserPromptsNodeLabel {
            get {
                return ResourceManager.GetString("RES_UserPromptsNodeLabel", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddConsoleUserDialog_DuplicateUser {
            get {
                return ResourceManager.GetString("RES_VC_AddConsoleUserDialog_DuplicateUser", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_AddQuarantineText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_AddQuarantineText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_AddReportingText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_AddReportingText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_AddStatusText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_AddStatusText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_AuthenticationErrorMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_AuthenticationErrorMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ConfirmPasswordErrorPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ConfirmPasswordErrorPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ConfirmPasswordPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ConfirmPasswordPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_CreateStatusText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_CreateStatusText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_CreatingQuarantineDBText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_CreatingQuarantineDBText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_CreatingQuarantineTablesText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_CreatingQuarantineTablesText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_CreatingReportingTablesText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_CreatingReportingTablesText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_DBConnectFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_DBConnectFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_DBCreationWizardLabel {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_DBCreationWizardLabel", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_DBNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_DBNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ExistingConnectionStringPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ExistingConnectionStringPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ExistingUserAccountPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ExistingUserAccountPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_InvalidDBNameMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_InvalidDBNameMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_InvalidDBVersionPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_InvalidDBVersionPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_InvalidQuarantineVersionPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_InvalidQuarantineVersionPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_InvalidReportingVersionPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_InvalidReportingVersionPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_LoginNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_LoginNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_NewConnectionStringPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_NewConnectionStringPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_NewUserAccountPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_NewUserAccountPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_PasswordPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_PasswordPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineConfigurationText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineConfigurationText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineDBCreateFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineDBCreateFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineOwnerAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineOwnerAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineSchemaCreateFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineSchemaCreateFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineSiteAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineSiteAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineSiteNameFailedPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineSiteNameFailedPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_QuarantineThreatAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_QuarantineThreatAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingConfigurationText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingConfigurationText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingDBCreateFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingDBCreateFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingOwnerAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingOwnerAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingQuarantineDBText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingQuarantineDBText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingSchemaCreateFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingSchemaCreateFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingSiteAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingSiteAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingSiteNameFailedPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingSiteNameFailedPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ReportingThreatAddFailedMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ReportingThreatAddFailedMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_SAUserPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_SAUserPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ServerNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ServerNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_SiteNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_SiteNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_StatusLabel {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_StatusLabel", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_ThreatAddText {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_ThreatAddText", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddQnRDatabaseToSite_VerifyFailedPrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddQnRDatabaseToSite_VerifyFailedPrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddRoleDialog_DuplicateRoleErrorMessage {
            get {
                return ResourceManager.GetString("RES_VC_AddRoleDialog_DuplicateRoleErrorMessage", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddTemplateDialog_DuplicateNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddTemplateDialog_DuplicateNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_VC_AddTemplateDialog_EnterTemplateNamePrompt {
            get {
                return ResourceManager.GetString("RES_VC_AddTemplateDialog_EnterTemplateNamePrompt", resourceCulture);
            }
        }
    }
}
