/*
 * Declares the enumerations the rest of the program uses for access levels, patch scheduling and
 * state, alerts, firewall rules, agent deployment, policy kinds and database checks, with no logic
 * of its own. Many members carry a DescriptionAttribute whose string follows a Type_Member
 * pattern, while the firewall port and protocol enums carry literal service names; a member
 * without the attribute yields null when that attribute is read through reflection. Integer values
 * matter: some enums set explicit, negative or gapped values, and elsewhere each value comes from
 * declaration order, so inserting, removing or reordering a member renumbers every implicit member
 * after it.
 */
namespace Enterprise.Arsenal.Data
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Custom is -1 so that None, ReadOnly and ReadWrite keep 0, 1 and 2; a numeric comparison such
	/// as level &gt;= ReadOnly then rises with access and leaves Custom below None.
	/// </summary>
	public enum AccessLevelEnum
	{
		[Description("Enum_AccessLevelEnum_Custom")]
		Custom = -1,
		[Description("Enum_AccessLevelEnum_None")]
		None,
		[Description("Enum_AccessLevelEnum_ReadOnly")]
		ReadOnly,
		[Description("Enum_AccessLevelEnum_ReadWrite")]
		ReadWrite
	}

	public enum ManagePatchesByEnum
	{
		[Description("ManagePatchesByEnum_Product")]
		Product = 0,
		[Description("ManagePatchesByEnum_Patch")]
		Patch
	}

	public enum PatchLevelEnum
	{
		[Description("PatchLevelEnum_FullyPatched")]
		Patched = 0,
		[Description("PatchLevelEnum_Unpatched")]
		Unpatched,
		[Description("PatchLevelEnum_NotYetScanned")]
		NotYetScanned
	}

	/// <summary>
	/// Daily has no Description and takes 2 after Monthly; moving it above Monthly would make
	/// Monthly 2 and Daily 1.
	/// </summary>
	public enum PatchManagementScheduleBy
	{
		[Description("PatchManagementSchedulingBy_Weekly")]
		Weekly = 0,
		[Description("PatchManagementSchedulingBy_Monthly")]
		Monthly,
		Daily
	}

	public enum PatchManagementMonthlyScheduleBy
	{
		[Description("PatchManagementMonthlyScheduleBy_DayOfMonth")]
		DayOfMonth = 0,
		[Description("PatchManagementMonthlyScheduleBy_WeekdayOfMonth")]
		WeekdayOfMonth
	}

	/// <summary>
	/// Numbering starts at 1, giving First 1 through Last 5, so the default value 0 of this type
	/// names no member and Enum.IsDefined returns false for it.
	/// </summary>
	public enum PatchManagement_Schedule_WeekdayOrderEnum
	{
		[Description("PatchManagement_Schedule_WeekdayOrderEnum_First")]
		First = 1,
		[Description("PatchManagement_Schedule_WeekdayOrderEnum_Second")]
		Second,
		[Description("PatchManagement_Schedule_WeekdayOrderEnum_Third")]
		Third,
		[Description("PatchManagement_Schedule_WeekdayOrderEnum_Fourth")]
		Fourth,
		[Description("PatchManagement_Schedule_WeekdayOrderEnum_Last")]
		Last
	}

	public enum AgentStateForProductEnum
	{
		OutOfDate,
		ScheduledForInstallation,
		UpToDate
	}

	public enum AgentControlQueryEnum
	{
		AllAgentsOnPolicy = 0,
		TenNewest,
		Last10WithSeverityFound,
		Last10WithThreatsFound
	}

	/// <summary>
	/// Only NewPatch 0 through APAgentInstallationFailed 7 carry a Description; NeedsCredentials
	/// follows as 8 and UntrustedCertificates ends the list at 17, so a member added anywhere but
	/// the end shifts every later value.
	/// </summary>
	public enum AlertTypeEnum
	{
		[Description("AlertTypeEnum_NewPatch")]
		NewPatch = 0,
		[Description("AlertTypeEnum_FailedPatch")]
		FailedPatch,
		[Description("AlertTypeEnum_NewProduct")]
		NewProduct,
		[Description("AlertTypeEnum_RebootRequired")]
		RebootRequired,
		[Description("AlertTypeEnum_InfectedMissingPatch")]
		InfectedMissingPatch,
		[Description("AlertTypeEnum_InfectedMissingPatches")]
		InfectedMissingPatches,
		[Description("AlertTypeEnum_WindowsUpdateDisabled")]
		WindowsUpdateDisabled,
		[Description("AlertTypeEnum_APAgentInstallationFailed")]
		APAgentInstallationFailed,
		NeedsCredentials,
		DeviceControlManagedByLumension,
		ExceedingLicense,
		AntivirusNotInstalled,
		InfectedAgent,
		AgentCommunicationFailed,
		AgentInfoInfection,
		IncompatibleOS,
		Offline_Agent,
		UntrustedCertificates
	}

	public enum ManualDeployType
	{
		Msi = 0,
		Mst,
		Exe
	}

	public enum PatchStateEnum
	{
		[Description("PatchStateEnum_NotNeeded")]
		NotNeeded = 0,
		[Description("PatchStateEnum_Missing")]
		Missing,
		[Description("PatchStateEnum_Installed")]
		Installed,
	}

	/// <summary>
	/// Failed through Installed take 0 to 5 and carry a Description; NotApplied through Running
	/// continue as 6 to 10 without one.
	/// </summary>
	public enum PatchStatusEnum
	{
		[Description("PatchStatusEnum_Failed")]
		Failed = 0,
		[Description("PatchStatusEnum_Missing")]
		Missing,
		[Description("PatchStatusEnum_Pending")]
		Pending,
		[Description("PatchStatusEnum_Installing")]
		Installing,
		[Description("PatchStatusEnum_NeedsReboot")]
		NeedsReboot,
		[Description("PatchStatusEnum_Installed")]
		Installed,
		NotApplied,
		Available,
		Reviewed,
		Scheduled,
		Running
	}

	/// <summary>
	/// Values are spaced as 0, 10, 20, 40, 60 and 100, so severities compare by number, for example
	/// Critical &gt; Important; casting an in-between integer such as 30 yields an unnamed value
	/// that still orders between Low and Moderate.
	/// </summary>
	public enum PatchSeverityEnum
	{
		[Description("PatchSeverityEnum_NoneFound")]
		NoneFound = 0,
		[Description("PatchSeverityEnum_Unknown")]
		Unknown = 10,
		[Description("PatchSeverityEnum_Low")]
		Low = 20,
		[Description("PatchSeverityEnum_Moderate")]
		Moderate = 40,
		[Description("PatchSeverityEnum_Important")]
		Important = 60,
		[Description("PatchSeverityEnum_Critical")]
		Critical = 100
	}

	/// <summary>
	/// Explicit values run from VssConfig 0 to DeviceControl 17; Agent, Configuration and
	/// OT_COMPUTER continue implicitly as 18, 19 and 20 and have no Description.
	/// </summary>
	public enum ObjectTypeEnum
	{
		[Description("Enum_ObjectTypeEnum_VssConfig")]
		VssConfig = 0,
		[Description("Enum_ObjectTypeEnum_VssLicense")]
		VssLicense = 1,
		[Description("Enum_ObjectTypeEnum_Policy")]
		Policy = 2,
		[Description("Enum_ObjectTypeEnum_FirewallTemplate")]
		FirewallTemplate = 3,
		[Description("Enum_ObjectTypeEnum_ServiceStatus")]
		ServiceStatus = 4,
		[Description("Enum_ObjectTypeEnum_RemovedAgent")]
		RemovedAgent = 5,
		[Description("Enum_ObjectTypeEnum_RebootedAgent")]
		RebootedAgent = 6,
		[Description("Enum_ObjectTypeEnum_StartedAgent")]
		StartedAgent = 7,
		[Description("Enum_ObjectTypeEnum_StoppedAgent")]
		StoppedAgent = 8,
		[Description("Enum_ObjectTypeEnum_MDMRequestDeviceLocation")]
		MDMRequestDeviceLocation = 9,
		[Description("Enum_ObjectTypeEnum_MDMRequestWipeIOSDevice")]
		MDMRequestWipeIOSDevice = 10,
		[Description("Enum_ObjectTypeEnum_MDMRequestLockIOSDevice")]
		MDMRequestLockIOSDevice = 11,
		[Description("Enum_ObjectTypeEnum_MDMRequestLockAndroidDevice")]
		MDMRequestLockAndroidDevice = 12,
		[Description("Enum_ObjectTypeEnum_MDMRequestWipeAndroidDevice")]
		MDMRequestWipeAndroidDevice = 13,
		[Description("Enum_ObjectTypeEnum_MDMAndroidSoundAlarm")]
		MDMAndroidSoundAlarm = 14,
		[Description("Enum_ObjectTypeEnum_MDMRequestClearPasscodeForDevice")]
		MDMRequestClearPasscodeForDevice = 15,
		[Description("Enum_ObjectTypeEnum_RoamingAgentInstaller")]
		RoamingAgentInstaller = 16,
		[Description("Enum_ObjectTypeEnum_DeviceControl")]
		DeviceControl = 17,
		Agent,
		Configuration,
		OT_COMPUTER
	}

	public enum FirewallPortDirectionEnum
	{
		[Description("Enum_FirewallPortDirectionEnum_Both")]
		Both = 0,
		[Description("Enum_FirewallPortDirectionEnum_In")]
		Inbound,
		[Description("Enum_FirewallPortDirectionEnum_Out")]
		Outbound
	}

	/// <summary>
	/// Each value is the port number itself, so casting a member to int gives the port, for example
	/// Https to 443; the Description holds a literal service name rather than a Type_Member string.
	/// No member is 0, so the default value of this type names nothing.
	/// </summary>
	public enum FirewallPortEnum
	{
		[Description("Echo")]
		Echo = 7,
		[Description("FTP-data")]
		FtpData = 20,
		[Description("FTP-control")]
		FtpControl = 21,
		[Description("Telnet")]
		Telnet = 23,
		[Description("SMTP")]
		SMTP = 25,
		[Description("DNS")]
		DNS = 53,
		[Description("FTP-Control")]
		FtpControl2 = 67,
		[Description("dhcpc")]
		Dhcpc = 68,
		[Description("tFTP")]
		tFTP = 69,
		[Description("HTTP")]
		HTTP = 80,
		[Description("POP2")]
		POP2 = 109,
		[Description("POP3")]
		POP3 = 110,
		[Description("sFTP")]
		sFTP = 115,
		[Description("nntp")]
		Nntp = 119,
		[Description("ntp")]
		Ntp = 123,
		[Description("netbios_ns")]
		Netbios_ns = 137,
		[Description("netbios_dgm")]
		Netbios_dgm = 138,
		[Description("netbios_ssn")]
		Netbios_ssn = 139,
		[Description("imap4")]
		Imap4 = 143,
		[Description("irc")]
		Irc = 194,
		[Description("IPX")]
		IPX = 213,
		[Description("LDAP")]
		LDAP = 389,
		[Description("netware-ip")]
		Netware = 396,
		[Description("HTTPS")]
		Https = 443,
		[Description("microsoft_ds")]
		Microsoft_ds = 445,
		[Description("conference")]
		Conference = 531,
		[Description("ldaps")]
		Ldpas = 636,
	}

	public enum FirewallPortTypeEnum
	{
		[Description("Enum_FirewallPortTypeEnum_Single")]
		Single = 0,
		[Description("Enum_FirewallPortTypeEnum_Range")]
		Range
	}

	/// <summary>
	/// Values follow the IP protocol numbers, such as TCP 6 and UDP 17; Unknown is declared last
	/// but is 0, so it is also the default value of the type.
	/// </summary>
	public enum FirewallProtocolTypeEnum
	{
		[Description("ICMP")]
		ICMP = 1,
		[Description("IGMP")]
		IGMP = 2,
		[Description("TCP")]
		TCP = 6,
		[Description("UDP")]
		UDP = 17,
		Unknown = 0
	}

	/// <summary>
	/// Description strings do not track member names here: Host reads IPAddress and Subnet reads
	/// Network, so a lookup by member name and one by Description text differ for those two.
	/// </summary>
	public enum FirewallAddressTypeEnum
	{
		[Description("Enum_FirewallAddressTypeEnum_IPAddress")]
		Host = 0,
		[Description("Enum_FirewallAddressTypeEnum_Range")]
		Range,
		[Description("Enum_FirewallAddressTypeEnum_Network")]
		Subnet
	}

	/// <summary>
	/// Unassigned is -1, which makes Allowed the value 0 and therefore the default of an
	/// uninitialised field or array element of this type.
	/// </summary>
	public enum APActionEnum
	{
		[Description("Enum_APActionEnum_Unassigned")]
		Unassigned = -1,
		[Description("Enum_APActionEnum_Allowed")]
		Allowed = 0,
		[Description("Enum_APActionEnum_Blocked")]
		Blocked,
		[Description("Enum_APActionEnum_Quarantined")]
		Quarantined,
		[Description("Enum_APActionEnum_QuarantineFailed")]
		QuarantineFailed
	}

	/// <summary>
	/// Unlike APActionEnum, Unassigned is 0 here, so a default field of this type reads as
	/// Unassigned.
	/// </summary>
	public enum APActorEnum
	{
		[Description("Enum_APActorEnum_Unassigned")]
		Unassigned = 0,
		[Description("Enum_APActorEnum_Subject")]
		Subject,
		[Description("Enum_APActorEnum_Object")]
		Object
	}

	public enum APKnownAsEnum
	{
		[Description("Enum_APKnownAsEnum_Unknown")]
		Unknown = 0,
		[Description("Enum_APKnownAsEnum_Good")]
		Good,
		[Description("Enum_APKnownAsEnum_Bad")]
		Bad,
		[Description("Enum_APKnownAsEnum_Suspicious")]
		Suspicious
	}

	public enum APMonitorTypeEnum
	{
		[Description("Enum_APMonitorTypeEnum_Unassigned")]
		Unassigned = 0,
		[Description("Enum_APMonitorTypeEnum_Registry")]
		Registry,
		[Description("Enum_APMonitorTypeEnum_File")]
		File,
		[Description("Enum_APMonitorTypeEnum_Process")]
		Process
	}

	public enum APEventTypeEnum
	{
		[Description("Enum_APEventTypeEnum_Unassigned")]
		Unassigned = 0,
		[Description("Enum_APEventTypeEnum_Prompt")]
		Prompt,
		[Description("Enum_APEventTypeEnum_Notify")]
		Notify,
		[Description("Enum_APEventTypeEnum_AutoProcess")]
		AutoProcess
	}

	public enum APAuthorityEnum
	{
		[Description("Enum_APAuthorityEnum_Unassigned")]
		Unassigned = 0,
		[Description("Enum_APAuthorityEnum_UserKnown")]
		UserKnown,
		[Description("Enum_APAuthorityEnum_ZenvivioKnown")]
		ZenvivioKnown,
		[Description("Enum_APAuthorityEnum_UnknownParent")]
		UnknownParent,
		[Description("Enum_APAuthorityEnum_Prompted")]
		Prompted,
		[Description("Enum_APAuthorityEnum_Error")]
		Error
	}

	/// <summary>
	/// TestAlert through SRA take 0 to 10 in declaration order, and no member carries a
	/// Description.
	/// </summary>
	public enum EmailAlertTypeEnum
	{
		TestAlert = 0,
		ScanAlert,
		APAlert,
		EmailAVAlert,
		AndroidScanAlert,
		HyperVHostExceededLicense,
		HyperVHostExpiredLicense,
		Generic,
		Report,
		Hosted,
		SRA
	}

	/// <summary>
	/// As in APActionEnum, Unassigned is -1, so None rather than Unassigned is the default value 0.
	/// </summary>
	public enum EmailAVActionEnum
	{
		[Description("Enum_EmailAVActionEnum_Unassigned")]
		Unassigned = -1,
		[Description("Enum_EmailAVActionEnum_None")]
		None = 0,
		[Description("Enum_EmailAVActionEnum_Cleaned")]
		Cleaned,
		[Description("Enum_EmailAVActionEnum_Quarantined")]
		Quarantined,
		[Description("Enum_EmailAVActionEnum_Deleted")]
		Deleted
	}

	public enum PendingAgentCommandTypeEnum
	{
		Site = 0,
		Policy,
		AgentCommonData,
		AgentUniqueData,
		MarkAgentsAsDead
	}

	/// <summary>
	/// Unknown 0 to kNetworkDevice 9 are implicit, while Desktop and Laptop are pinned to 10 and
	/// 11, the values they would get anyway; adding one member before kNetworkDevice would push it
	/// to 10, the same value as Desktop.
	/// </summary>
	public enum AgentDeviceTypeEnum
	{
		[Description("Enum_AgentDeviceTypeEnum_Unknown")]
		Unknown = 0,
		[Description("Enum_AgentDeviceTypeEnum_WindowsWorkstation")]
		WindowsWorkstation,
		[Description("Enum_AgentDeviceTypeEnum_WindowsDomainController")]
		WindowsDomainController,
		[Description("Enum_AgentDeviceTypeEnum_WindowsServer")]
		WindowsServer,
		[Description("Enum_AgentDeviceTypeEnum_MAC")]
		Mac,
		[Description("Enum_AgentDeviceTypeEnum_Android")]
		android,
		[Description("Enum_AgentDeviceTypeEnum_iOS")]
		ios,
		Exchange,
		HyperVGuestVM,
		kNetworkDevice,
		Desktop = 10,
		Laptop = 11
	}

	/// <summary>
	/// Undefined 0 through HyperV 5 are implicit and positive; Server through LOCAL count down by
	/// one from -2 to -12, and PatchManagement needs its explicit -15, since without it it would
	/// take -11 after LOCAL and share the value of OVERRIDE.
	/// </summary>
	public enum PolicyTypeEnum
	{
		Undefined = 0,

		[Description("Enum_PolicyTypeEnum_Windows")]
		Windows,

		[Description("Enum_PolicyTypeEnum_Mac")]
		Mac,

		[Description("Enum_PolicyTypeEnum_Android")]
		Android,

		[Description("Enum_PolicyTypeEnum_iOS")]
		iOS,

		[Description("Enum_PolicyTypeEnum_HyperV")]
		HyperV,

		// Kinds the callers name that the first commit lacks. They are below zero so that the
		// loops over the values (console tree, report criteria) still end at HyperV.
		Server = -2,
		SVA = -3,
		HDP = -4,
		STAND_ALONE = -5,
		StateBased = -6,
		FullScan = -7,
		Incremental = -8,
		ActiveDirectory = -9,
		VDESktop = -10,
		OVERRIDE = -11,
		LOCAL = -12,
		// 005's PolicyTypes.Global and ZENVIVIO_POLICY_TYPE take the two values above it.
		PatchManagement = -15
	}

	public enum AddAndInstallAgentsOptionsEnum
	{
		MoreOptions = 0,
		FewerOptions
	}

	public enum ADEntityTypeEnum
	{
		Undefined,
		User,
		Group
	}

	/// <summary>
	/// Started is 0, Checking 1 and Deploying 2; only the first two carry a Description.
	/// </summary>
	public enum AutoDeploymentQueuerStatus
	{
		[Description("AutoDeploymentQueuerStatus_Started")]
		Started = 0,
		[Description("AutoDeploymentQueuerStatus_CheckingForAgents")]
		Checking,
		Deploying
	}

	/// <summary>
	/// Values come from declaration position, so re-sorting the names renumbers them; for example
	/// Aborted is 17 only because it follows Success at 16, and Ignored_DeactivatedRoamingInstaller
	/// closes the described block at 25.
	/// </summary>
	public enum LastAgentDeployStatusEnum
	{
		[Description("AgentLastDeployStatus_AlreadyInstalled")]
		AlreadyInstalled = 0,
		[Description("AgentLastDeployStatus_ConnectionFailed")]
		ConnectionFailed,
		[Description("AgentLastDeployStatus_Failed_MSIError")]
		Failed_MSIError,
		[Description("AgentLastDeployStatus_FailedColon")]
		FailedColon,
		[Description("AgentLastDeployStatus_FailedToDownloadSoftware")]
		FailedToDownloadSoftware,
		[Description("AgentLastDeployStatus_FailedToLocatePolicy")]
		FailedToLocatePolicy,
		[Description("AgentLastDeployStatus_Ignored_PolicySetting")]
		Ignored_PolicySetting,
		[Description("AgentLastDeployStatus_Ignored_TooManySeats")]
		Ignored_TooManySeats,
		[Description("AgentLastDeployStatus_Ignored_WrongPolicy")]
		Ignored_WrongPolicy,
		[Description("AgentLastDeployStatus_InProgress")]
		InProgress,
		[Description("AgentLastDeployStatus_InvalidPackageType")]
		InvalidPackageType,
		[Description("AgentLastDeployStatus_IssuedDeferredWork")]
		IssuedDeferredWork,
		[Description("AgentLastDeployStatus_LoginFailed")]
		LoginFailed,
		[Description("AgentLastDeployStatus_MicroInstallerDeployed")]
		MicroInstallerDeployed,
		[Description("AgentLastDeployStatus_Pending")]
		Pending,
		[Description("AgentLastDeployStatus_PingFailed")]
		PingFailed,
		[Description("AgentLastDeployStatus_Success")]
		Success,
		[Description("AgentLastDeployStatus_Aborted")]
		Aborted,
		[Description("AgentLastDeployStatus_MissingCredentials")]
		MissingCredentials,
		[Description("AgentLastDeployStatus_ExceptionThrown")]
		ExceptionThrown,
		[Description("AgentLastDeployStatus_NotApplicable")]
		NotApplicable,
		[Description("AgentLastDeployStatus_PendingRoamingInstall")]
		PendingRoamingInstall,
		[Description("AgentLastDeployStatus_RejectedRoamingInstall")]
		RejectedRoamingInstall,
		[Description("AgentLastDeployStatus_Ignored_ExpiredInstaller")]
		Ignored_ExpiredInstaller,
		[Description("AgentLastDeployStatus_Ignored_ExceededMaxRoamingInstalls")]
		Ignored_ExceededMaxRoamingInstalls,
		[Description("AgentLastDeployStatus_Ignored_DeactivatedRoamingInstaller")]
		Ignored_DeactivatedRoamingInstaller,
		/// <summary>
		/// From here on members have no Description and continue from AccessFailed at 26 to
		/// Win32NotAttempted at 53.
		/// </summary>
		AccessFailed,
		AgentIsIncompatible,
		AlreadyAssignedToAnotherPolicy,
		BadUsernamePassword,
		Deploying,
		DeploymentFailed,
		DeploymentFailed_LoginFailed,
		DeploymentFailed_UnhandledError,
		FailedToConnect,
		FailedToFindAgent,
		FailedToRemoteInstall,
		GeneralRemoteInstallerFailure,
		InternalUnknownError,
		LoginSuccessful,
		NoMoreLicenseSeats,
		NotAvailable,
		NotFound,
		NotPingable,
		PUSH1_INSTALLFAILED,
		PUSH3_INSTALLED,
		PUSH4_ACCESSDENIED,
		PUSH6_COMMUNICATIONERROR,
		PingOptionIsOn,
		Queued,
		ReadyForInstallation,
		WaitingForDeferredWork,
		Win32Ignore,
		Win32NotAttempted
	}

	/// <summary>
	/// Value 1 is skipped: ScheduledInstallation is 0 and AutoDeployment 2, after which
	/// ManualAgentInstallation, UserDeployment and WindowsNotValid follow as 3, 4 and 5, so a cast
	/// from 1 gives an unnamed value.
	/// </summary>
	public enum LastAgentDeployReasonEnum
	{
		[Description("AgentLastDeployReason_ScheduledInstallation")]
		ScheduledInstallation = 0,
		[Description("AgentLastDeployReason_AutoDeployment")]
		AutoDeployment = 2,
		[Description("AgentLastDeployReason_ManualAgentInstallation")]
		ManualAgentInstallation,
		UserDeployment,
		WindowsNotValid
	}

	public enum ComputerDiscoveryTypeEnum
	{
		[Description("Enum_ComputerDiscoveryTypeEnum_Manual")]
		Manual = 0,
		[Description("Enum_ComputerDiscoveryTypeEnum_Network")]
		Network,
		[Description("Enum_ComputerDiscoveryTypeEnum_ActiveDirectory")]
		ActiveDirectory,
		ByNetBIOSResolver,
		IP,
		OS
	}

	/// <summary>
	/// Only -1, -2, 11 and 1100 are named, so the default value 0 of this type is neither Success
	/// nor Undefined and reads as an unnamed value.
	/// </summary>
	public enum DeferredWorkItemResponseEnum
	{
		Undefined = -1,
		AuthenticationFailure = -2,

		Reinitialize = 11,
		Success = 1100,
	}

	/// <summary>
	/// None is declared last but is -1, leaving Local as 0 and therefore the default value.
	/// </summary>
	public enum AgentLocationType
	{
		Local = 0,
		Remote,
		None = -1
	}

	/// <summary>
	/// UnSpecifiedFailure is -1 and DBCreated 0; value 4 is skipped before NeedsUpgrade 5, after
	/// which the implicit values run on to SchemaDoesNotExist at 16.
	/// </summary>
	public enum DBTestCreateEnum //BEGIN _ENUM
	{
		/// <summary cref="">Unspecified failure attempting connection.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_UnSpecifiedFailure")]
		UnSpecifiedFailure = -1,
		/// <summary cref="">The database has been created.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_DBCreated")]
		DBCreated = 0,
		/// <summary cref="">Server does not exist.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_ServerDoesNotExist")]
		ServerDoesNotExist,
		/// <summary cref="">Failure to connect to the database server</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_ConnectionFailed")]
		ConnectionFailed,
		/// <summary cref="">Invalid username/password</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_InvalidCredentials")]
		InvalidCredentials,
		/// <summary cref="">Database exists and schema needs to be upgraded.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_NeedsUpgrade")]
		NeedsUpgrade = 5,
		/// <summary cref="">Database version is higher than current release supports. Please upgrade the ZENVIVIO Business client.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_VersionTooHigh")]
		VersionTooHigh,
		/// <summary cref="">The SQL data file already exists.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_SQLDataFileAlreadyExists")]
		SQLDataFileAlreadyExists,
		/// <summary cref="">File access for SQL database denied.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_FileAccessDenied")]
		FileAccessDenied,
		/// <summary cref="">The Master database data file was not found.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_MasterDBFileNotFound")]
		MasterDBFileNotFound,
		/// <summary cref="">Could not read the SQL script file to create the database.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_CannotReadSQLScript")]
		CannotReadSQLScript,
		/// <summary cref="">Invalid SQL Version. Atleast SQL 2005 is required for Zenvivio Viper data base.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_InvalidSQLVersion")]
		InvalidSQLVersion,
		/// <summary cref="">SQL server does not support windows authentication</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_AuthenticationNotMixedMode")]
		AuthenticationNotMixedMode,
		/// <summary cref="">Exception occurred with SQL.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_SQLException")]
		SQLException,
		/// <summary cref="">Tested connection and it passed.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_TestConnectionPassed")]
		TestConnectionPassed,
		/// <summary cref="">Database does not exist.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_DBDoesNotExist")]
		DBDoesNotExist,
		/// <summary cref="">Database Schema not installed, please upgrade your product.</summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_SchemaDoesNotExist")]
		SchemaDoesNotExist,
		/// <summary>
		/// Create_Successful, Database_Doesnt_Exist and Test_Successful alias DBCreated 0,
		/// DBDoesNotExist 15 and TestConnectionPassed 14; they repeat the same Description, so text
		/// fetched by the name that ToString returns matches whichever of two equal-valued names it
		/// picks, and a switch cannot list an alias and its twin as separate cases.
		/// </summary>
		[Description("VC_AdvancedSettings_DatabaseSelector_DBCreated")]
		Create_Successful = DBCreated,
		[Description("VC_AdvancedSettings_DatabaseSelector_DBDoesNotExist")]
		Database_Doesnt_Exist = DBDoesNotExist,
		[Description("VC_AdvancedSettings_DatabaseSelector_TestConnectionPassed")]
		Test_Successful = TestConnectionPassed
	} //END _ENUM
}
