/*
 * A singleton brings the service up on one background thread and keeps it supervised. While not
 * running, each pass initializes logging and caches once, starts the data-access listener and
 * applies the database connection. If the database answers, it starts the primary group:
 * licensing, caching proxy, reconcilers, pinger, roaming, reports, discovery and two WCF hosts.
 * Once running, each pass checks for a repository move, registers remoting once, starts the
 * secondary group after the startup delay and runs periodic checks. Any error stops both groups
 * and retries after a minute; _isRunning and _isWaiting record which groups are up, and the
 * shutdown event ends the loop.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using Enterprise.Service.Agent;
using Enterprise.Service.Polipo;
using Enterprise.Service.Reporting.AgentXml;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Threading;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.Business.ServiceLibrary.AccessControl;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.Contracts;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.MDMCommunications;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Enterprise.Service.Reporting;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation.Enums;
using System.Net.NetworkInformation;
using Enterprise.Service.WCFClient;

namespace Enterprise.Service
{
    public partial class VssSubSystemController
    {
        /// <summary>
        /// Event triggered to wake up the monitor and memory watch thread.
        /// </summary>
        AutoResetEvent[] _events = { new AutoResetEvent(false), new AutoResetEvent(false) };
        /// <summary>
        /// Indices into _events that match what WaitHandle.WaitAny returns: index 0 ends the
        /// controller loop, while index 1 or a timeout starts another pass.
        /// </summary>
        const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        const int WAKEUP_REQUEST_EVENT_ID = 1;

        object _syncRoot = new object();
        /// <summary>
        /// Set only after the HTTP channels and AgentRpcMethods are registered; nothing resets it,
        /// so registration is retried on each running pass until one succeeds, and never again
        /// after that.
        /// </summary>
        bool _isHttpRegistered = false;
        /// <summary>
        /// True once StartPrimaryControllerThreads reaches its end; while it is false, each pass of
        /// ProcessControllerThread retries the whole start-up path.
        /// </summary>
        bool _isRunning = false;
        /// <summary>
        /// Guards InitializeProcessControllerThread so that start-up retries after a database or
        /// start failure skip the logging and cache setup that already succeeded.
        /// </summary>
        bool _isInitialized = false;  // Has the configuration file been loaded yet.
        /// <summary>
        /// Created by StartUp; Shutdown signals and joins it, and InitializeProcessControllerThread
        /// sets its culture.
        /// </summary>
        Thread _processControllerThread;

        /// <summary>
        /// Null whenever the host is not open: StartServiceHost only builds a host into a null
        /// field, and StopServiceHost sets the field back to null.
        /// </summary>
        ServiceHost _hyperVAgentServiceHost;
        ServiceHost _updatesServiceHost;

        /// <summary>
        /// Started with the primary group and shut down with it.
        /// </summary>
        ProcessScheduledReports processScheduledReports = new ProcessScheduledReports();

        /// <summary>
        /// Evaluated when the singleton is constructed, so the ten seconds count from type
        /// initialization rather than from StartUp; the secondary controllers start on the first
        /// running pass after this time.
        /// </summary>
        DateTime _startUpAt = DateTime.Now.AddSeconds(10);  // Give the WPF UI a chance to start and connect.
        /// <summary>
        /// True while the secondary group is stopped; it starts as true,
        /// StartSecondaryControllerThreads clears it and StopSecondaryControllerThreads sets it
        /// again.
        /// </summary>
        bool _isWaiting = true;

        /// <summary>
        /// Timeout for each WaitAny at the end of a loop pass: one second while running normally,
        /// and one minute before a start-up attempt and after an error.
        /// </summary>
        TimeSpan _vssControllerWaitTimeSpan = new TimeSpan(0, 0, 0, 1, 0);

        /// <summary>
        /// Counts running passes of the loop, not seconds; with the one-second wait, 900 passes
        /// come to about fifteen minutes, or less when wake-up requests cut waits short.
        /// </summary>
        int DeprecateChunksAt900Seconds;


        

        /// <summary>
        /// Created during type initialization and exposed through Instance.
        /// </summary>
        static VssSubSystemController singleton = new VssSubSystemController();

        public static VssSubSystemController Instance
        {
            get
            {
                return singleton;
            }
        }

        public VssSubSystemController()
        {            
        }

        /// <summary>
        /// Calls the ThreadStart (ProcessControllerThread) method that executes on a new thread.
        /// </summary>
        public void StartUp()
        {
            // The controller loop runs on this named thread; Shutdown relies on this field to
            // signal and join it.
            _processControllerThread = new Thread(new ThreadStart(ProcessControllerThread));
            _processControllerThread.Name = "VSSCNTRL";
            _processControllerThread.Start();
        }

        /// <summary>
        /// Shuts down all threads.
        /// </summary>
        public void Shutdown()
        {
            // Only a thread that was started and has not yet stopped needs signalling; when
            // StartUp was never called, only the controller groups are stopped below.
            if ((_processControllerThread != null) && (_processControllerThread.ThreadState != System.Threading.ThreadState.Stopped))
            {
                // WaitAny in the loop then returns index 0, which fails the loop condition; a pass
                // that is already in progress finishes before the thread sees the signal.
                _events[SHUTDOWN_REQUEST_EVENT_ID].Set();   // Trigger memory watch thread to exit

                // Waits up to five seconds for the loop to exit on its own.
                if (_processControllerThread.Join(5000))
                {
                    Logger.Instance.Verbose("Thread join: {0}", "VssSubSystemController");
                }
                else
                {
                    try
                    {
                        // Fallback when the loop does not exit in time; a failed abort is only
                        // logged.
                        _processControllerThread.Abort();
                        Logger.Instance.Verbose("Join failed, aborting {0}", "VssSubSystemController");
                    }
                    catch (Exception x)
                    {
                        Logger.Instance.Error("Abort failed. EX: {0}", x.GetExMessage());
                    }
                }
            }
            // The secondary group is stopped only when it was started.
            if (!_isWaiting)
            {
                StopSecondaryControllerThreads();
            }
            // Returns at once when the primary group is not running.
            StopPrimaryControllerThreads();
        }

        /// <summary>
        /// Initialization of the server object.
        /// </summary>
        public void InitializeProcessControllerThread()
        {
            // Once a full initialization has completed, later start-up attempts after a failure
            // return here at once.
            if (_isInitialized)
            {
                return;
            }
            // The logger is set up first so that every later step, including its failures, can be
            // logged.
            Logger.Instance.Initialize(Utility.GetLogsPath());
            Logger.Instance.Verbose("************************************* VSS Start-up *************************************");
            Logger.Instance.Verbose("Initializing VSS Controller thread");
            try
            {
                // The culture comes from the configured installed language; any failure is logged
                // and the thread keeps its current culture.
                CultureInfo cultureInfo = new CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                Logger.Instance.Debug("Setting _processControllerThread Culture Code to:" + cultureInfo.ToString());
                _processControllerThread.CurrentCulture = cultureInfo;
                _processControllerThread.CurrentUICulture = cultureInfo;
            }
            catch (Exception x)
            {
                Logger.Instance.Error("Error setting culture code on VssSubSystemController thread: {0}", x.Message);
            }
            // Adjusts the Windows Firewall rule for the service executable under the install path.
            Utility.AlterWindowsFirewallRule(Path.Combine(Utility.GetInstallPath(), "EnterpriseService.exe"), "Service");
            try
            {
                //
                //Print Diagnostic information in the log files to better troubleshoot things later
                //
                Logger.Instance.Trace("Enterprise Service version {0} running on host {1} under {2} version {3} and version {4} of the .NET CLR.",
                    Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    Utility.GetMachineNameFromDNS(),
                    Environment.OSVersion.Platform,
                    Environment.OSVersion.Version,
                    Environment.Version);

                // Diagnostic logging only; a failure here is logged and does not stop
                // initialization.
                NetworkSniffer.LogNetworkInterfaces(Utility.GetMachineNameFromDNS());
                string s = Thread.CurrentThread.ManagedThreadId.ToString();
                Logger.Instance.Verbose("Enterprise.Service: Main Thread ID: {0} Account Name: {1}", s,
                    SiteAccessLayerServer.defaultIdentity.Name);

            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Service log initialization failed.");
            }

            // The full configuration is dumped before its log level and size limit are applied, so
            // the dump is written under the logger's earlier settings.
            Logger.Instance.Trace(VssConfigCache.Config.ToXmlString());
            Logger.Instance.LoggingLevel = VssConfigCache.Config.LoggerConfig.LogLevel;
            Logger.Instance.MaxSizeMb = VssConfigCache.Config.LoggerConfig.LogMaxSizeMB;
            //
            //Set default DBAL manager provider for ASL server classes
            //
            DBManagerCache.GetManager = DatabaseAccessLayerBuilder.GetDBManager;
            //
            //Hook to global events
            //
            VssConfigCache.VssConfigChanged += OnVssConfigChanged;
            //
            //Initialize the caches
            //
            try
            {
                // Reading Instance forces the audit cache to be created; a failure is logged and
                // initialization continues.
                var auditCacheInstance = ZENVIVIO.Business.ServiceLibrary.Audit.AuditCache.Instance;
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to initialize AuditCache.");
            }

            try
            {
                // Starts an asynchronous refresh of the user list; only a failure thrown while
                // starting it is caught here.
                AccessControlListCache.UpdateUsersAsync();
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to initialize AccessControlListCache.");
            }

            // These three steps are outside any try, so an exception from them reaches the catch
            // in ProcessControllerThread, leaves _isInitialized false and makes the whole method
            // run again on the next attempt a minute later.
            CseLicenseCache.Init(ZENVIVIO.Business.ServiceLibrary.Audit.AuditCache.Instance);
            ChunkedFileCache.Init();
            AgentSoftwareReconciler.Instance.Init(Utility.GetSofwareUpdatesPath());
            // Set last, so that any earlier exception leaves initialization to be repeated.
            _isInitialized = true;
        }

        /// <summary>
        /// Serialized DB connection data that was last turned into a DBAL; null until the first
        /// application.
        /// </summary>
        static string _lastAppliedDBConnectionXml = null;

        /// <summary>
        /// Global event handler, reapplies the database connection data when it has changed.
        /// </summary>
        private static void OnVssConfigChanged()
        {
            // The comparison is on the XML text, so the DBAL is rebuilt only when the connection
            // data changes: the first call builds it, and a later call with identical data does
            // nothing.
            if (_lastAppliedDBConnectionXml == null ||
                _lastAppliedDBConnectionXml != VssConfigCache.Config.DBConnectionData.ToXmlString())
            {
                Logger.Instance.Verbose("Applying DB Connection Data. Old: <{0}> New: {1}",
                    _lastAppliedDBConnectionXml, VssConfigCache.Config.DBConnectionData.ToXmlString());

                IDBAL newDbAL = DatabaseAccessLayerBuilder.Build(
                    VssConfigCache.Config.DBConnectionData,
                    Utility.GetSQLiteFilePath());

                DBALCache.UpdateDBAL(newDbAL);
                // On the first application the field is still null, so LastLookupVersionApplied is
                // reset to 1 only when an existing connection is replaced.
                if (_lastAppliedDBConnectionXml != null)
                    VssConfigCache.Config.LastLookupVersionApplied = 1;
                // Recorded only after the new DBAL is in place, so a failing Build keeps the old
                // text and the next call tries again.
                _lastAppliedDBConnectionXml = VssConfigCache.Config.DBConnectionData.ToXmlString();
                Logger.Instance.Verbose("Applying DB Connection Data Complete.");
            }
        }

        /// <summary>
        /// Applies the proxy settings from the configuration and starts the proxy; nothing happens
        /// when the PolipoProxyController has not been initialized.
        /// </summary>
        private void StartPolipoProxy()
        {
            if (PolipoProxyController.Instance.IsInitialized)
            {
                Utility.AlterWindowsFirewallRule(PolipoProxyController.Instance.PolipoExePath, "Proxy");
                // Hours and minutes go directly into TimeSpan fields: an
                // IntervalToPurgePolipoCacheInHours of 24 gives a one-day purge interval, and a
                // KeepAliveInMinutes of 5 gives a five-minute keep-alive.
                PolipoProxyController.Instance.PurgingInterval = new TimeSpan(VssConfigCache.Config.PolipoSettings.IntervalToPurgePolipoCacheInHours, 0, 0);
                PolipoProxyController.Instance.PurgeIfLastAccessOlderDays = VssConfigCache.Config.PolipoSettings.PurgeIfLastAccessOlderDays;
                PolipoProxyController.Instance.KeepAliveInterval = new TimeSpan(0, VssConfigCache.Config.PolipoSettings.KeepAliveInMinutes, 0);
                PolipoProxyController.Instance.UserName = VssConfigCache.Config.PolipoSettings.UserName;
                PolipoProxyController.Instance.Password = VssConfigCache.Config.PolipoSettings.Password;
                PolipoProxyController.Instance.Start();
            }
        }


        /// <summary>
        /// Starts the primary group in dependency order: the proxy before the reconcilers that use
        /// it, the download handlers before the reconciler threads, and RoamingController.Init
        /// before its Start. Exceptions from the steps before the WCF hosts propagate to
        /// ProcessControllerThread and leave _isRunning false.
        /// </summary>
        private void StartPrimaryControllerThreads()
        {
            Logger.Instance.Verbose("*** Starting primary controllers");
            //
            //Query the licensing web service
            //
            CseLicenseCache.StartWebQueryThread();
            //
            //Caching proxy the agents download their updates through
            //
            if (!PolipoProxyController.Instance.IsInitialized)
            {
                // The proxy is initialized only once here; MoveVolatileDataRepository initializes
                // it again with the new path.
                PolipoProxyController.Instance.Initialize(Utility.GetInstallPath(), Utility.GetAppDataPath(), VssConfigCache.Config.PolipoSettings.UserName, VssConfigCache.Config.PolipoSettings.Password);
            }
            StartPolipoProxy();
            // Handed over before ThreatDefReconciler's thread starts below.
            ThreatDefReconciler.Instance.PolipoController = PolipoProxyController.Instance;
            //
            //Download agent software and threat definitions; downloaded software reaches the policies, the pinger and the roaming agents
            //
            AgentSoftwareReconciler.Instance.UpdateDownloaded += PolicyListCache.Instance.SoftwareUpdateDownloaded;
            // Handlers are attached before AgentSoftwareReconciler starts, so a download in its
            // first cycle already reaches all three. StopPrimaryControllerThreads removes the same
            // three, so a restart does not add them twice.
            AgentSoftwareReconciler.Instance.UpdateDownloaded += ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue.DeferredWorkAgentPingerCache.Instance.SoftwareUpdateDownloaded;
            AgentSoftwareReconciler.Instance.UpdateDownloaded += Controllers.RoamingController.Instance.SoftwareUpdateDownloaded;
            AgentSoftwareReconciler.Instance.StartReconcilerThread();
            ThreatDefReconciler.Instance.StartReconcilerThread();
            //
            //Push queued deferred work to the agents
            //
            ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue.DeferredWorkAgentPingerCache.Instance.Startup();
            //
            //Exchange messages and deferred work of roaming agents with the roaming service
            //
            Controllers.RoamingController.Instance.Init(DBALCache.SiteGuid, DBALCache.DBAL, PolicyListCache.Instance,
                ThreatDefReconciler.Instance.AgentUpgraderPackageInfo, AgentSoftwareReconciler.Instance.GetCurrentPackages);
            // Start must follow Init, which supplies the site GUID, the DBAL, the policy cache,
            // the upgrader package info and the current-packages callback.
            Controllers.RoamingController.Instance.Start();
            //
            //Run the scheduled reports
            //
            processScheduledReports.Startup();
            //
            //Discover computers on the network and inquire them
            //
            ZENVIVIO.Business.ServiceLibrary.ComputerDiscovery.ComputerDiscoveryController.Instance.Start();
            ComputerInquirerController.Instance.Start();
            //
            //WCF services for Hyper-V hosts and for update requests
            //
            try
            {
                // A host that fails to open is logged, aborted and dropped; the remaining services
                // still start, and the primary group still counts as running.
                StartServiceHost(ref _hyperVAgentServiceHost, typeof(IHyperVAgentMethods), typeof(ZENVIVIO.Business.HyperVAgentLibrary.HyperVAgentMethods), "/HyperVAgentMethods");
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to open the HyperVAgentMethods service.");
                if (_hyperVAgentServiceHost != null)
                {
                    _hyperVAgentServiceHost.Abort();
                    _hyperVAgentServiceHost = null;
                }
            }
            try
            {
                // Same handling as the Hyper-V host: a failure leaves _updatesServiceHost null.
                StartServiceHost(ref _updatesServiceHost, typeof(IUpdateMethods), typeof(ZENVIVIO.Business.ServiceLibrary.Updates.UpdateMethods), "/UpdateMethods");
            }
            catch (Exception x)
            {
                Logger.Instance.Error(x, "Failed to open the UpdateMethods service.");
                if (_updatesServiceHost != null)
                {
                    _updatesServiceHost.Abort();
                    _updatesServiceHost = null;
                }
            }
            // Reached only if every earlier step returned; until then the loop keeps treating the
            // primary group as stopped.
            _isRunning = true;
        }

        private void StopPrimaryControllerThreads()
        {
            // Makes repeated stops harmless, since Shutdown, the error path and
            // MoveVolatileDataRepository can all call this method.
            if (!_isRunning)
            {
                return;
            }
            Logger.Instance.Verbose("*** Stopping primary controllers");
            // Cleared before stopping, so the next loop pass goes back through start-up even if a
            // stop call below throws.
            _isRunning = false;
            // The stops run roughly in reverse order of the starts, with the WCF hosts first and
            // the licensing query last.
            StopServiceHost(ref _updatesServiceHost, typeof(ZENVIVIO.Business.ServiceLibrary.Updates.UpdateMethods));
            StopServiceHost(ref _hyperVAgentServiceHost, typeof(ZENVIVIO.Business.HyperVAgentLibrary.HyperVAgentMethods));
            ComputerInquirerController.Instance.Stop();
            ZENVIVIO.Business.ServiceLibrary.ComputerDiscovery.ComputerDiscoveryController.Instance.Stop();
            processScheduledReports.Shutdown();
            Controllers.RoamingController.Instance.Stop();
            ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue.DeferredWorkAgentPingerCache.Instance.Shutdown();
            ThreatDefReconciler.Instance.StopReconcilerThread();
            AgentSoftwareReconciler.Instance.StopReconcilerThread();
            // Removes exactly the handlers that StartPrimaryControllerThreads added.
            AgentSoftwareReconciler.Instance.UpdateDownloaded -= Controllers.RoamingController.Instance.SoftwareUpdateDownloaded;
            AgentSoftwareReconciler.Instance.UpdateDownloaded -= ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue.DeferredWorkAgentPingerCache.Instance.SoftwareUpdateDownloaded;
            AgentSoftwareReconciler.Instance.UpdateDownloaded -= PolicyListCache.Instance.SoftwareUpdateDownloaded;
            PolipoProxyController.Instance.Stop();
            CseLicenseCache.StopWebQueryThread();
        }

        /// <summary>
        /// Starts the agent-facing controllers once the primary group is running and the startup
        /// delay has passed.
        /// </summary>
        private void StartSecondaryControllerThreads()
        {
            Logger.Instance.Verbose("*** Starting secondary controllers");
            //
            // Begin checking for loss of connectivity with agent and implement timeout processing.
            //
            AgentTimeoutMonitor.Startup();
            //
            //Begin processing certain classifications of agent XML events from queue
            //
            ProcessIncomingAgentXml.Instance.StartProcessAgentEventsThread();
            //
            //Start the thread that pushes pending deployments to agents that have come online
            //
            AutoDeploymentQueuer.Instance.Start();
            DeploymentPusher.Instance.Start();
            //
            //Communications with Mobile Device Management System
            //
            MobileDeviceServiceController.Instance.Start();
            //
            //Refresh the list of local and domain users every 15 minutes
            //
            AccessControlListCache.Initialize();
            //
            //On a regular basis remove chunks from repository that have not been modified in 15 minutes
            //
            DeprecateChunksAt900Seconds = 0;
            // The chunk counter is reset just above, so the first deprecation comes 900 passes
            // after this start; clearing the flag keeps the loop from starting this group again
            // until it is stopped.
            _isWaiting = false;
        }

        /// <summary>
        /// Stops the secondary group in roughly reverse order of its start; setting _isWaiting lets
        /// the loop restart the group on a later running pass once the delay has passed.
        /// </summary>
        private void StopSecondaryControllerThreads()
        {
            Logger.Instance.Verbose("*** Stopping secondary controllers");
            MobileDeviceServiceController.Instance.Stop();
            DeploymentPusher.Instance.Stop();
            AutoDeploymentQueuer.Instance.Stop();
            ProcessIncomingAgentXml.Instance.Shutdown();
            AgentTimeoutMonitor.Shutdown();
            //
            // Shutdown AccessControlListCache
            //
            AccessControlListCache.Shutdown();
            _isWaiting = true;
        }
        
        /// <summary>
        /// Monitor and memory watch thread.
        /// </summary>
        private void ProcessControllerThread()
        {
            // Holds the WaitAny result that decides whether the loop continues.
            int nEventIndex = 0;
            do
            {
                // Start-up path, taken on the first pass and again after any error has stopped the
                // primary group.
                if (!_isRunning)
                {
                    try
                    {
                        // Set to one minute before trying, so every failure below waits a minute;
                        // only a full start switches the wait back to one second.
                        _vssControllerWaitTimeSpan = new TimeSpan(0, 0, 1, 0, 0);
                        // Does nothing after the first complete initialization.
                        this.InitializeProcessControllerThread();
                        SiteAccessLayerServerCache.StartListening(VssConfigCache.Config.DalTcpPort);
                        // Applied directly instead of waiting for the config-changed event, so
                        // DBALCache holds a DBAL before the connection check; repeated calls
                        // rebuild nothing unless the connection data changed.
                        OnVssConfigChanged();
                        //
                        // If we have lost connection to the Database and it doesn't recover then we need to wait and try again.
                        //
                        if (DBALCache.DBAL.GetDatabaseType() == DatabaseTypeEnum.MsSqlServer &&
                            !DBALCache.UpdateConnectionState()) 
                        {
                            // Only an MS SQL Server database is checked here; _isRunning stays
                            // false, and the next pass, one minute later, retries from the top.
                            Logger.Instance.Verbose("Database connection unavailable. Sleep for 60 s.");
                        }
                        else
                        {
                            // Policies and the service address are brought up to date before any
                            // controller uses them.
                            UpdatePoliciesIfNeeded();
                            UpdateServiceIPAndFQDNinVssConfig();
                            StartPrimaryControllerThreads();
                            _vssControllerWaitTimeSpan = new TimeSpan(0, 0, 0, 1, 0);   // Wait 1 second until first poll.
                        }
                    }
                    catch (Exception x)
                    {
                        Logger.Instance.Error(x, "Failed to initialize VSS subsystem controller. Sleep for 60 s.");
                    }
                }
                // Also runs in the same pass, right after a successful start.
                if (_isRunning)
                {
                    // Both paths are upper-cased and given a trailing backslash, so spellings that
                    // differ only in case or in the final separator compare equal: D:\Data and
                    // d:\data\ both become D:\DATA\.
                    string currentVolatileDataRepository = Utility.GetVolatileDataRepository().ToUpper();

                    if (!currentVolatileDataRepository.EndsWith("\\"))
                    {
                        currentVolatileDataRepository += "\\";
                    }

                    string newVolatileDataRepository = VssConfigCache.Config.NewVolatileDataRepository.ToUpper();

                    if (!newVolatileDataRepository.EndsWith("\\"))
                    {
                        newVolatileDataRepository += "\\";
                    }

                    if (currentVolatileDataRepository != newVolatileDataRepository)
                    {
                        // Stops both groups, moves the data and restarts the primary group;
                        // _isWaiting is then true and the startup time has passed, so the
                        // secondary group restarts later in this same pass.
                        MoveVolatileDataRepository(true);
                    }
                    try
                    {
                        //
                        //Register HTTP channels for remote calls from the agent
                        //
                        if (!_isHttpRegistered)
                        {
                            //
                            // Custom errors are enabled so that remoting error messages are returned when web services throw an exception.
                            //
                            bool hasHandle = false;
                            // A named mutex, so only one holder at a time registers the remoting
                            // channels under this name.
                            Mutex remotingActivatorMutex = null;
                            try
                            {
                                Logger.Instance.Trace("Activating Remoting Interface for {0}", VssConfigCache.Config.SiteName);
                                // hasHandle is true when this call created the mutex and so owns
                                // it; otherwise the loop below waits for it.
                                remotingActivatorMutex = new Mutex(true, "RemotingActivatorMutex", out hasHandle);
                                // Up to 100 waits of 600 ms each, about 60 seconds in all, before
                                // giving up.
                                for (int ii = 0; !hasHandle && ii < 100; ii++)
                                {
                                    Logger.Instance.Trace("Remoting Activator Waiting for the mutex 'RemotingActivatorMutex' for {0}", VssConfigCache.Config.SiteName);
                                    hasHandle = remotingActivatorMutex.WaitOne(600, true);
                                }
                                if (!hasHandle)
                                {
                                    Logger.Instance.Error("Remoting Activator unable to obtain 'RemotingActivatorMutex' for {0}", VssConfigCache.Config.SiteName);
                                    // The exception reaches the outer catch of this pass, which
                                    // stops both groups and waits a minute.
                                    throw new Exception("Remoting Activator unable to obtain 'RemotingActivatorMutex'");
                                }
                                //
                                //Register the HTTP channel, but only once to prevent RemotingException
                                //
                                if (Utility.RegisterHttpServiceChannels(VssConfigCache.Config.UseSimpleHttpChannel,
                                    Convert.ToInt32(VssConfigCache.Config.ServiceHttpPort)))
                                {
                                    // Reached only when the channel registration reports success;
                                    // otherwise _isHttpRegistered stays false and the next pass
                                    // tries again.
                                    RemotingConfiguration.ApplicationName = "CounterSpyService";
                                    RemotingConfiguration.CustomErrorsEnabled(true);

                                    // SingleCall makes .NET remoting create a new AgentRpcMethods
                                    // object for each incoming call.
                                    RemotingConfiguration.RegisterWellKnownServiceType(
                                        typeof(AgentRpcMethods), "AgentRpcMethods", WellKnownObjectMode.SingleCall);

                                    _isHttpRegistered = true;
                                }
                            }
                            finally
                            {
                                // The mutex is released only when it is owned, and its handle is
                                // closed even after the throw above.
                                if (remotingActivatorMutex != null)
                                {
                                    if (hasHandle) remotingActivatorMutex.ReleaseMutex();
                                    remotingActivatorMutex.Close();
                                    Logger.Instance.Trace("Remoting Activator released 'RemotingActivatorMutex'");
                                }
                            }
                        }
                        //
                        //After configurable number of seconds start polling continuously.
                        //
                        if (_isWaiting && DateTime.Now > _startUpAt)
                        {
                            // Starts the secondary group on the first running pass after
                            // _startUpAt, and again after any stop once the primary group is back.
                            StartSecondaryControllerThreads();
                        }
                        //
                        //A list of operations that should be performed only on an occasional basis so as
                        //to minimize the number of times that they are performed.
                        //
                        if (DBALCache.DBAL.GetDatabaseType() == DatabaseTypeEnum.MsSqlServer &&
                            !DBALCache.UpdateConnectionState())
                        {
                            // A lost MS SQL Server connection is handled like any other pass
                            // error: everything is stopped, and the start-up path runs again after
                            // a minute.
                            throw new Exception("Lost database connection");
                        }
                        // Records the check time before waking the reconcilers, and wakes each one
                        // only when its update type is enabled.
                        if (VssConfigCache.Config.AutoUpdate.NextUpdateCheckAt < DateTime.UtcNow)
                        {
                            VssConfigCache.Config.AutoUpdate.LastUpdateCheckAt = DateTime.UtcNow;
                            Logger.Instance.Verbose("Next update check at: {0}. Last update check at {1}.",
                                VssConfigCache.Config.AutoUpdate.NextUpdateCheckAt.ToLocalTime(), VssConfigCache.Config.AutoUpdate.LastUpdateCheckAt.ToLocalTime());
                            if (VssConfigCache.Config.AutoUpdate.EnableAgentUpdates)
                            {
                                AgentSoftwareReconciler.Instance.WakeupAndReconcile();
                            }
                            if (VssConfigCache.Config.AutoUpdate.EnableThreatUpdates)
                            {
                                ThreatDefReconciler.Instance.WakeupAndReconcile();
                            }
                        }
                        //
                        //On a regular basis remove chunks from repository that have not been modified in 15 minutes
                        //
                        this.DeprecateChunksAt900Seconds++;
                        // Deprecates stale incoming chunks on every 900th running pass and
                        // restarts the count.
                        if (this.DeprecateChunksAt900Seconds == 900)
                        {
                            AgentRpcMethods.DeprecateIncomingFiles();
                            this.DeprecateChunksAt900Seconds = 0;
                        }
                    }
                    catch (Exception x)
                    {
                        // After an error, the secondary group is stopped if it is up, then the
                        // primary group; because _isRunning becomes false, the next pass, one
                        // minute later, runs the start-up path again.
                        Logger.Instance.Error(x, "VssController Processing Loop Alert!");
                        if (!_isWaiting)
                        {
                            StopSecondaryControllerThreads();
                        }
                        StopPrimaryControllerThreads();
                        _vssControllerWaitTimeSpan = new TimeSpan(0, 0, 1, 0, 0);   // On error delay 1 minute.
                    }
                }
                // Blocks until shutdown (index 0), a wake-up (index 1) or the timeout; the events
                // reset automatically, so each Set releases one wait.
                nEventIndex = WaitHandle.WaitAny(_events, _vssControllerWaitTimeSpan, false);
            }
            while (nEventIndex == WAKEUP_REQUEST_EVENT_ID || nEventIndex == WaitHandle.WaitTimeout);
            // Reached only when the shutdown event ended the wait.
            Logger.Instance.Verbose("Thread stopping: {0}", "vssSubSystemController");
        }

        /// <summary>
        /// Stores the current local IPv4 and IPv6 addresses in the configuration. When either
        /// changed, it also stores the host's DNS name and then re-saves every policy; each failure
        /// is caught and logged.
        /// </summary>
        private static void UpdateServiceIPAndFQDNinVssConfig()
        {
            try
            {
                bool configHasBeenUpdated = false;
                var newIPv4 = NetworkSniffer.GetLocalIPv4Entry();
                var newIPv6 = NetworkSniffer.GetLocalIPv6Entry();
                //
                //Check for IP change
                //
                if (newIPv4 != VssConfigCache.Config.ServiceIp)
                {
                    Logger.Instance.Verbose("VSS IP CHANGED! Updating config: Old IP:{0}, New IP:{1}", VssConfigCache.Config.ServiceIp, newIPv4);
                    VssConfigCache.Config.ServiceIp = newIPv4;
                    configHasBeenUpdated = true;
                }

                if (newIPv6 != VssConfigCache.Config.ServiceIPv6)
                {
                    Logger.Instance.Verbose("VSS IP CHANGED! Updating config: Old IP:{0}, New IP:{1}", VssConfigCache.Config.ServiceIPv6, newIPv6);
                    VssConfigCache.Config.ServiceIPv6 = newIPv6;
                    configHasBeenUpdated = true;
                }
                //
                //Check for FQDN change
                //
                if (configHasBeenUpdated)
                {
                    // The DNS name is looked up only when an address has changed.
                    string newFQDN = Dns.GetHostEntry(Dns.GetHostName()).HostName;
                    if (newFQDN != VssConfigCache.Config.ServiceFQN)
                    {
                        Logger.Instance.Verbose("VSS FQN CHANGED! Updating config: Old FQN:{0}, New FQN:{1}", VssConfigCache.Config.ServiceFQN, newFQDN);
                        VssConfigCache.Config.ServiceFQN = newFQDN;
                    }
                    //
                    //If IP has changed, then we need to update all of the policies
                    //Primarily due to the fact that the VSS Site Service Trusted Zone
                    //has the service IP in it.
                    //
                    try
                    {
                        // Each policy is read and saved again through the cache; a failure stops
                        // the remaining saves and is logged.
                        foreach (var policyGUID in PolicyListCache.Instance.GUIDs)
                        {
                            var  policy = PolicyListCache.Instance.GetPolicy(policyGUID);
                            PolicyListCache.Instance.SavePolicy(policy, false, "VSS");
                        }
                    }
                    catch (Exception x)
                    {
                        Logger.Instance.Error(x, "Failed to update VSS Site Service Trusted Zone to new IP.");
                    }
                }
            }
            catch (Exception x)
            {
                // Covers failures of the address lookups and of the DNS query.
                Logger.Instance.Error(x, "Error reading Host Name & IP: ");
            }
        }
        /// <summary>
        /// Update Policies with missed configurations.
        /// </summary>
        private void UpdatePoliciesIfNeeded()
        {
            // Fills in default patch-management products for each stored policy that has none,
            // then saves it. Nothing here catches exceptions, so a failure aborts the start
            // attempt, which is retried a minute later.
            foreach (string policyGuid in PolicyListCache.Instance.GUIDs)
            {
                PolicyXmlData policyData = PolicyListCache.Instance.GetPolicy(policyGuid);
                if (policyData != null && policyData.PatchManagement.Products.Count() == 0)
                {
                    PolicyXmlData.SetDefaultPatchManagementProductsForPolicy(DBALCache.DBAL, policyData);
                    PolicyListCache.Instance.SavePolicy(policyData, false, "VSS");
                }
            }
        }

        /// <summary>
        /// Copies the application data folder to the requested repository and moves logging, the
        /// SQLite path, the mirroring package and the proxy to the new place, then deletes the old
        /// folder. With stopControllers set, it stops both groups first and restarts only the
        /// primary group afterwards.
        /// </summary>
        public void MoveVolatileDataRepository(bool stopControllers)
        {
            Logger.Instance.Verbose("Moving Volatile Repository from {0} to {1}", Utility.GetVolatileDataRepository(), VssConfigCache.Config.NewVolatileDataRepository);
            if (stopControllers)
            {
                StopSecondaryControllerThreads();
                StopPrimaryControllerThreads();
            }
            try
            {
                Utility.SetVolatileDataRepository(Utility.GetVolatileDataRepository());
                DirectoryInfo oldDir = new DirectoryInfo(Utility.GetAppDataPath());
                Logger.Instance.Debug(oldDir.FullName);
                // The new application data folder is a fixed subfolder of the requested
                // repository.
                string newAppPath = Path.Combine(VssConfigCache.Config.NewVolatileDataRepository, @"ZENVIVIO Business");
                DirectoryInfo newDir = new DirectoryInfo(newAppPath);
                Utility.CopyAll(oldDir, newDir);
                Utility.SetVolatileDataRepository(VssConfigCache.Config.NewVolatileDataRepository);
                Logger.Instance.Initialize(Utility.GetLogsPath());
                if (DBALCache.DBAL.GetDatabaseType() == DatabaseTypeEnum.SQLite)
                {
                    DBALCache.DBAL.ResetConnectionString(Utility.GetSQLiteFilePath());
                }
                ThreatDefReconciler.Instance.ReloadMirroringPackage();
                // The old folder is deleted only after the copy has succeeded and the components
                // above point at the new location.
                oldDir.Delete(true);
                Utility.RemoveWindowsFirewallRule(PolipoProxyController.Instance.PolipoExePath);
                PolipoProxyController.Instance.Initialize(Utility.GetInstallPath(), newAppPath, VssConfigCache.Config.PolipoSettings.UserName, VssConfigCache.Config.PolipoSettings.Password);
            }
            catch (Exception x)
            {
                // On failure, the requested location is set to whatever
                // Utility.GetVolatileDataRepository returns at this point, so the loop's
                // comparison of the two no longer triggers another move.
                Logger.Instance.Error("Error moving repository, reverting to old repository... {0}", x.GetExMessage());
                VssConfigCache.Config.NewVolatileDataRepository = Utility.GetVolatileDataRepository();
            }
            // Only the primary group is restarted here; the controller loop restarts the secondary
            // group.
            if (stopControllers)
            {
                StartPrimaryControllerThreads();
                
                // Push a Policy to update Agent Data to new repository (but only if agentItem exists)
                Enterprise.Arsenal.Agent.AgentData agentItem = DBALCache.DBAL.GetAgentByIP(VssConfigCache.Config.ServiceIp);
                
                // If an agent runs on the service's own IPv4 address, an UpdatePolicy work item is
                // queued for it so it learns of the new repository.
                if (agentItem != null)
                {
                    ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer.DBALCache.DBAL.AddDeferredWork(DeferredWorkItemTypeEnum.UpdatePolicy, agentItem.AGENTGUID, string.Empty, true);
                }
            }
            Logger.Instance.Verbose("Moving Volatile Repository complete : {0}", VssConfigCache.Config.NewVolatileDataRepository);
        }
        
        /// <summary>
        /// Signals the wake-up event of the controller thread.
        /// </summary>
        public void WakeupAndRun()
        {
            // Cuts the current wait short so the controller loop runs another pass at once; it
            // does not end the loop.
            _events[WAKEUP_REQUEST_EVENT_ID].Set();
        }

        private void StartServiceHost(ref ServiceHost host, Type contractType, Type implementationType, string relativeUrl)
        {
            if (host == null)
            {
                // Create a URI to serve as the base address.
                string url = "net.tcp://" + VssConfigCache.Config.ServiceIp + ":" + "18090" + relativeUrl;
                Uri smtBaseAddress = new Uri(url);

                // Create the ServiceHost.
                host = new ServiceHost(implementationType, smtBaseAddress);
                Logger.Instance.Verbose("Adding metadata MEX endpoint");
                ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior();
                host.Description.Behaviors.Add(metadataBehavior);

                // Mono cannot listen for the mex endpoint on the service's port, and a host aborted there
                // half open crashes the process on its pending accept: Mono opens the service without it.
                if (Type.GetType("Mono.Runtime") == null)
                {
                    // The metadata endpoint's relative address places it under the base address,
                    // as in .../UpdateMethods/mex.
                    host.AddServiceEndpoint(
                        typeof(IMetadataExchange),
                        MetadataExchangeBindings.CreateMexTcpBinding(),
                        "mex");
                }

                NetTcpBinding binding = new NetTcpBinding();
                // 33554432 bytes is 32 MiB, and the same limit is applied to the buffers, the
                // message size and the string content.
                binding.MaxBufferSize = 33554432;
                binding.MaxReceivedMessageSize = 33554432;
                binding.MaxBufferPoolSize = 33554432;
                binding.ReaderQuotas.MaxStringContentLength = 33554432;
                // Set Timeout to 1 minute for now because some page takes long time to open on the Service VM in some environment. Usually this causes no issue
                binding.ReceiveTimeout = TimeSpan.FromSeconds(60);
                binding.Security.Mode = SecurityMode.None;
                // The empty address puts the contract endpoint at the base address itself.
                host.AddServiceEndpoint(contractType, binding, string.Empty);

                // Open host before the process exits to make sure that it closes the host gracefully.
                Logger.Instance.Verbose("Opening {0} service ...", implementationType.Name);
                try
                {
                    host.Open();
                }
                catch
                {
                    // Clearing the ref field keeps the caller from holding a host that failed to
                    // open.
                    host.Abort();
                    host = null;
                    throw;
                }

                // Display the information after a host has been opened, in order for Find URL information to be available.
                Logger.Instance.Verbose("{0} service is opened and listen on:", implementationType.Name);
                foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                {
                    Logger.Instance.Verbose("{0}", endpoint.Address.Uri);
                }
            }
        }

        /// <summary>
        /// Closes the host gracefully and clears the field, so StartServiceHost can build a new
        /// one.
        /// </summary>
        private void StopServiceHost(ref ServiceHost host, Type implementationType)
        {
            if (host != null)
            {
                Logger.Instance.Verbose("Closing {0} service ...", implementationType.Name);
                host.Close();
                Logger.Instance.Verbose("{0} service is closed ...", implementationType.Name);
                host = null;
            }
        }
    }
}
