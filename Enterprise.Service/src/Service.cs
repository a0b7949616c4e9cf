using System;
using System.ServiceProcess;
using System.ComponentModel;
using Enterprise.Arsenal;
using Enterprise.Logging;

namespace Enterprise.Service
{
    /// <summary>
    /// Represents the windows service.
    /// </summary>
    [ServiceProcessDescription("Manages policies and agent catalog.")]
    public class Service : ServiceBase
    {
        private IContainer components;

        private PolicyController _theController;

        /// <summary>
        /// Constructor. Sets the instance of the PolicyController.
        /// </summary>
        public Service()
        {
            InitializeComponent();
            ServiceName = "Enterprise Service";

            _theController = new PolicyController();
        }

        private static void Main(string[] args)
        {
            // Set before the controller is built so code run from its constructor sees the service
            // mode.
            Utility.IsService = true;

            using (var service = new Service())
            {
                // With "-debug" the start logic runs directly in this process and Ctrl+C stops
                // it through OnStop.
                if (args.Length > 0 && args[0].Equals("-debug"))
                {
                    service.OnStart(args);
                    var stopRequested = new System.Threading.ManualResetEvent(false);
                    Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopRequested.Set(); };
                    stopRequested.WaitOne();
                    service.OnStop();
                }
                else
                {
                    var servicesToRun = new ServiceBase[] { service };
                    ServiceBase.Run(servicesToRun);
                }
            }
        }

        private void InitializeComponent()
        {
            CanShutdown = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // The logger is initialised here rather than in the constructor, so anything
                // logged before OnStart depends on the logger's state before Initialize.
                Logger.Instance.Initialize(Utility.GetLogsPath());
                Logger.Instance.Verbose("***** ONSTART *****");

                _theController.OnStart();

                Logger.Instance.Verbose("***** ONSTART COMPLETE *****");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "PolicyController.OnStart() failed.");
                // Rethrown so the Service Control Manager records the start as failed.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Instance.Verbose("***** ONSTOP *****");

                _theController.OnStop();

                Logger.Instance.Verbose("***** ONSTOP COMPLETE *****");
            }
            catch (Exception ex)
            {
                // Not rethrown, so a failed stop is only logged and the service still reports as
                // stopped.
                Logger.Instance.Error(ex, "PolicyController.OnStop() Failed.");
            }
        }

        protected override void OnShutdown()
        {
            try
            {
                Logger.Instance.Verbose("***** S H U T D O W N *****");

                // Shutdown reuses the stop path; the run flag keeps it from shutting down twice if
                // OnStop already ran.
                _theController.OnStop();

                Logger.Instance.Verbose("***** S H U T D O W N    C O M P L E T E *****");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "PolicyController shutdown failed.");
            }
        }
    }
}
