/*
 * Models one security policy as an XML document: a root element "Policy" whose attributes carry
 * identity, type and version fields and whose child elements each hold one settings section. The
 * constructor fills every section with a fresh object and stamps the version fields.
 * CreateDefaultPolicyXml builds a complete Windows default from the configuration and the data
 * layer, and the Mac, iOS, Android and HyperV factories call it and then change the flags and
 * type. Save and Load, and ToXmlString and FromXmlString, round-trip the object through
 * XmlSerializer. Update merges a source policy into this one section by section according to this
 * policy's PolicyType and returns audit records, while ToAgentPolicy strips the object in place.
 */
using System;
using Enterprise.Arsenal.Policy.Attributes;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using ZENVIVIO.Business.Common.Cryptography;
using StringResources = Enterprise.Arsenal.StringResources;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Audit;
using System.Net.Sockets;
using ZENVIVIO.Business.Common;
using Enterprise.Logging;
using Enterprise.Arsenal.Policy.DeviceControl;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// XmlSerializer writes every public read/write property not marked XmlIgnore. The get-only
	/// CanBeDeleted, DisplayName and product-code properties therefore never reach the XML, and
	/// UpdatedBy and UpdatedAt, which have no attribute, become child elements named after their
	/// properties.
	/// </summary>
	[Serializable()]
	[XmlRoot("Policy")]
	public class PolicyXmlData
	{
		/// <summary>
		/// The constructor stamps this into PolicyVersion. Load and FromXmlString then overwrite it
		/// with the attribute from the XML when present, and Update copies a differing non-null
		/// value from the source policy.
		/// </summary>
		public const string CURRENT_POLICY_VERSION = "6.0.1";

		/// <summary>
		/// XmlSerializer also runs this constructor before it sets the properties it finds, so a
		/// section element absent from loaded XML leaves the fresh object created here rather than
		/// null. IsDefault, IsiOSDefault, IsHyperVDefault and ProductCode are not set here and keep
		/// false and 0.
		/// </summary>
		public PolicyXmlData()
		{
			Revision = 1;
			GUID = string.Empty;
			PolicyType = (int)PolicyTypeEnum.Windows;
			SBEVersion = string.Empty;
			SiteGUID = string.Empty;
			RegistrationCode = string.Empty;
			UpdatedAt = DateTime.UtcNow;

			Version sbeVersion = Assembly.GetExecutingAssembly().GetName().Version;
			PolicyVersion = CURRENT_POLICY_VERSION;
			SBEVersion = new Version(sbeVersion.Major, sbeVersion.Minor, sbeVersion.Build).ToString();

			AgentSettings = new AgentSettingsXmlData();
			ProxySettings = new ProxySettingsXmlData();
			ScanSchedules = new ScheduleXmlData();
			AllowedThreats = new AllowedThreatsXmlData();
			ThreatActions = new ThreatActionsXmlData();
			Notifications = new NotificationsXmlData();
			Servers = new ServersXmlData();
			ActiveProtectionSettings = new ActiveProtectionSettingsXmlData();
			DeploymentSettings = new PolicyDeploymentSettingsXmlData();
			SiteServiceSettings = new SiteServiceSettingsXmlData();
			FirewallSettings = new FirewallSettingsXmlData();
			PatchManagement = new PatchManagementXmlData();
			AndroidDeviceManagement = new Policy.MobilePolicy.AndroidXmlData();
			MobileDeviceManagement = new Policy.MobilePolicy.MobileXmlData();
			IsMacDefault = false;
			IsAndroidDefault = false;
			DeviceControl = new DeviceControlXmlData();
			WebTrafficProtection = new WebTrafficProtectionXmlData();
		}

		/// <summary>
		/// The three IsDefaultFor properties compare this with exact ordinal string equality, so
		/// renaming a policy to one of those names changes CanBeDeleted.
		/// </summary>
		[XmlAttribute("Name", DataType = "string")]
		public string Name { get; set; }

		/// <summary>
		/// Clone either keeps this identity or draws a new one. CreateDefaultPolicyXml sets it
		/// before it looks up patch products by it, and Update stamps it into every audit record.
		/// </summary>
		[ShouldCopyProperty(false)]
		[XmlAttribute("Guid", DataType = "string")]
		public string GUID { get; set; }

		/// <summary>
		/// Holds a PolicyTypeEnum value as an int. The constructor and CreateDefaultPolicyXml use
		/// Windows and the platform factories overwrite it. It picks the branch in Update and
		/// decides whether SetActiveProtectionSettingsOnPolicy does anything.
		/// </summary>
		[XmlAttribute("PolicyType", DataType = "int")]
		public int PolicyType { get; set; }

		[XmlAttribute("SBEVersion", DataType = "string")]
		public string SBEVersion { get; set; }

		[XmlAttribute("SiteGUID", DataType = "string")]
		public string SiteGUID { get; set; }

		/// <summary>
		/// CreateDefaultPolicyXml sets this from SKU.CodeAsInt, and the IsEndpointSecurity,
		/// IsPremium, IsStandard and IsPremiumOrBetter properties compare it against
		/// ProductCodeEnum.
		/// </summary>
		[XmlAttribute("ProductCode", DataType = "int")]
		public int ProductCode { get; set; }

		[XmlAttribute("PolicyVersion", DataType = "string")]
		public string PolicyVersion { get; set; }

		/// <summary>
		/// Starts at 1 in the constructor and in a Clone that draws a new GUID; nothing in this
		/// class increments it.
		/// </summary>
		[XmlAttribute("Revision", DataType = "int")]
		public int Revision { get; set; }

		/// <summary>
		/// ToAgentPolicy clears this. Clone does not carry it over, so a copy keeps the
		/// constructor's empty string.
		/// </summary>
		[XmlAttribute("RegistrationCode", DataType = "string")]
		public string RegistrationCode { get; set; }

		/// <summary>
		/// Only CreateDefaultPolicyXml sets this to true. DisplayName shows the default label when
		/// it is true, and the platform factories reset it to false after they call the base
		/// factory.
		/// </summary>
		[ShouldCopyProperty(false)]
		[XmlAttribute("IsDefault", DataType = "boolean")]
		public bool IsDefault { get; set; }

		[ShouldCopyProperty(false)]
		[XmlAttribute("IsHyperVDefault", DataType = "boolean")]
		public bool IsHyperVDefault { get; set; }

		[XmlAttribute("IsMacDefault", DataType = "boolean")]
		[ShouldCopyProperty(false)]
		public bool IsMacDefault { get; set; }

		[ShouldCopyProperty(false)]
		[XmlAttribute("IsiOSDefault", DataType = "boolean")]
		public bool IsiOSDefault { get; set; }

		[ShouldCopyProperty(false)]
		[XmlAttribute("IsAndroidDefault", DataType = "boolean")]
		public bool IsAndroidDefault { get; set; }

		/// <summary>
		/// True only when none of the five flags is set and the name matches none of the three
		/// named defaults. A policy with every flag false but named exactly
		/// StringResources.DefaultForServersPolicyName, for example, still reports false.
		/// </summary>
		public bool CanBeDeleted
		{
			get
			{
				return !IsDefault && !IsiOSDefault 
					&& !IsMacDefault && !IsAndroidDefault 
					&& !IsHyperVDefault
					&& !IsDefaultForLaptops
					&& !IsDefaultForServers
					&& !IsDefaultForWorkstations;
			}
		}

		/// <summary>
		/// Derived from Name on each read and marked XmlIgnore, so it is neither stored nor loaded.
		/// The comparison is case-sensitive.
		/// </summary>
		[XmlIgnore]
		public bool IsDefaultForWorkstations
		{
			get { return Name == StringResources.DefaultForWorkstationPolicyName; }
		}

		[XmlIgnore]
		public bool IsDefaultForLaptops
		{
			get { return Name == StringResources.DefaultForLaptopsPolicyName; }
		}

		[XmlIgnore]
		public bool IsDefaultForServers
		{
			get { return Name == StringResources.DefaultForServersPolicyName; }
		}

		/// <summary>
		/// Update sets this only when it produced at least one audit record and the user is not
		/// "VSS". A Clone that draws a new GUID empties it.
		/// </summary>
		public string UpdatedBy { get; set; }

		/// <summary>
		/// The constructor sets this to the current UTC time, so a freshly built policy, or one
		/// cloned with a new GUID, carries its creation time until Update records a change.
		/// </summary>
		public DateTime UpdatedAt { get; set; }

		/// <summary>
		/// Each section property maps to a child element with the given name. The constructor makes
		/// every section non-null, and Clone, Update and ToAgentPolicy dereference the sections
		/// without null checks.
		/// </summary>
		[XmlElement("AgentSettings")]
		public AgentSettingsXmlData AgentSettings
		{
			get;
			set;
		}

		[XmlElement("ProxySettings")]
		public ProxySettingsXmlData ProxySettings
		{
			get;
			set;
		}

		[XmlElement("ScanSchedules")]
		public ScheduleXmlData ScanSchedules
		{
			get;
			set;
		}

		[SettingsCategoryAttribute(SettingsCategory.AllowedThreats)]
		[XmlElement("AllowedThreats")]
		public AllowedThreatsXmlData AllowedThreats
		{
			get;
			set;
		}

		[XmlElement("ThreatActions")]
		public ThreatActionsXmlData ThreatActions
		{
			get;
			set;
		}

		[XmlElement("Notifications")]
		[SettingsCategoryAttribute(SettingsCategory.EmailAlerts_Scanning,
			SettingsCategory.EmailAlerts)]
		public NotificationsXmlData Notifications
		{
			get;
			set;
		}

		[XmlElement("Servers")]
		public ServersXmlData Servers
		{
			get;
			set;
		}

		[XmlElement("ActiveProtection")]
		public ActiveProtectionSettingsXmlData ActiveProtectionSettings
		{
			get;
			set;
		}

		[XmlElement("Firewall")]
		public FirewallSettingsXmlData FirewallSettings
		{
			get;
			set;
		}

		[XmlElement("Deployment")]
		public PolicyDeploymentSettingsXmlData DeploymentSettings
		{
			get;
			set;
		}

		[XmlElement("SiteServiceSettings")]
		public SiteServiceSettingsXmlData SiteServiceSettings
		{
			get;
			set;
		}

		[XmlElement("PatchManagement")]
		public PatchManagementXmlData PatchManagement
		{
			get;
			set;
		}

		[XmlElement("AndroidDeviceSettings")]
		public Policy.MobilePolicy.AndroidXmlData AndroidDeviceManagement
		{
			get;
			set;
		}

		[XmlElement("MobileDeviceSettings")]
		public Policy.MobilePolicy.MobileXmlData MobileDeviceManagement
		{
			get;
			set;
		}

		[XmlElement("DeviceControl")]
		public DeviceControlXmlData DeviceControl
		{
			get;
			set;
		}

		[XmlElement("WebTrafficProtection")]
		public WebTrafficProtectionXmlData WebTrafficProtection
		{
			get;
			set;
		}


		/// <summary>
		/// The copy starts as a freshly constructed object, so its SBEVersion is the running
		/// assembly's and its RegistrationCode is empty whichever way the flag is set. With
		/// createNewGuid true the result is a new policy: revision 1, a new GUID, an empty
		/// UpdatedBy, the current time and every default flag false. Otherwise identity, audit
		/// fields and default flags are copied. Every section comes from that section's own Clone.
		/// </summary>
		public PolicyXmlData Clone(bool createNewGuid)
		{
			PolicyXmlData retVal = new PolicyXmlData();

			if (createNewGuid)
			{
				retVal.Revision = 1;
				retVal.GUID = Hashing.NewGuid;
				retVal.UpdatedBy = string.Empty;
				retVal.UpdatedAt = System.DateTime.UtcNow;
				retVal.IsDefault = false;
				retVal.IsMacDefault = false;
				retVal.IsAndroidDefault = false;
				retVal.IsiOSDefault = false;
			}
			else
			{
				retVal.Revision = Revision;
				retVal.GUID = GUID;
				retVal.UpdatedBy = UpdatedBy;
				retVal.UpdatedAt = UpdatedAt;
				retVal.IsDefault = IsDefault;
				retVal.IsMacDefault = IsMacDefault;
				retVal.IsAndroidDefault = IsAndroidDefault;
				retVal.IsiOSDefault = IsiOSDefault;
				retVal.IsHyperVDefault = IsHyperVDefault;
			}

			// Both cases copy these fields and all the sections the same way.
			retVal.SiteGUID = SiteGUID;
			retVal.ProductCode = ProductCode;
			retVal.Name = Name;
			retVal.PolicyType = PolicyType;
			retVal.PolicyVersion = PolicyVersion;
			retVal.AgentSettings = AgentSettings.Clone();
			retVal.ProxySettings = ProxySettings.Clone();
			retVal.AllowedThreats = AllowedThreats.Clone();
			retVal.ThreatActions = ThreatActions.Clone();
			retVal.Notifications = Notifications.Clone();
			retVal.ScanSchedules = ScanSchedules.Clone();
			retVal.Servers = Servers.Clone();
			retVal.ActiveProtectionSettings = ActiveProtectionSettings.Clone();
			retVal.DeploymentSettings = DeploymentSettings.Clone(true);
			retVal.SiteServiceSettings = SiteServiceSettings.Clone();
			retVal.PatchManagement = PatchManagement.Clone();
			retVal.AndroidDeviceManagement = AndroidDeviceManagement.Clone();
			retVal.FirewallSettings = FirewallSettings.Clone();
			retVal.MobileDeviceManagement = MobileDeviceManagement.Clone();
			retVal.DeviceControl = DeviceControl.Clone();
			retVal.WebTrafficProtection = WebTrafficProtection.Clone();
			return retVal;
		}

		/// <summary>
		/// File.Create replaces any existing file at the path. The empty prefix-to-namespace
		/// mapping stops the serializer from adding xmlns:xsi and xmlns:xsd to the root. Unlike
		/// ToXmlString, this method leaves the XML declaration in the file.
		/// </summary>
		public void Save(string pathNameStr)
		{
			XmlSerializerNamespaces xns = new XmlSerializerNamespaces();

			xns.Add("", "");

			using (FileStream ms = File.Create(pathNameStr))
			{
				XmlSerializer xs = new XmlSerializer(typeof(PolicyXmlData));
				xs.Serialize(ms, this, xns);
				ms.Close();
			}
		}

		/// <summary>
		/// Changes this object in place, so a caller that must keep the full policy should work on
		/// a Clone. Afterwards Notifications and SiteServiceSettings are null and are left out of
		/// serialized output, so the constructor's non-null rule no longer holds for this instance.
		/// </summary>
		public void ToAgentPolicy(IVssConfig config, string siteGuid, string componentsJSON)
		{
			AgentSettings.AgentRemovalPasswordProtection = string.Empty;
			RegistrationCode = string.Empty;

			// Keeps only the entries whose IsThreatType is false, in their original order. The
			// kept entries go into a separate list first, because removing items from
			// ThreatActions.List while foreach enumerates it would throw. If three entries include
			// one threat type, for example, two remain.
			List<ThreatActionXmlData> tyList = new List<ThreatActionXmlData>();
			foreach (ThreatActionXmlData tX in ThreatActions.List)
			{
				if (!tX.IsThreatType)
				{
					tyList.Add(tX.Clone());
				}
			}

			ThreatActions.List.Clear();
			foreach (ThreatActionXmlData ty in tyList)
			{
				ThreatActions.List.Add(ty.Clone());
			}

			Notifications = null;
			SiteServiceSettings = null;

			// The proxy credentials and roaming URL come from the current configuration through
			// config.PolipoSettings and config.RoamingUrl, not from the stored policy.
			PatchManagement.ProxyUserName = config.PolipoSettings.UserName;
			PatchManagement.ProxyPassword = config.PolipoSettings.Password;
			AgentSettings.RoamingUrl = config.RoamingUrl;
			AgentSettings.SiteGuid = siteGuid;

			// System Policy has a fixed target property.
			DeploymentSettings.Scopes = new PolicyDeploymentScopes();

			// The components JSON is attached only when updates may come over the internet or
			// roaming access is on. Otherwise Servers.ComponentsJson keeps its current value.
			if (Servers.PreferInternetForUpdates || AgentSettings.RoamingAccessEnabled)
			{
				Servers.ComponentsJson = componentsJSON;
			}
		}

		/// <summary>
		/// Only IsDefault selects the shared label. Platform defaults such as the Mac one have
		/// IsDefault false and show their Name, which may be null for an unnamed policy.
		/// </summary>
		public string DisplayName
		{
			get
			{
				if (IsDefault)
				{
					return StringResources.DefaultPolicyLabel;
				}

				return Name;
			}
		}

		/// <summary>
		/// Creates a default mac policy object. This is also performed from within the Policies service, the policies service can 
		/// no longer use this constructor, as calling it will cause the Policies service to become identified as a 
		/// OSAgent and operational statistics will be incorrectly reset. The site service will be used to create the default for the 
		/// policies service.
		/// </summary>
		/// <param name="siteGUID">Site that the policy will belong to</param>
		/// <param name="dbal">Data object; used to get a list of products</param>
		/// <returns>Default Mac policy</returns>
		public static PolicyXmlData CreateDefaultMacPolicyXml(IVssConfig config, string siteGUID, IDBAL dbal)
		{
			PolicyXmlData retVal = CreateDefaultPolicyXml(config, StringResources.DefaultMacPolicyName, siteGUID, dbal);
			// The base factory leaves IsDefault true and PolicyType Windows, so the flag and the
			// type must be overwritten here. SetActiveProtectionSettingsOnPolicy ran while the
			// type was still Windows, so this policy keeps the four active protection flags it
			// set.
			retVal.IsDefault = false;
			retVal.IsMacDefault = true;
			retVal.Name = StringResources.DefaultMacPolicyName;
			retVal.PolicyType = (int)PolicyTypeEnum.Mac;
			return retVal;
		}

		/// <summary>
		/// Creates a default iOS policy object. This is also performed from within the Policies service, the policies service can 
		/// no longer use this constructor, as calling it will cause the Policies service to become identified as a 
		/// OSAgent and operational statistics will be incorrectly reset. The site service will be used to create the default for the 
		/// policies service.
		/// </summary>
		/// <param name="siteGUID">Site that the policy will belong to</param>
		/// <param name="dbal">Data object; used to get a list of products</param>
		/// <returns>Default iOS policy</returns>
		public static PolicyXmlData CreateDefaultiOSPolicyXml(IVssConfig config, string siteGUID, IDBAL dbal)
		{
			PolicyXmlData retVal = CreateDefaultPolicyXml(config, StringResources.DefaultiOSPolicyName, siteGUID, dbal);
			// Follows the Mac pattern: clear the general default flag and set the platform flag.
			// The sections the base factory built, such as scan schedules and threat actions, stay
			// in the object.
			retVal.IsDefault = false;
			retVal.IsiOSDefault = true;
			retVal.Name = StringResources.DefaultiOSPolicyName;
			retVal.PolicyType = (int)PolicyTypeEnum.iOS;
			return retVal;
		}

		/// <summary>
		/// Creates a default Android policy object. This is also performed from within the Policies service, the policies service can 
		/// no longer use this constructor, as calling it will cause the Policies service to become identified as a 
		/// OSAgent and operational statistics will be incorrectly reset. The site service will be used to create the default for the 
		/// policies service.
		/// </summary>
		/// <param name="siteGUID">Site that the policy will belong to</param>
		/// <param name="dbal">Data object; used to get a list of products</param>
		/// <returns>Default Android policy</returns>
		public static PolicyXmlData CreateDefaultAndroidPolicyXml(IVssConfig config, string siteGUID, IDBAL dbal)
		{
			PolicyXmlData retVal = CreateDefaultPolicyXml(config, StringResources.DefaultAndroidPolicyName, siteGUID, dbal);
			// CanBeDeleted checks IsAndroidDefault, so once this flag is set the returned policy
			// reports that it cannot be deleted.
			retVal.IsDefault = false;
			retVal.IsAndroidDefault = true;
			retVal.Name = StringResources.DefaultAndroidPolicyName;
			retVal.PolicyType = (int)PolicyTypeEnum.Android;
			return retVal;
		}

		/// <summary>
		/// Creates a default HyperV policy object. This is also performed from within the Policies service, the policies service can 
		/// no longer use this constructor, as calling it will cause the Policies service to become identified as a 
		/// OSAgent and operational statistics will be incorrectly reset. The site service will be used to create the default for the 
		/// policies service.
		/// </summary>
		/// <param name="siteGUID">Site that the policy will belong to</param>
		/// <param name="dbal">Data object; used to get a list of products</param>
		/// <returns>Default HyperV policy</returns>
		public static PolicyXmlData CreateDefaultHyperVPolicyXml(IVssConfig config, string siteGUID, IDBAL dbal)
		{
			PolicyXmlData retVal = CreateDefaultPolicyXml(config, StringResources.DefaultHyperVPolicyName, siteGUID, dbal);
			retVal.IsDefault = false;
			retVal.IsHyperVDefault = true;
			// Of the factories in this class, only this one turns UseCART off.
			retVal.DeploymentSettings.UseCART = false;
			retVal.Name = StringResources.DefaultHyperVPolicyName;
			retVal.PolicyType = (int)PolicyTypeEnum.HyperV;
			return retVal;
		}

		/// <summary>
		/// Creates a default policy object. This is also performed from within the Policies service, the policies service can 
		/// no longer use this constructor, as calling it will cause the Policies service to become identified as a 
		/// OSAgent and operational statistics will be incorrectly reset. The site service will be used to create the default for the 
		/// policies service.
		/// </summary>
		/// <param name="policyName">Policy name</param>
		/// <param name="siteGUID">Site that the policy will belong to</param>
		/// <param name="dbal">Data object; used to get a list of products</param>
		/// <returns>Default policy</returns>
		public static PolicyXmlData CreateDefaultPolicyXml(IVssConfig config, string policyName, string siteGuid, IDBAL dbal)
		{
			PolicyXmlData retVal = new PolicyXmlData();

			retVal.Name = policyName;
			retVal.GUID = Hashing.NewGuid;
			retVal.SiteGUID = siteGuid;
			retVal.PolicyType = (int)PolicyTypeEnum.Windows;
			// The reboot message is the resource format string with SKU.Description inserted as
			// its first argument.
			retVal.AgentSettings.RebootMessage = string.Format(StringResources.AgentRebootMessage, SKU.Description);

			retVal.ProductCode = SKU.CodeAsInt;
			retVal.AgentSettings.AgentType = SKU.CodeAsInt;
			retVal.AgentSettings.LanguageCode = Utility.CultureInfoString();

			// A single address, chosen with config.ListenOnAPIPA, serves all three server entries,
			// which share one HTTP port.
			string ipAddress = NetworkSniffer.GetPrimaryIpAddressOrHostname(config.ListenOnAPIPA);

			retVal.Servers.Add(ipAddress, (int)ServerList.VM_VSS, config.ServiceHttpPort);
			retVal.Servers.Add(ipAddress, (int)ServerList.VM_SITESERVICE, config.ServiceHttpPort);
			retVal.Servers.Add(ipAddress, (int)ServerList.VM_POLICIES, config.ServiceHttpPort);
			// A fresh policy has no monitored ports, so this call adds 80 and 8080.
			retVal.SetDefaultWebFilterPorts();

			// Value 0 of MonitorTypesEnum is skipped, and POP3, which loads back as AntiExploit;
			// every other monitor is added with 0 as its second argument.
			foreach (int i in Enum.GetValues(typeof(MonitorTypesEnum)))
			{
				if (i != 0 && i != (int)MonitorTypesEnum.POP3)
					retVal.ActiveProtectionSettings.Monitors.Add(i, 0);
			}

			// Adds two scan schedules whose first arguments are 0 and 1. The remaining positional
			// literals are passed straight to ScanSchedules.Add, which defines what they mean.
			retVal.ScanSchedules.Add(0, true, false, true, true, true, true, true, false, 24, "12:00:00", 1, true, true, true, true, true, false, 2, "23:59:59", 5, false);
			retVal.ScanSchedules.Add(1, true, true, true, true, true, true, true, true, 24, "21:00:00", 3, false, true, true, true, true, true, 1, "23:59:59", 5, false);


			// Replaces the extension list with a new one and then appends 88 extensions, each with
			// true as its first argument.
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions = new OnAccessExtensionsXmlData();
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ade");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "adp");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "asf");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "bas");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "bat");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "chm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "class");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "cmd");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "com");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "cpl");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "crt");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "dll");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "doc");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "docm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "docx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "dot");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "dotm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "eml");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ex_");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ex!");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ex#");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ex$");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "exe");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "exv");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "fon");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "hlp");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "hta");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "htm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "html");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "inf");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ini");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ins");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "isp");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "jar");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "js");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "jse");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "lnk");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "mdb");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "mde");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "msc");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "msi");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "msg");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "msp");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "nt");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ocx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "pcd");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "pdf");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "pif");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "png");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "potm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "potx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ppam");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "pps");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ppsm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ppsx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ppt");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "pptm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "ppts");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "reg");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "scr");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "sct");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "shb");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "shs");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "sldm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "sldx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "swf");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "sys");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "thmx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "url");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "vb");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "vbe");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "vbs");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "vxd");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "wmv");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "wsc");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "wsf");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "wsh");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xlam");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xls");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xlsb");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xlsm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xlsx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xlt");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xltm");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xltx");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "xpi");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "zbr");
			retVal.ActiveProtectionSettings.ZenvivioKnownExtensions.Add(true, "zbz");


			// This catch-all entry is added before any per-type entry, so it comes first in the
			// list, with Delete and id 0.
			retVal.ThreatActions.Add("default", true, (int)PolicyCategoryTypeActionsEnum.Delete, 0);


			int threatAction = (int)PolicyCategoryTypeActionsEnum.Delete;
			// The language code is the first two characters of InstalledLanguage, for example "en"
			// from "en-US". Substring throws if the setting is shorter than two characters.
			Dictionary<int, string> threatTypes = dbal.GetThreatTypes(config.InstalledLanguage.Substring(0, 2));
			foreach (KeyValuePair<int, string> kvp in threatTypes)
			{
				// Reset on every pass so that the action chosen for one threat type does not carry
				// into the next.
				threatAction = (int)PolicyCategoryTypeActionsEnum.Delete;
				// Type keys are compared with ThreatCategoryEnum values here. A key equal to
				// UnWanted gets Quarantine, one equal to SecurityRisk gets ReportOnly, and every
				// other type gets Delete.
				if (kvp.Key == (int)ThreatCategoryEnum.UnWanted)
				{
					threatAction = (int)PolicyCategoryTypeActionsEnum.Quarantine;
				}
				else if (kvp.Key == (int)ThreatCategoryEnum.SecurityRisk)
				{
					threatAction = (int)PolicyCategoryTypeActionsEnum.ReportOnly;
				}

				// Type entries are added with true as the second constructor argument; the
				// category entries below use false.
				retVal.ThreatActions.List.Add(new ThreatActionXmlData(kvp.Value, true, threatAction, kvp.Key));

				// Only types whose key is below ThreatTypeEnum.Other get their categories listed,
				// and each list is fetched in the same two-letter language.
				if (kvp.Key < (int)ThreatTypeEnum.Other)
				{
					List<ThreatCategoryDAO> threatCategories = 
						dbal.GetThreatCategories(kvp.Key, config.InstalledLanguage.Substring(0, 2));

					foreach (ThreatCategoryDAO category in threatCategories)
					{
						// HackerActivity and PrivilegeUse categories are always ReportOnly, and
						// every other category takes its type's action. Under a type that maps to
						// Quarantine, for example, a HackerActivity category is still ReportOnly
						// while the other categories are Quarantine.
						if (category.CategoryID == (int)ThreatCategoryEnum.HackerActivity || 
							category.CategoryID == (int)ThreatCategoryEnum.PrivilegeUse)
						{
							retVal.ThreatActions.List.Add(new ThreatActionXmlData(category.CategoryName, false, (int)PolicyCategoryTypeActionsEnum.ReportOnly, category.CategoryID));
						}
						else
						{
							retVal.ThreatActions.List.Add(new ThreatActionXmlData(category.CategoryName, false, threatAction, category.CategoryID));
						}
					}
				}
			}
			
			// The method fills and returns the same object it is given, so the reassignment keeps
			// the same reference.
			retVal = SetDefaultPatchManagementProductsForPolicy(dbal, retVal);
			// These flags make the result the general default. The platform factories change them
			// after this method returns.
			retVal.IsDefault = true;
			retVal.IsAndroidDefault = false;
			retVal.IsMacDefault = false;
			retVal.IsiOSDefault = false;
			retVal.IsHyperVDefault = false;
			// Runs last, and because PolicyType is Windows at this point, it always turns the four
			// active protection flags on.
			retVal = SetActiveProtectionSettingsOnPolicy(retVal);
			return retVal;
		}

		/// <summary>
		/// Mutates and returns the same instance. A policy of any type other than Windows comes
		/// back untouched; for Windows the four flags are forced true whatever they held before.
		/// </summary>
		public static PolicyXmlData SetActiveProtectionSettingsOnPolicy(PolicyXmlData policy)
		{
			if (policy.PolicyType != (int)PolicyTypeEnum.Windows)
			{
				return policy;
			}

			policy.ActiveProtectionSettings.Enabled = true;
			policy.ActiveProtectionSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk = true;
			policy.ActiveProtectionSettings.AVCEnabled = true;
			policy.ActiveProtectionSettings.OnAccessScanning = true;

			return policy;
		}

		/// <summary>
		/// Returns early when any product is already listed, so repeated calls never duplicate
		/// entries. When the data layer returns null nothing is added, and a later call tries
		/// again. Otherwise the list gets one entry with zero ids, then one per distinct
		/// manufacturer with ProductID 0, then one per product. Products (m1,p5), (m1,p6) and
		/// (m2,p7), for example, give 1 + 2 + 3 = 6 entries. An empty product list still adds the
		/// first entry, so later calls return early.
		/// </summary>
		public static PolicyXmlData SetDefaultPatchManagementProductsForPolicy(IDBAL dbal, PolicyXmlData policyToUpdate)
		{
			if (policyToUpdate.PatchManagement.Products.Count > 0)
			{
				return policyToUpdate;
			}

			List<ProductData> products = dbal.GetProducts(policyToUpdate.GUID);
			if (products != null)
			{
				policyToUpdate.PatchManagement.Products.Add(new ProductXmlData() { IsApproved = false, ManufacturerID = 0, Name = string.Empty, ProductID = 0});

				// Adding Manufacturers
				foreach (int mfgID in products.Select(m => m.ManufacturerID).Distinct().ToList())
				{
					// The name comes from the first product of this manufacturer, which always
					// exists because mfgID was taken from the same list. Manufacturer 15 is the
					// only manufacturer row not approved.
					ProductXmlData mfgXml = new ProductXmlData()
					{
						IsApproved = !(mfgID == 15),
						ManufacturerID = mfgID,
						Name = products.Where(p => p.ManufacturerID == mfgID).FirstOrDefault().ManufacturerName,
						ProductID = 0,
					};
					policyToUpdate.PatchManagement.Products.Add(mfgXml);					
				}
				

				// Add Associated Products:
				foreach (ProductData p in products)
				{
					// Each product row carries the same manufacturer id as one of the manufacturer
					// rows added above.
					policyToUpdate.PatchManagement.Products.Add(new ProductXmlData()
					{
						IsApproved = !(p.ProductID == 30), // Mark Norton Product as not approved
						ManufacturerID = p.ManufacturerID,
						ProductID = p.ProductID,
						Name = p.ProductName,
					});
				}
			}

			return policyToUpdate;
		}

		/// <summary>
		/// The site service GUI allows the user to specify web filter ports, but PolicyXmlData does not
		/// ship with the 80/8080 defaults.  This function will set the defaults.
		/// </summary>
		public void SetDefaultWebFilterPorts()
		{
			// This works on the list object itself, so the additions land in FirewallSettings
			// without reassignment. A list that is not empty, such as one an administrator set, is
			// left as it is.
			List<int> monitoredPorts = FirewallSettings.WebFilterSettings.MonitoredPorts;

			if (monitoredPorts.Count == 0)
			{
				monitoredPorts.Add(80);
				monitoredPorts.Add(8080);
			}
		}

		/// <summary>
		/// Sets up the SBE on Server IP address as a trusted IP. Needed to avoid communication
		/// issues with Firewall.
		/// </summary>
		public void UpdateTrustedVSSZone(string ip, AddressFamily addressFamily)
		{
			// Keeps one trusted zone per address family. An older zone named "ZENVIVIO Site Service"
			// is renamed to the IPv4 name first, so the update below finds it instead of adding a
			// duplicate. Any other address family is ignored.
			if (addressFamily == AddressFamily.InterNetwork)
			{
				// Update the trusted zone name from "ZENVIVIO Site Service" to "ZENVIVIO Site Service IPv4".
				var trustedZone = FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List
					.Where(z => z.ZoneName == "ZENVIVIO Site Service")
					.FirstOrDefault();

				// Only the first zone with the old name is renamed; any other zones with that name
				// keep it.
				if (trustedZone != null)
				{
					trustedZone.ZoneName = "ZENVIVIO Site Service IPv4";
				}

				UpdateTrustedVSSZone(ip, addressFamily, "ZENVIVIO Site Service IPv4", FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List);
			}
			else if (addressFamily == AddressFamily.InterNetworkV6)
			{
				UpdateTrustedVSSZone(ip, addressFamily, "ZENVIVIO Site Service IPv6", FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List);
			}
		}

		private void UpdateTrustedVSSZone(string ip, AddressFamily addressFamily, string trustedZoneName, List<TrustedZoneXmlData> trustedZones)
		{
			// Stays true unless an existing zone is updated, and decides whether a new zone is
			// appended.
			bool newAdded = true;
			try
			{
				TrustedZoneXmlData trustedZone = trustedZones.Where(z => z.ZoneName == trustedZoneName).FirstOrDefault();
				if (trustedZone != null)
				{
					Logger.Instance.Verbose("VSS Trusted zone updated for policy {0}", Name);
					trustedZone.AddressStart = ip;
					trustedZone.AddressEnd = addressFamily == AddressFamily.InterNetwork ? "0.0.0.0" : "::1";
					trustedZone.AddressType = 0;
					trustedZone.ZoneDescription = string.Format("VSS Trusted IPv{0}, needed for agents to communicate w/ VSS.", addressFamily == AddressFamily.InterNetwork ? "4" : "6");
					newAdded = false;
				}

				if (newAdded)
				{
					Logger.Instance.Verbose("VSS Trusted zone not found, adding it to policy {0}", Name);
					trustedZones.Add(new TrustedZoneXmlData()
					{
						AddressStart = ip,
						AddressEnd = addressFamily == AddressFamily.InterNetwork ? "0.0.0.0" : "::1",
						AddressType = 0,
						ZoneDescription = string.Format("VSS Trusted IPv{0}, needed for agents to communicate w/ VSS.", addressFamily == AddressFamily.InterNetwork ? "4" : "6"),
						ZoneName = trustedZoneName,
					});
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Could not update VSS trusted zone.");
			}
		}

		/// <summary>
		/// Each product property compares ProductCode with single enum members. IsPremiumOrBetter
		/// accepts VEP or VES; Update uses it to gate PatchManagement and uses IsEndpointSecurity
		/// to gate DeviceControl.
		/// </summary>
		public bool IsEndpointSecurity
		{
			get { return ProductCode == (int)ProductCodeEnum.VES; }
		}

		public bool IsPremium
		{
			get { return ProductCode == (int)ProductCodeEnum.VEP; }
		}

		public bool IsStandard
		{
			get { return ProductCode == (int)ProductCodeEnum.VPE; }
		}

		public bool IsPremiumOrBetter
		{
			get { return ProductCode == (int)ProductCodeEnum.VEP || ProductCode == (int)ProductCodeEnum.VES; }
		}

		/// <summary>
		/// A StringWriter is UTF-16, so the serializer writes a declaration with encoding="utf-16".
		/// Both declaration forms are stripped, leaving text that starts at the root element, which
		/// is the form FromXmlString expects. The empty namespace mapping keeps the xsi and xsd
		/// declarations off the root.
		/// </summary>
		public string ToXmlString()
		{
			XmlSerializerNamespaces xns = new XmlSerializerNamespaces();
			xns.Add("", "");

			using (StringWriter stringWriter = new StringWriter())
			{
				XmlSerializer xs = new XmlSerializer(typeof(PolicyXmlData));
				xs.Serialize(stringWriter, this, xns);
				string retVal = stringWriter.ToString();
				stringWriter.Close();
				retVal = retVal.Replace("<?xml version=\"1.0\"?>", "");
				retVal = retVal.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
				return retVal;
			}
		}

		/// <summary>
		/// Elements missing from the file keep the constructor's fresh objects and values. Errors
		/// from File.OpenRead or Deserialize reach the caller.
		/// </summary>
		public static PolicyXmlData Load(string FileName)
		{
			PolicyXmlData retVal;

			using (FileStream ms = File.OpenRead(FileName))
			{
				XmlSerializer xs = new XmlSerializer(typeof(PolicyXmlData));
				retVal = (PolicyXmlData)xs.Deserialize(ms);
				ms.Close();
			}

			return retVal;
		}

		/// <summary>
		/// Prepends a version-only declaration, so the input must not already carry one, as with
		/// the output of ToXmlString. A second declaration would make the XML invalid, and
		/// Deserialize would throw.
		/// </summary>
		public static PolicyXmlData FromXmlString(string policyXml)
		{

			policyXml = @"<?xml version=""1.0""?>" + policyXml;
			PolicyXmlData retVal;
			using (StringReader sr = new StringReader(policyXml))
			{
				XmlSerializer xs = new XmlSerializer(typeof(PolicyXmlData));
				retVal = (PolicyXmlData)xs.Deserialize(sr);
				sr.Close();
			}
			return retVal;
		}

		/// <summary>
		/// Returns DisplayName, so the general default policy shows its label instead of its Name.
		/// </summary>
		public override string ToString()
		{
			return DisplayName;
		}

		///<summary>this function will update the firewall template managed exceptions from the site allocated templates</summary>
		public void UpdateFirewallTemplateRulesFromTemplates(
			List<Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow> appliedTemplates)
		{
			this.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.RemoveTemplateRules();
			this.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.RemoveTemplateRules();
			this.FirewallSettings.WebFilterSettings.SiteExceptions.RemoveTemplateRules();
			this.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.RemoveTemplateRules();
			this.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.RemoveTemplateRules();

			foreach (var template in appliedTemplates)
			{

				this.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.AddRange(
					template.Applications.Select(t => new ApplicationExceptionXmlData()
					{
						ApplicationName = t.ApplicationName,
						ApplicationPath = t.ApplicationPath,
						Description = t.Description,
						NotTrustedInboundAction = t.NotTrustedInboundAction,
						NotTrustedOutboundAction = t.NotTrustedOutboundAction,
						TemplateName = template.TemplateName,
						TrustedInboundAction = t.TrustedInboundAction,
						TrustedOutboundAction = t.TrustedOutboundAction
					}).ToList());


				this.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List.AddRange(
					template.AdvancedExceptions.Select(t => new AdvancedExceptionXmlData()
					{
						Action = t.Action,
						ApplicationFilePath = t.ApplicationFilePath,
						Description = t.Description,
						Direction = t.Direction,
						LocalPorts = t.LocalPorts,
						Name = t.Name,
						Protocols = t.Protocols,
						RemotePorts = t.RemotePorts,
						TemplateName = template.TemplateName
					}).ToList());

				this.FirewallSettings.WebFilterSettings.SiteExceptions.List.AddRange(
					template.AllowedSites.Select(t => new SiteExceptionXmlData()
					{
						BlockActiveX = t.BlockActiveX,
						BlockJavaScripts = t.BlockJavaScripts,
						BlockVBScripts = t.BlockVBScripts,
						FilterForeignCookies = t.FilterForeignCookies,
						FilterPersistentCookies = t.FilterPersistentCookies,
						FilterSessionCookies = t.FilterSessionCookies,
						FilterTraceLocation = t.FilterTraceLocation,
						TemplateName = template.TemplateName,
						URL = t.URL,
						UseRegex = t.UseRegex
					}).ToList());

				this.FirewallSettings.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List.
					AddRange(template.AllowedInjectors.Select(t => new AllowedInjectorXmlData()
					{
						InjectorFilePath = t.InjectorFilePath,
						InjectorName = t.InjectorName,
						TemplateName = template.TemplateName
					}).ToList());

				this.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules.
					AddRange(template.IDS.Select(s => new SnortRuleXmlData()
					{
						Category = s.Category,
						Enabled = s.Enabled,
						Priority = s.Priority,
						Rule = s.Rule,
						TemplateName = template.TemplateName
					}).ToList());

			}
		}

		/// <summary>
		/// Applies sourcePolicy to this policy and returns one audit record per change, all sharing
		/// one change time. The sections merged depend on this policy's PolicyType, not the
		/// source's. Mac merges eight sections, Android three, iOS one and HyperV seven; Windows or
		/// any other value merges twelve, plus PatchManagement and DeviceControl when their
		/// conditions hold. Records appear in the order the section calls run, followed by the
		/// top-level fields.
		/// </summary>
		public List<AuditXmlData> Update(PolicyXmlData sourcePolicy, string user)
		{
			DateTime changeTime = DateTime.UtcNow;

			List<AuditXmlData> retVal = new List<AuditXmlData>();

			switch ((PolicyTypeEnum)PolicyType)
			{
				case PolicyTypeEnum.Mac:
					retVal.AddRange(ActiveProtectionSettings.Update(GUID, changeTime, user, sourcePolicy.ActiveProtectionSettings));
					retVal.AddRange(AgentSettings.Update(GUID, changeTime, user, sourcePolicy.AgentSettings));
					retVal.AddRange(AllowedThreats.Update(GUID, changeTime, user, sourcePolicy.AllowedThreats));
					retVal.AddRange(Notifications.Update(GUID, changeTime, user, sourcePolicy.Notifications));
					retVal.AddRange(ScanSchedules.Update(GUID, changeTime, user, sourcePolicy.ScanSchedules));
					retVal.AddRange(SiteServiceSettings.Update(GUID, changeTime, user, sourcePolicy.SiteServiceSettings));
					retVal.AddRange(Servers.Update(GUID, changeTime, user, sourcePolicy.Servers));
					retVal.AddRange(ThreatActions.Update(GUID, changeTime, user, sourcePolicy.ThreatActions));
					break;

				case PolicyTypeEnum.Android:
					retVal.AddRange(AndroidDeviceManagement.Update(GUID, changeTime, user, sourcePolicy.AndroidDeviceManagement));
					retVal.AddRange(MobileDeviceManagement.Update(GUID, changeTime, user, sourcePolicy.MobileDeviceManagement));
					retVal.AddRange(Notifications.Update(GUID, changeTime, user, sourcePolicy.Notifications));
					break;

				case PolicyTypeEnum.iOS:
					retVal.AddRange(MobileDeviceManagement.Update(GUID, changeTime, user, sourcePolicy.MobileDeviceManagement));
					break;

				case PolicyTypeEnum.HyperV:
					retVal.AddRange(ActiveProtectionSettings.Update(GUID, changeTime, user, sourcePolicy.ActiveProtectionSettings));
					retVal.AddRange(AgentSettings.Update(GUID, changeTime, user, sourcePolicy.AgentSettings));
					retVal.AddRange(AllowedThreats.Update(GUID, changeTime, user, sourcePolicy.AllowedThreats));
					retVal.AddRange(ScanSchedules.Update(GUID, changeTime, user, sourcePolicy.ScanSchedules));
					retVal.AddRange(SiteServiceSettings.Update(GUID, changeTime, user, sourcePolicy.SiteServiceSettings));
					retVal.AddRange(Servers.Update(GUID, changeTime, user, sourcePolicy.Servers));
					retVal.AddRange(Notifications.Update(GUID, changeTime, user, sourcePolicy.Notifications));
					break;

				default:
					retVal.AddRange(ActiveProtectionSettings.Update(GUID, changeTime, user, sourcePolicy.ActiveProtectionSettings));
					retVal.AddRange(AgentSettings.Update(GUID, changeTime, user, sourcePolicy.AgentSettings));
					retVal.AddRange(AllowedThreats.Update(GUID, changeTime, user, sourcePolicy.AllowedThreats));
					retVal.AddRange(DeploymentSettings.Update(GUID, changeTime, user, sourcePolicy.DeploymentSettings));
					retVal.AddRange(Notifications.Update(GUID, changeTime, user, sourcePolicy.Notifications));
					retVal.AddRange(ProxySettings.Update(GUID, changeTime, user, sourcePolicy.ProxySettings));
					retVal.AddRange(ScanSchedules.Update(GUID, changeTime, user, sourcePolicy.ScanSchedules));
					retVal.AddRange(Servers.Update(GUID, changeTime, user, sourcePolicy.Servers));
					retVal.AddRange(SiteServiceSettings.Update(GUID, changeTime, user, sourcePolicy.SiteServiceSettings));
					retVal.AddRange(ThreatActions.Update(GUID, changeTime, user, sourcePolicy.ThreatActions));
					retVal.AddRange(WebTrafficProtection.Update(GUID, changeTime, user, sourcePolicy.WebTrafficProtection));
					retVal.AddRange(FirewallSettings.Update(GUID, changeTime, user, sourcePolicy.FirewallSettings, ObjectTypeEnum.Policy));

					// PatchManagement is merged for premium-or-better products, or for any product
					// when the user is "VSS".
					if (IsPremiumOrBetter || user == "VSS")
					{
						retVal.AddRange(PatchManagement.Update(GUID, changeTime, user, sourcePolicy.PatchManagement));
					}

					if (IsEndpointSecurity)
						retVal.AddRange(DeviceControl.Update(GUID, changeTime, user, sourcePolicy.DeviceControl));
					break;
			}

			// Name, PolicyVersion and SiteGUID change only when the source value differs and is
			// not null, so a null in the source never clears them. ProductCode is an int and is
			// compared directly.
			if (Name != sourcePolicy.Name && sourcePolicy.Name != null)
			{
				retVal.Add(new AuditXmlData()
				{
					ChangedAt = changeTime,
					FieldType = PropertyNameEnum.PolicyXmlData_Name,
					NewValue = sourcePolicy.Name,
					ObjectGuid = GUID,
					ObjectType = ObjectTypeEnum.Policy,
					OldValue = Name,
					Target = string.Empty,
					UserID = user
				});

				Name = sourcePolicy.Name;
			}

			if (PolicyVersion != sourcePolicy.PolicyVersion && sourcePolicy.PolicyVersion != null) 
			{

				retVal.Add(new AuditXmlData()
				{
					ChangedAt = changeTime,
					FieldType = PropertyNameEnum.PolicyXmlData_PolicyVersion,
					NewValue = sourcePolicy.PolicyVersion,
					ObjectGuid = GUID,
					ObjectType = ObjectTypeEnum.Policy,
					OldValue = PolicyVersion,
					Target = string.Empty,
					UserID = user
				});

				PolicyVersion = sourcePolicy.PolicyVersion;
			}

			if (ProductCode != sourcePolicy.ProductCode)
			{
				retVal.Add(new AuditXmlData()
				{
					ChangedAt = changeTime,
					FieldType = PropertyNameEnum.PolicyXmlData_ProductCode,
					NewValue = sourcePolicy.ProductCode.ToString(),
					ObjectGuid = GUID,
					ObjectType = ObjectTypeEnum.Policy,
					OldValue = ProductCode.ToString(),
					Target = string.Empty,
					UserID = user
				});

				ProductCode = sourcePolicy.ProductCode;
			}

			if (SiteGUID != sourcePolicy.SiteGUID && sourcePolicy.SiteGUID != null)
			{
				retVal.Add(new AuditXmlData()
				{
					ChangedAt = changeTime,
					FieldType = PropertyNameEnum.PolicyXmlData_SiteGUID,
					NewValue = sourcePolicy.SiteGUID,
					ObjectGuid = GUID,
					ObjectType = ObjectTypeEnum.Policy,
					OldValue = SiteGUID,
					Target = string.Empty,
					UserID = user
				});

				SiteGUID = sourcePolicy.SiteGUID;
			}

			// A change made by "VSS" still updates the values above; only UpdatedAt and UpdatedBy
			// stay as they were.
			if (retVal.Count > 0 && user != "VSS")
			{
				// Changes from VSS are not changes we want to count towards the changed properties.
				UpdatedAt = changeTime;
				UpdatedBy = user;
			}

			// Prefixes each record's Target with this policy's GUID. A null or empty Target
			// becomes the GUID, and a section target such as "Rule1" becomes the GUID followed by
			// " ->Rule1". The top-level records above use an empty Target, so they end up with the
			// GUID alone.
			foreach (AuditXmlData record in retVal)
			{
				if (string.IsNullOrEmpty(record.Target))
				{
					record.Target = GUID;
				}
				else 
				{
					record.Target = GUID + " ->" + record.Target;
				}
			}

			return retVal;
		}
	}
}
