using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting;
using Enterprise.Logging;
using Microsoft.Win32;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Where a config file is read from or written to: the user's own copy, the machine's copy, or
	/// the default that ships beside the program.
	/// </summary>
	public enum ConfigFilePathType
	{
		User,
		Local,
		ModuleDefault
	}

	/// <summary>
	/// Shared helpers of the product: its folders and ports (from the product's registry key, with
	/// defaults on this machine), enum descriptions, dates, remoting channels and the like.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// The product's key under HKEY_LOCAL_MACHINE.
		/// </summary>
		public const string BaseRegistryKey = @"SOFTWARE\ZENVIVIO Business";

		private const string FullRegistryKey = @"HKEY_LOCAL_MACHINE\" + BaseRegistryKey;

		/// <summary>
		/// The product folder's name under the volatile data repository and the user's application
		/// data.
		/// </summary>
		private const string ProductFolderName = "ZENVIVIO Business";

		private const int DefaultDalPort = 18088;

		/// <summary>
		/// The date that stands for "never happened"; the database keeps it as it is.
		/// </summary>
		public static readonly DateTime NEVER = new DateTime(1900, 1, 1);

		public enum PatchSeverity
		{
			NONE_FOUND = 0,
			NOT_KNOWN = 10,
			LOW = 20,
			MODERATE = 40,
			IMPORTANT = 60,
			CRITICAL = 100
		}

		public enum SKU
		{
			ISC = 0
		}

		/// <summary>
		/// True in the service (and in InfoServer running for it); set at start.
		/// </summary>
		public static bool IsService { get; set; }

		private static readonly List<IChannel> _serviceChannels = new List<IChannel>();

		#region Registry

		private static object GetRegistryValue(string name, object defaultValue)
		{
			try
			{
				object value = Registry.GetValue(FullRegistryKey, name, defaultValue);
				return value ?? defaultValue;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to read {0} from the registry.", name);
				return defaultValue;
			}
		}

		private static void SetRegistryValue(string name, object value)
		{
			try
			{
				Registry.SetValue(FullRegistryKey, name, value);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to write {0} to the registry.", name);
			}
		}

		#endregion

		#region Paths

		/// <summary>
		/// The install folder: InstallDir (or InstallPath) of the product key, else the folder the
		/// running program was started from.
		/// </summary>
		public static string GetInstallPath()
		{
			string installPath = GetRegistryValue("InstallDir", null) as string;
			if (string.IsNullOrEmpty(installPath))
			{
				installPath = GetRegistryValue("InstallPath", null) as string;
			}
			if (string.IsNullOrEmpty(installPath))
			{
				installPath = AppDomain.CurrentDomain.BaseDirectory;
			}
			return installPath;
		}

		/// <summary>
		/// The folder that holds the product's changing data (VolatileDataRepository of the product
		/// key, else the machine's common application data folder).
		/// </summary>
		public static string GetVolatileDataRepository()
		{
			string repository = GetRegistryValue("VolatileDataRepository", null) as string;
			if (string.IsNullOrEmpty(repository))
			{
				repository = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			}
			return repository;
		}

		public static void SetVolatileDataRepository(string volatileDataRepository)
		{
			SetRegistryValue("VolatileDataRepository", volatileDataRepository);
		}

		/// <summary>
		/// The product's data folder: "ZENVIVIO Business" under the volatile data repository.
		/// </summary>
		public static string GetAppDataPath()
		{
			return Path.Combine(GetVolatileDataRepository(), ProductFolderName);
		}

		/// <summary>
		/// A folder under the product's data folder; it is created when missing.
		/// </summary>
		public static string GetAppDataSubFolderPath(string subFolder)
		{
			string path = Path.Combine(GetAppDataPath(), subFolder);
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			return path;
		}

		/// <summary>
		/// The console's per-user config folder (application data of the user).
		/// </summary>
		public static string GetConfigFilesPath()
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductFolderName), "ConfigFiles");
		}

		public static string GetConfigFilePath(string fileName)
		{
			string userPath = GetConfigFilePath(fileName, ConfigFilePathType.User);
			if (File.Exists(userPath))
			{
				return userPath;
			}
			string localPath = GetConfigFilePath(fileName, ConfigFilePathType.Local);
			if (File.Exists(localPath))
			{
				return localPath;
			}
			string defaultPath = GetConfigFilePath(fileName, ConfigFilePathType.ModuleDefault);
			return File.Exists(defaultPath) ? defaultPath : userPath;
		}

		public static string GetConfigFilePath(string fileName, ConfigFilePathType type)
		{
			string folder;
			switch (type)
			{
				case ConfigFilePathType.User:
					folder = GetConfigFilesPath();
					break;
				case ConfigFilePathType.Local:
					folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProductFolderName), "ConfigFiles");
					break;
				default:
					return Path.Combine(GetInstallPath(), fileName);
			}
			if (!Directory.Exists(folder))
			{
				Directory.CreateDirectory(folder);
			}
			return Path.Combine(folder, fileName);
		}

		/// <summary>
		/// The service's config folder (VssConfig.xml, the audit file).
		/// </summary>
		public static string GetVssConfigPath()
		{
			return Path.Combine(GetAppDataPath(), "ConfigFiles");
		}

		public static string GetVssConfigFilePath()
		{
			return Path.Combine(GetVssConfigPath(), "VssConfig.xml");
		}

		public static string GetAuditFilePath()
		{
			return Path.Combine(GetVssConfigPath(), "Audit.xml");
		}

		public static string GetSQLiteFilePath()
		{
			return Path.Combine(GetAppDataSubFolderPath("SQLite"), "ZENVIVIO.db");
		}

		public static string GetLogsPath()
		{
			return GetAppDataSubFolderPath("Logs");
		}

		public static string GetSupportPath()
		{
			return GetAppDataSubFolderPath("Support");
		}

		public static string GetPackagesPath()
		{
			return GetAppDataSubFolderPath("Packages");
		}

		/// <summary>
		/// The Packages folder of the install folder (templates that ship with the product).
		/// </summary>
		public static string GetInstallDirPackagesPath()
		{
			return Path.Combine(GetInstallPath(), "Packages");
		}

		public static string GetDefaultPolicyTemplatesPath()
		{
			return Path.Combine(GetInstallPath(), "PolicyTemplates");
		}

		public static string GetSofwareUpdatesPath()
		{
			return GetAppDataSubFolderPath("SoftwareUpdate");
		}

		public static string GetAgentUpgraderUpdatesPath()
		{
			return GetAppDataSubFolderPath("AgentUpgrader");
		}

		public static string GetAdminActionsPath()
		{
			return GetAppDataSubFolderPath("AdminActions");
		}

		public static string GetCARTPath()
		{
			return GetAppDataSubFolderPath("CARTSDK");
		}

		public static string GetThreatDbPath()
		{
			return GetAppDataSubFolderPath("ThreatDB");
		}

		public static string GetFullZENVIVIOThreatDbPath()
		{
			return GetAppDataSubFolderPath(Path.Combine("ThreatDB", "ZENVIVIO"));
		}

		public static string GetThreatDefsManifestFilePath()
		{
			return Path.Combine(GetThreatDbPath(), "ThreatDefsManifest.xml");
		}

		public static string GetFullZENVIVIOThreatDefsManifestFilePath()
		{
			return Path.Combine(GetFullZENVIVIOThreatDbPath(), "ThreatDefsManifest.xml");
		}

		public static string GetPolipoWebDirPath()
		{
			return GetAppDataSubFolderPath(Path.Combine("Polipo", "Web"));
		}

		public static string GetIncomingXmlPath()
		{
			return GetAppDataSubFolderPath("IncomingXml");
		}

		public static string GetProcessedXmlPath()
		{
			return GetAppDataSubFolderPath("ProcessedXml");
		}

		public static string GetFailedProcessingXml()
		{
			return GetAppDataSubFolderPath("FailedProcessingXml");
		}

		public static string GetQueuedEventFolderPath()
		{
			return GetAppDataSubFolderPath("QueuedEvents");
		}

		/// <summary>
		/// The agent installer MSI of a language ("EN", "DE" ...) in the install folder's Packages.
		/// </summary>
		public static string GetSbemiFilePath(string languageCode)
		{
			string language = string.IsNullOrEmpty(languageCode) ? "EN" : languageCode.Substring(0, Math.Min(2, languageCode.Length)).ToUpper();
			return Path.Combine(GetInstallDirPackagesPath(), string.Format("SBEMI_{0}.msi", language));
		}

		#endregion

		#region Ports

		/// <summary>
		/// The port the service's data access layer listens on: DalTcpPort of the service's
		/// VssConfig, else of the product key, else 18088.
		/// </summary>
		public static int GetDALPort()
		{
			try
			{
				string vssConfigFilePath = GetVssConfigFilePath();
				if (File.Exists(vssConfigFilePath))
				{
					VssConfig config = VssConfig.FromXmlString(File.ReadAllText(vssConfigFilePath));
					if (config != null && config.DalTcpPort > 0)
					{
						return config.DalTcpPort;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to read the DAL port from VssConfig.");
			}

			object port = GetRegistryValue("DalTcpPort", DefaultDalPort);
			try
			{
				return Convert.ToInt32(port);
			}
			catch (Exception)
			{
				return DefaultDalPort;
			}
		}

		#endregion

		#region Culture

		/// <summary>
		/// The two-letter language of the installation ("EN", "DE" ...), from CultureInfo of the
		/// product key.
		/// </summary>
		public static string CultureInfoString()
		{
			string cultureInfo = GetRegistryValue("CultureInfo", "EN") as string;
			return string.IsNullOrEmpty(cultureInfo) ? "EN" : cultureInfo;
		}

		/// <summary>
		/// The culture code ("en-US") of the installation's language.
		/// </summary>
		public static string GetCultureCodeFromRegistry()
		{
			return GetCultureCodeFromVSSConfig(CultureInfoString());
		}

		/// <summary>
		/// The culture code ("en-US") of a language as VssConfig holds it ("EN", "DE", or a full
		/// culture code).
		/// </summary>
		public static string GetCultureCodeFromVSSConfig(string installedLanguage)
		{
			if (string.IsNullOrEmpty(installedLanguage))
			{
				return "en-US";
			}
			if (installedLanguage.Length > 2)
			{
				return installedLanguage;
			}
			switch (installedLanguage.ToUpper())
			{
				case "DE":
					return "de-DE";
				case "IT":
					return "it-IT";
				case "FR":
					return "fr-FR";
				case "ES":
					return "es-ES";
				case "JA":
					return "ja-JP";
				default:
					return "en-US";
			}
		}

		#endregion

		#region Post install wizard

		public static bool HasRunPostInstallWizard()
		{
			try
			{
				return Convert.ToInt32(GetRegistryValue("HasRunPostInstallWizard", 0)) != 0;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool ShouldRunPostInstallWizard()
		{
			return !HasRunPostInstallWizard();
		}

		public static void SetPostInstallWizardRun()
		{
			SetRegistryValue("HasRunPostInstallWizard", 1);
		}

		#endregion

		#region Text and dates

		/// <summary>
		/// The text of an enum value: its Description names a string resource; without one, the
		/// Description itself, else the value's name.
		/// </summary>
		public static string GetEnumDescription<T>(T value) where T : struct
		{
			return GetEnumDescription((Enum)(object)value);
		}

		public static string GetEnumDescription(this Enum value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			// A value with several names takes its first declared name (ToString may give any).
			FieldInfo fieldInfo = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null).Equals(value));
			if (fieldInfo == null)
			{
				return value.ToString();
			}
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length == 0)
			{
				return fieldInfo.Name;
			}
			string text = null;
			try
			{
				text = StringResources.ResourceManager.GetString(attributes[0].Description, StringResources.Culture);
			}
			catch (Exception)
			{
			}
			return string.IsNullOrEmpty(text) ? attributes[0].Description : text;
		}

		/// <summary>
		/// The message of an exception with the messages of its inner exceptions.
		/// </summary>
		public static string GetExMessage(this Exception ex)
		{
			if (ex == null)
			{
				return string.Empty;
			}
			StringBuilder message = new StringBuilder(ex.Message);
			for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
			{
				message.Append(" ---> ").Append(inner.Message);
			}
			return message.ToString();
		}

		public static string RemoveQuotes(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			return text.Trim().Trim('"');
		}

		public static string SubstPattern(string text, string pattern, string value)
		{
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(pattern))
			{
				return text;
			}
			return text.Replace(pattern, value ?? string.Empty);
		}

		public static bool IsNever(DateTime date)
		{
			return date <= NEVER;
		}

		public static string GetDateOrNever(DateTime date)
		{
			return IsNever(date) ? StringResources.Never : date.ToString();
		}

		public static string GetLocalDateOrNever(DateTime date)
		{
			return IsNever(date) ? StringResources.Never : date.ToLocalTime().ToString();
		}

		/// <summary>
		/// Hours, minutes and seconds of a span, with all days counted into the hours (30:05:09).
		/// </summary>
		public static string ConvertTimeSpanToTotalHours(TimeSpan span)
		{
			return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
		}

		/// <summary>
		/// Windows version number as the agents send it (major in the high byte, minor in the low
		/// byte), as "major.minor".
		/// </summary>
		public static string ConvertOsVersion(int osVersion)
		{
			return string.Format("{0}.{1}", (osVersion >> 8) & 0xFF, osVersion & 0xFF);
		}

		public static int ConvertAPDispositionIDToThreatActionID(int dispositionID)
		{
			switch ((APActionEnum)dispositionID)
			{
				case APActionEnum.Allowed:
					return (int)ThreatActionEnum.Allowed;
				case APActionEnum.Blocked:
					return (int)ThreatActionEnum.Blocked;
				case APActionEnum.Quarantined:
					return (int)ThreatActionEnum.Quarantined;
				case APActionEnum.QuarantineFailed:
					return (int)ThreatActionEnum.QuarantineFailed;
				default:
					return (int)ThreatActionEnum.Unknown;
			}
		}

		public static int ConvertEmailAVActionIDToThreatActionID(int actionID)
		{
			switch ((EmailAVActionEnum)actionID)
			{
				case EmailAVActionEnum.Cleaned:
					return (int)ThreatActionEnum.Cleaned;
				case EmailAVActionEnum.Quarantined:
					return (int)ThreatActionEnum.Quarantined;
				case EmailAVActionEnum.Deleted:
					return (int)ThreatActionEnum.Deleted;
				case EmailAVActionEnum.None:
					return (int)ThreatActionEnum.Ignored;
				default:
					return (int)ThreatActionEnum.Unknown;
			}
		}

		/// <summary>
		/// The research center page of a threat.
		/// </summary>
		public static string BuildThreatsUrl(string threatID, string threatName, string categoryName)
		{
			return string.Format("{0}?threatid={1}&name={2}&category={3}",
				Brand.ResearchCenterURI,
				Uri.EscapeDataString(threatID ?? string.Empty),
				Uri.EscapeDataString(threatName ?? string.Empty),
				Uri.EscapeDataString(categoryName ?? string.Empty));
		}

		/// <summary>
		/// The span a scheduled report covers, ending now.
		/// </summary>
		public static void GetScheduledReportStartTime(ScheduledReport report, out DateTime startTime, out DateTime endTime)
		{
			endTime = DateTime.Now;
			startTime = NEVER;
			if (report.UseHoursRange)
			{
				startTime = endTime.AddHours(-report.NumberOfHours);
			}
			else if (report.UseDaysRange)
			{
				startTime = endTime.Date.AddDays(-report.NumberOfDays);
			}
			else if (report.UseMonthsRange)
			{
				startTime = endTime.Date.AddMonths(-report.NumberOfMonths);
			}
			else if (report.UseMonthToDate)
			{
				startTime = new DateTime(endTime.Year, endTime.Month, 1);
			}
			else if (report.UseYearToDate)
			{
				startTime = new DateTime(endTime.Year, 1, 1);
			}
		}

		#endregion

		#region Validation

		private static readonly char[] InvalidFileNameChars = "\"<>|:*?\\/".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

		private static readonly char[] Wildcards = new[] { '*', '?' };

		public static bool IsValidFileName(string fileName)
		{
			return !string.IsNullOrEmpty(fileName) && fileName.Trim().Length > 0 && fileName.IndexOfAny(InvalidFileNameChars) < 0;
		}

		/// <summary>
		/// A file name that may hold wildcards. A known good entry must name something more than
		/// wildcards, else it would trust every file.
		/// </summary>
		public static bool IsValidFilePattern(string fileName, bool isKnownGood)
		{
			if (string.IsNullOrEmpty(fileName) || fileName.Trim().Length == 0)
			{
				return false;
			}
			string withoutWildcards = new string(fileName.Where(c => Array.IndexOf(Wildcards, c) < 0).ToArray());
			if (withoutWildcards.Length > 0 && withoutWildcards.IndexOfAny(InvalidFileNameChars) >= 0)
			{
				return false;
			}
			if (isKnownGood && withoutWildcards.Trim('.').Length == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A full file path (the last part may hold wildcards) of the policy's platform.
		/// </summary>
		public static bool IsValidPathPattern(PolicyTypeEnum policyType, string path, bool isKnownGood)
		{
			if (!IsValidFolderPattern(policyType, path, isKnownGood))
			{
				return false;
			}
			char separator = policyType == PolicyTypeEnum.Mac ? '/' : '\\';
			string fileName = path.Substring(path.LastIndexOf(separator) + 1);
			return IsValidFilePattern(fileName, isKnownGood);
		}

		/// <summary>
		/// A full folder path of the policy's platform: a drive, UNC or %VARIABLE% path on Windows,
		/// an absolute path on the Mac.
		/// </summary>
		public static bool IsValidFolderPattern(PolicyTypeEnum policyType, string folder, bool isKnownGood)
		{
			if (string.IsNullOrEmpty(folder) || folder.Trim().Length == 0)
			{
				return false;
			}
			if (policyType == PolicyTypeEnum.Mac)
			{
				return folder.StartsWith("/") && folder.IndexOf('\0') < 0;
			}
			bool rooted = (folder.Length >= 3 && char.IsLetter(folder[0]) && folder[1] == ':' && folder[2] == '\\')
				|| folder.StartsWith(@"\\")
				|| (folder.StartsWith("%") && folder.IndexOf('%', 1) > 1);
			if (!rooted)
			{
				return false;
			}
			string rest = folder.StartsWith(@"\\") ? folder.Substring(2) : folder.Substring(folder.IndexOf('\\') + 1);
			foreach (string part in rest.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string withoutWildcards = new string(part.Where(c => Array.IndexOf(Wildcards, c) < 0).ToArray());
				if (withoutWildcards.IndexOfAny(InvalidFileNameChars) >= 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True when every agent can take a policy of this type (Windows agents Windows or Hyper-V
		/// policies, Mac agents Mac policies, phones their platform's policies).
		/// </summary>
		public static bool CheckAgentListForPolicyTypeMismatch(IEnumerable<AgentData> agents, int policyType)
		{
			foreach (AgentData agent in agents)
			{
				PolicyTypeEnum agentPolicyType;
				switch ((AgentDeviceTypeEnum)agent.DEVICETYPE)
				{
					case AgentDeviceTypeEnum.Mac:
						agentPolicyType = PolicyTypeEnum.Mac;
						break;
					case AgentDeviceTypeEnum.android:
						agentPolicyType = PolicyTypeEnum.Android;
						break;
					case AgentDeviceTypeEnum.ios:
						agentPolicyType = PolicyTypeEnum.iOS;
						break;
					default:
						agentPolicyType = PolicyTypeEnum.Windows;
						break;
				}
				if ((int)agentPolicyType != policyType
					&& !(agentPolicyType == PolicyTypeEnum.Windows && policyType == (int)PolicyTypeEnum.HyperV))
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		#region Objects

		/// <summary>
		/// Copies the public read/write properties of source into target, through their setters, so
		/// the target keeps its identity and its subscribers see each change.
		/// </summary>
		public static void CopyChanges<T>(T source, T target)
		{
			if (source == null || target == null || ReferenceEquals(source, target))
			{
				return;
			}
			foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0
					&& property.GetSetMethod() != null && property.GetGetMethod() != null)
				{
					property.SetValue(target, property.GetValue(source, null), null);
				}
			}
		}

		#endregion

		#region Files

		public static void DeleteFile(string filePath)
		{
			try
			{
				if (File.Exists(filePath))
				{
					File.SetAttributes(filePath, FileAttributes.Normal);
					File.Delete(filePath);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to delete file: {0}", filePath);
			}
		}

		/// <summary>
		/// Moves a file over any file at the destination, trying again for a while when the file is
		/// in use.
		/// </summary>
		public static void MoveFileWithRetry(string sourceFilePath, string destinationFilePath)
		{
			const int attempts = 5;
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					if (File.Exists(destinationFilePath))
					{
						File.Delete(destinationFilePath);
					}
					File.Move(sourceFilePath, destinationFilePath);
					return;
				}
				catch (IOException)
				{
					if (attempt >= attempts)
					{
						throw;
					}
					Thread.Sleep(1000);
				}
			}
		}

		/// <summary>
		/// Copies a folder with its files and subfolders.
		/// </summary>
		public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
		{
			if (!target.Exists)
			{
				target.Create();
			}
			foreach (FileInfo file in source.GetFiles())
			{
				file.CopyTo(Path.Combine(target.FullName, file.Name), true);
			}
			foreach (DirectoryInfo subFolder in source.GetDirectories())
			{
				CopyAll(subFolder, target.CreateSubdirectory(subFolder.Name));
			}
		}

		/// <summary>
		/// The ProductVersion of an agent installer MSI.
		/// </summary>
		public static Version GetAgentVersionFromFile(string msiFilePath)
		{
			return MstUtility.MSIGetVersion(Path.GetDirectoryName(msiFilePath), Path.GetFileName(msiFilePath));
		}

		#endregion

		#region Network

		public static bool Ping(this string host)
		{
			try
			{
				using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
				{
					return ping.Send(host, 3000).Status == System.Net.NetworkInformation.IPStatus.Success;
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Verbose("Ping of {0} failed: {1}", host, GetExMessage(ex));
				return false;
			}
		}

		/// <summary>
		/// This machine's full name as DNS knows it, else its NetBIOS name.
		/// </summary>
		public static string GetMachineNameFromDNS()
		{
			try
			{
				return Dns.GetHostEntry(Dns.GetHostName()).HostName;
			}
			catch (Exception)
			{
				return Environment.MachineName;
			}
		}

		public static bool RegisterTcpServiceChannels(bool useSimpleChannel, int port, bool ensureSecurity)
		{
			System.Collections.IDictionary properties = new System.Collections.Hashtable();
			properties["name"] = "tcp" + port;
			properties["port"] = port;
			TcpChannel channel = useSimpleChannel
				? new TcpChannel(port)
				: new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), new BinaryServerFormatterSinkProvider() { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full });
			return RegisterServiceChannel(channel, ensureSecurity);
		}

		public static bool RegisterHttpServiceChannels(bool useSimpleChannel, int port)
		{
			System.Collections.IDictionary properties = new System.Collections.Hashtable();
			properties["name"] = "http" + port;
			properties["port"] = port;
			HttpChannel channel = useSimpleChannel
				? new HttpChannel(port)
				: new HttpChannel(properties, new SoapClientFormatterSinkProvider(), new SoapServerFormatterSinkProvider() { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full });
			return RegisterServiceChannel(channel, false);
		}

		private static bool RegisterServiceChannel(IChannel channel, bool ensureSecurity)
		{
			lock (_serviceChannels)
			{
				if (ChannelServices.GetChannel(channel.ChannelName) != null)
				{
					return false;
				}
				try
				{
					ChannelServices.RegisterChannel(channel, ensureSecurity);
				}
				catch (RemotingException ex)
				{
					// Mono's tcp channel cannot be secured ("Channel tcp is not securable").
					Logger.Instance.Trace("Registering channel {0} as secure failed ({1}); registering it unsecured.", channel.ChannelName, ex.Message);
					ChannelServices.RegisterChannel(channel, false);
				}
				_serviceChannels.Add(channel);
				return true;
			}
		}

		public static void ShutdownServiceChannels()
		{
			lock (_serviceChannels)
			{
				foreach (IChannel channel in _serviceChannels)
				{
					try
					{
						IChannelReceiver receiver = channel as IChannelReceiver;
						if (receiver != null)
						{
							receiver.StopListening(null);
						}
						ChannelServices.UnregisterChannel(channel);
					}
					catch (Exception ex)
					{
						Logger.Instance.Error(ex, "Failed to unregister channel {0}", channel.ChannelName);
					}
				}
				_serviceChannels.Clear();
			}
		}

		/// <summary>
		/// Lets a program through the Windows firewall (a rule named after the product and the
		/// program's role). Without the firewall's COM object (not Windows) nothing is done.
		/// </summary>
		public static void AlterWindowsFirewallRule(string programPath, string ruleSuffix)
		{
			try
			{
				Type policyType = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
				Type ruleType = Type.GetTypeFromProgID("HNetCfg.FWRule");
				if (policyType == null || ruleType == null)
				{
					return;
				}
				dynamic policy = Activator.CreateInstance(policyType);
				string ruleName = string.Format("{0} {1}", Brand.ProductName, ruleSuffix);
				try
				{
					policy.Rules.Remove(ruleName);
				}
				catch (Exception)
				{
				}
				dynamic rule = Activator.CreateInstance(ruleType);
				rule.Name = ruleName;
				rule.ApplicationName = programPath;
				rule.Action = 1;		// allow
				rule.Direction = 1;		// inbound
				rule.Enabled = true;
				rule.Profiles = 0x7FFFFFFF;
				policy.Rules.Add(rule);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to add the firewall rule for {0}", programPath);
			}
		}

		/// <summary>
		/// Removes every Windows firewall rule of the program.
		/// </summary>
		public static void RemoveWindowsFirewallRule(string programPath)
		{
			try
			{
				Type policyType = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
				if (policyType == null)
				{
					return;
				}
				dynamic policy = Activator.CreateInstance(policyType);
				List<string> names = new List<string>();
				foreach (dynamic rule in policy.Rules)
				{
					if (string.Equals((string)rule.ApplicationName, programPath, StringComparison.OrdinalIgnoreCase))
					{
						names.Add((string)rule.Name);
					}
				}
				foreach (string name in names)
				{
					policy.Rules.Remove(name);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to remove the firewall rule for {0}", programPath);
			}
		}

		#endregion

		#region Digests

		/// <summary>
		/// True when the digest is the Unicode digest of the caller's magic number followed by the
		/// values (see CreateUnicodeDigest).
		/// </summary>
		public static bool ValidateCaller(string base64MagicNumber, string digest, params string[] values)
		{
			if (string.IsNullOrEmpty(base64MagicNumber) || string.IsNullOrEmpty(digest))
			{
				return false;
			}
			return CreateUnicodeDigest(new[] { base64MagicNumber }.Concat(values).ToArray()) == digest;
		}

		/// <summary>
		/// Base64 SHA-1 of the values' UTF-16 text, one after the other.
		/// </summary>
		public static string CreateUnicodeDigest(string[] values)
		{
			using (HashAlgorithm algorithm = new SHA1CryptoServiceProvider())
			{
				return Convert.ToBase64String(algorithm.ComputeHash(Encoding.Unicode.GetBytes(string.Concat(values))));
			}
		}

		/// <summary>
		/// The check value of the definitions page link for a product code.
		/// </summary>
		public static string CreateElvetoUrlDigest(string productCode)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(productCode + DateTime.UtcNow.ToString("yyyyMMdd")));
				return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
			}
		}

		#endregion

		#region UI

		/// <summary>
		/// Turns on the skins of the product's windows.
		/// </summary>
		public static void SkinMe()
		{
			DevExpress.UserSkins.BonusSkins.Register();
			DevExpress.Skins.SkinManager.EnableFormSkins();
		}

		#endregion
	}
}
