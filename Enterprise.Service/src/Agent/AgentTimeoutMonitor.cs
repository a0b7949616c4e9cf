/*
 * Runs a background thread that, every two minutes while the database is connected, builds a map
 * from each cached policy GUID to a UTC cutoff time and hands it to the data layer's
 * UpdateAgentStatus. Startup creates and starts the thread, first stopping any earlier one.
 * Shutdown sets the shared AutoResetEvent so the wait in Monitor returns true and the loop ends,
 * and it falls back to Abort if the thread has not exited within five seconds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Enterprise.Logging;
using Enterprise.Arsenal;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace Enterprise.Service.Agent
{
    public static class AgentTimeoutMonitor
    {
        // monitor interval in milliseconds
        private const int _agentTimeoutMonitorInterval = 120000;
        private static Thread _threadAgentTimeOutMonitor = null;
        /// <summary>
        /// Set by Shutdown and waited on by Monitor; Monitor replaces this instance with a fresh
        /// unsignaled one each time its thread begins.
        /// </summary>
        private static AutoResetEvent _agentTimeoutMonitorEvent = new AutoResetEvent(false);

        public static void Startup()
        {
            if (_threadAgentTimeOutMonitor != null)
            {
                // Signals the earlier thread to stop before the field is overwritten with the new
                // one.
                Shutdown();
            }

            _threadAgentTimeOutMonitor = new Thread(Monitor);
            // As a background thread it does not keep the process alive at exit.
            _threadAgentTimeOutMonitor.IsBackground = true;
            _threadAgentTimeOutMonitor.Name = "AGNTMONI";

            Logger.Instance.Trace("AgentTimeoutMonitor thread started");
            _threadAgentTimeOutMonitor.Start();
        }

        public static void Shutdown()
        {
            if (_threadAgentTimeOutMonitor != null && _threadAgentTimeOutMonitor.ThreadState != ThreadState.Stopped)
            {
                Logger.Instance.Trace("Shutting down AgentTimeoutMonitor Thread");

                _agentTimeoutMonitorEvent.Set();

                Logger.Instance.Trace("Attempting to Join AgentTimeoutMonitor thread");
                // Waits up to 5000 ms for Monitor to leave its loop; Abort is attempted only when
                // that wait times out.
                if (!_threadAgentTimeOutMonitor.Join(5000))
                {
                    try
                    {
                        Logger.Instance.Trace("Join failed, aborting AgentTimeoutMonitor thread");
                        _threadAgentTimeOutMonitor.Abort();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to abort AgentTimeoutMonitor thread");
                    }
                }
                else
                {
                    Logger.Instance.Trace("AgentTimeoutMonitor Thread Joined");
                }
            }
        }
        
        private static void Monitor()
        {
            _agentTimeoutMonitorEvent = new AutoResetEvent(false);

            // WaitOne returns false on each 120000 ms timeout, so the body runs once per interval,
            // and it returns true once the event is set, which ends the loop.
            while (!_agentTimeoutMonitorEvent.WaitOne(_agentTimeoutMonitorInterval, false))
            {
                // no need to do anything if the server can not connect to the db
                if (!DBALCache.IsConnected)
                {
                    continue;
                }

                try
                {
                    Dictionary<string, DateTime> timeoutGuidDictionary = new Dictionary<string, DateTime>();
                    foreach (var policyGuid in PolicyListCache.Instance.GUIDs)
                    {
                        PolicyXmlData policy = PolicyListCache.Instance.GetPolicy(policyGuid);
                        if (policy != null)
                        {
                            // The cutoff is the current time minus the policy's inactivity
                            // timeout: a 30 minute timeout at 12:00 UTC gives 11:30 UTC. A GUID
                            // seen twice keeps its last value.
                            timeoutGuidDictionary[policy.GUID] = DateTime.UtcNow.AddMinutes(-1 * policy.SiteServiceSettings.AgentInactivityTimeoutInMinutes);
                        }
                    }

                    if (timeoutGuidDictionary.Count > 0)
                    {
                        DBALCache.DBAL.UpdateAgentStatus(timeoutGuidDictionary);
                    }
                }
                catch (Exception ex)
                {
                    //             no need to log full exception details if the server can't connect because
                    //             we expect the this type of exception when the server disconnects
                    //             from the database
                    if (DBALCache.IsConnected)
                    {
                        Logger.Instance.Error(ex, "Failed to update agent statuses.");
                    }
                }
            }
        }
    }
}
