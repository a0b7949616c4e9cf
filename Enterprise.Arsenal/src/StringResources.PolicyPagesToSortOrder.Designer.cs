namespace Enterprise.Arsenal
{

    internal partial class StringResources
    {

        internal static string RES_PC_PropertyPage_SaveFailedPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PropertyPage_SaveFailedPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_PropertyPage_UnsavedChangesPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PropertyPage_UnsavedChangesPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_ProxySettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProxySettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_QuickScan_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_QuickScan_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_CategoryChangeDialogTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_CategoryChangeDialogTitle", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_CategoryChangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_CategoryChangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_DefaultTreeNodeTag
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_DefaultTreeNodeTag", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_ThreatTreeNodeTagPartI
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_ThreatTreeNodeTagPartI", resourceCulture);
            }
        }

        internal static string RES_PC_Remediation_ThreatTreeNodeTagPartII
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Remediation_ThreatTreeNodeTagPartII", resourceCulture);
            }
        }

        internal static string RES_PC_Scan_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Scan_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_Scan_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Scan_UserManagedSettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_ScanResultAlert_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ScanResultAlert_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_ScanSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ScanSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_SiteServiceSettings_DontUseCARTDescription
        {
            get
            {
                return ResourceManager.GetString("RES_PC_SiteServiceSettings_DontUseCARTDescription", resourceCulture);
            }
        }

        internal static string RES_PC_SiteServiceSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_SiteServiceSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_SiteServiceSettings_UseCARTDescription
        {
            get
            {
                return ResourceManager.GetString("RES_PC_SiteServiceSettings_UseCARTDescription", resourceCulture);
            }
        }

        internal static string RES_PC_SubnetDialog_MessageBoxTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_SubnetDialog_MessageBoxTitle", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_DuplicateZoneNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_DuplicateZoneNamePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_FirstIPAddressLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_FirstIPAddressLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_InvalidEndIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidEndIPPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_InvalidFormatPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidFormatPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_InvalidIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidIPPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_InvalidStartIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidStartIPPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_IPAddressLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_IPAddressLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_LastIPAddressLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_LastIPAddressLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_NetworkAddressLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_NetworkAddressLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_NoNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_NoNamePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZoneSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_TrustedZZoneSettings_InvalidMaskPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_TrustedZZoneSettings_InvalidMaskPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_Updates_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Updates_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_UserInteraction_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_UserInteraction_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_UserPrompts_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_UserPrompts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_UserPrompts_RebootMessageCharsRemainingText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_UserPrompts_RebootMessageCharsRemainingText", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilteringSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilteringSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilteringSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_WebFilteringSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilterSeetings_DuplicatePortWarning
        {
            get
            {
                return ResourceManager.GetString("RES_PC_WebFilterSeetings_DuplicatePortWarning", resourceCulture);
            }
        }

        internal static string RES_PC_WebFilterSeetings_PortTooHighWarning
        {
            get
            {
                return ResourceManager.GetString("RES_PC_WebFilterSeetings_PortTooHighWarning", resourceCulture);
            }
        }

        internal static string RES_PCAAPAlerts_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PCAAPAlerts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PCAPAlerts_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PCAPAlerts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PCSubnetDialog_DuplicateSubnetPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PCSubnetDialog_DuplicateSubnetPrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AllowLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AllowPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowPrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AllowThreatWarningI
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowThreatWarningI", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AllowThreatWarningII
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AllowThreatWarningII", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AnalysisLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AnalysisLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_AnalysisPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_AnalysisPrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_DeleteLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_DeleteLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_DeletePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_DeletePrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_OKException
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_OKException", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_UnquarantineLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_UnquarantineLabelText", resourceCulture);
            }
        }

        internal static string RES_PolicyLevelQuarantineAction_UnquarantinePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyLevelQuarantineAction_UnquarantinePrompt", resourceCulture);
            }
        }

        internal static string RES_PolicyNotFound
        {
            get
            {
                return ResourceManager.GetString("RES_PolicyNotFound", resourceCulture);
            }
        }

        internal static string RES_PolicySelector_NoPoliciesText
        {
            get
            {
                return ResourceManager.GetString("RES_PolicySelector_NoPoliciesText", resourceCulture);
            }
        }

        internal static string RES_PolicySettingsCopyTo_CopyFailedException
        {
            get
            {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_CopyFailedException", resourceCulture);
            }
        }

        internal static string RES_PolicySettingsCopyTo_CopyToPermissionWarning
        {
            get
            {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_CopyToPermissionWarning", resourceCulture);
            }
        }

        internal static string RES_PolicySettingsCopyTo_FromPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_FromPrompt", resourceCulture);
            }
        }

        internal static string RES_PolicySettingsCopyTo_OKException
        {
            get
            {
                return ResourceManager.GetString("RES_PolicySettingsCopyTo_OKException", resourceCulture);
            }
        }

        internal static string RES_PowerNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PowerNodeLabel", resourceCulture);
            }
        }

        internal static string RES_ProcessProtectionNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ProcessProtectionNodeLabel", resourceCulture);
            }
        }

        internal static string RES_ProtectVMNow
        {
            get
            {
                return ResourceManager.GetString("RES_ProtectVMNow", resourceCulture);
            }
        }

        internal static string RES_ProxyNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ProxyNodeLabel", resourceCulture);
            }
        }

        internal static string RES_PushInstallDisconnecting
        {
            get
            {
                return ResourceManager.GetString("RES_PushInstallDisconnecting", resourceCulture);
            }
        }

        internal static string RES_PushInstallRemoveInstallFolder
        {
            get
            {
                return ResourceManager.GetString("RES_PushInstallRemoveInstallFolder", resourceCulture);
            }
        }

        internal static string RES_QuarantineDatabaseConnectionsNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantineDatabaseConnectionsNodeLabel", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatDetails_AgentAnalysisLabel
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_AgentAnalysisLabel", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatDetails_AgentModifiedForAnalysisText
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_AgentModifiedForAnalysisText", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatDetails_LoadExceptionText
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_LoadExceptionText", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatDetails_LoadLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatDetails_LoadLabelText", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_DeleteDialogTitle
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_DeleteDialogTitle", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_DeletePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_DeletePrompt", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_MultipleSelectedLable
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_MultipleSelectedLable", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_UnQuarantineDialogTitle
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_UnQuarantineDialogTitle", resourceCulture);
            }
        }

        internal static string RES_QuarantinedThreatsAction_UnQuarantinePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_QuarantinedThreatsAction_UnQuarantinePrompt", resourceCulture);
            }
        }

        internal static string RES_QueueAgentUpgradeAgentGrid_QuueException
        {
            get
            {
                return ResourceManager.GetString("RES_QueueAgentUpgradeAgentGrid_QuueException", resourceCulture);
            }
        }

        internal static string RES_QueueAgentUpgradeSiteGrid_SiteQueueException
        {
            get
            {
                return ResourceManager.GetString("RES_QueueAgentUpgradeSiteGrid_SiteQueueException", resourceCulture);
            }
        }

        internal static string RES_QueueApplyAgentUpgradeAgentGrid_ApplyException
        {
            get
            {
                return ResourceManager.GetString("RES_QueueApplyAgentUpgradeAgentGrid_ApplyException", resourceCulture);
            }
        }

        internal static string RES_QueueApplyAgentUpgradeSite_ApplyException
        {
            get
            {
                return ResourceManager.GetString("RES_QueueApplyAgentUpgradeSite_ApplyException", resourceCulture);
            }
        }

        internal static string RES_QuickScanNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_QuickScanNodeLabel", resourceCulture);
            }
        }

        internal static string RES_RemediationNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemediationNodeLabel", resourceCulture);
            }
        }

        internal static string RES_Reminder
        {
            get
            {
                return ResourceManager.GetString("RES_Reminder", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_CompletionStatusLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_CompletionStatusLabel", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_ConnectToDBStatusText
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_ConnectToDBStatusText", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_DataDeleteFailed_DeleteDBQuestion
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_DataDeleteFailed_DeleteDBQuestion", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_DeleteFailedStatusLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_DeleteFailedStatusLabel", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_DeletingStatusLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_DeletingStatusLabel", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_QuarantineLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_QuarantineLabel", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_RemoveSiteAndDataPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_RemoveSiteAndDataPrompt", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_RemoveSiteOnlyPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_RemoveSiteOnlyPrompt", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_RemovingDataPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_RemovingDataPrompt", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_ReportingLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_ReportingLabel", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_SBQSchemaName
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_SBQSchemaName", resourceCulture);
            }
        }

        internal static string RES_RemoveQnRDatabaseFromSite_SBRSchemaName
        {
            get
            {
                return ResourceManager.GetString("RES_RemoveQnRDatabaseFromSite_SBRSchemaName", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_CopyDescription
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_CopyDescription", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_EnterName
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_EnterName", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_InvalidChars
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_InvalidChars", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_NameExists
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_NameExists", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_NoManualDefault
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_NoManualDefault", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_PolicyNameErrorLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_PolicyNameErrorLabel", resourceCulture);
            }
        }

        internal static string RES_RenamePolicy_RenamDescription
        {
            get
            {
                return ResourceManager.GetString("RES_RenamePolicy_RenamDescription", resourceCulture);
            }
        }

        internal static string RES_ReportDBManager_DBConnectFail
        {
            get
            {
                return ResourceManager.GetString("RES_ReportDBManager_DBConnectFail", resourceCulture);
            }
        }

        internal static string RES_Reported
        {
            get
            {
                return ResourceManager.GetString("RES_Reported", resourceCulture);
            }
        }

        internal static string RES_ReportHeader
        {
            get
            {
                return ResourceManager.GetString("RES_ReportHeader", resourceCulture);
            }
        }

        internal static string RES_ReportingDatabaseConnectionsNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ReportingDatabaseConnectionsNodeLabel", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachine_ExcludePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_ResolvedMachine_ExcludePrompt", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachine_ExplanationText
        {
            get
            {
                return ResourceManager.GetString("RES_ResolvedMachine_ExplanationText", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachine_KeepWaitingPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_ResolvedMachine_KeepWaitingPrompt", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachine_ResolvedMachineLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ResolvedMachine_ResolvedMachineLabel", resourceCulture);
            }
        }

        internal static string RES_ResolvedMachines_PolicyNameLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ResolvedMachines_PolicyNameLabel", resourceCulture);
            }
        }

        internal static string RES_RoleAdministrationNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_RoleAdministrationNodeLabel", resourceCulture);
            }
        }

        internal static string RES_SaveFailed
        {
            get
            {
                return ResourceManager.GetString("RES_SaveFailed", resourceCulture);
            }
        }

        internal static string RES_Scan_CannotBeSame
        {
            get
            {
                return ResourceManager.GetString("RES_Scan_CannotBeSame", resourceCulture);
            }
        }

        internal static string RES_Scan_InvalidEndTime
        {
            get
            {
                return ResourceManager.GetString("RES_Scan_InvalidEndTime", resourceCulture);
            }
        }

        internal static string RES_Scan_InvalidStartTime
        {
            get
            {
                return ResourceManager.GetString("RES_Scan_InvalidStartTime", resourceCulture);
            }
        }

        internal static string RES_ScanningNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_ScanningNodeLabel", resourceCulture);
            }
        }

        internal static string RES_Settings_SaveQuestionPartI
        {
            get
            {
                return ResourceManager.GetString("RES_Settings_SaveQuestionPartI", resourceCulture);
            }
        }

        internal static string RES_Settings_SaveQuestionPartII
        {
            get
            {
                return ResourceManager.GetString("RES_Settings_SaveQuestionPartII", resourceCulture);
            }
        }

        internal static string RES_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_SettingsLabelsUserManaged
        {
            get
            {
                return ResourceManager.GetString("RES_SettingsLabelsUserManaged", resourceCulture);
            }
        }

        internal static string RES_SettingsNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_SettingsNodeLabel", resourceCulture);
            }
        }

        internal static string RES_SharedSecretNotAvailable
        {
            get
            {
                return ResourceManager.GetString("RES_SharedSecretNotAvailable", resourceCulture);
            }
        }

        internal static string RES_Site_EmptyServerName
        {
            get
            {
                return ResourceManager.GetString("RES_Site_EmptyServerName", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_BeginningAgentStart
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_BeginningAgentStart", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsFailed
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsFailed", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsRunning
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsRunning", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsSkipped
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsSkipped", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsStarted
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStarted", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsStopped
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStopped", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_ResultsStoppedAlready
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_ResultsStoppedAlready", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_StartText
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_StartText", resourceCulture);
            }
        }

        internal static string RES_SiteAgentServiceControl_StopText
        {
            get
            {
                return ResourceManager.GetString("RES_SiteAgentServiceControl_StopText", resourceCulture);
            }
        }

        internal static string RES_SiteExport_OverwriteFileQuestion
        {
            get
            {
                return ResourceManager.GetString("RES_SiteExport_OverwriteFileQuestion", resourceCulture);
            }
        }

        internal static string RES_SiteServiceAutoAgentInstallationNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_SiteServiceAutoAgentInstallationNodeLabel", resourceCulture);
            }
        }

        internal static string RES_StatusText
        {
            get
            {
                return ResourceManager.GetString("RES_StatusText", resourceCulture);
            }
        }

        internal static string RES_TestAbortedMessage
        {
            get
            {
                return ResourceManager.GetString("RES_TestAbortedMessage", resourceCulture);
            }
        }

        internal static string RES_ThreatFound
        {
            get
            {
                return ResourceManager.GetString("RES_ThreatFound", resourceCulture);
            }
        }

        internal static string RES_TrustedZonesNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_TrustedZonesNodeLabel", resourceCulture);
            }
        }

        internal static string RES_UpdatesNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_UpdatesNodeLabel", resourceCulture);
            }
        }

        internal static string RES_UserInteractionNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_UserInteractionNodeLabel", resourceCulture);
            }
        }

        internal static string RES_UserPromptsNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_UserPromptsNodeLabel", resourceCulture);
            }
        }

        internal static string RES_UtilsRegisterServiceChannelError
        {
            get
            {
                return ResourceManager.GetString("RES_UtilsRegisterServiceChannelError", resourceCulture);
            }
        }

        internal static string RES_VC_Registration_HyperVStatus
        {
            get
            {
                return ResourceManager.GetString("RES_VC_Registration_HyperVStatus", resourceCulture);
            }
        }

        internal static string RES_VC_Registration_HyperVStatus_Expired
        {
            get
            {
                return ResourceManager.GetString("RES_VC_Registration_HyperVStatus_Expired", resourceCulture);
            }
        }

        internal static string RES_VC_Registration_HyperVStatus_Expires_One_Day
        {
            get
            {
                return ResourceManager.GetString("RES_VC_Registration_HyperVStatus_Expires_One_Day", resourceCulture);
            }
        }

        internal static string RES_Warning
        {
            get
            {
                return ResourceManager.GetString("RES_Warning", resourceCulture);
            }
        }

        internal static string RES_WebFilteringNodeLabel
        {
            get
            {
                return ResourceManager.GetString("RES_WebFilteringNodeLabel", resourceCulture);
            }
        }

        internal static string RES_WebProxy2_HTTPErrorNotDefined
        {
            get
            {
                return ResourceManager.GetString("RES_WebProxy2_HTTPErrorNotDefined", resourceCulture);
            }
        }

        internal static string RES_XmlValidatorError
        {
            get
            {
                return ResourceManager.GetString("RES_XmlValidatorError", resourceCulture);
            }
        }

        internal static string RES_XmlValidatorException
        {
            get
            {
                return ResourceManager.GetString("RES_XmlValidatorException", resourceCulture);
            }
        }

        internal static string RES_XmlValidatorNodeError
        {
            get
            {
                return ResourceManager.GetString("RES_XmlValidatorNodeError", resourceCulture);
            }
        }

        internal static string RoamingAgentInstaller_Active
        {
            get
            {
                return ResourceManager.GetString("RoamingAgentInstaller_Active", resourceCulture);
            }
        }

        internal static string RoamingAgentInstaller_Inactive
        {
            get
            {
                return ResourceManager.GetString("RoamingAgentInstaller_Inactive", resourceCulture);
            }
        }

        internal static string RoamingAgentInstaller_Unlimited
        {
            get
            {
                return ResourceManager.GetString("RoamingAgentInstaller_Unlimited", resourceCulture);
            }
        }

        internal static string Rootkit_Desc
        {
            get
            {
                return ResourceManager.GetString("Rootkit_Desc", resourceCulture);
            }
        }

        internal static string RS_PC_ApplicationExceptionSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RS_PC_ApplicationExceptionSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string Scheduled_Patch_Installation_Disabled
        {
            get
            {
                return ResourceManager.GetString("Scheduled_Patch_Installation_Disabled", resourceCulture);
            }
        }

        internal static string SiteManager_ZeroSitesPopup
        {
            get
            {
                return ResourceManager.GetString("SiteManager_ZeroSitesPopup", resourceCulture);
            }
        }

        internal static string Sort_Order_Ascend
        {
            get
            {
                return ResourceManager.GetString("Sort_Order_Ascend", resourceCulture);
            }
        }
    }
}
