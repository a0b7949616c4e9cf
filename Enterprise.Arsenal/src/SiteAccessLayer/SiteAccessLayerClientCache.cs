/*
 * Keeps one SiteAccessLayerClient per site host in a static dictionary, which
 * RefreshConnectionList builds and prunes from a connection list. Each client it creates is handed
 * the static On*Global methods. They re-raise its connection, config, license and policy events on
 * matching static events, so a subscriber listens once for all sites. GetSALC looks a client up by
 * host.
 */
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Arsenal.SiteAccessLayer
{
	public static class SiteAccessLayerClientCache
	{
		public static bool DisableCaching { get; set; }
		public static Dictionary<string, SiteAccessLayerClient> SALCS { get; private set; }
		
		static SiteAccessLayerClientCache()
		{
			DisableCaching = false;
			SALCS = new Dictionary<string, SiteAccessLayerClient>();
		}
		
		public static void RefreshConnectionList(List<VssConnectionData> siteConnections)
		{
			foreach (VssConnectionData conn in siteConnections)
			{
				if (SALCS.ContainsKey(conn.SiteHost))
				{
					SALCS[conn.SiteHost].UpdateConnectionData(conn);
				}
				else
				{
					// A new client gets the current DisableCaching value; a host listed twice
					// reaches the update branch on its second entry.
					SALCS.Add(conn.SiteHost, new SiteAccessLayerClient(null, conn, OnConnectionStateChangedGlobal, OnVssConfigChangedGlobal, OnVssLicenseChangedGlobal, OnPolicyChangedGlobal) { DisableCaching = DisableCaching });
				}
			}
		
			// Clean out and deleted connections
			List<string> toDeleteSiteHosts = new List<string>();
			// Removals are gathered first because the dictionary cannot be changed while its Keys
			// are being enumerated.
			foreach (string siteHost in SALCS.Keys)
			{
				if (siteConnections.Where(s => s.SiteHost == siteHost).Count() == 0)
				{
					toDeleteSiteHosts.Add(siteHost);
				}
			}
			foreach (string siteHost in toDeleteSiteHosts)
			{
				// Detaches the four forwarders before disconnecting, so the removed client is no
				// longer wired to the global events.
				SALCS[siteHost].PolicyChanged -= OnPolicyChangedGlobal;
				SALCS[siteHost].VssLicenseChanged -= OnVssLicenseChangedGlobal;
				SALCS[siteHost].VssConfigChanged -= OnVssConfigChangedGlobal;
				SALCS[siteHost].ConnectionStateChanged -= OnConnectionStateChangedGlobal;
				SALCS[siteHost].Disconnect();
				SALCS.Remove(siteHost);
			}
		}
		
		/// <summary>
		/// Keys come from the uppercased SiteHost and the dictionary uses default comparison, so
		/// GetSALC("site1") returns null even when "SITE1" is cached.
		/// </summary>
		public static SiteAccessLayerClient GetSALC(string hostName)
		{
			try
			{
				return SALCS[hostName];
			}
			catch (KeyNotFoundException)
			{
				return null;
			}
		}

		#region Events

		public static event ConnectionStateChangedGlobalEventHandler ConnectionStateChangedGlobal;
		public static event VssConfigChangedGlobalEventHandler VssConfigChangedGlobal;
		public static event VssLicenseChangedGlobalEventHandler VssLicenseChangedGlobal;
        public static event PolicyChangedGlobalEventHandler PolicyChangedGlobal;

		/// <summary>
		/// Each forwarder raises only when something is subscribed, and passes the per-site
		/// client's sender through unchanged.
		/// </summary>
		public static void OnConnectionStateChangedGlobal(object sender, ConnectionStateChangedEventArgs e)
		{
			if (ConnectionStateChangedGlobal != null)
			{
				ConnectionStateChangedGlobal(sender, e);
			}
		}

		public static void OnVssConfigChangedGlobal(object sender, System.EventArgs e)
		{
			if (VssConfigChangedGlobal != null)
			{
				VssConfigChangedGlobal(sender, e);
			}
		}

		public static void OnVssLicenseChangedGlobal(object sender, System.EventArgs e)
		{
			if (VssLicenseChangedGlobal != null)
			{
				VssLicenseChangedGlobal(sender, e);
			}
		}

        public static void OnPolicyChangedGlobal(object sender, PolicyChangedEventArgs e)
        {
            if (PolicyChangedGlobal != null)
            {
                PolicyChangedGlobal(sender, e);
            }
        }

		#endregion

	}
}
