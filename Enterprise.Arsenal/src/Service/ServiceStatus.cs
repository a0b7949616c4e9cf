/*
 * Records a status value and a timestamp for each of several service subsystems, and raises an
 * event whenever a status actually changes. Every status property follows the same pattern: the
 * setter compares with the stored value, builds change arguments with the subsystem's
 * PropertyNameEnum entry and the old and new values as text, stores the new value, then notifies
 * subscribers through OnPropertyChanged. The timestamp properties are plain auto-properties that
 * no setter touches, so callers must update them separately. The event field is excluded from
 * serialization, so a serialized copy carries statuses and times but no subscribers.
 */
using System;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Service
{
    /// <summary>
    /// used when checking the status of each subsystem
    /// </summary>
    [Serializable]
    public class ServiceStatus
    {
        #region Constructor
        /// <summary>
        /// constructor when fired start counting the time
        /// </summary>
        public ServiceStatus()
        {
            // Each of these timestamps is set to the current UTC time when the constructor runs.
            // ComputerDiscovererAt is not among them, so it keeps the default DateTime.MinValue
            // until a caller assigns it.
            AgentEventProcessingAt = DateTime.UtcNow;
            AutoDeploymentQueuerAt = DateTime.UtcNow;
            DatabasePurgeAt = DateTime.UtcNow;
            DeferredWorkAgentPingerAt = DateTime.UtcNow;
            DeploymentPusherAt = DateTime.UtcNow;
            LicensingAt = DateTime.UtcNow;
            ScheduledReportProcessorAt = DateTime.UtcNow;
            SoftwareUpdateReconcilerAt = DateTime.UtcNow;
            ThreatDefUpdateReconcilerAt = DateTime.UtcNow;
        }
        #endregion

		/// <summary>
		/// The SoftwareUpdateReconciler setter does not change this, so code that updates the
		/// status must also set this time if the time is meant to track the change.
		/// </summary>
		public DateTime SoftwareUpdateReconcilerAt { get; set; }

        /// <summary>
        /// Status fields start at the enum's default value (zero), and no event is raised for that
        /// initial value.
        /// </summary>
        private VssSubSystemStatusEnum _softwareUpdateReconciler;

        /// <summary>
        /// SoftwareUpdateReconciler
        /// </summary>
        public VssSubSystemStatusEnum SoftwareUpdateReconciler
        {
            get { return _softwareUpdateReconciler; }
            set
            {
                // Assigning the value already stored does nothing, so subscribers see only
                // transitions from one status to a different one.
                if (_softwareUpdateReconciler != value)
                {
                    // The old value is captured as text before the field is overwritten; building
                    // the arguments after the assignment would record the new value in both slots.
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_SoftwareUpdateReconciler,
                        OldValue = _softwareUpdateReconciler.ToString(),
                        Value = value.ToString()
                    };
                    _softwareUpdateReconciler = value;
                    // The event is raised after the assignment, so a handler that reads the
                    // property already sees the new value.
                    OnPropertyChanged(this, propChangedEventArgs); ;
                }
            }
        }

		public DateTime ThreatDefUpdateReconcilerAt { get; set; }

        private VssSubSystemStatusEnum _threatDefUpdateReconciler;
        /// <summary>
        /// ThreatDefUpdateReconciler
        /// </summary>
        public VssSubSystemStatusEnum ThreatDefUpdateReconciler
        {
            get { return _threatDefUpdateReconciler; }
            set
            {
                // Same compare, capture, assign and notify sequence as SoftwareUpdateReconciler,
                // reported under ServiceStatus_ThreatDefUpdateReconciler.
                if (_threatDefUpdateReconciler != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_ThreatDefUpdateReconciler,
                        OldValue = _threatDefUpdateReconciler.ToString(),
                        Value = value.ToString()
                    };
                    _threatDefUpdateReconciler = value;
                    OnPropertyChanged(this, propChangedEventArgs); ;
                }
            }
        }

		public DateTime AutoDeploymentQueuerAt { get; set; }
        
        private VssSubSystemStatusEnum _autoDeploymentQueuer;
        /// <summary>
        /// AutoDeploymentQueuer
        /// </summary>
        public VssSubSystemStatusEnum AutoDeploymentQueuer
        {
            get { return _autoDeploymentQueuer; }
            set
            {
                // Only a different value raises the event, tagged
                // ServiceStatus_AutoDeploymentQueuer.
                if (_autoDeploymentQueuer != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_AutoDeploymentQueuer,
                        OldValue = _autoDeploymentQueuer.ToString(),
                        Value = value.ToString()
                    };
                    _autoDeploymentQueuer = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime DeploymentPusherAt { get; set; }
        
        private VssSubSystemStatusEnum _deploymentPusher;
        /// <summary>
        /// DeploymentPusher
        /// </summary>
        public VssSubSystemStatusEnum DeploymentPusher
        {
            get { return _deploymentPusher; }
            set
            {
                // Only a different value raises the event, tagged ServiceStatus_DeploymentPusher.
                if (_deploymentPusher != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_DeploymentPusher,
                        OldValue = _deploymentPusher.ToString(),
                        Value = value.ToString()
                    };
                    _deploymentPusher = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		/// <summary>
		/// Unlike the other timestamps, this one is not set in the constructor.
		/// </summary>
		public DateTime ComputerDiscovererAt { get; set; }

        private VssSubSystemStatusEnum _computerDiscoverer;
        public VssSubSystemStatusEnum ComputerDiscoverer
        {
            get { return _computerDiscoverer; }
            set
            {
                // Follows the same change-only notification, reporting under
                // ServiceStatus_ComputerDiscoverer.
                if (_computerDiscoverer != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_ComputerDiscoverer,
                        OldValue = _computerDiscoverer.ToString(),
                        Value = value.ToString()
                    };
                    _computerDiscoverer = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime AgentEventProcessingAt { get; set; }

        private VssSubSystemStatusEnum _agentEventProcessing;
        public VssSubSystemStatusEnum AgentEventProcessing
        {
            get { return _agentEventProcessing; }
            set
            {
                if (_agentEventProcessing != value)
                {
                    // ToString on an enum gives the member name, or the number for a value with no
                    // named member, so OldValue and Value hold that text rather than the enum
                    // itself.
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_AgentEventProcessing,
                        OldValue = (_agentEventProcessing).ToString(),
                        Value = value.ToString()
                    };
                    _agentEventProcessing = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime DatabasePurgeAt { get; set; }

        private VssSubSystemStatusEnum _databasePurge;
        public VssSubSystemStatusEnum DatabasePurge
        {
            get { return _databasePurge; }
            set
            {
                // A database purge status change is reported under ServiceStatus_DatabasePurge,
                // with the old name captured before the field is overwritten.
                if (_databasePurge != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_DatabasePurge,
                        OldValue = _databasePurge.ToString(),
                        Value = value.ToString()
                    };
                    _databasePurge = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime DeferredWorkAgentPingerAt { get; set; }
        
        private VssSubSystemStatusEnum _deferredWorkAgentPinger;
        /// <summary>
        /// DeferredWorkAgentPinger
        /// </summary>
        public VssSubSystemStatusEnum DeferredWorkAgentPinger
        {
            get { return _deferredWorkAgentPinger; }
            set
            {
                // Reported under ServiceStatus_DeferredWorkAgentPinger when the value differs from
                // the stored one.
                if (_deferredWorkAgentPinger != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_DeferredWorkAgentPinger,
                        OldValue = _deferredWorkAgentPinger.ToString(),
                        Value = value.ToString()
                    };
                    _deferredWorkAgentPinger = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime ScheduledReportProcessorAt { get; set; }

        private VssSubSystemStatusEnum _scheduledReportProcessor;
        public VssSubSystemStatusEnum ScheduledReportProcessor
        {
            get { return _scheduledReportProcessor; }
            set
            {
                // Reported under ServiceStatus_ScheduledReportProcessor when the value differs
                // from the stored one.
                if (_scheduledReportProcessor != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_ScheduledReportProcessor,
                        OldValue = _scheduledReportProcessor.ToString(),
                        Value = value.ToString()
                    };
                    _scheduledReportProcessor = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

		public DateTime LicensingAt { get; set; }

        private VssSubSystemStatusEnum _licensing;
        public VssSubSystemStatusEnum Licensing
        {
            get { return _licensing; }
            set
            {
                // Reported under ServiceStatus_Licensing when the value differs; LicensingAt is
                // left as it is.
                if (_licensing != value)
                {
                    PropertyChangedEventArgs propChangedEventArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.ServiceStatus_Licensing,
                        OldValue = _licensing.ToString(),
                        Value = value.ToString()
                    };
                    _licensing = value;
                    OnPropertyChanged(this, propChangedEventArgs);
                }
            }
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscriber delegates out of binary
        /// serialization; after deserialization the event has no handlers until code subscribes
        /// again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender parameter is ignored and this instance is passed instead. Copying the
        /// delegate to a local first means a handler removed on another thread between the null
        /// check and the call cannot cause a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
