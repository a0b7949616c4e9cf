using System;
using System.Linq;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// This class is designed to handle Auto Updates
    /// 
    /// QueryWebIntervalInHours: Represents how often the service should query HTTP for new threat updates, in hours. 
    ///     This value is between 1 - 72 (inclusive)
    /// 
    /// PerformPeriodicUpdates: If TRUE then no Admin Defined Times are needed to have Autoupdates
    ///                         If FALSE then Admin Defined Times are used for Autoupdates
    /// 
    /// AdminDefinedUpdateTimes: A list of Admin Defined Times. Only the Time portion of the object is used. The Day portion is ignored
    ///                          The Admin should be able add/edit/remove any time they want with a .NET 24 hour clock resolution
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class AutoUpdateSettingsXmlData
    {
        /// <summary>
        /// Raised once per changed value with the old and new text, including changes made inside
        /// AdminDefinedUpdateTimes, which are forwarded here.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Entries in the times list report themselves as AuditableDateTime; that is renamed to
            // the list's own name so listeners see which setting changed.
            if (e.PropertyNameEnum == PropertyNameEnum.AuditableDateTime)
            {
                e.PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes;
            }

            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private bool _enableAgentUpdates = true;
        private bool _enableThreatUpdates = true;
        private bool _performPeriodicUpdates = true;
        private int _queryWebIntervalInHours = 1;
        private AuditableList<AuditableDateTime> _adminDefinedUpdateTimes;
        private DateTime _lastUpdateCheckAt;

        public AutoUpdateSettingsXmlData()
        {
            // The list is made once and never replaced, so this subscription stays valid; the
            // setter below copies into it instead of swapping it.
            _adminDefinedUpdateTimes = new AuditableList<AuditableDateTime>(PropertyNameEnum.AutoUpdateSettingsXmlData_AdminDefinedUpdateTimes);
            _adminDefinedUpdateTimes.PropertyChanged += OnPropertyChanged;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("EnableAgentUpdates", DataType = "boolean")]
        public bool EnableAgentUpdates
        {
            get { return _enableAgentUpdates; }
            set
            {
                if (_enableAgentUpdates != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_EnableAgentUpdates, OldValue = _enableAgentUpdates.ToString(), Value = value.ToString() };
                    _enableAgentUpdates = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        ///<summary>
        ///Indicates whether or not ZENVIVIO should be getting virus definition updates from ZENVIVIO Online Services to ZENVIVIO Spyware Service. Default to true.
        ///</summary>
        [System.Xml.Serialization.XmlAttribute("EnableThreatUpdates", DataType = "boolean")]
        public bool EnableThreatUpdates
        {
            get { return _enableThreatUpdates; }
            set
            {
                if (_enableThreatUpdates != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_EnableThreatUpdates, OldValue = _enableThreatUpdates.ToString(), Value = value.ToString() };
                    _enableThreatUpdates = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PerformPeriodicUpdates")]
        public bool PerformPeriodicUpdates
        {
            get
            {
                // With no admin times there is nothing to schedule by, so periodic mode is
                // reported even if the stored flag is false.
                if (_adminDefinedUpdateTimes.Count == 0)
                    return true;

                // The stored flag can differ from this getter, and the setter compares against the
                // stored flag, not what the getter returns.
                return _performPeriodicUpdates;
            }
            set
            {
                if (_performPeriodicUpdates != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_PerformPeriodicUpdates, OldValue = _performPeriodicUpdates.ToString(), Value = value.ToString() };
                    // A second event records the scheduled mode as the inverse of periodic, so one
                    // switch logs both sides, for example periodic True to False and scheduled
                    // False to True.
                    var e2 = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_PerformScheduledUpdates, OldValue = (!_performPeriodicUpdates).ToString(), Value = (!value).ToString() };
                    _performPeriodicUpdates = value;
                    OnPropertyChanged(this, e);
                    OnPropertyChanged(this, e2);
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AdminDefinedUpdateTimes")]
        public AuditableList<AuditableDateTime> AdminDefinedUpdateTimes
        {
            get
            {
                return _adminDefinedUpdateTimes;
            }
            set
            {
                // Copies the incoming items into the existing list so the change handler hooked up
                // in the constructor keeps firing.
                _adminDefinedUpdateTimes.CopyChanges(value);
            }
        }

        ///<summary>
        ///Indicates how often ZENVIVIO automatically checks ZENVIVIO Online Services for virus definition updates. Measured in Hours. Possible values are 1 to 72 inclusive.
        ///</summary>
        [System.Xml.Serialization.XmlAttribute("QueryWebIntervalInHours", DataType = "int")]
        public int QueryWebIntervalInHours
        {
            get
            {
                return _queryWebIntervalInHours;
            }
            set
            {
                // Clamps to 1..72 hours before comparing, so 0 is stored as 1 and 100 as 72, and
                // no event is raised if the clamped value is unchanged.
                var newValue = (value < 1 ? 1 : (value > 72 ? 72 : value));
                if (_queryWebIntervalInHours != newValue)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_QueryWebIntervalInHours, OldValue = _queryWebIntervalInHours.ToString(), Value = newValue.ToString() };
                    _queryWebIntervalInHours = newValue;
                    OnPropertyChanged(this, e);
                }
            }
        }

        ///<summary>
        ///Indicates the last time ZENVIVIO checked for virus definition updates.
        ///</summary>
        [System.Xml.Serialization.XmlAttribute("LastUpdateCheckAt", DataType = "dateTime")]
        public DateTime LastUpdateCheckAt
        {
            get { return _lastUpdateCheckAt; }
            set
            {
                // Each new check time raises its own change event, like any other setting.
                if (_lastUpdateCheckAt != value)
                {
                    var e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_LastUpdateCheckAt, OldValue = _lastUpdateCheckAt.ToString(), Value = value.ToString() };
                    _lastUpdateCheckAt = value;
                    OnPropertyChanged(this, e);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DateTime NextUpdateCheckAt
        {
            get
            {
                if (PerformPeriodicUpdates == true)
                {
                    // Periodic mode: the last check plus the interval, for example 08:00 plus 6
                    // hours gives 14:00. A last check never set stays at DateTime.MinValue, so the
                    // result is in the past and due at once.
                    return _lastUpdateCheckAt.AddHours(_queryWebIntervalInHours);
                }

                // Two days ahead is the fallback, and it stays the result only when no admin time
                // produces anything earlier.
                var basis = DateTime.UtcNow.AddDays(2);
                foreach (DateTime node in AdminDefinedUpdateTimes.Select(a => a.DateTime))
                {
                    // Only the hour and minute of each entry are kept and placed on today's UTC
                    // date; the stored date and seconds are ignored.
                    DateTime scheduledDate = new DateTime
                        (
                        DateTime.UtcNow.Year,
                        DateTime.UtcNow.Month,
                        DateTime.UtcNow.Day,
                        node.Hour,
                        node.Minute,
                        0
                        );

                    // The current time cut to the minute, so a slot equal to the current minute
                    // still counts as due now.
                    DateTime currentDate = new DateTime
                        (
                        DateTime.UtcNow.Year,
                        DateTime.UtcNow.Month,
                        DateTime.UtcNow.Day,
                        DateTime.UtcNow.Hour,
                        DateTime.UtcNow.Minute,
                        0
                        );

                    // If the node Time is in the "past", then add 1 day to the nodeTime so it's 'scheduled' for the next day
                    if (scheduledDate <= _lastUpdateCheckAt || scheduledDate < currentDate)
                        scheduledDate = scheduledDate.AddDays(1);

                    // Keeps the earliest slot. For example, at 10:30 with slots 09:00 and 14:00,
                    // 09:00 moves to tomorrow and 14:00 today is returned.
                    if (scheduledDate < basis) basis = scheduledDate;
                }
                return basis;
            }
        }
    }
}
