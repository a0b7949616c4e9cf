namespace Enterprise.Arsenal
{
    using Logging;
    using System;
    using System.ServiceProcess;
    using System.Threading;

    /// <summary>
    /// classes which store utility functions for managing service actions.
    /// </summary>
    public static class ServiceUtils
    {
        #region Local variables.

        /// <summary>
        /// ZENVIVIO Business Service name which is registered in the WIN OS.
        /// </summary>
        private const string ZENVIVIO_BUSINESS_SERVICE_NAME = "ZENVIVIO Business Service";

        #endregion  Local variables.

        #region Logic support function.

        /// <summary>
        /// Start the ZENVIVIO Buninss Service.
        /// </summary>
        public static void StartEnterpriseService()
        {
            try
            {
                // The constructor does not check that the service exists. The first Status read
                // throws if it is not installed, and the catch below logs that.
                using (ServiceController service = new ServiceController(ZENVIVIO_BUSINESS_SERVICE_NAME))
                {
                    // If the service not been started, 
                    // and not been pending to start, start the service.
                    if (service.Status != ServiceControllerStatus.Running
                        && service.Status != ServiceControllerStatus.StartPending)
                    {
                        Logger.Instance.Verbose("Starting {0}", service.DisplayName);
                        // Start returns once the request is sent and does not wait for Running.
                        // The status check avoids the exception Start throws for a service that is
                        // already running.
                        service.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so callers cannot tell whether the
                // service started.
                Logger.Instance.Error(ex, "Failed to start the {0}", ZENVIVIO_BUSINESS_SERVICE_NAME);
            }
        }

        /// <summary>
        /// Stop the ZENVIVIO Buninss Service.
        /// </summary>
        public static void StopEnterpriseService()
        {
            try
            {
                using (ServiceController service = new ServiceController(ZENVIVIO_BUSINESS_SERVICE_NAME))
                {
                    // If the service not been stopped, 
                    // and not been pending to stop, stop the service.
                    if (service.Status != ServiceControllerStatus.Stopped
                        && service.Status != ServiceControllerStatus.StopPending)
                    {
                        Logger.Instance.Verbose("Stopping {0}", service.DisplayName);
                        // Returns once the request is sent, without waiting for Stopped.
                        service.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to stop the {0}", ZENVIVIO_BUSINESS_SERVICE_NAME);
            }
        }

        /// <summary>
        /// Restart the ZENVIVIO Buninss Service.
        /// </summary>
        public static void RestartEnterpriseService()
        {
            try
            {
                using (ServiceController service = new ServiceController(ZENVIVIO_BUSINESS_SERVICE_NAME))
                {
                    // If the service not been stopped, 
                    // and not been pending to stop, stop the service.
                    if (service.Status != ServiceControllerStatus.Stopped
                        && service.Status != ServiceControllerStatus.StopPending)
                    {
                        Logger.Instance.Verbose("Restarting {0}. Stopping ...", service.DisplayName);
                        service.Stop();
                        service.Refresh();
                    }

                    if (service.Status == ServiceControllerStatus.StopPending)
                    {
                        Logger.Instance.Verbose("Wait until service is stopped.");
                        // If the service is still stopping after 15 seconds this throws. The
                        // restart then ends in the catch below and Start is never called.
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(15));
                    }

                    Logger.Instance.Verbose("Starting {0} ... ", service.DisplayName);
                    service.Start();
                    // Same 15 second limit, and a timeout also lands in the catch. The whole
                    // restart can block for about 33 seconds: 15 + 15 + 3.
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(15));
                    // Wait a fixed 3 seconds after started the service even it's running.
                    Thread.Sleep(3000);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to restart the {0} ", ZENVIVIO_BUSINESS_SERVICE_NAME);
            }
        }

        #endregion Logic suppoty function.
    }
}
