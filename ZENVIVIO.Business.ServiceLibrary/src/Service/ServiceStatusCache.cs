using System;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Service;

namespace ZENVIVIO.Business.ServiceLibrary.Service
{
    /// <summary>
    /// Holds the statuses of the service's subsystems, which each subsystem sets as it runs and
    /// the console reads through the SiteAccessLayer.
    /// </summary>
    public static class ServiceStatusCache
    {
        private static ServiceStatus _status;

        static ServiceStatusCache()
        {
            Status = new ServiceStatus();
        }

        public static ServiceStatus Status
        {
            get { return _status; }
            set
            {
                if (_status != null)
                {
                    _status.PropertyChanged -= OnStatusChanged;
                }
                _status = value;
                _status.PropertyChanged += OnStatusChanged;
                LastChangedAt = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// UTC time of the last change of any subsystem status.
        /// </summary>
        public static DateTime LastChangedAt { get; private set; }

        private static void OnStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            LastChangedAt = DateTime.UtcNow;
        }
    }
}
