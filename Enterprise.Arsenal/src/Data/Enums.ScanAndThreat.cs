namespace Enterprise.Arsenal.Data
{
	using System.ComponentModel;

	/// <summary>
	/// The scans a policy schedules. A full scan is the deep scan.
	/// </summary>
	public enum ScanTypesEnum
	{
		[Description("Enum_ScanTypesEnum_QuickScan")]
		QuickScan = 0,
		[Description("Enum_ScanTypesEnum_DeepScan")]
		DeepScan,
		[Description("Enum_ScanTypesEnum_CustomScan")]
		CustomScan
	}

	/// <summary>
	/// Which files a scan covers.
	/// </summary>
	public enum FilesToScanTypesEnum
	{
		[Description("Enum_FilesToScanTypesEnum_None")]
		None = 0,
		[Description("Enum_FilesToScanTypesEnum_CommonThreatLocations")]
		MostCommon,
		[Description("Enum_FilesToScanTypesEnum_SystemDriveOnly")]
		SystemDriveOnly,
		[Description("Enum_FilesToScanTypesEnum_AllLocalDrives")]
		AllLocalDrives,
		[Description("Enum_FilesToScanTypesEnum_InternalDrivesOnly")]
		InternalDrivesOnly
	}

	/// <summary>
	/// The thread priority of a scan.
	/// </summary>
	public enum ScanThreadPriorityTypesEnum
	{
		[Description("Enum_ScanThreadPriorityTypesEnum_Lowest")]
		Lowest = 0,
		[Description("Enum_ScanThreadPriorityTypesEnum_Normal")]
		Normal,
		[Description("Enum_ScanThreadPriorityTypesEnum_Highest")]
		Highest
	}

	/// <summary>
	/// The servers of a policy.
	/// </summary>
	public enum ServerTypesEnum
	{
		[Description("Enum_ServerTypesEnum_Policy")]
		Policy = 0,
		[Description("Enum_ServerTypesEnum_Update")]
		Update,
		[Description("Enum_ServerTypesEnum_Reporting")]
		Reporting
	}

	/// <summary>
	/// Threat categories; Dialer is the highest, the categories from it on are dialer kinds.
	/// </summary>
	public enum ThreatCategoryEnum
	{
		Spyware = 1,
		Adware,
		Trojan,
		Rootkit,
		Virus,
		RemoteAccess,
		AdwareDialer,
		HackerActivity,
		PrivilegeUse,
		SecurityRisk,
		UnWanted,
		ActiveSetup,
		SpyShell,
		Dialer
	}

	/// <summary>
	/// Deployment statuses (LASTDEPLOYSTATUSID), sharing the numbers of LastAgentDeployStatusEnum
	/// where they mean the same.
	/// </summary>
	public enum DeployStatusEnum
	{
		Pending = LastAgentDeployStatusEnum.Pending,
		Success = LastAgentDeployStatusEnum.Success,
		Fail = LastAgentDeployStatusEnum.DeploymentFailed,
		CommandSent = 100,
		RebootPending,
		ReactivatePending,
		Uninstall_Successful,
		AD_Install_Send_Only,
		AD_Install_Resend,
		PSEXEC_Install_Send_Only,
		PSEXEC_Install_Resend,
		Both
	}

	/// <summary>
	/// What the agent does at start-up about a scheduled scan it missed.
	/// </summary>
	public enum MissedScanActionEnum
	{
		Ignore = 0,
		PromptUser,
		DelayedStart
	}

	/// <summary>
	/// Threat types of the policy threat actions; Default (0) is the policy-wide default action,
	/// and only the types below Other have categories of their own.
	/// </summary>
	public enum ThreatTypeEnum
	{
		Default = 0,
		PUP_PushPackage = 13,
		CRYPT4_TROJAN = 14,
		Other = 100
	}
}
