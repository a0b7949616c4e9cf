using System;
using System.Diagnostics;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.SiteUpgrade;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.Service
{
    /// <summary>
    /// This is the class responsible for interacting with Policies
    /// </summary>
    public class PolicyController
    {
        /// <summary>
        /// Status of Run of this service
        /// </summary>
        private static bool _runStatus;

        /// <summary>
        /// Parameterless default constructor
        /// </summary>
        public PolicyController()
        {
            // Registered per instance, so each new PolicyController adds another handler and an
            // unhandled exception is logged once per instance.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // The flag is static, so it is shared by every instance and a second controller resets
            // it to stopped.
            _runStatus = false;
        }

        /// <summary>
        /// Handle unhandled exceptions and log them.
        /// </summary>
        /// <param name="sender">object is Sender.</param>
        /// <param name="e">UnhandledExceptionEventArgs is event args.</param>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The cast assumes the thrown object is an Exception; a non-Exception object thrown
            // from other languages would make this cast fail inside the handler.
            var ex = (Exception)e.ExceptionObject;

            Logger.Instance.Error(ex, "UNHANDLED EXCEPTION!");

            EventLog.WriteEntry("Elveto Enterprise", ex.Message, EventLogEntryType.Error);
        }

        /// <summary>
        /// Starts the policy controller unless a site upgrade is required.
        /// </summary>
        public void OnStart()
        {
            try
            {
                // When an upgrade is pending nothing is started and the flag stays false, so a
                // later OnStop returns early without shutting anything down.
                if (!SiteUpgradeHelper.IsSiteUpgradeRequired())
                {
                    WorkingSetManager.Instance.Start(5.0);

                    VirtualMemManager.Instance.Start(5.0, VssConfigCache.Config.SvcMem);

                    VssSubSystemController.Instance.StartUp();

                    // Set only after every start call succeeds; if one throws, OnStop treats the
                    // controller as never started.
                    _runStatus = true;
                }
                else
                {
                    Logger.Instance.Verbose("A site upgrade is required. The VSS will not be started.");
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to start policy controller.");

                // Rethrown so the service start fails instead of running half started.
                throw;
            }
        }

        /// <summary>
        /// Stops the policy controller.
        /// </summary>
        public void OnStop()
        {
            try
            {
                // Guards against a second stop, for example OnShutdown after OnStop, so the
                // subsystem is shut down only once.
                if (_runStatus == false)
                {
                    Logger.Instance.Trace("PolicyController:OnStop: Re-entered while already stopped");
                    return;
                }

                VssSubSystemController.Instance.Shutdown();

                Logger.Instance.Trace("Stopping listening on all channels...");

                Utility.ShutdownServiceChannels();

                Logger.Instance.Trace("Listening Stopped.");

                Logger.Instance.Trace("PolicyController.OnStop: Completed Successfully...");
            }
            finally
            {
                // Runs even when shutdown or channel closing throws, so the memory managers are
                // always stopped and the flag cleared on a real stop.
                WorkingSetManager.Instance.Stop();

                VirtualMemManager.Instance.Stop();

                _runStatus = false;
            }
        }
    }
}
