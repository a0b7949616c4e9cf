namespace Enterprise.Arsenal {
    internal partial class StringResources {

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthUsername {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthUsername", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_Domain {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_Domain", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerName", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerPort {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerPort", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_Password {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_Password", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_EmailServerSettingsXmlData_VssAlertsRecipientAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_EmailServerSettingsXmlData_VssAlertsRecipientAddress", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_ExclusionScopes_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ExclusionScopes_Added", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_ExclusionScopes_Machine {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ExclusionScopes_Machine", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_ExclusionScopes_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ExclusionScopes_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowNewAdapterPrompts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowNewAdapterPrompts", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToConfigureFirewall {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToConfigureFirewall", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToDisableFirewall {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToDisableFirewall", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToStopAllFirewallTraffic {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToStopAllFirewallTraffic", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Added", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Removed", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Added", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Removed", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_FirewallEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_FirewallEnabled", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_IsBuiltInTemplate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_IsBuiltInTemplate", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallSettingsXmlData_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallSettingsXmlData_TemplateName", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateDataRow_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateDataRow_Added", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateDataRow_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateDataRow_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateDataRow_TemplateGuid {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateDataRow_TemplateGuid", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateHeader_Guid {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateHeader_Guid", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateHeader_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateHeader_Name", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplatesXmlData_FirewallTemplates {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplatesXmlData_FirewallTemplates", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_FirewallTemplateXmlData_FirewallTemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_FirewallTemplateXmlData_FirewallTemplateName", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_HealthReportSchedule_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_HealthReportSchedule_Enabled", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_HealthReportSchedule_Recipients {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_HealthReportSchedule_Recipients", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_HealthReportSchedule_RunDay {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_HealthReportSchedule_RunDay", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_HealthReportSchedule_RunTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_HealthReportSchedule_RunTime", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSEnableMaxFailedAttempts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSEnableMaxFailedAttempts", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSEnableMaxPasscodeAgeInDays {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSEnableMaxPasscodeAgeInDays", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSEnableMinNonAlphanumericChars {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSEnableMinNonAlphanumericChars", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSEnableMinPasscodeLength {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSEnableMinPasscodeLength", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodeAllowSimple {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodeAllowSimple", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodeforcePIN {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodeforcePIN", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodemaxFailedAttempts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodemaxFailedAttempts", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodemaxGracePeriod {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodemaxGracePeriod", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodemaxInactivity {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodemaxInactivity", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodemaxPINAgeInDays {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodemaxPINAgeInDays", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodeminComplexChars {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodeminComplexChars", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodeminLength {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodeminLength", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSPasscodeRequireAlphanumeric {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSPasscodeRequireAlphanumeric", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiAddedNewWiFiNetwork {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiAddedNewWiFiNetwork", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiAutoJoin {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiAutoJoin", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiEncryptionType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiEncryptionType", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiHiddenNetwork {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiHiddenNetwork", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiPassword {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiPassword", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiProxyPACURL {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiProxyPACURL", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiProxyPassword {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiProxyPassword", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiProxyPort {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiProxyPort", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiProxyServer {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiProxyServer", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiProxyUsername {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiProxyUsername", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiServiceSetIdentifier {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiServiceSetIdentifier", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiWEP {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiWEP", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_IOSWiFiWiFiProxyType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_IOSWiFiWiFiProxyType", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_LoggerConfig_LogLevel {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_LoggerConfig_LogLevel", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_LoggerConfig_LogMaxSizeMB {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_LoggerConfig_LogMaxSizeMB", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_LoggerConfig_LogPath {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_LoggerConfig_LogPath", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MachineListScopes_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MachineListScopes_Added", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MachineListScopes_Machine {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MachineListScopes_Machine", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MachineListScopes_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MachineListScopes_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MonitorsSettingsXmlData_ActionType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MonitorsSettingsXmlData_ActionType", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MonitorsSettingsXmlData_Monitors {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MonitorsSettingsXmlData_Monitors", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_MonitorsSettingsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_MonitorsSettingsXmlData_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Added", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Description", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Name", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_NetworkExceptions {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NetworkExceptions", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_Description {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_Description", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_ID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_ID", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_Name", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundRule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundRule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Added", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Category {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Category", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_DefsRuleID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_DefsRuleID", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Enabled", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Priority {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Priority", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Removed", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Rule {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Rule", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_TemplateName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_TemplateName", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LogPortScans {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LogPortScans", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationsXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationsXmlData_Added", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationsXmlData_EmailAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationsXmlData_EmailAddress", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationsXmlData_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationsXmlData_Removed", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationsXmlData_Severity {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationsXmlData_Severity", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationXmlData_EmailAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationXmlData_EmailAddress", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationXmlData_Notifications {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationXmlData_Notifications", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationXmlData_Severity {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationXmlData_Severity", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_NotificationXmlData_SeverityDesc {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_NotificationXmlData_SeverityDesc", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_Enabled", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionAdded {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionAdded", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionRemoved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionRemoved", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown", resourceCulture
                    );
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_Disabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_Disabled", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_Enabled", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_EnableWindowsUpdate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_EnableWindowsUpdate", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_ManageBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageBy", resourceCulture);
            }
        }

        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByPatch_ChangedVisibility {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByPatch_ChangedVisibility", resourceCulture
                    );
            }
        }
    }
}
