/*
 * Runs one background location poll for a mobile agent. It sends a locate-now request, then checks
 * the remote service every five seconds for up to five minutes until a newer location appears. The
 * in-progress flag on the location record is set in the database before the loop and cleared in a
 * finally block. A second poller that finds the flag already set returns without sending anything.
 * The shared _isShuttingDown flag ends the loop when a new location is saved and also when Stop
 * asks, and Stop relies on Start having created the thread.
 */
using Arsenal = Enterprise.Arsenal;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Agent;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using Logging = Enterprise.Logging;
using System.Globalization;
using System.Threading;
using System;

namespace ZENVIVIO.Business.ServiceLibrary.MDMCommunications
{
    public class AndroidLocationPolling
    {
        /// <summary>
        /// The value is in milliseconds: 300000 ms is five minutes.
        /// </summary>
        private const double _pollingDurationLimit = 300000; //Five minutes
        string _zenvivioMobileServiceOAT;
        private Thread _processThread;
        private MDWebRequestRepository _webRequestCreator = new MDWebRequestRepository();
        /// <summary>
        /// Set to true by Stop and by PollVMServerForNewDeviceLocation. The loop checks it before
        /// each poll and before each sleep.
        /// </summary>
        public bool _isShuttingDown = false;
        AgentData _agent;
        /// <summary>
        /// This is the baseline timestamp. Only a later DateLocated counts as a new fix.
        /// </summary>
        DateTime _initialLastLocatedDate;

        public AndroidLocationPolling(AgentData mobileAgent, string accessToken)
        {
            _agent = mobileAgent;
            _zenvivioMobileServiceOAT = accessToken;
        }

        /// <summary>
        /// Resets the shutdown flag so a new Start polls again. As a background thread, it does not
        /// keep the process alive. If setting the culture fails, the error is logged and the thread
        /// still starts with its default culture.
        /// </summary>
        public void Start()
        {
            _isShuttingDown = false;
            _processThread = new Thread(DoProcess);
            _processThread.IsBackground = true;
            _processThread.SetApartmentState(System.Threading.ApartmentState.STA);
            _processThread.Name = "MOBILLOC";
            try
            {
                var _cult = new System.Globalization.CultureInfo(Arsenal.Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                _processThread.CurrentCulture = _cult;
                _processThread.CurrentUICulture = _cult;
            }
            catch (System.Exception ex)
            {
                Logging.Logger.Instance.Error("Error setting culture code on AndroidLocationPolling thread: {0}", Arsenal.Utility.GetExMessage(ex));
            }
            _processThread.Start();
            Logging.Logger.Instance.Trace("Zenvivio Mobile Last Location thread started");
        }

        public void DoProcess()
        {
            // The baseline is fetched before the in-progress check, so it costs one remote call
            // even when polling is skipped. With no agent, a fresh DAO with a default DateLocated
            // is used.
            _initialLastLocatedDate = GetLastDeviceLocation().DateLocated;

            if (IsLocationPollingAlreadyInProgress())
            {
                Logging.Logger.Instance.Trace("Location polling is already in progress for Android device guid:{0}", _agent.AGENTGUID);
                return;
            }

            // If the directive returns false, nothing is flagged and the method ends without
            // logging.
            if (_webRequestCreator.SendLocateNowDirectiveToVMServer(_zenvivioMobileServiceOAT, _agent.DEVICEID))
            {   
                SetLocationRecordPollingStatus(true);

                // The deadline uses local time. A start at 10:00:00 allows polls until 10:05:00,
                // which is at most about 60 polls at 5-second gaps, and fewer once each remote
                // call's time is added.
                var maxDuration = DateTime.Now.AddMilliseconds(_pollingDurationLimit);

                try
                {
                    while (DateTime.Now < maxDuration && _isShuttingDown == false)
                    {
                        PollVMServerForNewDeviceLocation();

                        if (_isShuttingDown == false)
                            System.Threading.Thread.Sleep(5 * 1000);
                    }
                }
                catch (Exception ex)
                {
                    Logging.Logger.Instance.Error(ex, "Error during Zenvivio Mobile location polling: {0}", Arsenal.Utility.GetExMessage(ex));
                }
                finally
                {
                    // Clearing the flag in finally keeps an exception from leaving the record
                    // marked in progress, which would block later pollers.
                    SetLocationRecordPollingStatus(false);
                }

                Logging.Logger.Instance.Trace("Completed Zenvivio Mobile location polling");
            }
        }

        private bool IsLocationPollingAlreadyInProgress()
        {
            // A missing record counts as not in progress.
            var deviceLocation = DBALCache.DBAL.GetDeviceLocationByGuid(_agent.AGENTGUID);

            if (deviceLocation != null && deviceLocation.LocateInProgress)
                return true;

            return false;
        }

        /// <summary>
        /// Updates the flag on an existing record, or creates a record holding only the agent GUID
        /// and the flag.
        /// </summary>
        private void SetLocationRecordPollingStatus(bool status)
        {
            var deviceLocation = DBALCache.DBAL.GetDeviceLocationByGuid(_agent.AGENTGUID);

            if (deviceLocation != null)
            {
                DBALCache.DBAL.UpdateAndroidLocationPolling(status, _agent.AGENTGUID);
            }
            else
            {
                deviceLocation = new AndroidLocationDAO
                {
                    AgentGuid = _agent.AGENTGUID,
                    LocateInProgress = status
                };
                DBALCache.DBAL.SaveDeviceLocation(deviceLocation);
            }
        }

        /// <summary>
        /// Waits up to 30 seconds for the thread, then aborts it. Every error is swallowed by the
        /// outer catch, including a null thread when Start never ran.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (_processThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    _isShuttingDown = true;
                    Logging.Logger.Instance.Trace("Shutting down Zenvivio Mobile Location Polling thread");
                    if (_processThread.Join(30000))
                        Logging.Logger.Instance.Trace("Thread Join Zenvivio Mobile Management");
                    else
                    {
                        try
                        {
                            Logging.Logger.Instance.Trace("Join failed, aborting Zenvivio Mobile Management");
                            _processThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.Instance.Error(ex, "Failed to abort Zenvivio Mobile Management thread: {0} ", Arsenal.Utility.GetExMessage(ex));
                        }
                    }
                }
            }
            catch { } //suppress errors from this method - about to shutdown anyway
        }

        /// <summary>
        /// Saves the fetched location only when it is strictly newer than the baseline, then ends
        /// the loop. An equal date keeps polling.
        /// </summary>
        private void PollVMServerForNewDeviceLocation()
        {
            AndroidLocationDAO deviceLocation = GetLastDeviceLocation();

            if (_initialLastLocatedDate < deviceLocation.DateLocated)
            {
                deviceLocation.AgentGuid = _agent.AGENTGUID;
                DBALCache.DBAL.SaveDeviceLocation(deviceLocation);
                _isShuttingDown = true;
            }
        }

        /// <summary>
        /// With no agent, returns an empty DAO instead of calling the service.
        /// </summary>
        private AndroidLocationDAO GetLastDeviceLocation()
        {
            AndroidLocationDAO deviceLocation = new AndroidLocationDAO();
            if (_agent != null)
            {
                deviceLocation = _webRequestCreator.GetDeviceLastLocation(_zenvivioMobileServiceOAT, _agent.DEVICEID);
            }
            return deviceLocation;
        }
    }
}
