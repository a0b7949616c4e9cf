/*
 * Keeps one client connection to a remote site and a local cache of that site's objects. A
 * background STA thread polls the ISiteAccessLayerAppDomain held in _salad and tracks a
 * SiteConnectionStateEnum. While connected it fills public properties with the site's
 * configuration, license, access list, service status, policies, firewall templates and agents.
 * Each pass applies changed connection data, then connects or checks the database, reloads the
 * caches after a (re)connection, and then pulls objects and agents changed since stored time
 * cursors, raising the matching events. Caches are set to null when the state leaves Connected or
 * DatabaseDown, so readers must expect null while disconnected. Most other public methods forward
 * to _salad.RemoteInterface, some adding the two-letter LanguageCode, report error mapping or
 * local cache updates; after Disconnect, _salad is null and those methods can no longer be used.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Threading;

using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.AccessControl;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Logging;

using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

namespace Enterprise.Arsenal.SiteAccessLayer
{
    public class SiteAccessLayerClient : IReportQueries
    {
        #region Private Constants

        /// <summary>
        /// Index of the shutdown event inside _events. WaitHandle.WaitAny returns this index when
        /// StopSitePollingThread signals it, and the polling loop's condition ends the loop on that
        /// value.
        /// </summary>
        private const int SHUTDOWN_REQUEST_EVENT_ID = 0;

        /// <summary>
        /// Index of the wakeup event inside _events. WakeupAndPollSite sets it, so WaitAny returns
        /// 1, which is not the shutdown index, and the loop runs another pass at once instead of
        /// waiting out the interval.
        /// </summary>
        private const int WAKEUP_REQUEST_EVENT_ID = 1;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised by the ConnectionState setter only when the stored value differs from the
        /// previous one. Handlers run on whatever thread assigned the state, which in this class is
        /// the polling thread after construction, so UI handlers must marshal to their own thread.
        /// </summary>
        public event ConnectionStateChangedEventHandler ConnectionStateChanged;

        /// <summary>
        /// Raised by OnVssConfigChanged after VssConfig has been re-read from the server: on the
        /// first pass after connecting, for each VssConfig change found by polling, and after
        /// SaveConfig.
        /// </summary>
        public event VssConfigChangedEventHandler VssConfigChanged;

        /// <summary>
        /// Raised by OnVssLicenseChanged after a poll-detected license change or SaveVssLicense;
        /// the initial license load on connect assigns VssLicense directly and does not raise it.
        /// </summary>
        public event VssLicenseChangedEventHandler VssLicenseChanged;

        /// <summary>
        /// Raised by OnPolicyChanged for every call, including when the policy was neither cached
        /// nor found on the server, so handlers must look the policy up themselves and cope with it
        /// being absent.
        /// </summary>
        public event PolicyChangedEventHandler PolicyChanged;

        /// <summary>
        /// Raised after ServiceStatus has been re-fetched, on connect, on poll-detected
        /// ServiceStatus changes and after the two manual update checks.
        /// </summary>
        public event ServiceStatusChangedEventHandler ServiceStatusChanged;

        /// <summary>
        /// Raised once per polling pass with the GUIDs of agents removed from or replaced in Agents
        /// during the incremental refresh, and only when that list is not empty.
        /// </summary>
        public event AgentsChangedEventHandler AgentsChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// Prefers the name in the live configuration; while disconnected VssConfig is null, so the
        /// name remembered in the last applied connection data is shown instead.
        /// </summary>
        public String SiteName
        {
            get
            {
                if (VssConfig != null)
                    return VssConfig.SiteName;
                else
                    return _lastAppliedConnectionData.LastKnownSiteName;
            }
        }

        /// <summary>
        /// The text returned here switches between the configuration's name and the last-known name
        /// as the connection comes and goes, so it is not a stable key.
        /// </summary>
        public override string ToString()
        {
            return this.SiteName;
        }

        /// <summary>
        /// Set once in the constructor; UpdateConnectionData refuses data for another host, so the
        /// value stays fixed for the object's lifetime. It also names the polling thread and
        /// appears in log lines.
        /// </summary>
        public String SiteHost
        {
            get;
            private set;
        }

        private String LanguageCode
        {
            // Read from the registry on every access and cut to its first two letters in upper
            // case, e.g. "en-US" gives "EN". Many remote queries receive it, so the server returns
            // localised text. A code shorter than two characters makes Substring throw.
            get
            {
                return Utility.GetCultureCodeFromRegistry().Substring(0, 2).ToUpper();
            }
        }

        /// <summary>
        /// When true, the polling loop skips both the database caching block and the incremental
        /// refresh block, so Policies, Agents and FirewallTemplates are not loaded by the loop,
        /// while VSS-level objects still are.
        /// </summary>
        public Boolean DisableCaching
        {
            get;
            set;
        }

        public SiteConnectionStateEnum ConnectionState
        {
            get
            {
                // Monitor.Enter/Exit here has the same effect as a lock block; it lets UI threads
                // read the state while the polling thread writes it.
                try
                {
                    Monitor.Enter(_connectionStateSyncObject);

                    return _connectionState;
                }
                finally
                {
                    Monitor.Exit(_connectionStateSyncObject);
                }
            }
            private set
            {
                // The previous value is kept so the setter can decide afterwards whether a change
                // event is due.
                SiteConnectionStateEnum oldConnectionState = _connectionState;

                try
                {
                    Monitor.Enter(_connectionStateSyncObject);

                    _connectionState = value;
                }
                finally
                {
                    Monitor.Exit(_connectionStateSyncObject);
                }

                // The event is raised after the lock is released, so handlers run without holding
                // it and other threads reading ConnectionState are not blocked for the duration of
                // a handler.
                if (oldConnectionState != _connectionState)
                    OnConnectionStateChanged(_connectionState, oldConnectionState);
            }
        }

        public Boolean ShowPoliciesOnStart
        {
            get
            {
                // Read from the current connection data, which may be newer than the data the loop
                // has actually applied.
                return _currentConnectionData.ShowPoliciesOnStart;
            }
        }

        public Boolean IsConnected
        {
            get
            {
                // Only Connected counts; DatabaseDown reports false here, whereas IsConnectedToVSS
                // reports true for it. Several dashboard methods below return nothing unless this
                // is true.
                return ConnectionState == SiteConnectionStateEnum.Connected;
            }
        }

        public Boolean HasConnected
        {
            // This class only initialises it to false in the constructor; the public setter is
            // left for other code.
            get;
            set;
        }

        public Boolean IsConnectedToVSS
        {
            get
            {
                // True for Connected and for DatabaseDown, meaning the remote service answered
                // even if its database did not.
                return ConnectedToVSS(ConnectionState);
            }
        }

        // The access level (read-only, read/write) for VSS configuration objects that the logged-in user has access to
        public AccessLevelEnum VssConfigAccess
        {
            get
            {
                // AccessControlList is null before the first connection and after the state leaves
                // Connected and DatabaseDown, and reading this property then throws.
                return AccessControlList.SiteAccess;
            }
        }

        public CseLicense VssLicense
        {
            // Loaded on each connection and on license changes; set to null when the connection to
            // the service is lost.
            get;
            set;
        }

        public VssConfig VssConfig
        {
            // Assigned by OnVssConfigChanged and cleared on disconnection. SiteName,
            // CheckDatabaseConnection, AddAgents and GetAgentTypesToUpgrade read it, so those
            // paths depend on a live connection.
            get;
            set;
        }

        public ServiceStatus ServiceStatus
        {
            // Starts as a fresh instance so the first OnServiceStatusChanged comparison has a
            // non-null old value; it becomes null after the connection is lost.
            get;
            set;
        }

        public List<AgentSoftwareRow> AgentSoftwareRows
        {
            // Loaded on connect and re-fetched when a reconciler value in ServiceStatus changes.
            // The GetActive* and GetAgent* helpers below query it with LINQ and throw while it is
            // null.
            get;
            set;
        }

        public Dictionary<String, FirewallTemplateDataRow> FirewallTemplates
        {
            // Keyed by template GUID. It is filled during database caching, patched per template
            // by the incremental refresh, replaced after SaveFirewallTemplates, and null unless
            // the state is Connected.
            get;
            set;
        }

        public Dictionary<String, AgentData> Agents
        {
            // Keyed by agent GUID. Every AgentData put here by the loop gets its SALC property
            // pointed back at this client; the dictionary is null unless the state is Connected.
            get;
            set;
        }

        /// <summary>
        /// Filled on the first call to GetADGroupsAndUsers and reused afterwards; assigning null
        /// makes the next call fetch from the server again.
        /// </summary>
        public List<ActiveDirectoryEntity> adGroupsAndUsersCache { get; set; }

        public Dictionary<String, AgentData> ProtectedComputers
        {
            get
            {
                // An empty dictionary is returned while Agents is null. Otherwise ToDictionary
                // builds a new dictionary on every call, holding the same AgentData objects as
                // Agents, so adding or removing keys does not touch the cache.
                if (Agents == null)
                    return new Dictionary<string, AgentData>();

                return Agents.Where(kvp => kvp.Value.IsProtected).ToDictionary(e => e.Key, e => e.Value);
            }
        }

        public Dictionary<String, AgentData> UnprotectedComputersShownOnUI
        {
            get
            {
                if (Agents == null)
                    return new Dictionary<string, AgentData>();

                // Same construction as ProtectedComputers, filtered by IsUnprotectedAndShownOnUI.
                return Agents.Where(kvp => kvp.Value.IsUnprotectedAndShownOnUI).ToDictionary(e => e.Key, e => e.Value);
            }
        }

        public List<AgentData> GetAgentsProtectedByOtherVSS(String policyGuid)
        {
            // An empty or null policyGuid selects every agent with this status; otherwise only
            // agents on that policy. Results are sorted by AGENTNAME. Agents must already be
            // cached, or the call throws.
            return Agents.Values.Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.ProtectedByOtherVSS
                && (String.IsNullOrEmpty(policyGuid) || a.POLICYGUID == policyGuid)).OrderBy(a => a.AGENTNAME).ToList();
        }

        //this is an object in memory that holds the current logged in user account and
        //specific client access for this site
        public UserAccessControlList AccessControlList
        {
            get;
            // Only this class replaces it: on each connection, when the polling loop sees a new
            // access list, when a new policy is added, and it is set to null when the connection
            // to the service is lost.
            private set;
        }

        public bool ReadConfig
        {
            get
            {
                // Relies on the numeric order of AccessLevelEnum: any level at or above ReadOnly,
                // ReadWrite included, counts as able to read.
                return AccessControlList.SiteAccess >= AccessLevelEnum.ReadOnly;
            }
        }

        public bool WriteConfig
        {
            get
            {
                // Writing needs the exact ReadWrite level; ReadOnly gives read access without
                // write access.
                return AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite;
            }
        }

        public ProductCodeEnum ProductCode
        {
            get
            {
                // Returns the field, which starts as VPE and is replaced by SetProductCode after
                // the first connection attempt that reaches the service.
                return productCode;
            }
        }

        public Int32 ProductCodeAsInt
        {
            // This and the following derived properties are written only by SetProductCode, so
            // before a connection they hold their type defaults (0, null or false), not values
            // derived from the initial VPE.
            get;
            private set;
        }

        public String ProductCodeAsIntToString
        {
            get;
            private set;
        }

        public String ProductCodeAsString
        {
            get;
            private set;
        }

        public String ProductCodeDescription
        {
            get;
            private set;
        }

        public Boolean IsStandard
        {
            get;
            private set;
        }

        public Boolean IsPremium
        {
            get;
            private set;
        }

        public Boolean IsPremiumOrBetter
        {
            get;
            private set;
        }

        public Boolean IsEndpointSecurity
        {
            get;
            private set;
        }

        //this code will go out to the underlying OS and grab the IPv4 address currently assigned to the machine
        //if it can't find one it will return 127.0.0.1 - it is used to determine the deployment URL the agent will connect to for checking policy
        //and a shaker (during silent/invisible deployment)
        public String LocalIpAddress
        {
            get
            {
                if (String.IsNullOrEmpty(localIpAddress))
                {
                    // The address is cached once a non-empty value is found; an empty result is
                    // looked up again on the next read.
                    localIpAddress = NetworkSniffer.GetLocalIPv4Entry();
                }
                return localIpAddress;
            }
        }

        public String LocalIpv6Address
        {
            get
            {
                if (String.IsNullOrEmpty(localIpv6Address))
                {
                    // Looked up and cached the same way as the IPv4 value; IsLocalVSS sends both
                    // addresses to the server.
                    localIpv6Address = NetworkSniffer.GetLocalIPv6Entry();
                }
                return localIpv6Address;
            }
        }

        private void SetProductCode()
        {
            // Called by the polling loop on every pass that reaches Connected or DatabaseDown from
            // a state other than Connected, so it also reruns on each pass spent in DatabaseDown.
            try
            {
                productCode = _salad.RemoteInterface.GetProductCode();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get product code from VSS. Probably 7.5");
                // When the server cannot report its code, the local SKU is used, except that VES
                // is lowered to VEP; e.g. a local VES SKU yields IsPremium true and
                // IsEndpointSecurity false.
                productCode = (SKU.Code == ProductCodeEnum.VES ? ProductCodeEnum.VEP : SKU.Code);
            }

            Logger.Instance.Trace("Received product code '{0}' from the VSS.", productCode);

            // Worked values: VPE gives only IsStandard; VEP gives IsPremium and IsPremiumOrBetter;
            // VES gives IsPremiumOrBetter and IsEndpointSecurity but not IsPremium. Other codes
            // leave all four flags false.
            IsStandard = productCode == ProductCodeEnum.VPE;
            IsPremium = productCode == ProductCodeEnum.VEP;
            IsPremiumOrBetter = productCode == ProductCodeEnum.VEP || productCode == ProductCodeEnum.VES;
            IsEndpointSecurity = productCode == ProductCodeEnum.VES;
            ProductCodeAsInt = (Int32)productCode;
            ProductCodeAsString = productCode.ToString();
            ProductCodeAsIntToString = ProductCodeAsInt.ToString();
            // Description() turns the enum value into its display text; the string forms are kept
            // so bindings need no conversion.
            ProductCodeDescription = productCode.Description();
        }

        public PolicyXmlData GetPolicyByGuid(String policyGuid)
        {
            // Returns null for an unknown GUID. Policies itself is null while the state is not
            // Connected, and the lookup then throws.
            if (Policies.ContainsKey(policyGuid))
                return Policies[policyGuid];
            else
                return null;
        }

        public Boolean DoesPolicyNameExist(String policyName)
        {
            // Comparison is case-insensitive through ToUpper on both sides; Count() != 0 answers
            // whether any policy has the name.
            return Policies.Values.Where(p => p.Name.ToUpper() == policyName.ToUpper()).Count() != 0;
        }

        public PolicyXmlData GetDefaultPolicy()
        {
            // First throws InvalidOperationException when no policy is flagged as default, and any
            // access throws while Policies is null.
            return Policies.Values.Where(p => p.IsDefault).First();
        }

        public PolicyXmlData GetMacDefaultPolicy()
        {
            // Same rules as GetDefaultPolicy, using the IsMacDefault flag.
            return Policies.Values.Where(p => p.IsMacDefault).First();
        }

        public void SavePolicy(PolicyXmlData policy)
        {
            // The remote save comes first, so a failing save throws before the GUID is recorded or
            // the cache changes. The GUID is then remembered so the next poll drops the server's
            // change entry for it, and OnPolicyChanged refreshes the cached copy and raises
            // PolicyChanged.
            _salad.RemoteInterface.SavePolicy(policy);
            _locallySavedOrDeletedPolicyGuid = policy.GUID;
            OnPolicyChanged(new PolicyChangedEventArgs() { PolicyGuid = policy.GUID });
        }

        public void DeletePolicy(String policyGuid)
        {
            // Unlike SavePolicy, the GUID is recorded before the remote call, so if the delete
            // throws it stays recorded and the next poll still drops that GUID's change entries.
            // If the server then returns null for the policy, OnPolicyChanged removes the cached
            // entry.
            _locallySavedOrDeletedPolicyGuid = policyGuid;
            _salad.RemoteInterface.DeletePolicy(policyGuid);
            OnPolicyChanged(new PolicyChangedEventArgs() { PolicyGuid = policyGuid });
        }

        /// <summary>
        /// Holds only one GUID. The polling loop removes matching change entries once and then
        /// clears it, so when two policies are saved before one poll, only the second is filtered.
        /// </summary>
        private String _locallySavedOrDeletedPolicyGuid = String.Empty;

        private void RenameCategoriesAndSetDescriptions(List<ThreatCategoryDAO> categories)
        {
            // Each category's resource keys are built from its name with spaces removed, e.g.
            // "Trojan Horse" gives "TrojanHorse_Name" and "TrojanHorse_Desc". Name and description
            // are then replaced in place, keeping the originals when no resource text exists.
            foreach (ThreatCategoryDAO t in categories)
            {
                //Using resource file for categories names and descriptions now.
                string newBox = t.CategoryName.Replace(" ", String.Empty);
                string key = String.Format("{0}_Name", newBox) ;
                string keyDesc = String.Format("{0}_Desc", newBox); //need to strip white space from category names
                // Both keys were built from the original name before this assignment, so replacing
                // the name here does not change the description key.
                t.CategoryName = TryGetValue(key, t.CategoryName);
                t.CategoryDescription = TryGetValue(keyDesc, t.CategoryDescription);
            }
        }

        /// <summary>
        /// Returns the resource text for the key, or ovalue when the resource is missing, empty, or
        /// the lookup throws; the exception is logged and never reaches the caller.
        /// </summary>
        private String TryGetValue(String key, String ovalue)
        {
            try
            {
                string s = StringResources.ResourceManager.GetString(key);

                return string.IsNullOrEmpty(s) ? ovalue : s;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to convert category from ZENVIVIO to beetle paradigm. Using default values.");
            }
            return ovalue;
        }

        public List<ThreatCategoryDAO> ThreatCategories
        {
            get
            {
                // Loaded lazily: a fetch happens only while the cached list is empty, so an empty
                // server answer or a failure leads to another remote call on the next read.
                if (threatCategoryDescriptions.Count == 0)
                {
                    try
                    {
                        List<ThreatCategoryDAO> cs = _salad.RemoteInterface.GetThreatCategoriesWithDescriptions(LanguageCode);
                        // The fetched list becomes the cache before renaming; renaming then edits
                        // those same objects, so the cached entries carry the localised names.
                        threatCategoryDescriptions = cs;
                        RenameCategoriesAndSetDescriptions(cs);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to get all threat categories.");
                    }
                }
                return threatCategoryDescriptions;
            }
        }

        /// <summary>
        /// Version of the assembly that contains this class, read once for each instance.
        /// </summary>
        private System.Version assemblyVersion = typeof(SiteAccessLayerClient).Assembly.GetName().Version;

        #endregion

        #region Private Members

        /// <summary>
        /// Element order must match SHUTDOWN_REQUEST_EVENT_ID and WAKEUP_REQUEST_EVENT_ID, because
        /// WaitAny reports the index of the signalled event. Auto-reset events stay set until one
        /// wait consumes them, so a wakeup sent during a pass makes the next wait return at once.
        /// </summary>
        private AutoResetEvent[] _events = new AutoResetEvent[] { new AutoResetEvent(false), new AutoResetEvent(false) };

        /// <summary>
        /// Server time of the last database state change that was fully cached; a later value from
        /// GetLastDBStateChangedAt triggers a full reload.
        /// </summary>
        private DateTime _lastDBCacheAt;

        /// <summary>
        /// Cursor for GetChangedObjectsAfterDateTime: seeded with the server's UTC clock when
        /// caching after a connection, then passed by reference on each poll so the call can move
        /// it.
        /// </summary>
        private DateTime _lastAuditCheckAt;

        /// <summary>
        /// Cursor for GetChangedAgentsAfterDateTime, seeded from the server clock just before the
        /// full agent load.
        /// </summary>
        private DateTime _lastAgentsCheckAt;

        /// <summary>
        /// Remote access object. It is created or received in the constructor, re-initialised by
        /// ChangeConnectionData, and set to null by Disconnect.
        /// </summary>
        private ISiteAccessLayerAppDomain _salad;

        private Thread _sitePollingThread;

        /// <summary>
        /// Set by StopSitePollingThread and checked in the loop condition as well as the shutdown
        /// event, so the loop also stops when it wakes for another reason.
        /// </summary>
        private Boolean _isShuttingDown;

        private String _threadName;

        /// <summary>
        /// Backing field for ConnectionState; reads and writes go through
        /// _connectionStateSyncObject.
        /// </summary>
        private SiteConnectionStateEnum _connectionState;

        private Object _connectionStateSyncObject = new Object();

        /// <summary>
        /// The connection data the remote object was last initialised with. The polling loop
        /// compares it to _currentConnectionData and re-initialises when port, impersonation or
        /// credentials differ.
        /// </summary>
        private VssConnectionData _lastAppliedConnectionData;

        /// <summary>
        /// The newest connection data, replaced by UpdateConnectionData; it takes effect only when
        /// the loop re-initialises from it.
        /// </summary>
        private VssConnectionData _currentConnectionData;

        /// <summary>
        /// Starts as VPE until SetProductCode asks the server.
        /// </summary>
        private ProductCodeEnum productCode = ProductCodeEnum.VPE;

        private String localIpAddress;

        private String localIpv6Address;

        /// <summary>
        /// An empty list means the categories are not loaded yet; see ThreatCategories.
        /// </summary>
        private List<ThreatCategoryDAO> threatCategoryDescriptions = new List<ThreatCategoryDAO>();

        /// <summary>
        /// Keyed by policy GUID. Filled during database caching, kept current by OnPolicyChanged,
        /// and null whenever the state is not Connected; most policy helpers throw while it is
        /// null.
        /// </summary>
        public Dictionary<String, PolicyXmlData> Policies;

        #endregion

        #region Constructors

        public SiteAccessLayerClient(ISiteAccessLayerAppDomain salad, VssConnectionData connectionData, ConnectionStateChangedEventHandler connectionStateChangedEventHandler, VssConfigChangedEventHandler vceh, VssLicenseChangedEventHandler vleh, PolicyChangedEventHandler pceh)
        {
            ServiceStatus = new ServiceStatus();
            // The client stores the result of Clone rather than the caller's instance, so the
            // caller's object is not the one the loop later compares.
            _currentConnectionData = connectionData.Clone();
            SiteHost = connectionData.SiteHost;
            // The thread name is the fixed prefix plus the host, e.g. host "server1" gives
            // "SALCserver1".
            _threadName = "SALC" + SiteHost;

            if (salad == null)
            {
                // A null argument creates the default SiteAccessLayerAppDomain; passing an
                // instance lets callers supply another implementation of the interface.
                _salad = new SiteAccessLayerAppDomain();
            }
            else
            {
                _salad = salad;
            }

            // Initialised before anything uses RemoteInterface; activation happens later, on the
            // polling thread, in EstablishConnectionToVSS.
            _salad.Initialize(_currentConnectionData);

            // Both fields now refer to the same instance, so the loop sees no difference until
            // UpdateConnectionData assigns new data.
            _lastAppliedConnectionData = _currentConnectionData;

            // Assigned before any handler is subscribed, so if this changes the stored value the
            // event has no listeners and the initial state is not reported.
            ConnectionState = SiteConnectionStateEnum.Disconnected;
            ConnectionStateChanged += connectionStateChangedEventHandler;
            VssConfigChanged += vceh;
            VssLicenseChanged += vleh;
            PolicyChanged += pceh;
            HasConnected = false;
            // The thread starts last, after handlers are attached and the state is set, because
            // its first pass reads all of them right away.
            StartSitePollingThread();
        }

        #endregion

        #region Public Methods

        public void UpdateConnectionData(VssConnectionData vssConnectionData)
        {
            // A client is bound to one host; data for another host is refused with
            // InvalidOperationException.
            if (vssConnectionData.SiteHost != SiteHost)
                throw new InvalidOperationException("SiteHost can't be changed.");

            // The data is only stored; the polling loop applies it on its next pass, and
            // WakeupAndPollSite can shorten the wait for that pass.
            _currentConnectionData = vssConnectionData;
        }

        private void ChangeConnectionData()
        {
            // Runs only on the polling thread. Any failure publishes Disconnected; when Initialize
            // fails, _lastAppliedConnectionData keeps its old value, so the next pass sees the
            // difference again and retries.
            try
            {
                Logger.Instance.Verbose("Changing connection data. SiteHost: {0}", SiteHost);

                _salad.UnInitialize();

                _salad.Initialize(_currentConnectionData);

                // Recorded before ActivateInterface, so a failing activation does not cause
                // another re-initialisation on the next pass; the connection step activates again
                // later.
                _lastAppliedConnectionData = _currentConnectionData;

                _salad.ActivateInterface();
            }
            catch
            {
                ConnectionState = SiteConnectionStateEnum.Disconnected;
            }
        }

        public void Disconnect()
        {
            // The thread is stopped first so the loop cannot use _salad while it is being torn
            // down. Afterwards _salad is null, and every forwarding method throws
            // NullReferenceException.
            StopSitePollingThread();
            _salad.UnInitialize();
            _salad = null;
        }

        private void OnConnectionStateChanged(SiteConnectionStateEnum connectionState, SiteConnectionStateEnum oldConnectionState)
        {
            // Handler exceptions are caught and logged so one faulty subscriber cannot end the
            // polling thread that raised the event.
            if (ConnectionStateChanged != null)
            {
                try
                {
                    ConnectionStateChanged(this, new ConnectionStateChangedEventArgs()
                    {
                        ConnectionState = connectionState,
                        OldConnectionState = oldConnectionState,
                        SiteHost = this.SiteHost
                    });
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in ConnectionStateChanged event handler");
                }
            }
        }

        private void OnVssConfigChanged(EventArgs e)
        {
            // The configuration is re-read from the server before handlers run. A remote failure
            // is not caught here: the polling loop's catch turns it into Disconnected, and
            // SaveConfig passes it to its caller.
            VssConfig = VssConfig.FromXmlString(_salad.RemoteInterface.GetVssConfig());
            if (VssConfigChanged != null)
            {
                try
                {
                    VssConfigChanged(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in VssConfigChanged event handler");
                }
            }
        }

        private void OnVssLicenseChanged(EventArgs e)
        {
            // Same pattern as OnVssConfigChanged: reload the license from XML, then notify, with
            // handler exceptions logged.
            VssLicense = CseLicense.FromXmlString(_salad.RemoteInterface.GetVssLicense());
            Enterprise.Logging.Logger.Instance.Verbose("Firing OnVssLicenseChanged in the SALC...");
            if (VssLicenseChanged != null)
            {
                try
                {
                    VssLicenseChanged(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in VssLicenseChanged event handler");
                }
            }
        }

        private void OnServiceStatusChanged(EventArgs e)
        {
            // The previous status is kept to detect reconciler changes; e.g. when
            // SoftwareUpdateReconciler differs between old and new, AgentSoftwareRows is
            // re-fetched. A null old status, as after a disconnection, skips that comparison.
            ServiceStatus oldServiceStatus = ServiceStatus;
            ServiceStatus = _salad.RemoteInterface.GetServiceStatus();

            if (oldServiceStatus != null && (oldServiceStatus.SoftwareUpdateReconciler != ServiceStatus.SoftwareUpdateReconciler || oldServiceStatus.ThreatDefUpdateReconciler != ServiceStatus.ThreatDefUpdateReconciler))
            {
                AgentSoftwareRows = _salad.RemoteInterface.GetAgentSoftwareRows();
            }

            if (ServiceStatusChanged != null)
            {
                try
                {
                    ServiceStatusChanged(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in ServiceStatusChanged event handler");
                }
            }
        }

        public void OnPolicyChanged(PolicyChangedEventArgs e)
        {
            // Three outcomes follow: a cached policy is replaced, or removed when the server
            // returns null; an uncached policy that exists is added; an uncached policy that is
            // missing changes nothing. PolicyChanged is raised in all three cases.
            PolicyXmlData policy = _salad.RemoteInterface.GetPolicy(e.PolicyGuid);
            if (Policies.ContainsKey(e.PolicyGuid))
            {
                if (policy == null)
                    Policies.Remove(e.PolicyGuid);
                else
                {
                    Policies[e.PolicyGuid] = policy;

                    // For Android and iOS policies, the device IDs of cached agents assigned to
                    // this policy are gathered and the updated policy is pushed to them; Agents
                    // must be loaded for this step.
                    if (policy.PolicyType == (Int32)PolicyTypeEnum.Android)
                    {
                        List<Int32> deviceIDs = Agents.Values.Where(a => a.POLICYGUID == policy.GUID).Select(a => a.DEVICEID).ToList();
                        _salad.RemoteInterface.UpdateAndroidPolicy(policy, deviceIDs);
                    }

                    if (policy.PolicyType == (Int32)PolicyTypeEnum.iOS)
                    {
                        List<Int32> deviceIDs = Agents.Values.Where(a => a.POLICYGUID == policy.GUID).Select(a => a.DEVICEID).ToList();
                        _salad.RemoteInterface.UpdateIOSPolicy(policy, deviceIDs);
                    }
                }
            }
            else if (policy != null)
            {
                Policies.Add(e.PolicyGuid, policy);

                // AccessControlList is fetched again whenever a new policy appears in the cache.
                AccessControlList = _salad.RemoteInterface.GetAccessControlList();
            }

            if (PolicyChanged != null)
            {
                try
                {
                    PolicyChanged(this, e);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in PolicyChanged event handler");
                }
            }
        }

        /// <summary>
        /// The polling loop calls this with a non-empty list; outside callers may also raise the
        /// event through it.
        /// </summary>
        public void OnAgentsChanged(List<String> changedAgentGuids)
        {
            if (AgentsChanged != null)
            {
                try
                {
                    AgentsChanged(this, new AgentsChangedEventArgs() { ChangedAgentGuids = changedAgentGuids });
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Unhandled exception in AgentsChanged event handler");
                }
            }
        }

        public void SendPolicyUpdateToMobileAgents(String policyGUID, List<Int32> deviceIDs)
        {
            // Any policy type other than Android takes the iOS path. An unknown GUID throws
            // KeyNotFoundException from the dictionary lookup.
            if (Policies[policyGUID].PolicyType == (Int32)PolicyTypeEnum.Android)
            {
                _salad.RemoteInterface.UpdateAndroidPolicy(Policies[policyGUID], deviceIDs);
            }
            else
            {
                _salad.RemoteInterface.UpdateIOSPolicy(Policies[policyGUID], deviceIDs);
            }
        }

        private void StartSitePollingThread()
        {
            _sitePollingThread = new Thread(new ThreadStart(this.SitePollingLoop));
            // Single-threaded apartment, and a background thread so it does not keep the process
            // alive on exit; named so it can be told apart in logs and debuggers.
            _sitePollingThread.SetApartmentState(ApartmentState.STA);
            _sitePollingThread.IsBackground = true;
            _sitePollingThread.Name = _threadName;
            _sitePollingThread.Start();
        }

        private void StopSitePollingThread()
        {
            // The flag covers the case where the loop wakes for another reason; the event cuts a
            // running wait short.
            _isShuttingDown = true;
            _events[SHUTDOWN_REQUEST_EVENT_ID].Set();

            // There is nothing to join if the thread was never created or has already stopped.
            if (_sitePollingThread != null && _sitePollingThread.ThreadState != ThreadState.Stopped)
            {
                // Waits up to five seconds for the current pass to finish; a pass blocked in a
                // remote call may take longer, which leads to the abort branch.
                if (_sitePollingThread.Join(5000))
                {
                    Logger.Instance.Verbose(String.Format("Thread join: {0}", _threadName));
                }
                else
                {
                    try
                    {
                        Logger.Instance.Verbose(String.Format("Join failed, aborting {0}", _threadName));
                        // Abort failures are logged rather than thrown, so Disconnect still goes
                        // on to uninitialise the remote object.
                        _sitePollingThread.Abort();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to abort {0}", _threadName);
                    }
                }
            }
        }

        public void WakeupAndPollSite()
        {
            // If the loop is waiting, it runs a pass at once; if it is busy, the event stays set
            // and the next wait returns immediately.
            _events[WAKEUP_REQUEST_EVENT_ID].Set();
        }

        private Object _isPollingSiteSync = new Object();

        /// <summary>
        /// Count of completed polling passes, guarded by its own lock separate from the connection
        /// state lock.
        /// </summary>
        private Int64 _sitePollCount;

        public Int64 SitePollCount
        {
            get
            {
                try
                {
                    Monitor.Enter(_isPollingSiteSync);

                    return _sitePollCount;
                }
                finally
                {
                    Monitor.Exit(_isPollingSiteSync);
                }
            }
            // SitePollCount++ in the loop performs the getter and then the setter, each taking the
            // lock on its own.
            set
            {
                try
                {
                    Monitor.Enter(_isPollingSiteSync);

                    _sitePollCount = value;
                }
                finally
                {
                    Monitor.Exit(_isPollingSiteSync);
                }
            }
        }

        public List<AuditXmlData> GetAuditHistory()
        {
            // enumVal is scratch space shared by the cases. The rule, threat type and category
            // lookups start empty and are fetched at most once per call, only when an entry that
            // needs them appears.
            Int32 enumVal = 0;
            List<AdvertisementBlockingData> adRulesList = null;
            List<ThreatCategoryDAO> threatCategoryDAOList = new List<ThreatCategoryDAO>();
            Dictionary<Int32, String> threatTypesDictionary = null;
            List<SnortRule> snortRuleList = null;

            // The returned entries are changed in place; entries hidden below are simply not added
            // to the result.
            List<AuditXmlData> auditHistory = _salad.RemoteInterface.GetAuditHistory();
            List<AuditXmlData> filteredAuditHistory = new List<AuditXmlData>();

            List<Int64> patchIds = new List<Int64>();
            // The patch ids of the four ManageByPatch kinds sit in OldValue and are collected
            // first so one remote call can fetch all the titles. Int64.Parse runs outside any try
            // here, so one non-numeric value makes the whole method throw.
            patchIds.AddRange(auditHistory.Where(a => a.FieldType == PropertyNameEnum.PatchManagement_ManageByPatch_Approved
                || a.FieldType == PropertyNameEnum.PatchManagement_ManageByPatch_Disapproved
                || a.FieldType == PropertyNameEnum.PatchManagement_ManageByPatch_Hidden
                || a.FieldType == PropertyNameEnum.PatchManagement_ManageByPatch_Shown).Select(a => Int64.Parse(a.OldValue)).ToList());
            Dictionary<Int64, String> patches = _salad.RemoteInterface.GetManufacturerAndPatchTitleStrings(patchIds, LanguageCode);

            foreach (AuditXmlData axd in auditHistory)
            {
                // Each case rewrites raw stored values into display text. "continue" drops the
                // entry from the result; "break" keeps it and goes on to the shared policy-name
                // and True/False handling after the switch.
                switch (axd.FieldType)
                {
                    case PropertyNameEnum.DBConnectionXmlData_DBTypeID:
                        try
                        {
                            // The stored database type ids are replaced by enum descriptions; any
                            // parse failure leaves both values raw.
                            DatabaseTypeEnum before = (DatabaseTypeEnum)Int32.Parse(axd.OldValue);
                            DatabaseTypeEnum after = (DatabaseTypeEnum)Int32.Parse(axd.NewValue);
                            axd.OldValue = Utility.GetEnumDescription(before);
                            axd.NewValue = Utility.GetEnumDescription(after);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ConsoleUserXmlData_SiteLevelAccessID:
                    case PropertyNameEnum.ConsoleUserXmlData_PolicyLevelAccessID:
                        try
                        {
                            // Empty values are left alone, and each side has its own try, so a bad
                            // old value does not stop the new value from being translated.
                            if (!String.IsNullOrEmpty(axd.OldValue))
                            {
                                AccessLevelEnum before = (AccessLevelEnum)Int32.Parse(axd.OldValue);
                                axd.OldValue = Utility.GetEnumDescription(before);
                            }
                        }
                        catch { }
                        try
                        {
                            if (!String.IsNullOrEmpty(axd.NewValue))
                            {
                                AccessLevelEnum after = (AccessLevelEnum)Int32.Parse(axd.NewValue);
                                axd.NewValue = Utility.GetEnumDescription(after);
                            }
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ConsoleUserXmlData_Policies:
                        try
                        {
                            if (!String.IsNullOrEmpty(axd.OldValue))
                            {
                                // Policy GUIDs become display names; a GUID no longer in the cache
                                // is shown as is.
                                PolicyXmlData before = GetPolicyByGuid(axd.OldValue);
                                if (before != null)
                                    axd.OldValue = before.DisplayName;
                            }
                            if (!String.IsNullOrEmpty(axd.NewValue))
                            {
                                PolicyXmlData after = GetPolicyByGuid(axd.NewValue);
                                if (after != null)
                                    axd.NewValue = after.DisplayName;
                            }
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes:
                        try
                        {
                            if (!String.IsNullOrEmpty(axd.OldValue))
                            {
                                // The value is an Int64 read with DateTime.FromBinary, moved to
                                // local time and printed with the de-DE short time pattern ("t"),
                                // e.g. 14:30, whatever the user's culture.
                                DateTime before = DateTime.FromBinary(Int64.Parse(axd.OldValue));
                                axd.OldValue = before.ToLocalTime().ToString("t", System.Globalization.CultureInfo.CreateSpecificCulture("De-de"));
                            }
                            if (!String.IsNullOrEmpty(axd.NewValue))
                            {
                                DateTime after = DateTime.FromBinary(Int64.Parse(axd.NewValue));
                                axd.NewValue = after.ToLocalTime().ToString("t", System.Globalization.CultureInfo.CreateSpecificCulture("De-de"));
                            }
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.VssConfig_LastLookupVersionApplied: //we do not care about these audit grid entries
                        // Entries whose new value is "1" are hidden; any other value is kept and
                        // shown raw.
                        if (axd.NewValue == "1")
                            continue;
                        else
                            break;

                    case PropertyNameEnum.AgentSettingsXmlData_AgentType:
                        try
                        {
                            axd.OldValue = Utility.GetEnumDescription((ProductCodeEnum)Int32.Parse(axd.OldValue));
                        }
                        catch { }
                        try
                        {
                            axd.NewValue = Utility.GetEnumDescription((ProductCodeEnum)Int32.Parse(axd.NewValue));
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan:
                        // Old and new are swapped before the True/False mapping below; e.g. stored
                        // Old "True", New "False" is shown as Old Disabled, New Enabled.
                        String tempval = axd.OldValue;
                        axd.OldValue = axd.NewValue;
                        axd.NewValue = tempval;
                        break;

                    case PropertyNameEnum.AgentSettingsXmlData_MissedScanOptionAtStartup:

                        try
                        {
                            // Missed-scan options are stored as enum ids; each side is translated
                            // on its own.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((MissedScanActionEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((MissedScanActionEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.AllowedThreatsXmlData_Removed:
                        try
                        {
                            // The threat name needs a remote lookup per entry; a failed parse, a
                            // failed call or a null result all leave the raw id.
                            AddAllowedThreatsDetailDAO daoOld = GetThreatInfomationWithThreatID(Int32.Parse(axd.OldValue));
                            axd.OldValue = daoOld.ThreatName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.AllowedThreatsXmlData_Added:
                        try
                        {
                            AddAllowedThreatsDetailDAO daoNew = GetThreatInfomationWithThreatID(Int32.Parse(axd.NewValue));
                            axd.NewValue = daoNew.ThreatName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkTrafficProtectionXmlData_HighPriorityIntrusionAction:
                        try
                        {
                            // The three intrusion priorities (high, medium, low) all store
                            // FirewallExceptionActionEnum ids and are translated the same way, new
                            // value first, then old.
                            axd.NewValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.NewValue)).Description();
                        }
                        catch { }
                        try
                        {
                            axd.OldValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.OldValue)).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkTrafficProtectionXmlData_LowPriorityIntrusionAction:
                        try
                        {
                            axd.NewValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.NewValue)).Description();
                        }
                        catch { }
                        try
                        {
                            axd.OldValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.OldValue)).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkTrafficProtectionXmlData_MediumPriorityIntrusionAction:
                        try
                        {
                            axd.NewValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.NewValue)).Description();
                        }
                        catch { }
                        try
                        {
                            axd.OldValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.OldValue)).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ProcessProtectionXmlData_UnknownInjectorAction:

                        try
                        {
                            // Unknown-injector actions reuse FirewallExceptionActionEnum,
                            // described through Utility.GetEnumDescription.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.FirewallSettingsXmlData_AssignedPolicies_Added:
                        try
                        {
                            // A policy GUID added to or removed from the firewall assignment is
                            // shown by its display name when it is cached.
                            PolicyXmlData policy = GetPolicyByGuid(axd.NewValue);
                            if (policy != null)
                                axd.NewValue = policy.DisplayName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.FirewallSettingsXmlData_AssignedPolicies_Removed:
                        try
                        {
                            PolicyXmlData policy = GetPolicyByGuid(axd.OldValue);
                            if (policy != null)
                                axd.OldValue = policy.DisplayName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.FirewallSettingsXmlData_AssignedTemplates_Added:
                        try
                        {
                            // Templates are looked up remotely per entry, not in the
                            // FirewallTemplates cache, so templates missing from the cache can
                            // still be named.
                            FirewallTemplateDataRow template = _salad.RemoteInterface.GetFirewallTemplate(axd.NewValue);
                            if (template != null)
                                axd.NewValue = template.TemplateName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.FirewallSettingsXmlData_AssignedTemplates_Removed:
                        try
                        {
                            FirewallTemplateDataRow template = _salad.RemoteInterface.GetFirewallTemplate(axd.OldValue);
                            if (template != null)
                                axd.OldValue = template.TemplateName;
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Added:
                        // The rule list is fetched once per call, on the first snort entry.
                        if (snortRuleList == null)
                            snortRuleList = GetSnortRules();

                        // The policy GUID inside Target is swapped for its display name before the
                        // rule text is appended.
                        if (Policies.ContainsKey(axd.ObjectGuid))
                            axd.Target = axd.Target.Replace(axd.ObjectGuid, Policies[axd.ObjectGuid].DisplayName);

                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            // The new value holds a rule id, e.g. "42" appends "->" and the text
                            // of rule 42; First throws when the id is not in the list, and the
                            // catch appends the raw value instead.
                            axd.Target = axd.Target + " ->" + snortRuleList.Where(a => a.DefsRuleID == enumVal).Select(a => a.Rule).First();
                        }
                        catch
                        {
                            axd.Target = axd.Target + " ->" + axd.NewValue;
                        }

                        // Adding a rule to the disabled list is shown as the rule changing from
                        // Enabled to Disabled.
                        axd.OldValue = StringResources.Enabled;
                        axd.NewValue = StringResources.Disabled;

                        break;

                    case PropertyNameEnum.NetworkTrafficProtectionXmlData_DisabledIdsSnortRules_Removed:
                        if (snortRuleList == null)
                            snortRuleList = GetSnortRules();

                        if (Policies.ContainsKey(axd.ObjectGuid))
                            axd.Target = axd.Target.Replace(axd.ObjectGuid, Policies[axd.ObjectGuid].DisplayName);

                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            // Removal mirrors the added case: the id comes from the old value, and
                            // the labels read Disabled to Enabled.
                            axd.Target = axd.Target + " ->" + snortRuleList.Where(a => a.DefsRuleID == enumVal).Select(a => a.Rule).First();
                        }
                        catch
                        {
                            axd.Target = axd.Target + " ->" + axd.OldValue;
                        }

                        axd.OldValue = StringResources.Disabled;
                        axd.NewValue = StringResources.Enabled;

                        break;

                    case PropertyNameEnum.AdvancedExceptionsXmlData_Action:
                        try
                        {
                            // Advanced exception actions are stored as FirewallExceptionActionEnum
                            // ids, translated on each side separately.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ApplicationExceptionsXmlData_NotTrustedInboundAction:
                        try
                        {
                            // Application and network exception actions and rules below all store
                            // FirewallExceptionActionEnum ids; every case parses each side
                            // separately and leaves it raw on failure.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ApplicationExceptionsXmlData_NotTrustedOutboundAction:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ApplicationExceptionsXmlData_TrustedInboundAction:
                        try
                        {
                            axd.NewValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.NewValue)).Description();
                        }
                        catch { }
                        try
                        {
                            axd.OldValue = ((FirewallExceptionActionEnum)Int32.Parse(axd.OldValue)).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedInboundAction:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedInboundRule:
                        try
                        {
                            // Rule fields use the same enum as action fields.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedOutboundAction:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedOutboundRule:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_TrustedInboundAction:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_TrustedOutboundRule:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_TrustedOutboundAction:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NetworkExceptionsXmlData_TrustedInboundRule:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = ((FirewallExceptionActionEnum)enumVal).Description();
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.TrustedZonesXmlData_AddressType:
                        try
                        {
                            // Trusted zone address types are stored as FirewallAddressTypeEnum
                            // ids.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((FirewallAddressTypeEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((FirewallAddressTypeEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.WebFilterSettingsXmlData_DisabledAdvertisements:
                        try
                        {
                            // Advertisement rules are fetched once per call, on the first entry
                            // that needs them.
                            if (adRulesList == null)
                            {
                                adRulesList = _salad.RemoteInterface.GetWebFilterAdvertisementRules();
                            }
                            // A non-empty new value means an ad rule was disabled; otherwise the
                            // old value holds the rule that was enabled again. The rule URL is
                            // added to FieldTypeString; FirstOrDefault yields null for an unknown
                            // id, leaving only the label and a space.
                            if (axd.NewValue != String.Empty)
                            {
                                enumVal = Int32.Parse(axd.NewValue);
                                axd.FieldTypeString = String.Format("{0} {1}", Utility.GetEnumDescription(PropertyNameEnum.WebFilterSettingsXmlData_DisabledAdvertisements), adRulesList.Where(a => a.RuleID == enumVal).Select(a => a.URL).FirstOrDefault());
                                axd.NewValue = StringResources.Disabled;
                                axd.OldValue = StringResources.Enabled;
                            }
                            else
                            {
                                enumVal = Int32.Parse(axd.OldValue);
                                axd.FieldTypeString = String.Format("{0} {1}", StringResources.AuditGrid_Enabled_Advertisement, adRulesList.Where(a => a.RuleID == enumVal).Select(a => a.URL).FirstOrDefault());
                                axd.NewValue = StringResources.Enabled;
                                axd.OldValue = StringResources.Disabled;
                            }
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.ApplicationExceptionsXmlData_TrustedOutboundAction:
                        try
                        {
                            axd.NewValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)Int32.Parse(axd.NewValue));
                        }
                        catch { }
                        try
                        {
                            axd.OldValue = Utility.GetEnumDescription((FirewallExceptionActionEnum)Int32.Parse(axd.OldValue));
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.NotificationsXmlData_Severity:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            // Notification severities are stored as ThreatSeverityEnum ids.
                            axd.OldValue = Utility.GetEnumDescription((ThreatSeverityEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((ThreatSeverityEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.QuickScanSchedule_FilesToScan:
                        try
                        {
                            // Quick and deep scans store FilesToScanTypesEnum ids; each side is
                            // handled separately.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((FilesToScanTypesEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((FilesToScanTypesEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.DeepScanSchedule_FilesToScan:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((FilesToScanTypesEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((FilesToScanTypesEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.DeepScanSchedule_ScanThreadPrioritys:
                        try
                        {
                            // Deep and quick scan priorities store ScanThreadPriorityTypesEnum
                            // ids.
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((ScanThreadPriorityTypesEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((ScanThreadPriorityTypesEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.QuickScanSchedule_ScanThreadPriority:
                        try
                        {
                            enumVal = Int32.Parse(axd.OldValue);
                            axd.OldValue = Utility.GetEnumDescription((ScanThreadPriorityTypesEnum)enumVal);
                        }
                        catch { }
                        try
                        {
                            enumVal = Int32.Parse(axd.NewValue);
                            axd.NewValue = Utility.GetEnumDescription((ScanThreadPriorityTypesEnum)enumVal);
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.PatchManagement_PatchScanSchedule_DayOfWeekOrder:
                    case PropertyNameEnum.PatchManagement_PatchInstallationSchedule_DayOfWeekOrder:
                        // These parses are outside any try, so a non-numeric value throws out of
                        // GetAuditHistory instead of being left raw.
                        axd.OldValue = Utility.GetEnumDescription((PatchManagement_Schedule_WeekdayOrderEnum)Int32.Parse(axd.OldValue));
                        axd.NewValue = Utility.GetEnumDescription((PatchManagement_Schedule_WeekdayOrderEnum)Int32.Parse(axd.NewValue));
                        break;

                    case PropertyNameEnum.PatchManagement_PatchScanSchedule_DayOfWeek:
                    case PropertyNameEnum.PatchManagement_PatchInstallationSchedule_DayOfWeek:
                        // The stored number indexes the current culture's day names, where index 0
                        // is Sunday, e.g. "1" shows as Monday in English. A non-numeric value or
                        // an index above 6 throws out of the method.
                        axd.NewValue = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[Int32.Parse(axd.NewValue)];
                        axd.OldValue = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[Int32.Parse(axd.OldValue)];
                        break;

                    //THREAT DEF UPDATES, internationalizing threat depiction of categories
                    case PropertyNameEnum.ThreatActionsXmlData_Added:
                    case PropertyNameEnum.ThreatActionsXmlData_Removed:
                    case PropertyNameEnum.ThreatActionsXmlData_Action:

                        try
                        {
                            // Threat types are loaded once per call, then the categories of every
                            // type, one remote call per type, into a single list used for all
                            // threat-action entries.
                            if (threatTypesDictionary == null)
                            {
                                threatTypesDictionary = GetThreatTypes();
                                foreach (KeyValuePair<Int32, String> kvp in threatTypesDictionary)
                                {
                                    threatCategoryDAOList.AddRange(GetThreatCategories(kvp.Key));
                                }
                            }
                            try
                            {
                                // Target ends with "<id>.<T|F>" after its last '>'; e.g.
                                // "Policy->3.T" gives key 3 of kind T. T looks the id up among
                                // threat types, F among categories.
                                int ind = axd.Target.LastIndexOf('>');
                                String temp = axd.Target.Substring(ind + 1);

                                String[] split = temp.Split('.');
                                Int32 key = Int32.Parse(split[0]);
                                PolicyXmlData policy = GetPolicyByGuid(axd.ObjectGuid);
                                // When the object is a cached policy, Target is rebuilt as its
                                // display name plus " ->"; otherwise the text up to and including
                                // the last '>' is kept.
                                if (policy != null)
                                {
                                    axd.Target = policy.DisplayName + " ->";
                                }
                                else
                                {
                                    axd.Target = axd.Target.Substring(0, ind + 1);
                                }
                                if (split[1] == "T")
                                {
                                    // Key 0 under T stands for the default action, so a resource
                                    // label is used instead of a type lookup.
                                    if (key == 0)
                                    {
                                        axd.Target += StringResources.DefaultAction_Label.ToString();
                                    }
                                    else
                                    {
                                        axd.Target += threatTypesDictionary[key];
                                    }
                                }
                                if (split[1] == "F")
                                {
                                    // FirstOrDefault yields null for an unknown category, and
                                    // concatenating null appends nothing.
                                    axd.Target += threatCategoryDAOList.Where(a => a.CategoryID == key).Select(a => a.CategoryName).FirstOrDefault();
                                }
                            }
                            catch { }

                            try
                            {
                                // Actions are stored as PolicyCategoryTypeActionsEnum ids; empty
                                // values stay empty.
                                if (!String.IsNullOrEmpty(axd.OldValue))
                                {
                                    enumVal = Int32.Parse(axd.OldValue);
                                    axd.OldValue = Utility.GetEnumDescription((PolicyCategoryTypeActionsEnum)enumVal);
                                }
                            }
                            catch { }
                            try
                            {
                                if (!String.IsNullOrEmpty(axd.NewValue))
                                {
                                    enumVal = Int32.Parse(axd.NewValue);
                                    axd.NewValue = Utility.GetEnumDescription((PolicyCategoryTypeActionsEnum)enumVal);
                                }
                            }
                            catch { }
                        }
                        catch { }
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByPatch_Approved:
                        // The old value held the patch id; its title from the patches map goes
                        // into FieldTypeString, and the old value becomes the opposite state, here
                        // Disapproved. A missing id throws KeyNotFoundException out of the method.
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown, patches[Int64.Parse(axd.OldValue)]);
                        axd.OldValue = StringResources.PatchManagement_Disapproved;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByPatch_Disapproved:
                        // Same as Approved with the opposite label.
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown, patches[Int64.Parse(axd.OldValue)]);
                        axd.OldValue = StringResources.PatchManagement_Approved;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByPatch_Hidden:
                        // The hidden and shown cases swap their labels the same way.
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown, patches[Int64.Parse(axd.OldValue)]);
                        axd.OldValue = StringResources.PatchManagement_ManageByPatch_Shown;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByPatch_Shown:
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ApprovedDisapprovedHiddenShown, patches[Int64.Parse(axd.OldValue)]);
                        axd.OldValue = StringResources.PatchManagement_ManageByPatch_Hidden;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByProduct_ManufacturerApproved:
                        // Here the old value is the manufacturer name itself, placed into the
                        // format before being replaced by the opposite state.
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved, axd.OldValue);
                        axd.OldValue = StringResources.PatchManagement_Disapproved;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByProduct_ManufacturerDisapproved:
                        axd.FieldTypeString = string.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved, axd.OldValue);
                        axd.OldValue = StringResources.PatchManagement_Approved;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByProduct_ProductApproved:
                        // The old value is split on '-', e.g. "Maker-Product" gives {0} Maker and
                        // {1} Product; a value without '-' throws IndexOutOfRangeException out of
                        // the method.
                        axd.FieldTypeString = String.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved, axd.OldValue.Split('-')[0], axd.OldValue.Split('-')[1]);
                        axd.OldValue = StringResources.PatchManagement_Disapproved;
                        break;

                    case PropertyNameEnum.PatchManagement_ManageByProduct_ProductDisapproved:
                        axd.FieldTypeString = String.Format(StringResources.Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved, axd.OldValue.Split('-')[0], axd.OldValue.Split('-')[1]);
                        axd.OldValue = StringResources.PatchManagement_Approved;
                        break;

                    case PropertyNameEnum.CseLicense_LicenseKey:
                        // The license key change is kept, while the license fields below are
                        // hidden.
                        break;

                    case PropertyNameEnum.CseLicense_IsBypassKeyActive:
                    case PropertyNameEnum.CseLicense_IsBypassKey:
                    case PropertyNameEnum.CseLicense_LicenseStatus:
                    case PropertyNameEnum.CseLicense_NumberOfLicensedSeats:
                    case PropertyNameEnum.CseLicense_NumberOfSeatsInUse:
                    case PropertyNameEnum.CseLicense_ExpirationDate:
                    case PropertyNameEnum.CseLicense_InstallationDate:
                    case PropertyNameEnum.CseLicense_SiteProductCode:
                    case PropertyNameEnum.CseLicense_SkmsString:
                    case PropertyNameEnum.CseLicense_LicenseBrand:
                    case PropertyNameEnum.VssConfig_ServiceIpAddress:
                    case PropertyNameEnum.PolicyXmlData_PolicyVersion:
                    case PropertyNameEnum.ServersXmlData_ReportingServicePort:
                    case PropertyNameEnum.ServersXmlData_ReportingServiceName:
                    case PropertyNameEnum.CseLicense_IsAutoRenew:
                        // The listed kinds never reach the result.
                        continue;//these audits are hidden from the user in the Audit Grid
                }

                // Any surviving policy entry gets its GUID in Target swapped for the display name.
                if (axd.ObjectType == ObjectTypeEnum.Policy && Policies.ContainsKey(axd.ObjectGuid))
                    axd.Target = axd.Target.Replace(axd.ObjectGuid, Policies[axd.ObjectGuid].DisplayName);

                // Only the exact strings "True" and "False" are mapped; "true" or other casings
                // stay as they are.
                if (axd.OldValue == "True")
                {
                    axd.OldValue = StringResources.Enabled.ToString();
                }
                else if (axd.OldValue == "False")
                {
                    axd.OldValue = StringResources.Disabled.ToString();
                }

                if (axd.NewValue == "True")
                {
                    axd.NewValue = StringResources.Enabled.ToString();
                }
                else if (axd.NewValue == "False")
                {
                    axd.NewValue = StringResources.Disabled.ToString();
                }

                // Entries keep the order the server returned them in.
                filteredAuditHistory.Add(axd);
            }

            return filteredAuditHistory;
        }

        public void SaveAudits(List<AuditXmlData> list)
        {
            try
            {
                // Failures are logged and not rethrown, so callers cannot tell whether the audits
                // were stored.
                _salad.RemoteInterface.SaveAudits(list);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save audits to remote site.");
            }
        }

        public void DeleteAgentEvents(String agentGUID)
        {
            _salad.RemoteInterface.DeleteAgentEvents(agentGUID);
        }

        #endregion

        #region Private Methods

        private SiteConnectionStateEnum EstablishConnectionToVSS(SiteConnectionStateEnum currentState)
        {
            // Only the Connecting state is published here; the returned state is published by the
            // polling loop at the end of its pass.
            SiteConnectionStateEnum connectionState = SiteConnectionStateEnum.Connecting;
            try
            {
                Logger.Instance.Verbose("Connecting to VSS. SiteHost: {0}", SiteHost);

                // From DatabaseDown the interface stays as it is and no Connecting event is
                // raised; the server is only asked for its state again.
                if (currentState != SiteConnectionStateEnum.DatabaseDown)
                {
                    ConnectionState = connectionState;
                    _salad.ActivateInterface();
                }

                // The server reports its own state, e.g. Connected or DatabaseDown, and that
                // becomes the loop's working state.
                connectionState = _salad.RemoteInterface.GetConnectionState();
            }
            catch (System.Security.Authentication.InvalidCredentialException ice)
            {
                Logger.Instance.Verbose("Connection to VSS failed, Invalid Credentials. SiteHost: {0}", SiteHost);
                Logger.Instance.Error(ice, "Login error");
                // Bad credentials get their own state so the UI can tell them apart; this catch
                // must stay ahead of the general one.
                connectionState = SiteConnectionStateEnum.InvalidCredentials;
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("Connection to VSS failed. SiteHost: {0} Ex: {1}", SiteHost, Utility.GetExMessage(ex));

                connectionState = SiteConnectionStateEnum.Disconnected;
            }
            return connectionState;
        }

        private SiteConnectionStateEnum CheckDatabaseConnection(SiteConnectionStateEnum currentState)
        {
            // Starts from the state passed in, so database types other than the internal one leave
            // it unchanged.
            SiteConnectionStateEnum connectionState = currentState;

            try
            {
                if (VssConfig != null && VssConfig.DBConnectionData.DBTypeID == (Int32)DatabaseTypeEnum.InternalMySql)
                {
                    // test internal MySql database
                    DatabaseTypeEnum internalConnectionState = _salad.RemoteInterface.GetCurrentDatabaseType();
                    // For the internal database, a reported type of None means the database is
                    // unreachable, so the state drops to DatabaseDown.
                    if (internalConnectionState == DatabaseTypeEnum.None)
                        connectionState = SiteConnectionStateEnum.DatabaseDown;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("Failed to check DB connection. Ex: {0}", Utility.GetExMessage(ex));

                // Failing to ask at all counts as losing the service, not just its database.
                connectionState = SiteConnectionStateEnum.Disconnected;
            }
            return connectionState;
        }

        private void SitePollingLoop()
        {
            // Replaced at the end of every pass before WaitAny reads it.
            Int32 displayUpdateInteval = _currentConnectionData.DisplayUpdateIntervalSeconds * 1000;
            do
            {
                // Snapshot of the published state for this pass. The local variable collects the
                // outcome of each step and is published once near the end.
                SiteConnectionStateEnum connectionState = ConnectionState;

                //ChangeConnectionData() will intentionally destroy our connection with the DBConnection,
                //We want to avoid this state, if the VSS is down, it should remain so until its no longer down.
                if (_currentConnectionData.Impersonate != _lastAppliedConnectionData.Impersonate ||
                    _currentConnectionData.SitePort != _lastAppliedConnectionData.SitePort)
                {
                    // A changed impersonation flag or port requires tearing down and rebuilding
                    // the remote object.
                    ChangeConnectionData();
                }
                else if (_currentConnectionData.Impersonate)
                {
                    // While impersonating, domain and user name are compared case-insensitively
                    // and the password exactly; e.g. "corp" to "CORP" causes no reconnect, a
                    // changed password does.
                    if (_currentConnectionData.Credentials.Domain.ToUpper() != _lastAppliedConnectionData.Credentials.Domain.ToUpper() ||
                        _currentConnectionData.Credentials.UserName.ToUpper() != _lastAppliedConnectionData.Credentials.UserName.ToUpper() ||
                        _currentConnectionData.Credentials.PasswordClearText != _lastAppliedConnectionData.Credentials.PasswordClearText)
                    {
                        ChangeConnectionData();
                    }
                }

                // Any state other than Connected, DatabaseDown included, goes through the
                // connection step; a Connected site only has its database checked.
                if (connectionState != SiteConnectionStateEnum.Connected)
                {
                    connectionState = EstablishConnectionToVSS(connectionState);

                    // Product code and flags are refreshed whenever the service answered, even
                    // with its database down.
                    if (ConnectedToVSS(connectionState))
                        SetProductCode();
                }
                else
                {
                    connectionState = CheckDatabaseConnection(connectionState);
                }

                try
                {
                    // Set when this pass must reload the database caches; firedChangedObjects is
                    // reused by the later refresh block.
                    Boolean wasDatabaseCached = false;
                    List<ChangedObject> firedChangedObjects = new List<ChangedObject>();
                    if (ConnectedToVSS(connectionState))
                    {
                        // True when the published state is neither Connected nor DatabaseDown,
                        // i.e. the first pass after reaching the service.
                        bool vssJustConnected = ConnectedToVSS(ConnectionState) == false;
                        if(AccessControlList != null)
                        {
                            UserAccessControlList tempACL = _salad.RemoteInterface.GetAccessControlList();
                            // A new CreatedAt means the access list was replaced; Connecting is
                            // published, which raises the event, and both cache groups are
                            // reloaded in this pass.
                            if (tempACL.CreatedAt != AccessControlList.CreatedAt)
                            {
                                Logger.Instance.Verbose("AccessControlList changed, resetting connection to VSS. SiteHost: {0}", SiteHost);
                                ConnectionState = SiteConnectionStateEnum.Connecting;
                                vssJustConnected = true;
                                wasDatabaseCached = true;
                            }
                        }
                        //Cache VSS objects
                        if (vssJustConnected)
                        {
                            try
                            {
                                Logger.Instance.Verbose("Caching VSS objects. SiteHost: {0}", SiteHost);
                                // The change cursor is taken from the server clock before the
                                // objects are read, so later changes are picked up by the change
                                // query below.
                                _lastAuditCheckAt = _salad.RemoteInterface.GetVssUtcDateTime();

                                AccessControlList = _salad.RemoteInterface.GetAccessControlList();

                                // The configuration goes through OnVssConfigChanged so handlers
                                // hear of it; the license and software rows are assigned directly.
                                OnVssConfigChanged(new EventArgs());

                                VssLicense = CseLicense.FromXmlString(_salad.RemoteInterface.GetVssLicense());

                                AgentSoftwareRows = _salad.RemoteInterface.GetAgentSoftwareRows();

                                OnServiceStatusChanged(new EventArgs());
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Error(ex, "Failed to cache VSS objects.");
                                // Any caching failure counts as losing the service, so the later
                                // steps of this pass skip themselves.
                                connectionState = SiteConnectionStateEnum.Disconnected;
                            }
                        }

                        //Check VSS objects for updates 

                        if (ConnectedToVSS(connectionState))
                        {
                            try
                            {
                                // Objects changed since the cursor; the cursor is passed by
                                // reference so the call can move it.
                                firedChangedObjects = _salad.RemoteInterface.GetChangedObjectsAfterDateTime(ref _lastAuditCheckAt);
                                if (!String.IsNullOrEmpty(_locallySavedOrDeletedPolicyGuid))
                                {
                                    // Changes that echo this client's own policy save or delete
                                    // are dropped, because the cache was already refreshed
                                    // locally; the GUID is forgotten after one use.
                                    firedChangedObjects.RemoveAll(changedObject => changedObject.ObjectGuid == _locallySavedOrDeletedPolicyGuid);

                                    _locallySavedOrDeletedPolicyGuid = String.Empty;
                                }

                                foreach (ChangedObject obj in firedChangedObjects)
                                {
                                    // Only service-level kinds are handled here; policy, firewall
                                    // template and removed agent entries in the same list are
                                    // handled in the database refresh block below.
                                    switch ((ObjectTypeEnum)obj.ObjectTypeID)
                                    {
                                        case ObjectTypeEnum.VssConfig:
                                            Logger.Instance.Verbose("Refreshing VSS config. SiteHost: {0}", SiteHost);
                                            OnVssConfigChanged(new EventArgs());
                                            break;

                                        case ObjectTypeEnum.VssLicense:
                                            Logger.Instance.Verbose("Refreshing VSS license. SiteHost: {0}", SiteHost);
                                            OnVssLicenseChanged(new EventArgs());
                                            break;

                                        case ObjectTypeEnum.ServiceStatus:
                                            Logger.Instance.Debug("Refreshing VSS subsystem statuses. SiteHost: {0}", SiteHost);
                                            OnServiceStatusChanged(new EventArgs());
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Error(ex, "Failed to refresh VSS objects.");
                                connectionState = SiteConnectionStateEnum.Disconnected;
                            }
                        }

                        // Database work needs the working state to be fully Connected;
                        // DatabaseDown skips it.
                        Boolean isConnected = connectionState == SiteConnectionStateEnum.Connected;
                        //Cache DB objects
                        if (isConnected && !DisableCaching)
                        {
                            try
                            {
                                DateTime lastDBStateChangedAt = _salad.RemoteInterface.GetLastDBStateChangedAt();

                                // isConnected is true in this branch, so the test reduces to the
                                // published state not being Connected, e.g. the first connected
                                // pass or recovery from DatabaseDown, and the database caches are
                                // reloaded in full.
                                if (!IsConnected && isConnected != false)
                                {
                                    wasDatabaseCached = true;
                                }
                                else if (_lastDBCacheAt < lastDBStateChangedAt)
                                {
                                    Logger.Instance.Verbose("Database changed. Caching DB objects. SiteHost: {0} _lastDBCacheAt: {1} LastDBStateChangedAt: {2}", SiteHost, _lastDBCacheAt, lastDBStateChangedAt);
                                    wasDatabaseCached = true;

                                    //In this case the database is fine, however, this forces unexpected agent states to display
                                    //that is to say, some agents would continually update their status based on the existence (or lack thereof) of the licensekey, 
                                    //Even after if an agent had been working for them already
                                    ConnectionState = SiteConnectionStateEnum.DatabaseDown;
                                }

                                if (wasDatabaseCached)
                                {
                                    Logger.Instance.Verbose("Caching DB objects. SiteHost: {0}", SiteHost);
                                    // The cache time moves to the server's value, so the same
                                    // change does not trigger another reload.
                                    _lastDBCacheAt = lastDBStateChangedAt;
                                    Policies = _salad.RemoteInterface.GetPolicies();
                                    FirewallTemplates = _salad.RemoteInterface.GetFirewallTemplates();
                                    // The agent cursor is taken from the server clock before the
                                    // agent list is read.
                                    _lastAgentsCheckAt = _salad.RemoteInterface.GetVssUtcDateTime();
                                    Agents = _salad.RemoteInterface.GetAgents();
                                    foreach (AgentData agent in Agents.Values)
                                    {
                                        // Every cached agent gets its back-reference to this
                                        // client.
                                        agent.SALC = this;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Error(ex, "Failed to cache DB objects.");
                                // A database failure leaves the service state in DatabaseDown: the
                                // database caches are dropped at the end of the pass and the next
                                // wait is 30 seconds.
                                connectionState = SiteConnectionStateEnum.DatabaseDown;
                            }
                        }


                        isConnected = connectionState == SiteConnectionStateEnum.Connected;
                        // Incremental refresh runs only when both the working and the published
                        // state are Connected, so it is skipped on a pass that has just reloaded
                        // after not being Connected or has published DatabaseDown or Connecting.
                        if (isConnected && IsConnected && !DisableCaching)
                        {
                            try
                            {
                                Logger.Instance.Debug("Refreshing DB objects. SiteHost: {0}", SiteHost);

                                List<String> changedAgentGuids = new List<String>();
                                foreach (ChangedObject obj in firedChangedObjects)
                                {
                                    switch ((ObjectTypeEnum)obj.ObjectTypeID)
                                    {
                                        //THREAT DEF UPDATES.  handling when an Agent has been removed
                                        case ObjectTypeEnum.RemovedAgent:
                                            // A removed agent is dropped from the cache and its
                                            // GUID is reported; unknown GUIDs are ignored.
                                            if (Agents.ContainsKey(obj.ObjectGuid))
                                            {
                                                Agents.Remove(obj.ObjectGuid);
                                                changedAgentGuids.Add(obj.ObjectGuid);
                                            }
                                            break;

                                        case ObjectTypeEnum.Policy:
                                            // Policy changes go through OnPolicyChanged, which
                                            // also raises PolicyChanged once per policy.
                                            OnPolicyChanged(new PolicyChangedEventArgs() { PolicyGuid = obj.ObjectGuid });
                                            break;

                                        case ObjectTypeEnum.FirewallTemplate:
                                            FirewallTemplateDataRow ftdr = _salad.RemoteInterface.GetFirewallTemplate(obj.ObjectGuid);
                                            // A template that still exists is added or replaced;
                                            // one the server no longer returns is removed from the
                                            // cache.
                                            if (ftdr != null)
                                            {
                                                if (FirewallTemplates.ContainsKey(ftdr.TemplateGuid))
                                                    FirewallTemplates[ftdr.TemplateGuid] = ftdr;
                                                else
                                                    FirewallTemplates.Add(ftdr.TemplateGuid, ftdr);
                                            }
                                            else if (FirewallTemplates.ContainsKey(obj.ObjectGuid))
                                            {
                                                FirewallTemplates.Remove(obj.ObjectGuid);
                                            }
                                            break;
                                    }
                                }

                                // The cursor moves back by ten display intervals before each
                                // query, e.g. an interval of 5 s gives a 50 s overlap; agents
                                // fetched twice only overwrite their cache entries.
                                _lastAgentsCheckAt = _lastAgentsCheckAt.AddSeconds((_currentConnectionData.DisplayUpdateIntervalSeconds * (-10)));
                                List<AgentData> changedAgents = _salad.RemoteInterface.GetChangedAgentsAfterDateTime(ref _lastAgentsCheckAt);
                                if (changedAgents.Count > 0)
                                {
                                    changedAgentGuids.AddRange(changedAgents.Select(a => a.AGENTGUID));
                                    foreach (AgentData agent in changedAgents)
                                    {
                                        agent.SALC = this;
                                        // The indexer adds new agents and replaces existing ones.
                                        Agents[agent.AGENTGUID] = agent;
                                    }
                                }

                                // One event carries both removed and changed GUIDs; a GUID can
                                // appear twice in it.
                                if (changedAgentGuids.Count > 0)
                                    OnAgentsChanged(changedAgentGuids);
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Error(ex, "Failed to refresh DB objects.");
                                // Any refresh failure leaves the service state in DatabaseDown
                                // rather than Disconnected.
                                connectionState = SiteConnectionStateEnum.DatabaseDown;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to cache objects.");
                    // Failures outside the inner blocks, e.g. the access list check, count as
                    // losing the service.
                    connectionState = SiteConnectionStateEnum.Disconnected;
                }

                if (!ConnectedToVSS(connectionState))
                {
                    // Without the service, every cached object is dropped, so readers must handle
                    // null.
                    VssConfig = null;
                    VssLicense = null;
                    AccessControlList = null;
                    AgentSoftwareRows = null;
                    ServiceStatus = null;
                    Policies = null;
                    Agents = null;
                    FirewallTemplates = null;
                }
                else if (connectionState != SiteConnectionStateEnum.Connected)
                {
                    // With the service up but the state not Connected, only the database caches
                    // are dropped; configuration, license and access list stay usable.
                    Policies = null;
                    Agents = null;
                    FirewallTemplates = null;
                }

                // The outcome of the pass is published once; the setter raises
                // ConnectionStateChanged only if it differs from the published state.
                ConnectionState = connectionState;
                SitePollCount++;

                // DatabaseDown retries every 30 seconds; otherwise the configured interval is
                // used, e.g. 10 gives 10000 ms. WaitAny then returns 0 on shutdown, 1 on wakeup,
                // or WaitHandle.WaitTimeout, and only 0 or the shutdown flag end the loop.
                displayUpdateInteval = (connectionState == SiteConnectionStateEnum.DatabaseDown ? 30 : _currentConnectionData.DisplayUpdateIntervalSeconds) * 1000;
            }
            while (WaitHandle.WaitAny(_events, displayUpdateInteval, true) != SHUTDOWN_REQUEST_EVENT_ID && !_isShuttingDown);
        }

        private Boolean ConnectedToVSS(SiteConnectionStateEnum connectionState)
        {
            // DatabaseDown counts as connected to the service, because only its database failed.
            return connectionState == SiteConnectionStateEnum.Connected || connectionState == SiteConnectionStateEnum.DatabaseDown;
        }

        public System.Version GetServerVersion()
        {
            return _salad.RemoteInterface.GetServerVersion();
        }

        public List<String> GetUserList()
        {
            return _salad.RemoteInterface.GetUserList();
        }

        public List<String> UpdateUserList()
        {
            return _salad.RemoteInterface.UpdateUserList();
        }

        public void SaveConfig(VssConfig counterSpyConfig)
        {
            // The save is timestamped in UTC, sent as XML, and then VssConfig is re-read through
            // OnVssConfigChanged, so the cache holds the server's copy and handlers are notified.
            counterSpyConfig.LastModifiedAt = DateTime.UtcNow;
            _salad.RemoteInterface.SetVssConfig(counterSpyConfig.ToXmlString());
            OnVssConfigChanged(new EventArgs());
        }

        public void SaveVssLicense(CseLicense vssLicense)
        {
            Logger.Instance.Verbose("Sending the new license object to the server...");
            // Same flow as SaveConfig for the license; a remote failure reaches the caller before
            // any reload.
            _salad.RemoteInterface.SetVssLicense(vssLicense.ToXmlString());
            OnVssLicenseChanged(new EventArgs());
        }

        public void CheckForThreatDefUpdates()
        {
            // The server is asked to check now, and the status is then re-read at once so handlers
            // see the new state.
            _salad.RemoteInterface.CheckForThreatDefUpdates();
            OnServiceStatusChanged(new EventArgs());
        }

        public void CheckForSoftwareUpdates()
        {
            _salad.RemoteInterface.CheckForSoftwareUpdates();
            OnServiceStatusChanged(new EventArgs());
        }

        //does the vis.server for the message
        public Boolean TestProxy(ProxyXmlData proxySettings, String cultureCode, out String passFail, out String results)
        {
            // The server performs the test; the pass/fail text and details come back through the
            // out parameters.
            return _salad.RemoteInterface.TestProxy(proxySettings, cultureCode, out passFail, out results);
        }

        public Boolean SaveFirewallTemplates(List<FirewallTemplateDataRow> templates)
        {
            try
            {
                // After a successful save the whole template dictionary is reloaded from the
                // server. Failure in either call returns false, with FirewallTemplates possibly
                // unchanged.
                _salad.RemoteInterface.SaveFirewallTemplates(templates);
                FirewallTemplates = _salad.RemoteInterface.GetFirewallTemplates();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to save firewall templates.");
                return false;
            }
        }

        public void SaveAgent(AgentData agent)
        {
            // An existing entry receives the changes through CopyChanges, so objects already held
            // elsewhere stay current; an unknown agent is added. Agents must be loaded.
            if (Agents.ContainsKey(agent.AGENTGUID))
                Utility.CopyChanges<AgentData>(agent, Agents[agent.AGENTGUID]);
            else
                Agents.Add(agent.AGENTGUID, agent);

            // The remote side receives the result of Clone, not the cached instance.
            _salad.RemoteInterface.SaveAgent(agent.Clone());
        }

        public void AddAgents(List<String> newAgents, String policyGuid, String domain, LastAgentDeployReasonEnum deployReason, Boolean manualPush, Int32 agentSku, String agentLanguageCode, bool agentIsBeta)
        {
            foreach (String agentName in newAgents)
            {
                try
                {
                    // An existing agent matches by name and domain, or by its IP being the given
                    // name.
                    AgentData agent = Agents.Values.Where(a => (a.AGENTNAME == agentName && a.AGENTDOMAIN == domain) || a.AGENTIP == agentName).FirstOrDefault();
                    if (agent != null)
                    {
                        if (agent.IsReadyForInstallation)
                        {
                            agent.AGENTSTATUSENUM = AgentStatusEnum.ReadyForInstallation;
                        }
                        else
                        {
                            // Existing agents not ready for installation are skipped entirely: no
                            // save, no deploy record, no push.
                            continue;
                        }
                    }
                    else
                    {
                        // A new agent gets a fresh GUID and key, the site's agent port from
                        // VssConfig, and version "0.0.0"; a null VssConfig throws here and is
                        // logged for this name.
                        agent = new AgentData()
                        {
                            AGENTGUID = ZENVIVIO.Business.Common.Cryptography.Hashing.NewGuid,
                            AGENTMAGICNUMBER = ZENVIVIO.Business.Common.Cryptography.Hashing.Base64KeyGenerator(),
                            AGENTNAME = agentName,
                            AGENTPORT = VssConfig.AgentPort,
                            AGENTSKU = agentSku,
                            AGENTSTATUSENUM = AgentStatusEnum.ReadyForInstallation,
                            AGENTVERSION = "0.0.0",
                            LANGUAGECODE = agentLanguageCode,
                            POLICYGUID = policyGuid,
                            AGENTDOMAIN = domain
                        };
                    }
                    SaveAgent(agent);


                    // May be null; only the new-record branch reads its Name, and a missing policy
                    // then throws and is logged for this agent only.
                    PolicyXmlData policyData = Policies.Values.Where(p => p.GUID == policyGuid).FirstOrDefault();
                    AgentDeployStatusDAO daoData = GetAgentDeployStatusDataByAgentGuid(agent.AGENTGUID);
                    if (daoData != null)
                    {
                        // An existing deploy record is reused with the reason forced to manual
                        // installation and both statuses Queued; deployReason, manualPush, SKU,
                        // language and beta flag are not applied to it.
                        daoData.LASTDEPLOYREASONID = (Int32)LastAgentDeployReasonEnum.ManualAgentInstallation;
                        daoData.LASTDEPLOYSTATUSID = (Int32)LastAgentDeployStatusEnum.Queued;
                        daoData.WIN32LASTDEPLOYSTATUSID = (Int32)LastAgentDeployStatusEnum.Queued;
                        daoData.DEPLOYAT = DateTime.Now.ToUniversalTime();
                        daoData.UPDATEDAT = DateTime.UtcNow;
                    }
                    else
                    {
                        daoData = new AgentDeployStatusDAO()
                        {
                            AGENTDOMAIN = agent.AGENTDOMAIN,
                            AGENTGUID = agent.AGENTGUID,
                            AGENTNAMEORIP = agent.AGENTNAME,
                            DEPLOYAT = DateTime.Now.ToUniversalTime(),
                            LASTDEPLOYREASONID = (Int32)deployReason,
                            LASTDEPLOYSTATUSID = (Int32)LastAgentDeployStatusEnum.Queued,
                            MANUALPUSH = manualPush,
                            POLICYGUID = policyGuid,
                            POLICYNAME = policyData.Name,
                            AGENTSKU = agentSku,
                            AGENTLANGUAGE = agentLanguageCode,
                            ISBETA = agentIsBeta
                        };
                    }
                    _salad.RemoteInterface.UpdateAgentDeployStatus(daoData);
                    // The deployment pusher is triggered once per agent, not once per call.
                    DeploymentPusher_DeployNow();
                }
                catch (Exception ex)
                {
                    // Each name is handled on its own, so one failure does not stop the remaining
                    // names.
                    Logger.Instance.Error(ex, "Failed to add agent to configuration database. Agent: {0}  Policy: {1}", agentName, policyGuid);
                }
            }
        }

        public Int32 GetNumberOfActiveAgents(out Int32 activeagentsku, out String activeagentlanguage, out bool activeagentisbeta)
        {
            String comparator = "0.0.0.0";
            Int32 count = AgentSoftwareRows.Where(r => r.IsActive && r.AgentVersion != comparator).Count();
            // Details come back only when exactly one such row exists; e.g. a count of 2 returns
            // SKU 0, an empty language and false.
            if (count == 1)
            {
                AgentSoftwareRow asr = AgentSoftwareRows.Where(r => r.IsActive && r.AgentVersion != comparator).FirstOrDefault();
                activeagentsku = asr.AgentSKU;
                activeagentlanguage = asr.AgentLanguageCode;
                activeagentisbeta = asr.IsBeta;
            }
            else
            {
                activeagentsku = 0;
                activeagentlanguage = "";
                activeagentisbeta = false;
            }
            return count;
        }

        public List<AgentProductCodeEnum> GetActiveAgentSKUs()
        {
            // Active, non-beta rows with a real version and a SKU below 485, as distinct enum
            // values sorted from highest to lowest.
            return AgentSoftwareRows.Where(a => a.IsActive && !a.IsBeta && a.AgentVersion != "0.0.0.0" && a.AgentSKU < 485).Select(a => (AgentProductCodeEnum)a.AgentSKU).Distinct().OrderByDescending(a => a).ToList();
        }

        public List<String> GetActiveAgentLanguages()
        {
            // Beta rows are included here, unlike GetActiveAgentSKUs.
            return AgentSoftwareRows.Where(a => a.IsActive).Select(a => a.AgentLanguageCode).Distinct().OrderBy(a => a).ToList();
        }

        public List<String> GetAlerts(ScopeEnum scope, String guid, AlertTypeEnum[] qualifiedAlertTypes)
        {
            return _salad.RemoteInterface.GetAlerts(scope, guid, qualifiedAlertTypes, LanguageCode);
        }

        public List<AlertDAO> GetAlertDAOs(ScopeEnum scope, String guid, params AlertTypeEnum[] qualifiedAlertTypes)
        {
            return _salad.RemoteInterface.GetAlertDAOs(scope, guid, qualifiedAlertTypes, LanguageCode);
        }

        public List<String> GetAgentLanguagesForAgent(Int32 agentsku, bool betastatus)
        {
            // Languages available for one SKU and beta state, distinct and sorted.
            return AgentSoftwareRows.Where(a => a.IsActive && a.AgentSKU == agentsku && a.IsBeta == betastatus).Select(a => a.AgentLanguageCode).Distinct().OrderBy(a => a).ToList();
        }
        /// <summary>
        /// Because this is intended to be used within the context of a deferred work item, it limits its results to production releases only.
        /// </summary>
        /// <param name="agentsku"></param>
        public List<String> GetAgentSupportedOSListForAgent(Int32 agentsku)
        {
            return AgentSoftwareRows.Where(a => a.IsActive && a.AgentSKU == agentsku && !a.IsBeta).Select(a => a.IntendedForOS).Distinct().OrderBy(a => a).ToList();
        }

        public void QueueSiteLevelAgentCommand(DeferredWorkItemTypeEnum type, String data, Boolean pingAgents)
        {
            // The queue methods forward the work item type, data and ping flag at site, policy or
            // agent scope without touching local caches.
            _salad.RemoteInterface.QueueSiteLevelAgentCommand(type, data, pingAgents);
        }

        public void QueuePolicyLevelAgentCommand(DeferredWorkItemTypeEnum type, String data, Boolean pingAgents, String policyGuid)
        {
            _salad.RemoteInterface.QueuePolicyLevelAgentCommand(type, data, pingAgents, policyGuid);
        }

        public void QueueAgentCommand(DeferredWorkItemTypeEnum type, String data, Boolean pingAgents, List<String> agentGuids)
        {
            _salad.RemoteInterface.QueueAgentCommand(type, data, pingAgents, agentGuids);
        }

        public void QueueAgentCommand(DeferredWorkItemTypeEnum type, bool pingAgents, List<AgentDWDataPair> agentDWDataPairs)
        {
            _salad.RemoteInterface.QueueAgentCommand(type, pingAgents, agentDWDataPairs);
        }

        public void DeferredWorkPurge(String AgentGuid, String PolicyGuid)
        {
            List<String> roamingAgentGuids = new List<String>();

            // Both arguments empty means purge everything. The comparisons use String.Empty, so
            // null counts as a real value; e.g. a null PolicyGuid selects agents whose POLICYGUID
            // is null.
            if (AgentGuid == String.Empty && PolicyGuid == String.Empty) //Purge is asking for all work to be purged which should only happen during Upgrades.
            {
                roamingAgentGuids = Agents.Where(a => a.Value.ISROAMING).Select(a => a.Value.AGENTGUID).ToList();
            }
            else if (PolicyGuid != String.Empty)
            {
                roamingAgentGuids = Agents.Where(a => a.Value.POLICYGUID == PolicyGuid && a.Value.ISROAMING).Select(a => a.Value.AGENTGUID).ToList();
            }
            else
            {
                roamingAgentGuids = Agents.Where(a => a.Value.AGENTGUID == AgentGuid && a.Value.ISROAMING).Select(a => a.Value.AGENTGUID).ToList();
            }

            // Roaming agents are collected before the site purge and then receive a purge of their
            // own, only when at least one matched.
            _salad.RemoteInterface.DeferredWorkPurge(AgentGuid, PolicyGuid);

            if (roamingAgentGuids.Count > 0)
            {
                _salad.RemoteInterface.PurgeDeferredWorkOnRemoteAgents(roamingAgentGuids);
            }
        }

        public String GetApEventXml(Int32 apEventId)
        {
            return _salad.RemoteInterface.GetApEventXml(apEventId);
        }

        public void FillAgentQuarantineThreats(String AgentGuid, ref AgentQuarantinedThreats agentQuarantinedThreats)
        {
            // The Fill methods pass the current LanguageCode, and the remote call fills the object
            // passed by reference.
            _salad.RemoteInterface.FillAgentQuarantineThreats(AgentGuid, ref agentQuarantinedThreats, LanguageCode);
        }

        public void FillQuarantinedThreatDetails(Int64 threatID, ref QuarantinedThreatMasterDetail qtmd)
        {
            _salad.RemoteInterface.FillQuarantinedThreatDetails(threatID, ref qtmd, LanguageCode);
        }

        public void FillScanHistory(Int64 threatID, ref FoundThreatsMasterDetail ftmd)
        {
            _salad.RemoteInterface.FillScanHistory(threatID, ref ftmd, LanguageCode);
        }

        public void FillAgentAPHistory(String AgentGuid, ref AgentApHistory agentApHistory)
        {
            _salad.RemoteInterface.FillAgentAPHistory(AgentGuid, ref agentApHistory, LanguageCode);
        }

        public void FillAgentScanHistory(String AgentGuid, ref AgentScanHistory agentScanHistory)
        {
            _salad.RemoteInterface.FillAgentScanHistory(AgentGuid, ref agentScanHistory, LanguageCode);
        }

        public void FillEmailAVHistory(String AgentGuid, ref AgentEmailAvHistory agentEmailAvHistory)
        {
            _salad.RemoteInterface.FillEmailAVHistory(AgentGuid, ref agentEmailAvHistory, LanguageCode);
        }

        public List<ScheduledReport> GetScheduledReports()
        {
            // Plain forwards; no local caching of scheduled reports.
            return _salad.RemoteInterface.GetScheduledReports();
        }
        public List<ScheduledReport> GetScheduledReportsByType(Boolean AllReports, ScheduledReportTypeEnum ReportType)
        {
            return _salad.RemoteInterface.GetScheduledReportsByType(AllReports, ReportType);
        }

        public Dictionary<Int32, String> GetPatchSeverityLookupCriteria()
        {
            // The lookup criteria come back keyed by id with text in the current language.
            return _salad.RemoteInterface.GetPatchSeverityLookupCriteria(LanguageCode);
        }

        public Dictionary<Int32, String> GetThreatSeverityLookupCriteria()
        {
            return _salad.RemoteInterface.GetThreatSeverityLookupCriteria(LanguageCode);
        }

        public Dictionary<Int32, String> GetCategoryLookupCriteria()
        {
            return _salad.RemoteInterface.GetCategoryLookupCriteria(LanguageCode);
        }

        public List<PatchManufacturerDAO> GetAllPatchManufacturers()
        {
            return _salad.RemoteInterface.GetAllPatchManufacturers();
        }

        public List<PatchProductDAO> GetAllPatchProducts()
        {
            return _salad.RemoteInterface.GetAllPatchProducts();
        }

        public List<PatchDAO> GetAllPatches()
        {
            return _salad.RemoteInterface.GetAllPatches();
        }

        public List<SiteCriteriaData> GetAllSiteCriteriaFromDB()
        {
            return _salad.RemoteInterface.GetAllSiteCriteriaFromDB(LanguageCode);
        }

        public bool GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, ref String errorMessage)
        {
            try
            {
                // The report methods share one pattern: on success the remote call fills
                // reportData and true is returned. On failure reportData is null, errorMessage is
                // chosen from the exception message and false is returned.
                _salad.RemoteInterface.GetAgentListByPolicyReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;

                // The message prefix decides the text: "Timeout expired" gives the timeout text,
                // "A transport-level" the connection text, anything else the generic failure text
                // after an error log.
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Agent List by Policy Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Agent List by Policy Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Agent List by Policy report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }

            return false;
        }

        public bool GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern as the agent list report.
                _salad.RemoteInterface.GetExecutiveSummaryReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;

                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Executive Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Executive Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get reporting data for executive summary.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }

            return false;
        }

        public bool GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, firewall intrusion data.
                _salad.RemoteInterface.GetFirewallDailyIntrusionsBlockedData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Daily Intrusion Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Daily Intrusion Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Firewall Daily Intrusion Blocked report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria, out List<FirewallNetworkDailyActivityReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, firewall activity data.
                _salad.RemoteInterface.GetFirewallNetworkActivityDailyActivityReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Network Activity Daily Activity Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Network Activity Daily Activity Report, uable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Firewall Network Activity Daily Activity report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetFirewallWebFilteringReportData(ReportCriteria Criteria, out List<FirewallWebFilteringReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, web filtering data.
                _salad.RemoteInterface.GetFirewallWebFilteringReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Web Filtering Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Firewall Web Filtering Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Firewall Web Filtering Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetInfectedMachineDetailReportData(ReportCriteria Criteria, out List<InfectedMachineDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, infected machine detail data.
                _salad.RemoteInterface.GetInfectedMachineDetailReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Infected Machine Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Infected Machine Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Infected Machine Detail report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetInfectedMachineSummaryReportData(ReportCriteria Criteria, out List<InfectedMachineSummaryReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, infected machine summary data.
                _salad.RemoteInterface.GetInfectedMachineSummaryReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Infected Machine Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Infected Machine Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Infected Machine Detail report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetAppliedPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, applied patch summary data.
                _salad.RemoteInterface.GetAppliedPatchesSummaryReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Applied Patches Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Applied Patches Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Applied Patches Summary Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetMissingPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, ref String errorMessage)
        {
            try
            {
                // The missing patch summary uses the same row type as the applied one.
                _salad.RemoteInterface.GetMissingPatchesSummaryReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Missing Patches Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Missing Patches Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Missing Patches Summary Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetAppliedPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, applied patch detail data.
                _salad.RemoteInterface.GetAppliedPatchesDetailReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Applied Patches Detail Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Applied Patches Detail Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Applied Patches Detail Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetMissingPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // The missing patch detail shares its row type with the applied detail.
                _salad.RemoteInterface.GetMissingPatchesDetailReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Missing Patches Detail Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Missing Patches Detail Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Missing Patches Detail Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetManagedProductsReportData(ReportCriteria Criteria, out List<ManagedProductsReportData> reportData, ref String errorMessage)
        {
            try
            {
                // The remote method name differs from this wrapper's, but the pattern is the same.
                _salad.RemoteInterface.GetManagedProductsData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Managed Products Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Managed Products Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Managed Products Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same mapping, except that false is returned from inside the catch.
                _salad.RemoteInterface.GetPatchManagementAlertsReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Patch Management Alerts Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Patch Management Alerts Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Patch Management Alerts Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
                return false;
            }
            return true;
        }

        public bool GetPatchManagementSummaryReportData(ReportCriteria criteria, out PatchManagementSummaryData reportData, ref String errorMessage)
        {
            try
            {
                _salad.RemoteInterface.GetPatchManagementSummaryReportData(criteria, out reportData, LanguageCode);
                // Numeric patch levels and severities are turned into description columns after
                // the fill; a null reportData throws, which the catch reports with the generic
                // text.
                foreach (PatchManagementSummaryData.UnpatchedVsPatchedRow row in reportData.UnpatchedVsPatched.Rows) {
                    row.PatchLevelDesc = Utility.GetEnumDescription<PatchLevelEnum>((PatchLevelEnum)row.PatchLevel);
                }
                foreach (PatchManagementSummaryData.MissingPatchesBySeverityRow row in reportData.MissingPatchesBySeverity.Rows)
                {
                    row.SeverityDesc = Utility.GetEnumDescription<PatchSeverityEnum>((PatchSeverityEnum)row.PatchSeverity);
                }
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;

                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Patch Management Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("PPatch Management Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Patch Management Summary Report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }

            return false;
        }

        public bool GetThreatCountByMachineReportData(ReportCriteria Criteria, out List<Top25InfectedMachinesReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Uses the Top 25 row type.
                _salad.RemoteInterface.GetThreatCountByMachineReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Count by Machine Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Count by Machine Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Threat Count By Machine report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetThreatFoundDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, threat found detail data.
                _salad.RemoteInterface.GetThreatFoundDetailReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Found Detail Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Found Detail Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Threat Found Detail report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetThreatSeverityDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Severity detail uses the threat found detail row type.
                _salad.RemoteInterface.GetThreatSeverityDetailReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;

                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Severity Detail Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Severity Detail Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Threat Severity Detail report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }

            return false;
        }

        public bool GetThreatSeveritySummaryReportData(ReportCriteria criteria, out List<ThreatSeveritySummaryReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, severity summary data.
                _salad.RemoteInterface.GetThreatSeveritySummaryReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Severity Summary Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Threat Severity Summary Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Threat Severity Summary report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetTop25InfectedMachinesReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same pattern, Top 25 data.
                _salad.RemoteInterface.GetTop25InfectedMachinesReportData(criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Top 25 Infected Machines Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Top 25 Infected Machines Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Top 25 Infected Machines report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }


        /// <summary>
        /// This is used to retrieve a scheduled report by jobName only, and can only be used
        /// for report item page to check if a report exist for the specific job name.
        /// 
        /// Use GetScheduledReports to get all reports instead.
        /// </summary>
        /// <param name="jobName"></param>
        /// <returns></returns>
        public ScheduledReport GetScheduledReportByJobName(string jobName)
        {
            // Forward only; see the summary above for intended use.
            return _salad.RemoteInterface.GetScheduledReportByJobName(jobName);
        }

        public void SaveScheduledReport(ScheduledReport scheduledReport)
        {
            // Forwards directly; name clashes can be checked first with ScheduledReportNameInUse.
            _salad.RemoteInterface.SaveScheduledReport(scheduledReport);
        }

        public bool ScheduledReportNameInUse(String scheduledReportGuid, String jobName)
        {
            return _salad.RemoteInterface.ScheduledReportNameInUse(scheduledReportGuid, jobName);
        }

        public List<ThreatDetailDAO> GetRandomThreats(Int32 uniqueThreatsPerSeverity)
        {
            // The count is passed through as the number of unique threats per severity.
            return _salad.RemoteInterface.GetRandomThreats(uniqueThreatsPerSeverity);
        }

        public void DBGeneratorCleanTables()
        {
            // Forward to a server-side table operation; nothing local changes.
            _salad.RemoteInterface.DBGeneratorCleanTables();
        }

        public void TruncateTables()
        {
            _salad.RemoteInterface.TruncateTables();
        }

        public void AddScanEvent(ScanEventEID scanEventEID)
        {
            // The Add*Event methods forward one event object each; device control events are sent
            // as a list.
            _salad.RemoteInterface.AddScanEvent(scanEventEID);
        }

        public void AddEmailAVEvent(EmailAVEventEID emailAVEventEID)
        {
            _salad.RemoteInterface.AddEmailAVEvent(emailAVEventEID);
        }

        public void AddAPEvent(APEventEID aPEventEID)
        {
            _salad.RemoteInterface.AddAPEvent(aPEventEID);
        }

        public void AddQuarantinedThreats(QuarantinedThreatEventEID quarantinedThreatEventEID)
        {
            _salad.RemoteInterface.AddQuarantinedThreats(quarantinedThreatEventEID);
        }

        public void AddFirewallEvent(FirewallEventEID firewallEventEID)
        {
            _salad.RemoteInterface.AddFirewallEvent(firewallEventEID);
        }

        public void AddDeviceControlEvents(List<DeviceControlEventEID> deviceControlEvents)
        {
            _salad.RemoteInterface.AddDeviceControlEvents(deviceControlEvents);
        }

        public void AddURLContentFilteringEvent(URLContentFilteringEventEID ucfe)
        {
            _salad.RemoteInterface.AddURLContentFilteringEvent(ucfe);
        }

        public Boolean SendTestEmail(EmailServerSettingsXmlData ess)
        {
            // The subject and body come from local resources, so the test message uses this
            // client's language.
            return _salad.RemoteInterface.SendTestEmail(ess, StringResources.VssSubSystemController_TestEmailSubject, StringResources.VssSubSystemController_TestEmailBody);
        }

        public List<AdvertisementBlockingData> GetWebFilterAdvertisementRules()
        {
            // The same list GetAuditHistory fetches for advertisement entries.
            return _salad.RemoteInterface.GetWebFilterAdvertisementRules();
        }

        public List<ApplicationExceptionXmlData> GetDefaultApplicationExceptions()
        {
            return _salad.RemoteInterface.GetDefaultApplicationExceptions();
        }

        public List<NetworkExceptionXmlData> GetNetworkExceptions()
        {
            return _salad.RemoteInterface.GetNetworkExceptions();
        }

        public List<SnortRule> GetSnortRules()
        {
            // Also used by GetAuditHistory, once per call, to name snort rule entries.
            return _salad.RemoteInterface.GetSnortRules();
        }

        public void GetRedYellowGreenResults(RYGQueryType query, ref DashboardData dashData)
        {
            // Dashboard methods do nothing unless the state is Connected, and they log failures
            // instead of throwing.
            if (IsConnected)
            {
                try
                {
                    _salad.RemoteInterface.GetRedYellowGreenResults(query, ref dashData, LanguageCode);
                    PolicyXmlData tempPolicy = null;
                    // TryGetValue fills tempPolicy before the || tests read it. Rows whose policy
                    // is not cached, or is an Android or iOS policy, are collected into a list
                    // first and then removed, so the table is not changed while being enumerated.
                    List<DashboardData.RedYellowGreenRow> naaRows = dashData.RedYellowGreen.Where(a => !Policies.TryGetValue(a.PolicyGUID, out tempPolicy) || 
                        tempPolicy.PolicyType == (Int32)PolicyTypeEnum.Android || tempPolicy.PolicyType == (Int32)PolicyTypeEnum.iOS).ToList();
                    foreach (DashboardData.RedYellowGreenRow row in naaRows)
                    {
                        dashData.RedYellowGreen.RemoveRedYellowGreenRow(row);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to get data for widget. Query: {0}", query);
                }
            }
        }

        public void GetPercentAgentsFindingSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity)
        {
            if (IsConnected)
            {
                try
                {
                    Int32 reportedCount = _salad.RemoteInterface.GetAgentsFindingSeverityLevelCount(severity);

                    Int32 agentCount = _salad.RemoteInterface.GetAllActiveAgentsCount();

                    // The agents that did not report are the difference; e.g. 10 active agents and
                    // 3 reporting give rows of 3 and 7.
                    Int32 notReportedCount = agentCount - reportedCount;

                    String status;

                    // For NoneFound the labels swap: the reported count means agents with no
                    // threats, and the rest are shown as having found threats.
                    if (severity == ThreatSeverityEnum.NoneFound)
                    {
                        status = StringResources.RES_ThreatFound;
                        String status2 = StringResources.RES_NoThreatsFound;

                        dashData.AgentsReportingThreats.Rows.Add(status2, reportedCount);
                        dashData.AgentsReportingThreats.Rows.Add(status, notReportedCount);
                    }
                    else
                    {
                        status = StringResources.RES_Reported;
                        String status2 = StringResources.RES_NotReported;

                        dashData.AgentsReportingThreats.Rows.Add(status2, notReportedCount);
                        dashData.AgentsReportingThreats.Rows.Add(status, reportedCount);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to get percent agents finding severity. ThreatSeverityEnum: {0}", severity);
                }

            }
        }

        public void SaveAgent_Patch(Agent_PatchDAO agent_patch)
        {
            _salad.RemoteInterface.SaveAgent_Patch(agent_patch);
        }

        public void SaveAgent_Patches(List<Agent_PatchDAO> agent_patches)
        {
            _salad.RemoteInterface.SaveAgent_Patches(agent_patches);
        }

        public void GetAgentCountByStatus(ref DashboardData dashData)
        {
            if (IsConnected)
            {
                try
                {
                    // Counts cached agents per status, leaving out agents on older sites; rows are
                    // appended to the table, not replacing it.
                    var result = Agents.Values
                        .Where(agent => agent.AGENTSTATUSENUM != AgentStatusEnum.ProtectedbyOlderVisProtectSite)
                        .GroupBy(agent => agent.AGENTSTATUSENUM)
                        .Select(b => new { StatusCount = b.Count(), AgentStatus = b.Key }
                        );

                    foreach (var res in result)
                    {
                        dashData.AgentsReportingThreats.Rows.Add(res.AgentStatus.Description(), res.StatusCount);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error getting GetAgentCountByStatus");
                }
            }
        }

        public void GetAgentCountByAgentVersion(ref DashboardData dashData)
        {
            if (IsConnected)
            {
                try
                {
                    // Only active agents are counted per agent version, from the local cache.
                    var countByAgentVersion = Agents.Values
                        .Where(a => a.ISACTIVE)
                        .GroupBy(a => a.AGENTVERSION)
                        .Select(a => new { AgentVersion = a.Key, VersionCount = a.Count() });

                    foreach (var v in countByAgentVersion)
                    {
                        dashData.AgentsReportingThreats.Rows.Add(v.AgentVersion, v.VersionCount);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error getting GetAgentCountByAgentVersion");
                }
            }
        }

        public void GetAgentCountByThreatDefVersion(ref DashboardData dashData)
        {
            if (IsConnected)
            {
                try
                {
                    // Only protected agents are counted per threat definition version.
                    var countByThreatDefVersion = Agents.Values
                        .Where(b => b.IsProtected)
                        .GroupBy(a => a.THREATDEFVERSION)
                        .Select(a => new { DefVersion = a.Key, VersionCount = a.Count() });

                    foreach (var v in countByThreatDefVersion)
                    {
                        dashData.AgentsReportingThreats.Rows.Add(v.DefVersion, v.VersionCount);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error getting GetAgentCountByThreatDefVersion");
                }
            }
        }

        public void GetAgentCountByPolicyForSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity)
        {
            if (IsConnected)
            {
                try
                {
                    // The server fills the table for the given severity in the current language.
                    _salad.RemoteInterface.GetAgentCountByPolicyForSeverityLevel(ref dashData, severity, LanguageCode);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error getting GetAgentCountByPolicyForSeverityLevel");
                }
            }
        }

        /// <summary>
        /// This will help generate statistics for the "Protection Status" Pie Chart. Now includes
        /// agents with NoThreatsFound as part of their lastDetectionSeverity.
        /// Might make more sense to move it to VisDB
        /// </summary>
        /// <param name="dashData"></param>
        public void GetAgentCountByThreatDetectionSeverity(ref DashboardData dashData)
        {
            if (IsConnected)
            {
                try
                {
                    // Unlike the other count methods, this clears the table first, so repeated
                    // calls do not stack rows.
                    dashData.AgentsReportingThreats.Clear();

                    Dictionary<Int32, Int32> lastSeverityCountPairs = _salad.RemoteInterface.GetAgentCountByThreatDetectionSeverity();

                    foreach (KeyValuePair<Int32, Int32> countPair in lastSeverityCountPairs)
                    {
                        dashData.AgentsReportingThreats.AddAgentsReportingThreatsRow(((ThreatSeverityEnum)countPair.Key).Description(), countPair.Value);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error getting GetAgentCountByThreatDetectionSeverity");
                }
            }

        }

        public Int32 GetActiveAgentsCount()
        {
            if (IsConnected)
            {
                try
                {
                    return _salad.RemoteInterface.GetActiveAgentsCount();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to get active agents count");
                }
            }
            // Returns 0 both when disconnected and on failure, so 0 does not prove there are no
            // agents.
            return 0;
        }

        public List<AgentData> GetAgentsByPolicyType(PolicyTypeEnum policyType)
        {
            List<AgentData> policysAgents = new List<AgentData>();

            try
            {
                // Matches cached agents against the GUIDs of policies of the requested type; null
                // caches throw inside the try, giving an empty list.
                IEnumerable<PolicyXmlData> specificPolicies = Policies.Values.Where(p => p.PolicyType == (Int32)policyType);
                List<String> policyGUIDs = specificPolicies.Select(p => p.GUID).ToList();

                policysAgents.AddRange(Agents.Values.Where(a => policyGUIDs.Contains(a.POLICYGUID)).ToList());
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not get a list of agents for policy type {0}", policyType);
            }

            return policysAgents;
        }


        //Right now the use doesn't have data on hand.
        public AgentData GetAgentByGuid(string AgentGuid)
        {
            // Fetched from the server, not from the Agents cache.
            return _salad.RemoteInterface.GetAgentByGuid(AgentGuid);
        }

        /// <summary>
        /// Schedules the agents upgrade to take place at the specified time.
        /// </summary>
        /// <param name="agentGuids">A list of agent guids to be upgrade.</param>
        /// <param name="time">The time with respect to UTC.</param>
        public void ScheduleAgentUpgrades(List<String> agentGuids, DateTime time)
        {
            _salad.RemoteInterface.ScheduleAgentUpgrades(agentGuids, time);
        }

        public void ScheduleAgentsUpgradeToSKU(List<String> agentGuids, Int32 upgradeSKU, DateTime time)
        {
            _salad.RemoteInterface.ScheduleAgentsUpgradeToSKU(agentGuids, upgradeSKU, time);
        }

        /// <summary>
        /// Applies the scheduled upgrades now: schedules the upgrade of every agent of the site at
        /// the current time.
        /// </summary>
        public void ApplyAgentUpgrades()
        {
            // Every cached agent is scheduled at the current UTC time; Agents must be loaded.
            ScheduleAgentUpgrades(Agents.Keys.ToList(), DateTime.UtcNow);
        }

        public LastAgentDeployStatusEnum VerifyRemoteCredentials(string computerName, string userName, string domainName, string userPassword)
        {
            // Starts as LoginFailed, so any exception is reported as a failed login.
            LastAgentDeployStatusEnum result = LastAgentDeployStatusEnum.LoginFailed;

            try
            {
                result = _salad.RemoteInterface.VerifyRemoteCredentials(computerName, userName, domainName, userPassword);
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Could not verify user credentionals");
            }

            return result;
        }

        public List<String> GetManifestLanguages()
        {
            return _salad.RemoteInterface.GetManifestLanguages();
        }

        public Boolean DeleteScheduledReport(String reportGUID)
        {
            try
            {
                // Any exception is reported as false, the same as a refused delete.
                return _salad.RemoteInterface.DeleteScheduledReport(reportGUID);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public byte[] CreateMacInstaller(PolicyXmlData policyXmlData)
        {
            // The installer methods return the package bytes built by the server for the given
            // policy or deploy record.
            return _salad.RemoteInterface.CreateMacInstaller(policyXmlData);
        }

        // AgentDeployStatusDAO is the deploy object, and PolicyXMLData is the policy that the deploy object references
        // This is used to create MSI Installers.
        public byte[] CreateMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return _salad.RemoteInterface.CreateMsiInstaller(agentDeployStatusData, policyXmlData);
        }

        // AgentDeployStatusDAO is the deploy object, and PolicyXMLData is the policy that the deploy object references
        // This is used to create Standalone MSI Installers.
        public byte[] CreateStandAloneMsiInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return _salad.RemoteInterface.CreateStandAloneMsiInstaller(agentDeployStatusData, policyXmlData);
        }

        // This is used to create Hyper-V environment MSI Installers.
        public byte[] CreateStandAloneHyperVMsiInstaller()
        {
            return _salad.RemoteInterface.CreateStandAloneHyperVMsiInstaller();
        }

        // AgentDeployStatusDAO is the deploy object, and PolicyXMLData is the policy that the deploy object references
        // This is used to create EXE Installers.
        public byte[] CreateExeInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData)
        {
            return _salad.RemoteInterface.CreateExeInstaller(agentDeployStatusData, policyXmlData);
        }

        // AgentDeployStatusDAO is the deploy object, and PolicyXMLData is the policy that the deploy object references
        // This is used to create Roaming MSI/EXE Installers.
        public byte[] CreateRoamingInstaller(AgentDeployStatusDAO agentDeployStatusData, PolicyXmlData policyXmlData, String fileName)
        {
            return _salad.RemoteInterface.CreateRoamingInstaller(agentDeployStatusData, policyXmlData, fileName);
        }

        public void DeploymentPusher_DeployNow()
        {
            // AddAgents calls this after saving each agent's deploy record.
            _salad.RemoteInterface.DeploymentPusher_DeployNow();
        }

        public void AutoDeployQueuer_QueueNow()
        {
            _salad.RemoteInterface.AutoDeployQueuer_QueueNow();
        }

        public void AutoDeployQueuer_StopNow()
        {
            _salad.RemoteInterface.AutoDeployQueuer_StopNow();
        }

        public List<AgentDeployStatusDAO> GetAgentDeployStatusNotPending(String SelectedPolicyGuid)
        {
            return _salad.RemoteInterface.GetAgentDeployStatusNotPending(SelectedPolicyGuid);
        }

        public List<AgentDeployStatusDAO> GetAgentDeployStatusPending(String SelectedPolicyGuid)
        {
            return _salad.RemoteInterface.GetAgentDeployStatusPending(SelectedPolicyGuid);
        }

        public AgentDeployStatusDAO GetAgentDeployStatusDataByAgentGuid(String AgentGuid)
        {
            // AddAgents uses a null result to decide whether to create a new deploy record.
            return _salad.RemoteInterface.GetAgentDeployStatusDataByAgentGuid(AgentGuid);
        }

        //=========================
        // Actions
        //=========================
        public void DeleteAgentDeployStatusByID(Int64 agentDeployStatusID, String policyGuid)
        {
            _salad.RemoteInterface.DeleteAgentDeployStatusByID(agentDeployStatusID, policyGuid);
        }

        public void DeleteAgentDeployStatus(String agentGuid)
        {
            _salad.RemoteInterface.DeleteAgentDeployStatus(agentGuid);
        }

        public void RescheduleDeployWithSKU(String agentGuid, Int32 upgradeSKU, DateTime deployAt)
        {
            // Rescheduling one agent wraps it in a single-item list for the SKU upgrade call.
            _salad.RemoteInterface.ScheduleAgentsUpgradeToSKU(new List<String>() { agentGuid }, upgradeSKU, deployAt);
        }

        public DBTestCreateEnum TestDatabaseConnection(DBConnectionXmlData connectionData, out String errorMessage)
        {
            // Both database methods forward to the SQL variants and return details through
            // errorMessage.
            return _salad.RemoteInterface.TestSQLDatabaseConnection(connectionData, out errorMessage);
        }

        public DBTestCreateEnum CreateDatabase(DBConnectionXmlData connectionData, out String errorMessage)
        {
            return _salad.RemoteInterface.CreateSQLDatabase(connectionData, out errorMessage);
        }

        public DatabaseTypeEnum GetCurrentDatabaseType()
        {
            return _salad.RemoteInterface.GetCurrentDatabaseType();
        }



        /// <summary>
        /// Returns list of threat categories. This uses the LanguageCode property for the non-English names.
        /// </summary>
        /// <param name="threatTypeID"></param>
        /// <returns></returns>
        public List<ThreatCategoryDAO> GetThreatCategories(int threatTypeID)
        {
            // This overload uses LanguageCode; the other takes an explicit code.
            return this.GetThreatCategories(threatTypeID, LanguageCode);
        }

        /// <summary>
        /// Returns list of threat categories. This version of the function uses the languageCode that is passed into it.
        /// </summary>
        /// <param name="threatTypeID"></param>
        /// <param name="languageCode"></param>
        /// <returns>List of threat categories</returns>
        public List<ThreatCategoryDAO> GetThreatCategories(int threatTypeID, String languageCode)
        {
            return _salad.RemoteInterface.GetCategoryListForThreatType(threatTypeID, languageCode);
        }

        /// <summary>
        /// Returns list of threat types. This uses the LanguageCode property for the non-English base names.
        /// </summary>
        /// <returns></returns>
        public Dictionary<Int32, String> GetThreatTypes()
        {
            // This overload uses LanguageCode; GetAuditHistory relies on it for threat type names.
            return this.GetThreatTypes(LanguageCode);
        }

        /// <summary>
        /// Returns list of threat types. This version of the function uses the languageCode that is passed into it.
        /// </summary>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public Dictionary<Int32, String> GetThreatTypes(String languageCode)
        {
            return _salad.RemoteInterface.GetThreatTypes(languageCode);
        }

        public List<QuarantinedThreatDAO> GetQuarantinedThreats(String PolicyGuid)
        {
            return _salad.RemoteInterface.GetQuarantinedThreats(PolicyGuid, LanguageCode);
        }

        public List<String> GetAddAllowedThreatsCategoryNames()
        {
            return _salad.RemoteInterface.GetAddAllowedThreatCategoryNames(LanguageCode);
        }

        public List<AddAllowedThreatsDetailDAO> GetAddAllowThreatListByCategory(String categoryName, List<Int64> exclusionList)
        {
            return _salad.RemoteInterface.GetAddAllowThreatListByCategory(categoryName, exclusionList, LanguageCode);
        }

        public AddAllowedThreatsDetailDAO GetThreatInfomationWithThreatID(Int64 threatID)
        {
            // GetAuditHistory calls this per allowed-threat entry to name threats.
            return _salad.RemoteInterface.GetThreatInfomationWithThreatID(threatID, LanguageCode);
        }

        public Int32 GetSeverityValueFromSeverityDescription(String severityString)
        {
            return _salad.RemoteInterface.GetSeverityValueFromSeverityDescription(severityString, LanguageCode);
        }

        public List<String> GetThreatQuarantineIDs(Int64 threatID, String AgentGuid)
        {
            return _salad.RemoteInterface.GetThreatQuarantineIDs(threatID, AgentGuid);
        }

        public void SaveAgentDeployStatus(AgentDeployStatusDAO agentDeploy)
        {
            // Same remote call AddAgents uses to store deploy records.
            _salad.RemoteInterface.UpdateAgentDeployStatus(agentDeploy);
        }

        public List<String> GetIncompatibleSoftwareList()
        {
            return _salad.RemoteInterface.GetIncompatibleSoftwareList();
        }

        public SiteData GetSite(String siteGUID)
        {
            return _salad.RemoteInterface.GetSite(siteGUID);
        }

        public List<SiteData> GetAllSitesFromDB()
        {
            return _salad.RemoteInterface.GetAllSitesFromDB();
        }

        public void SaveSite(SiteData siteData)
        {
            _salad.RemoteInterface.SaveSite(siteData);
        }

        public void SaveAlert(AlertDAO alert)
        {
            _salad.RemoteInterface.SaveAlert(alert);
        }

        public void SavePatch(PatchDAO patch)
        {
            _salad.RemoteInterface.SavePatch(patch);
        }

        public MobileDeviceAccountDAO GetMobileDeviceSignupKey(String policyGuid, AgentDeviceTypeEnum deviceType)
        {
            return _salad.RemoteInterface.GetMobileDeviceSignupKey(policyGuid, deviceType);
        }

        public void RefreshMobileData()
        {
            _salad.RemoteInterface.RefreshMobileData();
        }

        public void SavePatches(List<PatchDAO> patches)
        {
            _salad.RemoteInterface.SavePatches(patches);
        }

        public List<PatchData> GetLocalizedPatchesByPolicies(List<String> policyGuids)
        {
            // Patch texts are returned in the current language.
            return _salad.RemoteInterface.GetLocalizedPatchesByPolicies(policyGuids, LanguageCode);
        }

        public List<ComputerByPatchData> GetComputersForPatch(PatchStateEnum what, Int64 patchID, List<String> policyGuids)
        {
            return _salad.RemoteInterface.GetComputersForPatch(what, patchID, policyGuids);
        }

        public List<AgentPatchData> GetPatchesForAgent(String agentGUID)
        {
            return _salad.RemoteInterface.GetPatchesForAgent(agentGUID, LanguageCode);
        }

        public void UpdatePatchStatusesOnPolicy(String policyGuid, Dictionary<Int64, PatchStatusEnum> patchIDsAndStatuses)
        {
            _salad.RemoteInterface.UpdatePatchStatusesOnPolicy(policyGuid, patchIDsAndStatuses);
        }

        public void GetPatchManagementSummaryData(List<String> policyGuids, ref PatchManagementSummaryData summaryDataset)
        {
            // The same description filling as the patch summary report, applied to a dataset
            // passed by reference; no error mapping here.
            _salad.RemoteInterface.GetPatchManagementSummaryData(policyGuids, ref summaryDataset);
            foreach (PatchManagementSummaryData.UnpatchedVsPatchedRow row in summaryDataset.UnpatchedVsPatched.Rows)
            {
                row.PatchLevelDesc = Utility.GetEnumDescription<PatchLevelEnum>((PatchLevelEnum)row.PatchLevel);
            }
            foreach (PatchManagementSummaryData.MissingPatchesBySeverityRow row in summaryDataset.MissingPatchesBySeverity.Rows)
            {
                row.SeverityDesc = Utility.GetEnumDescription<PatchSeverityEnum>((PatchSeverityEnum)row.PatchSeverity);
            }
        }

        public List<ProductData> GetProducts(String policyGuid)
        {
            return _salad.RemoteInterface.GetProducts(policyGuid);
        }

        public List<PatchSeverityLookupDAO> GetAllPatchSeverities()
        {
            return _salad.RemoteInterface.GetAllPatchSeverities();
        }

        public void SearchForUnprotectedComputers()
        {
            // Starts a server-side search and returns without results.
            _salad.RemoteInterface.SearchForUnprotectedComputers();
        }

        public void InquireComputersDueCredentialChanges(String agentGuid)
        {
            _salad.RemoteInterface.InquireComputersDueCredentialChanges(agentGuid);
        }

        public void InquireComputers(List<String> agentGuids)
        {
            _salad.RemoteInterface.InquireComputers(agentGuids);
        }

        public void SaveDeviceLocation(AndroidLocationDAO location)
        {
            _salad.RemoteInterface.SaveDeviceLocation(location);
        }

        public void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode)
        {
            _salad.RemoteInterface.SaveAndroidSignupKeyPolicy(accessCode);
        }

        public AndroidLocationDAO GetDeviceLocationByGuid(String agentGuid)
        {
            return _salad.RemoteInterface.GetDeviceLocationByGuid(agentGuid);
        }

        public void GetCurrentDeviceLocation(String agentGuid)
        {
            _salad.RemoteInterface.GetCurrentDeviceLocation(agentGuid);
        }

        public void ActivateDeviceAlarm(String agentGuid)
        {
            _salad.RemoteInterface.ActivateDeviceAlarm(agentGuid);
        }

        public void WipeAndroidDevice(String agentGuid)
        {
            _salad.RemoteInterface.WipeAndroidDevice(agentGuid);
            // Removal from the cache follows a successful wipe; a missing key is ignored by
            // Dictionary.Remove.
            Agents.Remove(agentGuid);
        }

        public void WipeIOSDevice(String agentGuid)
        {
            _salad.RemoteInterface.WipeIOSDevice(agentGuid);
            // Same cache handling as the Android wipe.
            Agents.Remove(agentGuid);
        }

        public void LockIOSDevice(String agentGuid)
        {
            _salad.RemoteInterface.LockiOSDevice(agentGuid);
        }

        public Boolean LockAndroidDevice(String agentGuid)
        {
            return _salad.RemoteInterface.LockAndroidDevice(agentGuid);
        }

        public Boolean ClearPasscodeForDevice(String agentGuid)
        {
            return _salad.RemoteInterface.ClearPasscodeForDevice(agentGuid);
        }

        public void DeactivateDevices(List<String> agentGuids)
        {
            _salad.RemoteInterface.DeactivateDevices(agentGuids);
        }

        public Boolean CanAddEvaluationModeMobileAgents(AgentDeviceTypeEnum deviceType)
        {
            return _salad.RemoteInterface.CanAddEvaluationModeMobileAgents(deviceType);
        }

        public List<PolicyLimitedDTO> GetAllPolicies()
        {
            return _salad.RemoteInterface.GetAllPolicies();
        }

        //Test string only - XUI
        public List<String> GetDomains()
        {
            return _salad.RemoteInterface.GetDomains();
        }

        public void RemoveAlert(AlertTypeEnum alertTypeToRemove, String _agentGUID)
        {
            _salad.RemoteInterface.RemoveAlert(alertTypeToRemove, _agentGUID);
        }

        public void ReinstallAPOnVMAndRemoveAlert(DeferredWorkItemTypeEnum deferredWork, String agentGUID)
        {
            _salad.RemoteInterface.ReinstallAPOnVMAndRemoveAlert(deferredWork, agentGUID);
        }

        public void ReassignAgentsToPolicy(List<String> agentGuids, String policyGuidToBeAssigned, Boolean generateUpdatePolicyDeferredWork)
        {
            _salad.RemoteInterface.ReassignAgentsToPolicy(agentGuids, policyGuidToBeAssigned, generateUpdatePolicyDeferredWork);
        }

        public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallations(List<String> policyGUIDs)
        {
            return _salad.RemoteInterface.GetPendingAndRejectedRoamingInstallations(policyGUIDs);
        }

        public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallationsPerInstaller(String installerGUID)
        {
            return _salad.RemoteInterface.GetPendingAndRejectedRoamingInstallationsPerInstaller(installerGUID);
        }

        public Int32 GetProtectedHyperVHostCount()
        {
            return _salad.RemoteInterface.GetProtectedHyperVHostCount();
        }

        public Int32 ApprovePendingRoamingInstallation(AgentDeployStatusDAO deployStatus, out bool exceededInstalls)
        {
            return _salad.RemoteInterface.ApprovePendingRoamingInstallation(deployStatus, out exceededInstalls);
        }

        public void DeactivateRoamingInstallers(String installerGUID)
        {
            _salad.RemoteInterface.DeactivateRoamingInstallers(installerGUID);
        }

        public List<InstallerDAO> GetAllInstallers()
        {
            return _salad.RemoteInterface.GetAllInstallers();
        }

        public void SaveInstaller(InstallerDAO installer)
        {
            _salad.RemoteInterface.SaveInstaller(installer);
        }

        public List<ActiveDirectoryEntity> GetADGroupsOrUsers(Boolean getGroups)
        {
            return _salad.RemoteInterface.GetADGroupsOrUsers(getGroups);
        }

        public List<ActiveDirectoryEntity> GetADGroupsAndUsers()
        {
            // Fetched once and reused; a null result from the server means the next call fetches
            // again.
            if (adGroupsAndUsersCache == null)
            {
                adGroupsAndUsersCache = _salad.RemoteInterface.GetADGroupsAndUsers();
                return adGroupsAndUsersCache;
            }
            return adGroupsAndUsersCache;
        }

        public Boolean IsVSSOnDomain()
        {
            return _salad.RemoteInterface.IsVSSOnDomain();
        }

        public bool IsLocalVSS()
        {
            try
            {
                // Both local addresses are sent so the server can compare them with its own; any
                // failure is logged and reported as not local.
                return _salad.RemoteInterface.IsLocalVSS(LocalIpAddress, LocalIpv6Address);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("IsLocalVSS error, possibly a server version missmatch : {0}", ex.Message);
                return false;
            }
        }

        public String GenerateDeviceControlPassphrase(String securityCode, String encryptedMediumID)
        {
            // Both code generators forward their inputs and return the server's string.
            return _salad.RemoteInterface.GenerateDeviceControlPassphrase(securityCode, encryptedMediumID);
        }

        public String GenerateTemporaryAuthorizationCode(UInt32 deviceType, ExclusionXmlData exclusion, UInt32 days, UInt32 hours, String requestCode)
        {
            return _salad.RemoteInterface.GenerateTemporaryAuthorizationCode(deviceType, exclusion, days, hours, requestCode);
        }

        public List<DeviceControlAuditData> GetDeviceControlHistory(List<String> policyGuids)
        {
            // Device control and URL filtering histories come straight from the server, per policy
            // or per agent.
            return _salad.RemoteInterface.GetDeviceControlHistory(policyGuids);
        }

        public List<DeviceControlAuditData> GetDeviceControlAgentHistory(String agentGuid)
        {
            return _salad.RemoteInterface.GetDeviceControlAgentHistory(agentGuid);
        }

        public List<URLContentFilteringData> GetURLContentFilteringAgentHistory(String agentGUID)
        {
            return _salad.RemoteInterface.GetURLContentFilteringAgentHistory(agentGUID);
        }

        public bool GetDeviceControlDetailReportData(ReportCriteria Criteria, out List<DeviceControlDetailReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same report pattern as the others.
                _salad.RemoteInterface.GetDeviceControlDetailReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Device Control Details Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("Device Control Details Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get Device Control details report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public bool GetURLsBlockedPerAgentReportData(ReportCriteria Criteria, out List<URLsBlockedPerAgentReportData> reportData, ref String errorMessage)
        {
            try
            {
                // Same report pattern as the others.
                _salad.RemoteInterface.GetURLsBlockedPerAgentReportData(Criteria, out reportData, LanguageCode);
                return true;
            }
            catch (Exception ex)
            {
                reportData = null;
                if (ex.Message.StartsWith("Timeout expired"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("URLs Blocked Per Agent Report, database connection timed out.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_DB_Connection_TimedOut;
                }
                else if (ex.Message.StartsWith("A transport-level"))
                {
                    Enterprise.Logging.Logger.Instance.Verbose("URLs Blocked Per Agent Report, unable to connect to database.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Unable_To_Connect_To_Database;
                }
                else
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Failed to get URLs blocked per agent report data.");
                    errorMessage = ZENVIVIO.Business.CommonUI.PublicStringResources.RDAL_Failed_To_Generate_Report;
                }
            }
            return false;
        }

        public List<String> GetCategoriesForURL(String url)
        {
            return _salad.RemoteInterface.GetCategoriesForURL(url);
        }

        //This should be the only place agent products are generated, given a set
        //of selected sku types
        public List<AgentProductCodeEnum> GetAgentTypesToUpgrade(List<AgentProductCodeEnum> uniqueSelectedAgentSKUs)
        {
            // Builds the agent types to push from the site's product flags and the selected SKUs;
            // when none of the three product flags is set, the list stays empty.
            List<AgentProductCodeEnum> agentTypes = new List<AgentProductCodeEnum>();

            if (IsStandard)//Base SKU, should never push VPE Agent
            {
                agentTypes.Add(AgentProductCodeEnum.VPE);
            }
            else
            {
                // The last element is taken as the highest selected SKU, so the list must be
                // sorted in ascending order; an empty list throws here.
                AgentProductCodeEnum highestSelectedSku = uniqueSelectedAgentSKUs.Last();
                if (IsPremium)//Premium SKU, can push VPE and VPR Agent
                {
                    // Example for Premium: with VPE download on and a highest selection of VPE,
                    // the result is VPE then VEP; with a highest selection of VEP, only VEP.
                    if (VssConfig.DownloadVPEAgent && highestSelectedSku == AgentProductCodeEnum.VPE)
                    {
                        agentTypes.Add(AgentProductCodeEnum.VPE);
                    }
                    agentTypes.Add(AgentProductCodeEnum.VEP);
                }
                else if (IsEndpointSecurity)//Endpoint Security SKU, can push VPE, VPR, and TSAT Agent
                {
                    if (VssConfig.DownloadVPEAgent && highestSelectedSku == AgentProductCodeEnum.VPE)
                    {
                        agentTypes.Add(AgentProductCodeEnum.VPE);
                    }
                    // Example for Endpoint Security: with both downloads on and a highest
                    // selection of VPE, the result is VPE, VEP, VES; with a highest selection of
                    // VES, only VES.
                    if (VssConfig.DownloadVEPAgent && highestSelectedSku != AgentProductCodeEnum.VES)
                    {
                        agentTypes.Add(AgentProductCodeEnum.VEP);
                    }
                    agentTypes.Add(AgentProductCodeEnum.VES);
                }
            }
            return agentTypes;
        }

        public ICseLicense GetLicenseInformation()
        {
            // Returns the cached license, which is null while the service is not connected.
            return VssLicense;
        }

        public List<SupplementalPackage> GetSupplementalPackagesInfo()
        {
            // Forward only; nothing is cached.
            return _salad.RemoteInterface.GetSupplementalPackagesInfo();
        }
        #endregion
    }
}
