using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Used to Forward agent events to another site
    /// </summary>
    public class SiteDataForwarder
    {
        private const int SHUTDOWN_REQUEST_EVENT_ID = 0;

        #region Public Properties (2)

        /// <summary>
        /// Host Name of the site to forward agent events to.
        /// </summary>
        public string SiteHost
        {
            get { return _siteHost; }
            set
            {
                _siteHost = value;
                string queueFolderName = _siteHost.Replace("-", "--");
                foreach (char c in Path.GetInvalidPathChars())
                    queueFolderName = queueFolderName.Replace(c, '-');
                _queueFolderPath = Path.Combine(Utility.GetQueuedEventFolderPath(), queueFolderName);
            }
        }
        
        /// <summary>
        /// Set this property to true to start forwarding events
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                if (!_isConnected && value)
                    _isConnected = OnConnected();
                else
                    _isConnected = value;
            }
        }
        #endregion Public Properties

        #region Private Fields (10)

        private SiteAccessLayerAppDomain _salad;
        private Thread _sitePollingThread;//Thread used to connect to the site
        private bool _isShuttingDown;
        private string _threadName;
        private string _siteHost;
        private string _queueFolderPath;
        private bool _isConnected;
        private VssConnectionData _connectionData;
        #endregion Private Fields

        #region Constructors (1)

        /// <summary>
        /// Create a new secondary site connection
        /// </summary>
        /// <param name="connectionData"> connection data for the site to forward events to</param>
        public SiteDataForwarder(VssConnectionData connectionData)
        {
            _connectionData = connectionData;
            SiteHost = connectionData.SiteHost;

			_threadName = "SDFWD" + SiteHost;
			
            // Check the server's policy(ies) & all agents periodically and send updates if needed
            _salad = new SiteAccessLayerAppDomain();
            _salad.Initialize(_connectionData);
            StartSitePollingThread();
        } 
        #endregion Constructors

        #region Private Methods (4)


        private AutoResetEvent[] _events = {
            new AutoResetEvent(false),
            new AutoResetEvent(false)
        }; 
		
        private void StartSitePollingThread()
        {
            _sitePollingThread = new Thread(SitePollingLoop);
            _sitePollingThread.SetApartmentState(ApartmentState.STA);
            _sitePollingThread.IsBackground = true;
            _sitePollingThread.Name = _threadName;
            _sitePollingThread.Start();
        }

        public void StopSitePollingThread()
        {
            _isShuttingDown = true;
            _events[SHUTDOWN_REQUEST_EVENT_ID].Set();

            if (_sitePollingThread != null && _sitePollingThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                if (!_sitePollingThread.Join(5000))
                {
                    try
                    {
                        Logger.Instance.Verbose("Join failed, aborting {0}", _threadName);
                        _sitePollingThread.Abort();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to abort {0}", _threadName);
                    }
                }
                else
                {
                    Logger.Instance.Verbose("Thread join: {0}", _threadName);
                }
            }
        }

        
        /// <summary>
        /// Main polling loop that periodically attempts to connect to the central server.
        /// </summary>
        private void SitePollingLoop()
        {
            do
            {
                try
                {
                    //Connect to the site
                    if (!IsConnected)
                        _salad.ActivateInterface();

                    _salad.RemoteInterface.SaveSite(DBALCache.DBAL.GetSite(DBALCache.SiteGuid));

                    // The site is now connected and ready to accept update requests
                    //
                    // Push site information to the secondary site
                    IsConnected = true;

                    // Push policies updates
                    UpdatePolicies();

                    //Push and changes to agent status
                    UpdateAgents();

                    // Send any events that have been queued
                    var queueFolder = new DirectoryInfo(_queueFolderPath);
                    System.IO.Directory.CreateDirectory(_queueFolderPath);
                    foreach (var file in queueFolder.GetFiles())
                    {
                        try
                        {
                            // Post the event to the site
                            using (var sr = new StreamReader(file.FullName))
                            {
                                _salad.RemoteInterface.PostAgentEvent(sr.ReadToEnd());
                            }
                        }
                        catch
                        {
                            // Failed to forward the event, Need to disconnect...
                            _salad.ActivateInterface();
                            throw;
                        }

                        // processed event, delete the file
                        // !!!If the file is not deleted here, there's a possibility that the
                        // agent event that was just forwarded will be forwarded again.
                        Utility.DeleteFile(file.FullName);
                    }
                }
                catch (Exception e)
                {
                    IsConnected = false;
                    Logger.Instance.Verbose("Failed to connect to site. SiteHost: {0} Ex: {1}", SiteHost, Utility.GetExMessage(e));
                }
            } while (WaitHandle.WaitAny(_events, _connectionData.DisplayUpdateIntervalSeconds*1000, true) != SHUTDOWN_REQUEST_EVENT_ID &&
                     !_isShuttingDown);
        }


        /// <summary>
        /// Check for agent updates
        /// </summary>
        private void UpdateAgents()
        {
            // Use the finest synchronization granularity (Otherwise we'd have to manage a separate cache of agent changes...)
            // The watermark moves on only once every change was sent, so a failed send is retried.
            var lastUpdatedAgentsAt = _lastUpdatedAgentsAt;
            foreach (AgentData agentData in DBALCache.DBAL.GetChangedAgentsAfterDateTime(ref lastUpdatedAgentsAt, DBALCache.SiteGuid))
            {
                _salad.RemoteInterface.SaveAgent(agentData);
            }
            _lastUpdatedAgentsAt = lastUpdatedAgentsAt;
        }
        private DateTime _lastUpdatedPoliciesAt = DateTime.UtcNow;

        private DateTime _lastUpdatedAgentsAt = DateTime.UtcNow;

        /// <summary>
        /// Check for policy updates
        /// Send updates to the site.
        /// </summary>
        private void UpdatePolicies()
        {
            // Use the finest synchronization granularity (Otherwise we'd have to manage a separate cache of policy changes...)
            var lastUpdatedPoliciesAt = _lastUpdatedPoliciesAt;
            var auditObject = AuditCache.Instance.GetChangedObjectsAfterDateTime(ref lastUpdatedPoliciesAt);
            foreach(var policyGuid in auditObject.Where(o => o.ObjectTypeID == (int) ObjectTypeEnum.Policy).Select(o => o.ObjectGuid).ToList())
            {
                var policy = PolicyListCache.Instance.GetPolicy(policyGuid);
                if (policy != null)
                {
                    _salad.RemoteInterface.SaveForwardedPolicy(policy);
                }
            }
            _lastUpdatedPoliciesAt = lastUpdatedPoliciesAt;
        }


        /// <summary>
        /// Called when the site has connected to the server.
        /// Here we update all policies and agents.
        /// </summary>
        /// <returns>
        /// true if policies and agents were successfully enumerated,
        /// false otherwise.
        /// </returns>
        private bool OnConnected()
        {
            bool success;

            try
            {
                // Update the site individually with all agents and policies
                // do this before setting _connected to true as we want to
                // update all at once.
                _lastUpdatedPoliciesAt = DateTime.UtcNow;
                foreach (string policyId in PolicyListCache.Instance.GUIDs)
                {
                    var policy = PolicyListCache.Instance.GetPolicy(policyId);
                    if (policy != null)
                    {
                        _salad.RemoteInterface.SaveForwardedPolicy(policy);
                    }
                }

                _lastUpdatedAgentsAt = DateTime.UtcNow;
                foreach (AgentData agentData in DBALCache.DBAL.GetAgents(DBALCache.SiteGuid).Values)
                {
                    _salad.RemoteInterface.SaveAgent(agentData);
                }

                success = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to forward policies, and agents to SiteHost: {0}", SiteHost);
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Add agent event xml to the site queue
        /// </summary>
        /// <param name="agentEventXml">agent event to save to queue</param>
        public void ForwardAgentEvent(String agentEventXml)
        {
            if (IsConnected)
            {
                try
                {
                    _salad.RemoteInterface.PostAgentEvent(agentEventXml);
                }
                catch
                {
                    IsConnected = false;
                }
            }

            if (!IsConnected)
            {
                SaveEventToSiteQueue(agentEventXml);
            }
        }

        private void SaveEventToSiteQueue(String agentEventXml)
        {
            try
            {
                // Write event to file
                Directory.CreateDirectory(_queueFolderPath);
                var path = Path.Combine(_queueFolderPath, Hashing.NewGuid + ".xml");
                using (var sw = new StreamWriter(path, false, System.Text.Encoding.Unicode))
                {
                    sw.Write(agentEventXml);
                    sw.Flush();
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to save agent event to site queue. Event will not be forwarded to SiteHost: {0}", SiteHost);
            }
        } 
        #endregion Private Methods
    }
}
