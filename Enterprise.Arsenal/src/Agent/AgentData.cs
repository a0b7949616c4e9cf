/*
 * Represents one row of the ZENVIVIO.AGENT table as a serializable object. The constructor fills
 * every column property with a default, and INSERT_SQL and UPDATE_SQL carry the SQL text, with @
 * parameters named after the columns and the properties. The BaseDatabaseType overrides at the end
 * hand that SQL, the table name and the key column to the base type. Several int columns also get
 * enum views, and status checks work by looking the status up in arrays on
 * AgentStatusEnumExtensions. SALC holds a client object used only by POLICYNAME, and Clone clears
 * it on the copy.
 */
using System;
using System.Data.SqlClient;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.Agent
{
	[Serializable]
	public class AgentData : BaseDatabaseType
	{
		/// <summary>
		/// Upper bound, in characters, applied by TruncateMACAddressesIfNeeded to a comma-separated
		/// MAC address list; a 300-character list is cut to its first 251 characters.
		/// </summary>
		public const int MAX_MACADDRESS_SIZE = 251;

		/// <summary>
		/// Makes a shallow copy with MemberwiseClone, which copies every property value, including
		/// any base-class fields, then drops SALC. On the copy, POLICYNAME returns the "SALC is
		/// null" text until a client is assigned again.
		/// </summary>
		public AgentData Clone()
		{
			var ret = (AgentData)MemberwiseClone();
			ret.SALC = null;
			return ret;
		}

		/// <summary>
		/// The column list and the VALUES list are matched by position, so a new column must be
		/// added to both, at the same place, and also to UPDATE_SQL. This statement is the one that
		/// writes AGENTGUID and CREATEDAT.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AGENT
				(AGENTGUID
				,AGENTNAME
				,AGENTDOMAIN
				,AGENTIP
				,AGENTPORT
				,AGENTMAGICNUMBER
				,AGENTDWQSTATUS
				,AGENTSTATUS
				,SCANPERCENT
				,DISPOSITIONING_NEEDED
				,NEEDSREBOOT
				,POLICYGUID
				,AGENTVERSION
				,LASTAGENTVERSIONCHECKAT
				,SOFTWAREAVAILABLE
				,THREATDEFVERSION
				,BEETLE_THREATDEFVERSION
				,LASTTHREATDEFVERSIONCHECKAT
				,THREATDEFAVAILABLE
				,LASTCONTACTAT
				,LASTSCANCOMPLETEAT
				,LASTDETECTIONAT
				,LASTSEVEREDETECTIONAT
				,LASTHIGHDETECTIONAT
				,LASTELEVATEDDETECTIONAT
				,LASTMODERATEDETECTIONAT
				,LASTLOWDETECTIONAT
				,THREATSFOUNDLASTSCAN
				,MOSTSEVERELEVELFOUND
				,SEVERETHREATSFOUND
				,HIGHTHREATSFOUND
				,ELEVATEDTHREATSFOUND
				,MODERATETHREATSFOUND
				,LOWTHREATSFOUND
				,REGISTRYSCANNED
				,COOKIESSCANNED
				,FILESSCANNED
				,PROCESSESSCANNED
				,TOTALSCANNED
				,REGISTRYFOUND
				,COOKIESFOUND
				,FILESFOUND
				,PROCESSESFOUND
				,TOTALFOUND
				,SCANELAPSEDSECONDS
				,AGENTOS
				,AGENTOSCODE
				,LANGUAGECODE
				,ARCHIVESSCANNED
				,ARCHIVESFOUND
				,ROOTKITSSCANNED
				,ROOTKITSFOUND
				,LOGGEDINUSER
				,NOTE
				,CREATEDAT
				,UPDATEDAT
				,AGENTSKU
				,MACADDRESS
				,LASTPATCHDETECTEDAT
				,HIGHESTSEVERITYPATCHMISSING
				,NUMBERMISSINGPATCHES
				,COUNTOFPATCHESAPPLIED
				,DEVICETYPE
				,CREDENTIALID
				,NOTFOUNDAT
				,WUASTATUS
				,DISCOVERYTYPE
				,DEVICEID
				,DEVICEMODEL
				,OAT
				,HIDDEN
				,PARENTAGENTGUID
				,VMROLE
				,FOREIGNAGENTGUID
				,FOREIGNPARENTAGENTGUID
				,VMENABLEDSTATE
				,COMPUTERTYPE
				,CRITICAL_ALERT
				,INFORMATIONAL_ALERT
				,HIGHESTNETVERSIONDETECTED
				,INSTALLATTEMPTS
				,ISROAMING
				,INSTALLERGUID
				,STOPPED_TO_ROAM
			)
			VALUES
				(@AGENTGUID
				,@AGENTNAME
				,@AGENTDOMAIN
				,@AGENTIP
				,@AGENTPORT
				,@AGENTMAGICNUMBER
				,@AGENTDWQSTATUS
				,@AGENTSTATUS
				,@SCANPERCENT
				,@DISPOSITIONING_NEEDED
				,@NEEDSREBOOT
				,@POLICYGUID
				,@AGENTVERSION
				,@LASTAGENTVERSIONCHECKAT
				,@SOFTWAREAVAILABLE
				,@THREATDEFVERSION
				,@BEETLE_THREATDEFVERSION
				,@LASTTHREATDEFVERSIONCHECKAT
				,@THREATDEFAVAILABLE
				,@LASTCONTACTAT
				,@LASTSCANCOMPLETEAT
				,@LASTDETECTIONAT
				,@LASTSEVEREDETECTIONAT
				,@LASTHIGHDETECTIONAT
				,@LASTELEVATEDDETECTIONAT
				,@LASTMODERATEDETECTIONAT
				,@LASTLOWDETECTIONAT
				,@THREATSFOUNDLASTSCAN
				,@MOSTSEVERELEVELFOUND
				,@SEVERETHREATSFOUND
				,@HIGHTHREATSFOUND
				,@ELEVATEDTHREATSFOUND
				,@MODERATETHREATSFOUND
				,@LOWTHREATSFOUND
				,@REGISTRYSCANNED
				,@COOKIESSCANNED
				,@FILESSCANNED
				,@PROCESSESSCANNED
				,@TOTALSCANNED
				,@REGISTRYFOUND
				,@COOKIESFOUND
				,@FILESFOUND
				,@PROCESSESFOUND
				,@TOTALFOUND
				,@SCANELAPSEDSECONDS
				,@AGENTOS
				,@AGENTOSCODE
				,@LANGUAGECODE
				,@ARCHIVESSCANNED
				,@ARCHIVESFOUND
				,@ROOTKITSSCANNED
				,@ROOTKITSFOUND
				,@LOGGEDINUSER
				,@NOTE
				,@CREATEDAT
				,@UPDATEDAT
				,@AGENTSKU
				,@MACADDRESS
				,@LASTPATCHDETECTEDAT
				,@HIGHESTSEVERITYPATCHMISSING
				,@NUMBERMISSINGPATCHES
				,@COUNTOFPATCHESAPPLIED
				,@DEVICETYPE
				,@CREDENTIALID
				,@NOTFOUNDAT
				,@WUASTATUS
				,@DISCOVERYTYPE
				,@DEVICEID
				,@DEVICEMODEL
				,@OAT
				,@HIDDEN
				,@PARENTAGENTGUID
				,@VMROLE
				,@FOREIGNAGENTGUID
				,@FOREIGNPARENTAGENTGUID
				,@VMENABLEDSTATE
				,@COMPUTERTYPE
				,@CRITICAL_ALERT
				,@INFORMATIONAL_ALERT
				,@HIGHESTNETVERSIONDETECTED
				,@INSTALLATTEMPTS
				,@ISROAMING
				,@INSTALLERGUID
				,@STOPPED_TO_ROAM
		)";

		/// <summary>
		/// Finds the row by AGENTGUID and rewrites all other columns. CREATEDAT is left out, so an
		/// update keeps the original creation time. The WHERE column must stay equal to
		/// PrimaryKeyField.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AGENT SET
			AGENTNAME = @AGENTNAME
			,AGENTDOMAIN = @AGENTDOMAIN
			,AGENTIP = @AGENTIP
			,AGENTPORT = @AGENTPORT
			,AGENTMAGICNUMBER = @AGENTMAGICNUMBER
			,AGENTDWQSTATUS = @AGENTDWQSTATUS
			,AGENTSTATUS = @AGENTSTATUS
			,SCANPERCENT = @SCANPERCENT
			,DISPOSITIONING_NEEDED = @DISPOSITIONING_NEEDED
			,NEEDSREBOOT = @NEEDSREBOOT
			,POLICYGUID = @POLICYGUID
			,AGENTVERSION = @AGENTVERSION
			,LASTAGENTVERSIONCHECKAT = @LASTAGENTVERSIONCHECKAT
			,SOFTWAREAVAILABLE = @SOFTWAREAVAILABLE
			,THREATDEFVERSION = @THREATDEFVERSION
			,BEETLE_THREATDEFVERSION = @BEETLE_THREATDEFVERSION
			,LASTTHREATDEFVERSIONCHECKAT = @LASTTHREATDEFVERSIONCHECKAT
			,THREATDEFAVAILABLE = @THREATDEFAVAILABLE
			,LASTCONTACTAT = @LASTCONTACTAT
			,LASTSCANCOMPLETEAT = @LASTSCANCOMPLETEAT
			,LASTDETECTIONAT = @LASTDETECTIONAT
			,LASTSEVEREDETECTIONAT = @LASTSEVEREDETECTIONAT
			,LASTHIGHDETECTIONAT = @LASTHIGHDETECTIONAT
			,LASTELEVATEDDETECTIONAT = @LASTELEVATEDDETECTIONAT
			,LASTMODERATEDETECTIONAT = @LASTMODERATEDETECTIONAT
			,LASTLOWDETECTIONAT = @LASTLOWDETECTIONAT
			,THREATSFOUNDLASTSCAN = @THREATSFOUNDLASTSCAN
			,MOSTSEVERELEVELFOUND = @MOSTSEVERELEVELFOUND
			,SEVERETHREATSFOUND = @SEVERETHREATSFOUND
			,HIGHTHREATSFOUND = @HIGHTHREATSFOUND
			,ELEVATEDTHREATSFOUND = @ELEVATEDTHREATSFOUND
			,MODERATETHREATSFOUND = @MODERATETHREATSFOUND
			,LOWTHREATSFOUND = @LOWTHREATSFOUND
			,REGISTRYSCANNED = @REGISTRYSCANNED
			,COOKIESSCANNED = @COOKIESSCANNED
			,FILESSCANNED = @FILESSCANNED
			,PROCESSESSCANNED = @PROCESSESSCANNED
			,TOTALSCANNED = @TOTALSCANNED
			,REGISTRYFOUND = @REGISTRYFOUND
			,COOKIESFOUND = @COOKIESFOUND
			,FILESFOUND = @FILESFOUND
			,PROCESSESFOUND = @PROCESSESFOUND
			,TOTALFOUND = @TOTALFOUND
			,SCANELAPSEDSECONDS = @SCANELAPSEDSECONDS
			,AGENTOS = @AGENTOS
			,AGENTOSCODE = @AGENTOSCODE
			,LANGUAGECODE = @LANGUAGECODE
			,ARCHIVESSCANNED = @ARCHIVESSCANNED
			,ARCHIVESFOUND = @ARCHIVESFOUND
			,ROOTKITSSCANNED = @ROOTKITSSCANNED
			,ROOTKITSFOUND = @ROOTKITSFOUND
			,LOGGEDINUSER = @LOGGEDINUSER
			,NOTE = @NOTE
			,UPDATEDAT = @UPDATEDAT
			,AGENTSKU = @AGENTSKU
			,MACADDRESS = @MACADDRESS
			,LASTPATCHDETECTEDAT = @LASTPATCHDETECTEDAT
			,HIGHESTSEVERITYPATCHMISSING = @HIGHESTSEVERITYPATCHMISSING
			,NUMBERMISSINGPATCHES = @NUMBERMISSINGPATCHES
			,COUNTOFPATCHESAPPLIED = @COUNTOFPATCHESAPPLIED
			,DEVICETYPE = @DEVICETYPE
			,CREDENTIALID = @CREDENTIALID
			,NOTFOUNDAT = @NOTFOUNDAT
			,WUASTATUS = @WUASTATUS
			,DISCOVERYTYPE = @DISCOVERYTYPE
			,DEVICEID = @DEVICEID
			,DEVICEMODEL = @DEVICEMODEL
			,OAT = @OAT
			,HIDDEN = @HIDDEN
			,PARENTAGENTGUID = @PARENTAGENTGUID
			,VMROLE = @VMROLE
			,FOREIGNAGENTGUID = @FOREIGNAGENTGUID
			,FOREIGNPARENTAGENTGUID = @FOREIGNPARENTAGENTGUID
			,VMENABLEDSTATE = @VMENABLEDSTATE
			,COMPUTERTYPE = @COMPUTERTYPE
			,CRITICAL_ALERT = @CRITICAL_ALERT
			,INFORMATIONAL_ALERT = @INFORMATIONAL_ALERT
			,HIGHESTNETVERSIONDETECTED = @HIGHESTNETVERSIONDETECTED
			,INSTALLATTEMPTS = @INSTALLATTEMPTS
			,ISROAMING = @ISROAMING
			,INSTALLERGUID = @INSTALLERGUID
			,STOPPED_TO_ROAM = @STOPPED_TO_ROAM
		WHERE AGENTGUID = @AGENTGUID";

		/// <summary>
		/// Starts as an empty string rather than null, so the AGENTOSCODE getter can read Length on
		/// a new instance before anything has been assigned.
		/// </summary>
		private string _agentOSCode = string.Empty;
		/// <summary>
		/// Sets the defaults a new, unsaved agent carries. Counters start at zero, text starts
		/// empty and timestamps start at Utility.NEVER. AGENTGUID, POLICYGUID, AGENTNAME,
		/// AGENTMAGICNUMBER and INFORMATIONAL_ALERT are not set, so they stay null or false.
		/// </summary>
		public AgentData()
		{
			AGENTDWQSTATUS = false;
			AGENTIP = string.Empty;
			AGENTDOMAIN = string.Empty;
			AGENTOS = string.Empty;
			AGENTOSCODE = string.Empty;
			AGENTPORT = 18086;
			AGENTSKU = 401;
			// Written through the enum view, which stores the int in AGENTSTATUS. A new agent
			// therefore shows the install prompt in AGENTSTATUSDESCRIPTION.
			AGENTSTATUSENUM = AgentStatusEnum.OutdatedInvalidCredentials;
			AGENTVERSION = "0.0.0";
			ARCHIVESFOUND = 0;
			ARCHIVESSCANNED = 0;
			COOKIESFOUND = 0;
			COOKIESSCANNED = 0;
			CREATEDAT = Utility.NEVER;
			DISPOSITIONING_NEEDED = false;
			ELEVATEDTHREATSFOUND = 0;
			FILESFOUND = 0;
			FILESSCANNED = 0;
			HIGHTHREATSFOUND = 0;
			LANGUAGECODE = string.Empty;
			LASTAGENTVERSIONCHECKAT = Utility.NEVER;
			LASTTHREATDEFVERSIONCHECKAT = Utility.NEVER;
			LASTCONTACTAT = Utility.NEVER;
			LASTDETECTIONAT = Utility.NEVER;
			LASTELEVATEDDETECTIONAT = Utility.NEVER;
			LASTHIGHDETECTIONAT = Utility.NEVER;
			LASTLOWDETECTIONAT = Utility.NEVER;
			LASTMODERATEDETECTIONAT = Utility.NEVER;
			LASTSCANCOMPLETEAT = Utility.NEVER;
			LASTSEVEREDETECTIONAT = Utility.NEVER;
			LOGGEDINUSER = string.Empty;
			LOWTHREATSFOUND = 0;
			MACADDRESS = string.Empty;
			MODERATETHREATSFOUND = 0;
			MOSTSEVERELEVELFOUNDENUM = ThreatSeverityEnum.NotSet;
			NEEDSREBOOT = false;
			NOTE = string.Empty;
			PROCESSESFOUND = 0;
			PROCESSESSCANNED = 0;
			REGISTRYFOUND = 0;
			REGISTRYSCANNED = 0;
			ROOTKITSFOUND = 0;
			ROOTKITSSCANNED = 0;
			SCANELAPSEDSECONDS = 0;
			SCANPERCENT = 0;
			SEVERETHREATSFOUND = 0;
			SOFTWAREAVAILABLE = false;
			THREATDEFAVAILABLE = false;
			THREATDEFVERSION = 0;
			BEETLE_THREATDEFVERSION = string.Empty;
			THREATSFOUNDLASTSCAN = 0;
			TOTALFOUND = 0;
			TOTALSCANNED = 0;
			UPDATEDAT = Utility.NEVER;

			LASTPATCHDETECTEDAT = Utility.NEVER;
			HIGHESTSEVERITYPATCHMISSING = 0;
			NUMBERMISSINGPATCHES = 0;
			COUNTOFPATCHESAPPLIED = 0;
			DEVICETYPE = 0;
			CREDENTIALID = 0;
			NOTFOUNDAT = Utility.NEVER;
			WUASTATUS = 0;
			DISCOVERYTYPE = 0;
			DEVICEID = 0;
			DEVICEMODEL = string.Empty;
			OAT = string.Empty;
			HIDDEN = false;
			HIGHESTNETVERSIONDETECTED = string.Empty;
			INSTALLATTEMPTS = 0;
			ISROAMING = false;
			PARENTAGENTGUID = string.Empty;
			VMROLE = 0;
			FOREIGNAGENTGUID = string.Empty;
			FOREIGNPARENTAGENTGUID = string.Empty;
			VMENABLEDSTATEENUM = VMEnabledStateEnum.Disabled;
			COMPUTERTYPE = 0;
			CRITICAL_ALERT = false;
			INSTALLERGUID = string.Empty;
			STOPPED_TO_ROAM = false;
		}

		private string _AGENTGUID;
		public string AGENTGUID
		{
			// Keeps the value exactly as assigned but upper-cases it, with the current culture, on
			// every read, so "ab12" is read back as "AB12". Null is returned as null.
			get { return _AGENTGUID != null ? _AGENTGUID.ToUpper() : null; }
			set { _AGENTGUID = value; }
		}

		private string _POLICYGUID;
		public string POLICYGUID
		{
			// Upper-cased on read in the same way as AGENTGUID, so POLICYNAME always passes the
			// upper-case form to the policy lookup.
			get { return _POLICYGUID != null ? _POLICYGUID.ToUpper() : null; }
			set { _POLICYGUID = value; }
		}

		/// <summary>
		/// Typed as object, but POLICYNAME casts it to SiteAccessLayerClient. Any other non-null
		/// value assigned here makes that getter throw InvalidCastException.
		/// </summary>
		public object SALC { get; set; }

		public string POLICYNAME
		{
			get
			{
				// Calls GetPolicyByGuid on every read, with no caching. If no policy comes back,
				// the getter returns the GUID itself. With no client set, it returns the fixed
				// "SALC is null" text instead of a name.
				if (SALC != null)
				{
					Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient arsenalClient = (Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient)SALC;
					PolicyXmlData policyXmlData = arsenalClient.GetPolicyByGuid(POLICYGUID);
					return policyXmlData != null ? policyXmlData.DisplayName : POLICYGUID;
				}
				else
				{
					return "SALC is null";
				}
			}
		}

		public string AGENTNAME { get; set; }

		public string AGENTDOMAIN { get; set; }

		public string AGENTIP { get; set; }

		public int AGENTPORT { get; set; }

		public string AGENTMAGICNUMBER { get; set; }

		public bool AGENTDWQSTATUS { get; set; }

		public AgentStatusEnum AGENTSTATUSENUM
		{
			// The cast is unchecked, so an int with no matching enum member passes through as that
			// raw number.
			get { return (AgentStatusEnum)AGENTSTATUS; }
			set { AGENTSTATUS = (int)value; }
		}

		public string AGENTSTATUSDESCRIPTION
		{
			get
			{
				// OutdatedInvalidCredentials is shown with the install-now resource string. Every
				// other status uses the Description() extension on the enum.
				return AGENTSTATUS == (int)AgentStatusEnum.OutdatedInvalidCredentials ? StringResources.RES_InstallAgentNow :
					((AgentStatusEnum)AGENTSTATUS).Description();

			}
		}

		/// <summary>
		/// The stored column value. AGENTSTATUSENUM and every status check below read it through
		/// the enum cast.
		/// </summary>
		public int AGENTSTATUS { get; set; }

		public int SCANPERCENT { get; set; }

		public bool DISPOSITIONING_NEEDED { get; set; }

		public bool NEEDSREBOOT { get; set; }

		public string NOTE { get; set; }

		public string AGENTVERSION { get; set; }

		public DateTime LASTAGENTVERSIONCHECKAT { get; set; }

		public bool SOFTWAREAVAILABLE { get; set; }

		public int THREATDEFVERSION { get; set; }

		public string BEETLE_THREATDEFVERSION { get; set; }

		public string ThreatDefVersionDesc
		{
			get
			{
				// Null counts as empty here. For example, 1234 with an empty beetle value gives
				// "1234"; 0 with "5.1" gives "5.1"; 1234 with "5.1" gives "1234-5.1". When both
				// are unset, the result falls through to the last branch and gives "0-".
				if (string.IsNullOrEmpty(BEETLE_THREATDEFVERSION) && THREATDEFVERSION != 0)
				{
					return THREATDEFVERSION.ToString();
				}
				else if (!string.IsNullOrEmpty(BEETLE_THREATDEFVERSION) && THREATDEFVERSION == 0)
				{
					return BEETLE_THREATDEFVERSION;
				}
				else
				{
					return string.Format("{0}-{1}", THREATDEFVERSION, BEETLE_THREATDEFVERSION);
				}
			}
		}

		public DateTime LASTTHREATDEFVERSIONCHECKAT { get; set; }

		public bool THREATDEFAVAILABLE { get; set; }

		public DateTime LASTCONTACTAT { get; set; }

		public DateTime LASTSCANCOMPLETEAT { get; set; }

		public DateTime LASTDETECTIONAT { get; set; }

		public DateTime LASTSEVEREDETECTIONAT { get; set; }

		public DateTime LASTHIGHDETECTIONAT { get; set; }

		public DateTime LASTELEVATEDDETECTIONAT { get; set; }

		public DateTime LASTMODERATEDETECTIONAT { get; set; }

		public DateTime LASTLOWDETECTIONAT { get; set; }

		public int THREATSFOUNDLASTSCAN { get; set; }

		public ThreatSeverityEnum MOSTSEVERELEVELFOUNDENUM
		{
			// Same unchecked int-to-enum view as AGENTSTATUSENUM, backed by MOSTSEVERELEVELFOUND.
			get { return (ThreatSeverityEnum)MOSTSEVERELEVELFOUND; }
			set { MOSTSEVERELEVELFOUND = (int)value; }
		}

		public int MOSTSEVERELEVELFOUND { get; set; }

		public int SEVERETHREATSFOUND { get; set; }

		public int HIGHTHREATSFOUND { get; set; }

		public int ELEVATEDTHREATSFOUND { get; set; }

		public int MODERATETHREATSFOUND { get; set; }

		public int LOWTHREATSFOUND { get; set; }

		public int REGISTRYSCANNED { get; set; }

		public int COOKIESSCANNED { get; set; }

		public int FILESSCANNED { get; set; }

		public int PROCESSESSCANNED { get; set; }

		public int TOTALSCANNED { get; set; }

		public int REGISTRYFOUND { get; set; }

		public int COOKIESFOUND { get; set; }

		public int FILESFOUND { get; set; }

		public int PROCESSESFOUND { get; set; }

		public int TOTALFOUND { get; set; }

		public long SCANELAPSEDSECONDS { get; set; }

		public string AGENTOS { get; set; }

		public string AGENTOSCODE
		{
			// Truncates only on read, so the full string stays in the field. A 70-character value
			// is read back, and so written by the SQL if the parameters are filled from this
			// property, as its first 64 characters.
			get { return _agentOSCode.Length > 64 ? _agentOSCode.Substring(0, 64) : _agentOSCode; }
			set { _agentOSCode = value; }
		}

		public string LANGUAGECODE { get; set; }

		public int ARCHIVESSCANNED { get; set; }

		public int ARCHIVESFOUND { get; set; }

		public int ROOTKITSSCANNED { get; set; }

		public int ROOTKITSFOUND { get; set; }

		public string LOGGEDINUSER { get; set; }

		public AgentProductCodeEnum AGENTTYPE
		{
			// Enum view over AGENTSKU; setting it stores the int value of the enum.
			get { return (AgentProductCodeEnum)AGENTSKU; }
			set { AGENTSKU = (int)value; }
		}

		public int AGENTSKU { get; set; }

		public string MACADDRESS { get; set; }

		/// <summary>
		/// Null or empty input is returned unchanged, and so is anything up to 251 characters. The
		/// cut is made purely by length, so it can fall in the middle of an address.
		/// </summary>
		public static string TruncateMACAddressesIfNeeded(string MACAddresses)
		{
			string ret = MACAddresses;
			if (!string.IsNullOrEmpty(MACAddresses) &&
			    MACAddresses.Length > MAX_MACADDRESS_SIZE)
			{
				ret = MACAddresses.Substring(0, MAX_MACADDRESS_SIZE);
			}
			return ret;
		}

		public bool IsAnyMACAddressIsSame(string addressesToCheck)
		{
			// Returns false when either side is null or empty. Otherwise it upper-cases both
			// sides, splits the stored list on commas and checks whether the input contains any
			// one entry as a substring. For example, stored "aa-bb,cc-dd" against "XX,CC-DD" gives
			// true. Entries are not trimmed, so " cc-dd" only matches text that also has the
			// leading space. An empty entry, such as one left by a trailing comma, matches any
			// input, because Contains("") is true.
			if (!string.IsNullOrEmpty(MACADDRESS) && !string.IsNullOrEmpty(addressesToCheck))
			{
				string upperAddressesToCheck = addressesToCheck.ToUpper();
				string[] macAddrs = MACADDRESS.ToUpper().Split(new[] { ',' });
				foreach (string macAddr in macAddrs)
				{
					if (upperAddressesToCheck.Contains(macAddr))
						return true;
				}
			}
			return false;
		}

		public bool ISACTIVE
		{
			// True whenever the status is not listed in UnprotectedAgentStatuses. IsProtected
			// returns the same value, and IsUnprotected is its exact inverse.
			get { return Array.IndexOf(AgentStatusEnumExtensions.UnprotectedAgentStatuses, AGENTSTATUSENUM) >= 0 ? false : true; }
		}

		public bool IsProtected
		{
			get { return ISACTIVE; }
		}

		public bool IsUnprotected
		{
			get { return Array.IndexOf(AgentStatusEnumExtensions.UnprotectedAgentStatuses, AGENTSTATUSENUM) >= 0; }
		}

		public bool IsInstalling
		{
			// Membership test against the installing-status array; it is independent of the
			// protected and unprotected checks above.
			get { return Array.IndexOf(AgentStatusEnumExtensions.IsInstallingAgentStatuses, AGENTSTATUSENUM) >= 0; }
		}

		public bool IsUnprotectedAndShownOnUI
		{
			get
			{
				bool ret = false;
				// Requires an unprotected status, and excludes ManualInstalling and
				// UninstallRequestInProgress even if that array lists them.
				if ((AGENTSTATUSENUM != AgentStatusEnum.ManualInstalling) &&
					(AGENTSTATUSENUM != AgentStatusEnum.UninstallRequestInProgress) &&
					(Array.IndexOf(AgentStatusEnumExtensions.UnprotectedAgentStatuses, AGENTSTATUSENUM) >= 0))
				{
					if (AGENTSTATUSENUM == AgentStatusEnum.ComputerNotFound)
					{
						// A ComputerNotFound agent is shown only if it was not added manually and
						// was marked not found within the last three days. For example, a
						// NOTFOUNDAT of two days ago shows it, and four days ago hides it.
						// NOTFOUNDAT is compared with UtcNow, so it must hold a UTC time.
						ret = (DISCOVERYTYPE != (int)ZENVIVIO.Business.CommonSDK.Enums.DeviceDiscoveryMethodEnum.Manual) && (NOTFOUNDAT > DateTime.UtcNow.AddDays(-3));
					}
					else
					{
						ret = true;
					}
				}
				return ret;
			}
		}

		public bool IsReadyForInstallation
		{
			// Membership test against ReadyToBeInstalledAgentStatuses.
			get { return Array.IndexOf(AgentStatusEnumExtensions.ReadyToBeInstalledAgentStatuses, AGENTSTATUSENUM) >= 0; }
		}

		public DateTime LASTPATCHDETECTEDAT { get; set; }

		public int HIGHESTSEVERITYPATCHMISSING { get; set; }

		public int NUMBERMISSINGPATCHES { get; set; }

		public int COUNTOFPATCHESAPPLIED { get; set; }

		public int DEVICETYPE { get; set; }

		public int CREDENTIALID { get; set; }

		public DateTime NOTFOUNDAT { get; set; }

		public int WUASTATUS { get; set; }

		public int DISCOVERYTYPE { get; set; }

		public int DEVICEID { get; set; }

		public string DEVICEMODEL { get; set; }

		public string OAT { get; set; }

		public bool HIDDEN { get; set; }

		public string HIGHESTNETVERSIONDETECTED { get; set; }

		public int INSTALLATTEMPTS { get; set; }

		public bool ISROAMING { get; set; }

		/// <summary>
		/// Not named in INSERT_SQL or UPDATE_SQL, so this flag is not written by either statement.
		/// </summary>
		public bool CheckedToBeUnhide { get; set; }

		public string PARENTAGENTGUID { get; set; }

		public int VMROLE { get; set; }

		public string FOREIGNAGENTGUID { get; set; }

		public string FOREIGNPARENTAGENTGUID { get; set; }

		public int VMENABLEDSTATE { get; set; }

		public VMEnabledStateEnum VMENABLEDSTATEENUM
		{
			// Same unchecked int-to-enum view, backed by VMENABLEDSTATE.
			get { return (VMEnabledStateEnum)VMENABLEDSTATE; }
			set { VMENABLEDSTATE = (int)value; }
		}

		public int COMPUTERTYPE { get; set; }

		public bool CRITICAL_ALERT { get; set; }

		public bool INFORMATIONAL_ALERT { get; set; }

		public string INSTALLERGUID { get; set; }

		public bool STOPPED_TO_ROAM { get; set; }

		public int INFO_COLUMN
		{
			get
			{
				// Picks a single code by priority, and the first match wins: critical alert gives
				// 1, Hyper-V host 2, Hyper-V VM 3, workstation 4, laptop 5, server 6, and anything
				// else 0. For example, a Hyper-V host that also has a critical alert gives 1.
				int return_info = 0;

				if (CRITICAL_ALERT)
				{
					return_info = 1;
				}
				else if (VMROLE == (int)Enterprise.Arsenal.Data.VMRoleEnum.HyperV_Host)
				{
					return_info = 2;
				}
				else if (VMROLE == (int)Enterprise.Arsenal.Data.VMRoleEnum.HyperV_VM)
				{
					return_info = 3;
				}
				else if (COMPUTERTYPE == (int)ZENVIVIO.Business.Common.Enums.ComputerTypeEnum.WORKSTATION)
				{
					return_info = 4;
				}
				else if (COMPUTERTYPE == (int)ZENVIVIO.Business.Common.Enums.ComputerTypeEnum.LAPTOP)
				{
					return_info = 5;
				}
				else if (COMPUTERTYPE == (int)ZENVIVIO.Business.Common.Enums.ComputerTypeEnum.SERVER)
				{
					return_info = 6;
				}

				return return_info;
			}
		}

		/// <summary>
		/// Has the Comparison&lt;AgentData&gt; shape, so it can be passed to List.Sort; a null
		/// argument throws. It sorts agents with a critical alert first, then those with any
		/// nonzero VMROLE, then those with any nonzero COMPUTERTYPE. Within a group, it orders by
		/// the raw role or type number, not by the INFO_COLUMN code. Two agents that both have a
		/// critical alert compare as equal, with no further ordering.
		/// </summary>
		public static int CompareForInfoColumn(AgentData agent1, AgentData agent2)
		{
			int return_compare_info = 0;
			if (agent1.CRITICAL_ALERT || agent2.CRITICAL_ALERT)
			{
				return_compare_info = (agent1.CRITICAL_ALERT ==
				                       agent2.CRITICAL_ALERT)
					? 0
					: agent1.CRITICAL_ALERT
						? -1
						: 1;
			}
			else if (agent1.VMROLE != 0)
			{
				// For example, VMROLE 2 against 0 gives -1, and 2 against 3 gives -1.
				return_compare_info = (agent2.VMROLE == 0)
					? -1
					: (agent1.VMROLE == agent2.VMROLE)
						? 0
						: (agent1.VMROLE < agent2.VMROLE)
							? -1
							: 1;
			}
			else if (agent2.VMROLE != 0)
			{
				// Reached only when agent1 has no VM role, so the result is 1 and agent2 sorts
				// ahead.
				return_compare_info = (agent1.VMROLE == 0)
					? 1
					: (agent1.VMROLE == agent2.VMROLE)
						? 0
						: (agent1.VMROLE < agent2.VMROLE)
							? -1
							: 1;
			}
			else if (agent1.COMPUTERTYPE != 0)
			{
				return_compare_info =
					(agent2.COMPUTERTYPE == 0)
						? -1
						: (agent1.COMPUTERTYPE == agent2.COMPUTERTYPE)
							? 0
							: (agent1.COMPUTERTYPE < agent2.COMPUTERTYPE)
								? -1
								: 1;
			}
			else if (agent2.COMPUTERTYPE != 0)
			{
				// Reached only when agent1 has no computer type and no role, so agent2 sorts
				// ahead.
				return_compare_info =
					(agent1.COMPUTERTYPE == 0)
						? 1
						: (agent1.COMPUTERTYPE == agent2.COMPUTERTYPE)
							? 0
							: (agent1.COMPUTERTYPE < agent2.COMPUTERTYPE)
								? -1
								: 1;
			}
			else
			{
				// Here both computer types are zero, so this returns 0.
				return_compare_info = (agent1.COMPUTERTYPE == agent2.COMPUTERTYPE) ? 0 : (agent1.COMPUTERTYPE < agent2.COMPUTERTYPE) ? -1 : 1;
			}
			return return_compare_info;
		}

		#region Implementation of BaseDatabaseType

		/// <summary>
		/// These four values feed the base type. TableName must match the table named in both SQL
		/// strings, and PrimaryKeyField must match the WHERE column of UPDATE_SQL.
		/// </summary>
		public override string InsertSQL { get { return INSERT_SQL; } }

		public override string UpdateSQL { get { return UPDATE_SQL; } }

		public override string TableName { get { return "ZENVIVIO.AGENT"; } }

		public override string PrimaryKeyField { get { return "AGENTGUID"; } }

		#endregion
	}
}
