using System;
using System.Collections.Generic;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Manages a collection of site data forwarders.
    /// Wraps the SiteDataForwarder class and manages a list of all SiteDataForwarders.
    /// Provides a static interface for SAL to use.
    /// </summary>
    public static class SiteDataForwarderCache
    {
        #region Private Fields (1) 

        private static List<SiteDataForwarder> _forwarders = new List<SiteDataForwarder>();

        #endregion Private Fields 

        #region Public Methods (3) 

        /// <summary>
        /// Start forwarding agent events in the cache of event to forward
        /// </summary>
        public static void StartForwarding()
        {
            try
            {
                // With no configured connections the list stays empty, and ForwardAgentEvent then
                // does nothing.
                if (VssConfigCache.Config.ForwardedSiteConnections != null)
                {
                    foreach (var vcd in VssConfigCache.Config.ForwardedSiteConnections)
                    {
                        // One forwarder per configured connection; each call appends a further set
                        // to the list.
                        _forwarders.Add(new SiteDataForwarder(vcd));
                    }
                }
            }
            catch (Exception ex)
            {
                // Forwarders created before the failure stay in the list.
                Logger.Instance.Error(ex, "Failed to Start site forwarding threads.");
            }
        }

        /// <summary>
        /// Stops the threads responsible for forwarding agent events
        /// </summary>
        public static void StopForwarding()
        {
            foreach (SiteDataForwarder sdf in _forwarders)
            {
                sdf.StopSitePollingThread();
            }

            // Cleared after stopping, so a following StartForwarding starts from an empty list.
            _forwarders.Clear();
        }


        /// <summary>
        /// Adds agent event xml to the queue of data to forward to other sites
        /// </summary>
        /// <param name="agentEventXml">agent event to add to the cache of site forwarding data</param>
        public static void ForwardAgentEvent(String agentEventXml)
        {
            try
            {
                // If one forwarder throws, the loop ends and the forwarders after it do not
                // receive this event.
                foreach (SiteDataForwarder sdf in _forwarders)
                {
                    sdf.ForwardAgentEvent(agentEventXml);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to forward agent event");
            }
        } 

        #endregion Public Methods
    }
}
