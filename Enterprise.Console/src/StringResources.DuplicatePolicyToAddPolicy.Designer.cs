namespace Enterprise.Console {
    using System;
    
    
    internal partial class StringResources {
        
        internal static string DuplicatePolicyNamePrompt {
            get {
                return ResourceManager.GetString("DuplicatePolicyNamePrompt", resourceCulture);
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

        internal static string EnterCredentialsErrorMessage {
            get {
                return ResourceManager.GetString("EnterCredentialsErrorMessage", resourceCulture);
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
        
        internal static string Error_Sending_Reboot_Command_message {
            get {
                return ResourceManager.GetString("Error_Sending_Reboot_Command_message", resourceCulture);
            }
        }
        
        internal static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        internal static string ExclusionControl_ContinueButtonLabel {
            get {
                return ResourceManager.GetString("ExclusionControl_ContinueButtonLabel", resourceCulture);
            }
        }
        
        internal static string ExclusionControl_FinishButtonLabel {
            get {
                return ResourceManager.GetString("ExclusionControl_FinishButtonLabel", resourceCulture);
            }
        }
        
        internal static string ExclusionControl_WhichGroups {
            get {
                return ResourceManager.GetString("ExclusionControl_WhichGroups", resourceCulture);
            }
        }
        
        internal static string ExclusionControl_WhoAreTheUsers {
            get {
                return ResourceManager.GetString("ExclusionControl_WhoAreTheUsers", resourceCulture);
            }
        }
        
        internal static string ExclusionWizard_DeviceControlDuplicateExclusion {
            get {
                return ResourceManager.GetString("ExclusionWizard_DeviceControlDuplicateExclusion", resourceCulture);
            }
        }
        
        internal static string ExclusionWizard_DeviceControlExclusionTitle {
            get {
                return ResourceManager.GetString("ExclusionWizard_DeviceControlExclusionTitle", resourceCulture);
            }
        }
        
        internal static string ExclusionWizard_IncompleteExclusionPrompt {
            get {
                return ResourceManager.GetString("ExclusionWizard_IncompleteExclusionPrompt", resourceCulture);
            }
        }
        
        internal static string ExecutiveSummary_InfectedLabel {
            get {
                return ResourceManager.GetString("ExecutiveSummary_InfectedLabel", resourceCulture);
            }
        }
        
        internal static string ExecutiveSummary_UninfectedLabel {
            get {
                return ResourceManager.GetString("ExecutiveSummary_UninfectedLabel", resourceCulture);
            }
        }
        
        internal static string FailedToGetAgentInstallerPackageFromDBMessage {
            get {
                return ResourceManager.GetString("FailedToGetAgentInstallerPackageFromDBMessage", resourceCulture);
            }
        }
        
        internal static string FileMissingErrorTitle {
            get {
                return ResourceManager.GetString("FileMissingErrorTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Finished64 {
            get {
                object obj = ResourceManager.GetObject("Finished64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FirewallDetail_AdvancedExceptions_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_AdvancedExceptions_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_AllowedInjectors_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_AllowedInjectors_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_AllowedSites_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_AllowedSites_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_ApplicationExceptions_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_ApplicationExceptions_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_AssignedPolicies_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_AssignedPolicies_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_IntrusionDetection_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_IntrusionDetection_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_PortExceptions_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_PortExceptions_Label", resourceCulture);
            }
        }
        
        internal static string FirewallDetail_TrustedZones_Label {
            get {
                return ResourceManager.GetString("FirewallDetail_TrustedZones_Label", resourceCulture);
            }
        }
        
        internal static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        internal static string HiddenComputersDialog_TextPlural {
            get {
                return ResourceManager.GetString("HiddenComputersDialog_TextPlural", resourceCulture);
            }
        }
        
        internal static string HiddenComputersDialog_TextSingular {
            get {
                return ResourceManager.GetString("HiddenComputersDialog_TextSingular", resourceCulture);
            }
        }
        
        internal static string HiddenComputersDialog_TitleText {
            get {
                return ResourceManager.GetString("HiddenComputersDialog_TitleText", resourceCulture);
            }
        }
        
        internal static string HiddenPatchesDialog_TextPlural {
            get {
                return ResourceManager.GetString("HiddenPatchesDialog_TextPlural", resourceCulture);
            }
        }
        
        internal static string HiddenPatchesDialog_TextSingular {
            get {
                return ResourceManager.GetString("HiddenPatchesDialog_TextSingular", resourceCulture);
            }
        }
        
        internal static string HiddenPatchesDialog_TitleText {
            get {
                return ResourceManager.GetString("HiddenPatchesDialog_TitleText", resourceCulture);
            }
        }
        
        internal static string ImportedCopyMessage {
            get {
                return ResourceManager.GetString("ImportedCopyMessage", resourceCulture);
            }
        }
        
        internal static string ImportedPolicyCopyMessagePartI {
            get {
                return ResourceManager.GetString("ImportedPolicyCopyMessagePartI", resourceCulture);
            }
        }
        
        internal static string ImportedPolicyCopyMessagePartII {
            get {
                return ResourceManager.GetString("ImportedPolicyCopyMessagePartII", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTextAndroidPolicy {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTextAndroidPolicy", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTextiOSPolicy {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTextiOSPolicy", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTextMacPolicy {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTextMacPolicy", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTextPolicy {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTextPolicy", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTextWindowsPolicy {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTextWindowsPolicy", resourceCulture);
            }
        }
        
        internal static string ImportPolicyDialogTitle {
            get {
                return ResourceManager.GetString("ImportPolicyDialogTitle", resourceCulture);
            }
        }
        
        internal static string ImportPolicyTitle {
            get {
                return ResourceManager.GetString("ImportPolicyTitle", resourceCulture);
            }
        }
        
        internal static string INACTIVE {
            get {
                return ResourceManager.GetString("INACTIVE", resourceCulture);
            }
        }
        
        internal static string Incompatible_Software_Explanation {
            get {
                return ResourceManager.GetString("Incompatible_Software_Explanation", resourceCulture);
            }
        }
        
        internal static string Incompatible_Software_Install_Explanation {
            get {
                return ResourceManager.GetString("Incompatible_Software_Install_Explanation", resourceCulture);
            }
        }
        
        internal static string InstallationStartVSSPrompt {
            get {
                return ResourceManager.GetString("InstallationStartVSSPrompt", resourceCulture);
            }
        }

        internal static string InstallerFailed_NoPolicyData {
            get {
                return ResourceManager.GetString("InstallerFailed_NoPolicyData", resourceCulture);
            }
        }

        internal static string InstallerPackageCreateTitle {
            get {
                return ResourceManager.GetString("InstallerPackageCreateTitle", resourceCulture);
            }
        }

        internal static string InstallerPolicySelectPrompt {
            get {
                return ResourceManager.GetString("InstallerPolicySelectPrompt", resourceCulture);
            }
        }

        internal static string iOSAgentSuccessControl_AssignedToPolicyText {
            get {
                return ResourceManager.GetString("iOSAgentSuccessControl_AssignedToPolicyText", resourceCulture);
            }
        }

        internal static string iOSAgentSuccessControl_ExpirationText {
            get {
                return ResourceManager.GetString("iOSAgentSuccessControl_ExpirationText", resourceCulture);
            }
        }

        internal static string iOSAgentSuccessControl_InstallationInstructions1 {
            get {
                return ResourceManager.GetString("iOSAgentSuccessControl_InstallationInstructions1", resourceCulture);
            }
        }

        internal static string iOSAgentSuccessControl_InstallationInstructions2 {
            get {
                return ResourceManager.GetString("iOSAgentSuccessControl_InstallationInstructions2", resourceCulture);
            }
        }

        internal static string iOSAgentSuccessControl_InstallationInstructions3 {
            get {
                return ResourceManager.GetString("iOSAgentSuccessControl_InstallationInstructions3", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_ConfirmationText {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_ConfirmationText", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_ConfirmationTitle {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_ConfirmationTitle", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_DeleteConfirmationText1 {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_DeleteConfirmationText1", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_DeleteConfirmationText2 {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_DeleteConfirmationText2", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_DeleteConfirmationTitle {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_DeleteConfirmationTitle", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_LockDeviceText {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_LockDeviceText", resourceCulture);
            }
        }

        internal static string iOSLostDeviceTab_LockDeviceTitle {
            get {
                return ResourceManager.GetString("iOSLostDeviceTab_LockDeviceTitle", resourceCulture);
            }
        }

        internal static string IT {
            get {
                return ResourceManager.GetString("IT", resourceCulture);
            }
        }
        
        internal static string LocalDiagnotics_Label {
            get {
                return ResourceManager.GetString("LocalDiagnotics_Label", resourceCulture);
            }
        }
        
        internal static string LostDeviceTab_ClearPasscodeFailure {
            get {
                return ResourceManager.GetString("LostDeviceTab_ClearPasscodeFailure", resourceCulture);
            }
        }
        
        internal static string LostDeviceTab_ClearPasscodeSuccess {
            get {
                return ResourceManager.GetString("LostDeviceTab_ClearPasscodeSuccess", resourceCulture);
            }
        }
        
        internal static string LostDeviceTab_ClearPasscodeTitle {
            get {
                return ResourceManager.GetString("LostDeviceTab_ClearPasscodeTitle", resourceCulture);
            }
        }

        internal static string LostDeviceTab_ConfirmationText {
            get {
                return ResourceManager.GetString("LostDeviceTab_ConfirmationText", resourceCulture);
            }
        }

        internal static string LostDeviceTab_ConfirmationTitle {
            get {
                return ResourceManager.GetString("LostDeviceTab_ConfirmationTitle", resourceCulture);
            }
        }

        internal static string LostDeviceTab_DeleteConfirmationText1 {
            get {
                return ResourceManager.GetString("LostDeviceTab_DeleteConfirmationText1", resourceCulture);
            }
        }

        internal static string LostDeviceTab_DeleteConfirmationText2 {
            get {
                return ResourceManager.GetString("LostDeviceTab_DeleteConfirmationText2", resourceCulture);
            }
        }

        internal static string LostDeviceTab_DeleteConfirmationTitle {
            get {
                return ResourceManager.GetString("LostDeviceTab_DeleteConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string LostDeviceTab_HaveLocationControl_BaseURL {
            get {
                return ResourceManager.GetString("LostDeviceTab_HaveLocationControl_BaseURL", resourceCulture);
            }
        }
        
        internal static string LostDeviceTab_SoundAlarmConfirmationText {
            get {
                return ResourceManager.GetString("LostDeviceTab_SoundAlarmConfirmationText", resourceCulture);
            }
        }

        internal static string LostDeviceTabLocationControl_MostRecentLocation {
            get {
                return ResourceManager.GetString("LostDeviceTabLocationControl_MostRecentLocation", resourceCulture);
            }
        }
        
        internal static string ManageByProductControl_TreeList_AllNodeLabel {
            get {
                return ResourceManager.GetString("ManageByProductControl_TreeList_AllNodeLabel", resourceCulture);
            }
        }
        
        internal static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
        
        internal static string Never {
            get {
                return ResourceManager.GetString("Never", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_lblInfoText_Installed {
            get {
                return ResourceManager.GetString("PatchAgentDetails_lblInfoText_Installed", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_lblInfoText_Missing {
            get {
                return ResourceManager.GetString("PatchAgentDetails_lblInfoText_Missing", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_lblInfoText_NotNeeded {
            get {
                return ResourceManager.GetString("PatchAgentDetails_lblInfoText_NotNeeded", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_Text_Installed {
            get {
                return ResourceManager.GetString("PatchAgentDetails_Text_Installed", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_Text_Missing {
            get {
                return ResourceManager.GetString("PatchAgentDetails_Text_Missing", resourceCulture);
            }
        }
        
        internal static string PatchAgentDetails_Text_NotNeeded {
            get {
                return ResourceManager.GetString("PatchAgentDetails_Text_NotNeeded", resourceCulture);
            }
        }
        
        internal static string Patches_Popup_DisapproveAndHide {
            get {
                return ResourceManager.GetString("Patches_Popup_DisapproveAndHide", resourceCulture);
            }
        }
        
        internal static string Patches_Popup_Hide {
            get {
                return ResourceManager.GetString("Patches_Popup_Hide", resourceCulture);
            }
        }
        
        internal static string PatchInstallButtonFeedback {
            get {
                return ResourceManager.GetString("PatchInstallButtonFeedback", resourceCulture);
            }
        }
        
        internal static string PatchManagement_SavePolicyBeforeInstallingPatches_Text {
            get {
                return ResourceManager.GetString("PatchManagement_SavePolicyBeforeInstallingPatches_Text", resourceCulture);
            }
        }
        
        internal static string PatchManagement_SavePolicyBeforeInstallingPatches_Title {
            get {
                return ResourceManager.GetString("PatchManagement_SavePolicyBeforeInstallingPatches_Title", resourceCulture);
            }
        }
        
        internal static string PatchScanButtonFeedback {
            get {
                return ResourceManager.GetString("PatchScanButtonFeedback", resourceCulture);
            }
        }
        
        internal static string PC_APKnownBadPrograms_DisableAVCText {
            get {
                return ResourceManager.GetString("PC_APKnownBadPrograms_DisableAVCText", resourceCulture);
            }
        }
        
        internal static string PC_APKnownBadPrograms_DisableAVCTitle {
            get {
                return ResourceManager.GetString("PC_APKnownBadPrograms_DisableAVCTitle", resourceCulture);
            }
        }
        
        internal static string PC_CartSettings_PageTitle {
            get {
                return ResourceManager.GetString("PC_CartSettings_PageTitle", resourceCulture);
            }
        }
        
        internal static string PC_CartSettingsNodeLabel {
            get {
                return ResourceManager.GetString("PC_CartSettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string PC_DevicePasscode_MaxPasscodeAge_AndroidText {
            get {
                return ResourceManager.GetString("PC_DevicePasscode_MaxPasscodeAge_AndroidText", resourceCulture);
            }
        }
        
        internal static string PC_DevicePasscode_MaxPasscodeAge_iOSText {
            get {
                return ResourceManager.GetString("PC_DevicePasscode_MaxPasscodeAge_iOSText", resourceCulture);
            }
        }
        
        internal static string PC_DevicePasscode_MinNonAlphaNumeric_AndroidText {
            get {
                return ResourceManager.GetString("PC_DevicePasscode_MinNonAlphaNumeric_AndroidText", resourceCulture);
            }
        }
        
        internal static string PC_DevicePasscode_MinNonAlphaNumeric_iOSText {
            get {
                return ResourceManager.GetString("PC_DevicePasscode_MinNonAlphaNumeric_iOSText", resourceCulture);
            }
        }
        
        internal static string PC_Inclusions_ConfirmationText {
            get {
                return ResourceManager.GetString("PC_Inclusions_ConfirmationText", resourceCulture);
            }
        }
        
        internal static string PC_Inclusions_ConfirmationText2 {
            get {
                return ResourceManager.GetString("PC_Inclusions_ConfirmationText2", resourceCulture);
            }
        }
        
        internal static string PC_Inclusions_ConfirmationTitle {
            get {
                return ResourceManager.GetString("PC_Inclusions_ConfirmationTitle", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_InstallationsDisabled {
            get {
                return ResourceManager.GetString("PC_PatchManagement_InstallationsDisabled", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_ManageByLinkText_Patch {
            get {
                return ResourceManager.GetString("PC_PatchManagement_ManageByLinkText_Patch", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_ManageByLinkText_Product {
            get {
                return ResourceManager.GetString("PC_PatchManagement_ManageByLinkText_Product", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_ManageByPatch_ViewHiddenPatch {
            get {
                return ResourceManager.GetString("PC_PatchManagement_ManageByPatch_ViewHiddenPatch", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_ManageByPatch_ViewHiddenPatches {
            get {
                return ResourceManager.GetString("PC_PatchManagement_ManageByPatch_ViewHiddenPatches", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_NextInstallationAt {
            get {
                return ResourceManager.GetString("PC_PatchManagement_NextInstallationAt", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_NextScanAt {
            get {
                return ResourceManager.GetString("PC_PatchManagement_NextScanAt", resourceCulture);
            }
        }
        
        internal static string PC_PatchManagement_ScanningDisabled {
            get {
                return ResourceManager.GetString("PC_PatchManagement_ScanningDisabled", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_Day31InstallationTitle {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_Day31InstallationTitle", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_Day31ScanTitle {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_Day31ScanTitle", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_Day31Text {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_Day31Text", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_WeeklyInstallationText {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_WeeklyInstallationText", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_WeeklyInstallationTitleText {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_WeeklyInstallationTitleText", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_WeeklyScanningText {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_WeeklyScanningText", resourceCulture);
            }
        }
        
        internal static string PC_PatchScheduling_WeeklyScanningTitleText {
            get {
                return ResourceManager.GetString("PC_PatchScheduling_WeeklyScanningTitleText", resourceCulture);
            }
        }
        
        internal static string PC_URLContentFiltering_Uncategorized {
            get {
                return ResourceManager.GetString("PC_URLContentFiltering_Uncategorized", resourceCulture);
            }
        }
        
        internal static string PC_URLContentFiltering_URLCheckDialogTitle {
            get {
                return ResourceManager.GetString("PC_URLContentFiltering_URLCheckDialogTitle", resourceCulture);
            }
        }

        internal static string Policy {
            get {
                return ResourceManager.GetString("Policy", resourceCulture);
            }
        }

        internal static string PolicyCopyFailedMessage {
            get {
                return ResourceManager.GetString("PolicyCopyFailedMessage", resourceCulture);
            }
        }

        internal static string PolicyDeleteFailedMessage {
            get {
                return ResourceManager.GetString("PolicyDeleteFailedMessage", resourceCulture);
            }
        }

        internal static string PolicyExportFailedMesage {
            get {
                return ResourceManager.GetString("PolicyExportFailedMesage", resourceCulture);
            }
        }

        internal static string PolicyImportFailedMessage {
            get {
                return ResourceManager.GetString("PolicyImportFailedMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PolicyProperties24_EN_US {
            get {
                object obj = ResourceManager.GetObject("PolicyProperties24_EN_US", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PolicyPurgeDeferredWorkPrompt {
            get {
                return ResourceManager.GetString("PolicyPurgeDeferredWorkPrompt", resourceCulture);
            }
        }

        internal static string PolicyRenameFailedMessage {
            get {
                return ResourceManager.GetString("PolicyRenameFailedMessage", resourceCulture);
            }
        }

        internal static string PolicyRightClick_Copy {
            get {
                return ResourceManager.GetString("PolicyRightClick_Copy", resourceCulture);
            }
        }

        internal static string PolicyRightClick_Delete {
            get {
                return ResourceManager.GetString("PolicyRightClick_Delete", resourceCulture);
            }
        }

        internal static string PolicyRightClick_ExportPolicy {
            get {
                return ResourceManager.GetString("PolicyRightClick_ExportPolicy", resourceCulture);
            }
        }

        internal static string PolicyRightClick_RenamePolicy {
            get {
                return ResourceManager.GetString("PolicyRightClick_RenamePolicy", resourceCulture);
            }
        }

        internal static string PolicyServer {
            get {
                return ResourceManager.GetString("PolicyServer", resourceCulture);
            }
        }
        
        internal static string PolicySettingsCopyTo_AllPoliciesNodeLabel {
            get {
                return ResourceManager.GetString("PolicySettingsCopyTo_AllPoliciesNodeLabel", resourceCulture);
            }
        }
        
        internal static string PolicySettingsCopyTo_AllSettingsNodeLabel {
            get {
                return ResourceManager.GetString("PolicySettingsCopyTo_AllSettingsNodeLabel", resourceCulture);
            }
        }
        
        internal static string popSiteCollapseGroup {
            get {
                return ResourceManager.GetString("popSiteCollapseGroup", resourceCulture);
            }
        }
        
        internal static string popSiteCollapseSite {
            get {
                return ResourceManager.GetString("popSiteCollapseSite", resourceCulture);
            }
        }
        
        internal static string popSiteExpandGroup {
            get {
                return ResourceManager.GetString("popSiteExpandGroup", resourceCulture);
            }
        }
        
        internal static string popSiteExpandSite {
            get {
                return ResourceManager.GetString("popSiteExpandSite", resourceCulture);
            }
        }
        
        internal static string popSiteHidePolicyTemplates {
            get {
                return ResourceManager.GetString("popSiteHidePolicyTemplates", resourceCulture);
            }
        }
        
        internal static string popSiteShowPolicyTemplates {
            get {
                return ResourceManager.GetString("popSiteShowPolicyTemplates", resourceCulture);
            }
        }
        
        internal static string PrintAlert {
            get {
                return ResourceManager.GetString("PrintAlert", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap processing {
            get {
                object obj = ResourceManager.GetObject("processing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ProductAgentDetailsDialog_OutOfDate_InfoLabelText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_OutOfDate_InfoLabelText", resourceCulture);
            }
        }
        
        internal static string ProductAgentDetailsDialog_OutOfDate_TitleText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_OutOfDate_TitleText", resourceCulture);
            }
        }
        
        internal static string ProductAgentDetailsDialog_ScheduledForInstallation_InfoLabelText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_ScheduledForInstallation_InfoLabelText", resourceCulture);
            }
        }
        
        internal static string ProductAgentDetailsDialog_ScheduledForInstallation_TitleText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_ScheduledForInstallation_TitleText", resourceCulture);
            }
        }
        
        internal static string ProductAgentDetailsDialog_UpToDate_InfoLabelText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_UpToDate_InfoLabelText", resourceCulture);
            }
        }
        
        internal static string ProductAgentDetailsDialog_UpToDate_TitleText {
            get {
                return ResourceManager.GetString("ProductAgentDetailsDialog_UpToDate_TitleText", resourceCulture);
            }
        }
        
        internal static string ProtectedComputers_ContextMenu_AgentUpdates {
            get {
                return ResourceManager.GetString("ProtectedComputers_ContextMenu_AgentUpdates", resourceCulture);
            }
        }
        
        internal static string ProtectedComputers_ContextMenu_HostUpdates {
            get {
                return ResourceManager.GetString("ProtectedComputers_ContextMenu_HostUpdates", resourceCulture);
            }
        }

        internal static string PurgeFailedTitle {
            get {
                return ResourceManager.GetString("PurgeFailedTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Quarantine24_EN_US {
            get {
                object obj = ResourceManager.GetObject("Quarantine24_EN_US", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RefreshNotificationTitle {
            get {
                return ResourceManager.GetString("RefreshNotificationTitle", resourceCulture);
            }
        }
        
        internal static string RegistrationControlBuyNowURI_401 {
            get {
                return ResourceManager.GetString("RegistrationControlBuyNowURI_401", resourceCulture);
            }
        }
        
        internal static string RegistrationControlBuyNowURI_402 {
            get {
                return ResourceManager.GetString("RegistrationControlBuyNowURI_402", resourceCulture);
            }
        }
        
        internal static string RegistrationControlBuyNowURI_443 {
            get {
                return ResourceManager.GetString("RegistrationControlBuyNowURI_443", resourceCulture);
            }
        }
        
        internal static string RegistrationWidget_HyperV_Status_Expired {
            get {
                return ResourceManager.GetString("RegistrationWidget_HyperV_Status_Expired", resourceCulture);
            }
        }
        
        internal static string RegistrationWidget_HyperV_Status_Valid {
            get {
                return ResourceManager.GetString("RegistrationWidget_HyperV_Status_Valid", resourceCulture);
            }
        }
        
        internal static string RejectedComputersDialog_TextPlural {
            get {
                return ResourceManager.GetString("RejectedComputersDialog_TextPlural", resourceCulture);
            }
        }
        
        internal static string RejectedComputersDialog_TextSingular {
            get {
                return ResourceManager.GetString("RejectedComputersDialog_TextSingular", resourceCulture);
            }
        }
        
        internal static string RejectedComputersDialog_TitleText {
            get {
                return ResourceManager.GetString("RejectedComputersDialog_TitleText", resourceCulture);
            }
        }
        
        internal static string RelatedRoamingInstallers_Plural {
            get {
                return ResourceManager.GetString("RelatedRoamingInstallers_Plural", resourceCulture);
            }
        }
        
        internal static string RelatedRoamingInstallers_Singular {
            get {
                return ResourceManager.GetString("RelatedRoamingInstallers_Singular", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ReportViewer24_EN_US {
            get {
                object obj = ResourceManager.GetObject("ReportViewer24_EN_US", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RES__VC_SiteUsers_PageTitle {
            get {
                return ResourceManager.GetString("RES__VC_SiteUsers_PageTitle", resourceCulture);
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
    }
}
