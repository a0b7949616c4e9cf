/*
 * Declares one enum whose members name configuration fields, status entries and add or remove
 * events. The areas covered include licensing, services, policies, scans, firewall, web filtering,
 * patching, mobile devices and device control. Most names are a container prefix, an underscore
 * and a field name. System.ComponentModel is imported for DescriptionAttribute, which every member
 * through HealthReportSchedule_RunTime carries, and so does the final member. Later blocks return
 * to prefixes used earlier, so a prefix does not map to one contiguous numeric range. The
 * Description strings use three key spellings, and a run of members near the end has no
 * Description at all.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// Each member names one setting or status item, and its Description holds the resource key of
	/// its display label rather than the label text. No member sets a value, so each takes its
	/// position in the list, counting from 0. Inserting, removing or reordering a member shifts the
	/// number of every member after it. New members therefore belong at the end. The default value
	/// of this enum is CseLicense_LicenseKey (0), not NoProperty, so an uninitialised field reads
	/// as the first licence item.
	/// </summary>
	public enum PropertyNameEnum
	{
		/// <summary>
		/// The keys here follow the pattern "Enum_PropertyNameEnum_" plus the member name. Further
		/// down, some keys drop the "Enum_" prefix or all prefixes. Any lookup has to use the
		/// Description string exactly as written, not one rebuilt from the member name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_LicenseKey")]
		CseLicense_LicenseKey,

		/// <summary>
		/// With no explicit values, CseLicense_IsBypassKeyActive is 1 and CseLicense_IsBypassKey is
		/// 2. Because one name begins with the other, a test such as
		/// StartsWith("CseLicense_IsBypassKey") matches both members. Name comparisons that must
		/// pick one of them have to compare the whole name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_IsBypassKeyActive")]
		CseLicense_IsBypassKeyActive,

		[Description("Enum_PropertyNameEnum_CseLicense_IsBypassKey")]
		CseLicense_IsBypassKey,

		/// <summary>
		/// CseLicense_LicenseStatus is 3. For example, (int)CseLicense_LicenseStatus yields 3, and
		/// (PropertyNameEnum)3 reads back as this member and prints its name through ToString().
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_LicenseStatus")]
		CseLicense_LicenseStatus,

		/// <summary>
		/// The two seat counts here are 4 and 5. The HyperV seat counts use the same CseLicense_
		/// prefix but sit far down the list next to other late CseLicense_ members. A numeric range
		/// taken over this first block therefore does not cover every seat-related member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_NumberOfLicensedSeats")]
		CseLicense_NumberOfLicensedSeats,

		[Description("Enum_PropertyNameEnum_CseLicense_NumberOfSeatsInUse")]
		CseLicense_NumberOfSeatsInUse,

		/// <summary>
		/// ExpirationDate is 6 and InstallationDate is 7. CseLicense_HyperVHostExpirationDate is a
		/// separate member with its own key near the end, so code that handles expiry dates has to
		/// name both members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_ExpirationDate")]
		CseLicense_ExpirationDate,

		[Description("Enum_PropertyNameEnum_CseLicense_InstallationDate")]
		CseLicense_InstallationDate,

		/// <summary>
		/// The value is 8. VssConfig_SiteProductCode is a different member with a different key.
		/// Splitting either name at the underscore leaves the same field "SiteProductCode", so the
		/// prefix has to be kept to tell the two apart.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_SiteProductCode")]
		CseLicense_SiteProductCode,

		[Description("Enum_PropertyNameEnum_CseLicense_SkmsString")]
		CseLicense_SkmsString,

		/// <summary>
		/// CseLicense_LicenseBrand (10) closes the first CseLicense_ run. The prefix returns much
		/// later for the HyperV seat and date members and for CseLicense_IsAutoRenew.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_LicenseBrand")]
		CseLicense_LicenseBrand,

		/// <summary>
		/// The two ServiceStatus_ members here are 11 and 12. The other ServiceStatus_ members are
		/// scattered through the enum: AutoDeploymentQueuer, DeploymentPusher,
		/// AgentEventProcessing, DeferredWorkAgentPinger, ScheduledReportProcessor, DatabasePurge,
		/// Licensing and ComputerDiscoverer. Gathering all service-status entries therefore needs a
		/// name-prefix test, not a value range.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServiceStatus_SoftwareUpdateReconciler")]
		ServiceStatus_SoftwareUpdateReconciler,

		[Description("Enum_PropertyNameEnum_ServiceStatus_ThreatDefUpdateReconciler")]
		ServiceStatus_ThreatDefUpdateReconciler,

		/// <summary>
		/// The DBConnectionXmlData_ group covers values 13 to 18 and is not repeated later.
		/// Splitting a name at its first underscore gives a container and a field, for example
		/// "DBConnectionXmlData" and "DBTypeID". Names with more underscores, such as
		/// ActiveProtectionSettingsXmlData_EmailAV_UseOutlook, yield three parts when split at
		/// every underscore.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_DBTypeID")]
		DBConnectionXmlData_DBTypeID,

		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_DataSource")]
		DBConnectionXmlData_DataSource,

		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_InitialCatalog")]
		DBConnectionXmlData_InitialCatalog,

		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_IsIntegratedSecurity")]
		DBConnectionXmlData_IsIntegratedSecurity,

		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_UserID")]
		DBConnectionXmlData_UserID,

		/// <summary>
		/// This member is 18. A name search for "Password" finds this member and also
		/// EmailServerSettingsXmlData_Password, DeploymentCredential_Password,
		/// DeploymentSettings_LocalImpersonationPassword, ProxySettingsXmlData_Password and the IOS
		/// WiFi password members. It also hits AgentSettingsXmlData_PasswordProtectState and
		/// AgentRemovalPasswordProtection. It misses ProxyXmlData_ProxyPass, whose name is
		/// shortened.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DBConnectionXmlData_Password")]
		DBConnectionXmlData_Password,

		/// <summary>
		/// ConsoleUserXmlData_UserName is 19. The two PolicyAccessXmlData_ members (20 and 21) come
		/// between it and the other ConsoleUserXmlData_ members, which are 22 to 24. That prefix
		/// therefore occupies 19 and 22–24 rather than one unbroken range.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ConsoleUserXmlData_UserName")]
		ConsoleUserXmlData_UserName,

		/// <summary>
		/// This name ends in "Guid", while PolicyXmlData_PolicyGUID ends in upper-case "GUID".
		/// Enum.Parse is case-sensitive unless told otherwise, so "PolicyXmlData_PolicyGuid" does
		/// not parse to a member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyAccessXmlData_PolicyGuid")]
		PolicyAccessXmlData_PolicyGuid,

		[Description("Enum_PropertyNameEnum_PolicyAccessXmlData_AccessLevelID")]
		PolicyAccessXmlData_AccessLevelID,

		[Description("Enum_PropertyNameEnum_ConsoleUserXmlData_SiteLevelAccessID")]
		ConsoleUserXmlData_SiteLevelAccessID,

		[Description("Enum_PropertyNameEnum_ConsoleUserXmlData_PolicyLevelAccessID")]
		ConsoleUserXmlData_PolicyLevelAccessID,

		[Description("Enum_PropertyNameEnum_ConsoleUserXmlData_Policies")]
		ConsoleUserXmlData_Policies,

		/// <summary>
		/// VssConfig_ConsoleUsers is 25, while the main VssConfig_ block starts at
		/// VssConfig_ServiceFQN, which is 65. Some later members use the prefix VSSConfig_ with
		/// capital letters. An ordinal StartsWith("VssConfig_") therefore misses those, and a value
		/// range over the main block misses this one.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_ConsoleUsers")]
		VssConfig_ConsoleUsers,

		/// <summary>
		/// ProxyXmlData_UseProxy is 26, and the ProxyXmlData_ group runs through
		/// ProxyXmlData_ProxyPort. A separate ProxySettingsXmlData_ group further down covers
		/// similar ground with different field names. Only UseAuth and UseScript appear under both
		/// prefixes with the same spelling, so pairing the groups by field suffix matches just
		/// those two.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProxyXmlData_UseProxy")]
		ProxyXmlData_UseProxy,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_UseScript")]
		ProxyXmlData_UseScript,

		/// <summary>
		/// TestResults and TestPassFail exist only under ProxyXmlData_. The ProxySettingsXmlData_
		/// group has no matching fields.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProxyXmlData_TestResults")]
		ProxyXmlData_TestResults,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_TestPassFail")]
		ProxyXmlData_TestPassFail,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyUser")]
		ProxyXmlData_ProxyUser,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyPass")]
		ProxyXmlData_ProxyPass,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyDomain")]
		ProxyXmlData_ProxyDomain,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyAuthType")]
		ProxyXmlData_ProxyAuthType,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_UseAuth")]
		ProxyXmlData_UseAuth,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyAddress")]
		ProxyXmlData_ProxyAddress,

		[Description("Enum_PropertyNameEnum_ProxyXmlData_ProxyPort")]
		ProxyXmlData_ProxyPort,

		/// <summary>
		/// Seven AutoUpdateSettingsXmlData_ members sit together here. An eighth, LastDBPurgeAt,
		/// appears much later next to ServiceStatus_DatabasePurge. Units are stated only in names
		/// such as QueryWebIntervalInHours; nothing in the enum carries a unit otherwise.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableAgentUpdates")]
		AutoUpdateSettingsXmlData_EnableAgentUpdates,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastUpdateCheckAt")]
		AutoUpdateSettingsXmlData_LastUpdateCheckAt,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_QueryWebIntervalInHours")]
		AutoUpdateSettingsXmlData_QueryWebIntervalInHours,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes")]
		AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformPeriodicUpdates")]
		AutoUpdateSettingsXmlData_PerformPeriodicUpdates,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_PerformScheduledUpdates")]
		AutoUpdateSettingsXmlData_PerformScheduledUpdates,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_EnableThreatUpdates")]
		AutoUpdateSettingsXmlData_EnableThreatUpdates,

		/// <summary>
		/// This member has no container prefix, so splitting its name at '_' gives a single part.
		/// The same holds for AuditableInt32, NoProperty, Reboot, the three Agent… members near the
		/// end and every IOS-prefixed member. Code that expects a container and a field has to
		/// allow for a name with one part.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AuditableDateTime")]
		AuditableDateTime,

		/// <summary>
		/// The eight EmailServerSettingsXmlData_ members form one contiguous run, and the prefix
		/// does not return later. A range check from EmailServerName to VssAlertsRecipientAddress
		/// therefore covers exactly this group.
		/// </summary>
		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerName")]
		EmailServerSettingsXmlData_EmailServerName,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_EmailServerPort")]
		EmailServerSettingsXmlData_EmailServerPort,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthRequired")]
		EmailServerSettingsXmlData_AuthRequired,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_Domain")]
		EmailServerSettingsXmlData_Domain,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthUsername")]
		EmailServerSettingsXmlData_AuthUsername,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_Password")]
		EmailServerSettingsXmlData_Password,

		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_AuthFromAddress")]
		EmailServerSettingsXmlData_AuthFromAddress,

		/// <summary>
		/// Several other members also hold an e-mail address:
		/// APEmailNotificationXmlData_EmailAddress, NotificationXmlData_EmailAddress,
		/// EmailAVNotificationXmlData_EmailAddress and NotificationsXmlData_EmailAddress. Each has
		/// its own key, so their labels can differ.
		/// </summary>
		[Description("Enum_PropertyNameEnum_EmailServerSettingsXmlData_VssAlertsRecipientAddress")]
		EmailServerSettingsXmlData_VssAlertsRecipientAddress,

		/// <summary>
		/// The DeploymentCredential_ group has five fields, from Index to Checked. Note the
		/// spelling "Username" with a lower-case n here and in
		/// EmailServerSettingsXmlData_AuthUsername. ConsoleUserXmlData_UserName and
		/// ProxySettingsXmlData_UserName use an upper-case N. A case-sensitive parse must use the
		/// exact form.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeploymentCredential_Index")]
		DeploymentCredential_Index,

		[Description("Enum_PropertyNameEnum_DeploymentCredential_Username")]
		DeploymentCredential_Username,

		[Description("Enum_PropertyNameEnum_DeploymentCredential_Password")]
		DeploymentCredential_Password,

		[Description("Enum_PropertyNameEnum_DeploymentCredential_Domain")]
		DeploymentCredential_Domain,

		[Description("Enum_PropertyNameEnum_DeploymentCredential_Checked")]
		DeploymentCredential_Checked,

		/// <summary>
		/// DeploymentSettings_ members continue at DeploymentSettings_Credential and
		/// DeploymentSettings_AllowRoamingAgentInstallation further down. Near the end, a separate
		/// DeploymentSettingsXmlData_ prefix repeats EnableScheduledDeployment, DailySchedule and
		/// AllowRoamingAgentInstallation. Only the DeploymentSettings_ versions carry Description
		/// keys.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationPassword")]
		DeploymentSettings_LocalImpersonationPassword,

		[Description("Enum_PropertyNameEnum_DeploymentSettings_EnableScheduledDeployment")]
		DeploymentSettings_EnableScheduledDeployment,

		[Description("Enum_PropertyNameEnum_DeploymentSettings_DailySchedule")]
		DeploymentSettings_DailySchedule,

		[Description("Enum_PropertyNameEnum_DeploymentSettings_LocalImpersonationUser")]
		DeploymentSettings_LocalImpersonationUser,

		/// <summary>
		/// These three LoggerConfig_ fields are separate from AgentSettingsXmlData_LoggingLevel and
		/// AgentSettingsXmlData_LogFileRollOverSizeMB, which have similar names. The megabyte unit
		/// appears only in the name LogMaxSizeMB.
		/// </summary>
		[Description("Enum_PropertyNameEnum_LoggerConfig_LogPath")]
		LoggerConfig_LogPath,

		[Description("Enum_PropertyNameEnum_LoggerConfig_LogLevel")]
		LoggerConfig_LogLevel,

		[Description("Enum_PropertyNameEnum_LoggerConfig_LogMaxSizeMB")]
		LoggerConfig_LogMaxSizeMB,

		/// <summary>
		/// VssConfig_ServiceFQN is 65. The VssConfig_ block then runs without a break to
		/// VssConfig_SpursUrl. More VssConfig_ members appear later, including DalTcpPort, the
		/// …LastReportedAt and …RunAt timestamps, EnableEndpointDiscovery, EnableEndpointInquiry,
		/// PatchManagementDefsUpdatedAt, DownloadVEPAgent and ChunkSizeToPurgeAgents.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_ServiceFQN")]
		VssConfig_ServiceFQN,

		[Description("Enum_PropertyNameEnum_VssConfig_ServiceIpAddress")]
		VssConfig_ServiceIpAddress,

		[Description("Enum_PropertyNameEnum_VssConfig_ServiceHttpPort")]
		VssConfig_ServiceHttpPort,

		[Description("Enum_PropertyNameEnum_VssConfig_SiteName")]
		VssConfig_SiteName,

		[Description("Enum_PropertyNameEnum_VssConfig_DeployPackagePort")]
		VssConfig_DeployPackagePort,

		[Description("Enum_PropertyNameEnum_VssConfig_SvcMem")]
		VssConfig_SvcMem,

		[Description("Enum_PropertyNameEnum_VssConfig_SvcMaxMem")]
		VssConfig_SvcMaxMem,

		/// <summary>
		/// VssConfig_PurgeData, VssConfig_DaysToPurge and VssConfig_PurgeDataForNonExistingAgents
		/// are not adjacent; VssConfig_AgentPort sits between the first two.
		/// PolicyXmlData_DaysToPurge is a separate member with its own key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_PurgeData")]
		VssConfig_PurgeData,

		[Description("Enum_PropertyNameEnum_VssConfig_AgentPort")]
		VssConfig_AgentPort,

		[Description("Enum_PropertyNameEnum_VssConfig_DaysToPurge")]
		VssConfig_DaysToPurge,

		[Description("Enum_PropertyNameEnum_VssConfig_PurgeDataForNonExistingAgents")]
		VssConfig_PurgeDataForNonExistingAgents,

		/// <summary>
		/// URL-valued members are spelled in two ways. VssConfig_CarlUrl, VssConfig_SpursUrl and
		/// AgentSettingsXmlData_SpursUrl use "Url", while AdvertisementFilterXmlData_URL,
		/// SiteExceptionXmlData_URL and the IOS proxy member use "URL". A name search has to try
		/// both forms.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_CarlUrl")]
		VssConfig_CarlUrl,

		[Description("Enum_PropertyNameEnum_VssConfig_Vendor")]
		VssConfig_Vendor,

		[Description("Enum_PropertyNameEnum_VssConfig_Stage")]
		VssConfig_Stage,

		[Description("Enum_PropertyNameEnum_VssConfig_HelloMode")]
		VssConfig_HelloMode,

		[Description("Enum_PropertyNameEnum_VssConfig_DisableAllValidate")]
		VssConfig_DisableAllValidate,

		/// <summary>
		/// Time units appear only in the names: DeployTimeoutInSeconds and ServiceTimeoutInSeconds
		/// here, and ComputerDiscoveryTimeoutInMinutes and ComputerInquirerTimeoutInMinutes below.
		/// Anything that displays or converts these values has to take the unit from the name or
		/// from elsewhere.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_DeployTimeoutInSeconds")]
		VssConfig_DeployTimeoutInSeconds,

		[Description("Enum_PropertyNameEnum_VssConfig_ListenOnAPIPA")]
		VssConfig_ListenOnAPIPA,

		[Description("Enum_PropertyNameEnum_VssConfig_UseSimpleHttpChannel")]
		VssConfig_UseSimpleHttpChannel,

		[Description("Enum_PropertyNameEnum_VssConfig_DeferredWorkQueuePinger")]
		VssConfig_DeferredWorkQueuePinger,

		[Description("Enum_PropertyNameEnum_VssConfig_ServiceTimeoutInSeconds")]
		VssConfig_ServiceTimeoutInSeconds,

		[Description("Enum_PropertyNameEnum_VssConfig_NewVolatileDataRepository")]
		VssConfig_NewVolatileDataRepository,

		[Description("Enum_PropertyNameEnum_VssConfig_DownloadVPEAgent")]
		VssConfig_DownloadVPEAgent,

		/// <summary>
		/// VssConfig_ActiveLanguages and VssConfig_InstalledLanguage are separate from
		/// AgentSettingsXmlData_LanguageCode, which sits in the agent settings block.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_ActiveLanguages")]
		VssConfig_ActiveLanguages,

		[Description("Enum_PropertyNameEnum_VssConfig_InstalledLanguage")]
		VssConfig_InstalledLanguage,

		[Description("Enum_PropertyNameEnum_VssConfig_LastLookupVersionApplied")]
		VssConfig_LastLookupVersionApplied,

		[Description("Enum_PropertyNameEnum_VssConfig_ComputerDiscoveryTimeoutInMinutes")]
		VssConfig_ComputerDiscoveryTimeoutInMinutes,

		[Description("Enum_PropertyNameEnum_VssConfig_ComputerInquirerTimeoutInMinutes")]
		VssConfig_ComputerInquirerTimeoutInMinutes,

		[Description("Enum_PropertyNameEnum_VssConfig_SiteProductCode")]
		VssConfig_SiteProductCode,

		[Description("Enum_PropertyNameEnum_VssConfig_SpursUrl")]
		VssConfig_SpursUrl,

		/// <summary>
		/// Note "AllowUsersToConfigure" and "AllowUsersToDeactivate" with Users, but
		/// "AllowUserToConfigureEmailScanning" with User. Names have to be matched letter for
		/// letter. WebFilterSettingsXmlData_AllowUsersToConfigure, near the end, uses the same
		/// field name under another prefix.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToConfigure")]
		ActiveProtectionSettingsXmlData_AllowUsersToConfigure,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUsersToDeactivate")]
		ActiveProtectionSettingsXmlData_AllowUsersToDeactivate,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AllowUserToConfigureEmailScanning")]
		ActiveProtectionSettingsXmlData_AllowUserToConfigureEmailScanning,

		/// <summary>
		/// The EmailAV_ members of this prefix are split into two runs. The first two come here,
		/// four non-EmailAV fields follow (Enabled through OnAccessMonitorAllFiles), and the
		/// remaining EmailAV_ members resume at ActiveProtectionSettingsXmlData_EmailAV_Enabled.
		/// Splitting these names at every underscore yields three parts.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlook")]
		ActiveProtectionSettingsXmlData_EmailAV_UseOutlook,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOutlookExpress")]
		ActiveProtectionSettingsXmlData_EmailAV_UseOutlookExpress,

		/// <summary>
		/// This general Enabled flag is separate from
		/// ActiveProtectionSettingsXmlData_EmailAV_Enabled and from
		/// ActiveProtectionSettingsXmlData_AVCEnabled, which is added near the end of the enum.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_Enabled")]
		ActiveProtectionSettingsXmlData_Enabled,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk")]
		ActiveProtectionSettingsXmlData_NotifyUserOnBlockOrQuarantineOfKnownRisk,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile")]
		ActiveProtectionSettingsXmlData_PromptForActionOnSuspiciousFile,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessScanning")]
		ActiveProtectionSettingsXmlData_OnAccessScanning,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_OnAccessMonitorAllFiles")]
		ActiveProtectionSettingsXmlData_OnAccessMonitorAllFiles,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_Enabled")]
		ActiveProtectionSettingsXmlData_EmailAV_Enabled,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_AllowUserToManage")]
		ActiveProtectionSettingsXmlData_EmailAV_AllowUserToManage,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationInbound")]
		ActiveProtectionSettingsXmlData_EmailAV_NotationInbound,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_NotationOutbound")]
		ActiveProtectionSettingsXmlData_EmailAV_NotationOutbound,

		/// <summary>
		/// The inbound and outbound port fields carry their protocol in the name. Their values are
		/// ordinary positions in the enum and have nothing to do with port numbers.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_InboundPOP3Port")]
		ActiveProtectionSettingsXmlData_EmailAV_InboundPOP3Port,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_OutboundSMTPPort")]
		ActiveProtectionSettingsXmlData_EmailAV_OutboundSMTPPort,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_UseOtherEmailClient")]
		ActiveProtectionSettingsXmlData_EmailAV_UseOtherEmailClient,

		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_EmailAV_EnableAntiPhishing")]
		ActiveProtectionSettingsXmlData_EmailAV_EnableAntiPhishing,

		/// <summary>
		/// The OnAccessExtensionsItemXmlData_ group is Enabled and ExtensionAdded here, plus
		/// ExtensionRemoved among the collection members further down. Near the end, a differently
		/// spelled OnAccessExtensionsXmlData_ prefix, without "Item", has six members with no
		/// Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_Enabled")]
		OnAccessExtensionsItemXmlData_Enabled,

		[Description("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionAdded")]
		OnAccessExtensionsItemXmlData_ExtensionAdded,

		/// <summary>
		/// The APEmailNotificationXmlData_ fields appear here. NotificationAdded and
		/// NotificationRemoved for the same prefix come much later and are separated from each
		/// other.
		/// </summary>
		[Description("Enum_PropertyNameEnum_APEmailNotificationXmlData_EmailAddress")]
		APEmailNotificationXmlData_EmailAddress,

		[Description("Enum_PropertyNameEnum_APEmailNotificationXmlData_SendAllow")]
		APEmailNotificationXmlData_SendAllow,

		[Description("Enum_PropertyNameEnum_APEmailNotificationXmlData_SendBlock")]
		APEmailNotificationXmlData_SendBlock,

		/// <summary>
		/// AgentSettingsXmlData_AgentType is 118. The agent settings run continues without a break
		/// to AgentSettingsXmlData_AllowUsersToRightClickScan at 170. Five more
		/// AgentSettingsXmlData_ members appear after the PolicyAssignmentConfig_ group, and one
		/// more sits inside the device control run.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AgentType")]
		AgentSettingsXmlData_AgentType,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_UseBetaAgentsWhenAvailable")]
		AgentSettingsXmlData_UseBetaAgentsWhenAvailable,

		/// <summary>
		/// The agent log fields here are AgentSettingsXmlData_LoggingLevel, LogFileCount and
		/// LogFileRollOverSizeMB. They are separate from the LoggerConfig_ group above.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_LoggingLevel")]
		AgentSettingsXmlData_LoggingLevel,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileCount")]
		AgentSettingsXmlData_LogFileCount,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_LogFileRollOverSizeMB")]
		AgentSettingsXmlData_LogFileRollOverSizeMB,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_SystemEventReportingLevel")]
		AgentSettingsXmlData_SystemEventReportingLevel,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_EnableNTEventLogging")]
		AgentSettingsXmlData_EnableNTEventLogging,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowManualScan")]
		AgentSettingsXmlData_AllowManualScan,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_RemoveHyperVSnapshotAfterScan")]
		AgentSettingsXmlData_RemoveHyperVSnapshotAfterScan,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ShowIcon")]
		AgentSettingsXmlData_ShowIcon,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateDatabase")]
		AgentSettingsXmlData_UpdateDatabase,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_UpdateSoftware")]
		AgentSettingsXmlData_UpdateSoftware,

		/// <summary>
		/// These five interval members carry no unit in their names. Other agent members do, such
		/// as AgentSettingsXmlData_MissedScanDelayIntervalMinutes and
		/// AgentSettingsXmlData_SoapTimeoutInSeconds. AgentSettingsXmlData_RoamingHelloInterval,
		/// added later, is a separate member from HelloInterval.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_HelloInterval")]
		AgentSettingsXmlData_HelloInterval,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_SoftwarePollInterval")]
		AgentSettingsXmlData_SoftwarePollInterval,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ThreatPollInterval")]
		AgentSettingsXmlData_ThreatPollInterval,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AuthRetryInterval")]
		AgentSettingsXmlData_AuthRetryInterval,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ContactRetryInterval")]
		AgentSettingsXmlData_ContactRetryInterval,

		/// <summary>
		/// The five reboot-related agent fields run from here to AutoRebootInSeconds. The
		/// standalone Reboot member near the end and PolicyDeploymentSettings_CARTRebootMessage are
		/// separate members. Reboot has no Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_HardToCleanMalwarePromptForReboot")]
		AgentSettingsXmlData_HardToCleanMalwarePromptForReboot,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_PromptForReboot")]
		AgentSettingsXmlData_PromptForReboot,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_RebootMessage")]
		AgentSettingsXmlData_RebootMessage,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootIfNoUserReply")]
		AgentSettingsXmlData_AutoRebootIfNoUserReply,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoRebootInSeconds")]
		AgentSettingsXmlData_AutoRebootInSeconds,

		/// <summary>
		/// Each purge flag is immediately followed by its day count. QuarantinePurgeEnabled is 140
		/// and QuarantinePurgeDays is 141; ScanHistoryPurgeEnabled is 142 and ScanHistoryPurgeDays
		/// is 143. Code that steps from a flag to its count with +1 relies on this adjacency.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeEnabled")]
		AgentSettingsXmlData_QuarantinePurgeEnabled,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantinePurgeDays")]
		AgentSettingsXmlData_QuarantinePurgeDays,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeEnabled")]
		AgentSettingsXmlData_ScanHistoryPurgeEnabled,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanHistoryPurgeDays")]
		AgentSettingsXmlData_ScanHistoryPurgeDays,

		/// <summary>
		/// This member is 145 and is unrelated to CseLicense_LicenseKey, which is 0. The two have
		/// different keys.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_LicenseKeyEncrypted")]
		AgentSettingsXmlData_LicenseKeyEncrypted,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowAbortRunningScan")]
		AgentSettingsXmlData_AllowAbortRunningScan,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_HideARP")]
		AgentSettingsXmlData_HideARP,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ChunkDelayInterval")]
		AgentSettingsXmlData_ChunkDelayInterval,

		/// <summary>
		/// AgentSettingsXmlData_UseSpursOnFail and AgentSettingsXmlData_SpursUrl are adjacent here.
		/// VssConfig_SpursUrl is a separate member with its own key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_UseSpursOnFail")]
		AgentSettingsXmlData_UseSpursOnFail,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_SpursUrl")]
		AgentSettingsXmlData_SpursUrl,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_QuarantineUIPermissions")]
		AgentSettingsXmlData_QuarantineUIPermissions,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_RandomizeWindow")]
		AgentSettingsXmlData_RandomizeWindow,

		/// <summary>
		/// The four AllowUserToManage… and AllowUserToDisposition… members use the singular "User".
		/// AgentSettingsXmlData_AllowUsersToRightClickScan below uses the plural "Users".
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageQuarantine")]
		AgentSettingsXmlData_AllowUserToManageQuarantine,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanHistory")]
		AgentSettingsXmlData_AllowUserToManageScanHistory,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManageScanSchedules")]
		AgentSettingsXmlData_AllowUserToManageScanSchedules,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToDispositionUserManagedScans")]
		AgentSettingsXmlData_AllowUserToDispositionUserManagedScans,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan")]
		AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToManuallyAddKnownTraces")]
		AgentSettingsXmlData_AllowUserToManuallyAddKnownTraces,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_IntegrateAgentWithWSC")]
		AgentSettingsXmlData_IntegrateAgentWithWSC,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_DisableWindowsDefender")]
		AgentSettingsXmlData_DisableWindowsDefender,

		/// <summary>
		/// MissedScanOptionAtStartup and MissedScanDelayIntervalMinutes are adjacent (148 and 149).
		/// Only the second states a unit in its name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanOptionAtStartup")]
		AgentSettingsXmlData_MissedScanOptionAtStartup,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_MissedScanDelayIntervalMinutes")]
		AgentSettingsXmlData_MissedScanDelayIntervalMinutes,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ExcludeLowRiskThreats")]
		AgentSettingsXmlData_ExcludeLowRiskThreats,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_PowerSaveModeOn")]
		AgentSettingsXmlData_PowerSaveModeOn,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_WakeFromSleepForScheduledScans")]
		AgentSettingsXmlData_WakeFromSleepForScheduledScans,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_SoapTimeoutInSeconds")]
		AgentSettingsXmlData_SoapTimeoutInSeconds,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ShowBalloons")]
		AgentSettingsXmlData_ShowBalloons,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_LanguageCode")]
		AgentSettingsXmlData_LanguageCode,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_ScanUSBDrivesUponInsertion")]
		AgentSettingsXmlData_ScanUSBDrivesUponInsertion,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_InterruptActiveScanForUSBScan")]
		AgentSettingsXmlData_InterruptActiveScanForUSBScan,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUsersToRightClickScan")]
		AgentSettingsXmlData_AllowUsersToRightClickScan,

		/// <summary>
		/// ScanXmlData_Type is 171. This ScanXmlData_ run has 21 members and ends at
		/// ScanThreadPriority (191). ScanXmlData_UseRapidScan is added far below.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScanXmlData_Type")]
		ScanXmlData_Type,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableScan")]
		ScanXmlData_EnableScan,

		/// <summary>
		/// The day flags run from Sunday to Saturday, from ScanXmlData_EnableSun (173) to
		/// ScanXmlData_EnableSat (179). For example, ScanXmlData_EnableSun + 1 equals
		/// ScanXmlData_EnableMon. The Deep, Quick, Custom and patch schedule groups use other day
		/// orders, so this offset does not carry over to them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableSun")]
		ScanXmlData_EnableSun,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableMon")]
		ScanXmlData_EnableMon,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableTue")]
		ScanXmlData_EnableTue,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableWed")]
		ScanXmlData_EnableWed,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableThu")]
		ScanXmlData_EnableThu,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableFri")]
		ScanXmlData_EnableFri,

		[Description("Enum_PropertyNameEnum_ScanXmlData_EnableSat")]
		ScanXmlData_EnableSat,

		/// <summary>
		/// Here StartTime comes before StopTime. The DeepScanSchedule_, QuickScanSchedule_ and
		/// CustomScanSchedule_ groups list StopTime first, so an offset between the two times
		/// differs from group to group.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScanXmlData_RepeatHours")]
		ScanXmlData_RepeatHours,

		[Description("Enum_PropertyNameEnum_ScanXmlData_StartTime")]
		ScanXmlData_StartTime,

		[Description("Enum_PropertyNameEnum_ScanXmlData_StopTime")]
		ScanXmlData_StopTime,

		[Description("Enum_PropertyNameEnum_ScanXmlData_RandomizeWindow")]
		ScanXmlData_RandomizeWindow,

		/// <summary>
		/// These scan option fields (Cookies, Rootkits, CommonSpywareFileTypesOnly, Processes,
		/// Archives, Registry) reappear under the Deep, Quick and Custom schedule prefixes, each
		/// time in a different order.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanCookies")]
		ScanXmlData_ScanCookies,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanRootkits")]
		ScanXmlData_ScanRootkits,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanCommonSpywareFileTypesOnly")]
		ScanXmlData_ScanCommonSpywareFileTypesOnly,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanProcesses")]
		ScanXmlData_ScanProcesses,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanArchives")]
		ScanXmlData_ScanArchives,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanRegistry")]
		ScanXmlData_ScanRegistry,

		[Description("Enum_PropertyNameEnum_ScanXmlData_FilesToScan")]
		ScanXmlData_FilesToScan,

		[Description("Enum_PropertyNameEnum_ScanXmlData_ScanThreadPriority")]
		ScanXmlData_ScanThreadPriority,

		/// <summary>
		/// The singular ThreatActionXmlData_ group is ThreatDescription, IsThreatType and Action
		/// here, plus ThreatActions among the collection members. A plural ThreatActionsXmlData_
		/// prefix adds Added, Removed and Action later. ThreatActionXmlData_Action and
		/// ThreatActionsXmlData_Action differ only by that "s".
		/// </summary>
		[Description("Enum_PropertyNameEnum_ThreatActionXmlData_ThreatDescription")]
		ThreatActionXmlData_ThreatDescription,

		[Description("Enum_PropertyNameEnum_ThreatActionXmlData_IsThreatType")]
		ThreatActionXmlData_IsThreatType,

		[Description("Enum_PropertyNameEnum_ThreatActionXmlData_Action")]
		ThreatActionXmlData_Action,

		/// <summary>
		/// The singular NotificationXmlData_ group has EmailAddress, Severity and SeverityDesc,
		/// plus Notifications further down. The plural NotificationsXmlData_ group below has Added,
		/// EmailAddress, Severity and Removed, but no SeverityDesc.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NotificationXmlData_EmailAddress")]
		NotificationXmlData_EmailAddress,

		[Description("Enum_PropertyNameEnum_NotificationXmlData_Severity")]
		NotificationXmlData_Severity,

		[Description("Enum_PropertyNameEnum_NotificationXmlData_SeverityDesc")]
		NotificationXmlData_SeverityDesc,

		/// <summary>
		/// CustomKnownItemSettingsXmlData_Type, _Description and _Data are 198 to 200. The field
		/// called Description is a member name like any other and has no connection to the
		/// DescriptionAttribute placed on each member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Type")]
		CustomKnownItemSettingsXmlData_Type,

		[Description("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Description")]
		CustomKnownItemSettingsXmlData_Description,

		[Description("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Data")]
		CustomKnownItemSettingsXmlData_Data,

		/// <summary>
		/// The key suffix (ThreatId) differs from the member name (Removed). Code that builds keys
		/// from member names would not find this label.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AllowedThreatXmlData_ThreatId")]
		AllowedThreatsXmlData_Removed,

		/// <summary>
		/// This member is 202. Its companions EmailAVNotificationXmlData_NotificationAdded and
		/// EmailAVNotificationXmlData_NotificationRemoved sit far apart from it, one in the
		/// collection run below and one much later.
		/// </summary>
		[Description("Enum_PropertyNameEnum_EmailAVNotificationXmlData_EmailAddress")]
		EmailAVNotificationXmlData_EmailAddress,

		/// <summary>
		/// DeploymentSettings_Credential is 203, far from the DeploymentSettings_ members above.
		/// The DeploymentCredential_ group describes individual credential fields under another
		/// prefix.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeploymentSettings_Credential")]
		DeploymentSettings_Credential,

		/// <summary>
		/// ScheduleXmlData_ScanSchedules is 204 and is the only member with the ScheduleXmlData_
		/// prefix.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScheduleXmlData_ScanSchedules")]
		ScheduleXmlData_ScanSchedules,

		/// <summary>
		/// The key ends in AllowedThreats while the member is named Added, so the label comes from
		/// the collection-level key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AllowedThreatXmlData_AllowedThreats")]
		AllowedThreatsXmlData_Added,

		/// <summary>
		/// From here through NotificationXmlData_Notifications, most members name a whole
		/// collection or an add or remove event rather than a scalar field. Their prefixes are
		/// mixed, so this stretch is not one container's group.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ThreatActionXmlData_ThreatActions")]
		ThreatActionXmlData_ThreatActions,

		/// <summary>
		/// ServersXmlData_Servers names the collection. The individual ServersXmlData_ fields
		/// (service names and ports) follow much later, and PreferInternetForUpdates comes near the
		/// end.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServersXmlData_Servers")]
		ServersXmlData_Servers,

		[Description("Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationAdded")]
		EmailAVNotificationXmlData_NotificationAdded,

		[Description("Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationAdded")]
		APEmailNotificationXmlData_NotificationAdded,

		/// <summary>
		/// This member pairs with OnAccessExtensionsItemXmlData_ExtensionAdded far above. Added and
		/// removed events for one list are not adjacent.
		/// </summary>
		[Description("Enum_PropertyNameEnum_OnAccessExtensionsItemXmlData_ExtensionRemoved")]
		OnAccessExtensionsItemXmlData_ExtensionRemoved,

		[Description("Enum_PropertyNameEnum_CustomKnownItemSettingsXmlData_Items")]
		CustomKnownItemSettingsXmlData_Items,

		/// <summary>
		/// The key names the Monitors collection, while the member records an addition.
		/// </summary>
		[Description("Enum_PropertyNameEnum_MonitorsSettingsXmlData_Monitors")]
		MonitorsSettingsXmlData_Added,

		[Description("Enum_PropertyNameEnum_NotificationXmlData_Notifications")]
		NotificationXmlData_Notifications,

		/// <summary>
		/// PolicyXmlData_ members are spread across the enum. The group includes these four,
		/// AllowedThreatsData, PolicyGUID, DaysToPurge and ProductCode, then SiteGUID, Added and
		/// Name, and finally Deleted. Note that Deleted is used here where other groups say
		/// Removed.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyXmlData_PolicyVersion")]
		PolicyXmlData_PolicyVersion,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_UpdatedBy")]
		PolicyXmlData_UpdatedBy,

		/// <summary>
		/// PolicyXmlData_FirewallSettings names the firewall section inside a policy. The separate
		/// FirewallSettingsXmlData_ prefix lists that section's fields.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyXmlData_FirewallSettings")]
		PolicyXmlData_FirewallSettings,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_RegistrationCode")]
		PolicyXmlData_RegistrationCode,

		/// <summary>
		/// ProxySettingsXmlData_ fields run from Enabled to Domain and use short names (Address,
		/// Port, UserName), unlike the Proxy-prefixed fields of ProxyXmlData_ above.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_Enabled")]
		ProxySettingsXmlData_Enabled,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_UseAuth")]
		ProxySettingsXmlData_UseAuth,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_AuthType")]
		ProxySettingsXmlData_AuthType,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_Address")]
		ProxySettingsXmlData_Address,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_Port")]
		ProxySettingsXmlData_Port,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_UseScript")]
		ProxySettingsXmlData_UseScript,

		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_UserName")]
		ProxySettingsXmlData_UserName,

		/// <summary>
		/// The key carries a PasswordClearText suffix that the member name lacks.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_PasswordClearText")]
		ProxySettingsXmlData_Password,

		/// <summary>
		/// ProxySettingsXmlData_Domain closes this group. ProxyXmlData_ProxyDomain is a separate
		/// member with its own key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProxySettingsXmlData_Domain")]
		ProxySettingsXmlData_Domain,

		/// <summary>
		/// This key contains "AllowedThreatsData". The two AllowedThreatsXmlData_ members above use
		/// keys spelled with a singular "AllowedThreatXmlData". A key search for
		/// "AllowedThreatsXmlData" therefore finds neither of them, while a name search does.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyXmlData_AllowedThreatsData")]
		PolicyXmlData_AllowedThreatsData,

		/// <summary>
		/// The PolicyDeploymentSettings_ group has seven members here, from UseCART to Resolve.
		/// PolicyDeploymentSettings_CARTRebootMessage is added at the end of the enum without a
		/// Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_UseCART")]
		PolicyDeploymentSettings_UseCART,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_DoCARTReboot")]
		PolicyDeploymentSettings_DoCARTReboot,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_CARTRebootDelay")]
		PolicyDeploymentSettings_CARTRebootDelay,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_Enabled")]
		PolicyDeploymentSettings_Enabled,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_Redeploy")]
		PolicyDeploymentSettings_Redeploy,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_PingableMachinesOnly")]
		PolicyDeploymentSettings_PingableMachinesOnly,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSettings_Resolve")]
		PolicyDeploymentSettings_Resolve,

		/// <summary>
		/// These SiteServiceSettingsXmlData_ members give units in minutes and seconds in their
		/// names. RemoveInactiveAgents and RemoveInactiveAgentsInDays follow much later. The
		/// RemoveShutdownedAgents pair near the end has keys without the "Enum_" prefix.
		/// </summary>
		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_ArchiveAgentEventFiles")]
		SiteServiceSettingsXmlData_ArchiveAgentEventFiles,

		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_NotifyAgentsOfPendingWork")]
		SiteServiceSettingsXmlData_NotifyAgentsOfPendingWork,

		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_AgentInactivityTimeoutInMinutes")]
		SiteServiceSettingsXmlData_AgentInactivityTimeoutInMinutes,

		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_DeploymentTimeoutInSeconds")]
		SiteServiceSettingsXmlData_DeploymentTimeoutInSeconds,

		/// <summary>
		/// These three ServiceStatus_ members (AutoDeploymentQueuer, DeploymentPusher,
		/// AgentEventProcessing) are adjacent. Other ServiceStatus_ members appear in other places.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServiceStatus_AutoDeploymentQueuer")]
		ServiceStatus_AutoDeploymentQueuer,

		[Description("Enum_PropertyNameEnum_ServiceStatus_DeploymentPusher")]
		ServiceStatus_DeploymentPusher,

		[Description("Enum_PropertyNameEnum_ServiceStatus_AgentEventProcessing")]
		ServiceStatus_AgentEventProcessing,

		/// <summary>
		/// PolicyXmlData_PolicyGUID and PolicyXmlData_SiteGUID use upper-case "GUID".
		/// PolicyAccessXmlData_PolicyGuid, FirewallTemplateHeader_Guid and
		/// FirewallTemplateDataRow_TemplateGuid use "Guid".
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyXmlData_PolicyGUID")]
		PolicyXmlData_PolicyGUID,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_DaysToPurge")]
		PolicyXmlData_DaysToPurge,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_ProductCode")]
		PolicyXmlData_ProductCode,

		/// <summary>
		/// FirewallSettingsXmlData_ has six fields here. IsBuiltInTemplate appears a little further
		/// down, and four three-part AssignedPolicies_ and AssignedTemplates_ members come later
		/// still.
		/// </summary>
		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_FirewallEnabled")]
		FirewallSettingsXmlData_FirewallEnabled,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_TemplateName")]
		FirewallSettingsXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToDisableFirewall")]
		FirewallSettingsXmlData_AllowUsersToDisableFirewall,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToStopAllFirewallTraffic")]
		FirewallSettingsXmlData_AllowUsersToStopAllFirewallTraffic,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowUsersToConfigureFirewall")]
		FirewallSettingsXmlData_AllowUsersToConfigureFirewall,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AllowNewAdapterPrompts")]
		FirewallSettingsXmlData_AllowNewAdapterPrompts,

		/// <summary>
		/// The singular AdvancedExceptionXmlData_ group has Action, Description, Direction, Name,
		/// TemplateName and the shortened-key ApplicationFilePath member. The plural
		/// AdvancedExceptionsXmlData_ group below also has LocalPorts, RemotePorts and Protocols,
		/// which this group lacks.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Action")]
		AdvancedExceptionXmlData_Action,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description")]
		AdvancedExceptionXmlData_Description,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Direction")]
		AdvancedExceptionXmlData_Direction,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Name")]
		AdvancedExceptionXmlData_Name,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_TemplateName")]
		AdvancedExceptionXmlData_TemplateName,

		/// <summary>
		/// The key is shortened to "ApplicationF" while the member spells out ApplicationFilePath,
		/// so the key cannot be derived from the name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvancedExceptionXmlData_Description_ApplicationF")]
		AdvancedExceptionXmlData_Description_ApplicationFilePath,

		/// <summary>
		/// AuditableInt32, like AuditableDateTime, has no container prefix. It sits between two
		/// firewall groups, apart from AuditableDateTime, so neither position says anything about
		/// its meaning.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AuditableInt32")]
		AuditableInt32,

		/// <summary>
		/// AdvancedFirewallSettingsXmlData_ has three flags. It is a separate prefix from
		/// FirewallSettingsXmlData_ and BasicFirewallSettingsXmlData_.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_BootTimeProtectionEnabled")]
		AdvancedFirewallSettingsXmlData_BootTimeProtectionEnabled,

		[Description("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_HIPSEnabled")]
		AdvancedFirewallSettingsXmlData_HIPSEnabled,

		[Description("Enum_PropertyNameEnum_AdvancedFirewallSettingsXmlData_NetworkTrafficProtectionEnabled")]
		AdvancedFirewallSettingsXmlData_NetworkTrafficProtectionEnabled,

		/// <summary>
		/// The singular AdvertisementFilterXmlData_ fields AdRuleEnabled, URL and UseRegex reappear
		/// under the plural AdvertisementFiltersXmlData_ prefix. The plural group adds Added and
		/// Removed.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvertisementFilterXmlData_AdRuleEnabled")]
		AdvertisementFilterXmlData_AdRuleEnabled,

		[Description("Enum_PropertyNameEnum_AdvertisementFilterXmlData_URL")]
		AdvertisementFilterXmlData_URL,

		[Description("Enum_PropertyNameEnum_AdvertisementFilterXmlData_UseRegex")]
		AdvertisementFilterXmlData_UseRegex,

		/// <summary>
		/// The AllowedInjectorXmlData_ prefix is singular, both for these three fields and for the
		/// collection member AllowedInjectorXmlData_AllowedInjectors. The add, remove and field
		/// members further down use the plural AllowedInjectorsXmlData_.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AllowedInjectorXmlData_TemplateName")]
		AllowedInjectorXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorName")]
		AllowedInjectorXmlData_InjectorName,

		[Description("Enum_PropertyNameEnum_AllowedInjectorXmlData_InjectorFilePath")]
		AllowedInjectorXmlData_InjectorFilePath,

		/// <summary>
		/// The singular ApplicationExceptionXmlData_ group has ten contiguous fields, from
		/// IsRuleFromDefs to NotTrustedOutboundAction. The plural ApplicationExceptionsXmlData_
		/// group repeats them, but its TrustedOutboundAction is placed apart from the rest.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsRuleFromDefs")]
		ApplicationExceptionXmlData_IsRuleFromDefs,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_IsDefaultRule")]
		ApplicationExceptionXmlData_IsDefaultRule,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TemplateName")]
		ApplicationExceptionXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_Description")]
		ApplicationExceptionXmlData_Description,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationName")]
		ApplicationExceptionXmlData_ApplicationName,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_ApplicationPath")]
		ApplicationExceptionXmlData_ApplicationPath,

		/// <summary>
		/// Here the four action fields run TrustedInbound, TrustedOutbound, NotTrustedInbound,
		/// NotTrustedOutbound. NetworkExceptionXmlData_ lists NotTrusted first and puts a Rule
		/// member after each Action, so offsets between the two groups do not match.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedInboundAction")]
		ApplicationExceptionXmlData_TrustedInboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_TrustedOutboundAction")]
		ApplicationExceptionXmlData_TrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedInboundAction")]
		ApplicationExceptionXmlData_NotTrustedInboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionXmlData_NotTrustedOutboundAction")]
		ApplicationExceptionXmlData_NotTrustedOutboundAction,

		/// <summary>
		/// BasicFirewallSettingsXmlData_ has two members here. StealthModeEnabled appears near the
		/// end with an "Enum_" key, and five Log… members follow it with "PropertyNameEnum_" keys.
		/// </summary>
		[Description("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_BasicFirewallEnabled")]
		BasicFirewallSettingsXmlData_BasicFirewallEnabled,

		[Description("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_LogPacketsGoingToUnopenedPorts")]
		BasicFirewallSettingsXmlData_LogPacketsGoingToUnopenedPorts,

		/// <summary>
		/// FirewallSettingsXmlData_IsBuiltInTemplate belongs to the firewall settings prefix above
		/// but is placed among the template members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_IsBuiltInTemplate")]
		FirewallSettingsXmlData_IsBuiltInTemplate,

		/// <summary>
		/// Template data is spread over several prefixes: FirewallTemplateHeader_ (Name, Guid),
		/// FirewallTemplateXmlData_, FirewallTemplatesXmlData_ and, later,
		/// FirewallTemplateDataRow_. Each has its own keys.
		/// </summary>
		[Description("Enum_PropertyNameEnum_FirewallTemplateHeader_Name")]
		FirewallTemplateHeader_Name,

		[Description("Enum_PropertyNameEnum_FirewallTemplateHeader_Guid")]
		FirewallTemplateHeader_Guid,

		[Description("Enum_PropertyNameEnum_FirewallTemplateXmlData_FirewallTemplateName")]
		FirewallTemplateXmlData_FirewallTemplateName,

		[Description("Enum_PropertyNameEnum_FirewallTemplatesXmlData_FirewallTemplates")]
		FirewallTemplatesXmlData_FirewallTemplates,

		/// <summary>
		/// The singular NetworkExceptionXmlData_ group has ID, Description and Name, then eight
		/// Action and Rule members. The plural NetworkExceptionsXmlData_ group below has no ID
		/// member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_ID")]
		NetworkExceptionXmlData_ID,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_Description")]
		NetworkExceptionXmlData_Description,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_Name")]
		NetworkExceptionXmlData_Name,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundAction")]
		NetworkExceptionXmlData_NotTrustedInboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedInboundRule")]
		NetworkExceptionXmlData_NotTrustedInboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundAction")]
		NetworkExceptionXmlData_NotTrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_NotTrustedOutboundRule")]
		NetworkExceptionXmlData_NotTrustedOutboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundAction")]
		NetworkExceptionXmlData_TrustedInboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedInboundRule")]
		NetworkExceptionXmlData_TrustedInboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundAction")]
		NetworkExceptionXmlData_TrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionXmlData_TrustedOutboundRule")]
		NetworkExceptionXmlData_TrustedOutboundRule,

		/// <summary>
		/// The intrusion action members run High, then LogPortScans, then Low and Medium. The value
		/// order therefore does not follow the priority order.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction")]
		NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LogPortScans")]
		NetworkTrafficProtectionXmlData_LogPortScans,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction")]
		NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction")]
		NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction,

		/// <summary>
		/// NetworkTrafficProtectionXmlData_DisabledIdsSnortRules names the list. Its three-part
		/// _Added and _Removed members follow much later.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules")]
		NetworkTrafficProtectionXmlData_DisabledIdsSnortRules,

		/// <summary>
		/// PortXmlData_PortEnd comes before PortXmlData_PortStart, so PortStart is PortEnd + 1
		/// rather than the reverse.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PortXmlData_PortType")]
		PortXmlData_PortType,

		[Description("Enum_PropertyNameEnum_PortXmlData_PortEnd")]
		PortXmlData_PortEnd,

		[Description("Enum_PropertyNameEnum_PortXmlData_PortStart")]
		PortXmlData_PortStart,

		[Description("Enum_PropertyNameEnum_PortsXmlData_Ports")]
		PortsXmlData_Ports,

		/// <summary>
		/// WebFilterSettingsXmlData_ has 13 contiguous members here, from WebFilterEnabled to
		/// WebPortsToFilterRemoved. DisabledAdvertisements and AllowUsersToConfigure come later.
		/// </summary>
		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebFilterEnabled")]
		WebFilterSettingsXmlData_WebFilterEnabled,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_EnableBadURLBlocking")]
		WebFilterSettingsXmlData_EnableBadURLBlocking,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockAdvertisements")]
		WebFilterSettingsXmlData_BlockAdvertisements,

		/// <summary>
		/// The seven Block… and Filter… fields from BlockJavaScripts to FilterTraceLocation use the
		/// same names under SiteExceptionXmlData_ and SiteExceptionsXmlData_. The plural group
		/// lists them in a different order.
		/// </summary>
		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockJavaScripts")]
		WebFilterSettingsXmlData_BlockJavaScripts,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockVBScripts")]
		WebFilterSettingsXmlData_BlockVBScripts,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_BlockActiveX")]
		WebFilterSettingsXmlData_BlockActiveX,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterPersistentCookies")]
		WebFilterSettingsXmlData_FilterPersistentCookies,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterSessionCookies")]
		WebFilterSettingsXmlData_FilterSessionCookies,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterForeignCookies")]
		WebFilterSettingsXmlData_FilterForeignCookies,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_FilterTraceLocation")]
		WebFilterSettingsXmlData_FilterTraceLocation,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_LogBlockedConnection")]
		WebFilterSettingsXmlData_LogBlockedConnection,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterAdded")]
		WebFilterSettingsXmlData_WebPortsToFilterAdded,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_WebPortsToFilterRemoved")]
		WebFilterSettingsXmlData_WebPortsToFilterRemoved,

		/// <summary>
		/// The singular TrustedZoneXmlData_ group uses ZoneName. The plural TrustedZonesXmlData_
		/// group below uses Name instead, while both keep ZoneDescription.
		/// </summary>
		[Description("Enum_PropertyNameEnum_TrustedZoneXmlData_ZoneName")]
		TrustedZoneXmlData_ZoneName,

		[Description("Enum_PropertyNameEnum_TrustedZoneXmlData_ZoneDescription")]
		TrustedZoneXmlData_ZoneDescription,

		[Description("Enum_PropertyNameEnum_TrustedZoneXmlData_AddressType")]
		TrustedZoneXmlData_AddressType,

		[Description("Enum_PropertyNameEnum_TrustedZoneXmlData_AddressStart")]
		TrustedZoneXmlData_AddressStart,

		[Description("Enum_PropertyNameEnum_TrustedZoneXmlData_AddressEnd")]
		TrustedZoneXmlData_AddressEnd,

		/// <summary>
		/// SnortRuleXmlData_ has five fields. The three-part
		/// NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_ group later repeats them and
		/// adds DefsRuleID, Added and Removed.
		/// </summary>
		[Description("Enum_PropertyNameEnum_SnortRuleXmlData_Enabled")]
		SnortRuleXmlData_Enabled,

		[Description("Enum_PropertyNameEnum_SnortRuleXmlData_TemplateName")]
		SnortRuleXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_SnortRuleXmlData_Category")]
		SnortRuleXmlData_Category,

		[Description("Enum_PropertyNameEnum_SnortRuleXmlData_Rule")]
		SnortRuleXmlData_Rule,

		[Description("Enum_PropertyNameEnum_SnortRuleXmlData_Priority")]
		SnortRuleXmlData_Priority,

		/// <summary>
		/// SiteExceptionXmlData_ has TemplateName, URL and UseRegex, followed by the seven shared
		/// Block and Filter fields.
		/// </summary>
		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_TemplateName")]
		SiteExceptionXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_URL")]
		SiteExceptionXmlData_URL,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_UseRegex")]
		SiteExceptionXmlData_UseRegex,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_BlockJavaScripts")]
		SiteExceptionXmlData_BlockJavaScripts,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_BlockVBScripts")]
		SiteExceptionXmlData_BlockVBScripts,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_BlockActiveX")]
		SiteExceptionXmlData_BlockActiveX,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_FilterPersistentCookies")]
		SiteExceptionXmlData_FilterPersistentCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_FilterSessionCookies")]
		SiteExceptionXmlData_FilterSessionCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_FilterForeignCookies")]
		SiteExceptionXmlData_FilterForeignCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionXmlData_FilterTraceLocation")]
		SiteExceptionXmlData_FilterTraceLocation,

		/// <summary>
		/// The four ProcessProtectionXmlData_ members form one contiguous group that is not
		/// repeated later.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ProcessProtectionXmlData_BlockCodeInjectionEnabled")]
		ProcessProtectionXmlData_BlockCodeInjectionEnabled,

		[Description("Enum_PropertyNameEnum_ProcessProtectionXmlData_LogCodeInjectionAttempts")]
		ProcessProtectionXmlData_LogCodeInjectionAttempts,

		[Description("Enum_PropertyNameEnum_ProcessProtectionXmlData_NotifyUserOfInjectionAttempts")]
		ProcessProtectionXmlData_NotifyUserOfInjectionAttempts,

		[Description("Enum_PropertyNameEnum_ProcessProtectionXmlData_UnknownInjectorAction")]
		ProcessProtectionXmlData_UnknownInjectorAction,

		/// <summary>
		/// The next eight members, up to TrustedZonesXmlData_TrustedZones, each name a whole
		/// collection inside its container rather than a field of one item.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_AdvancedExceptions")]
		AdvancedExceptionsXmlData_AdvancedExceptions,

		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdvertisementFilters")]
		AdvertisementFiltersXmlData_AdvertisementFilters,

		[Description("Enum_PropertyNameEnum_AllowedInjectorXmlData_AllowedInjectors")]
		AllowedInjectorXmlData_AllowedInjectors,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationExceptions")]
		ApplicationExceptionsXmlData_ApplicationExceptions,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NetworkExceptions")]
		NetworkExceptionsXmlData_NetworkExceptions,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_SiteExceptions")]
		SiteExceptionsXmlData_SiteExceptions,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_TrustedZones")]
		TrustedZonesXmlData_TrustedZones,

		/// <summary>
		/// These two ServiceStatus_ members are adjacent. AutoUpdateSettingsXmlData_LastDBPurgeAt
		/// and ServiceStatus_DatabasePurge follow, with ServiceStatus_DatabasePurge directly after
		/// LastDBPurgeAt.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServiceStatus_DeferredWorkAgentPinger")]
		ServiceStatus_DeferredWorkAgentPinger,

		[Description("Enum_PropertyNameEnum_ServiceStatus_ScheduledReportProcessor")]
		ServiceStatus_ScheduledReportProcessor,

		[Description("Enum_PropertyNameEnum_AutoUpdateSettingsXmlData_LastDBPurgeAt")]
		AutoUpdateSettingsXmlData_LastDBPurgeAt,

		[Description("Enum_PropertyNameEnum_ServiceStatus_DatabasePurge")]
		ServiceStatus_DatabasePurge,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_SiteGUID")]
		PolicyXmlData_SiteGUID,

		/// <summary>
		/// The FirewallTemplateDataRow_ group is TemplateGuid, Added and Removed.
		/// FirewallTemplateDataRow_Added and FirewallTemplateDataRow_Removed are adjacent, so
		/// Removed is Added + 1.
		/// </summary>
		[Description("Enum_PropertyNameEnum_FirewallTemplateDataRow_TemplateGuid")]
		FirewallTemplateDataRow_TemplateGuid,

		[Description("Enum_PropertyNameEnum_FirewallTemplateDataRow_Added")]
		FirewallTemplateDataRow_Added,

		[Description("Enum_PropertyNameEnum_FirewallTemplateDataRow_Removed")]
		FirewallTemplateDataRow_Removed,

		/// <summary>
		/// PolicyXmlData_Added and PolicyXmlData_Name are adjacent. The matching removal member is
		/// PolicyXmlData_Deleted, much further down.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyXmlData_Added")]
		PolicyXmlData_Added,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_Name")]
		PolicyXmlData_Name,

		[Description("Enum_PropertyNameEnum_APEmailNotificationXmlData_NotificationRemoved")]
		APEmailNotificationXmlData_NotificationRemoved,

		/// <summary>
		/// Each CustomKnownGood_ member is immediately followed by its CustomKnownBad_ counterpart
		/// for Added, Description and Removed, so Bad = Good + 1 in each pair. The
		/// CustomKnownSettingsXmlData_ run at the end lists Bad before Good.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomKnownGood_Added")]
		CustomKnownGood_Added,

		[Description("Enum_PropertyNameEnum_CustomKnownBad_Added")]
		CustomKnownBad_Added,

		[Description("Enum_PropertyNameEnum_CustomKnownGood_Description")]
		CustomKnownGood_Description,

		[Description("Enum_PropertyNameEnum_CustomKnownBad_Description")]
		CustomKnownBad_Description,

		[Description("Enum_PropertyNameEnum_CustomKnownGood_Removed")]
		CustomKnownGood_Removed,

		[Description("Enum_PropertyNameEnum_CustomKnownBad_Removed")]
		CustomKnownBad_Removed,

		/// <summary>
		/// AdminKnownExtensions_ members alternate with members of the second KnownExtensions_
		/// prefix: Added, Added, Enabled, Enabled, Removed, Removed. The two prefixes do not form
		/// separate ranges.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdminKnownExtensions_Added")]
		AdminKnownExtensions_Added,

		[Description("Enum_PropertyNameEnum_ZenvivioKnownExtensions_Added")]
		ZenvivioKnownExtensions_Added,

		[Description("Enum_PropertyNameEnum_AdminKnownExtensions_Enabled")]
		AdminKnownExtensions_Enabled,

		[Description("Enum_PropertyNameEnum_ZenvivioKnownExtensions_Enabled")]
		ZenvivioKnownExtensions_Enabled,

		[Description("Enum_PropertyNameEnum_AdminKnownExtensions_Removed")]
		AdminKnownExtensions_Removed,

		[Description("Enum_PropertyNameEnum_ZenvivioKnownExtensions_Removed")]
		ZenvivioKnownExtensions_Removed,

		/// <summary>
		/// MonitorsSettingsXmlData_ActionType and MonitorsSettingsXmlData_Removed sit here.
		/// MonitorsSettingsXmlData_Added is far above among the collection members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_MonitorsSettingsXmlData_ActionType")]
		MonitorsSettingsXmlData_ActionType,

		[Description("Enum_PropertyNameEnum_MonitorsSettingsXmlData_Removed")]
		MonitorsSettingsXmlData_Removed,

		/// <summary>
		/// PolicyDeploymentActiveDirectoryScopes_ has Added, Removed and Path. The IP range and
		/// subnet scope prefixes that follow have only Added and Removed.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Added")]
		PolicyDeploymentActiveDirectoryScopes_Added,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Removed")]
		PolicyDeploymentActiveDirectoryScopes_Removed,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Path")]
		PolicyDeploymentActiveDirectoryScopes_Path,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Added")]
		PolicyDeploymentIpRangeScopes_Added,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Removed")]
		PolicyDeploymentIpRangeScopes_Removed,

		/// <summary>
		/// ExclusionScopes_ and MachineListScopes_ each have Added, Machine and Removed, in that
		/// order. The PolicyDeploymentMachineListScopes_Exclusions_ and _Inclusions_ members at the
		/// end repeat these field names without Description keys.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ExclusionScopes_Added")]
		ExclusionScopes_Added,

		[Description("Enum_PropertyNameEnum_ExclusionScopes_Machine")]
		ExclusionScopes_Machine,

		[Description("Enum_PropertyNameEnum_ExclusionScopes_Removed")]
		ExclusionScopes_Removed,

		[Description("Enum_PropertyNameEnum_MachineListScopes_Added")]
		MachineListScopes_Added,

		[Description("Enum_PropertyNameEnum_MachineListScopes_Machine")]
		MachineListScopes_Machine,

		[Description("Enum_PropertyNameEnum_MachineListScopes_Removed")]
		MachineListScopes_Removed,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Added")]
		PolicyDeploymentSubnetScopes_Added,

		[Description("Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Removed")]
		PolicyDeploymentSubnetScopes_Removed,

		/// <summary>
		/// These names have three parts. Splitting at the first underscore leaves
		/// "AssignedPolicies_Added" as the field, so callers wanting just Added or Removed must
		/// split again.
		/// </summary>
		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Added")]
		FirewallSettingsXmlData_AssignedPolicies_Added,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedPolicies_Removed")]
		FirewallSettingsXmlData_AssignedPolicies_Removed,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Added")]
		FirewallSettingsXmlData_AssignedTemplates_Added,

		[Description("Enum_PropertyNameEnum_FirewallSettingsXmlData_AssignedTemplates_Removed")]
		FirewallSettingsXmlData_AssignedTemplates_Removed,

		/// <summary>
		/// These eight three-part members describe admin-defined rules.
		/// NetworkTrafficProtectionXmlData_AdminDefinedSnortRules, the collection member above, is
		/// a separate member with its own key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Added")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Added,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Removed")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Removed,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Rule")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Rule,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Category")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Category,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_DefsRuleID")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_DefsRuleID,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Enabled")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Enabled,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Priority")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_Priority,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_TemplateName")]
		NetworkTrafficProtectionXmlData_AdminDefinedSnortRules_TemplateName,

		/// <summary>
		/// These two three-part members record changes to the list named by
		/// NetworkTrafficProtectionXmlData_DisabledIdsSnortRules.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added")]
		NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added,

		[Description("Enum_PropertyNameEnum_NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed")]
		NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed,

		/// <summary>
		/// The plural AllowedInjectorsXmlData_ group lists Added first and Removed last, with the
		/// three item fields between them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AllowedInjectorsXmlData_Added")]
		AllowedInjectorsXmlData_Added,

		[Description("Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorFilePath")]
		AllowedInjectorsXmlData_InjectorFilePath,

		[Description("Enum_PropertyNameEnum_AllowedInjectorsXmlData_InjectorName")]
		AllowedInjectorsXmlData_InjectorName,

		[Description("Enum_PropertyNameEnum_AllowedInjectorsXmlData_TemplateName")]
		AllowedInjectorsXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_AllowedInjectorsXmlData_Removed")]
		AllowedInjectorsXmlData_Removed,

		/// <summary>
		/// AdvancedExceptionsXmlData_ApplicationFilePath has a key that spells out
		/// ApplicationFilePath in full, unlike the singular member with the shortened key above.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Added")]
		AdvancedExceptionsXmlData_Added,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Name")]
		AdvancedExceptionsXmlData_Name,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Action")]
		AdvancedExceptionsXmlData_Action,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_ApplicationFilePath")]
		AdvancedExceptionsXmlData_ApplicationFilePath,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Description")]
		AdvancedExceptionsXmlData_Description,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Direction")]
		AdvancedExceptionsXmlData_Direction,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_LocalPorts")]
		AdvancedExceptionsXmlData_LocalPorts,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_RemotePorts")]
		AdvancedExceptionsXmlData_RemotePorts,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Protocols")]
		AdvancedExceptionsXmlData_Protocols,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_TemplateName")]
		AdvancedExceptionsXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_AdvancedExceptionsXmlData_Removed")]
		AdvancedExceptionsXmlData_Removed,

		/// <summary>
		/// ApplicationExceptionsXmlData_ runs from Added to Removed here without
		/// TrustedOutboundAction. That member appears on its own after
		/// WebFilterSettingsXmlData_DisabledAdvertisements.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Added")]
		ApplicationExceptionsXmlData_Added,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationName")]
		ApplicationExceptionsXmlData_ApplicationName,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_ApplicationPath")]
		ApplicationExceptionsXmlData_ApplicationPath,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Description")]
		ApplicationExceptionsXmlData_Description,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsDefaultRule")]
		ApplicationExceptionsXmlData_IsDefaultRule,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_IsRuleFromDefs")]
		ApplicationExceptionsXmlData_IsRuleFromDefs,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedInboundAction")]
		ApplicationExceptionsXmlData_NotTrustedInboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_NotTrustedOutboundAction")]
		ApplicationExceptionsXmlData_NotTrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TemplateName")]
		ApplicationExceptionsXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedInboundAction")]
		ApplicationExceptionsXmlData_TrustedInboundAction,

		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_Removed")]
		ApplicationExceptionsXmlData_Removed,

		/// <summary>
		/// NetworkExceptionsXmlData_ order is irregular: Removed sits between TrustedInboundAction
		/// and TrustedOutboundRule, and the Trusted Rule and Action members come in reversed pairs.
		/// Offsets from NetworkExceptionXmlData_ above do not carry over.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Added")]
		NetworkExceptionsXmlData_Added,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Name")]
		NetworkExceptionsXmlData_Name,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Description")]
		NetworkExceptionsXmlData_Description,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundAction")]
		NetworkExceptionsXmlData_NotTrustedInboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedInboundRule")]
		NetworkExceptionsXmlData_NotTrustedInboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundAction")]
		NetworkExceptionsXmlData_NotTrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_NotTrustedOutboundRule")]
		NetworkExceptionsXmlData_NotTrustedOutboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundAction")]
		NetworkExceptionsXmlData_TrustedInboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_Removed")]
		NetworkExceptionsXmlData_Removed,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundRule")]
		NetworkExceptionsXmlData_TrustedOutboundRule,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedOutboundAction")]
		NetworkExceptionsXmlData_TrustedOutboundAction,

		[Description("Enum_PropertyNameEnum_NetworkExceptionsXmlData_TrustedInboundRule")]
		NetworkExceptionsXmlData_TrustedInboundRule,

		/// <summary>
		/// TrustedZonesXmlData_ mixes Added and Removed among the field members. The address fields
		/// run End, then Start, then Type.
		/// </summary>
		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_Added")]
		TrustedZonesXmlData_Added,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_Name")]
		TrustedZonesXmlData_Name,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_AddressEnd")]
		TrustedZonesXmlData_AddressEnd,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_Removed")]
		TrustedZonesXmlData_Removed,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_AddressStart")]
		TrustedZonesXmlData_AddressStart,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_AddressType")]
		TrustedZonesXmlData_AddressType,

		[Description("Enum_PropertyNameEnum_TrustedZonesXmlData_ZoneDescription")]
		TrustedZonesXmlData_ZoneDescription,

		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_DisabledAdvertisements")]
		WebFilterSettingsXmlData_DisabledAdvertisements,

		/// <summary>
		/// This member completes the ApplicationExceptionsXmlData_ group above but is placed
		/// between unrelated web filter and advertisement members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ApplicationExceptionsXmlData_TrustedOutboundAction")]
		ApplicationExceptionsXmlData_TrustedOutboundAction,

		/// <summary>
		/// AdvertisementFiltersXmlData_ begins with Removed, and Added sits in the middle of the
		/// group.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Removed")]
		AdvertisementFiltersXmlData_Removed,

		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_AdRuleEnabled")]
		AdvertisementFiltersXmlData_AdRuleEnabled,

		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_URL")]
		AdvertisementFiltersXmlData_URL,

		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_Added")]
		AdvertisementFiltersXmlData_Added,

		[Description("Enum_PropertyNameEnum_AdvertisementFiltersXmlData_UseRegex")]
		AdvertisementFiltersXmlData_UseRegex,

		/// <summary>
		/// SiteExceptionsXmlData_ lists the shared Filter and Block fields in reverse compared with
		/// the singular group, from FilterTraceLocation down to BlockActiveX.
		/// </summary>
		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_Added")]
		SiteExceptionsXmlData_Added,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_URL")]
		SiteExceptionsXmlData_URL,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_Removed")]
		SiteExceptionsXmlData_Removed,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_UseRegex")]
		SiteExceptionsXmlData_UseRegex,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_TemplateName")]
		SiteExceptionsXmlData_TemplateName,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_FilterTraceLocation")]
		SiteExceptionsXmlData_FilterTraceLocation,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_FilterSessionCookies")]
		SiteExceptionsXmlData_FilterSessionCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_FilterPersistentCookies")]
		SiteExceptionsXmlData_FilterPersistentCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_FilterForeignCookies")]
		SiteExceptionsXmlData_FilterForeignCookies,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_BlockVBScripts")]
		SiteExceptionsXmlData_BlockVBScripts,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_BlockJavaScripts")]
		SiteExceptionsXmlData_BlockJavaScripts,

		[Description("Enum_PropertyNameEnum_SiteExceptionsXmlData_BlockActiveX")]
		SiteExceptionsXmlData_BlockActiveX,

		/// <summary>
		/// NotificationsXmlData_ has Added, EmailAddress, Severity and Removed. Unlike
		/// NotificationXmlData_, it has no SeverityDesc.
		/// </summary>
		[Description("Enum_PropertyNameEnum_NotificationsXmlData_Added")]
		NotificationsXmlData_Added,

		[Description("Enum_PropertyNameEnum_NotificationsXmlData_EmailAddress")]
		NotificationsXmlData_EmailAddress,

		[Description("Enum_PropertyNameEnum_NotificationsXmlData_Severity")]
		NotificationsXmlData_Severity,

		[Description("Enum_PropertyNameEnum_NotificationsXmlData_Removed")]
		NotificationsXmlData_Removed,

		/// <summary>
		/// Each DeepScanSchedule_ member is followed directly by the matching QuickScanSchedule_
		/// member, except for FilesToScan and RepeatHours, where Quick comes first. The day flags
		/// follow alphabetical order (Fri, Mon, Sat, Sun, Thu, Tue, Wed), with EnableScan between
		/// Sat and Sun. For example, DeepScanSchedule_EnableFri + 2 equals
		/// DeepScanSchedule_EnableMon.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableFri")]
		DeepScanSchedule_EnableFri,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableFri")]
		QuickScanSchedule_EnableFri,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableMon")]
		DeepScanSchedule_EnableMon,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableMon")]
		QuickScanSchedule_EnableMon,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableSat")]
		DeepScanSchedule_EnableSat,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableSat")]
		QuickScanSchedule_EnableSat,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableScan")]
		DeepScanSchedule_EnableScan,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableScan")]
		QuickScanSchedule_EnableScan,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableSun")]
		DeepScanSchedule_EnableSun,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableSun")]
		QuickScanSchedule_EnableSun,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableThu")]
		DeepScanSchedule_EnableThu,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableThu")]
		QuickScanSchedule_EnableThu,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableTue")]
		DeepScanSchedule_EnableTue,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableTue")]
		QuickScanSchedule_EnableTue,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_EnableWed")]
		DeepScanSchedule_EnableWed,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_EnableWed")]
		QuickScanSchedule_EnableWed,

		/// <summary>
		/// Here QuickScanSchedule_ comes before DeepScanSchedule_, so the usual Deep + 1 = Quick
		/// pairing is reversed for FilesToScan.
		/// </summary>
		[Description("Enum_PropertyNameEnum_QuickScanSchedule_FilesToScan")]
		QuickScanSchedule_FilesToScan,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_FilesToScan")]
		DeepScanSchedule_FilesToScan,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_RandomizeWindow")]
		DeepScanSchedule_RandomizeWindow,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_RandomizeWindow")]
		QuickScanSchedule_RandomizeWindow,

		/// <summary>
		/// RepeatHours is another pair where the Quick member comes before the Deep member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_QuickScanSchedule_RepeatHours")]
		QuickScanSchedule_RepeatHours,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_RepeatHours")]
		DeepScanSchedule_RepeatHours,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanArchives")]
		DeepScanSchedule_ScanArchives,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanArchives")]
		QuickScanSchedule_ScanArchives,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanCookies")]
		DeepScanSchedule_ScanCookies,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanCookies")]
		QuickScanSchedule_ScanCookies,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanCommonSpywareFileTypesOnly")]
		DeepScanSchedule_ScanCommonSpywareFileTypesOnly,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanCommonSpywareFileTypesOnly")]
		QuickScanSchedule_ScanCommonSpywareFileTypesOnly,

		/// <summary>
		/// StopTime comes before StartTime in these schedule groups, the reverse of ScanXmlData_.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeepScanSchedule_StopTime")]
		DeepScanSchedule_StopTime,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_StopTime")]
		QuickScanSchedule_StopTime,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_StartTime")]
		DeepScanSchedule_StartTime,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_StartTime")]
		QuickScanSchedule_StartTime,

		/// <summary>
		/// Both the member and its key end in "Prioritys". Renaming one without the other breaks
		/// the pairing with the resource entry.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanThreadPrioritys")]
		DeepScanSchedule_ScanThreadPrioritys,

		/// <summary>
		/// Because the Deep member is spelled ScanThreadPrioritys,
		/// Enum.Parse("DeepScanSchedule_ScanThreadPriority") finds no member, while the Quick
		/// member parses with the singular spelling.
		/// </summary>
		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanThreadPriority")]
		QuickScanSchedule_ScanThreadPriority,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanRootkits")]
		DeepScanSchedule_ScanRootkits,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanRootkits")]
		QuickScanSchedule_ScanRootkits,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanRegistry")]
		DeepScanSchedule_ScanRegistry,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanRegistry")]
		QuickScanSchedule_ScanRegistry,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_ScanProcesses")]
		DeepScanSchedule_ScanProcesses,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_ScanProcesses")]
		QuickScanSchedule_ScanProcesses,

		/// <summary>
		/// The ServersXmlData_ field order is PolicyServiceName, PolicyServicePort,
		/// ReportingServicePort, UpdateServiceName, UpdateServicePort, ReportingServiceName. The
		/// reporting port therefore comes before the reporting name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServersXmlData_PolicyServiceName")]
		ServersXmlData_PolicyServiceName,

		[Description("Enum_PropertyNameEnum_ServersXmlData_PolicyServicePort")]
		ServersXmlData_PolicyServicePort,

		[Description("Enum_PropertyNameEnum_ServersXmlData_ReportingServicePort")]
		ServersXmlData_ReportingServicePort,

		[Description("Enum_PropertyNameEnum_ServersXmlData_UpdateServiceName")]
		ServersXmlData_UpdateServiceName,

		[Description("Enum_PropertyNameEnum_ServersXmlData_UpdateServicePort")]
		ServersXmlData_UpdateServicePort,

		[Description("Enum_PropertyNameEnum_ServersXmlData_ReportingServiceName")]
		ServersXmlData_ReportingServiceName,

		/// <summary>
		/// The plural ThreatActionsXmlData_ has Added, Removed and Action.
		/// ThreatActionXmlData_Action, singular, is a different member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ThreatActionsXmlData_Added")]
		ThreatActionsXmlData_Added,

		[Description("Enum_PropertyNameEnum_ThreatActionsXmlData_Removed")]
		ThreatActionsXmlData_Removed,

		[Description("Enum_PropertyNameEnum_ThreatActionsXmlData_Action")]
		ThreatActionsXmlData_Action,

		[Description("Enum_PropertyNameEnum_ServiceStatus_Licensing")]
		ServiceStatus_Licensing,

		/// <summary>
		/// VssConfig_ port members are spread out: ServiceHttpPort, DeployPackagePort and AgentPort
		/// are in the main block, and DalTcpPort is here.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_DalTcpPort")]
		VssConfig_DalTcpPort,

		[Description("Enum_PropertyNameEnum_PolicyXmlData_Deleted")]
		PolicyXmlData_Deleted,

		[Description("Enum_PropertyNameEnum_EmailAVNotificationXmlData_NotificationRemoved")]
		EmailAVNotificationXmlData_NotificationRemoved,

		/// <summary>
		/// The DeferredWorkItemTypeEnum_ prefix is part of this member's name only. The member has
		/// its own position in PropertyNameEnum and is not a value of any other enum.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeferredWorkItemTypeEnum_RemoveAgentFromCatalog")]
		DeferredWorkItemTypeEnum_RemoveAgentFromCatalog,

		/// <summary>
		/// VssConfig_CARTLastReportedAt and VssConfig_InstalledPatchesLastReportedAt start a set of
		/// timestamp members ending in "At". LastDiscovererRunAt, LastInquirerRunAt,
		/// RemoveInactiveAgentsAt and PatchManagementDefsUpdatedAt follow later.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_CARTLastReportedAt")]
		VssConfig_CARTLastReportedAt,

		[Description("Enum_PropertyNameEnum_VssConfig_InstalledPatchesLastReportedAt")]
		VssConfig_InstalledPatchesLastReportedAt,
		/// <summary>
		/// PatchManagement_Enabled and PatchManagement_Disabled are two separate members with
		/// separate keys rather than one on/off item.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_Enabled")]
		PatchManagement_Enabled,
		[Description("Enum_PropertyNameEnum_PatchManagement_Disabled")]
		PatchManagement_Disabled,
		/// <summary>
		/// PatchManagement_ManageBy is followed by the ManageByProduct_ members.
		/// PatchManagement_ManageByManufacturer_ members and PatchManagement_ManageByProduct_Added
		/// exist only in the run at the end without Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageBy")]
		PatchManagement_ManageBy,
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Approved")]
		PatchManagement_ManageByProduct_Approved,
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Disapproved")]
		PatchManagement_ManageByProduct_Disapproved,
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_AllApprovedOrDisapproved")]
		PatchManagement_ManageByProduct_AllApprovedOrDisapproved,
		/// <summary>
		/// This key is shared with ManufacturerDisapproved below. Both members show the same label,
		/// so the label alone cannot tell them apart.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved")]
		PatchManagement_ManageByProduct_ManufacturerApproved,
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved")]
		PatchManagement_ManageByProduct_ManufacturerDisapproved,
		/// <summary>
		/// This key is shared with ProductDisapproved below, so both members display the same
		/// label.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved")]
		PatchManagement_ManageByProduct_ProductApproved,
		[Description("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved")]
		PatchManagement_ManageByProduct_ProductDisapproved,
		/// <summary>
		/// These four ManageByPatch members (Approved, Hidden, Shown, Disapproved) all use one key.
		/// Any text that tells them apart has to come from somewhere other than the Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown")]
		PatchManagement_ManageByPatch_Approved,
		[Description("Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown")]
		PatchManagement_ManageByPatch_Hidden,
		[Description("Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown")]
		PatchManagement_ManageByPatch_Shown,
		[Description("Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown")]
		PatchManagement_ManageByPatch_Disapproved,

		/// <summary>
		/// The patch scan schedule uses "Enabled" plus a day, where the scan schedules use "Enable"
		/// plus a day. The days run Monday to Sunday. For example,
		/// PatchManagement_PatchScanSchedule_EnabledMon is the Enabled member + 1, and EnabledSun
		/// is EnabledMon + 6.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_Enabled")]
		PatchManagement_PatchScanSchedule_Enabled,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledMon")]
		PatchManagement_PatchScanSchedule_EnabledMon,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledTue")]
		PatchManagement_PatchScanSchedule_EnabledTue,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledWed")]
		PatchManagement_PatchScanSchedule_EnabledWed,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledThu")]
		PatchManagement_PatchScanSchedule_EnabledThu,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledFri")]
		PatchManagement_PatchScanSchedule_EnabledFri,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSat")]
		PatchManagement_PatchScanSchedule_EnabledSat,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSun")]
		PatchManagement_PatchScanSchedule_EnabledSun,


		/// <summary>
		/// The installation schedule repeats the scan schedule's layout: Enabled, then EnabledMon
		/// to EnabledSun. Offsets such as EnabledMon + 6 = EnabledSun hold here too.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_Enabled")]
		PatchManagement_PatchInstallationSchedule_Enabled,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledMon")]
		PatchManagement_PatchInstallationSchedule_EnabledMon,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledTue")]
		PatchManagement_PatchInstallationSchedule_EnabledTue,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledWed")]
		PatchManagement_PatchInstallationSchedule_EnabledWed,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledThu")]
		PatchManagement_PatchInstallationSchedule_EnabledThu,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledFri")]
		PatchManagement_PatchInstallationSchedule_EnabledFri,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSat")]
		PatchManagement_PatchInstallationSchedule_EnabledSat,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSun")]
		PatchManagement_PatchInstallationSchedule_EnabledSun,

		/// <summary>
		/// The installation StartTime is listed before the scan StartTime, the reverse of the order
		/// of the two schedule blocks above.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_StartTime")]
		PatchManagement_PatchInstallationSchedule_StartTime,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_StartTime")]
		PatchManagement_PatchScanSchedule_StartTime,
		/// <summary>
		/// EmailPMNotificationXmlData_ has only NotificationAdded and NotificationRemoved. It has
		/// no address member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationAdded")]
		EmailPMNotificationXmlData_NotificationAdded,
		[Description("Enum_PropertyNameEnum_EmailPMNotificationXmlData_NotificationRemoved")]
		EmailPMNotificationXmlData_NotificationRemoved,
		/// <summary>
		/// The schedule-by members alternate between scan and installation, but not strictly.
		/// WeeklyRecurrence exists only for the scan schedule, and the DayOfWeek and DayOfWeekOrder
		/// members come in scan-then-installation pairs.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_ScheduleBy")]
		PatchManagement_PatchScanSchedule_ScheduleBy,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_WeeklyRecurrence")]
		PatchManagement_PatchScanSchedule_WeeklyRecurrence,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_ScheduleBy")]
		PatchManagement_PatchInstallationSchedule_ScheduleBy,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_MonthlyScheduleBy")]
		PatchManagement_PatchScanSchedule_MonthlyScheduleBy,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_MonthlyScheduleBy")]
		PatchManagement_PatchInstallationSchedule_MonthlyScheduleBy,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfMonth")]
		PatchManagement_PatchScanSchedule_DayOfMonth,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfMonth")]
		PatchManagement_PatchInstallationSchedule_DayOfMonth,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeek")]
		PatchManagement_PatchScanSchedule_DayOfWeek,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeekOrder")]
		PatchManagement_PatchScanSchedule_DayOfWeekOrder,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeek")]
		PatchManagement_PatchInstallationSchedule_DayOfWeek,
		[Description("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeekOrder")]
		PatchManagement_PatchInstallationSchedule_DayOfWeekOrder,
		/// <summary>
		/// PatchManagement_NewManufacturer and PatchManagement_NewProduct are adjacent and stand
		/// apart from the ManageBy members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_PatchManagement_NewManufacturer")]
		PatchManagement_NewManufacturer,
		[Description("Enum_PropertyNameEnum_PatchManagement_NewProduct")]
		PatchManagement_NewProduct,
		/// <summary>
		/// Discovery and inquiry timestamps are split up. PatchManagement_EnableWindowsUpdate sits
		/// between VssConfig_LastDiscovererRunAt and VssConfig_LastInquirerRunAt.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_LastDiscovererRunAt")]
		VssConfig_LastDiscovererRunAt,
		[Description("Enum_PropertyNameEnum_ServiceStatus_ComputerDiscoverer")]
		ServiceStatus_ComputerDiscoverer,
		[Description("Enum_PropertyNameEnum_PatchManagement_EnableWindowsUpdate")]
		PatchManagement_EnableWindowsUpdate,
		[Description("Enum_PropertyNameEnum_VssConfig_LastInquirerRunAt")]
		VssConfig_LastInquirerRunAt,
		[Description("Enum_PropertyNameEnum_VssConfig_RemoveInactiveAgentsAt")]
		VssConfig_RemoveInactiveAgentsAt,
		/// <summary>
		/// This flag is followed by its day count, so RemoveInactiveAgentsInDays is
		/// RemoveInactiveAgents + 1. The RemoveShutdownedAgents pair near the end lists the day
		/// count first.
		/// </summary>
		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_RemoveInactiveAgents")]
		SiteServiceSettingsXmlData_RemoveInactiveAgents,
		[Description("Enum_PropertyNameEnum_SiteServiceSettingsXmlData_RemoveInactiveAgentsInDays")]
		SiteServiceSettingsXmlData_RemoveInactiveAgentsInDays,

		/// <summary>
		/// The four Android_ members (AutomaticallyScanAppsAfterInstall, ScheduleScans,
		/// ScheduleScansDaily, ScheduleScansWeekly) form one contiguous group.
		/// </summary>
		[Description("Enum_PropertyNameEnum_Android_AutomaticallyScanAppsAfterInstall")]
		Android_AutomaticallyScanAppsAfterInstall,
		[Description("Enum_PropertyNameEnum_Android_ScheduleScans")]
		Android_ScheduleScans,
		[Description("Enum_PropertyNameEnum_Android_ScheduleScansDaily")]
		Android_ScheduleScansDaily,
		[Description("Enum_PropertyNameEnum_Android_ScheduleScansWeekly")]
		Android_ScheduleScansWeekly,

		/// <summary>
		/// These five members use "VSSConfig_" with capital letters. An ordinal or case-sensitive
		/// test for "VssConfig_" does not match them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VSSConfig_AndroidAccountId")]
		VSSConfig_AndroidAccountId,
		[Description("Enum_PropertyNameEnum_VSSConfig_AndroidGroupId")]
		VSSConfig_AndroidGroupId,
		[Description("Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileServiceOAT")]
		VSSConfig_ZenvivioMobileServiceOAT,
		[Description("Enum_PropertyNameEnum_VSSConfig_IsZenvivioMobileActivated")]
		VSSConfig_IsZenvivioMobileActivated,
		[Description("Enum_PropertyNameEnum_VSSConfig_ZenvivioMobileActivationDate")]
		VSSConfig_ZenvivioMobileActivationDate,

		/// <summary>
		/// The member is prefixed MobileDevice while its key says Android. The key, not the member
		/// name, decides which label is shown.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AndroidActionAudit_NoPropertyChanged")]
		MobileDeviceActionAudit_NoPropertyChanged,

		/// <summary>
		/// The IOS members have no underscore, and the word after "IOSPasscode" switches case
		/// between members, for example IOSPasscodeAllowSimple and IOSPasscodeforcePIN. Enum.Parse
		/// on these names has to use the exact case.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSPasscodeAllowSimple")]
		IOSPasscodeAllowSimple,

		[Description("Enum_PropertyNameEnum_IOSPasscodeforcePIN")]
		IOSPasscodeforcePIN,

		[Description("Enum_PropertyNameEnum_IOSPasscodemaxFailedAttempts")]
		IOSPasscodemaxFailedAttempts,

		[Description("Enum_PropertyNameEnum_IOSPasscodemaxGracePeriod")]
		IOSPasscodemaxGracePeriod,

		[Description("Enum_PropertyNameEnum_IOSPasscodemaxInactivity")]
		IOSPasscodemaxInactivity,

		/// <summary>
		/// The member name ends in "Policy" but the key does not.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSPasscodemaxPINAgeInDays")]
		IOSPasscodemaxPINAgeInDaysPolicy,

		[Description("Enum_PropertyNameEnum_IOSPasscodeminComplexChars")]
		IOSPasscodeminComplexChars,

		[Description("Enum_PropertyNameEnum_IOSPasscodeminLength")]
		IOSPasscodeminLength,

		/// <summary>
		/// The member uses a lowercase "requireAlphanumeric" while the key keeps
		/// "RequireAlphanumeric". Only the key string has to match the resource entry.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSPasscodeRequireAlphanumeric")]
		IOSPasscoderequireAlphanumeric,

		/// <summary>
		/// The IOSWiFi members run from AutoJoin to the removal member and are not alphabetical.
		/// Proxy members are split, with ProxyPACURL and WiFiProxyType here and ProxyServer to
		/// ProxyPassword further down.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSWiFiAutoJoin")]
		IOSWiFiAutoJoin,

		[Description("Enum_PropertyNameEnum_IOSWiFiEncryptionType")]
		IOSWiFiEncryptionType,

		[Description("Enum_PropertyNameEnum_IOSWiFiWEP")]
		IOSWiFiWEP,

		[Description("Enum_PropertyNameEnum_IOSWiFiPassword")]
		IOSWiFiPassword,

		[Description("Enum_PropertyNameEnum_IOSWiFiProxyPACURL")]
		IOSWiFiProxyPACURL,

		/// <summary>
		/// Both this member and its key contain "WiFiWiFi", so the key still equals the
		/// "Enum_PropertyNameEnum_" form of the name.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSWiFiWiFiProxyType")]
		IOSWiFiWiFiProxyType,

		[Description("Enum_PropertyNameEnum_IOSWiFiServiceSetIdentifier")]
		IOSWiFiServiceSetIdentifier,

		/// <summary>
		/// These four IOSEnable flags do not repeat the IOSPasscode member names with "Enable"
		/// added. For example, IOSEnableMaxFailedAttempts sits beside IOSPasscodemaxFailedAttempts,
		/// so matching a flag to its field by string rewriting does not work.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSEnableMaxFailedAttempts")]
		IOSEnableMaxFailedAttempts,

		[Description("Enum_PropertyNameEnum_IOSEnableMinPasscodeLength")]
		IOSEnableMinPasscodeLength,

		[Description("Enum_PropertyNameEnum_IOSEnableMinNonAlphanumericChars")]
		IOSEnableMinNonAlphanumericChars,

		[Description("Enum_PropertyNameEnum_IOSEnableMaxPasscodeAgeInDays")]
		IOSEnableMaxPasscodeAgeInDays,

		[Description("Enum_PropertyNameEnum_IOSWiFiHiddenNetwork")]
		IOSWiFiHiddenNetwork,

		[Description("Enum_PropertyNameEnum_IOSWiFiProxyServer")]
		IOSWiFiProxyServer,

		[Description("Enum_PropertyNameEnum_IOSWiFiProxyPort")]
		IOSWiFiProxyPort,

		[Description("Enum_PropertyNameEnum_IOSWiFiProxyUsername")]
		IOSWiFiProxyUsername,

		[Description("Enum_PropertyNameEnum_IOSWiFiProxyPassword")]
		IOSWiFiProxyPassword,

		/// <summary>
		/// The key refers to adding a network, while the member name refers to removing one.
		/// </summary>
		[Description("Enum_PropertyNameEnum_IOSWiFiAddedNewWiFiNetwork")]
		IOSWiFiRemovedWiFiNetwork,

		/// <summary>
		/// VssConfig_EnableEndpointDiscovery and VssConfig_EnableEndpointInquiry are adjacent. They
		/// come after the IOS members, far from the main VssConfig_ block.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_EnableEndpointDiscovery")]
		VssConfig_EnableEndpointDiscovery,

		[Description("Enum_PropertyNameEnum_VssConfig_EnableEndpointInquiry")]
		VssConfig_EnableEndpointInquiry,

		/// <summary>
		/// PolicyAssignmentConfig_ has one flag followed by three policy members for workstations,
		/// servers and laptops. The flag's field begins with "Enabled", not "Enable".
		/// </summary>
		[Description("Enum_PropertyNameEnum_PolicyAssignmentConfig_EnabledAutoPolicyAssignment")]
		PolicyAssignmentConfig_EnabledAutoPolicyAssignment,

		[Description("Enum_PropertyNameEnum_PolicyAssignmentConfig_WorkstationsPolicy")]
		PolicyAssignmentConfig_WorkstationsPolicy,

		[Description("Enum_PropertyNameEnum_PolicyAssignmentConfig_ServersPolicy")]
		PolicyAssignmentConfig_ServersPolicy,

		[Description("Enum_PropertyNameEnum_PolicyAssignmentConfig_LaptopsPolicy")]
		PolicyAssignmentConfig_LaptopsPolicy,

		/// <summary>
		/// These five AgentSettingsXmlData_ members continue the agent settings block that ended at
		/// 170. Range checks over that block do not include them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_PasswordProtectState")]
		AgentSettingsXmlData_PasswordProtectState,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AgentRemovalPasswordProtection")]
		AgentSettingsXmlData_AgentRemovalPasswordProtection,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingAccessEnabled")]
		AgentSettingsXmlData_RoamingAccessEnabled,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AutoApproveRoamingAgents")]
		AgentSettingsXmlData_AutoApproveRoamingAgents,

		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_RoamingHelloInterval")]
		AgentSettingsXmlData_RoamingHelloInterval,

		/// <summary>
		/// The ComputerDiscoveryDomain_Checked member, with its own prefix, sits between two
		/// ComputerDiscoverySettings_ members. DeploymentCredential_Checked uses the same field
		/// name under another prefix.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ComputerDiscoverySettings_DiscoverComputersOnAllDomains")]
		ComputerDiscoverySettings_DiscoverComputersOnAllDomains,

		[Description("Enum_PropertyNameEnum_ComputerDiscoveryDomain_Checked")]
		ComputerDiscoveryDomain_Checked,

		[Description("Enum_PropertyNameEnum_ComputerDiscoverySettings_ComputerDiscoveryDomain")]
		ComputerDiscoverySettings_ComputerDiscoveryDomain,

		/// <summary>
		/// These three CseLicense_ members extend the licence group that ended at 10. Their values
		/// lie far from the first block.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_NumberOfLicensedHyperVSeats")]
		CseLicense_NumberOfLicensedHyperVSeats,
		
		[Description("Enum_PropertyNameEnum_CseLicense_NumberOfHyperVSeatsInUse")]
		CseLicense_NumberOfHyperVSeatsInUse,
		
		[Description("Enum_PropertyNameEnum_CseLicense_HyperVHostExpirationDate")]
		CseLicense_HyperVHostExpirationDate,

		/// <summary>
		/// CustomScanSchedule_ lists its fields in reverse alphabetical order from StopTime to
		/// EnableMon, and the days run backwards: Sun, Sat, Fri, Thu, Wed, Tue, Mon. For example,
		/// CustomScanSchedule_EnableSun + 1 equals CustomScanSchedule_EnableSat.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_StopTime")]
		CustomScanSchedule_StopTime,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_StartTime")]
		CustomScanSchedule_StartTime,
		
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanThreadPriority")]
		CustomScanSchedule_ScanThreadPriority,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanRootkits")]
		CustomScanSchedule_ScanRootkits,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanRegistry")]
		CustomScanSchedule_ScanRegistry,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanProcesses")]
		CustomScanSchedule_ScanProcesses,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanCookies")]
		CustomScanSchedule_ScanCookies,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanCommonSpywareFileTypesOnly")]
		CustomScanSchedule_ScanCommonSpywareFileTypesOnly,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_ScanArchives")]
		CustomScanSchedule_ScanArchives,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_RepeatHours")]
		CustomScanSchedule_RepeatHours,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_FilesToScan")]
		CustomScanSchedule_FilesToScan,
		
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableSun")]
		CustomScanSchedule_EnableSun,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableSat")]
		CustomScanSchedule_EnableSat,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableFri")]
		CustomScanSchedule_EnableFri,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableThu")]
		CustomScanSchedule_EnableThu,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableWed")]
		CustomScanSchedule_EnableWed,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableTue")]
		CustomScanSchedule_EnableTue,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableMon")]
		CustomScanSchedule_EnableMon,

		/// <summary>
		/// CustomScanSchedule_EnableScan follows the day flags here, while DeepScanSchedule_ and
		/// QuickScanSchedule_ place EnableScan between Sat and Sun.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EnableScan")]
		CustomScanSchedule_EnableScan,

		/// <summary>
		/// These custom scan event names put the verb first (AddedNewCustomScan, RemovedCustomScan,
		/// AddedScanLocation, RemovedScanLocation, EditedScanLocation). A suffix test for "_Added"
		/// or "_Removed" does not match them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_AddedNewCustomScan")]
		CustomScanSchedule_AddedNewCustomScan,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_RemovedCustomScan")]
		CustomScanSchedule_RemovedCustomScan,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_AddedScanLocation")]
		CustomScanSchedule_AddedScanLocation,
		
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_RemovedScanLocation")]
		CustomScanSchedule_RemovedScanLocation,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_EditedScanLocation")]
		CustomScanSchedule_EditedScanLocation,

		/// <summary>
		/// VssConfig_PatchManagementDefsUpdatedAt is one more VssConfig_ timestamp ending in "At",
		/// apart from the others.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_PatchManagementDefsUpdatedAt")]
		VssConfig_PatchManagementDefsUpdatedAt,

		/// <summary>
		/// UseRapidScan appears under four prefixes in a row: ScanXmlData_, CustomScanSchedule_,
		/// DeepScanSchedule_ and QuickScanSchedule_. The Deep + 1 = Quick pairing holds for this
		/// pair.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ScanXmlData_UseRapidScan")]
		ScanXmlData_UseRapidScan,

		[Description("Enum_PropertyNameEnum_CustomScanSchedule_UseRapidScan")]
		CustomScanSchedule_UseRapidScan,

		[Description("Enum_PropertyNameEnum_DeepScanSchedule_UseRapidScan")]
		DeepScanSchedule_UseRapidScan,

		[Description("Enum_PropertyNameEnum_QuickScanSchedule_UseRapidScan")]
		QuickScanSchedule_UseRapidScan,

		/// <summary>
		/// This DeploymentSettings_ member has a key.
		/// DeploymentSettingsXmlData_AllowRoamingAgentInstallation at the end of the enum has the
		/// same field name and no Description.
		/// </summary>
		[Description("Enum_PropertyNameEnum_DeploymentSettings_AllowRoamingAgentInstallation")]
		DeploymentSettings_AllowRoamingAgentInstallation,

		/// <summary>
		/// The four RoamingAgentInstaller_ members form one contiguous group: InstallerActivated,
		/// InstallerDeactivated, InstallerExpirationDate and MaxInstallationsAllowed.
		/// </summary>
		[Description("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerActivated")]
		RoamingAgentInstaller_InstallerActivated,

		[Description("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerDeactivated")]
		RoamingAgentInstaller_InstallerDeactivated,

		[Description("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerExpirationDate")]
		RoamingAgentInstaller_InstallerExpirationDate,

		[Description("Enum_PropertyNameEnum_RoamingAgentInstaller_MaxInstallationsAllowed")]
		RoamingAgentInstaller_MaxInstallationsAllowed,

		/// <summary>
		/// Keys from here on start with "PropertyNameEnum_" without the "Enum_" prefix used above.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_Enable")]
		DeviceControl_Enable,

		/// <summary>
		/// DeviceControl_ForceEncryption and DeviceControl_AllowTemporaryOfflineAccess are general
		/// device control settings. DeviceControl_TemporaryAccess, further down, is a separate
		/// member.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_ForceEncryption")]
		DeviceControl_ForceEncryption,
				
		[Description("PropertyNameEnum_DeviceControl_AllowTemporaryOfflineAccess")]
		DeviceControl_AllowTemporaryOfflineAccess,

		/// <summary>
		/// AllDevices, USB, FireWire, ATAIDE, SCSI, PCMCIA and BlueTooth use single-prefix keys.
		/// The device-type members further down use the doubled "DeviceControl_DeviceControl_"
		/// keys.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_AllDevices")]
		DeviceControl_AllDevices,

		[Description("PropertyNameEnum_DeviceControl_USB")]
		DeviceControl_USB,

		[Description("PropertyNameEnum_DeviceControl_FireWire")]
		DeviceControl_FireWire,

		[Description("PropertyNameEnum_DeviceControl_ATAIDE")]
		DeviceControl_ATAIDE,

		[Description("PropertyNameEnum_DeviceControl_SCSI")]
		DeviceControl_SCSI,

		[Description("PropertyNameEnum_DeviceControl_PCMCIA")]
		DeviceControl_PCMCIA,

		[Description("PropertyNameEnum_DeviceControl_BlueTooth")]
		DeviceControl_BlueTooth,

		/// <summary>
		/// The exclusion events follow a New, Update, Remove pattern for users, groups and devices.
		/// SpecificDevice has only New and Update. The privilege members mix
		/// "NewExclusionDevicePrivilege" with "UpdateExclusionPrivilege" and
		/// "RemoveExclusionPrivilege".
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_NewUserExclusion")]
		DeviceControl_NewUserExclusion,

		[Description("PropertyNameEnum_DeviceControl_UpdateUserExclusion")]
		DeviceControl_UpdateUserExclusion,

		[Description("PropertyNameEnum_DeviceControl_RemoveUserExclusion")]
		DeviceControl_RemoveUserExclusion,

		[Description("PropertyNameEnum_DeviceControl_NewGroupExclusion")]
		DeviceControl_NewGroupExclusion,

		[Description("PropertyNameEnum_DeviceControl_UpdateGroupExclusion")]
		DeviceControl_UpdateGroupExclusion,

		[Description("PropertyNameEnum_DeviceControl_RemoveGroupExclusion")]
		DeviceControl_RemoveGroupExclusion,

		[Description("PropertyNameEnum_DeviceControl_NewDeviceExclusion")]
		DeviceControl_NewDeviceExclusion,

		[Description("PropertyNameEnum_DeviceControl_UpdateDeviceExclusion")]
		DeviceControl_UpdateDeviceExclusion,

		[Description("PropertyNameEnum_DeviceControl_RemoveDeviceExclusion")]
		DeviceControl_RemoveDeviceExclusion,

		[Description("PropertyNameEnum_DeviceControl_NewSpecificDeviceExclusion")]
		DeviceControl_NewSpecificDeviceExclusion,

		[Description("PropertyNameEnum_DeviceControl_UpdateSpecificDeviceExclusion")]
		DeviceControl_UpdateSpecificDeviceExclusion,

		[Description("PropertyNameEnum_DeviceControl_NewExclusionDevicePrivilege")]
		DeviceControl_NewExclusionDevicePrivilege,

		[Description("PropertyNameEnum_DeviceControl_UpdateExclusionPrivilege")]
		DeviceControl_UpdateExclusionPrivilege,

		[Description("PropertyNameEnum_DeviceControl_RemoveExclusionPrivilege")]
		DeviceControl_RemoveExclusionPrivilege,

		[Description("PropertyNameEnum_DeviceControl_NewExclusionPortPrivilege")]
		DeviceControl_NewExclusionPortPrivilege,

		/// <summary>
		/// RemovedUser, RemovedGroup, AddedUser and AddedGroup use past-tense verbs and are
		/// separate members from RemoveUserExclusion and the other exclusion events above.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_RemovedUser")]
		DeviceControl_RemovedUser,

		[Description("PropertyNameEnum_DeviceControl_RemovedGroup")]
		DeviceControl_RemovedGroup,

		[Description("PropertyNameEnum_DeviceControl_AddedUser")]
		DeviceControl_AddedUser,

		[Description("PropertyNameEnum_DeviceControl_AddedGroup")]
		DeviceControl_AddedGroup,

		/// <summary>
		/// This AgentSettingsXmlData_ member sits inside the device control run but keeps the older
		/// "Enum_PropertyNameEnum_" key. A lookup that assumes one key style per region would miss
		/// it.
		/// </summary>
		[Description("Enum_PropertyNameEnum_AgentSettingsXmlData_AllowUserToOpenZENVIVIO")]
		AgentSettingsXmlData_AllowUserToOpenZENVIVIO,

		/// <summary>
		/// This key has a single "DeviceControl_", while the run that follows doubles it.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_TemporaryAccess")]
		DeviceControl_TemporaryAccess,

		/// <summary>
		/// Keys in this run repeat "DeviceControl_" twice, while the member names carry it once.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_CDsDVDs")]
		DeviceControl_CDsDVDs,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Floppies")]
		DeviceControl_Floppies,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Removable")]
		DeviceControl_Removable,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_COM")]
		DeviceControl_COM,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_LPT")]
		DeviceControl_LPT,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Tapes")]
		DeviceControl_Tapes,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Modems")]
		DeviceControl_Modems,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_SmartCardReaders")]
		DeviceControl_SmartCardReaders,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_WindowsCEHandheld")]
		DeviceControl_WindowsCEHandheld,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Palm")]
		DeviceControl_Palm,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Scanners")]
		DeviceControl_Scanners,

		/// <summary>
		/// DeviceControl_Scanners and DeviceControl_PDOScanners are separate members with separate
		/// keys.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_PDOScanners")]
		DeviceControl_PDOScanners,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_UserDefinedDevices")]
		DeviceControl_UserDefinedDevices,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_USBPrinters")]
		DeviceControl_USBPrinters,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_BlackBerry")]
		DeviceControl_BlackBerry,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_UnknownEncryptedMedia")]
		DeviceControl_UnknownEncryptedMedia,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_BlueToothPort")]
		DeviceControl_BlueToothPort,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_WirelessNICs")]
		DeviceControl_WirelessNICs,

		/// <summary>
		/// DeviceControl_IrDAPort has a doubled-prefix key and is a separate member from
		/// DeviceControl_IrDA further down.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_IrDAPort")]
		DeviceControl_IrDAPort,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_InternalHardDrives")]
		DeviceControl_InternalHardDrives,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_PS2")]
		DeviceControl_PS2,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Biometric")]
		DeviceControl_Biometric,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_WindowsPortables")]
		DeviceControl_WindowsPortables,

		/// <summary>
		/// A name made of the prefix and digits, DeviceControl_1394, is a legal member name because
		/// it does not start with a digit. It parses by name like the others.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_1394")]
		DeviceControl_1394,

		/// <summary>
		/// This key has a single "DeviceControl_", unlike the neighbouring device-type keys.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_IrDA")]
		DeviceControl_IrDA,

		/// <summary>
		/// DeviceControl_Internal and DeviceControl_InternalHardDrives are separate members, and a
		/// StartsWith("DeviceControl_Internal") test matches both.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_Internal")]
		DeviceControl_Internal,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_NonEncryptedMedia")]
		DeviceControl_NonEncryptedMedia,

		[Description("PropertyNameEnum_DeviceControl_DeviceControl_RemoteFS")]
		DeviceControl_RemoteFS,

		/// <summary>
		/// Despite its name, DeviceControl_None is not 0 and is not NoProperty. It is an ordinary
		/// member with its own position and key.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_DeviceControl_None")]
		DeviceControl_None,

		/// <summary>
		/// DeviceControl_NewCategory and DeviceControl_NewExclusion use the "PropertyNameEnum_" key
		/// style, just before the run of keys that have no prefix at all.
		/// </summary>
		[Description("PropertyNameEnum_DeviceControl_NewCategory")]
		DeviceControl_NewCategory,

		[Description("PropertyNameEnum_DeviceControl_NewExclusion")]
		DeviceControl_NewExclusion,

		/// <summary>
		/// These keys have no "PropertyNameEnum_" prefix at all and equal the member name exactly.
		/// </summary>
		[Description("DeviceControl_NewExclusionForUserOrGroup")]
		DeviceControl_NewExclusionForUserOrGroup,

		[Description("DeviceControl_UpdatedUserName")]
		DeviceControl_UpdatedUserName,

		/// <summary>
		/// The exclusion detail members run Access, Bus, DriveType, Encryption, Expiration,
		/// HardwareID and HardwareSerialID. Like their neighbours, each key equals the member name.
		/// </summary>
		[Description("DeviceControl_ExclusionAccess")]
		DeviceControl_ExclusionAccess,

		[Description("DeviceControl_ExclusionBus")]
		DeviceControl_ExclusionBus,

		[Description("DeviceControl_ExclusionDriveType")]
		DeviceControl_ExclusionDriveType,

		[Description("DeviceControl_ExclusionEncryption")]
		DeviceControl_ExclusionEncryption,

		[Description("DeviceControl_ExclusionExpiration")]
		DeviceControl_ExclusionExpiration,

		[Description("DeviceControl_ExclusionHardwareID")]
		DeviceControl_ExclusionHardwareID,

		[Description("DeviceControl_ExclusionHardwareSerialID")]
		DeviceControl_ExclusionHardwareSerialID,

		[Description("DeviceControl_RemoveExclusionUserOrGroup")]
		DeviceControl_RemoveExclusionUserOrGroup,

		/// <summary>
		/// DeviceControl_AuditingLevel is the last member whose key has no prefix. The next member
		/// returns to "Enum_PropertyNameEnum_".
		/// </summary>
		[Description("DeviceControl_AuditingLevel")]
		DeviceControl_AuditingLevel,

		/// <summary>
		/// The WebTrafficProtectionXmlData_ prefix has just these two members.
		/// </summary>
		[Description("Enum_PropertyNameEnum_WebTrafficProtectionXmlData_BlockPotentialThreats")]
		WebTrafficProtectionXmlData_BlockPotentialThreats,

		[Description("Enum_PropertyNameEnum_WebTrafficProtectionXmlData_AllowUserToConfigureWebTrafficProtection")]
		WebTrafficProtectionXmlData_AllowUserToConfigureWebTrafficProtection,

		/// <summary>
		/// WebFilterSettingsXmlData_AllowUsersToConfigure has the same field name as
		/// ActiveProtectionSettingsXmlData_AllowUsersToConfigure and is a separate member with its
		/// own key.
		/// </summary>
		[Description("Enum_PropertyNameEnum_WebFilterSettingsXmlData_AllowUsersToConfigure")]
		WebFilterSettingsXmlData_AllowUsersToConfigure,


		[Description("Enum_PropertyNameEnum_ActiveProtectionSettingsXmlData_AVCEnabled")]
		ActiveProtectionSettingsXmlData_AVCEnabled,

		/// <summary>
		/// VssConfig_DownloadVEPAgent and VssConfig_DownloadVPEAgent are separate members with
		/// separate keys, even though the names differ only in letter order.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_DownloadVEPAgent")]
		VssConfig_DownloadVEPAgent,

		/// <summary>
		/// The key lacks the "Enum_" prefix used by the other SiteServiceSettingsXmlData entries.
		/// </summary>
		[Description("PropertyNameEnum_SiteServiceSettingsXmlData_RemoveShutdownedAgentsInDays")]
		SiteServiceSettingsXmlData_RemoveShutdownedAgentsInDays,

		/// <summary>
		/// Here the day-count member comes before its flag, so RemoveShutdownedAgents is
		/// RemoveShutdownedAgentsInDays + 1. This is the reverse of the RemoveInactiveAgents pair.
		/// </summary>
		[Description("PropertyNameEnum_SiteServiceSettingsXmlData_RemoveShutdownedAgents")]
		SiteServiceSettingsXmlData_RemoveShutdownedAgents,

		/// <summary>
		/// ServersXmlData_PreferInternetForUpdates extends the ServersXmlData_ fields listed much
		/// earlier.
		/// </summary>
		[Description("Enum_PropertyNameEnum_ServersXmlData_PreferInternetForUpdates")]
		ServersXmlData_PreferInternetForUpdates,

		/// <summary>
		/// VssConfig_ChunkSizeToPurgeAgents is one more VssConfig_ member far from the main block.
		/// </summary>
		[Description("Enum_PropertyNameEnum_VssConfig_ChunkSizeToPurgeAgents")]
		VssConfig_ChunkSizeToPurgeAgents,

		/// <summary>
		/// The enabling member uses the prefix "URLContentFiltering_", while the category members
		/// use "URLContentFilter_". A single prefix test does not catch all three.
		/// </summary>
		[Description("Enum_PropertyNameEnum_URLContentFiltering_Enabled")]
		URLContentFiltering_Enabled,

		[Description("Enum_PropertyNameEnum_URLContentFilter_Category_Blocked")]
		URLContentFilter_Category_Blocked,

		[Description("Enum_PropertyNameEnum_URLContentFilter_Category_OrderChanged")]
		URLContentFilter_Category_OrderChanged,

		/// <summary>
		/// StealthModeEnabled has an "Enum_" key. The five BasicFirewallSettingsXmlData_ Log…
		/// members right after it use keys without "Enum_".
		/// </summary>
		[Description("Enum_PropertyNameEnum_BasicFirewallSettingsXmlData_StealthModeEnabled")]
		BasicFirewallSettingsXmlData_StealthModeEnabled,

		/// <summary>
		/// CseLicense_IsAutoRenew is the last CseLicense_ member.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CseLicense_IsAutoRenew")]
		CseLicense_IsAutoRenew,

		/// <summary>
		/// The five Log… members run LogEvents, then the app, port, network and advanced rule
		/// events.
		/// </summary>
		[Description("PropertyNameEnum_BasicFirewallSettingsXmlData_LogEvents")]
		BasicFirewallSettingsXmlData_LogEvents,

		[Description("PropertyNameEnum_BasicFirewallSettingsXmlData_LogAppRulesEvents")]
		BasicFirewallSettingsXmlData_LogAppRulesEvents,

		[Description("PropertyNameEnum_BasicFirewallSettingsXmlData_LogPortRulesEvents")]
		BasicFirewallSettingsXmlData_LogPortRulesEvents,

		[Description("PropertyNameEnum_BasicFirewallSettingsXmlData_LogNetworkRulesEvents")]
		BasicFirewallSettingsXmlData_LogNetworkRulesEvents,

		[Description("PropertyNameEnum_BasicFirewallSettingsXmlData_LogAdvancedRulesEvents")]
		BasicFirewallSettingsXmlData_LogAdvancedRulesEvents,

		/// <summary>
		/// NoProperty sits far from position 0. A zero or uninitialised value does not mean "no
		/// property". Code that wants this meaning has to assign NoProperty explicitly.
		/// </summary>
		[Description("PropertyNameEnum_NoProperty")]
		NoProperty,

		/// <summary>
		/// The four HealthReportSchedule_ members are the last group with Description keys before
		/// the run without them.
		/// </summary>
		[Description("Enum_PropertyNameEnum_HealthReportSchedule_Enabled")]
		HealthReportSchedule_Enabled,

		[Description("Enum_PropertyNameEnum_HealthReportSchedule_Recipients")]
		HealthReportSchedule_Recipients,

		[Description("Enum_PropertyNameEnum_HealthReportSchedule_RunDay")]
		HealthReportSchedule_RunDay,

		[Description("Enum_PropertyNameEnum_HealthReportSchedule_RunTime")]
		HealthReportSchedule_RunTime,
		/// <summary>
		/// From this member through PolicyDeploymentSettings_CARTRebootMessage, 31 members have no
		/// DescriptionAttribute. Reading the attribute with GetCustomAttribute returns null for
		/// them, so label lookups have to handle a missing key in this run.
		/// </summary>
		AgentCommandSent,
		AgentDeleted,
		AgentShutdownRequested,
		/// <summary>
		/// CustomKnownSettingsXmlData_ lists its Bad members before its Good members, the reverse
		/// of the keyed CustomKnownGood_ and CustomKnownBad_ pairs above.
		/// </summary>
		CustomKnownSettingsXmlData_BadItemAdded,
		CustomKnownSettingsXmlData_BadItemDescription,
		CustomKnownSettingsXmlData_BadItemRemoved,
		CustomKnownSettingsXmlData_GoodItemAdded,
		CustomKnownSettingsXmlData_GoodItemDescription,
		CustomKnownSettingsXmlData_GoodItemRemoved,
		/// <summary>
		/// OnAccessExtensionsXmlData_ uses Item and OverrideItem, each with Added, Enabled and
		/// Removed. This prefix lacks the "Item" that appears in OnAccessExtensionsItemXmlData_.
		/// </summary>
		OnAccessExtensionsXmlData_ItemAdded,
		OnAccessExtensionsXmlData_ItemEnabled,
		OnAccessExtensionsXmlData_ItemRemoved,
		OnAccessExtensionsXmlData_OverrideItemAdded,
		OnAccessExtensionsXmlData_OverrideItemEnabled,
		OnAccessExtensionsXmlData_OverrideItemRemoved,
		/// <summary>
		/// The name is all capitals with a numeric suffix. Enum.Parse matches it only with that
		/// exact spelling unless ignoreCase is set.
		/// </summary>
		PN_MACHINENAME_001,
		/// <summary>
		/// These ManageByManufacturer_ members and PatchManagement_ManageByProduct_Added have no
		/// keys. The keyed ManageByProduct_ members are higher up.
		/// </summary>
		PatchManagement_ManageByManufacturer_Added,
		PatchManagement_ManageByManufacturer_Approved,
		PatchManagement_ManageByManufacturer_Disapproved,
		PatchManagement_ManageByProduct_Added,
		/// <summary>
		/// The Exclusions_ and Inclusions_ groups reuse the Added, Machine and Removed fields of
		/// ExclusionScopes_ and MachineListScopes_. Their names split into three parts.
		/// </summary>
		PolicyDeploymentMachineListScopes_Exclusions_Added,
		PolicyDeploymentMachineListScopes_Exclusions_Machine,
		PolicyDeploymentMachineListScopes_Exclusions_Removed,
		PolicyDeploymentMachineListScopes_Inclusions_Added,
		PolicyDeploymentMachineListScopes_Inclusions_Machine,
		PolicyDeploymentMachineListScopes_Inclusions_Removed,
		/// <summary>
		/// Reboot has no prefix and no key, so splitting its name gives one part and no resource
		/// label is attached.
		/// </summary>
		Reboot,
		/// <summary>
		/// These three DeploymentSettingsXmlData_ members repeat field names from the keyed
		/// DeploymentSettings_ members and carry no Description.
		/// </summary>
		DeploymentSettingsXmlData_EnableScheduledDeployment,
		DeploymentSettingsXmlData_DailySchedule,
		DeploymentSettingsXmlData_AllowRoamingAgentInstallation,
		/// <summary>
		/// This PolicyDeploymentSettings_ member has no key, unlike the other
		/// PolicyDeploymentSettings_ members.
		/// </summary>
		PolicyDeploymentSettings_CARTRebootMessage,

		/// <summary>
		/// CustomScanSchedule_RandomizeWindow is the last member and so has the highest value. It
		/// is the only CustomScanSchedule_ member outside that group's block. It has no trailing
		/// comma, so a member added after it needs one inserted first.
		/// </summary>
		[Description("Enum_PropertyNameEnum_CustomScanSchedule_RandomizeWindow")]
		CustomScanSchedule_RandomizeWindow
	}
}
