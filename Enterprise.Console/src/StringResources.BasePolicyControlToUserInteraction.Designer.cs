namespace Enterprise.Console {
    using System;
    
    
    internal partial class StringResources {
        
        internal static string RES_PC_BasePolicyControl_ReadOnlyPageTitle {
            get {
                return ResourceManager.GetString("RES_PC_BasePolicyControl_ReadOnlyPageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_BasicFirewallSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_BasicFirewallSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_BasicFirewallSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_Communications_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Communications_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_CustomScan_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_CustomScan_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeepScan_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeepScan_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_AddADQueryPathsPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddADQueryPathsPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_AddExclusionsPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddExclusionsPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_AddIPRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddIPRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_AddMachinePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddMachinePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_AddSubnetPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddSubnetPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_EditADQueryPathPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditADQueryPathPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_EditExclusionsPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditExclusionsPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_EditIPRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditIPRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_EditMachinePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditMachinePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_EditSubnetPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditSubnetPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveADQueryPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveADQueryPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveADQureyTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveADQureyTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveExclusionsPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveExclusionsPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveExclusionsTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveExclusionsTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveIPRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveIPRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveIPRangeTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveIPRangeTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveMachinePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveMachinePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveMachineTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveMachineTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveSubnetPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveSubnetPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_RemoveSubnetTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveSubnetTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_SavePromptPartI {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_SavePromptPartI", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_SavePromptPartII {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_SavePromptPartII", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopes_WarningTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_WarningTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_EnterValidPathPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_EnterValidPathPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_MessageBoxTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_MulitSelectPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_MulitSelectPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_NoDirectoryPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_NoDirectoryPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_SingleSelectPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_SingleSelectPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesADBrowser_UnableToResolveQueryPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_UnableToResolveQueryPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_ADErrorMessage {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_ADErrorMessage", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_MultiSelectPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_MultiSelectPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_NoNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_NoNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_SingleSelectPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_SingleSelectPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeploymentScopesComputerBrowser_UnableToResolveIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_UnableToResolveIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeviceAuditHistory_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeviceAuditHistory_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeviceControlSettings_AllowOpenZENVIVIOText {
            get {
                return ResourceManager.GetString("RES_PC_DeviceControlSettings_AllowOpenZENVIVIOText", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeviceControlSettings_AllowOpenZENVIVIOTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeviceControlSettings_AllowOpenZENVIVIOTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_DeviceControlSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_DeviceControlSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_EmailAVEmailNotificationDialog_EMailError {
            get {
                return ResourceManager.GetString("RES_PC_EmailAVEmailNotificationDialog_EMailError", resourceCulture);
            }
        }
        
        internal static string RES_PC_EmailPMEmailNotificationDialog_EMailError {
            get {
                return ResourceManager.GetString("RES_PC_EmailPMEmailNotificationDialog_EMailError", resourceCulture);
            }
        }
        
        internal static string RES_PC_EmailPMEmailNotificationDialog_Title {
            get {
                return ResourceManager.GetString("RES_PC_EmailPMEmailNotificationDialog_Title", resourceCulture);
            }
        }
        
        internal static string RES_PC_EPAlerts_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_EPAlerts_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_EPSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_EPSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_EPSettings_Port80Warning {
            get {
                return ResourceManager.GetString("RES_PC_EPSettings_Port80Warning", resourceCulture);
            }
        }
        
        internal static string RES_PC_Exclusions_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Exclusions_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Exclusions_RemovePrompt {
            get {
                return ResourceManager.GetString("RES_PC_Exclusions_RemovePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_Exclusions_RemoveTitle {
            get {
                return ResourceManager.GetString("RES_PC_Exclusions_RemoveTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_FirewallOverview_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_FirewallOverview_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_FirewallOverview_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_FirewallOverview_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_FirewallOverview_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_FirewallOverview_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_Inclusions_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Inclusions_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Inclusions_RemovePrompt {
            get {
                return ResourceManager.GetString("RES_PC_Inclusions_RemovePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_Inclusions_RemoveTitle {
            get {
                return ResourceManager.GetString("RES_PC_Inclusions_RemoveTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_iOSDevicePasscode_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_iOSDevicePasscode_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_iOSPolicySettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_iOSPolicySettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_iOSWiFiNetworks_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_iOSWiFiNetworks_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_DifferentIPAddressTypes {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_DifferentIPAddressTypes", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_DuplicateRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_DuplicateRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_FromIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_FromIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_InvalidRangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_InvalidRangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_MessageBoxTitle {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_IpRangeDialog_ToIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_ToIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_BadFolderLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadFolderLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_BadLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_BadWithPathLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadWithPathLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_FileNameErrorTitle {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_FileNameErrorTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_FolderErrorTitle {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_FolderErrorTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_GoodFolderLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodFolderLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_GoodLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_GoodWithPathLabelText {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodWithPathLabelText", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_InvalidFileNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidFileNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_InvalidFolderPrompt {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidFolderPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_InvalidPathPrompt {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidPathPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_LabelInstructions {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_LabelInstructions", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_PathErrorTitle {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_PathErrorTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_TypeLabelText_File {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_TypeLabelText_File", resourceCulture);
            }
        }
        
        internal static string RES_PC_KnownGoodBadPathDialog_TypeLabelText_Folder {
            get {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_TypeLabelText_Folder", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkExceptionSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkExceptionSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkExceptionSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkTrafficProtection_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkTrafficProtection_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_NetworkTrafficProtection_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel {
            get {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionError {
            get {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionError", resourceCulture);
            }
        }
        
        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionErrorDialogLabel {
            get {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionErrorDialogLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionInAdminList {
            get {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionInAdminList", resourceCulture);
            }
        }
        
        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionInZenvivioList {
            get {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionInZenvivioList", resourceCulture);
            }
        }
        
        internal static string RES_PC_PatchManagement_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_PatchManagement_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_PatchManagementAlerts_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_PatchManagementAlerts_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_PatchScheduling_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_PatchScheduling_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_PolicyConfigurationWizard_CancelPrompt {
            get {
                return ResourceManager.GetString("RES_PC_PolicyConfigurationWizard_CancelPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_PolicyConfigurationWizard_PolicySaveErrorPrompt {
            get {
                return ResourceManager.GetString("RES_PC_PolicyConfigurationWizard_PolicySaveErrorPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_PowerManagement_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_PowerManagement_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProcessProtection_DuplicateError {
            get {
                return ResourceManager.GetString("RES_PC_ProcessProtection_DuplicateError", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProcessProtection_NoNameError {
            get {
                return ResourceManager.GetString("RES_PC_ProcessProtection_NoNameError", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProcessProtection_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_ProcessProtection_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProcessProtection_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_ProcessProtection_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProcessProtection_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_ProcessProtection_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_PropertyPage_SaveExceptionText {
            get {
                return ResourceManager.GetString("RES_PC_PropertyPage_SaveExceptionText", resourceCulture);
            }
        }
        
        internal static string RES_PC_PropertyPage_SaveFailedPrompt {
            get {
                return ResourceManager.GetString("RES_PC_PropertyPage_SaveFailedPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_PropertyPage_UnsavedChangesPrompt {
            get {
                return ResourceManager.GetString("RES_PC_PropertyPage_UnsavedChangesPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_ProxySettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_ProxySettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_QuickScan_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_QuickScan_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_CategoryChangeDialogTitle {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_CategoryChangeDialogTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_CategoryChangePrompt {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_CategoryChangePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_DefaultTreeNodeTag {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_DefaultTreeNodeTag", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_ThreatTreeNodeTagPartI {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_ThreatTreeNodeTagPartI", resourceCulture);
            }
        }
        
        internal static string RES_PC_Remediation_ThreatTreeNodeTagPartII {
            get {
                return ResourceManager.GetString("RES_PC_Remediation_ThreatTreeNodeTagPartII", resourceCulture);
            }
        }
        
        internal static string RES_PC_RoamingAgentsManagement_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_RoamingAgentsManagement_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_Scan_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_Scan_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_Scan_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_Scan_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_ScanResultAlert_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_ScanResultAlert_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_ScanSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_ScanSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_SiteServiceSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_SiteServiceSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_SubnetDialog_MessageBoxTitle {
            get {
                return ResourceManager.GetString("RES_PC_SubnetDialog_MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_DuplicateZoneNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_DuplicateZoneNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_FirstIPAddressLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_FirstIPAddressLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_InvalidEndIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidEndIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_InvalidFormatPrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidFormatPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_InvalidIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_InvalidMaskPrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidMaskPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_InvalidStartIPPrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_InvalidStartIPPrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_IPAddressLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_IPAddressLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_LastIPAddressLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_LastIPAddressLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_NetworkAddressLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_NetworkAddressLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_NoNamePrompt {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_NoNamePrompt", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_SettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_SettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_SubnetMaskAddressLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_TrustedZoneSettings_UserManagedSettingsLabel {
            get {
                return ResourceManager.GetString("RES_PC_TrustedZoneSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }
        
        internal static string RES_PC_Updates_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_Updates_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_URLContentFiltering_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_URLContentFiltering_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_UserInteraction_PageTitle {
            get {
                return ResourceManager.GetString("RES_PC_UserInteraction_PageTitle", resourceCulture);
            }
        }
        
        internal static string RES_PC_UserInteraction_ShowIconText {
            get {
                return ResourceManager.GetString("RES_PC_UserInteraction_ShowIconText", resourceCulture);
            }
        }
    }
}
