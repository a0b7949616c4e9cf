/*
 * Keeps one in-memory product license for the service. The license is loaded from encrypted
 * registry values at start-up, written back whenever it changes, and refreshed from a licensing
 * web service on a background thread. Init must run first: it loads the saved license, or builds a
 * 30-day, five-seat evaluation license, and attaches OnLicenseChanged, which audits each property
 * change and may reconcile seat-exceeded alerts or queue deferred work for roaming agents.
 * StartWebQueryThread then runs DoQueries, which on each pass marks stale agents dead, updates
 * seats in use, refreshes the license through UpdateLicense and ContactElveto, and reconciles
 * alerts. It then waits up to a day, or until WakeupAndRun or StopWebQueryThread signals. Copies
 * into the shared license happen under _syncRoot, and most registry, alert and web calls go
 * through private delegate fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Cryptography;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Telemetry.Agent;
using Enterprise.Logging;

using SKU = Enterprise.SKU;

using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.ServiceLibrary.Agent;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// This cache implements the SingeleThreaded Model
    /// </summary>
    public static class CseLicenseCache
    {
        #region Constants

        /// <summary>
        /// Index into _events. WaitHandle.WaitAny returns the index of the signalled event, and
        /// DoQueries stops looping only when that index equals this value, so the shutdown event
        /// must stay at position 0.
        /// </summary>
        private const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        /// <summary>
        /// Index of the wake-up event. When it is signalled, WaitAny returns 1, which is not the
        /// shutdown index, so DoQueries starts another pass at once instead of waiting for the
        /// timeout.
        /// </summary>
        private const int WAKEUP_REQUEST_EVENT_ID = 1;

        /// <summary>
        /// Wait between license passes, in milliseconds. 86,400,000 ms is 24 hours, so without a
        /// wake-up or shutdown signal the license is refreshed once a day.
        /// </summary>
        private const int LICENSE_EVENT_TIMEOUT = 86400000;

        /// <summary>
        /// Name of the registry value, under the product key, that holds the encrypted bypass
        /// license. GetRegistration reads it before the regular value, and SaveRegistration writes
        /// here when the license is flagged as a bypass key.
        /// </summary>
        private const string SecureRegistry_RecName_Bypass = "EAFE5196-4F7A-49D5-89D1-47BEBCCDCA9A";
        /// <summary>
        /// Name of the registry value that holds the encrypted regular license. It is read only
        /// when no active bypass license was loaded.
        /// </summary>
        private const string SecureRegistry_RecName = "841B7E30-CFB4-4615-B01B-D29E50DFC8AE";

        #endregion

        #region Nested Classes

        /// <summary>
        /// XML-serializable record of a license key with its status, expiration and seat count. It
        /// round-trips through ToXmlString and FromXmlString.
        /// </summary>
        public class LicenseParameters
        {
            /// <summary>
            /// Each member is serialized under its XmlEnum name. Renaming a member leaves the XML
            /// unchanged, while changing an attribute name breaks reading previously written XML.
            /// </summary>
            public enum SkmsResultEnum
            {
                [XmlEnum(Name = "Valid")]
                Valid = 0,
                [XmlEnum(Name = "Invalid")]
                Invalid = 1,
                [XmlEnum(Name = "Unreserved")]
                Unreserved = 2,
                [XmlEnum(Name = "Disabled")]
                Disabled = 3,
                [XmlEnum(Name = "Expired")]
                Expired = 4,
                [XmlEnum(Name = "Evaluation")]
                Evaluation = 5,
                [XmlEnum(Name = "CommunicationFailure")]
                CommunicationFailure = -1
            }

            #region Private members

            string _licenseKey;
            SkmsResultEnum _licenseStatus;
            DateTime _licenseExpiration;
            int _numberOfSeats;

            #endregion

            #region Construction

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. It sets only the status to
            /// Invalid; the key stays null, the expiration DateTime.MinValue and the seats 0 until
            /// deserialization fills them.
            /// </summary>
            public LicenseParameters()
            {
                _licenseStatus = SkmsResultEnum.Invalid;
            }

            /// <summary>
            /// Starts a key with placeholder values: Invalid status, an expiration of 1 January
            /// 1900 and zero seats.
            /// </summary>
            public LicenseParameters(string licenseKey)
            {
                _licenseKey = licenseKey;
                _licenseStatus = SkmsResultEnum.Invalid;
                _licenseExpiration = new DateTime(1900, 1, 1);
                _numberOfSeats = 0;
            }

            #endregion

            #region Serialization

            /// <summary>
            /// Serializes this instance with the "LicenseParameters" default namespace.
            /// FromXmlString must use the same type and namespace to read the result back.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter outStream = null;

                try
                {
                    outStream = new StringWriter();
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(LicenseParameters), "LicenseParameters");
                    xmlSerializer.Serialize(outStream, this);

                    string xmlString = outStream.ToString();
                    // The finally block also disposes the writer when Serialize throws; the
                    // exception still reaches the caller.
                    outStream.Close();

                    return xmlString;
                }
                finally
                {
                    if (outStream != null)
                    {
                        outStream.Dispose();
                    }
                }
            }

            /// <summary>
            /// Parses XML produced by ToXmlString. Malformed input makes XmlSerializer throw
            /// InvalidOperationException, which is not caught here.
            /// </summary>
            public static LicenseParameters FromXmlString(string xmlStr)
            {
                StringReader inStream = null;

                try
                {
                    inStream = new StringReader(xmlStr);
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(LicenseParameters), "LicenseParameters");
                    LicenseParameters license = (LicenseParameters)xmlSerializer.Deserialize(inStream);
                    inStream.Close();

                    return license;
                }
                finally
                {
                    if (inStream != null)
                    {
                        inStream.Dispose();
                    }
                }
            }

            #endregion

            #region Accessors

            /// <summary>
            /// The getter never returns null: a null key is read back as an empty string. The
            /// setter stores null as given.
            /// </summary>
            public string LicenseKey
            {
                get
                {
                    string value = string.Empty;
                    if (_licenseKey != null)
                    {
                        value = _licenseKey;
                    }
                    return value;
                }
                set
                {
                    _licenseKey = value;
                }
            }

            public SkmsResultEnum LicenseStatus
            {
                get { return _licenseStatus; }
                set { _licenseStatus = value; }
            }

            public DateTime LicenseExpiration
            {
                get { return _licenseExpiration; }
                set { _licenseExpiration = value; }
            }

            public int NumberOfSeats
            {
                get { return _numberOfSeats; }
                set { _numberOfSeats = value; }
            }

            #endregion
        }

        #endregion
        #region Private Members

        /// <summary>
        /// Held by the License setter, SaveLicense and the main part of each DoQueries pass, so a
        /// user save and a background refresh never copy into _license at the same time.
        /// </summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// The single shared license. The License setter and SaveLicense pass it to
        /// Utility.CopyChanges instead of reassigning it, so the PropertyChanged handler attached
        /// in Init stays on the same instance.
        /// </summary>
        private static ICseLicense _license = null;

        /// <summary>
        /// Thread running DoQueries. StartWebQueryThread creates it, and StopWebQueryThread joins
        /// or aborts it, so the thread must have been started before StopWebQueryThread is called.
        /// </summary>
        private static Thread _webQueryThread;

        /// <summary>
        /// Two auto-reset events indexed by the event ID constants. Each Set wakes DoQueries once,
        /// and the event resets itself when WaitAny returns it.
        /// </summary>
        private static AutoResetEvent[] _events = new AutoResetEvent[] { new AutoResetEvent(false), new AutoResetEvent(false) };

        /// <summary>
        /// Init calls GetRegistration through this field. The License setter, SaveLicense, Init and
        /// UpdateLicense save through _saveRegistration, and OnLicenseChanged uses the alert and
        /// deferred-work fields. DoQueries calls ReconcileLicenseExceededAlerts directly.
        /// </summary>
        private static Action _getRegistration = () => GetRegistration();

        private static Action<ICseLicense> _saveRegistration = licenseToSave => SaveRegistration(licenseToSave);

        /// <summary>
        /// DBALCache and License.NumberOfLicensedSeats are read when the delegate runs, not when
        /// the field is initialised, so each seat change is reconciled against the current seat
        /// count.
        /// </summary>
        private static Action _reconcileLicenseExceededAlerts = () => ReconcileLicenseExceededAlerts(DBALCache.DBAL, DBALCache.SiteGuid, License.NumberOfLicensedSeats);

        private static Action _generateDWForRoamingAgentsToTurnOnDefsUpdates = () => GenerateDWForRoamingAgentsToTurnOnDefsUpdates(DBALCache.DBAL, DBALCache.SiteGuid);

        /// <summary>
        /// Managed layout of the Win32 OSVERSIONINFOEX structure passed to GetVersionEx.
        /// ContactElveto sets dwOSVersionInfoSize from Marshal.SizeOf before the call.
        /// </summary>
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public Int16 wServicePackMajor;
            public Int16 wServicePackMinor;
            public Int16 wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        /// <summary>
        /// Win32 call that returns an edition number for the given OS and service-pack versions.
        /// ContactElveto calls it only when the OS major version is above 5.
        /// </summary>
        [DllImport("Kernel32.dll")]
        internal static extern bool GetProductInfo(int osMajorVersion, int osMinorVersion, int spMajorVersion, int spMinorVersion, out int edition);

        /// <summary>
        /// Fills the structure with the running OS version; the caller must set the size field
        /// first.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        /// <summary>
        /// userID is the user recorded on audits while isUserChange is true. SaveLicense sets both
        /// under the lock and clears the flag in finally, so changes from the License setter or the
        /// background thread are audited as "VSS".
        /// </summary>
        private static string userID;
        private static bool isUserChange = false;

        #endregion

        #region Properties

        /// <summary>
        /// Audit feature
        /// </summary>
        public static IAudit Audit { get; set; }

        /// <summary>
        /// Contains the license from Elveto SKMS services.
        /// </summary>
        public static ICseLicense License
        {
            // Reads take no lock and return whatever instance _license refers to at that moment;
            // Init may still replace that instance.
            get
            {
                return _license;
            }

            // Copies the given license's changes into the existing instance and saves it.
            // isUserChange is cleared first so any audits raised by the copy are attributed to
            // "VSS".
            set
            {
                lock (_syncRoot)
                {
                    isUserChange = false;
                    Utility.CopyChanges(value, _license);
                    _saveRegistration(_license);
                }
            }
        }

        /// <summary>
        /// Performs the same copy and save as the License setter, but attributes the resulting
        /// audits to UserID. Errors are logged rather than thrown, and the flag is reset even when
        /// the save fails.
        /// </summary>
        public static void SaveLicense(CseLicense value, string UserID)
        {
            lock (_syncRoot)
            {
                try
                {
                    Logger.Instance.Verbose("Saving license from CseLicenseCache to registry...");
                    userID = UserID;
                    isUserChange = true;
                    Utility.CopyChanges(value, _license);
                    _saveRegistration(_license);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Could not save license to the registry");
                }
                finally
                {
                    isUserChange = false;
                }
            }
        }

        /// <summary>
        /// Cached primary IP address, sent in the licensing report and the agent license summary.
        /// </summary>
        private static string _installationIPAddress;
        /// <summary>
        /// Gets the IP-Address of the VSS system, find the called routine(s)
        /// </summary>
        public static string InstallationIPAddress
        {
            get
            {
                // Only a successful, non-empty lookup is cached. After a DllNotFoundException the
                // property returns the empty value, and the next read tries the lookup again.
                if (string.IsNullOrEmpty(_installationIPAddress))
                {
                    try
                    {
                        _installationIPAddress = Enterprise.Arsenal.NetworkSniffer.GetPrimaryIpAddress(VssConfigCache.Config.ListenOnAPIPA);
                    }
                    catch (DllNotFoundException ex)
                    {
                        // No iphlpapi.dll off Windows: the address stays unknown.
                        Logger.Instance.Verbose("Unable to read the installation IP address: {0}", Utility.GetExMessage(ex));
                    }
                }

                return _installationIPAddress;
            }
        }

        /// <summary>
        /// Installation date read in Init. The evaluation license built there expires 30 days
        /// later; for example, an installation at 10:00 on day 1 expires at 10:00 on day 31.
        /// </summary>
        private static DateTime _installationDate;

        /// <summary>
        /// Must run before License, the refresh thread or the change handler are used. It loads the
        /// saved license, drops it when a valid license belongs to another SKU, creates a default
        /// evaluation license when none remains, and attaches the audit handler. Any failure after
        /// the registry load is logged, leaving _license in whatever state it reached.
        /// </summary>
        public static void Init(IAudit audit)
        {
            Audit = audit;

            // Load the saved license from the registry
            _getRegistration();

            try
            {
                _installationDate = InstallationDate.Installed;

                // A valid license whose product code differs from the running SKU is discarded,
                // and the plain "RegistrationCode" value is cleared, so a fresh evaluation license
                // is built below.
                if (
                    _license != null &&
                    _license.LicenseStatus == LicenseStatusEnum.Valid &&
                    _license.SiteProductCode != SKU.Code
                )
                {
                    // if the license is valid and the product code doesn't match current installation then
                    // we have detected that we installed either the wrong product or the other SKU,
                    // so we need to start from a clean state again.
                    _license = null;

                    try
                    {
                        Enterprise.Arsenal.EnterpriseRegistry.RegistryCache.Reg.SetString("RegistrationCode", string.Empty);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to remove license key from RegistrationCode in registry.");
                    }
                }

                // Builds the default license: five seats, 30 days from installation, no key and
                // NoKeyEvaluation status. PremiumVsphere and PremiumCloud get their partner
                // brands; every other SKU gets SVE.
                if (_license == null)
                {
                    _license = new CseLicense()
                    {
                        InstallDate = _installationDate,
                        ExpirationDate = _installationDate.AddDays(30),
                        NumberOfLicensedSeats = 5,
                        LicenseBrand = SKU.Code == ProductCodeEnum.PremiumVsphere ?
                            LicenseBrandEnum.ZenvivioForPartnersVsphere :
                            SKU.Code == ProductCodeEnum.PremiumCloud ?
                            LicenseBrandEnum.ZenvivioForPartnersCloud :
                            LicenseBrandEnum.SVE,

                        LicenseKey = string.Empty,
                        LicenseStatus = LicenseStatusEnum.NoKeyEvaluation
                    };

                    try
                    {
                        // A key still present in the plain "RegistrationCode" value is carried
                        // into the new license. GetValue returns the empty-string default when the
                        // value is missing.
                        if (string.IsNullOrEmpty(License.LicenseKey))
                        {
                            License.LicenseKey = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZENVIVIO Business", "RegistrationCode", string.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to set license key from RegistrationCode in registry.");
                    }

                    // Saves the new license immediately, so the next start-up loads it instead of
                    // building another one.
                    _saveRegistration(_license);
                }
                else
                {
                    // A loaded license that passed the check above keeps its data, but its
                    // SiteProductCode is set to the running SKU. Every code other than the two
                    // premium ones maps to VPE.
                    switch (SKU.Code)
                    {
                        case ProductCodeEnum.PremiumVsphere:
                            _license.SiteProductCode = ProductCodeEnum.PremiumVsphere;
                            break;
                        case ProductCodeEnum.PremiumCloud:
                            _license.SiteProductCode = ProductCodeEnum.PremiumCloud;
                            break;
                        default:
                            _license.SiteProductCode = ProductCodeEnum.VPE;
                            break;
                    }
                }

                // Setup License audits
                _license.PropertyChanged += new PropertyChangedEventHandler(OnLicenseChanged);

                // The audit handler is attached after every change Init makes, so the defaults and
                // the product-code reset are not audited. The final license XML is logged here.
                Logger.Instance.Verbose(License.ToXmlString());
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to load license data.");
            }
        }

        /// <summary>
        /// This method requests that the license cache checks for updates immediately
        /// </summary>
        public static void WakeupAndRun()
        {
            // Only signals the thread; the next pass starts when DoQueries returns from WaitAny.
            // Several calls before then collapse into one pass because the event is auto-reset.
            _events[WAKEUP_REQUEST_EVENT_ID].Set();
        }

        /// <summary>
        /// Writes one audit row per changed property, holding the old and new values and the user
        /// chosen by isUserChange. A seat-count change then reconciles seat-exceeded alerts. A
        /// status change into ValidExpired from a status that blocked updates queues deferred work
        /// for roaming agents.
        /// </summary>
        public static void OnLicenseChanged(object sender, PropertyChangedEventArgs e)
        {
            Audit.AddAudit(
                new AuditXmlData
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = (int)e.PropertyNameEnum,
                    NewValue = e.Value,
                    OldValue = e.OldValue,
                    ObjectGuid = string.Empty,
                    ObjectTypeID = (int)ObjectTypeEnum.VssLicense,
                    UserID = isUserChange ? userID : "VSS"
                });

            if (e.PropertyNameEnum == PropertyNameEnum.CseLicense_NumberOfLicensedSeats)
            {
                _reconcileLicenseExceededAlerts.Invoke();
            }

            if (e.PropertyNameEnum == PropertyNameEnum.CseLicense_LicenseStatus && WasPreviousLicenseNotAllowUpdates(e.Value, e.OldValue))
            {
                _generateDWForRoamingAgentsToTurnOnDefsUpdates();
            }
        }

        /// <summary>
        /// Parses both strings as LicenseStatusEnum names. Returns true only when the new status is
        /// ValidExpired and the old one is none of Valid, NoKeyEvaluation or ValidExpired; for
        /// example, Disabled to ValidExpired gives true and Valid to ValidExpired gives false. Null
        /// or unknown names are logged and give false.
        /// </summary>
        private static bool WasPreviousLicenseNotAllowUpdates(string licenseStatusAsString, string oldLicenseStatusAsString)
        {
            bool result = false;

            try
            {
                var newLicenseStatus = (LicenseStatusEnum) Enum.Parse(typeof (LicenseStatusEnum), licenseStatusAsString);
                var oldLicenseStatus = (LicenseStatusEnum) Enum.Parse(typeof (LicenseStatusEnum), oldLicenseStatusAsString);

                result = (newLicenseStatus == LicenseStatusEnum.ValidExpired) && (oldLicenseStatus != LicenseStatusEnum.Valid && oldLicenseStatus != LicenseStatusEnum.NoKeyEvaluation && oldLicenseStatus != LicenseStatusEnum.ValidExpired);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Unable to convert passed license statuses.");
            }

            return result;
        }

        /// <summary>
        /// Queues one LicenseDoesNotAllowUpdates deferred item with data "True" for each active
        /// roaming agent of the site. A failure stops the loop and is only logged; items already
        /// queued remain.
        /// </summary>
        private static void GenerateDWForRoamingAgentsToTurnOnDefsUpdates(IDBAL dbal, string siteGuid)
        {
            try
            {
                List<string> roamingAgentGuids = dbal.GetActiveAgents(siteGuid)
                .Where(a => a.Value.ISROAMING)
                .Select(b => b.Key).ToList();

                roamingAgentGuids.ForEach(guid =>
                {
                    dbal.AddDeferredWork(DeferredWorkItemTypeEnum.LicenseDoesNotAllowUpdates, guid, true.ToString(), false);
                });
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to generate LicenseDoesNotAllowUpdates DW for roaming agents.");
            }
        }

        /// <summary>
        /// Removes seat-exceeded alerts once seats become free. Agents without an alert count as
        /// using seats, so free seats = licensed seats − (active agents − alerts). For example, 10
        /// seats, 12 active agents and 4 alerts give 10 − 8 = 2 alerts removed; with 6 seats the
        /// result is −2 and nothing is removed.
        /// </summary>
        public static void ReconcileLicenseExceededAlerts(IDBAL dbal, string siteGuid, int numberOfLicensedSeats)
        {
            try
            {
                List<AlertDAO> licenseExceededAlerts = dbal.GetAlertDAOs(ScopeEnum.Site, siteGuid, new[] { AlertTypeEnum.ExceedingLicense }, "EN");
                if (licenseExceededAlerts.Count > 0)
                {
                    int activeAgents = dbal.GetActiveAgentsCount(siteGuid);
                    Logger.Instance.Trace("Number of licensed seats: {0}, total number of active agents: {1}, number of restricted agents: {2}",
                        numberOfLicensedSeats, activeAgents, licenseExceededAlerts.Count);

                    int allowedToUseAgents = numberOfLicensedSeats - (activeAgents - licenseExceededAlerts.Count);
                    // The removal count is capped at the number of alerts, so a large seat
                    // increase clears every alert and never more.
                    int alertsToRemove = Math.Min(allowedToUseAgents, licenseExceededAlerts.Count);
                    if (alertsToRemove > 0)
                    {
                        Logger.Instance.Trace("Remove {0} LicenseExceeded alerts", alertsToRemove);

                        // Alerts are cleared in list order. A roaming agent whose alert is cleared
                        // also gets LicenseDoesNotAllowUpdates deferred work with data "True".
                        foreach (AlertDAO alert in licenseExceededAlerts)
                        {
                            dbal.RemoveAlert(AlertTypeEnum.ExceedingLicense, alert.AgentGuid);

                            AgentData agentToUpdate = dbal.GetAgentByGuid(alert.AgentGuid);
                            if (agentToUpdate != null && agentToUpdate.ISROAMING)
                            {
                                dbal.AddDeferredWork(DeferredWorkItemTypeEnum.LicenseDoesNotAllowUpdates, agentToUpdate.AGENTGUID, true.ToString(), false);
                            }
                            // alertsToRemove is at least 1 on entry and drops by one per alert, so
                            // the loop clears exactly that many alerts and then stops.
                            alertsToRemove--;
                            if (alertsToRemove == 0)
                            {
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not reconcile license exceeded alerts.");
            }
        }

        /// <summary>
        /// Loads _license from the product registry key, preferring an active bypass license. An
        /// inactive bypass entry is ignored, and the regular value is read instead. Values are
        /// decrypted with SecureRegistry and parsed as CseLicense XML; any failure is logged and
        /// leaves _license unchanged.
        /// </summary>
        public static void GetRegistration()
        {
            try
            {
                using (var registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ZENVIVIO Business", false))
                {
                    // Check for a bypass key first
                    var bypassKey = (string)registryKey.GetValue(SecureRegistry_RecName_Bypass);

                    if (!string.IsNullOrEmpty(bypassKey))
                    {
                        CseLicense bypassLicense = CseLicense.FromXmlString(SecureRegistry.DecryptString(bypassKey));

                        // ensures that we use the bypass key on start up if it is active
                        if (bypassLicense.IsBypassKeyActive)
                        {
                            _license = bypassLicense;
                        }
                    }

                    // The regular value is read only when no license is loaded yet, which also
                    // covers a license already present before this call.
                    if (_license == null)
                    {
                        var key = (string)registryKey.GetValue(SecureRegistry_RecName);

                        if (!string.IsNullOrEmpty(key))
                        {
                            _license = CseLicense.FromXmlString(SecureRegistry.DecryptString(key));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to load license.");
            }
        }

        /// <summary>
        /// Writes the license, encrypted, under the bypass or regular value name, and writes its
        /// key in plain text to "RegistrationCode". Errors are logged, not thrown.
        /// </summary>
        public static void SaveRegistration(ICseLicense licenseToSave)
        {
            Logger.Instance.Verbose("Saving license to the registry.");

            try
            {
                // Only a ValidExpired license has a mismatched product code rewritten to the
                // running SKU before saving. A Valid license with another code is saved as it is.
                if (licenseToSave.SiteProductCode != SKU.Code && licenseToSave.LicenseStatus == LicenseStatusEnum.ValidExpired)
                {
                    Logger.Instance.Trace("The VSS license product code does not match what is installed.");
                    Logger.Instance.Trace("License: {0}  -  installed: {1}", licenseToSave.SiteProductCode, SKU.Code);
                    Logger.Instance.Trace("The license product code will be changed to {0}", SKU.Code);
                    licenseToSave.SiteProductCode = SKU.Code;
                }

                // The IsBypassKey flag chooses the value name, not IsBypassKeyActive. An inactive
                // bypass license therefore still overwrites the bypass entry, and GetRegistration
                // then falls back to the regular value.
                string key = licenseToSave.IsBypassKey ? SecureRegistry_RecName_Bypass : SecureRegistry_RecName;

                // Save to registry
                var registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ZENVIVIO Business", true);
                using (registryKey)
                {
                    registryKey.SetValue(key, SecureRegistry.EncryptString(licenseToSave.ToXmlString()));

                    registryKey.SetValue("RegistrationCode", licenseToSave.LicenseKey);
                }
            }
            catch(Exception ex)
            {
                Logger.Instance.Error(ex, "Could not save license to registry");
            }
        }

        /// <summary>
        /// False when no licence is loaded or a bypass key is active. In the bypass case
        /// GetLicenseStatusFromElveto does not contact the service.
        /// </summary>
        public static bool IsInternetEnabled
        {
            get
            {
                if (License == null)
                {
                    return false;
                }

                return !License.IsBypassKeyActive;
            }
        }

        /// <summary>
        /// Serializes the current license on every read; nothing is cached.
        /// </summary>
        public static string CseLicenseXmlString
        {
            get
            {
                return License.ToXmlString();
            }
        }

        /// <summary>
        /// Reads and writes the shared web-service proxy. ContactElveto resets Url from config
        /// before each call, so a value set here lasts only until the next refresh.
        /// </summary>
        public static string ElvetoUpdateLicenseWebServiceUrl
        {
            get
            {
                return _elvetoLicensingWebService.Url;
            }
            set
            {
                _elvetoLicensingWebService.Url = value;
            }
        }
        #endregion

        #region Service Thread

        /// <summary>
        /// Creates and starts the background refresh thread, which does not keep the process alive.
        /// The configured culture is applied so that culture-sensitive formatting on the thread
        /// follows the installed language; a bad culture code is logged, and the thread starts with
        /// the default culture.
        /// </summary>
        public static void StartWebQueryThread()
        {
            Logger.Instance.Verbose(string.Format("Starting CseLicenseCache License Thread - {0}", VssConfigCache.Config.CARLUrl));

            _webQueryThread = new Thread(DoQueries);
            _webQueryThread.IsBackground = true;
            _webQueryThread.Name = "LICENSIN";


            try
            {
                var culture = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                _webQueryThread.CurrentCulture = culture;
                _webQueryThread.CurrentUICulture = culture;
            }
            catch(Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on CseLicenseCache thread: {0}", Utility.GetExMessage(ex));
            }

            Logger.Instance.Trace("Thread Start License Cache");
            _webQueryThread.Start();
        }

        /// <summary>
        /// Signals shutdown and waits up to 5 seconds. A pass already running notices the signal
        /// only when it reaches WaitAny; if it has not finished in time, the thread is aborted, and
        /// abort failures are logged.
        /// </summary>
        public static void StopWebQueryThread()
        {
            _events[SHUTDOWN_REQUEST_EVENT_ID].Set();

            if (_webQueryThread.Join(5000))
            {
                Logger.Instance.Trace("Thread Join License Cache");
            }
            else
            {
                try
                {
                    Logger.Instance.Trace("Join failed, aborting License Cache");
                    _webQueryThread.Abort();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to abort License Cache thread.");
                }
            }
        }

        /// <summary>
        /// Each pass marks stale agents dead, then under the lock sets seats in use, refreshes the
        /// license and wakes the reconcilers if the key changed. It then updates definitions and
        /// reconciles alerts outside the lock. A timeout or a wake-up starts another pass; only the
        /// shutdown index ends the loop.
        /// </summary>
        private static void DoQueries()
        {
            do
            {
                try
                {
                    // mark all inactive or stale agents as 'dead'.
                    MarkAsDeadInactiveAgents(DBALCache.DBAL, PolicyListCache.Instance, DeferredWorkAgentPingerCache.Instance);

                    lock (_syncRoot)
                    {
                        ServiceStatusCache.Status.Licensing = VssSubSystemStatusEnum.InProgress;

                        if (DBALCache.IsConnected)
                        {
                            // Seats in use are refreshed only while the database is connected;
                            // otherwise the last count is kept.
                            License.NumberOfSeatsInUse = AgentCache.ActiveAgentsCount;
                        }

                        // will start software and definition reconciliation tasks if the license key changed
                        if (UpdateLicense())
                        {
                            Logger.Instance.Verbose("License key changed, will check if need to reconcile Software and Definitions");

                            if (VssConfigCache.Config.AutoUpdate.EnableThreatUpdates)
                            {
                                // Reconcile Definitions
                                ThreatDefReconciler.Instance.WakeupAndReconcile();
                            }

                            if (VssConfigCache.Config.AutoUpdate.EnableAgentUpdates)
                            {
                                // Reconcile Software
                                AgentSoftwareReconciler.Instance.WakeupAndReconcile();
                            }
                        }

                        ServiceStatusCache.Status.Licensing = VssSubSystemStatusEnum.InProgress;
                    }

                    // The definitions update and alert reconciliation also need a database
                    // connection, and they run without holding _syncRoot.
                    if (DBALCache.IsConnected)
                    {
                        LumensionDefinitionsUpdater.Update(VssConfigCache.Config, DBALCache.DBAL, PolicyListCache.Instance, DateTime.UtcNow);
                        ReconcileLicenseExceededAlerts(DBALCache.DBAL, DBALCache.SiteGuid, License.NumberOfLicensedSeats);
                    }
                }
                catch (Exception ee)
                {
                    // Exceptions raised while the thread is being aborted are not reported. Any
                    // other failure marks licensing as Error, and the loop then waits for the next
                    // signal or timeout.
                    if (_webQueryThread.ThreadState != ThreadState.AbortRequested)
                    {
                        Logger.Instance.Verbose("GetLicenseUpdateFromElveto Exception:" + ee.Message);

                        ServiceStatusCache.Status.Licensing = VssSubSystemStatusEnum.Error;
                    }
                }
            } while (WaitHandle.WaitAny(_events, LICENSE_EVENT_TIMEOUT) != SHUTDOWN_REQUEST_EVENT_ID);
        }

        /// <summary>
        /// Fetches the next license, copies it into the shared one and saves it, then compares
        /// keys. Returns true when the key differs from the one held before the call, for example
        /// when an empty evaluation key is replaced by a purchased key.
        /// </summary>
        private static bool UpdateLicense()
        {
	        string licenseKey = License.LicenseKey;

            ICseLicense newLicense = GetLicenseStatusFromElveto();

            // update license data in memory and registry
            License = newLicense;

            _saveRegistration(License);

            // will return true if license key has changed.
            return !License.LicenseKey.Equals(licenseKey);
        }

        /// <summary>
        /// For each policy that enables it, collects agents the database reports as inactive since
        /// a cutoff and agents in AgentShutdown status since a second cutoff. It then queues one
        /// MarkAgentsAsDead command for all of them without pinging. With
        /// RemoveInactiveAgentsInDays = 30, the cutoff is the current UTC time minus 30 days.
        /// Errors are logged, and nothing is queued.
        /// </summary>
        private static void MarkAsDeadInactiveAgents(IDBAL dbal, IPolicyList policyList, ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue.IDeferredWorkAgentPinger deferredWork)
        {
            try
            {
                var agentGuidsToEmancipate = new List<string>();

                foreach (string policyGuid in policyList.GUIDs)
                {
                    var policy = policyList.GetPolicy(policyGuid);

                    if (policy != null)
                    {
                        // check if VSS should remove inactive agents
                        if (policy.SiteServiceSettings.RemoveInactiveAgents)
                        {
                            DateTime dateTime = DateTime.UtcNow.AddDays(-(policy.SiteServiceSettings.RemoveInactiveAgentsInDays));
                            agentGuidsToEmancipate.AddRange(dbal.GetInactiveAgentsToRemove(policy.GUID, dateTime));
                        }

                        // check if VSS should remove 'Shutted Down' agents (agents were shutted down gracefully exactly at specific time)
                        if (policy.SiteServiceSettings.RemoveShutdownedAgents)
                        {
                            DateTime dateTime = DateTime.UtcNow.AddDays(-(policy.SiteServiceSettings.RemoveShutdownedAgentsInDays));
                            agentGuidsToEmancipate.AddRange(dbal.GetAgentsToRemoveByStatus(policy.GUID, dateTime, AgentStatusEnum.AgentShutdown));
                        }
                    }
                }

                // No command is queued when no policy produced agents.
                if (agentGuidsToEmancipate.Count > 0)
                {
                    Logger.Instance.Verbose("Add command to mark as Dead {0} inactive agents.", agentGuidsToEmancipate.Count);
                    deferredWork.AddPendingAgentCommand(new PendingAgentCommand()
                    {
                        AgentGuids = agentGuidsToEmancipate,
                        CommandType = PendingAgentCommandTypeEnum.MarkAgentsAsDead,
                        CommonData = "VSS",
                        DeferredWorkType = DeferredWorkItemTypeEnum.CommandMarkAgentsAsDeadVss,
                        PingAgents = false
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to mark as 'Dead' agents, which are not communicated to VSS specified on policies number of days.");
            }
        }

        /// <summary>
        /// Get the license status from Elveto
        /// </summary>
        private static CseLicense GetLicenseStatusFromElveto()
        {
            // An install date later than the local clock yields a copy of the current license
            // marked Disabled, without contacting the service. Otherwise, an active bypass key
            // returns null and any other license is refreshed through _contactElveto.
            if (License.InstallDate > DateTime.Now)
            {
                Logger.Instance.Verbose("INVALID INSTALLATION DATE FROM THE FUTURE - License will be considered disabled!");

                CseLicense result = License.Clone();
                result.LicenseStatus = LicenseStatusEnum.Disabled;
                return result;
            }

            return License.IsBypassKeyActive ? null : _contactElveto();
        }

        /// <summary>
        /// Delegate through which GetLicenseStatusFromElveto reaches ContactElveto.
        /// </summary>
        private static Func<CseLicense> _contactElveto = () => ContactElveto();

        /// <summary>
        /// Shared web-service proxy reused on every pass; ContactElveto sets its Url and Proxy
        /// before each request.
        /// </summary>
        private static Enterprise.Arsenal.CARL.Licensing _elvetoLicensingWebService = new Enterprise.Arsenal.CARL.Licensing();

        /// <summary>
        /// Builds a licensing report, compresses and encrypts it, and sends it with the current
        /// license XML; the reply XML becomes the returned license. The report covers the address,
        /// key, product, site, versions, OS data, agent counts and telemetry, plus configuration,
        /// policies and errors when opted in. The work starts from a clone of the current license,
        /// so a swallowed InvalidOperationException returns that clone. Web and other errors are
        /// rethrown to DoQueries.
        /// </summary>
        private static CseLicense ContactElveto()
        {
            CseLicense nextCseLicense = License.Clone();

            try
            {
                Logger.Instance.Verbose("Checking for License updates...");

                _elvetoLicensingWebService.Url = VssConfigCache.Config.CARLUrl;
                _elvetoLicensingWebService.Proxy = Enterprise.Arsenal.Service.WebProxyHelper.CreateWebProxy(new Uri(_elvetoLicensingWebService.Url), VssConfigCache.Config.ProxyParameters);

                LicensingXmlData licensingData = new LicensingXmlData();

                licensingData.IpAddress = InstallationIPAddress;
                licensingData.LicenseKey = nextCseLicense.LicenseKey;
                licensingData.ProductCode = SKU.CodeAsIntToString;
                licensingData.SiteGuid = DBALCache.SiteGuid;
                licensingData.XmlVersion = "5.0";

                // Reports the version of the service executable in the install folder; a missing
                // file throws, which ends the call.
                System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(Utility.GetInstallPath(), "EnterpriseService.exe"));

                licensingData.VssVersion = fileVersionInfo.FileVersion;

                OSVERSIONINFOEX osVersionInfo;
                int dwEdition;

                try
                {
                    osVersionInfo = new OSVERSIONINFOEX();
                    // GetVersionEx needs the structure size set before the call, or it does not
                    // fill the fields.
                    osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                    GetVersionEx(ref osVersionInfo);

                    licensingData.OSMajor = osVersionInfo.dwMajorVersion;
                    licensingData.OSMinor = osVersionInfo.dwMinorVersion;
                    licensingData.OSBuild = osVersionInfo.dwBuildNumber;
                    licensingData.SPMajor = osVersionInfo.wServicePackMajor;
                    licensingData.SPMinor = osVersionInfo.wServicePackMinor;
                    licensingData.ProductType = osVersionInfo.wProductType;

                    dwEdition = 0;
                    try
                    {
                        // For major version 5 or lower the edition is sent as 0. A failure in
                        // GetProductInfo also sends 0 while keeping the other version fields.
                        if (licensingData.OSMajor > 5)
                        {
                            GetProductInfo(licensingData.OSMajor, licensingData.OSMinor, licensingData.SPMajor, licensingData.SPMinor, out dwEdition);
                            licensingData.SPBuild = dwEdition;
                        }
                        else
                        {
                            licensingData.SPBuild = 0;
                        }
                    }
                    catch
                    {
                        licensingData.SPBuild = 0;
                    }
                }
                catch
                {
                    // If reading the OS version fails at all, every OS field in the report is sent
                    // as 0.
                    licensingData.OSMajor = 0;
                    licensingData.OSMinor = 0;
                    licensingData.OSBuild = 0;
                    licensingData.SPMajor = 0;
                    licensingData.SPMinor = 0;
                    licensingData.ProductType = 0;
                    licensingData.SPBuild = 0;
                }

                Logger.Instance.Verbose(String.Format("Major: {0}, Minor: {1}, Build: {2}, spMajor: {3}, spMinor: {4}, ProductType: {5}, Edition: {6}", licensingData.OSMajor, licensingData.OSMinor, licensingData.OSBuild, licensingData.SPMajor, licensingData.SPMinor, licensingData.ProductType, licensingData.SPBuild));

                licensingData.LanguageCode = VssConfigCache.Config.InstalledLanguage;

                // Both values fall back to the configured sender address when they are missing
                // from the registry.
                licensingData.EmailAddress = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZENVIVIO Business", "Email Address", VssConfigCache.Config.EmailServerParameters.FromAddress) as string;
                licensingData.CompanyName = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZENVIVIO Business", "Company Name", VssConfigCache.Config.EmailServerParameters.FromAddress) as string;

                string osInfo = "Unknown";
                try
                {
                    // Only the Caption of the first operating-system object is used. WMI failures
                    // are logged, and "Unknown" is sent.
                    System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_OperatingSystem");
                    foreach (System.Management.ManagementObject mo in mos.Get())
                    {
                        osInfo = mo["Caption"].ToString();
                        break;
                    }
                }
                catch (System.Runtime.InteropServices.COMException cex)
                {
                    Logger.Instance.Error("Error accessing WMI: {0}", Utility.GetExMessage(cex));
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("An error occurred while querying for WMI data: {0}", Utility.GetExMessage(ex));
                }

                licensingData.VSSOperatingSystem = osInfo;

                {
                    // The same agent list feeds the OS counts, version counts, installed seats,
                    // Hyper-V data and per-SKU usage, so all of them describe one snapshot.
                    var agents = DBALCache.DBAL.GetAgents(DBALCache.SiteGuid);

                    licensingData.AgentOssData = AgentCache.GetAgentCountByOs(agents);

                    licensingData.AgentVersionsData = AgentCache.GetAgentCountByAgentVersion(agents);

                    // Installed seats are the agents with ISACTIVE set, counted from that
                    // snapshot.
                    licensingData.InstalledSeats = agents.Where(a => a.Value.ISACTIVE).Count();

                    licensingData.HyperVHostsAndVMs = AgentCache.GetHyperVInfo(agents, License.SentEmailForHyperVHostGUIDs.Count);
                    {
                        string carlReply = string.Empty;
                        licensingData.OptedIntoAutomaticErrorReporting = VssConfigCache.Config.UEIP;

                        // If the user opted in, and we have data for monthly usage stats, let's send that too.
                        if (VssConfigCache.Config.UEIP)
                        {
                            // Configuration, policies and error data are added only when the user
                            // has opted in. Otherwise VssConfig is set to null, and Policies and
                            // Errors keep their constructed values.
                            licensingData.VssConfig = VssConfigCache.GetVssConfigForCARL();
                            licensingData.Policies = PolicyListCache.Instance.GetPoliciesForCARL();
                            licensingData.Errors = ErrorsXmlData.FromXmlFile();
                        }
                        else
                        {
                            licensingData.VssConfig = null;
                        }

                        // Delete any errors list so that we don't send stale ones next time
                        Logger.Instance.CleanErrorsFile();

                        // The errors file was cleared just above, whether or not its contents were
                        // sent. Telemetry is read since the last reported times, which move to now
                        // only after a reply parses, so a failed call resends the same window next
                        // time.
                        licensingData.CARTs.List = DBALCache.DBAL.GetAgentDeployStatusCARTTelemetrySince(VssConfigCache.Config.CARTLastReportedAt);
                        licensingData.PatchesTelemetry.List = DBALCache.DBAL.GetPatchTelemetry(VssConfigCache.Config.PatchesLastReportedAt);
                        licensingData.AgentsTelemetry = AgentsTelemetryXmlData.GetAgentInstallationTelemetryForCARL();
                        licensingData.AgentsNETVErsionTelemetry = DBALCache.DBAL.GetAgentNETVersionsTelemetryForCARL();

                        licensingData.LicenseUsageBySKUData = AgentCache.GetLicenseCountBySKU(agents);

                        string lxmlContent = licensingData.ToXmlString();
                        var sevenZipHelper = new Crypto7z(ZENVIVIO.Business.Common.Enums.CryptoTypes.Licensing);
                        string encryptedLxmlContent = sevenZipHelper.CompressAndEncrypt(lxmlContent);

                        // Integer division by 1,048,576 logs whole megabytes of the encrypted
                        // string's length; anything under 1 MB logs 0, and 3,500,000 characters
                        // logs 3.
                        Logger.Instance.Debug("DataSize in MB={0}", encryptedLxmlContent.Length / 1048576);

                        string agentLicenseXml = GetAgentLicenseXml(licensingData);

                        // Sends the current license XML, the agent license summary and the
                        // encrypted report in one request; the reply replaces nextCseLicense.
                        carlReply = _elvetoLicensingWebService.SyncLicenseEx3(License.ToXmlString(), agentLicenseXml, encryptedLxmlContent);
                        nextCseLicense = CseLicense.FromXmlString(carlReply);
                        VssConfigCache.Config.CARTLastReportedAt = DateTime.Now;
                        VssConfigCache.Config.PatchesLastReportedAt = DateTime.Now;
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                Logger.Instance.Error("ERROR! Unable to establish Internet connectivity. You must either correct this problem or use a bypass key for Enterprise to function normally. {0}", Utility.GetExMessage(ex));

                throw; // rethrow!  what else can we do...
            }
            catch (InvalidOperationException ex)
            {
                // An InvalidOperationException, such as one from parsing an unreadable reply, is
                // not rethrown. The clone made at the start is returned, and the telemetry
                // timestamps stay unchanged.
                Logger.Instance.Error(ex, "CARL threw an error, using last known good license.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "CARL threw an error.");
                throw;
            }

            Logger.Instance.Verbose("License update complete.");
            Logger.Instance.Verbose(nextCseLicense.ToXmlString());

            return nextCseLicense;
        }

        private static string CompressEncryptEncode(string licensingXmlData)
        {
            return SecureRegistry.EncryptString(licensingXmlData);
        }

        /// <summary>
        /// Builds the agent license summary from values already placed in the report, plus per-type
        /// agent counts from GetAgentCount.
        /// </summary>
        private static string GetAgentLicenseXml(LicensingXmlData lxd)
        {
            AgentLicenseXml licenseXml = new AgentLicenseXml();
            licenseXml.Agents = GetAgentCount();
            licenseXml.InternalIPAddress = lxd.IpAddress;
            licenseXml.KeyValue = lxd.LicenseKey;
            licenseXml.SiteGUID = lxd.SiteGuid;
            licenseXml.VSSVersion = lxd.VssVersion;
            licenseXml.ProductCode = lxd.ProductCode;

            return licenseXml.ToXmlString();
        }

        /// <summary>
        /// Gets a list that contains a summary of agent policy type 
        /// and the number of agents covered by it.
        /// </summary>
        private static List<AgentXml> GetAgentCount()
        {
            // Any failure while reading agents or policies is swallowed. The list is filled only
            // after the whole count succeeds, so the service then receives an empty count instead
            // of the call failing.
            List<AgentXml> agentsCount = new List<AgentXml>();
      
            try
            {
                List<AgentData> activeAgents = DBALCache.DBAL.GetActiveAgents(DBALCache.SiteGuid).Values.ToList();
                agentsCount.AddRange(GetAgentCount(activeAgents));
            }
            catch
            {  
            }

            return agentsCount;
        }

        /// <summary>
        /// Adds one entry per policy type with matching active agents, skipping Undefined. It then
        /// adds one HyperVHost entry per protected host found among the active agents, where VMs
        /// counts active agents whose foreign parent GUID equals the host's foreign GUID; a host
        /// with three such agents gives VMs = 3.
        /// </summary>
        private static List<AgentXml> GetAgentCount(List<AgentData> activeAgents)
        {
            List<AgentXml> results = new List<AgentXml>();

            //Get Count for all Policies (Custom, EP, SP, IOS) Except for HyperV
            foreach (PolicyTypeEnum type in Enum.GetValues(typeof(PolicyTypeEnum)))
            {
                if (type == PolicyTypeEnum.Undefined)
                {
                    continue;
                }
                
                // Despite its name, this list holds the GUIDs of the policies of this type, not
                // agents.
                List<string> agentsInPolicy = PolicyListCache.Instance.GetPolicyGuidsOfType(type);
                results.AddRange(GetAgentCountForPolicyGUIDs(activeAgents, agentsInPolicy, type));
            }

            //HyperV return InstallMethod, AgentType, Count and VMCount
            List<string> protectedHyperVHostGUIDs = DBALCache.DBAL.GetProtectedHyperVHostGUIDs(DBALCache.SiteGuid);
            foreach (string foreignHostGUID in protectedHyperVHostGUIDs)
            {
                // A protected host with no matching active agent adds no entry.
                AgentData host = activeAgents.Where(a => a.FOREIGNAGENTGUID == foreignHostGUID).FirstOrDefault();
                if (host != null)
                {
                    results.Add(new AgentXml()
                    {
                        AgentType = (int)Enterprise.Arsenal.Licensing.AgentTypeEnum.HyperVHost,
                        HostGUID = host.AGENTGUID,
                        VMs = activeAgents.Where(a => a.FOREIGNPARENTAGENTGUID == foreignHostGUID).Count()
                    });
                }
            }

            return results;
        }

        /// <summary>
        /// Keeps the active agents whose policy GUID is in the given list and maps the policy type
        /// to at most one AgentXml. Only HDP, iOS, STAND_ALONE and SVA produce an entry; any other
        /// type, or no matched agents, produces an empty list.
        /// </summary>
        private static List<AgentXml> GetAgentCountForPolicyGUIDs(List<AgentData> activeAgents, List<string> policyGUIDs, PolicyTypeEnum policyType)
        {
            List<AgentXml> result = new List<AgentXml>();

            List<AgentData> matchedAgents = activeAgents.Where(a => policyGUIDs.Contains(a.POLICYGUID)).ToList();

            if (matchedAgents.Count > 0)
            {
                switch (policyType)
                {
                    case PolicyTypeEnum.HDP:
                        // For HDP, only agents with VM role None are counted, reported as
                        // HyperVVM; when none qualify, no entry is added.
                        int virtualAgentsCount = matchedAgents.Where(a => a.VMROLE == (int)(VMRoleEnum.None)).Count();
                        if (virtualAgentsCount > 0)
                        {
                            result.Add(new AgentXml() { AgentType = (int)Enterprise.Arsenal.Licensing.AgentTypeEnum.HyperVVM, Count = virtualAgentsCount });
                        }
                        break;
                    case PolicyTypeEnum.iOS:
                        result.Add(new AgentXml() { AgentType = (int)Enterprise.Arsenal.Licensing.AgentTypeEnum.IntelliOS, Count = matchedAgents.Count });
                        break;
                    case PolicyTypeEnum.STAND_ALONE:
                        result.Add(new AgentXml() { AgentType = (int)Enterprise.Arsenal.Licensing.AgentTypeEnum.Standalone, Count = matchedAgents.Count });
                        break;
                    case PolicyTypeEnum.SVA:
                        result.Add(new AgentXml() { AgentType = (int)Enterprise.Arsenal.Licensing.AgentTypeEnum.Entercept, Count = matchedAgents.Count });
                        break;
                }
            }
            
            return result;
        }
        #endregion
    }
}
