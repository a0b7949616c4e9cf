/*
 * Holds the current data-access object and decides whether the database is usable. UpdateDBAL
 * swaps in a new IDBAL, forces the state to disconnected, then calls UpdateConnectionState, which
 * marks the database connected only when its schema version equals the expected one. The
 * IsConnected setter does the startup work on a change from disconnected to connected: it
 * reconciles the site GUID, then initializes the policy, threat-definition and firewall-template
 * caches. It stays disconnected if any of these steps throws. LastDBStateChanged records when the
 * last real transition happened.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.EnterpriseRegistry;
using Enterprise.Logging;
using System;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.ServiceLibrary.FirewallTemplate;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;

namespace ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer
{
    /// <summary>
    /// This class used to store the instances of objects that are threadsafe to be used across the application
    /// </summary>
    public static class DBALCache
    {
        #region Members

        /// <summary>
        /// True after each UpdateDBAL until the first successful connect, so the threat cart is
        /// loaded from disk once per new DBAL.
        /// </summary>
        private static bool _initializeDB = true;
        private static object connectionSync = new object();
        private static bool _isConnected = false;
        /// <summary>
        /// Stays at default(DateTime) until the first state change and is written only inside the
        /// IsConnected setter's lock.
        /// </summary>
        private static DateTime _lastDBStateChanged;

        #endregion

        #region Properties

        public static IDBAL DBAL
        {
            get;
            private set;
        }

        public static string SiteGuid
        {
            get;
            private set;
        }

        public static DateTime LastDBStateChanged
        {
            get
            {
                return _lastDBStateChanged;
            }
        }

        public static bool IsConnected
        {
            get
            {
                bool ret;

                lock (connectionSync)
                {
                    ret = _isConnected;
                }

                return ret;
            }
            // Only a request for true while disconnected does any work. Setting true while
            // connected or false while disconnected changes nothing, and setting false while
            // connected just records the transition.
            private set
            {
                lock (connectionSync)
                {
                    bool connected = value;

                    if (!_isConnected)
                    {
                        if (value == true)
                        {
                            try
                            {
                                SiteGuid = GetSiteGUID(DBAL);

                                Logger.Instance.Verbose("Site GUID from database: {0}", SiteGuid);

                                PolicyListCache.Instance.Initialize(SiteGuid, DBAL, VssConfigCache.Config, AuditCache.Instance,
                                CseLicenseCache.License, DeferredWorkAgentPingerCache.Instance,
                                Utility.GetDefaultPolicyTemplatesPath(), AgentSoftwareReconciler.Instance.GetCurrentPackages);

                                ThreatDefReconciler.Instance.Init(Utility.GetThreatDbPath());

                                FirewallTemplateListCache.Instance.Initialize();

                                if (_initializeDB)
                                {
                                    ThreatDefReconciler.Instance.UpdateCartFromDisk();
                                    _initializeDB = false;
                                }

                                // Reached only after every initialization step succeeded. Any
                                // exception above leaves connected false, so the flag and
                                // timestamp stay unchanged and the next UpdateConnectionState
                                // tries again.
                                connected = true;
                            }
                            catch (Exception ex)
                            {
                                connected = false;

                                Logger.Instance.Verbose("Failed to set DB to connected. EX: {0}", Utility.GetExMessage(ex));
                            }
                        }
                    }

                    if (connected != _isConnected)
                    {
                        _lastDBStateChanged = DateTime.UtcNow;
                        _isConnected = connected;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get the Site GUID from the registry or create one if none are found.
        /// </summary>
        /// <returns></returns>
        public static string GetSiteGUID(IDBAL dbal)
        {
            string siteGuid = null;

            // The registry value is only a proposal: UpdateSiteGuid, given this machine's name,
            // returns the GUID the database keeps, and that result is written back so the registry
            // follows the database.
            siteGuid = RegistryCache.Reg.GetString("SiteGUID");

            if (string.IsNullOrEmpty(siteGuid))
            {
                siteGuid = Hashing.NewGuid;
            }

            siteGuid = dbal.UpdateSiteGuid(Environment.MachineName, siteGuid);

            RegistryCache.Reg.SetString("SiteGUID", siteGuid);

            return siteGuid;
        }

        /// <summary>
        /// Updates the IDBAL object in cache and checks verion if connected.
        /// </summary>
        /// <param name="dbal"></param>
        public static void UpdateDBAL(IDBAL dbal)
        {
            try
            {
                // Forcing disconnected first makes the next true transition rerun all
                // initialization against the new DBAL.
                IsConnected = false;
                _initializeDB = true;
                DBAL = dbal;

                UpdateConnectionState();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to initialize database connection.");
            }
        }

        /// <summary>
        /// Check the database version.
        /// </summary>
        /// <returns></returns>
        public static bool UpdateConnectionState()
        {
            try
            {
                Version ver = DBAL.GetDatabaseVersion();

                // Requires an exact version match, so an older or newer schema counts as
                // disconnected; the error is logged only if site data has not been upgraded.
                if (DatabaseManagement.CURRENT_ZENVIVIO_VERSION == ver)
                {
                    IsConnected = true;
                }
                else
                {
                    IsConnected = false;

                    if (Enterprise.Arsenal.SiteUpgrade.SiteUpgradeHelper.IsSiteDataUpgraded() == false)
                        Logger.Instance.Error("Failed to connect to database. ZENVIVIO schema version is incorrect. Expected: {0} Actual: {1}", DatabaseManagement.CURRENT_ZENVIVIO_VERSION, ver);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null DBAL, leaves the cache disconnected.
                IsConnected = false;
                Logger.Instance.Verbose("Failed to connect to database. EX: {0}", Utility.GetExMessage(ex));
            }

            // Returns the state after the setter ran, so a matching version whose initialization
            // failed still yields false.
            return IsConnected;
        }

        /// <summary>
        /// Sets the DBAL for unit testing
        /// </summary>
        /// <param name="dbal"></param>
        public static void SetDBALForTesting(IDBAL dbal)
        {
            // Changes only the DBAL; the connection state and SiteGuid stay as they were.
            DBAL = dbal;
        }

		/// <summary>
		/// Sets the SiteGUID for unit testing
		/// </summary>
		/// <param name="siteGUID"></param>
		public static void SetSiteGUIDForTesting(string siteGUID)
		{
			SiteGuid = siteGUID;
		}

		#endregion
	}
}
