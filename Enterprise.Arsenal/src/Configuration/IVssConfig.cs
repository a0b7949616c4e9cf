namespace Enterprise.Arsenal.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Enterprise.Arsenal;
	using Enterprise.Arsenal.Audit;
	using Enterprise.Arsenal.SiteAccessLayer;

	/// <summary>
	/// This interface exposes a VssConfig class for accessing configuration settings
	/// </summary>
	public interface IVssConfig
	{
		/// <summary>
		/// Raised through the audit layer's own handler type rather than System.ComponentModel's,
		/// so subscribers must use that delegate signature.
		/// </summary>
		event Audit.PropertyChangedEventHandler PropertyChanged;

		//////////////
		///Service //
		////////////

		/// <summary>
		/// Details of sites this site sends agent data to.
		/// </summary>
		List<VssConnectionData> ForwardedSiteConnections { get; set; }

		/// <summary>
		/// The public hostname and c-domain suffix that points to our service
		/// Example, "my.service.mydomain.com"
		/// </summary>
		string ServiceFQN { get; set; }

		/// <summary>
		/// The NLB address located on the NICs in this server
		/// Example, "10.10.10.10"
		/// </summary>
		string ServiceIp { get; set; }

		/// <summary>
		/// The V6 Proxy address received from DHCP that resides on the NICs in this server
		/// </summary>
		string ServiceIPv6 { get; set; }

		/// <summary>
		/// The TCP port on which to serve out the http URLs
		/// Example, "80"
		/// </summary>
		int ServiceHttpPort { get; set; } //effectivePort

		/// <summary>
		/// The TCP port on which Data Access Layer traffic is sent
		/// </summary>
		int DalTcpPort { get; set; } //effectivePort

		/// <summary>
		/// What the service claims its name is
		/// Example, "site1"
		///
		/// this name works with the CARL to retrieve appropriate DavinciData for 
		/// this site (instance of the service.)
		/// </summary>
		string SiteName { get; set; }

		/// <summary>
		/// Port used for ::/fix
		/// </summary>
		int DeployPackagePort { get; set; }

		/// <summary>
		/// Memory figures are held as long so large byte counts do not overflow an int.
		/// </summary>
		long SvcMem { get; set; }

		/// <summary>
		/// Paired with SvcMem; nothing in this contract requires SvcMem to stay below SvcMaxMem.
		/// </summary>
		long SvcMaxMem { get; set; }

		/// <summary>
		/// Timestamp of the last CART report; compared with the current time to decide when the
		/// next report is due.
		/// </summary>
		DateTime CARTLastReportedAt { get; set; }

		/// <summary>
		/// Timestamp of the last patch report, kept apart from CARTLastReportedAt so each schedule
		/// runs on its own.
		/// </summary>
		DateTime PatchesLastReportedAt { get; set; }

		/// <summary>
		/// Groups the automatic update options into one serializable object, so replacing it swaps
		/// every update setting together.
		/// </summary>
		AutoUpdateSettingsXmlData AutoUpdate { get; set; }

		//proxy config...
		ProxyXmlData ProxyParameters { get; set; }
		/// <summary>
		/// Holds the mail server settings used for alert email; a null value leaves the mail
		/// settings unset.
		/// </summary>
		EmailServerSettingsXmlData EmailServerParameters { get; set; } //email server settings
		//Logging
		LoggerConfig LoggerConfig { get; set; }
		//collector port
		int AgentPort { get; set; }
		//Purge Data
		bool PurgeData { get; set; } //Do we Purge data?
		/// <summary>
		/// Counted in days, so a value of 30 keeps thirty days of data and anything older is
		/// eligible for purging when PurgeData is true.
		/// </summary>
		int DaysToPurge { get; set; } //How many days to keep
		/// <summary>
		/// Limits how many agents are purged in one batch, keeping each database operation small.
		/// </summary>
		int ChunkSizeToPurgeAgents { get; set; }
		/// <summary>
		/// Compared with DaysToPurge to decide whether another purge pass is due.
		/// </summary>
		DateTime LastDBPurgeAt { get; set; }
		//settings to configure polipo
		PolipoSettingsXmlData PolipoSettings { get; set; }

		// This is the web service that we call on to ask about updates and vendor information
		string CARLUrl { get; set; }
		// We override SPURS configuration, and use the one getting from CARL
		string SpursUrl { get; set; }

		// This is the geographical vendor you purchased your license from
		//     Default: 091139
		string Vendor { get; set; }

		// A setting that remote installer utility uses for testing purposes
		//     Default: RTM
		string Stage { get; set; }


		// SMBC : UEIP must be false
		// ZENVIVIO Business and Mobile enabled
		bool UEIP { get; set; }

		// A setting to enable/disable service's internal mode to revoke all server certificates
		// SMBC
		// this is set to true only if response to sb/hello is successful
		bool HelloMode { get; set; }

		/// <summary>
		/// This setting is temorarily used to disable AD domain account validatiion
		/// </summary>
		bool DisableAllValidate { get; set; }

		/// <summary>
		/// Duration in seconds to allow 7Zip download to take
		/// </summary>
		int DeployTimeoutInSeconds { get; set; }

		/// <summary>
		/// Controls whether the service also listens on automatic private (169.254.x.x) addresses.
		/// </summary>
		bool ListenOnAPIPA { get; set; }

		/// <summary>
		/// Selects the simpler HTTP channel for service traffic when true.
		/// </summary>
		bool UseSimpleHttpChannel { get; set; }

		/// <summary>
		/// When true, start a timer to force the deferred work to flush
		/// </summary>
		bool DeferredWorkQueuePinger { get; set; }

		/// <summary>
		/// Deployment options are grouped in one object, so callers replace them as a unit.
		/// </summary>
		DeploymentSettingsXmlData DeploymentSettings { get; set; }

		/// <summary>
		/// timeout setting for SIte service operations
		/// </summary>
		int ServiceTimeoutInSeconds { get; set; }

		//An alternate location for Volatile data; if the default value is set, ignore it...
		string NewVolatileDataRepository { get; set; }

		//download enable/disable data for a given site for migration purposes
		bool DownloadVPEAgent { get; set; }

		/// <summary>
		/// Differs from DownloadVPEAgent by one letter; each flag governs its own agent package, so
		/// keep the two distinct when editing.
		/// </summary>
		bool DownloadVEPAgent { get; set; }

		//these are the languages that are supported in this site.
		string ActiveLanguages { get; set; }

		//this is the language the site is currently configured for.
		string InstalledLanguage { get; set; }

		/// <summary>
		/// Database connection details; changing them points the site at a different database.
		/// </summary>
		DBConnectionXmlData DBConnectionData { get; set; }

		/// <summary>
		/// The list type records changes for auditing, so edit it in place rather than replacing it
		/// to keep that history.
		/// </summary>
		AuditableList<ConsoleUserXmlData> ConsoleUsers { get; set; }

		/// <summary>
		/// Records the last lookup version applied, so updates already applied are not applied
		/// again.
		/// </summary>
		int LastLookupVersionApplied { get; set; }

		/// <summary>
		/// Returns true if client machine discoverer is enabled or disabled via ALM (test only),
		/// returns false if default configuration setting should be used.
		/// </summary>
		bool EnableEndpointDiscoveryDefined { get; }

		/// <summary>
		/// Enable/disable client machine discoverer service (test only)
		/// </summary>
		bool EnableEndpointDiscovery { get; set; }

		/// <summary>
		/// Timeout (in minutes) to allow a client machine discovery document to remain active
		/// before removing it from the internal discovery queue.
		/// </summary>
		int ComputerDiscoveryTimeoutInMinutes { get; set; }

		/// <summary>
		/// Settings for computer discovery
		/// </summary>
		ComputerDiscoverySettings DiscoverySettings { get; set; }

		/// <summary>
		/// The time of the last discoverer run
		/// </summary>
		DateTime LastDiscovererRunAt { get; set; }

		/// <summary>
		/// Returns true if network probes are enabled or disabled via ALM (test only),
		/// returns false if default configuration setting should be used.
		/// </summary>
		bool EnableEndpointInquiryDefined { get; }

		/// <summary>
		/// Enable/disable client machine comnmand inquirer service (test only)
		/// </summary>
		bool EnableEndpointInquiry { get; set; }

		/// <summary>
		/// Timeout (in minutes) to allow a client machine inquiry document to remain active.
		/// 
		/// Currently, client machine inquirer deletes the client machine discovery document after processing to
		/// avoid queue buildup of old client machine discovery documents that cannot be probed due to bad credentials,
		/// expired IP addresses, etc.
		/// </summary>
		int ComputerInquirerTimeoutInMinutes { get; set; }

		/// <summary>
		/// The time of the last inquirer run
		/// </summary>
		DateTime LastInquirerRunAt { get; set; }

		/// <summary>
		/// Scheduled time for the next removal of inactive agents.
		/// </summary>
		DateTime RemoveInactiveAgentsAt { get; set; }

		/// <summary>
		/// Set together with IsZenvivioMobileActivated; its value means little while that flag is
		/// false.
		/// </summary>
		DateTime ZenvivioMobileActivationDate { get; set; }

		/// <summary>
		/// When false, the mobile server values below are not expected to hold usable data.
		/// </summary>
		bool IsZenvivioMobileActivated { get; set; }

		/// <summary>
		/// Token for the mobile server, kept with the Android group and account ids it is used
		/// alongside.
		/// </summary>
		string ZenvivioMobileServerOAT { get; set; }
		/// <summary>
		/// Integer id; zero means no group has been assigned yet.
		/// </summary>
		int AndroidGroupId { get; set; }
		/// <summary>
		/// Integer id; zero means no account has been assigned yet.
		/// </summary>
		int AndroidAccountId { get; set; }

		/// <summary>
		/// Base address of the mobile management server.
		/// </summary>
		string ZenvivioMobileServerURL { get; set; }

		/// <summary>
		/// Application id and store links handed to devices when they enroll.
		/// </summary>
		string ZenvivioMobileApplicationId { get; set; }
		/// <summary>
		/// Store link for Android devices.
		/// </summary>
		string ZenvivioMobileGooglePlayUrl { get; set; }
		/// <summary>
		/// Store link for iOS devices; note the different capitalization from the Google Play
		/// member.
		/// </summary>
		string ZENVIVIOMobileAppleAppStoreURL { get; set; }

		/// <summary>
		/// Updated when the configuration changes, so readers can tell whether a cached copy is
		/// stale.
		/// </summary>
		DateTime LastModifiedAt { get; set; }

		/// <summary>
		/// Interval between email notifications, so alerts are batched instead of sent one by one.
		/// </summary>
		int SendEmailNotificationInterval { get; set; }

		/// <summary>
		/// Rules for automatically assigning policies to new agents.
		/// </summary>
		AutoPolicyAssignmentConfig AutoPolicyAssignment { get; set; }

		/// <summary>
		/// Url for getting CARML definitions
		/// </summary>
		string RoamingUrl { get; set; }

		/// <summary>
		/// Settings for roaming polling; how ofter to poll for CARML with new definitions
		/// </summary>
		int RoamingPollingTimeoutInMinutes { get; set; }

		/// <summary>
		/// Source address for the device control definitions.
		/// </summary>
		string LumensionDefsUrl { get; set; }
		/// <summary>
		/// Measured in hours, unlike most timeouts here, which use minutes or seconds.
		/// </summary>
		int LumensionDefsUpdateTimeoutInHours { get; set; }
		/// <summary>
		/// Compared with the update timeout to decide when to fetch definitions again.
		/// </summary>
		DateTime LumensionDefsUpdatedAt { get; set; }

		/// <summary>
		/// Clone the serializable members
		/// </summary>
		VssConfig Clone();
		/// <summary>
		/// Serializes the same members that Clone copies.
		/// </summary>
		string ToXmlString();

		/// <summary>
		/// Url to BEETLE DEFS, BE AVC exceptions, BE AVC plugins
		/// </summary>
		string BeetleDefsUrl { get; set; }
		/// <summary>
		/// Server-side exceptions source, paired with the Agent-prefixed member used by agents.
		/// </summary>
		string BeetleAvcExceptionsUrl { get; set; }
		/// <summary>
		/// Server-side plugins source, paired with the Agent-prefixed member used by agents.
		/// </summary>
		string BeetleAvcPluginsUrl { get; set; }

		/// <summary>
		/// for Zenvivio Agents
		/// </summary>
		string AgentBeetleDefsUrl { get; set; }
		/// <summary>
		/// Agents fetch from their own addresses, so these may differ from the server-side ones.
		/// </summary>
		string AgentBeetleAvcExceptionsUrl { get; set; }
		/// <summary>
		/// Agent counterpart of BeetleAvcPluginsUrl.
		/// </summary>
		string AgentBeetleAvcPluginsUrl { get; set; }

		/// <summary>
		/// Grace priod for restricted mode to allow agents to download updates
		/// </summary>
		int GracePeriodForRestrictedModeInMinutes { get; set; }
	}
}
