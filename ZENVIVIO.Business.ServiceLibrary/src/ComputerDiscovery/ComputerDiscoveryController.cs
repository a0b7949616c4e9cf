/*
 * Runs a background thread that keeps discovering network computers through NetBIOS and, when
 * endpoint inquiry is on, Active Directory, and records new or changed ones as agents in the
 * database. Start launches the loop in Process, which reads its settings from VssConfigCache,
 * subscribes to configuration changes and purges cloned agents once, then alternates between a
 * search pass and a wait on three events. SearchNow, configuration changes and Stop wake that wait
 * by setting the matching event. Each pass goes through SearchForComputers, which requires a
 * default policy and feeds found computers to SaveComputersToDB, then passes the agent GUIDs it
 * returns to the inquirer controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Enterprise.Logging;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.ComputerDiscovery;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Deployment;


namespace ZENVIVIO.Business.ServiceLibrary.ComputerDiscovery
{
    /// <summary>
    /// This singleton will try to search computers on the network whenever it's idle.
    /// One can call SearchNow() to wake it up and search immediately.
    /// Timeout for searching is configurable from VssConfig
    /// </summary>

    public class ComputerDiscoveryController
    {
        /// <summary>
        /// Indexes into _events, and so the values WaitHandle.WaitAny returns in Process. Shutdown
        /// sits at index 0 because WaitAny reports the lowest signalled index, so a pending
        /// shutdown wins over a search or config signal set at the same time.
        /// </summary>
        private const Int32 SHUTDOWN_REQUEST_EVENT_ID = 0;
        private const Int32 SEARCHNOW_EVENT_ID = 1;
        private const Int32 CONFIG_CHANGED_EVENT_ID = 2;

        /// <summary>
        /// Both discoverers are created once in the private constructor and used only from the
        /// discovery thread.
        /// </summary>
        INetworkComputerDiscoverer _networkComputerDiscoverer;
        IADComputerDiscoverer _adComputerDiscoverer;
        Thread _processThread;
        /// <summary>
        /// Created on the first protection check and then reused, with its AgentUrl overwritten for
        /// each agent it queries.
        /// </summary>
        CounterSpyAgentCommands _queryComputers;  // SOAP
        /// <summary>
        /// Called for each newly discovered agent before it is saved. The constructor points it at
        /// CheckIfAgentIsProtectedByOtherVSS, which may change the agent's status.
        /// </summary>
        Action<AgentData> _checkIfAgentProtectedFunc;

        /// <summary>
        /// Built by the static initializer, so the discoverers and the protection check delegate
        /// exist before Instance is first read.
        /// </summary>
        static ComputerDiscoveryController _singleton = new ComputerDiscoveryController();
        public static ComputerDiscoveryController Instance { get { return _singleton; } }

        /// <summary>
        /// Auto-reset, so each Set wakes a single WaitAny call and then clears, and a signal set
        /// while a pass is running stays pending until the next wait.
        /// </summary>
        AutoResetEvent[] _events = {
                                        new AutoResetEvent(false),
                                        new AutoResetEvent(false),
                                        new AutoResetEvent(false)
                                   };

        public Action<AgentData> CheckIfAgentProtectedFunc { get { return _checkIfAgentProtectedFunc; } }
        
        ComputerDiscoverySettings _discoverySettings = new ComputerDiscoverySettings();
        /// <summary>
        /// The getter returns the one settings object the controller holds, so the lock guards only
        /// the read of the reference and not later reads of its members. The setter does not
        /// replace the object: Utility.CopyChanges copies the incoming values into it.
        /// </summary>
        public ComputerDiscoverySettings DiscoverySettings
        { 
            get
            {
                lock (_syncRoot)
                {
                    return _discoverySettings;
                }
            }
            set
            {
                lock (_syncRoot)
                {
                    Utility.CopyChanges(value, _discoverySettings);
                }
            }
        }

        // When Endpoint Inquiry is disabled, computers are not discovered through Active Directory.
        // Only Netbios will be used to discover a computer.
        bool _enabledEndpointInquiry = true;
        /// <summary>
        /// Read by the discovery thread and written both by it and by OnVssConfigChanged, which
        /// runs on whatever thread raises the config event, so access goes through _syncRoot.
        /// </summary>
        public bool EnabledEndpointInquiry
        {
            get
            {
                lock (_syncRoot)
                {
                    return _enabledEndpointInquiry;
                }
            }
            set
            {
                lock (_syncRoot)
                {
                    _enabledEndpointInquiry = value;
                }
            }
        }

        object _syncRoot = new Object();

        bool _isRunning { get; set; }
        
        /// <summary>
        /// Snapshots taken when Process starts. OnVssConfigChanged compares them with the current
        /// configuration to detect a change, then updates them.
        /// </summary>
        bool _enabledEndpointDiscovery;
        Int32 _discoveryTimeoutInMinutes;

        /// <summary>
        /// Private, so the static field holds the only instance.
        /// </summary>
        ComputerDiscoveryController()
        {
            _networkComputerDiscoverer = new NetworkComputerDiscoverer();
            _adComputerDiscoverer = new ADComputerDiscoverer();
            
             _checkIfAgentProtectedFunc = CheckIfAgentIsProtectedByOtherVSS;
        }

        /// <summary>
        /// Guarded by _isRunning, so a second call while the thread exists only logs. If the
        /// culture code from the configuration cannot be turned into a CultureInfo, the error is
        /// logged and the thread runs with its default culture. _isRunning is set only after the
        /// thread has started.
        /// </summary>
        public void Start()
        {
            if (!_isRunning)
            {
                _processThread = new Thread(Process);
                _processThread.IsBackground = true;
                _processThread.Name = "DISCOVER";

                try
                {
                    var culture = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                    _processThread.CurrentCulture = culture;
                    _processThread.CurrentUICulture = culture;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("Error setting culture code on Computer Discovery Controller thread: {0}", Utility.GetExMessage(ex));
                }

                Logger.Instance.Trace("Computer Discovery Controller thread starting ...");
                _processThread.Start();
                Logger.Instance.Trace("Computer Discovery Controller thread started");

                _isRunning = true;
            }
            else
            {
                Logger.Instance.Trace("Computer Discovery Controller thread is already running.");
            }
        }

        /// <summary>
        /// Signals the shutdown event, which ends the Process loop, and waits up to 5000 ms for the
        /// thread to finish before calling Abort. Every exception is swallowed and _isRunning is
        /// cleared, so Start can create a new thread later.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (_processThread.ThreadState != ThreadState.Stopped)
                {
                    _events[SHUTDOWN_REQUEST_EVENT_ID].Set();
                    Logger.Instance.Trace("Thread Join ComputerDiscoveryController");
                    if (_processThread.Join(5000))
                    {
                        Logger.Instance.Trace("ComputerDiscoveryController thread stopped");
                    }
                    else
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting ComputerDiscoveryController");
                            _processThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Verbose("Failed to abort ComputerDiscoveryController, exception: " + ex); //abort made no difference
                        }
                    }
                }
                _isRunning = false;
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when the registry value is present and nonzero. A missing value gives
        /// the default 0. A missing key makes Registry.GetValue return null, and casting that to
        /// int throws, so the catch logs it and the result is false. Any failure therefore stops
        /// searching until the value is written.
        /// </summary>
        private static bool HasRunPostInstallWizard()
        {
            bool hasRun = false;
            int value = 0;

            try
            {
                value =
                (int)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZENVIVIO Business", "HasRunPostInstallWizard", 0);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get HasRunPostInstallWizard value from registry");
            }

            hasRun = !(value == 0);

            return hasRun;
        }

        /// <summary>
        /// Body of the discovery thread. It captures the configuration, refreshes the domain list,
        /// subscribes to config changes and deletes cloned agents once, then loops: search if due,
        /// compute how long to sleep, and wait on the events until the shutdown event is the one
        /// returned.
        /// </summary>
        void Process()
        {
            try
            {
                // Starts at -1, which matches no event index, and forceSearch and triggeredByUser
                // start false, so the first pass decides only from the time since the last
                // recorded run.
                Int32 waitResult = -1;

                Int32 timeout = 0;
                bool forceSearch = false;
                bool triggeredByUser = false;

                _enabledEndpointDiscovery = VssConfigCache.Config.EnableEndpointDiscovery;
                _discoveryTimeoutInMinutes = VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes;
                EnabledEndpointInquiry = VssConfigCache.Config.EnableEndpointInquiry;
                DiscoverySettings = VssConfigCache.Config.DiscoverySettings;

                // Done once at startup so the configured domain list reflects the domains the
                // network discoverer currently sees. A failure is logged inside and does not stop
                // the loop.
                UpdateDomainsInVSSConfig(_networkComputerDiscoverer, VssConfigCache.Config);

                // Subscribed only after the snapshots above are set, so OnVssConfigChanged has
                // values to compare against.
                VssConfigCache.VssConfigChanged += OnVssConfigChanged;

                DeleteClonedAgents();

                do
                {
                    // Stays zero when discovery is disabled, so with a positive interval only a
                    // user request or a forced search can start a pass.
                    var elapsedSinseLastSearch = new TimeSpan(0);

                    if (VssConfigCache.Config.EnableEndpointDiscovery)
                    {
                        elapsedSinseLastSearch = DateTime.UtcNow - VssConfigCache.Config.LastDiscovererRunAt;
                    }

                    Logger.Instance.Debug("Waked up by Search Now or Timeout - {0}, elapsed sinse last search {1} min., interval {2} min.", forceSearch, elapsedSinseLastSearch.TotalMinutes, VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes);

                    // A pass runs when the previous wait ended by timeout or SearchNow with
                    // discovery enabled, when the interval has passed, or when a user requested
                    // it. A user request runs even when discovery is disabled, because
                    // triggeredByUser does not depend on that flag.
                    if (forceSearch || elapsedSinseLastSearch.TotalMinutes > VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes || triggeredByUser)
                    {
                        // The status stays InProgress for the whole pass. SearchNow and
                        // OnVssConfigChanged signal only while it is Idle, so requests made during
                        // a pass are not queued.
                        ServiceStatusCache.Status.ComputerDiscoverer = VssSubSystemStatusEnum.InProgress;

                        SearchForComputers(DBALCache.DBAL, ComputerInquirerController.Instance, DBALCache.SiteGuid, triggeredByUser, HasRunPostInstallWizard());

                        ServiceStatusCache.Status.ComputerDiscoverer = VssSubSystemStatusEnum.Idle;

                        // The run time is stored in the shared configuration and is what the next
                        // iteration subtracts from the current time.
                        VssConfigCache.Config.LastDiscovererRunAt = DateTime.UtcNow;

                        timeout = VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes * 60 * 1000;
                    }
                    else
                    {
                        // Sleeps only for the rest of the interval. Example: interval 60 min and
                        // 45.7 min elapsed gives (60 - 45) * 60 * 1000 = 900000 ms. Whole minutes
                        // are cut off, so the wake can come slightly after the interval has
                        // passed, and the timeout then forces a search.
                        timeout = (VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes - (int)elapsedSinseLastSearch.TotalMinutes) * 60 * 1000;
                    }

                    if (VssConfigCache.Config.EnableEndpointDiscovery)
                    {
                        Logger.Instance.Verbose("ComputerDiscovery Controller will wake up at {0}", DateTime.Now.AddMilliseconds(timeout).ToString("G"));
                    }
                    else
                    {
                        Logger.Instance.Verbose("ComputerDiscovery Controller is disabled - sleep indefinitely");
                        // -1 is Timeout.Infinite for WaitAny, so only an event can wake the thread
                        // while discovery is disabled.
                        timeout = -1;
                    }

                    waitResult = WaitHandle.WaitAny(_events, timeout);
                    // A timeout forces a search even if the elapsed-time check would not be met
                    // yet. A config-change wake sets neither flag, so that iteration only
                    // recalculates the timeout from the new interval.
                    forceSearch = VssConfigCache.Config.EnableEndpointDiscovery && (waitResult == SEARCHNOW_EVENT_ID || waitResult == WaitHandle.WaitTimeout);
                    triggeredByUser = (waitResult == SEARCHNOW_EVENT_ID);

                } while (waitResult != SHUTDOWN_REQUEST_EVENT_ID);

            }
            catch (Exception ex)
            {
                // An abort from Stop surfaces here and is not logged. Any other exception ends the
                // loop and the thread, with no restart from this class.
                if (_processThread.ThreadState != ThreadState.AbortRequested)
                {
                    Logger.Instance.Verbose("ComputerDiscoveryController process loop thread failed. Exception: " + ex);
                }
            }
        }

        /// <summary>
        /// Takes the discoverer and configuration as parameters rather than reading the fields.
        /// Failures are logged, and the domain list is left as it was.
        /// </summary>
        void UpdateDomainsInVSSConfig(INetworkComputerDiscoverer networkComputerDiscoverer, IVssConfig config)
        {
            try
            {
                List<string> foundDomains;
                foundDomains = networkComputerDiscoverer.GetDomains();
                config.DiscoverySettings.UpdateDomains(foundDomains);
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerDiscoveryController failed to update domain list: Ex: " + ex);
            }
        }

        /// <summary>
        /// Acts only while the loop is running. Changes are detected against the snapshot fields,
        /// not against the previous configuration object.
        /// </summary>
        void OnVssConfigChanged()
        {
            if (_isRunning)
            {
                if (_enabledEndpointDiscovery != VssConfigCache.Config.EnableEndpointDiscovery)
                {
                    _enabledEndpointDiscovery = VssConfigCache.Config.EnableEndpointDiscovery;
                    Logger.Instance.Verbose("Endpoint Discovery was {0} in Site Properties.", _enabledEndpointDiscovery ? "enabled" : "disabled");
                    // Only a switch from disabled to enabled triggers an immediate search.
                    // Disabling takes effect at the next loop iteration, which then waits without
                    // a timeout.
                    if (_enabledEndpointDiscovery)
                    {
                        SearchNow();
                    }
                }
                if (_discoveryTimeoutInMinutes != VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes)
                {
                    Logger.Instance.Verbose("Search interval changed from {0} -> {1} min.", _discoveryTimeoutInMinutes, VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes);
                    _discoveryTimeoutInMinutes = VssConfigCache.Config.ComputerDiscoveryTimeoutInMinutes;
                    // Wakes the loop only when no pass is running, so it recomputes its sleep with
                    // the new interval. During a pass the new value is read anyway when the pass
                    // ends.
                    if (ServiceStatusCache.Status.ComputerDiscoverer == VssSubSystemStatusEnum.Idle)
                    {
                        _events[CONFIG_CHANGED_EVENT_ID].Set();
                    }
                }
                EnabledEndpointInquiry = VssConfigCache.Config.EnableEndpointInquiry;
                // The settings are copied in whenever Compare returns true for the current
                // configuration's settings.
                if (DiscoverySettings.Compare(VssConfigCache.Config.DiscoverySettings))
                {
                    DiscoverySettings = VssConfigCache.Config.DiscoverySettings;
                }
            }
        }

        /// <summary>
        /// Runs once per thread start, before the first search. The chunk size comes from the
        /// configuration and is passed to the database layer. Errors are logged and do not stop
        /// discovery.
        /// </summary>
        static void DeleteClonedAgents()
        {
            try
            {
                var chunkSize = VssConfigCache.Config.ChunkSizeToPurgeAgents;
                DBALCache.DBAL.DeleteClonedAgents(chunkSize);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Deletion of cloned agents failed.");
            }
        }

        /// <summary>
        /// Skips the pass entirely until the registry shows the post-install wizard has run.
        /// NetBIOS discovery always runs first, and Active Directory discovery follows only when
        /// endpoint inquiry is enabled at that moment.
        /// </summary>
        void SearchForComputers(IDBAL dbal, IComputerInquirerController inquirer, String siteGuid, bool triggeredByUser, bool hasRunPostInstallWizard)
        {
            // VEN-21399 - do not search while completing the initial site setup
            if (!hasRunPostInstallWizard)
            {
                return;
            }

            // A site with no default policy is not searched; the pass is skipped and logged.
            var defaultPolicy = dbal.GetPolicies(siteGuid).Values.Where(p => p.IsDefault).FirstOrDefault();
            if (defaultPolicy == null)
            {
                Logger.Instance.Verbose("No default policy found, computer search skipped.");
                return;
            }
            // Every computer saved during this pass is given this policy unless it is matched to
            // the Mac default policy in SaveComputersToDB.
            var defaultPolicyGuid = defaultPolicy.GUID;

            SearchAndSaveThroughNetBIOS(dbal, inquirer, siteGuid, defaultPolicyGuid, triggeredByUser);
            if (EnabledEndpointInquiry)
            {
                SearchAndSaveThroughAD(dbal, inquirer, siteGuid, defaultPolicyGuid);
            }
            else
            {
                Logger.Instance.Verbose("Endpoint Inquiry is OFF, search through AD won't be performed.");
            } 
        }

        /// <summary>
        /// Saves whatever Active Directory returns, then calls the inquirer with an empty list and
        /// the AD trigger even when nothing was found. Any exception, from the search or the save,
        /// is logged and ends only this half of the pass.
        /// </summary>
        void SearchAndSaveThroughAD(IDBAL dbal, IComputerInquirerController inquirer, String siteGuid, String defaultPolicyGuid)
        {
            try
            {
                Logger.Instance.Verbose("Searching for computers using Active Directory...");
                List<DiscoveredComputer> computers = null;
                computers = _adComputerDiscoverer.SearchForComputers();
                if (computers.Count > 0)
                {
                    SaveComputersToDB(dbal, siteGuid, defaultPolicyGuid, computers);
                }
                inquirer.InquireNow(InquiryTriggerEnum.ByDiscovererForADFoundComputers, new List<string>());
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerDiscoveryController failed to fetch machines using Active Directory. Exception: " + ex);
            }
        }

        /// <summary>
        /// Searches each selected domain in turn and saves its computers. New agents are passed to
        /// the inquirer per domain, and an error in one domain ends the remaining domains for this
        /// pass.
        /// </summary>
        void SearchAndSaveThroughNetBIOS(IDBAL dbal, IComputerInquirerController inquirer, String siteGuid, String defaultPolicyGuid, bool triggeredByUser)
        {
            try
            {
                Logger.Instance.Verbose("Searching for computers on the network...");
                List<string> computersBeingInquired = null;

                // The list is built before the search, so agents saved during this pass are not in
                // it. It reads from DBALCache rather than the dbal parameter.
                if (triggeredByUser) // gather all computers which need credentials and inquire them if any found. 
                {
                    computersBeingInquired = DBALCache.DBAL.GetAgents(DBALCache.SiteGuid).Values.Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.FailedReadyForInquiry || a.AGENTSTATUSENUM == AgentStatusEnum.ComputerNeedsCredentials).Select(a => a.AGENTGUID).ToList();
                }

                List<string> foundDomains = null;

                // An empty domain list is treated like all domains. Example: with all-domains off
                // and entries A (checked) and B (unchecked), only A is searched.
                if (DiscoverySettings.DiscoverComputersOnAllDomains || DiscoverySettings.Domains.Count == 0)
                {
                    foundDomains = _networkComputerDiscoverer.GetDomains();
                }
                else
                {
                    foundDomains = DiscoverySettings.Domains.Where(d => d.Checked).Select(d => d.Name).ToList();
                }

                foreach (string domain in foundDomains)
                {
                    List<DiscoveredComputer> computers = _networkComputerDiscoverer.SearchForComputers(domain);

                    if (computers.Count > 0)
                    {
                        List<String> computersToBeInquired = SaveComputersToDB(dbal, siteGuid, defaultPolicyGuid, computers);
                        if (computersToBeInquired.Count > 0)
                        {
                            if (EnabledEndpointInquiry)
                            {
                                // The trigger tells the inquirer whether this batch came from a
                                // user's SearchNow or from a scheduled pass.
                                InquiryTriggerEnum trigger = triggeredByUser ? InquiryTriggerEnum.ByUser : InquiryTriggerEnum.ByDiscovererForNetBIOSFoundComputers;
                                inquirer.InquireNow(trigger, computersToBeInquired);
                            }
                            else
                            {
                                Logger.Instance.Verbose("Endpoint Inquiry is OFF, no sense to notify Inquirer.");
                            }
                        }
                    }
                }

                if (EnabledEndpointInquiry)
                {
                    // ToList never returns null, so on every user-triggered pass this call is
                    // made, with an empty list when no agents were waiting.
                    if (triggeredByUser && computersBeingInquired != null)
                    {
                        Logger.Instance.Verbose("Search triggered by user and there are computers in ComputerNeedsCredentials status - inquire them.");
                        ComputerInquirerController.Instance.InquireNow(InquiryTriggerEnum.QueryFailed, computersBeingInquired);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerDiscoveryController failed to fetch machines using NetBIOS. Exception: " + ex);
            }
        }

        /// <summary>
        /// Matches each discovered computer to a registered agent, saves new ones, and updates some
        /// existing ones. It returns the GUIDs that should be inquired: new agents not marked
        /// Misconfigured, and dead agents found again. Each computer has its own try block, so one
        /// failure skips only that computer. A failure in loading policies or agents returns an
        /// empty list.
        /// </summary>
        List<String> SaveComputersToDB(IDBAL dbal, String siteGuid, String defaultPolicyGuid, List<DiscoveredComputer> computers)
        {
            List<String> computersIdsToBeInquired = new List<string>();

            try
            {
                Dictionary<String, PolicyXmlData> policies = dbal.GetPolicies(siteGuid);

                var defaultMacPolicy = policies.Values.Where(p => p.IsMacDefault).FirstOrDefault();
                String defaultMacPolicyGuid = defaultMacPolicy != null ? defaultMacPolicy.GUID : null;
                // Agents are loaded once per call. New agents are added to this list below, so a
                // computer reported twice in the same batch matches the agent saved for its first
                // occurrence.
                List<AgentData> registeredAgents = dbal.GetAgents(siteGuid).Values.ToList();

                foreach (var computer in computers)
                {
                    try
                    {
                        // Name and domain are compared after ToUpper, so case differences do not
                        // create duplicate agents.
                        AgentData existent = registeredAgents.Where(a => a.AGENTNAME.ToUpper() == computer.Name.ToUpper() && a.AGENTDOMAIN.ToUpper() == computer.Domain.ToUpper()).FirstOrDefault();

                        // agents without a domain are causing problems.
                        // search the database once more for just an agent name match.
                        if (existent == null)
                        {
                            existent = registeredAgents.Where(a => a.AGENTNAME.ToUpper() == computer.Name.ToUpper() && string.IsNullOrEmpty(a.AGENTDOMAIN)).FirstOrDefault();
                            if (existent != null)
                            {
                                Logger.Instance.Verbose("Ecountered an agent without a domain.  Agent info will not be updated and a new agent will NOT be created.  Agent: {0} - Id: {1}", existent.AGENTNAME, existent.AGENTGUID);
                                // An agent with the same name but an empty domain blocks the
                                // computer completely: nothing is created or updated for it.
                                continue;
                            }
                        }

                        //Deal with long computer names
                        if (existent == null && computer.Name.Length >= 15)
                        {
                            // Fallback for names of 15 characters or more. Example: discovered
                            // "ACCOUNTING-WORKSTATION" gives the prefix "ACCOUNTING-WORK", and a
                            // registered agent whose name starts with it matches only if its
                            // domain and IP address are also the same.
                            existent = registeredAgents.Cast<AgentData>().Where(agt => agt.AGENTNAME.ToUpper().StartsWith(computer.Name.ToUpper().Substring(0, 15)) && agt.AGENTDOMAIN.ToUpper() == computer.Domain.ToUpper() && agt.AGENTIP == computer.IPAddress).FirstOrDefault();
                        }

                        // Existing agents are only reconsidered when the discovery type is OS, so
                        // in the else branch below the type is always OS and statusNew is 43 or
                        // 42.
                        if (existent == null || computer.DiscoveryType == ComputerDiscoveryTypeEnum.OS)
                        {
                            // 40 stays for discovery types that the switch does not handle.
                            int statusNew = 40;

                            switch (computer.DiscoveryType)
                            {
                                case ComputerDiscoveryTypeEnum.IP: statusNew = 43; break;
                                case ComputerDiscoveryTypeEnum.OS:
                                    statusNew = 43;
                                    if (!IsWindowsComputer(computer))
                                    {
                                        statusNew = 42;
                                    }
                                    break;
                                case ComputerDiscoveryTypeEnum.ActiveDirectory:
                                    statusNew = 40;
                                    // Active Directory entries get 42 when both OS fields are
                                    // empty, or when the OS name does not contain WINDOWS in any
                                    // case.
                                    if (computer.ADOperatingSystemVersion.Length == 0 && computer.ADOperatingSystem.Length == 0)
                                    {
                                        statusNew = 42;
                                        Logger.Instance.Verbose("Active Directory computer {0} status set to Dead because AD Operating System version could not be determined.", computer.Name);
                                    }
                                    else if (!computer.ADOperatingSystem.ToUpper().Contains("WINDOWS"))
                                    {
                                        statusNew = 42;
                                        Logger.Instance.Verbose("Active Directory computer {0} status set to Dead because AD Operating System name could not be determined.", computer.Name);
                                    }
                                    break;
                            }

                            if (existent == null)
                            {
                                // Chooses the Mac default policy when the OS name contains MAC. If
                                // the site has no Mac default policy the key is null, the
                                // dictionary indexer throws, and the per-computer catch logs it,
                                // so that computer is not saved.
                                var macOS = computer.ADOperatingSystem.ToUpper().Contains("MAC") ? defaultMacPolicyGuid : defaultPolicyGuid;
                                var agentType = policies[macOS].AgentSettings.AgentType;

                                // An agent type of 0 on the chosen policy falls back to the type
                                // on the default policy.
                                if (agentType == 0)
                                    agentType = policies[defaultPolicyGuid].AgentSettings.AgentType;


                                existent = new AgentData()
                                {
                                    AGENTNAME = computer.Name.ToUpper(),
                                    AGENTDOMAIN = computer.Domain,
                                    AGENTGUID = Common.Cryptography.Hashing.NewGuid, //use a new guid
                                    AGENTMAGICNUMBER = Common.Cryptography.Hashing.Base64KeyGenerator(),
                                    POLICYGUID = macOS,
                                    AGENTIP = computer.IPAddress,
                                    AGENTSTATUS = statusNew, //AgentStatusEnum.Unknown is not saveable, it's only a return value
                                    AGENTOS = computer.ADOperatingSystem,
                                    AGENTOSCODE = computer.ADOperatingSystemVersion,
                                    DEVICEMODEL = computer.DiscoveryType == ComputerDiscoveryTypeEnum.OS ? computer.NMajor + " " + computer.NMinor : String.Empty,
                                    DISCOVERYTYPE = (Int32)computer.DiscoveryType,
                                    AGENTSKU = agentType
                                };

                                // The check runs before the save, so a status it sets is what gets
                                // stored.
                                if (_checkIfAgentProtectedFunc != null)
                                {
                                    _checkIfAgentProtectedFunc(existent);
                                }

                                Logger.Instance.Verbose("Saving new computer {0} - {1} - {2} : {3}", existent.AGENTNAME, existent.AGENTDOMAIN, existent.AGENTSTATUSENUM.Description(), existent.DEVICEMODEL);

                                dbal.SaveAgent(existent);
                                // Keeps the in-memory list in step with the database for the rest
                                // of the batch.
                                registeredAgents.Add(existent);
                                // Agents that answered the protection check are saved but not
                                // queued for inquiry.
                                if (existent.AGENTSTATUSENUM != AgentStatusEnum.Misconfigured)
                                {
                                    computersIdsToBeInquired.Add(existent.AGENTGUID);
                                }
                            }
                            else
                            {
                                //computer is in dead status, but we found it 
                                if (existent.AGENTSTATUSENUM == AgentStatusEnum.ComputerDead)
                                {
                                    // Only dead agents whose reported major version is 5 or 6 are
                                    // revived. They get the new status and discovery type, lose
                                    // their not-found time, and are queued for inquiry, and
                                    // continue skips the unprotected-update step.
                                    if (computer.NMajor == 5 || computer.NMajor == 6) // just visible computers
                                    {
                                        existent.DISCOVERYTYPE = (Int32)computer.DiscoveryType;
                                        existent.AGENTSTATUS = statusNew;
                                        existent.NOTFOUNDAT = Utility.NEVER;
                                        Logger.Instance.Verbose("Updating computer {0} status from Dead to NeedsInquiry.", existent.AGENTNAME);
                                        dbal.SaveAgent(existent);
                                        computersIdsToBeInquired.Add(existent.AGENTGUID);
                                        continue;
                                    }
                                }

                                // Only unprotected agents have their stored info refreshed, and
                                // only when a field differs or the new status is 42, which avoids
                                // a save on every pass.
                                if (existent != null && existent.IsUnprotected)
                                {
                                    //avoid updating frequently
                                    if (existent.AGENTIP != computer.IPAddress ||
                                        existent.AGENTOS != computer.ADOperatingSystem ||
                                        existent.AGENTOSCODE != computer.ADOperatingSystemVersion ||
                                        existent.DEVICEMODEL != computer.NMajor + " " + computer.NMinor ||
                                        existent.DISCOVERYTYPE != (Int32)computer.DiscoveryType
                                        || statusNew == 42 // it means a computer became an MAC
                                    )
                                    {
                                        existent.AGENTIP = computer.IPAddress;
                                        existent.AGENTOS = computer.ADOperatingSystem;
                                        existent.AGENTOSCODE = computer.ADOperatingSystemVersion;
                                        existent.DEVICEMODEL = computer.NMajor + " " + computer.NMinor;

                                        if (computer.DiscoveryType == ComputerDiscoveryTypeEnum.OS)
                                        {
                                            existent.DISCOVERYTYPE = (Int32)computer.DiscoveryType;
                                        }

                                        // Of the possible statuses, only 42 is written onto an
                                        // existing agent here.
                                        if (statusNew == 42)
                                        {
                                            existent.AGENTSTATUS = statusNew;
                                        }
                                        Logger.Instance.Debug("Updating computer info {0}.", existent.AGENTIP);
                                        dbal.SaveAgent(existent);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "ComputerDiscoveryController failed to save computer to database.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerDiscoveryController could not save computers to database. Exception: " + ex);
            }
            // Also returned after a failure partway through, carrying the GUIDs collected before
            // it.
            return computersIdsToBeInquired;
        }

        /// <summary>
        /// Major version 5 or 6, or an OS name containing WINDOWS in any case, counts as Windows.
        /// Example: major version 10 with an empty OS name gives false, so SaveComputersToDB
        /// assigns 42.
        /// </summary>
        Boolean IsWindowsComputer(DiscoveredComputer computer)
        {
            bool isWindowsMachine = false;

            if (computer.NMajor == 5 || computer.NMajor == 6)
            {
                isWindowsMachine = true;

            }
            else if (computer.ADOperatingSystem.ToUpper().Contains("WINDOWS"))
            {
                isWindowsMachine = true;
            }
            else
            {
                Logger.Instance.Trace("The discovered machine might not be running Windows. Name: {0}, OS: {1}, Version: {2}.{3}", computer.Name, computer.ADOperatingSystem, computer.NMajor, computer.NMinor);
            }
            return isWindowsMachine;
        }

        /// <summary>
        /// Sends a hello to the agent port at the agent's IP, with a 5000 ms timeout. If the call
        /// returns without throwing, the agent is marked Misconfigured, so it is saved but not
        /// inquired. A failed call is the expected result for an unprotected computer: it is logged
        /// at Debug and leaves the status unchanged. Agents with no IP are not queried.
        /// </summary>
        void CheckIfAgentIsProtectedByOtherVSS(AgentData agent)
        {
            try
            {
                if (_queryComputers == null)
                {
                    _queryComputers = new CounterSpyAgentCommands();
                    _queryComputers.Timeout = 5000;
                }

                if (!String.IsNullOrEmpty(agent.AGENTIP))
                {
                    _queryComputers.AgentUrl = "http://" + agent.AGENTIP + ":" + Convert.ToString(agent.AGENTPORT) + "/Invoke?Handler=CounterSpyAgentSoapService";
                    // ping the PC
                    Logger.Instance.Verbose("Query PC if it's already protected: {0}, {1} IP: {2}", agent.AGENTGUID, agent.AGENTNAME, agent.AGENTIP);
                    _queryComputers.SayHello(agent.AGENTGUID);

                    agent.AGENTSTATUSENUM = AgentStatusEnum.Misconfigured;
                    Logger.Instance.Verbose("Set discovered PC: {0} as {1}", agent.AGENTNAME, agent.AGENTSTATUSENUM);
                }
            }
            catch (Exception ex)
            {
                // do not log the stack trace - only info message as it occurs in case unprotected PC and it's not depend on username/password.
                Logger.Instance.Debug("AgentClientController::SayHello Exception: {0} {1}", _queryComputers.AgentUrl, Utility.GetExMessage(ex));
            }
        }

        /// <summary>
        /// Signals only while the thread runs and no pass is in progress. A request made during a
        /// pass is dropped, not queued. Process treats the signal as user-triggered.
        /// </summary>
        public void SearchNow()
        {
            if (_isRunning && ServiceStatusCache.Status.ComputerDiscoverer == VssSubSystemStatusEnum.Idle)
            {
                _events[SEARCHNOW_EVENT_ID].Set();
                Logger.Instance.Verbose("ComputerInquirer started on request");
            }
        }
    }
}
