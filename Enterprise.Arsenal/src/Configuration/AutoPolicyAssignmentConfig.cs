using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// The policies new agents get by computer type (workstation, laptop, server) when automatic assignment is on.
    /// </summary>
    [Serializable]
    public class AutoPolicyAssignmentConfig
    {
        /// <summary>
        /// By default automatic assignment is off and no policy is set for any computer type (empty
        /// GUID and name).
        /// </summary>
        private bool _enabledAutoPolicyAssignment = false;
        private string _workstationsPolicyGuid = string.Empty;
        private string _workstationsPolicyName = string.Empty;
        private string _laptopsPolicyGuid = string.Empty;
        private string _laptopsPolicyName = string.Empty;
        private string _serversPolicyGuid = string.Empty;
        private string _serversPolicyName = string.Empty;

        /// <summary>
        /// Raised only after a value really changes. The args carry the old and new values as
        /// strings, and PropertyNameEnum tells which setting changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        [XmlAttribute("EnabledAutoPolicyAssignment", DataType = "boolean")]
        public bool EnabledAutoPolicyAssignment
        {
            get { return _enabledAutoPolicyAssignment; }
            set
            {
                if (_enabledAutoPolicyAssignment != value)
                {
                    // The args are built before the field is assigned so that OldValue still holds
                    // the previous value. Handlers run when the field already holds the new one.
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_EnabledAutoPolicyAssignment, OldValue = Convert.ToString(_enabledAutoPolicyAssignment), Value = Convert.ToString(value) };
                    _enabledAutoPolicyAssignment = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("WorkstationsPolicyGuid", DataType = "string")]
        public string WorkstationsPolicyGuid
        {
            get { return _workstationsPolicyGuid; }
            set
            {
                // Ordinal string comparison: setting an equal value raises nothing, while null and
                // empty count as different values.
                if (_workstationsPolicyGuid != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_WorkstationsPolicy, OldValue = Convert.ToString(_workstationsPolicyGuid), Value = Convert.ToString(value) };
                    _workstationsPolicyGuid = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("WorkstationsPolicyName", DataType = "string")]
        public string WorkstationsPolicyName
        {
            get { return _workstationsPolicyName; }
            set
            {
                if (_workstationsPolicyName != value)
                {
                    // The name and the GUID of one policy share one PropertyNameEnum, so a handler
                    // can't tell from it which of the two changed. Setting both raises two events.
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_WorkstationsPolicy, OldValue = Convert.ToString(_workstationsPolicyName), Value = Convert.ToString(value) };
                    _workstationsPolicyName = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("LaptopsPolicyGuid", DataType = "string")]
        public string LaptopsPolicyGuid
        {
            get { return _laptopsPolicyGuid; }
            set
            {
                if (_laptopsPolicyGuid != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_LaptopsPolicy, OldValue = Convert.ToString(_laptopsPolicyGuid), Value = Convert.ToString(value) };
                    _laptopsPolicyGuid = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("LaptopsPolicyName", DataType = "string")]
        public string LaptopsPolicyName
        {
            get { return _laptopsPolicyName; }
            set
            {
                if (_laptopsPolicyName != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_LaptopsPolicy, OldValue = Convert.ToString(_laptopsPolicyName), Value = Convert.ToString(value) };
                    _laptopsPolicyName = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("ServersPolicyGuid", DataType = "string")]
        public string ServersPolicyGuid
        {
            get { return _serversPolicyGuid; }
            set
            {
                if (_serversPolicyGuid != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_ServersPolicy, OldValue = Convert.ToString(_serversPolicyGuid), Value = Convert.ToString(value) };
                    _serversPolicyGuid = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("ServersPolicyName", DataType = "string")]
        public string ServersPolicyName
        {
            get { return _serversPolicyName; }
            set
            {
                if (_serversPolicyName != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAssignmentConfig_ServersPolicy, OldValue = Convert.ToString(_serversPolicyName), Value = Convert.ToString(value) };
                    _serversPolicyName = value;
                    OnPropertyChanged(e);
                }
            }
        }
    }
}
