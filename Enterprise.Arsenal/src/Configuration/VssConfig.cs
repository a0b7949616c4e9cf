/*
 * Holds the VSS service's configuration as one XML-serializable object whose public properties map
 * to named XML elements. Most scalar setters compare the incoming value with the stored one,
 * capture the old and new values as strings in a PropertyChangedEventArgs tagged with a
 * PropertyNameEnum id, store the value and then raise PropertyChanged. Nested settings objects are
 * created once in the constructor, and most of them have their own PropertyChanged routed through
 * OnPropertyChanged, so one subscriber on this object hears changes from both levels. ToXmlString
 * and FromXmlString convert to and from XML text, and Clone chains the two to build a separate
 * instance.
 */
namespace Enterprise.Arsenal.Configuration
{
    #region ----- using -----
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.SiteAccessLayer;
    #endregion

    /// <summary>
    /// This class stores the values of the configuration data for the VSS service.
    /// </summary>
    [Serializable]
    public class VssConfig : IVssConfig
    {
        /// <summary>
        /// These private URLs are only starting values. The constructor assigns them to
        /// LumensionDefsUrl, BeetleDefsUrl, BeetleAvcExceptionsUrl and BeetleAvcPluginsUrl. When an
        /// instance comes from FromXmlString, XmlSerializer runs the constructor first and only
        /// then sets properties, so any matching element in the XML overwrites these defaults.
        /// </summary>
        private const string LUMENSION_DEFINITIONS_URL = "http://defs.example/patchmanagement/vendors-products.xml";
        private const string BEETLE_AV_DEF_SERVER_URL = "http://defs.example/bd/av32bit";
        private const string BEETLE_AVC_DEF_EXCEPTIONS_URL = "http://defs.example/bd/avc3_exc";
        private const string BEETLE_AVC_DEF_PLUGINS_URL = "http://defs.example/bd/avc3_sig";

        /// <summary>
        /// Max grace value for restricted/offline mode.
        /// </summary>
        public const int MAX_GRACE_PERIOD_IN_MINUTES = 43200; // 30 days

        /// <summary>
        /// This a new constant for the standard CARL URL
        /// </summary>
        public const string CARL_URL = "https://licensing.example/carl/Licensing.asmx";

        /// <summary>
        /// Instance that contains auto update settings XML node and methods
        /// </summary>
        private AutoUpdateSettingsXmlData _autoUpdate;


        /// <summary>
        /// Instance that contains proxy configuration XML node and methods
        /// </summary>
        private ProxyXmlData _proxyParameters;


        /// <summary>
        /// Instance that contains Email Server parameters XML node and methods
        /// </summary>
        private EmailServerSettingsXmlData _emailServerParameters;

        #region ----- logging -----

        /// <summary>
        /// Built in the constructor and never reassigned. The LoggerConfig setter hands incoming
        /// data to Utility.CopyChanges together with this instance. The OnPropertyChanged handler
        /// attached at construction therefore keeps listening to the object that is actually in
        /// use.
        /// </summary>
        private LoggerConfig _loggerConfig;

        #endregion

        /// <summary>
        /// Created in the constructor like the other nested settings objects. The constructor
        /// attaches no OnPropertyChanged handler to it, and the finalizer detaches none.
        /// </summary>
        private PolipoSettingsXmlData _polipoSettings;

        /// <summary>
        /// DNS/CARL failure flag
        /// </summary>
        private bool _disableAllValidate;

        /// <summary>
        /// Defaults to false and is read and written only through ListenOnAPIPA, whose setter
        /// reports changes under the VssConfig_ListenOnAPIPA id.
        /// </summary>
        private bool _listenOnAPIPA;

        /// <summary>
        /// Defaults to false and is exposed through UseSimpleHttpChannel with the usual
        /// compare-and-notify setter.
        /// </summary>
        private bool _useSimpleHttpChannel;

        private DeploymentSettingsXmlData _deploymentSettings;

        /// <summary>
        /// Holds only the stored choice. The DownloadVPEAgent getter combines it with SKU checks,
        /// so the property can read true while this field is false.
        /// </summary>
        private bool _downloadVPEAgent;

        /// <summary>
        /// Stored choice behind DownloadVEPAgent. The getter can report true through SKU.IsPremium
        /// whatever this field holds, so serialized output may differ from it.
        /// </summary>
        private bool _downloadVEPAgent;

        private DBConnectionXmlData _dbConnectionData;

        /// <summary>
        /// Array that stores the unique console users which will be used for validation when a user attempts to access the service.
        /// </summary>
        private AuditableList<ConsoleUserXmlData> _consoleUsers;

        /// <summary>
        /// Property for the requesting new endpoint discovery setting
        /// </summary>
        private bool? _enableEndpointDiscovery;

        private ComputerDiscoverySettings _discoverySettings;

        /// <summary>
        /// Property for requesting endpoint inquiry setting
        /// </summary>
        private bool? _enableEndpointInquiry;

        /// <summary>
        /// ZENVIVIO Mobile Activation Date
        /// </summary>
        private DateTime _zenvivioMobileActivationDate;

        /// <summary>
        /// Is Mobile Activated.
        /// </summary>
        private bool _isMobileActivated;

        /// <summary>
        /// Starts as null because no initializer is given. Among the notifying string setters, only
        /// ZenvivioMobileServerOAT's accepts null without throwing.
        /// </summary>
        private string _zenvivioMobileServerOAT;

        /// <summary>
        /// Zero by default through normal field initialization, whereas _androidAccountId below
        /// starts at -1.
        /// </summary>
        private int _androidGroupId;

        /// <summary>
        /// Holds default(DateTime) until assigned. LastModifiedAt writes it without comparison or
        /// notification, so changes to it never reach PropertyChanged.
        /// </summary>
        private DateTime _lastModifedAt;

        /// <summary>
        /// Auto Policy Assignment Config
        /// </summary>
        private AutoPolicyAssignmentConfig _policyAssignmentConfig;

        /// <summary>
        /// The field initializers from here on run for every new instance, including the one
        /// XmlSerializer creates inside FromXmlString. An element missing from the XML leaves the
        /// matching default below in place.
        /// </summary>
        private string _serviceFQN = "localhost";

        private string _serviceIpAddress = "127.0.0.1";

        private string _serviceIpv6Address = "::1";

        /// <summary>
        /// Int32 and int are the same type. 18082 is only the default; ServiceHttpPort accepts any
        /// int.
        /// </summary>
        private Int32 _serviceHttpPort = 18082;

        private int _dalTcpPort = 18088;

        /// <summary>
        /// Evaluated when the instance is constructed. A configuration loaded from XML without a
        /// SiteName element therefore takes the name of the machine doing the loading, not the one
        /// that wrote the XML.
        /// </summary>
        private string _siteName = Environment.MachineName;

        private int _deployPackagePort = 80;

        /// <summary>
        /// 512 × 1024 × 1024 = 536870912 bytes. These fields are Int64, so values above
        /// int.MaxValue still fit, such as 2 × 1073741824 = 2147483648.
        /// </summary>
        private Int64 _svcMem = 536870912; // 512mb

        /// <summary>
        /// 1024 × 1024 × 1024 = 1073741824 bytes, twice the SvcMem default.
        /// </summary>
        private Int64 _svcMaxMem = 1073741824; // 1gb

        /// <summary>
        /// Set to five years before construction rather than to a fixed marker. The
        /// CARTLastReportedAt setter only accepts later values, so an XML value older than that
        /// cutoff is ignored on load and this default remains.
        /// </summary>
        private DateTime _CARTLastReportedAt = DateTime.Now.AddYears(-5);

        /// <summary>
        /// Starting point for PatchesLastReportedAt, whose setter likewise only moves forward from
        /// the stored value.
        /// </summary>
        private DateTime _patchesLastReportedAt = Utility.NEVER;

        private int _agentPort = 18086;

        private bool _purgeData = true;

        /// <summary>
        /// Days of data to keep, 90 by default. DaysToPurge stores whatever int it is given once it
        /// differs from the current value.
        /// </summary>
        private int _daysToPurge = 90;

        /// <summary>
        /// Upper bound on the number of agents one purge pass handles, 500 by default.
        /// </summary>
        private int _chunkSizeToPurgeAgents = 500;

        /// <summary>
        /// Set to the local time of construction. A freshly built or freshly deserialized instance
        /// without a LastDBPurgeAt element reports a purge at its own creation time.
        /// </summary>
        private DateTime _lastDBPurgeAt = DateTime.Now;

        /// <summary>
        /// Starts from the public CARL_URL constant. That constant still gives callers the standard
        /// value after this field has been changed.
        /// </summary>
        private string _carlUrl = CARL_URL;

        private string _spursUrl = "http://updates.example/spurs/spurs.aspx";

        private string _vendor = "Elveto";

        /// <summary>
        /// Stored as a string with default "0". Stage compares strings by value, so "0" and "00"
        /// count as different and switching between them raises a change.
        /// </summary>
        private string _stage = "0";

        private bool _UEIP = true;

        private bool _helloMode = true;

        private int _deployTimeoutInSeconds = 120;

        private bool _deferredWorkQueuePinger = true;

        private int _serviceTimeoutInSeconds = 15;

        /// <summary>
        /// The empty string means not yet resolved. The NewVolatileDataRepository getter replaces
        /// it with Utility.GetVolatileDataRepository() on first read.
        /// </summary>
        private string _newVolatileDataRepository = String.Empty;

        /// <summary>
        /// Computed by Utility.CultureInfoString() for each instance. _installedLanguage gets its
        /// own call with the same default.
        /// </summary>
        private string _activeLanguages = Utility.CultureInfoString();

        private string _installedLanguage = Utility.CultureInfoString();

        private int _lastLookupVersionApplied = 1;

        /// <summary>
        /// 60 minutes by default. _computerInquirerTimeoutInMinutes below is 1440, which is 24 × 60
        /// minutes, one day.
        /// </summary>
        private int _computerDiscoveryTimeoutInMinutes = 60;

        private DateTime _lastDiscovererRunAt = Utility.NEVER;

        private int _computerInquirerTimeoutInMinutes = 1440;

        private DateTime _lastInquirerRunAt = Utility.NEVER;

        private DateTime _removeInactiveAgentsAt = Utility.NEVER;

        /// <summary>
        /// -1 by default, unlike _androidGroupId, which starts at 0.
        /// </summary>
        private int _androidAccountId = -1;

        private string _zenvivioMobileServerURL = "https://mobile.example";

        private string _zenvivioMobileApplicationId = "YOUR_MOBILE_APPLICATION_ID";

        private string _zenvivioMobileGooglePlayUrl = "https://play.google.com/store/apps/details?id=com.ssd.zenvivio.business";

        private string _zenvivioMobileAppleAppStoreURL = "http://go.example/?linkid=1526";

        /// <summary>
        /// 15 minutes is both this default and the fallback that SendEmailNotificationInterval
        /// substitutes for zero or negative input.
        /// </summary>
        private int _sendEmailNotificationInterval = 15;//15minutes

        private string _roamingUrl = "https://apps.example/roaming/RoamingRemoteAgent.svc";

        private int _roamingPollingTimeoutInMinutes = 5;

        /// <summary>
        /// Starting point for LumensionDefsUpdatedAt until an update time is recorded through its
        /// setter.
        /// </summary>
        private DateTime _lumensionDefsUpdatedAt = Utility.NEVER;

        /// <summary>
        /// The agent-facing definition URLs start empty. The constructor, by contrast, gives the
        /// server-side BeetleDefsUrl, BeetleAvcExceptionsUrl and BeetleAvcPluginsUrl their
        /// defaults.
        /// </summary>
        private string _agentBeetleDefsUrl = String.Empty;

        private string _agentBeetleAvcExceptionsUrl = String.Empty;

        private string _agentBeetleAvcPluginsUrl = String.Empty;

        /// <summary>
        /// Starts at the cap itself: 43200 minutes = 30 × 24 × 60.
        /// GracePeriodForRestrictedModeInMinutes refuses anything larger.
        /// </summary>
        private int _gracePeriodForRestrictedModeInMinutes = MAX_GRACE_PERIOD_IN_MINUTES;

        #region ----- Constructors, destructors area -----

        /// <summary>
        /// Default constructor. 
        /// </summary>
        public VssConfig()
        {
            // The nested settings objects and the console user list are created here, so their
            // getters never return null on a new instance. Most also get OnPropertyChanged
            // attached, which lets their change events be re-raised from this object.
            _autoUpdate = new AutoUpdateSettingsXmlData();
            _autoUpdate.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
            // The list receives VssConfig_ConsoleUsers as its property id. Its PropertyChanged is
            // forwarded the same way as the settings objects'.
            _consoleUsers = new AuditableList<ConsoleUserXmlData>(PropertyNameEnum.VssConfig_ConsoleUsers);
            _consoleUsers.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _dbConnectionData = new DBConnectionXmlData();
            _dbConnectionData.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _deploymentSettings = new DeploymentSettingsXmlData();
            _deploymentSettings.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _emailServerParameters = new EmailServerSettingsXmlData();
            _emailServerParameters.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _loggerConfig = new LoggerConfig();
            _loggerConfig.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _proxyParameters = new ProxyXmlData();
            _proxyParameters.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _polipoSettings = new PolipoSettingsXmlData();

            _policyAssignmentConfig = new AutoPolicyAssignmentConfig();
            _policyAssignmentConfig.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            _discoverySettings = new ComputerDiscoverySettings();
            _discoverySettings.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            // These are auto-properties, so the assignments raise no PropertyChanged. 24 hours is
            // the starting interval for LumensionDefsUpdateTimeoutInHours.
            LumensionDefsUrl = LUMENSION_DEFINITIONS_URL;
            LumensionDefsUpdateTimeoutInHours = 24;

            // The server-side definition sources get their defaults here, while the agent-side
            // counterparts stay empty.
            BeetleDefsUrl = BEETLE_AV_DEF_SERVER_URL;
            BeetleAvcExceptionsUrl = BEETLE_AVC_DEF_EXCEPTIONS_URL;
            BeetleAvcPluginsUrl = BEETLE_AVC_DEF_PLUGINS_URL;

            _gracePeriodForRestrictedModeInMinutes = MAX_GRACE_PERIOD_IN_MINUTES;
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~VssConfig()
        {
            // Removing a freshly constructed delegate works because delegates compare equal when
            // they wrap the same method on the same target. These lines therefore detach the
            // handlers added in the constructor. They run only when the garbage collector
            // finalizes the instance.
            _autoUpdate.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _consoleUsers.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _dbConnectionData.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _deploymentSettings.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _emailServerParameters.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _loggerConfig.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _proxyParameters.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _policyAssignmentConfig.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
            _discoverySettings.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
        }

        #endregion

        #region ----- Private events area -----

        /// <summary>
        /// Raised for this object's own property changes. Through OnPropertyChanged, it is also
        /// raised for changes reported by the subscribed nested settings objects and the console
        /// user list.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region ----- Private methods area -----
        /// <summary>
        /// Shared relay for both sources of change. The own setters call it with this as sender,
        /// and events from the nested objects arrive here with the nested object as sender.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // With no subscriber the event field is null, and nothing is raised. This is the case
            // during FromXmlString, where setters run before any caller can subscribe, so changes
            // made while deserializing are dropped.
            if (PropertyChanged != null)
            {
                // The incoming sender is replaced by this while the args pass through unchanged.
                // Listeners see a single source and tell properties apart by PropertyNameEnum.
                PropertyChanged(this, e);
            }
        }
        #endregion

        #region ----- Properties area -----

        /// <summary>
        /// An auto-property that starts null and raises no event. XmlElement on a List makes
        /// XmlSerializer write each VssConnectionData as its own ForwardedSiteConnections element,
        /// with no wrapping element for the list.
        /// </summary>
        [XmlElement("ForwardedSiteConnections", typeof(VssConnectionData))]
        public List<VssConnectionData> ForwardedSiteConnections { set; get; }

        /// <summary>
        /// Gets or sets the FQN of the service.
        /// </summary>
        [XmlElement("ServiceFQN", DataType = "string")]
        public string ServiceFQN
        {
            get
            {
                return _serviceFQN;
            }
            set
            {
                // In this notifying pattern, an unchanged value skips the whole block, so
                // assigning the same value again never raises PropertyChanged.
                if (_serviceFQN != value)
                {
                    // The args are built before the field is overwritten, so OldValue holds the
                    // previous value. value.ToString() throws NullReferenceException for null,
                    // which also means _serviceFQN never becomes null through this setter.
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ServiceFQN,
                        OldValue = _serviceFQN.ToString(),
                        Value = value.ToString()
                    };
                    _serviceFQN = value;
                    // Raised after the assignment, so a handler that reads ServiceFQN already sees
                    // the new value. For example, setting "host2" over "localhost" yields OldValue
                    // "localhost" and Value "host2".
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the IP address of the service.
        /// </summary>
        [XmlElement("ServiceIp", DataType = "string")]
        public string ServiceIp
        {
            get
            {
                return _serviceIpAddress;
            }
            set
            {
                // Follows the same compare, capture, assign, raise order as ServiceFQN. A null
                // value throws before the field changes.
                if (_serviceIpAddress != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ServiceIpAddress,
                        OldValue = _serviceIpAddress.ToString(),
                        Value = value.ToString()
                    };
                    _serviceIpAddress = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the IPv6 address of the service.
        /// </summary>
        [XmlElement("ServiceIPv6", DataType = "string")]
        public string ServiceIPv6
        {
            get
            {
                return _serviceIpv6Address;
            }
            set
            {
                if (_serviceIpv6Address != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ServiceIpAddress,
                        OldValue = _serviceIpv6Address.ToString(),
                        Value = value.ToString()
                    };
                    _serviceIpv6Address = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the service HTTP port used for communication with other roles.
        /// </summary>
        [XmlElement("ServiceHttpPort", DataType = "int")]
        public int ServiceHttpPort
        {
            get
            {
                return _serviceHttpPort;
            }
            set
            {
                // Port numbers travel in the args as decimal strings. For example, changing 18082
                // to 8080 yields OldValue "18082" and Value "8080".
                if (_serviceHttpPort != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ServiceHttpPort,
                        OldValue = _serviceHttpPort.ToString(),
                        Value = value.ToString()
                    };
                    _serviceHttpPort = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the DAL TCP port used for communication with other roles.
        /// </summary>
        [XmlElement("DalTcpPort", DataType = "int")]
        public int DalTcpPort
        {
            get
            {
                return _dalTcpPort;
            }
            set
            {
                // Default 18088. Only a different number raises a change, reported under
                // VssConfig_DalTcpPort.
                if (_dalTcpPort != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DalTcpPort,
                        OldValue = _dalTcpPort.ToString(),
                        Value = value.ToString()
                    };
                    _dalTcpPort = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the name of the site.
        /// </summary>
        [XmlElement("SiteName", DataType = "string")]
        public string SiteName
        {
            get
            {
                return _siteName;
            }
            set
            {
                // Default is the machine name read at construction. A null value throws in
                // ToString before anything is stored.
                if (_siteName != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_SiteName,
                        OldValue = _siteName.ToString(),
                        Value = value.ToString()
                    };
                    _siteName = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the port the deployment packages will reside on.
        /// </summary>
        [XmlElement("DeployPackagePort", DataType = "int")]
        public int DeployPackagePort
        {
            get
            {
                return _deployPackagePort;
            }
            set
            {
                // Default 80. Any different int is stored and reported with both values as decimal
                // strings.
                if (_deployPackagePort != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DeployPackagePort,
                        OldValue = _deployPackagePort.ToString(),
                        Value = value.ToString()
                    };
                    _deployPackagePort = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the idle memory consumption of the service.
        /// </summary>
        [XmlElement("SvcMem", DataType = "long")]
        public long SvcMem
        {
            get
            {
                return _svcMem;
            }
            set
            {
                // long values are carried as decimal strings. For example, the 536870912 default
                // appears as OldValue "536870912" when first changed.
                if (_svcMem != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_SvcMem,
                        OldValue = _svcMem.ToString(),
                        Value = value.ToString()
                    };
                    _svcMem = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the maximum memory consumption of the service.
        /// </summary>
        [XmlElement("SvcMaxMem", DataType = "long")]
        public long SvcMaxMem
        {
            get
            {
                return _svcMaxMem;
            }
            set
            {
                // Nothing here compares SvcMaxMem with SvcMem, so either can be set independently
                // of the other.
                if (_svcMaxMem != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_SvcMaxMem,
                        OldValue = _svcMaxMem.ToString(),
                        Value = value.ToString()
                    };
                    _svcMaxMem = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the last reported date for CART activity.
        /// </summary>
        [XmlElement("CARTLastReportedAt", DataType = "dateTime")]
        public DateTime CARTLastReportedAt
        {
            get
            {
                return _CARTLastReportedAt;
            }
            set
            {
                // Forward-only: the value is stored and reported only when it is strictly later
                // than the current one. With 10:00 stored, setting 09:00 is ignored, setting 10:00
                // again does nothing, and 11:00 is stored and raised.
                if (_CARTLastReportedAt < value)
                {
                    // "G" is the current culture's general date and time pattern, the same text
                    // DateTime.ToString() produces in the other date setters.
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_CARTLastReportedAt,
                        OldValue = _CARTLastReportedAt.ToString("G"),
                        Value = value.ToString("G")
                    };
                    _CARTLastReportedAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the last reported date for installed patches.
        /// </summary>
        [XmlElement("PatchesLastReportedAt", DataType = "dateTime")]
        public DateTime PatchesLastReportedAt
        {
            get
            {
                return _patchesLastReportedAt;
            }
            set
            {
                // Same forward-only rule as CARTLastReportedAt. An older report time can never
                // replace a newer one, including while loading XML.
                if (_patchesLastReportedAt < value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_InstalledPatchesLastReportedAt,
                        OldValue = _patchesLastReportedAt.ToString("G"),
                        Value = value.ToString("G")
                    };
                    _patchesLastReportedAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the AutoUpdate Node
        /// </summary>
        [XmlElement("AutoUpdate", typeof(AutoUpdateSettingsXmlData))]
        public AutoUpdateSettingsXmlData AutoUpdate
        {
            get
            {
                return _autoUpdate;
            }
            set
            {
                // The setter never replaces _autoUpdate. It passes the incoming object and the
                // held one to Utility.CopyChanges, so the handler attached in the constructor
                // stays on the instance this getter keeps returning. Assigning the field directly
                // would leave the new object without that subscription.
                Utility.CopyChanges(value, _autoUpdate);
            }
        }

        /// <summary>
        /// Gets or sets the ProxyParameters Node
        /// </summary>
        [XmlElement("ProxyParameters", typeof(ProxyXmlData))]
        public ProxyXmlData ProxyParameters
        {
            get
            {
                return _proxyParameters;
            }
            set
            {
                // Same keep-the-instance approach as AutoUpdate, so a ProxyParameters reference
                // obtained earlier remains the object this configuration uses.
                Utility.CopyChanges(value, _proxyParameters);
            }
        }


        /// <summary>
        /// Gets or sets the EmailServerParameters Node
        /// </summary>
        [XmlElement("EmailServerParameters", typeof(EmailServerSettingsXmlData))]
        public EmailServerSettingsXmlData EmailServerParameters
        {
            get
            {
                return _emailServerParameters;
            }
            set
            {
                // Routed through Utility.CopyChanges like AutoUpdate, so the constructor-made
                // instance and its OnPropertyChanged subscription are kept.
                Utility.CopyChanges(value, _emailServerParameters);
            }
        }


        [XmlElement("LoggerConfig", typeof(LoggerConfig))]
        public LoggerConfig LoggerConfig
        {
            get
            {
                return _loggerConfig;
            }
            set
            {
                // Keeps the LoggerConfig created in the constructor and passes the incoming object
                // to Utility.CopyChanges instead of swapping references.
                Utility.CopyChanges(value, _loggerConfig);
            }
        }

        /// <summary>
        /// Gets or sets the agent communication port.
        /// </summary>
        [XmlElement("AgentPort", DataType = "int")]
        public int AgentPort
        {
            get
            {
                return _agentPort;
            }
            set
            {
                // Default 18086. Any different value is stored and reported under
                // VssConfig_AgentPort.
                if (_agentPort != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_AgentPort,
                        OldValue = _agentPort.ToString(),
                        Value = value.ToString()
                    };
                    _agentPort = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the indicator for purging data.
        /// </summary>
        [XmlElement("PurgeData", DataType = "boolean")]
        public bool PurgeData
        {
            get
            {
                return _purgeData;
            }
            set
            {
                // Defaults to true. bool.ToString gives "True" or "False" for OldValue and Value.
                if (_purgeData != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_PurgeData,
                        OldValue = _purgeData.ToString(),
                        Value = value.ToString()
                    };
                    _purgeData = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of days to purge data (days to keep).
        /// </summary>
        [XmlElement("DaysToPurge", DataType = "int")]
        public int DaysToPurge
        {
            get
            {
                return _daysToPurge;
            }
            set
            {
                // Compare-and-notify like the other ints. Zero or negative values are stored as
                // given.
                if (_daysToPurge != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DaysToPurge,
                        OldValue = _daysToPurge.ToString(),
                        Value = value.ToString()
                    };
                    _daysToPurge = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of agents the purge should handle during a pass.
        /// </summary>
        [XmlElement("ChunkSizeToPurgeAgents", DataType = "int")]
        public int ChunkSizeToPurgeAgents
        {
            get
            {
                return _chunkSizeToPurgeAgents;
            }
            set
            {
                // Default 500, reported under VssConfig_ChunkSizeToPurgeAgents when changed.
                if (_chunkSizeToPurgeAgents != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ChunkSizeToPurgeAgents,
                        OldValue = _chunkSizeToPurgeAgents.ToString(),
                        Value = value.ToString()
                    };
                    _chunkSizeToPurgeAgents = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the date of the last database purge.
        /// </summary>
        [XmlElement("LastDBPurgeAt", DataType = "dateTime")]
        public DateTime LastDBPurgeAt
        {
            get
            {
                return _lastDBPurgeAt;
            }
            set
            {
                // Uses != rather than the < of CARTLastReportedAt. This date may move backwards,
                // and any different value is stored and reported.
                if (_lastDBPurgeAt != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.AutoUpdateSettingsXmlData_LastDBPurgeAt,
                        OldValue = _lastDBPurgeAt.ToString(),
                        Value = value.ToString()
                    };
                    _lastDBPurgeAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        [XmlElement("PolipoSettings", typeof(PolipoSettingsXmlData))]
        public PolipoSettingsXmlData PolipoSettings
        {
            get
            {
                return _polipoSettings;
            }
            set
            {
                // Uses the same CopyChanges route as the other nested settings objects, so
                // _polipoSettings stays the instance created in the constructor.
                Utility.CopyChanges(value, _polipoSettings);
            }
        }

        /// <summary>
        /// Gets or sets the carl url
        /// </summary>
        [XmlElement("CARLUrl", DataType = "string")]
        public string CARLUrl
        {
            get
            {
                return _carlUrl;
            }
            set
            {
                if (_carlUrl != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs();
                    changedArgs.PropertyNameEnum = PropertyNameEnum.VssConfig_CarlUrl;
                    changedArgs.OldValue = _carlUrl.ToString();
                    changedArgs.Value = value.ToString();
                    _carlUrl = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets the spurs url
        /// </summary>
        [XmlElement("SpursUrl", DataType = "string")]
        public string SpursUrl
        {
            get
            {
                return _spursUrl;
            }
            set
            {
                // Notifying string setter; a null value throws in ToString before the field
                // changes.
                if (_spursUrl != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_SpursUrl,
                        OldValue = _spursUrl.ToString(),
                        Value = value.ToString()
                    };
                    _spursUrl = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the name of the vendor.
        /// </summary>
        [XmlElement("Vendor", DataType = "string")]
        public string Vendor
        {
            get
            {
                return _vendor;
            }
            set
            {
                // Stored and reported only when the string differs. A null value throws in
                // ToString.
                if (_vendor != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_Vendor,
                        OldValue = _vendor.ToString(),
                        Value = value.ToString()
                    };
                    _vendor = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the stage.
        /// </summary>
        [XmlElement("Stage", DataType = "string")]
        public string Stage
        {
            get
            {
                return _stage;
            }
            set
            {
                // Compare-and-notify on the raw string, with no parsing of its content.
                if (_stage != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_Stage,
                        OldValue = _stage.ToString(),
                        Value = value.ToString()
                    };
                    _stage = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the user experience improvement program (UEIP).
        /// </summary>
        [XmlElement("UEIP", DataType = "boolean")]
        public bool UEIP
        {
            get
            {
                return _UEIP;
            }
            set
            {
                // Unlike most scalar setters, UEIP stores the value unconditionally and raises no
                // PropertyChanged, so its changes are not seen by subscribers.
                _UEIP = value;
            }
        }


        /// <summary>
        /// Gets or sets the hello mode feature.
        /// </summary>
        [XmlElement("HelloMode", DataType = "boolean")]
        public bool HelloMode
        {
            get
            {
                return _helloMode;
            }
            set
            {
                // Defaults to true. Changes are reported under VssConfig_HelloMode.
                if (_helloMode != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_HelloMode,
                        OldValue = _helloMode.ToString(),
                        Value = value.ToString()
                    };
                    _helloMode = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the DisableAllValidate flag default false.
        /// </summary>
        [XmlElement("DisableAllValidate", DataType = "boolean")]
        public bool DisableAllValidate
        {
            get
            {
                return _disableAllValidate;
            }
            set
            {
                // Defaults to false. Only a real flip is stored and reported.
                if (_disableAllValidate != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DisableAllValidate,
                        OldValue = _disableAllValidate.ToString(),
                        Value = value.ToString()
                    };
                    _disableAllValidate = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the time set to wait before cancelling an installation via the agent deployer.
        /// </summary>
        [XmlElement("DeployTimeoutInSeconds", DataType = "int")]
        public int DeployTimeoutInSeconds
        {
            get
            {
                return _deployTimeoutInSeconds;
            }
            set
            {
                // Default 120 seconds. Any different value is reported under
                // VssConfig_DeployTimeoutInSeconds.
                if (_deployTimeoutInSeconds != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DeployTimeoutInSeconds,
                        OldValue = _deployTimeoutInSeconds.ToString(),
                        Value = value.ToString()
                    };
                    _deployTimeoutInSeconds = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        [XmlElement("ListenOnAPIPA", DataType = "boolean")]
        public bool ListenOnAPIPA
        {
            get
            {
                return _listenOnAPIPA;
            }
            set
            {
                // Compare-and-notify over the false default in _listenOnAPIPA.
                if (_listenOnAPIPA != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ListenOnAPIPA,
                        OldValue = _listenOnAPIPA.ToString(),
                        Value = value.ToString()
                    };
                    _listenOnAPIPA = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        [XmlElement("UseSimpleHttpChannel", DataType = "boolean")]
        public bool UseSimpleHttpChannel
        {
            get
            {
                return _useSimpleHttpChannel;
            }
            set
            {
                // Compare-and-notify over the false default in _useSimpleHttpChannel.
                if (_useSimpleHttpChannel != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_UseSimpleHttpChannel,
                        OldValue = _useSimpleHttpChannel.ToString(),
                        Value = value.ToString()
                    };
                    _useSimpleHttpChannel = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        [XmlElement("DeferredWorkQueuePinger", DataType = "boolean")]
        public bool DeferredWorkQueuePinger
        {
            get
            {
                return _deferredWorkQueuePinger;
            }
            set
            {
                // Defaults to true, unlike the two flags above. Only a real flip raises a change.
                if (_deferredWorkQueuePinger != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DeferredWorkQueuePinger,
                        OldValue = _deferredWorkQueuePinger.ToString(),
                        Value = value.ToString()
                    };
                    _deferredWorkQueuePinger = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Deployment Settings
        /// </summary>
        [XmlElement("DeploymentSettings", typeof(DeploymentSettingsXmlData))]
        public DeploymentSettingsXmlData DeploymentSettings
        {
            get
            {
                return _deploymentSettings;
            }
            set
            {
                // Keeps the DeploymentSettingsXmlData built in the constructor and hands the
                // incoming one to Utility.CopyChanges.
                Utility.CopyChanges(value, _deploymentSettings);
            }
        }

        /// <summary>
        /// Gets or sets the max time (in seconds) to wait for an agent service command to be completed.
        /// </summary>
        [XmlElement("ServiceTimeoutInSeconds", DataType = "int")]
        public int ServiceTimeoutInSeconds
        {
            get
            {
                return _serviceTimeoutInSeconds;
            }
            set
            {
                // Default 15 seconds, reported under VssConfig_ServiceTimeoutInSeconds when
                // changed.
                if (_serviceTimeoutInSeconds != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ServiceTimeoutInSeconds,
                        OldValue = _serviceTimeoutInSeconds.ToString(),
                        Value = value.ToString()
                    };
                    _serviceTimeoutInSeconds = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the new repository in which datafiles will reside.
        /// </summary>
        [XmlElement("NewVolatileDataRepolitory", DataType = "string")]
        public string NewVolatileDataRepository
        {
            get
            {
                // The lazy fill happens inside the getter and raises no PropertyChanged.
                // ToXmlString reads through this getter, so serialized output carries whatever
                // path the lookup produced. If Utility.GetVolatileDataRepository returns an empty
                // string, the lookup is repeated on every read.
                if (_newVolatileDataRepository == String.Empty)
                {
                    _newVolatileDataRepository = Utility.GetVolatileDataRepository();
                }
                return _newVolatileDataRepository;
            }
            set
            {
                // The comparison uses the raw field. Before the first read, an assignment is
                // compared with the empty string rather than with the resolved path.
                if (_newVolatileDataRepository != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_NewVolatileDataRepository,
                        OldValue = _newVolatileDataRepository.ToString(),
                        Value = value.ToString()
                    };
                    _newVolatileDataRepository = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Standard agent should be advertised for download.
        /// </summary>
        [XmlElement("DownloadVPEAgent", DataType = "boolean")]
        public bool DownloadVPEAgent
        {
            get
            {
                // Worked cases: when SKU.IsStandard is true, the result is true whatever the
                // stored flag says. Otherwise it is true only when SKU.IsPremiumOrBetter is true
                // and _downloadVPEAgent is true. The setter below changes only the stored flag.
                return SKU.IsStandard || (SKU.IsPremiumOrBetter && _downloadVPEAgent);
            }
            set
            {
                // Compares against the stored flag, not the SKU-adjusted getter result. A change
                // event can therefore fire while the value read back stays the same.
                if (_downloadVPEAgent != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DownloadVPEAgent,
                        OldValue = _downloadVPEAgent.ToString(),
                        Value = value.ToString()
                    };
                    _downloadVPEAgent = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Premium agent should be advertised for download.
        /// </summary>
        [XmlElement("DownloadVEPAgent", DataType = "boolean")]
        public bool DownloadVEPAgent
        {
            get
            {
                // Same shape with SKU.IsPremium in the first position: true under SKU.IsPremium
                // regardless of _downloadVEPAgent, otherwise SKU.IsPremiumOrBetter &&
                // _downloadVEPAgent. ToXmlString reads this getter, so the saved XML holds the
                // SKU-adjusted value, and a reload stores that value in the field.
                return SKU.IsPremium || (SKU.IsPremiumOrBetter && _downloadVEPAgent);
            }
            set
            {
                if (_downloadVEPAgent != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_DownloadVEPAgent,
                        OldValue = _downloadVEPAgent.ToString(),
                        Value = value.ToString()
                    };
                    _downloadVEPAgent = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the active languages.
        /// </summary>
        [XmlElement("ActiveLanguages", DataType = "string")]
        public string ActiveLanguages
        {
            get
            {
                return _activeLanguages;
            }
            set
            {
                // Compare-and-notify on the raw string. A null value throws in ToString.
                if (_activeLanguages != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ActiveLanguages,
                        OldValue = _activeLanguages.ToString(),
                        Value = value.ToString()
                    };
                    _activeLanguages = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the installed language.
        /// </summary>
        [XmlElement("InstalledLanguage", DataType = "string")]
        public string InstalledLanguage
        {
            get
            {
                return _installedLanguage;
            }
            set
            {
                // Same pattern as ActiveLanguages, starting from its own
                // Utility.CultureInfoString() result.
                if (_installedLanguage != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_InstalledLanguage,
                        OldValue = _installedLanguage.ToString(),
                        Value = value.ToString()
                    };
                    _installedLanguage = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// DBConnectionStrings Node
        /// </summary>
        [XmlElement("DBConnectionData", typeof(DBConnectionXmlData))]
        public DBConnectionXmlData DBConnectionData
        {
            get
            {
                return _dbConnectionData;
            }
            set
            {
                // Keeps the DBConnectionXmlData built in the constructor and passes the incoming
                // object to Utility.CopyChanges.
                Utility.CopyChanges(value, _dbConnectionData);
            }
        }


        /// <summary>
        /// Gets or sets the console users.
        /// </summary>
        [XmlElement("ConsoleUsers", typeof(ConsoleUserXmlData))]
        public AuditableList<ConsoleUserXmlData> ConsoleUsers
        {
            get
            {
                return _consoleUsers;
            }
            set
            {
                // Delegates to the list's own CopyChanges with the incoming list. This keeps the
                // instance that carries the VssConfig_ConsoleUsers id and the OnPropertyChanged
                // subscription. XmlElement with the item type writes each ConsoleUserXmlData as a
                // repeated ConsoleUsers element.
                _consoleUsers.CopyChanges(value);
            }
        }


        /// <summary>
        /// Gets or sets the last applied VulnerabilityDb update version
        /// </summary>
        [XmlElement("LastLookupVersionApplied", DataType = "int")]
        public int LastLookupVersionApplied
        {
            get
            {
                return _lastLookupVersionApplied;
            }
            set
            {
                // Default 1. A different version number is stored and reported as a decimal
                // string.
                if (_lastLookupVersionApplied != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_LastLookupVersionApplied,
                        OldValue = _lastLookupVersionApplied.ToString(),
                        Value = value.ToString()
                    };
                    _lastLookupVersionApplied = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Endpoint discovery definition indication.
        /// </summary>
        [XmlIgnore]
        public bool EnableEndpointDiscoveryDefined
        {
            // True once EnableEndpointDiscovery has been assigned, either by code or by XML
            // loading. XmlIgnore keeps it out of the XML, so after a load it reflects only whether
            // the element was present.
            get { return _enableEndpointDiscovery.HasValue; }
        }

        /// <summary>
        /// Gets or sets the new endpoint discovery setting
        /// </summary>
        [XmlElement("EnableEndpointDiscovery", DataType = "boolean")]
        public bool EnableEndpointDiscovery
        {
            get
            {
                // An unset value reads as false. Callers that must tell unset from false check
                // EnableEndpointDiscoveryDefined first.
                if (!_enableEndpointDiscovery.HasValue)
                {
                    return false;
                }
                return _enableEndpointDiscovery.Value;
            }
            set
            {
                // The first assignment always stores and raises, even for false: going from unset
                // to false reports OldValue "False" and Value "False". Later assignments raise
                // only on a real change.
                if (!_enableEndpointDiscovery.HasValue || _enableEndpointDiscovery != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_EnableEndpointDiscovery,
                        OldValue = _enableEndpointDiscovery.HasValue ? _enableEndpointDiscovery.ToString() : bool.FalseString,
                        Value = value.ToString()
                    };
                    _enableEndpointDiscovery = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the computer discovery timeout in minutes.
        /// </summary>
        [XmlElement("ComputerDiscoveryTimeoutInMinutes", DataType = "int")]
        public int ComputerDiscoveryTimeoutInMinutes
        {
            get
            {
                return _computerDiscoveryTimeoutInMinutes;
            }
            set
            {
                // Default 60 minutes, reported under VssConfig_ComputerDiscoveryTimeoutInMinutes
                // when changed.
                if (_computerDiscoveryTimeoutInMinutes != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ComputerDiscoveryTimeoutInMinutes,
                        OldValue = _computerDiscoveryTimeoutInMinutes.ToString(),
                        Value = value.ToString()
                    };
                    _computerDiscoveryTimeoutInMinutes = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        [XmlElement("DiscoverySettings", typeof(ComputerDiscoverySettings))]
        public ComputerDiscoverySettings DiscoverySettings
        {
            get
            {
                return _discoverySettings;
            }
            set
            {
                // Keeps the ComputerDiscoverySettings built in the constructor and routes the
                // incoming object through Utility.CopyChanges.
                Utility.CopyChanges(value, _discoverySettings);
            }
        }


        /// <summary>
        /// Gets or sets the date of the last discoverer run.
        /// </summary>
        [XmlElement("LastDiscovererRunAt", DataType = "dateTime")]
        public DateTime LastDiscovererRunAt
        {
            get
            {
                return _lastDiscovererRunAt;
            }
            set
            {
                // Uses != like LastDBPurgeAt, so the recorded run time can move in either
                // direction.
                if (_lastDiscovererRunAt != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_LastDiscovererRunAt,
                        OldValue = _lastDiscovererRunAt.ToString(),
                        Value = value.ToString()
                    };
                    _lastDiscovererRunAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Endpoint inquiry configuration indication flag.
        /// </summary>
        [XmlIgnore]
        public bool EnableEndpointInquiryDefined
        {
            // Mirrors EnableEndpointDiscoveryDefined for the inquiry flag.
            get { return _enableEndpointInquiry.HasValue; }
        }

        /// <summary>
        /// Gets or sets the new endpoint inquiry setting.
        /// </summary>
        [XmlElement("EnableEndpointInquiry", DataType = "boolean")]
        public bool EnableEndpointInquiry
        {
            get
            {
                // Unset reads as false, as with EnableEndpointDiscovery.
                if (!_enableEndpointInquiry.HasValue)
                {
                    return false;
                }
                return _enableEndpointInquiry.Value;
            }
            set
            {
                // Same first-assignment rule as EnableEndpointDiscovery: the first set always
                // raises, and OldValue is "False" when nothing was set before.
                if (!_enableEndpointInquiry.HasValue || _enableEndpointInquiry != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_EnableEndpointInquiry,
                        OldValue = _enableEndpointInquiry.HasValue ? _enableEndpointInquiry.ToString() : bool.FalseString,
                        Value = value.ToString()
                    };
                    _enableEndpointInquiry = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }



        /// <summary>
        /// Gets or sets the endpoint inquiry timeout in minutes.
        /// </summary>
        [XmlElement("ComputerInquirerTimeoutInMinutes", DataType = "int")]
        public int ComputerInquirerTimeoutInMinutes
        {
            get
            {
                return _computerInquirerTimeoutInMinutes;
            }
            set
            {
                // Default 1440 minutes, that is 24 × 60, one day.
                if (_computerInquirerTimeoutInMinutes != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_ComputerInquirerTimeoutInMinutes,
                        OldValue = _computerInquirerTimeoutInMinutes.ToString(),
                        Value = value.ToString()
                    };
                    _computerInquirerTimeoutInMinutes = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the date of the last inquirer run.
        /// </summary>
        [XmlElement("LastInquirerRunAt", DataType = "dateTime")]
        public DateTime LastInquirerRunAt
        {
            get
            {
                return _lastInquirerRunAt;
            }
            set
            {
                // Any different time is stored and reported, including an earlier one.
                if (_lastInquirerRunAt != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_LastInquirerRunAt,
                        OldValue = _lastInquirerRunAt.ToString(),
                        Value = value.ToString()
                    };
                    _lastInquirerRunAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the date of the last inactive agent removal.
        /// </summary>
        [XmlElement("RemoveInactiveAgentsAt", DataType = "dateTime")]
        public DateTime RemoveInactiveAgentsAt
        {
            get
            {
                return _removeInactiveAgentsAt;
            }
            set
            {
                // Stored and reported on any change, with no forward-only check.
                if (_removeInactiveAgentsAt != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_RemoveInactiveAgentsAt,
                        OldValue = _removeInactiveAgentsAt.ToString(),
                        Value = value.ToString()
                    };
                    _removeInactiveAgentsAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ZENVIVIO mobile activation date.
        /// </summary>
        [XmlElement("ZenvivioMobileActivationDate", DataType = "dateTime")]
        public DateTime ZenvivioMobileActivationDate
        {
            get
            {
                return _zenvivioMobileActivationDate;
            }
            set
            {
                // Starts at default(DateTime) until activation is recorded. Any different value is
                // stored and reported.
                if (_zenvivioMobileActivationDate != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VSSConfig_ZenvivioMobileActivationDate,
                        OldValue = _zenvivioMobileActivationDate.ToString(),
                        Value = value.ToString()
                    };
                    _zenvivioMobileActivationDate = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the flag for Mobile activation.
        /// </summary>
        [XmlElement("IsZenvivioMobileActivated", DataType = "boolean")]
        public bool IsZenvivioMobileActivated
        {
            get
            {
                return _isMobileActivated;
            }
            set
            {
                // Backed by _isMobileActivated, while the XML element is named
                // IsZenvivioMobileActivated.
                if (_isMobileActivated != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VSSConfig_IsZenvivioMobileActivated,
                        OldValue = _isMobileActivated.ToString(),
                        Value = value.ToString()
                    };
                    _isMobileActivated = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the OAT of the server for ZENVIVIOMobile.
        /// </summary>
        [XmlElement("ZenvivioMobileServiceOAT", DataType = "string")]
        public string ZenvivioMobileServerOAT
        {
            get
            {
                return _zenvivioMobileServerOAT;
            }
            set
            {
                // OldValue is taken as-is and can be null. Value substitutes an empty string for
                // null. A change from "abc" to null therefore stores null and reports Value "".
                if (_zenvivioMobileServerOAT != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VSSConfig_ZenvivioMobileServiceOAT,
                        OldValue = _zenvivioMobileServerOAT,
                        Value = (value ?? string.Empty)
                    };
                    _zenvivioMobileServerOAT = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Android Group Id this site uses
        /// </summary>
        [XmlElement("AndroidGroupId", DataType = "int")]
        public int AndroidGroupId
        {
            get
            {
                return _androidGroupId;
            }
            set
            {
                // Compare-and-notify over the 0 default.
                if (_androidGroupId != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VSSConfig_AndroidGroupId,
                        OldValue = _androidGroupId.ToString(),
                        Value = value.ToString()
                    };
                    _androidGroupId = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }


        /// <summary>
        /// Gets or sets the Android account Id this site uses
        /// </summary>
        [XmlElement("AndroidAccountId", DataType = "int")]
        public int AndroidAccountId
        {
            get
            {
                return _androidAccountId;
            }
            set
            {
                // Compare-and-notify over the -1 default.
                if (_androidAccountId != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VSSConfig_AndroidAccountId,
                        OldValue = _androidAccountId.ToString(),
                        Value = value.ToString()
                    };
                    _androidAccountId = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the URL of the server for ZENVIVIOMobile.
        /// </summary>
        [XmlElement("ZenvivioMobileServerURL", DataType = "string")]
        public string ZenvivioMobileServerURL
        {
            get
            {
                return _zenvivioMobileServerURL;
            }
            set
            {
                // This property and the three after it store the value directly, with no
                // comparison and no PropertyChanged.
                _zenvivioMobileServerURL = value;
            }
        }

        /// <summary>
        /// Gets or sets the application id.
        /// </summary>
        [XmlElement("ZenvivioMobileApplicationId", DataType = "string")]
        public string ZenvivioMobileApplicationId
        {
            get
            {
                return _zenvivioMobileApplicationId;
            }
            set
            {
                _zenvivioMobileApplicationId = value;
            }
        }

        /// <summary>
        /// Gets or sets the Google play Url a mobile device needs to use to install the ZENVIVIO Mobile application.
        /// </summary>
        [XmlElement("ZenvivioMobileGooglePlayUrl", DataType = "string")]
        public string ZenvivioMobileGooglePlayUrl
        {
            get
            {
                return _zenvivioMobileGooglePlayUrl;
            }
            set
            {
                _zenvivioMobileGooglePlayUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the ios download URL a mobile device uses to install the App.
        /// </summary>
        [XmlElement("ZENVIVIOMobileAppleAppStoreURL", DataType = "string")]
        public string ZENVIVIOMobileAppleAppStoreURL
        {
            get
            {
                return _zenvivioMobileAppleAppStoreURL;
            }
            set
            {
                _zenvivioMobileAppleAppStoreURL = value;
            }
        }

        /// <summary>
        /// Gets or sets last modified DateTime.
        /// </summary>
        [XmlElement("LastModifiedAt", DataType = "dateTime")]
        public DateTime LastModifiedAt
        {
            get
            {
                return _lastModifedAt;
            }
            set
            {
                // Plain store, so updating this timestamp is never announced to subscribers.
                _lastModifedAt = value;
            }
        }

        /// <summary>
        /// Gets or sets the email notification interval in minutes.
        /// Whenever an agent event triggers an email notification it will use this interval time (in minutes) to prevent them from getting overloaded with emails.
        /// Set to 15 (minutes) by default
        /// </summary>
        [XmlElement("SendEmailNotificationInterval", DataType = "int")]
        public int SendEmailNotificationInterval
        {
            get
            {
                return this._sendEmailNotificationInterval;
            }
            set
            {
                // Worked cases: 0 or -5 becomes 15, and 30 stays 30. The rule also applies during
                // XML loading, so a stored 0 reads back as 15. No event is raised.
                value = value <= 0 ? 15 : value;
                _sendEmailNotificationInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the Auto policy assignment config
        /// </summary>
        [XmlElement("AutoPolicyAssignmentConfig", typeof(AutoPolicyAssignmentConfig))]
        public AutoPolicyAssignmentConfig AutoPolicyAssignment
        {
            get
            {
                return _policyAssignmentConfig;
            }
            set
            {
                // Keeps _policyAssignmentConfig and hands the incoming object to
                // Utility.CopyChanges, preserving the constructor's subscription.
                Utility.CopyChanges(value, _policyAssignmentConfig);
            }
        }

        /// <summary>
        /// Gets or sets the roaming URL.
        /// </summary>
        [XmlElement("RoamingUrl", DataType = "string")]
        public string RoamingUrl
        {
            get
            {
                return _roamingUrl;
            }
            set
            {
                // This setter and RoamingPollingTimeoutInMinutes below are plain stores with no
                // notification.
                _roamingUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the roaming polling timeout in minutes.
        /// </summary>
        [XmlElement("RoamingPollingTimeoutInMinutes", DataType = "int")]
        public int RoamingPollingTimeoutInMinutes
        {
            get
            {
                return _roamingPollingTimeoutInMinutes;
            }
            set
            {
                _roamingPollingTimeoutInMinutes = value;
            }
        }

        /// <summary>
        /// Gets or sets the Patch  Management definition source URL.
        /// </summary>
        [XmlElement("LumensionDefsUrl", DataType = "string")]
        public string LumensionDefsUrl { get; set; }

        /// <summary>
        /// Gets or sets the Patch Management definition updater execution interval in hours.
        /// </summary>
        [XmlElement("LumensionDefsUpdateTimeoutInHours", DataType = "int")]
        public int LumensionDefsUpdateTimeoutInHours { get; set; }

        /// <summary>
        /// Gets or sets the Patch Management definitions updated at time.
        /// </summary>
        [XmlElement("LumensionDefsUpdatedAt", DataType = "dateTime")]
        public DateTime LumensionDefsUpdatedAt
        {
            get
            {
                return _lumensionDefsUpdatedAt;
            }
            set
            {
                // Uses != so any different update time is stored and reported under
                // VssConfig_PatchManagementDefsUpdatedAt.
                if (_lumensionDefsUpdatedAt != value)
                {
                    PropertyChangedEventArgs changedArgs = new PropertyChangedEventArgs
                    {
                        PropertyNameEnum = PropertyNameEnum.VssConfig_PatchManagementDefsUpdatedAt,
                        OldValue = _lumensionDefsUpdatedAt.ToString(),
                        Value = value.ToString()
                    };
                    _lumensionDefsUpdatedAt = value;
                    OnPropertyChanged(this, changedArgs);
                }
            }
        }

        /// <summary>
        /// Gets or sets the local Beetle definitions source public interface URL.
        /// </summary>
        [XmlElement("BeetleDefsUrl", DataType = "string")]
        public string BeetleDefsUrl { get; set; }

        /// <summary>
        /// Gets or sets local Beetle definition exceptions source public interface URL.
        /// </summary>
        [XmlElement("BeetleAvcExceptionsUrl", DataType = "string")]
        public string BeetleAvcExceptionsUrl { get; set; }

        /// <summary>
        /// Gets or sets local Beetle definition updates source public interface URL.
        /// </summary>
        [XmlElement("BeetleAvcPluginsUrl", DataType = "string")]
        public string BeetleAvcPluginsUrl { get; set; }

        /// <summary>
        /// Gets or sets the Beetle definitions source URL for Agents.
        /// </summary>
        [XmlElement("AgentBeetleDefsUrl", DataType = "string")]
        public string AgentBeetleDefsUrl
        {
            get
            {
                return _agentBeetleDefsUrl;
            }
            set
            {
                // The three agent-facing URL properties are plain stores over empty defaults and
                // raise no events.
                _agentBeetleDefsUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the external Beetle exceptions source URL for Agents.
        /// </summary>
        [XmlElement("AgentBeetleAvcExceptionsUrl", DataType = "string")]
        public string AgentBeetleAvcExceptionsUrl
        {
            get
            {
                return _agentBeetleAvcExceptionsUrl;
            }
            set
            {
                _agentBeetleAvcExceptionsUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the external Beetle updates source URL for Agents.
        /// </summary>
        [XmlElement("AgentBeetleAvcPluginsUrl", DataType = "string")]
        public string AgentBeetleAvcPluginsUrl
        {
            get
            {
                return _agentBeetleAvcPluginsUrl;
            }
            set
            {
                _agentBeetleAvcPluginsUrl = value;
            }
        }

        [XmlElement("GracePeriodForRestrictedModeInMinutes", DataType = "int")]
        public int GracePeriodForRestrictedModeInMinutes
        {
            get
            {
                return _gracePeriodForRestrictedModeInMinutes;
            }
            set
            {
                // Values above 43200 are dropped silently, without an exception: 50000 leaves the
                // current value and 1440 is stored. Values at or below the cap, negatives
                // included, pass the check. No event is raised either way.
                if (value <= MAX_GRACE_PERIOD_IN_MINUTES)
                {
                    _gracePeriodForRestrictedModeInMinutes = value;
                }
            }
        }

        #endregion

        #region ----- Methods area -----

        /// <summary>
        /// This method takes a copy of the current instance. (in a way a "deep" instance copy)
        /// </summary>
        public VssConfig Clone()
        {
            // Builds the copy by a round trip through XML, so only what XmlSerializer writes and
            // reads is copied. The new instance has no PropertyChanged subscribers and gets its
            // own nested objects. Serialization goes through getters, so an unset
            // EnableEndpointDiscovery or EnableEndpointInquiry is written as false and comes back
            // defined, and DownloadVPEAgent and DownloadVEPAgent come back with their SKU-adjusted
            // values.
            VssConfig result = VssConfig.FromXmlString(ToXmlString());

            return result;
        }


        /// <summary>
        ///  Converts the instance to a string, which will be in XML format.
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // Registering an empty prefix with an empty namespace as the only entry stops
            // XmlSerializer from writing the default xsi and xsd namespace declarations on the
            // root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            // The using block disposes the writer even if Serialize throws.
            using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
            {
                // XmlSerializer built with only a type reuses its generated serialization code
                // across calls in the process, so creating one per call does not regenerate it
                // each time.
                XmlSerializer toXml = new XmlSerializer(typeof(VssConfig));
                // Serialization reads every public read-write property, so the lazy
                // NewVolatileDataRepository getter and the SKU-based download getters run here.
                toXml.Serialize(stringWriter, this, ns);

                string result = stringWriter.ToString();
                stringWriter.Close();

                // StringWriter reports UTF-16 as its encoding, so the declaration normally carries
                // encoding="utf-16". Both declaration forms are removed, so the returned string
                // has no XML declaration.
                result = result.Replace("<?xml version=\"1.0\"?>", "");
                result = result.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                return result;
            }
        }


        /// <summary>
        /// Converts an xml to a string which is in specific format of settings object
        /// </summary>
        /// <param name="xmlStr">string</param>
        /// <returns>settings object</returns>
        public static VssConfig FromXmlString(string xmlStr)
        {
            // The XML root must be a VssConfig element in no namespace, matching what ToXmlString
            // produces. XmlSerializer wraps malformed or mismatched input in an
            // InvalidOperationException.
            using (System.IO.StringReader stringReader = new System.IO.StringReader(xmlStr))
            {
                XmlSerializer fromXml = new XmlSerializer(typeof(VssConfig));
                // Deserialize runs the public parameterless constructor first, so field and
                // constructor defaults apply before anything else. Each element found is then
                // passed through its property setter with that setter's rules, such as the
                // forward-only dates, the grace-period cap and the email-interval fallback. Absent
                // elements keep their defaults, and unknown elements are skipped.
                VssConfig config = (VssConfig)fromXml.Deserialize(stringReader);
                stringReader.Close();
                return config;
            }
        }

        #endregion
    }
}
