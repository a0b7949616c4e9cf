/*
 * Runs one background worker that logs into known computers over WMI, falling back to Win32, and
 * records in the database whether each one is reachable, needs credentials, is not found or has
 * gone dead, along with details about it and the virtual machines it hosts. Callers ask for work
 * through InquireNow. It puts agent GUIDs into a locked priority queue and sets one of seven
 * auto-reset events, whose index is the trigger. The Process loop waits on those events or on a
 * configured timeout, then runs InquireAllComputers for the trigger it received. Each pass picks
 * agents by status and hands them to InquireComputers, which empties the priority queue before
 * every agent so on-demand requests go first. InquireNow does nothing until the worker has set
 * _isRunning; Stop sets event 0, clears that flag so every loop bails out, and aborts the thread
 * if it has not exited within five seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.ComputerDiscovery;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Deployment;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.ComputerDiscovery;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace ZENVIVIO.Business.ServiceLibrary.Deployment
{
    /// <summary>
    /// Discovers and refreshes computer status
    /// </summary>
    public class ComputerInquirerController : IComputerInquirerController
    {
        #region Constants

        /// <summary>
        /// Index of the shutdown event in _events; the worker loop ends only when WaitAny returns
        /// this index, and because WaitAny reports the lowest signaled index, a shutdown wins over
        /// any trigger set at the same time.
        /// </summary>
        private const int SHUTDOWN_REQUEST_EVENT_ID = 0;
        /// <summary>
        /// Days a failing computer not discovered through Active Directory may stay
        /// ComputerNotFound before InquireComputer marks it NotAccessible. With NOTFOUNDAT stamped
        /// on day 0, a failed login on day 4 passes the UtcNow minus 3 days test and one on day 2
        /// does not.
        /// </summary>
        private const short DAYS_TO_MARK_AS_DEAD = 3;
        #endregion

        #region Variables

        /// <summary>
        /// The worker created by Start; Stop reads its ThreadState, joins it and aborts it if
        /// needed.
        /// </summary>
        private Thread _processThread;
        /// <summary>
        /// Backing fields for LoginWMI and LoginWin32, filled on first read.
        /// </summary>
        private ILoginMethodology _loginThroughWMI;
        private ILoginMethodology _loginThroughWin32;
        #endregion

        #region Properties

        /// <summary>
        /// Set true by Process when the worker begins and cleared by Stop; every loop over agents,
        /// queue items or credentials checks it, so a stop request ends a pass between computers or
        /// between login attempts.
        /// </summary>
        private bool _isRunning { get; set; }
        /// <summary>
        /// True only while InquireAllComputers runs; InquireNow reads it to avoid setting trigger
        /// events in the middle of a pass.
        /// </summary>
        private bool _isProcessing { get; set; }

        /// <summary>
        /// The single shared controller, built by the static initializer because the constructor is
        /// private.
        /// </summary>
        public static ComputerInquirerController Instance { get { return _singleton; } }

        #endregion

        #region Procedures

        /// <summary>
        /// Enqueues each GUID with its trigger unless that GUID is already waiting, in which case
        /// the earlier trigger is kept. isNotEmpty is taken before the loop, so when the queue
        /// starts empty every GUID in the list is enqueued, duplicates included: an empty queue
        /// with list [A, A] becomes [A, A], while queue [A] with list [A, B] only gains B.
        /// </summary>
        private void AddAgentsToPriorityQueue(List<string> agentGuids, InquiryTriggerEnum trigger)
        {
            lock (_syncRoot)
            {
                bool isNotEmpty = (_priorityQueue.Count != 0);

                foreach (var guid in agentGuids)
                {
                    if ((isNotEmpty == false) || (_priorityQueue.Any(i => i.Item1 == guid) == false))
                    {
                        _priorityQueue.Enqueue(new Pair<string, InquiryTriggerEnum>(guid, trigger));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a snapshot taken under the lock. Another thread may add or remove items right
        /// after it returns, which is why GetNextFromPriorityQueue can still come back with null.
        /// </summary>
        private bool IsPriorityQueueEmpty()
        {
            var isQueueEmpty = true;

            lock (_syncRoot)
            {
                isQueueEmpty = (_priorityQueue.Count == 0);
            }

            return isQueueEmpty;
        }


        /// <summary>
        /// Dequeues the oldest pair under the lock, or returns null when the queue has emptied
        /// since the caller last checked.
        /// </summary>
        private Pair<string, InquiryTriggerEnum> GetNextFromPriorityQueue()
        {
            Pair<string, InquiryTriggerEnum> next = null;

            lock (_syncRoot)
            {
                if (_priorityQueue.Count > 0)
                {
                    Logger.Instance.Debug("Priority queue contains {0} computers...", _priorityQueue.Count);

                    next = _priorityQueue.Dequeue();
                }
            }

            return next;
        }

        /// <summary>
        /// Login strategy tried first for each credential; the instance is created on first read
        /// and reused after that.
        /// </summary>
        public ILoginMethodology LoginWMI
        {
            get { return _loginThroughWMI ?? (_loginThroughWMI = new LoginThroughWMI()); }
            private set { _loginThroughWMI = value; }
        }

        /// <summary>
        /// Fallback login strategy, tried only after a WMI attempt fails with a status other than
        /// InternalUnknownError; created on first read.
        /// </summary>
        public ILoginMethodology LoginWin32
        {
            get { return _loginThroughWin32 ?? (_loginThroughWin32 = new LoginThroughWin32()); }
            private set { _loginThroughWin32 = value; }
        }

        #endregion

        #region Object-state

        /// <summary>
        /// Guards _priorityQueue and _enabledEndpointInquiry, which are used both by the worker
        /// thread and by callers of InquireNow and the config-changed handler.
        /// </summary>
        private object _syncRoot = new object();

        /// <summary>
        /// Seven auto-reset events for WaitAny. Index 0 is shutdown, and every other index is the
        /// integer value of the InquiryTriggerEnum it signals, because Process casts the returned
        /// index straight to the trigger. The wait itself clears the event it returns.
        /// </summary>
        private AutoResetEvent[] _events = new AutoResetEvent[] { new AutoResetEvent(false),
                                                                  new AutoResetEvent(false),
                                                                  new AutoResetEvent(false),
                                                                  new AutoResetEvent(false),
                                                                  new AutoResetEvent(false),
                                                                  new AutoResetEvent(false),
                                                                  new AutoResetEvent(false) };

        // Queue for processing agents on demand
        private Queue<Pair<string, InquiryTriggerEnum>> _priorityQueue = new Queue<Pair<string, InquiryTriggerEnum>>();

        /// <summary>
        /// Last seen value of the EnableEndpointInquiry setting. OnVssConfigChanged compares
        /// against it to detect a switch, and InquireComputers reads it to end a pass once inquiry
        /// is turned off.
        /// </summary>
        private bool _enabledEndpointInquiry = true;

        private static ComputerInquirerController _singleton = new ComputerInquirerController();

        #endregion

        private ComputerInquirerController()
        {
        }

        #region Thread's entry-point

        /// <summary>
        /// Creates and starts the worker unless it is already marked running. It is a background
        /// thread, so it does not keep the process alive. Its cultures are set from the installed
        /// language before it starts; if that lookup or CultureInfo fails, the error is logged and
        /// the thread starts with its default culture.
        /// </summary>
        public void Start()
        {
            if (!_isRunning)
            {
                _processThread = new Thread(this.Process);
                _processThread.IsBackground = true;
                _processThread.Name = "INQUIRER";
                // Bug: 41826
                // Computer Inquirer thread culture is not set
                // Reason: Unknown 
                // Resolution: setting thread cultures to installed language on service start
                try
                {
                    var culture = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                    _processThread.CurrentCulture = culture;
                    _processThread.CurrentUICulture = culture;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error("Error setting culture code on Computer Inquirer Controller thread: {0}", Utility.GetExMessage(ex));
                }

                Logger.Instance.Trace("Computer Inquirer Controller thread starting ...");
                _processThread.Start();
                Logger.Instance.Trace("Computer Inquirer Controller thread started");
            }
            else
            {
                Logger.Instance.Trace("Computer Inquirer Controller thread is already running.");
            }
        }

        /// <summary>
        /// Requests shutdown by setting event 0 and clearing _isRunning, so both the wait in
        /// Process and any pass in progress stop. It then waits at most five seconds before
        /// aborting the thread. The outer catch also covers a Stop made before Start, when
        /// _processThread is still null.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (_processThread.ThreadState != ThreadState.Stopped)
                {
                    _events[SHUTDOWN_REQUEST_EVENT_ID].Set();
                    _isRunning = false;
                    Logger.Instance.Trace("Thread Join ComputerInquirerController");
                    if (!_processThread.Join(5000))
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting ComputerInquirerController");
                            _processThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Verbose("Failed to abort ComputerInquirerController " + ex.ToString());
                        }
                    }
                    else
                    {
                        Logger.Instance.Trace("ComputerInquirerController thread stopped");
                    }
                }
            }
            catch
            {
                Logger.Instance.Debug("Failed to abort ComputerInquirerController");
            }
        }

        /// <summary>
        /// Entry-point for the thread
        /// </summary>
        private void Process()
        {
            try
            {
                int eventThatWasSet = -1; // -1 for timeout.
                _isRunning = true;
                int workInterval = 0;
                // True after any wake other than shutdown while inquiry is enabled, so from the
                // second pass on a timeout or any trigger event starts a pass without the
                // elapsed-time test. It is false on the first pass, which runs only if the last
                // run is overdue or an agent-GUID trigger is set.
                bool CheckEnabledEndpointInquiryChanged = false;
                InquiryTriggerEnum trigger = InquiryTriggerEnum.ByUnknown;

                // Seeds the cached flag before subscribing, so the handler compares against the
                // value in force when the loop started.
                EnabledEndpointInquiry = VssConfigCache.Config.EnableEndpointInquiry;

                // The handler runs on whichever thread raises the event; it only updates the flag
                // and may set a wake-up event.
                VssConfigCache.VssConfigChanged += OnVssConfigChanged;

                do
                {
                    // With inquiry disabled the elapsed time stays zero. The timeout test below
                    // then never fires, so while inquiry stays disabled only the two agent-GUID
                    // triggers can start a pass.
                    TimeSpan timeSinceLastRun = new TimeSpan(0);
                    if (VssConfigCache.Config.EnableEndpointInquiry)
                        timeSinceLastRun = DateTime.UtcNow - VssConfigCache.Config.LastInquirerRunAt;
                    Logger.Instance.Debug(
                      "Waked up by event or Timeout - {0}, elapsed sinse last inquiry {1} min., interval {2} min.",
                      CheckEnabledEndpointInquiryChanged, timeSinceLastRun.TotalMinutes, VssConfigCache.Config.ComputerInquirerTimeoutInMinutes);

                    if (CheckEnabledEndpointInquiryChanged
                        || timeSinceLastRun.TotalMinutes > VssConfigCache.Config.ComputerInquirerTimeoutInMinutes
                        || trigger == InquiryTriggerEnum.ByAgentGuidWithCacheStatsUpdateRequired
                        || trigger == InquiryTriggerEnum.ByAgentGuidAndInventoryUpdateRequired
                       )
                    {
                        var deploymentSettings = VssConfigCache.Config.DeploymentSettings;

                        if (_isRunning)
                        {
                            // Before the pass, the stored time is pushed one minute past the
                            // timeout into the past. While the pass runs, or if it ends because
                            // the worker is stopping, the last run therefore reads as overdue and
                            // the next check starts a new pass. It is set to now only when the
                            // pass finishes with _isRunning still true.
                            VssConfigCache.Config.LastInquirerRunAt = DateTime.UtcNow.AddMinutes(-VssConfigCache.Config.ComputerInquirerTimeoutInMinutes - 1);

                            // This will determine the status of an agents machine if it
                            // can actually be reached.
                            InquireAllComputers(DBALCache.DBAL, deploymentSettings, DBALCache.SiteGuid, trigger, PolicyListCache.Instance.DefaultPolicyGUID);

                            if (_isRunning)
                            {
                                VssConfigCache.Config.LastInquirerRunAt = DateTime.UtcNow;
                            }
                        }

                        // After a pass the full timeout is waited; for example, 30 minutes gives
                        // 1,800,000 ms.
                        workInterval = VssConfigCache.Config.ComputerInquirerTimeoutInMinutes * 60 * 1000;
                    }
                    else
                    {
                        // Otherwise only the remaining time is waited, with the elapsed minutes
                        // truncated: a timeout of 60 with 20.7 minutes elapsed gives (60 - 20) *
                        // 60000 = 2,400,000 ms.
                        workInterval = (VssConfigCache.Config.ComputerInquirerTimeoutInMinutes - (int)timeSinceLastRun.TotalMinutes) * 60 * 1000;
                    }

                    if (_isRunning)
                    {
                        if (VssConfigCache.Config.EnableEndpointInquiry)
                        {
                            Logger.Instance.Trace("ComputerInquirer Controller will wake up at {0}", DateTime.Now.AddMilliseconds(workInterval).ToString("G"));
                        }
                        else
                        {
                            Logger.Instance.Verbose("ComputerInquirer Controller is disabled - sleep indefinitely");
                            // -1 is Timeout.Infinite for WaitAny, so the loop waits until some
                            // event is set, such as the one OnVssConfigChanged sets when inquiry
                            // is turned back on.
                            workInterval = -1;
                        }
                    }

                    // Returns the index of the signaled event or WaitHandle.WaitTimeout. When
                    // several events are set, the lowest index is returned and only that event is
                    // reset, so the others wake the next wait at once.
                    eventThatWasSet = WaitHandle.WaitAny(_events, workInterval, false);

                    // A timeout maps to ByUnknown, which InquireAllComputers handles like Regular;
                    // an event index is cast straight to the trigger for the next pass.
                    trigger = (InquiryTriggerEnum)(eventThatWasSet == WaitHandle.WaitTimeout ? (int)InquiryTriggerEnum.ByUnknown : eventThatWasSet);
                    Logger.Instance.Trace("ComputerInquirer Controller trigger {0}.", trigger);

                    CheckEnabledEndpointInquiryChanged = (VssConfigCache.Config.EnableEndpointInquiry && (eventThatWasSet != SHUTDOWN_REQUEST_EVENT_ID));

                } while (eventThatWasSet != SHUTDOWN_REQUEST_EVENT_ID);
            }
            catch (Exception ex)
            {
                // An abort from Stop raises ThreadAbortException here, and that case is not
                // logged.
                if (_processThread.ThreadState != ThreadState.AbortRequested)
                {
                    Logger.Instance.Verbose("ComputerInquirerController process loop thread failed." + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Lock-protected access to the cached flag; the worker reads it between computers and the
        /// config-changed handler writes it.
        /// </summary>
        private bool EnabledEndpointInquiry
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

        /// <summary>
        /// Acts only on a real change while the worker runs. It records the new value and, on a
        /// switch to enabled, sets the event at index 5 to wake a loop that may be waiting
        /// indefinitely. A switch to disabled only updates the flag: InquireComputers checks it
        /// before each computer and ends the pass, and the loop then waits indefinitely after its
        /// next wake.
        /// </summary>
        private void OnVssConfigChanged()
        {
            if (_isRunning && (EnabledEndpointInquiry != VssConfigCache.Config.EnableEndpointInquiry))
            {
                Logger.Instance.Verbose("Endpoint Inquiry changed {0} -> {1} in Site Properties.",
                    EnabledEndpointInquiry ? "ON" : "OFF", VssConfigCache.Config.EnableEndpointInquiry ? "ON" : "OFF");
                EnabledEndpointInquiry = VssConfigCache.Config.EnableEndpointInquiry;
                if (EnabledEndpointInquiry)
                {
                    _events[5].Set();
                }
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// This will update the status of each of the agents machines
        /// </summary>
        private void InquireComputers(IDBAL dbal, IDeploymentSettings deploymentSettings, List<AgentData> agents, Func<string, string> GetHostIPv4Entry, string defaultPolicyGuid)
        {
            // GUIDs inquired from the priority queue during this pass, so the same computer is not
            // inquired a second time when the pass reaches it in the agents list.
            var processedByPriorityGuids = new List<string>();

            Logger.Instance.Verbose("Inquiring {0} computers...", agents.Count);

            foreach (AgentData agent in agents)
            {
                // Queued requests are handled before each computer, so an on-demand inquiry waits
                // at most for the computer currently being inquired.
                if (!IsPriorityQueueEmpty())
                {
                    ProcessPriorityQueue(dbal, deploymentSettings, GetHostIPv4Entry, processedByPriorityGuids, defaultPolicyGuid);
                }

                // Checked after the queue is emptied, so turning inquiry off or stopping ends the
                // pass with the remaining computers untouched.
                if (!_isRunning || (!EnabledEndpointInquiry))
                {
                    return;
                }

                if (!processedByPriorityGuids.Contains(agent.AGENTGUID))
                {
                    InquireComputer(dbal, deploymentSettings, agent.AGENTGUID, GetHostIPv4Entry, defaultPolicyGuid, false);
                }
            }
        }

        /// <summary>
        /// Dequeues and inquires until the queue is empty or the worker stops. With inquiry
        /// disabled, items are still dequeued, but only the two agent-GUID triggers are inquired
        /// and the rest are dropped. Only ByAgentGuidAndInventoryUpdateRequired counts as a manual
        /// request, which lets InquireComputer reach protected agents and leaves their status
        /// unchanged.
        /// </summary>
        private void ProcessPriorityQueue(IDBAL dbal, IDeploymentSettings deploymentSettings, Func<string, string> GetHostIPv4Entry, List<string> processedByPriorityGuids, string defaultPolicyGuid)
        {
            while (!IsPriorityQueueEmpty() && _isRunning)
            {
                var guidAndTrigger = GetNextFromPriorityQueue();

                if (guidAndTrigger != null)
                {
                    if (EnabledEndpointInquiry
                        || guidAndTrigger.Item2 == InquiryTriggerEnum.ByAgentGuidWithCacheStatsUpdateRequired
                        || guidAndTrigger.Item2 == InquiryTriggerEnum.ByAgentGuidAndInventoryUpdateRequired
                       )
                    {
                        var agentGuidForWhichInquireIsRequired = guidAndTrigger.Item1;

                        InquireComputer(dbal, deploymentSettings, agentGuidForWhichInquireIsRequired, GetHostIPv4Entry, defaultPolicyGuid,
                            isManualRequest: (guidAndTrigger.Item2 == InquiryTriggerEnum.ByAgentGuidAndInventoryUpdateRequired));

                        // Null when called directly from InquireAllComputers, where no agent list
                        // follows that would need the GUIDs to skip repeats.
                        if (processedByPriorityGuids != null)
                        {
                            processedByPriorityGuids.Add(agentGuidForWhichInquireIsRequired);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the configured credentials ordered for the computer's domain by
        /// GetCredentialsOrderByDomain. When none are configured, it returns a single placeholder
        /// credential for that domain, so a login can still be attempted and its status can sort
        /// the computer into not found, not accessible or needs credentials.
        /// </summary>
        private IList<DeploymentCredential> GetCredentialsOrderedByComputerDomain(IDeploymentSettings deploymentSettings, string agentDomain)
        {
            IList<DeploymentCredential> credentialsOrdered;
            if (deploymentSettings.CheckedCredentials.Count > 0)
            {
                credentialsOrdered = deploymentSettings.GetCredentialsOrderByDomain(0, agentDomain);
            }
            else
            {
                // Add dummy credentials , need domain to make decision
                Logger.Instance.Verbose("Iterate without credentials");
                var dummyCredForAgentDomain = new DeploymentCredential()
                {
                    Username = "UserID",
                    Domain = agentDomain,
                    PasswordClearText = Common.Cryptography.Hashing.NewGuid
                };

                credentialsOrdered = new List<DeploymentCredential>() { dummyCredForAgentDomain };
            }

            return credentialsOrdered;
        }

        /// <summary>
        /// Inquires one agent by GUID and saves what it learns. It re-reads the agent and skips
        /// missing agents, protected agents unless the request is manual, and SKU 435. It rechecks
        /// agents marked ProtectedByOtherVSS, then tries each credential in order with WMI and
        /// Win32 until one logs in or a failure settles the status. Manual requests never change
        /// AGENTSTATUS on failure, and on success they keep the current status.
        /// </summary>
        private void InquireComputer(IDBAL dbal, IDeploymentSettings deploymentSettings, string agentToInquireGuid, Func<string, string> GetHostIPv4Entry, string defaultPolicyGuid, bool isManualRequest)
        {
            var agent = dbal.GetAgentByGuid(agentToInquireGuid);

            if (agent == null || (agent.IsProtected && !isManualRequest) || agent.AGENTSKU == 435 /* BypassAgentSku */)
            {
                // no date to work with or no more inquiry required
                return;
            }

            // An agent claimed by another site first has to resolve to an address that answers a
            // ping, and is then rechecked by the policy function. It goes on to the login attempts
            // only if that function no longer leaves it ProtectedByOtherVSS, and in that case the
            // new status is saved first.
            if (agent.AGENTSTATUSENUM == AgentStatusEnum.ProtectedByOtherVSS)
            {
                Logger.Instance.Debug("Check if computer {0} still protected by other site", agent.AGENTNAME);

                var agentIPAddress = string.Empty;
                if (GetHostIPv4Entry != null)
                {
                    // Ping to see if it can still be reached
                    agentIPAddress = GetHostIPv4Entry(agent.AGENTNAME);
                }

                if (ComputerDiscoveryController.Instance.CheckIfAgentProtectedFunc == null)
                {
                    Logger.Instance.Debug("Cannot check computer {0} - checker function not defined", agent.AGENTNAME);
                    return;
                }

                // With no IP address or no ping reply, the agent is left as it is until a later
                // pass.
                if (string.IsNullOrEmpty(agentIPAddress) || !Utility.Ping(agentIPAddress))
                {
                    Logger.Instance.Debug("Cannot ping address {0} of computer {1}", agentIPAddress, agent.AGENTNAME);
                    return;
                }

                agent.AGENTIP = agentIPAddress;
                // The status is set to NotProtected before the check, so unless the function sets
                // ProtectedByOtherVSS again, the agent goes on to the login attempts.
                agent.AGENTSTATUSENUM = AgentStatusEnum.NotProtected;
                // check this agent with policy using function pointer function defined in the service, because this library
                // cannot have any dependencies from the Business.Common\Policy DLLs
                ComputerDiscoveryController.Instance.CheckIfAgentProtectedFunc.Invoke(agent);    // modifies the agent status based on policy

                if (agent.AGENTSTATUSENUM == AgentStatusEnum.ProtectedByOtherVSS)
                {
                    Logger.Instance.Debug("Computer {0} still {1}.", agent.AGENTNAME, agent.AGENTSTATUSENUM);
                    return;
                }
                else
                {
                    Logger.Instance.Debug("Computer {0} updated to status {1}.", agent.AGENTNAME, agent.AGENTSTATUSENUM);
                    dbal.SaveAgent(agent);
                    // and inquire it below, now it is unprotected
                }
            }

            Logger.Instance.Debug("Try login to {0} computer current status {1} ...", agent.AGENTNAME, agent.AGENTSTATUSENUM);

            var credentialsOrdered = GetCredentialsOrderedByComputerDomain(deploymentSettings, agent.AGENTDOMAIN);

            // Both results start as InternalUnknownError, so with an empty credential list the
            // loop does nothing and the needs-credentials step after it decides the outcome.
            LoginResult resultWMI = new LoginResult(LastAgentDeployStatusEnum.InternalUnknownError);
            LoginResult resultWin32 = new LoginResult(LastAgentDeployStatusEnum.InternalUnknownError);

            for (var i = 0; i < credentialsOrdered.Count; ++i)
            {
                if (!_isRunning)
                {
                    return;
                }
                var deployCred = credentialsOrdered[i];

                Logger.Instance.Debug("Using following credentials: user <{0}> domain <{1}>", deployCred.Username, deployCred.Domain);

                // Login for all credentials should return StatusEnum.Good or LastAgentDeployStatusEnum.BadUsernamePassword

                resultWin32.Status = LastAgentDeployStatusEnum.InternalUnknownError;

                // Login using windows management instrumentation (by default is disabled in windows firewall)
                resultWMI = LoginWMI.Login(agent.AGENTNAME, deployCred.Username, deployCred.PasswordClearText, deployCred.Domain);

                // try win32 login for inquiry
                if (resultWMI.Status != LastAgentDeployStatusEnum.Success && resultWMI.Status != LastAgentDeployStatusEnum.InternalUnknownError)
                {
                    if (!_isRunning)
                    {
                        return;
                    }

                    resultWin32 = LoginWin32.Login(agent.AGENTNAME, deployCred.Username, deployCred.PasswordClearText, deployCred.Domain);
                }

                if (resultWMI.Status == LastAgentDeployStatusEnum.Success || resultWin32.Status == LastAgentDeployStatusEnum.Success)
                {
                    // NOTE: Never RESET AGENTSTATUS to INCOMPLETE if customer decided to turn Off AgentBasedDeployment
                    //       OR Computer is protected already.

                    agent = dbal.GetAgentByGuid(agentToInquireGuid);    // for deferred agents don't lose upgrade customer comment after loging into remote

                    // Extra details come only from a WMI login; a success through Win32 alone
                    // updates IP, status and credential, but not OS, device or VM data.
                    if (resultWMI.IsAdditionalInformationAvailable)
                    {
                        // Update the current OS name with the one found here that could be more precise
                        agent.AGENTOS = resultWMI.OperationSystemName;
                        agent.DEVICETYPE = (int)resultWMI.DeviceType;
                        agent.LOGGEDINUSER = resultWMI.LoggedInUser;
                        agent.VMROLE = resultWMI.VMRole;

                        // The foreign GUID is filled in only when the field is empty and
                        // IsForeignAgentGuidUsed reports no row already holding it; otherwise the
                        // conflict is logged and the field stays empty.
                        if (string.IsNullOrEmpty(agent.FOREIGNAGENTGUID))
                        {
                            // We should not use it if it is already used
                            if (!dbal.IsForeignAgentGuidUsed(resultWMI.ForeignAgentGuid))
                            {
                                agent.FOREIGNAGENTGUID = resultWMI.ForeignAgentGuid;
                            }
                            else
                            {
                                Logger.Instance.Verbose("Database has entry with {0} foreign agent GUID already.", resultWMI.ForeignAgentGuid);
                            }
                        }

                        agent.COMPUTERTYPE = (int)resultWMI.ComputerType;
                    }

                    if (GetHostIPv4Entry != null)
                    {
                        agent.AGENTIP = GetHostIPv4Entry(agent.AGENTNAME);
                    }

                    // Manual requests keep the current status, so a protected agent inquired for
                    // inventory is not set back to NotProtected.
                    if (!isManualRequest)
                    {
                        agent.AGENTSTATUS = (int)AgentStatusEnum.NotProtected;
                    }

                    // Records which credential worked and resets the not-found stamp to NEVER,
                    // which restarts the dead-computer clock for any later failures.
                    agent.CREDENTIALID = deployCred.ID;
                    agent.NOTFOUNDAT = Utility.NEVER;

                    Logger.Instance.Verbose("{0} Login success.", resultWMI.Status == LastAgentDeployStatusEnum.Success ? "WMI" : "Win32");
                    dbal.SaveAgent(agent);

                    // Saves each reported VM, then passes the host's foreign GUID and the reported
                    // VM GUIDs to MarkDisappearedVMsAsDead. Each GUID is wrapped in single quotes
                    // with inner quotes doubled, and the GUIDs are joined by commas: a and b'c
                    // give 'a','b''c', and a null GUID gives ''.
                    if (resultWMI.IsAdditionalInformationAvailable && resultWMI.VirtualMachines.Count > 0)
                    {
                        SaveOrUpdateVirtualMachines(dbal, agent, resultWMI, defaultPolicyGuid, ADComputerDiscoverer.GetNetbiosDomainName);

                        // Set not-reported VM as Dead
                        var active = string.Join(",", resultWMI.VirtualMachines.Select(vm => string.Format("'{0}'", (vm.ForeignAgentGuid ?? string.Empty).Replace("'", "''"))).ToArray());
                        dbal.MarkDisappearedVMsAsDead(agent.FOREIGNAGENTGUID, active);
                    }

                    break; // successfully inquired, exit the for loop
                }

                // The failure handling below applies only to inquiries that may change status; a
                // manual request just moves on to the next credential.
                if (!isManualRequest)
                {
                    // Reached only when either login returned a bad user name or password. WMI
                    // returning InternalUnknownError skips Win32, so that pair never arrives here.
                    // The give-up branch fires when Win32 returned InternalUnknownError after a
                    // WMI rejection, or when AGENTSTATUS holds 42.
                    if (resultWMI.Status == LastAgentDeployStatusEnum.BadUsernamePassword || resultWin32.Status == LastAgentDeployStatusEnum.BadUsernamePassword)
                    {
                        if (resultWMI.Status == LastAgentDeployStatusEnum.InternalUnknownError
                            || resultWin32.Status == LastAgentDeployStatusEnum.InternalUnknownError
                            || agent.AGENTSTATUS == 42 /* AgentStatusEnum.NotAccessible */)
                        {
                            // give up if cannot connect to ADMIN$ share or talk to windows management instrumentation
                            break;
                        }
                        else
                        {
                            // On a first failure, NOTFOUNDAT still has the Utility.NEVER year, so
                            // the agent becomes ComputerNotFound and is stamped now. A later
                            // failure marks it NotAccessible at once if it was discovered through
                            // Active Directory, and otherwise only once the stamp is more than
                            // DAYS_TO_MARK_AS_DEAD days old. Only the year is compared with NEVER.
                            var lastFoundAt = agent.NOTFOUNDAT;
                            if ((lastFoundAt.Year != Utility.NEVER.Year) && ((agent.DISCOVERYTYPE == (int)ComputerDiscoveryTypeEnum.ActiveDirectory) || ((DateTime.UtcNow.AddDays(-DAYS_TO_MARK_AS_DEAD)) > agent.NOTFOUNDAT)))
                            {
                                Logger.Instance.Verbose("Marked computer {0} as unreachable, discovered by {1} previous status {2}", agent.AGENTNAME, (ComputerDiscoveryTypeEnum)agent.DISCOVERYTYPE, agent.AGENTSTATUSENUM);
                                agent.AGENTSTATUS = (int)AgentStatusEnum.NotAccessible;
                            }
                            else
                            {
                                Logger.Instance.Debug(">>>>>>>>>>>>>>>>>   NOT FOUND AgentStatusEnum.ComputerNotFound was {0}", agent.AGENTSTATUSENUM);
                                agent.AGENTSTATUS = (int)AgentStatusEnum.ComputerNotFound;
                                // Keeps the first failure time, so repeated failures do not push
                                // back the three-day limit.
                                if (agent.NOTFOUNDAT.Year == Utility.NEVER.Year)
                                {
                                    agent.NOTFOUNDAT = DateTime.UtcNow;
                                }
                            }

                            dbal.SaveAgent(agent);

                            break;  // successfully inquired even though failed, exit the for loop
                        }
                    }
                }
            }

            /*
            At this point the machine either has been accessed or needs credentials
             */
            if (!isManualRequest && (resultWMI.Status != LastAgentDeployStatusEnum.Success && resultWin32.Status != LastAgentDeployStatusEnum.Success))
            {
                // Runs only when no login succeeded and one of them reported InternalUnknownError,
                // which covers the empty-credential case and the give-up break above; an early
                // return because the worker stopped never gets here. Agents already NotAccessible
                // are left alone. Others get a fresh IP, ComputerNeedsCredentials unless they are
                // AuthorizationFailUpgradeRequired, a reset not-found stamp and no credential ID.
                if (resultWMI.Status == LastAgentDeployStatusEnum.InternalUnknownError || resultWin32.Status == LastAgentDeployStatusEnum.InternalUnknownError)
                {
                    if (credentialsOrdered.Count > 0 || agent.DISCOVERYTYPE == (int)ComputerDiscoveryTypeEnum.ByNetBIOSResolver)
                    {
                        if (agent.AGENTSTATUSENUM != AgentStatusEnum.NotAccessible)
                        {
                            Logger.Instance.Verbose("Set agent {0} status to Needs Credentials", agent.AGENTNAME);

                            // Many systems need credentials no matter what
                            if (GetHostIPv4Entry != null)
                            {
                                agent.AGENTIP = GetHostIPv4Entry(agent.AGENTNAME);
                            }
                            if (agent.AGENTSTATUSENUM != AgentStatusEnum.AuthorizationFailUpgradeRequired)
                            {
                                agent.AGENTSTATUS = (int)AgentStatusEnum.ComputerNeedsCredentials;
                            }
                            agent.NOTFOUNDAT = Utility.NEVER;
                            agent.CREDENTIALID = 0; // no supported credentials
                            dbal.SaveAgent(agent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates or updates an agent row for each VM reported by the WMI login and links it to
        /// the host. Each VM has its own try block, so a bad entry, such as a null
        /// FullyQualifiedDomainName, is logged and the remaining VMs are still saved.
        /// </summary>
        private void SaveOrUpdateVirtualMachines(IDBAL dbal, AgentData parentHostAgent, LoginResult loginResultWMI, string defaultPolicyGuid, Func<string, string> GetNetbiosDomainNameFunc)
        {
            foreach (var vm in loginResultWMI.VirtualMachines)
            {
                try
                {
                    // Splits at the first dot. vm01.corp.local gives name VM01 and domain
                    // corp.local, which still contains a dot and is turned into a NetBIOS name
                    // through GetNetbiosDomainNameFunc. vm01.corp keeps domain corp as it is, and
                    // vm01 alone gives VM01 in WORKGROUP.
                    var dotIndex = vm.FullyQualifiedDomainName.IndexOf('.');
                    var vmName = vm.FullyQualifiedDomainName.ToUpper();
                    var vmDomain = "WORKGROUP";
                    if (dotIndex != -1)
                    {
                        vmName = vm.FullyQualifiedDomainName.Substring(0, dotIndex).ToUpper();
                        vmDomain = vm.FullyQualifiedDomainName.Substring(dotIndex + 1);
                        // domain fetched from WMI is FQDN, we need netbios domain, lookup in AD
                        if (vmDomain.Contains('.'))
                        {
                           vmDomain = GetNetbiosDomainNameFunc(vmDomain);
                        }
                    }

                    // May return a new agent that exists only in memory; the SaveAgent call below
                    // is what stores it.
                    var agent = LookupForAgentUsingForeignID(dbal, vm.ForeignAgentGuid, vmName, vmDomain, vm.NetworkAddressIPv4, defaultPolicyGuid);

                    // Make virtual computer without agent parent agent
                    agent.PARENTAGENTGUID = parentHostAgent.AGENTGUID;
                    agent.FOREIGNPARENTAGENTGUID = parentHostAgent.FOREIGNAGENTGUID;

                    agent.AGENTOS = vm.OperationSystemName;
                    agent.VMROLE = vm.VMRole;

                    // A VM reported again while its row is NotAccessible is set back to
                    // NotProtected.
                    if (agent.AGENTSTATUSENUM == AgentStatusEnum.NotAccessible) // previouslly removed VM
                    {
                        agent.AGENTSTATUSENUM = AgentStatusEnum.NotProtected;
                    }

                    dbal.SaveAgent(agent);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Verbose("ComputerInquirerController failed to update VM {0}, ex {1}", vm.FullyQualifiedDomainName, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Lookup for agent entry using (1) foreign GUID (2) agent name and domain (3) network IPv4 address
        /// </summary>
        /// <param name="dbal">DBAL instance - can be different for each site</param>
        /// <param name="foreignAgentGuid">Foreign GUID</param>
        /// <param name="machineName">Agent name (from foreign OS)</param>
        /// <param name="domainName">Agent domain (from foreign OS), can be empty for WORKGROUP</param>
        /// <param name="networkAddressIPv4">Agent network IP address (from foreign OS)</param>
        /// <returns>Agent saved in DB with three detection methods.</returns>
        public static AgentData LookupForAgentUsingForeignID(IDBAL dbal, string foreignAgentGuid, string machineName, string domainName, string networkAddressIPv4, string defaultPolicyGuid)
        {
            Logger.Instance.Debug("Lookup agent row by FOREIGN GUID: <{0}> Name: <{1}> Domain: <{2}> IP: <{3}>.",
                foreignAgentGuid, machineName, domainName, networkAddressIPv4);

            // The foreign GUID takes precedence. Name and domain are tried only when it finds
            // nothing, and the IP only when both fail and an address was given.
            AgentData agent = dbal.GetAgentByForeignGuid(foreignAgentGuid);
            if (agent == null)
            {
                Logger.Instance.Debug("Lookup agent row by name/domain: <{0}>/<{1}>.", machineName, domainName);
                agent = dbal.GetAgentsByName(machineName, domainName).FirstOrDefault();

                if (agent == null && !string.IsNullOrEmpty(networkAddressIPv4))
                {
                    Logger.Instance.Debug("Lookup agent row by ipAddr: <{0}>.", networkAddressIPv4);
                    // The IP lookup reuses GetAgentsByName with the address as the name and an
                    // empty domain, aiming at a row whose name is that address.
                    agent = dbal.GetAgentsByName(networkAddressIPv4, string.Empty).FirstOrDefault();
                }

                // Create new in memory without saving to DB if not found, ALL LOOKUPS USE THEIR OWN TRANSATIONS 
                if (agent == null)
                {
                    Logger.Instance.Debug("Add new agent row: FOREIGN GUID: <{0}> Name: <{1}> Domain: <{2}> IP: <{3}> Policy: <{4}>.",
                        foreignAgentGuid, machineName, domainName, networkAddressIPv4, defaultPolicyGuid);

                    // A new row gets a fresh GUID from Hashing.NewGuid, the default policy and SKU
                    // 0, and a null domain becomes empty.
                    agent = new AgentData()
                    {
                        AGENTGUID = Common.Cryptography.Hashing.NewGuid,     // created in-memory yet (not saved to the DB)
                        AGENTDOMAIN = domainName ?? string.Empty,
                        AGENTNAME = machineName,
                        AGENTIP = networkAddressIPv4,
                        POLICYGUID = defaultPolicyGuid,
                        AGENTSKU = 0
                    };
                }
            }

            // However the row was found, it takes the given foreign GUID and machine name. Domain
            // and IP are overwritten only when non-empty, so an empty domain keeps the stored one.
            agent.FOREIGNAGENTGUID = foreignAgentGuid;

            agent.AGENTNAME = machineName;
            if (!string.IsNullOrEmpty(domainName))
                agent.AGENTDOMAIN = domainName;
            if (!string.IsNullOrEmpty(networkAddressIPv4))
                agent.AGENTIP = networkAddressIPv4;

            return agent;
        }

        /// <summary>
        /// Selects unprotected statuses except NotAccessible and ProtectedByOtherVSS, highest
        /// AGENTSTATUS value first, and inquires them with IP lookup through NetworkSniffer.
        /// </summary>
        private void InquireUnprotectedNotDeadComputers(IDBAL dbal, IDeploymentSettings deploymentSettings, List<AgentData> allAgents, string defaultPolicyGuid)
        {
            if (_isRunning)
            {
                Logger.Instance.Debug("Checking all unprotected computers");

                var unprotectedAgents = allAgents
                    .Where(a => AgentStatusEnumExtensions.UnprotectedAgentStatuses.Contains(a.AGENTSTATUSENUM) && a.AGENTSTATUSENUM != AgentStatusEnum.NotAccessible && a.AGENTSTATUSENUM != AgentStatusEnum.ProtectedByOtherVSS)
                    .OrderByDescending(a => a.AGENTSTATUS) // highest priority first
                    .ToList();

                InquireComputers(dbal, deploymentSettings, unprotectedAgents, NetworkSniffer.GetHostIPAddressOrEmptyString, defaultPolicyGuid);
            }
        }

        private void InquireNotFoundComputers(IDBAL dbal, IDeploymentSettings deploymentSettings, List<AgentData> allAgents, string defaultPolicyGuid)
        {
            if (_isRunning)
            {
                Logger.Instance.Debug("Checking computers, which service failed to connect or found in AD...");

                // Clears any AD signal raised since the wait returned. InquireNow sets that event
                // even during a pass, and without the reset another AD pass would start right
                // after this one.
                _events[(int)InquiryTriggerEnum.ByDiscovererForADFoundComputers].Reset();
                var notFoundComputers = allAgents
                    .Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.ComputerNotFound)
                    .OrderByDescending(a => a.CREATEDAT) // newest first
                    .ToList();

                InquireComputers(dbal, deploymentSettings, notFoundComputers, NetworkSniffer.GetHostIPAddressOrEmptyString, defaultPolicyGuid);
            }
        }

        /// <summary>
        /// Covers ComputerNeedsCredentials and AuthorizationFailUpgradeRequired, the same statuses
        /// InquireComputersDueCredentialChanges queues. InquireComputers handles the queued GUIDs
        /// first and then skips them in this list.
        /// </summary>
        private void InquireNeedsCredentialsComputers(IDBAL dbal, IDeploymentSettings deploymentSettings, List<AgentData> allAgents, string defaultPolicyGuid)
        {
            if (_isRunning)
            {
                Logger.Instance.Debug("Checking computers that do not have credentials");

                var needsCredentialsAgents = allAgents
                    .Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.ComputerNeedsCredentials || a.AGENTSTATUSENUM == AgentStatusEnum.AuthorizationFailUpgradeRequired)
                    .ToList();

                InquireComputers(dbal, deploymentSettings, needsCredentialsAgents, NetworkSniffer.GetHostIPAddressOrEmptyString, defaultPolicyGuid);
            }
        }


        /// <summary>
        /// Runs one pass for a trigger against the site's agents, read once at the start. ByUnknown
        /// and Regular inquire unprotected computers, ByChangingCredentials inquires those needing
        /// credentials, and ByDiscovererForADFoundComputers inquires those not found. The user,
        /// NetBIOS and agent-GUID triggers only work through the priority queue, and any other
        /// value does nothing. Exceptions are logged so the worker keeps running.
        /// </summary>
        private void InquireAllComputers(IDBAL dbal, IDeploymentSettings deploymentSettings, string siteGuid, InquiryTriggerEnum trigger, string defaultPolicyGuid)
        {
            try
            {
                _isProcessing = true;

                // Loaded before the switch, even for triggers that only work through the queue.
                var allAgents = dbal.GetAgents(siteGuid).Values.ToList();

                switch (trigger)
                {
                    case InquiryTriggerEnum.ByUnknown:
                    case InquiryTriggerEnum.Regular:
                        Logger.Instance.Verbose("ComputerInquirer started - trigger {0}", trigger);
                        InquireUnprotectedNotDeadComputers(dbal, deploymentSettings, allAgents, defaultPolicyGuid);
                        break;

                    case InquiryTriggerEnum.ByChangingCredentials:
                        Logger.Instance.Verbose("ComputerInquirer started - trigger ByChangingCredentials");
                        InquireNeedsCredentialsComputers(dbal, deploymentSettings, allAgents, defaultPolicyGuid);
                        break;

                    case InquiryTriggerEnum.ByUser:
                    case InquiryTriggerEnum.ByDiscovererForNetBIOSFoundComputers:
                        Logger.Instance.Verbose("ComputerInquirer started - trigger {0}", trigger);
                        ProcessPriorityQueue(dbal, deploymentSettings, NetworkSniffer.GetHostIPAddressOrEmptyString, null, defaultPolicyGuid);
                        break;

                    case InquiryTriggerEnum.ByAgentGuidWithCacheStatsUpdateRequired:
                    case InquiryTriggerEnum.ByAgentGuidAndInventoryUpdateRequired:
                        Logger.Instance.Verbose("ComputerInquirer started - trigger {0}", trigger);
                        ProcessPriorityQueue(dbal, deploymentSettings, NetworkSniffer.GetHostIPAddressOrEmptyString, null, defaultPolicyGuid);
                        break;

                    case InquiryTriggerEnum.ByDiscovererForADFoundComputers:
                        Logger.Instance.Verbose("ComputerInquirer started - trigger ByDiscovererForADFoundComputers");
                        InquireNotFoundComputers(dbal, deploymentSettings, allAgents, defaultPolicyGuid);
                        break;
                }

            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerInquirerController failed to inquire computers " + ex.ToString());
            }
            finally
            {
                // Cleared before the queue check, so a request arriving after this point sets its
                // own event in InquireNow.
                _isProcessing = false;
                // GUIDs queued after the run's last drain wake the loop for a pass over the queue.
                if (!IsPriorityQueueEmpty())
                    _events[(int)InquiryTriggerEnum.ByDiscovererForNetBIOSFoundComputers].Set();
            }
        }

        /// <summary>
        /// Does nothing until the worker has started. For the five list-based triggers it queues
        /// the GUIDs, then it sets the event matching the trigger. Regular and
        /// ByDiscovererForADFoundComputers carry no list and only set their event, and ByUnknown
        /// sets nothing. A null agentGuids with a list-based trigger throws inside
        /// AddAgentsToPriorityQueue and is logged here.
        /// </summary>
        public void InquireNow(InquiryTriggerEnum trigger, List<string> agentGuids)
        {
            try
            {
                if (_isRunning)
                {
                    if (trigger == InquiryTriggerEnum.ByChangingCredentials 
                        || trigger == InquiryTriggerEnum.ByUser
                        || trigger == InquiryTriggerEnum.ByDiscovererForNetBIOSFoundComputers
                        || trigger == InquiryTriggerEnum.ByAgentGuidWithCacheStatsUpdateRequired
                        || trigger == InquiryTriggerEnum.ByAgentGuidAndInventoryUpdateRequired)
                    {
                        AddAgentsToPriorityQueue(agentGuids, trigger);
                    }

                    // While a run is in progress, the event is not set, except for the AD trigger.
                    // Queued GUIDs are still picked up, because InquireComputers drains the
                    // priority queue before each computer and the run's end sets the event for
                    // any left in it.
                    if ((_isProcessing == false) || (trigger == InquiryTriggerEnum.ByDiscovererForADFoundComputers))
                    {
                        if (trigger != InquiryTriggerEnum.ByUnknown)
                        {
                            _events[(int)trigger].Set();
                        }
                    }

                    Logger.Instance.Verbose("ComputerInquirer started on request. Trigger: {0}", trigger);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("ComputerInquirerControlle.InquireNow failed. " + ex.ToString());
            }
        }

        /// <summary>
        /// Called from service operation contract to Start finding computers to deploy.
        /// </summary>
        public void InquireComputersDueCredentialChanges(IDBAL dbal, string agentGuid)
        {
            // Collects every agent in the current site that needs credentials and queues them
            // under ByChangingCredentials, with agentGuid moved or added to the front: [A, B, C]
            // with C gives [C, A, B], and with D gives [D, A, B, C]. Nothing is queued when the
            // list ends up empty.
            try
            {
                var result = dbal.GetAgents(DBALCache.SiteGuid).Values.Where(a => a.AGENTSTATUSENUM == AgentStatusEnum.ComputerNeedsCredentials
                    || a.AGENTSTATUSENUM == AgentStatusEnum.AuthorizationFailUpgradeRequired).Select(a => a.AGENTGUID).ToList();

                if (!string.IsNullOrEmpty(agentGuid))
                {
                    // set this agent in front of the queue
                    var currentIndex = result.FindIndex(guid => guid == agentGuid);
                    if (currentIndex != -1)
                        result.RemoveAt(currentIndex);
                    result.Insert(0, agentGuid);
                }

                if (result.Count > 0)
                {
                    InquireNow(InquiryTriggerEnum.ByChangingCredentials, result);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("InquireComputersDueCredentialChanges method failed. " + ex.ToString());
            }
        }

        #region Credentials Update

        /// <summary>
        /// When service starts, before serving any clients.
        /// </summary>
        /// <param name="dbal">The dbal to use for updating.</param>
        internal void UpdateCredentials(IDBAL dbal, List<DeploymentCredential> changedCredentials)
        {
            // Credentials which have been deleted would cause a computer to be disassociated with them.
            // Their is currently no way to determine which one replaced it.
            // Since the user might actually change the password for a credential and then restart the service when
            // we sync with the database to determine which credentials and states we should continue to use we
            // just assume we can't use the new one either.

            var deleted = changedCredentials.Where(c => c.State == DataRowState.Deleted).Select(c => c.ID).ToList();

            if (deleted != null && deleted.Count > 0)
            {
                // Builds a parenthesized, comma-separated list of the deleted IDs for
                // UpdateAgentCredentials: IDs 3 and 7 give (3,7), because the trailing comma is
                // removed before the closing parenthesis is added.
                StringBuilder sb = new StringBuilder();

                sb.Append("(");

                deleted.ForEach(id =>
                    sb.AppendFormat("{0},", id));

                sb.Remove(sb.Length - 1, 1);
                sb.Append(")");

                dbal.UpdateAgentCredentials(sb.ToString());
            }

            // Any new credentials have no relation to any of the computers discovered yet.
            // For now we just try them all on next inquire.
            if (changedCredentials.Count > 0)
            {
                // Any change, whether added, edited or deleted, queues every computer needing
                // credentials again, with no agent placed in front.
                InquireComputersDueCredentialChanges(dbal, string.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Checks one credential against one computer in the same WMI-then-Win32 order as
        /// InquireComputer, without touching the database. Win32 is tried only when WMI fails with
        /// a status other than InternalUnknownError. A success from either login wins, then a bad
        /// user name or password from either, and anything else returns InternalUnknownError.
        /// </summary>
        public LastAgentDeployStatusEnum VerifyRemoteCredentials(string computerName, string userName, string domainName, string userPassword)
        {
            Logger.Instance.Debug("Try login to {0} computer ...", computerName);

            LoginResult resultWin32 = new LoginResult(LastAgentDeployStatusEnum.InternalUnknownError);
            LoginResult resultWMI = new LoginResult(LastAgentDeployStatusEnum.InternalUnknownError);
            // Login for all credentials should return StatusEnum.Good or LastAgentDeployStatusEnum.BadUsernamePassword
            Logger.Instance.Debug("Using following credentials: user <{0}> domain <{1}>", userName, domainName);

            resultWMI = LoginWMI.Login(computerName, userName, userPassword, domainName);
            // try win32 login for inquiry
            if (resultWMI.Status != LastAgentDeployStatusEnum.Success && resultWMI.Status != LastAgentDeployStatusEnum.InternalUnknownError)
            {
                resultWin32 = LoginWin32.Login(computerName, userName, userPassword, domainName, true);
            }

            if (resultWMI.Status == LastAgentDeployStatusEnum.Success || resultWin32.Status == LastAgentDeployStatusEnum.Success)
            {
                return LastAgentDeployStatusEnum.Success;
            }

            if (resultWMI.Status == LastAgentDeployStatusEnum.BadUsernamePassword || resultWin32.Status == LastAgentDeployStatusEnum.BadUsernamePassword)
            {
                return LastAgentDeployStatusEnum.BadUsernamePassword;
            }
            return LastAgentDeployStatusEnum.InternalUnknownError;
        }

        #endregion
    }
}
