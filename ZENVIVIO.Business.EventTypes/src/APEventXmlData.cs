/*
 * Maps an AP event to and from XML through XmlSerializer: APEventXmlData becomes an APEvent root
 * whose scalar values are attributes and whose ParentProcess, LaunchMonitor, RegistryMonitor,
 * FileMonitor and FinalDispositionInfo parts are child elements. Each enum-backed value travels as
 * a plain int attribute and is read back through a separate typed getter that the serializer
 * ignores. ToXmlString and FromXmlString wrap the serializer in a string writer and a string
 * reader, so an instance can be turned into text and rebuilt from it. ParentProcessXmlData and
 * LaunchMonitorXmlData declare the same file, threat and version attributes with the same
 * defaults, each written flat on its own element.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.EventTypes
{
	/// <summary>
	/// Application Protection Object Class.
    /// This is not a representation of the ap engine 
    /// object records but instead this is a subset designed
    /// to cover the information present in the agent event
    /// xml schema.
	/// </summary>
    [Serializable]
    [XmlRoot("APEvent")]
    public sealed class APEventXmlData
	{
        /// <summary>
        /// Set to the local clock when the object is built. XmlSerializer creates the instance
        /// first and overwrites this only when the EventDateTime attribute is present, so XML that
        /// lacks the attribute reads back with the time of parsing, not the time of the event.
        /// </summary>
        private DateTime _eventDateTime = DateTime.Now;
        /// <summary>
        /// The child parts are created up front so each getter returns a usable object and
        /// serializing writes an element for every part even when nothing was filled in. Assigning
        /// null instead makes the serializer leave that element out.
        /// </summary>
        private ParentProcessXmlData _parentProcess = new ParentProcessXmlData();
        private LaunchMonitorXmlData _launchMonitor = new LaunchMonitorXmlData();
        private RegistryMonitorXmlData _registryMonitor = new RegistryMonitorXmlData();
        private FileMonitorXmlData _fileMonitor = new FileMonitorXmlData();
        private FinalDispositionInfoXmlData _finalDispositionInfo = new FinalDispositionInfoXmlData();
        /// <summary>
        /// These four enum fields start at the enum's zero value and reach the XML only as ints,
        /// through EventType, MonitorID, MonitorTypeID and EventActorID.
        /// </summary>
        private APEventTypeEnum _eventType;
        private MonitorTypesEnum _monitor;
        private APMonitorTypeEnum _monitorType;
        private APActorEnum _eventActor;

        // defaults
        private string _apEventID = "";
        /// <summary>
        /// Because of the empty-string defaults, each string attribute is written as an empty
        /// attribute even if never set. Assigning null to one of these properties removes that
        /// attribute from the output.
        /// </summary>
        private string _schemaVersion = "";
        private string _defaultConfig = "";
        private string _timeoutInSeconds = "";
        private string _msgID = "";
        private string _recommendScan = "";
        private string _sDKVersion = "";
        private string _threatDefVersion = "";
        private string _isAllowOk = "";
        private string _isAllowAlwaysOk = "";
        private string _isBlockOk = "";
        private string _isBlockAlwaysOk = "";
        private string _isQuarantineOk = "";
        private string _remoteClientAddress = "";

        //******************** public methods for xml data return *************************

        [XmlAttribute("APEventID", DataType = "string")]
        public string APEventID
        {
            get => _apEventID;
            set => _apEventID = value;
        }

        /// <summary>
        /// No DataType is given, so the value is written in the serializer's default xs:dateTime
        /// text, and a DateTime.Now value carries the local offset.
        /// </summary>
        [XmlAttribute("EventDateTime")]
        public DateTime EventDateTime
        {
            get => _eventDateTime;
            set => _eventDateTime = value;
        }

        [XmlAttribute("SchemaVersion", DataType = "string")]
        public string SchemaVersion
        {
            get => _schemaVersion;
            set => _schemaVersion = value;
        }

        [XmlAttribute("DefaultConfig", DataType = "string")]
        public string DefaultConfig
        {
            get => _defaultConfig;
            set => _defaultConfig = value;
        }

        /// <summary>
        /// The attribute is named EventTypeEnum but carries the int from this property, while the
        /// C# property named EventTypeEnum is the typed view that the serializer skips. Changing
        /// the attribute string changes which XML is read and written.
        /// </summary>
        [XmlAttribute("EventTypeEnum")]
        public int EventType
        {
            get => (int)_eventType;
            set
            {
                try
                {
                    // A cast from int to an enum accepts any int, including one with no named
                    // member, so the getter hands back exactly the number that was read; for
                    // example, 42 stays 42.
                    _eventType = (APEventTypeEnum)value;
                }
                catch
                {
                    _eventType = APEventTypeEnum.Unassigned;
                }
            }
        }

        /// <summary>
        /// Read-only typed view over the field that EventType fills from XML; code that needs to
        /// change the value does so through the int property.
        /// </summary>
        [XmlIgnore]
        public APEventTypeEnum EventTypeEnum => _eventType;

        [XmlAttribute("TimeoutInSeconds", DataType = "string")]
        public string TimeoutInSeconds
        {
            get => _timeoutInSeconds;
            set => _timeoutInSeconds = value;
        }

        /// <summary>
        /// MonitorID is the XML attribute for the MonitorTypesEnum field, read back typed through
        /// Monitor. It is a different value from MonitorTypeEnum below, which holds an
        /// APMonitorTypeEnum.
        /// </summary>
        [XmlAttribute("MonitorID")]
        public int MonitorID
        {
            get => (int)_monitor;
            set
            {
                try
                {
                    _monitor = (MonitorTypesEnum)value;
                }
                catch
                {
                    _monitor = MonitorTypesEnum.Unassigned;
                }
            }
        }

        [XmlAttribute("MsgID", DataType = "string")]
        public string MsgID
        {
            get => _msgID;
            set => _msgID = value;
        }

        [XmlIgnore]
        public MonitorTypesEnum Monitor => _monitor;


        /// <summary>
        /// The MonitorTypeEnum attribute is filled through this int property, and MonitorType
        /// returns the same field as APMonitorTypeEnum.
        /// </summary>
        [XmlAttribute("MonitorTypeEnum")]
        public int MonitorTypeID
        {
            get => (int)_monitorType;
            set
            {
                try
                {
                    _monitorType = (APMonitorTypeEnum)value;
                }
                catch
                {
                    _monitorType = APMonitorTypeEnum.Unassigned;
                }
            }
        }

        [XmlIgnore]
        public APMonitorTypeEnum MonitorType => _monitorType;


        /// <summary>
        /// RecommendScan, like the version attributes after it, is kept as text, so the value in
        /// the XML is passed through as written with no parsing or range check.
        /// </summary>
        [XmlAttribute("RecommendScan", DataType = "string")]
        public string RecommendScan
        {
            get => _recommendScan;
            set => _recommendScan = value;
        }

        [XmlAttribute("SDKVersion", DataType = "string")]
        public string SDKVersion
        {
            get => _sDKVersion;
            set => _sDKVersion = value;
        }

        [XmlAttribute("ThreatDefVersion", DataType = "string")]
        public string ThreatDefVersion
        {
            get => _threatDefVersion;
            set => _threatDefVersion = value;
        }

        /// <summary>
        /// Each of the five Is...Ok permissions is a string rather than a bool, so text such as
        /// true, 1 or an empty value is kept as received, and any meaning is left to the code that
        /// reads it.
        /// </summary>
        [XmlAttribute("IsAllowOk", DataType = "string")]
        public string IsAllowOk
        {
            get => _isAllowOk;
            set => _isAllowOk = value;
        }


        [XmlAttribute("IsAllowAlwaysOk", DataType = "string")]
        public string IsAllowAlwaysOk
        {
            get => _isAllowAlwaysOk;
            set => _isAllowAlwaysOk = value;
        }


        [XmlAttribute("IsBlockOk", DataType = "string")]
        public string IsBlockOk
        {
            get => _isBlockOk;
            set => _isBlockOk = value;
        }

        [XmlAttribute("IsBlockAlwaysOk", DataType = "string")]
        public string IsBlockAlwaysOk
        {
            get => _isBlockAlwaysOk;
            set => _isBlockAlwaysOk = value;
        }

        [XmlAttribute("IsQuarantineOk", DataType = "string")]
        public string IsQuarantineOk
        {
            get => _isQuarantineOk;
            set => _isQuarantineOk = value;
        }

        /// <summary>
        /// The EventActorEnum attribute round-trips the actor as an int, and Actor is the typed
        /// getter over the same field.
        /// </summary>
        [XmlAttribute("EventActorEnum")]
        public int EventActorID
        {
            get => (int)_eventActor;
            set
            {
                try
                {
                    _eventActor = (APActorEnum)value;
                }
                catch
                {
                    _eventActor = APActorEnum.Unassigned;
                }
            }
        }

        [XmlIgnore]
        public APActorEnum Actor => _eventActor;


        [XmlAttribute("RemoteClientAddress", DataType = "string")]
        public string RemoteClientAddress
        {
            get => _remoteClientAddress;
            set => _remoteClientAddress = value;
        }


        /// <summary>
        /// These five parts are written as child elements after all of APEvent's attributes. When
        /// reading, a missing element leaves the pre-built default object in place, and a null part
        /// is omitted on output.
        /// </summary>
        [XmlElement("ParentProcess", Type = typeof(ParentProcessXmlData))]
        public ParentProcessXmlData ParentProcess
        {
            get => _parentProcess;
            set => _parentProcess = value;
        }

        [XmlElement("LaunchMonitor", Type = typeof(LaunchMonitorXmlData))]
        public LaunchMonitorXmlData LaunchMonitor
        {
            get => _launchMonitor;
            set => _launchMonitor = value;
        }

        [XmlElement("RegistryMonitor", Type = typeof(RegistryMonitorXmlData))]
        public RegistryMonitorXmlData RegistryMonitor
        {
            get => _registryMonitor;
            set => _registryMonitor = value;
        }

        [XmlElement("FileMonitor", Type = typeof(FileMonitorXmlData))]
        public FileMonitorXmlData FileMonitor
        {
            get => _fileMonitor;
            set => _fileMonitor = value;
        }

        [XmlElement("FinalDispositionInfo", Type = typeof(FinalDispositionInfoXmlData))]
        public FinalDispositionInfoXmlData FinalDispositionInfo
        {
            get => _finalDispositionInfo;
            set => _finalDispositionInfo = value;
        }


        /// <summary>
        /// ToXmlString - writes an object out to xml representation
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            //create namespace so it appears as empty and doesn't display in the 
            //xml
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer from adding its
            // xmlns:xsi and xmlns:xsd declarations to the root element.
            ns.Add("", "");

            // A StringWriter reports UTF-16, so the output begins with a declaration naming
            // utf-16. Unlike AgentEventXmlData.ToXmlString, this method leaves that declaration in
            // the returned string.
            using (StringWriter streamWriter = new StringWriter())
            {
                //do conversion
                XmlSerializer myXmlSerializer = new XmlSerializer(typeof(APEventXmlData));
                // The root is written as APEvent because of the class's XmlRoot attribute, and a
                // new serializer is built on every call.
                myXmlSerializer.Serialize(streamWriter, this, ns);

                //store output
                string xmlString = streamWriter.ToString();

                //Cleanup
                streamWriter.Close();

                //done
                return xmlString;
            }

        } 	//ToXmlString ends here

        // FromXmlString
        public static APEventXmlData FromXmlString(string xmlStr)
        {
            // store the strings into stream objs
            using (StringReader reader = new StringReader(xmlStr))
            {

                // A null xmlStr fails earlier, in the StringReader constructor outside this try,
                // so it surfaces as an unwrapped ArgumentNullException rather than the wrapped
                // exception below.
                try
                {
                    //do conversion
                    XmlSerializer mySerializer = new XmlSerializer(typeof(APEventXmlData));

                    // The root element must be APEvent. Undeclared elements and attributes are
                    // ignored by default, and absent ones keep the field defaults set above.
                    APEventXmlData myEvent = (APEventXmlData)mySerializer.Deserialize(reader);

                    //cleanup
                    reader.Close();

                    return myEvent;
                }
                catch (Exception ex)
                {
                    // Any failure during deserialization, such as malformed XML or an attribute
                    // text that does not parse as an int or DateTime, is rethrown as a plain
                    // Exception. Its message contains the full input text, and the original
                    // failure is kept as the inner exception.
                    throw new Exception(String.Format("Unable to convert AP Event XML - {0}", xmlStr), ex);
                }
            }

        } //FromXmlString ends 

	} // class ends here

    #region Parent Process
    /// <summary>
    /// Describes the parent process of an AP event as a flat set of attributes on the ParentProcess
    /// element. It declares the same attribute names and defaults as LaunchMonitorXmlData.
    /// </summary>
    [Serializable]
    public sealed class ParentProcessXmlData
    {
        private string _filePath = "";
        /// <summary>
        /// This field starts at the enum's zero value, which is APKnownAsEnum.Unknown only if that
        /// member is zero.
        /// </summary>
        private APKnownAsEnum _knownAs;
        private string _threatName = "";
        private int _threatID = 0;
        /// <summary>
        /// PID and FileSize are kept as text with a default of "0", so an unset process still
        /// writes PID="0" and FileSize="0", and no numeric range is enforced.
        /// </summary>
        private string _pid = "0";
        private int _threatLevel = 0;
        private string _fileSize = "0";
        private string _md5 = "";
        private string _crc8 = "";
        private int _categoryID = 0;
        private string _addedToUserKnown = "";
        private string _company = "";
        private string _fileVersion = "";
        private string _productName = "";
        private string _productVersion = "";
        private string _description = "";
        private string _copyright = "";

        [XmlAttribute("FilePath", DataType = "string")]
        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }


        [XmlAttribute("PID", DataType ="string")]
        public string PID
        {
            get => _pid;
            set => _pid = value;
        }

        [XmlAttribute("FileSize", DataType = "string")]
        public string FileSize
        {
            get => _fileSize;
            set => _fileSize = value;
        }

        /// <summary>
        /// The property theMD5 maps to the attribute MD5: C# code uses the property name, and the
        /// XML uses the attribute name.
        /// </summary>
        [XmlAttribute("MD5", DataType = "string")]
        public string theMD5
        {
            get => _md5;
            set => _md5 = value;
        }

        [XmlAttribute("CRC8", DataType = "string")]
        public string CRC8
        {
            get => _crc8;
            set => _crc8 = value;
        }

        /// <summary>
        /// The XSD type int governs how the attribute text is parsed. The int is then cast to
        /// APKnownAsEnum, undefined numbers are kept as they are, and KnownAs exposes the typed
        /// value.
        /// </summary>
        [XmlAttribute("KnownAsEnum", DataType = "int")]
        public int KnownAsID
        {
            get => (int)_knownAs;
            set
            {
                try
                {
                    _knownAs = (APKnownAsEnum)value;
                }
                catch
                {
                    _knownAs = APKnownAsEnum.Unknown;
                }
            }
        }

        [XmlIgnore]
        public APKnownAsEnum KnownAs => _knownAs;

        /// <summary>
        /// ThreatID, ThreatLevel and CategoryID are ints that default to 0. Attribute text that is
        /// not a valid int makes deserialization fail, and both FromXmlString methods report that
        /// with their wrapped exception.
        /// </summary>
        [XmlAttribute("ThreatID", DataType = "int")]
        public int ThreatID
        {
            get => _threatID;
            set => _threatID = value;
        }

        [XmlAttribute("ThreatName", DataType = "string")]
        public string ThreatName
        {
            get => _threatName;
            set => _threatName = value;
        }

        [XmlAttribute("ThreatLevel", DataType = "int")]
        public int ThreatLevel
        {
            get => _threatLevel;
            set => _threatLevel = value;
        }

        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryID
        {
            get => _categoryID;
            set => _categoryID = value;
        }

        /// <summary>
        /// AddedToUserKnown is text that defaults to empty, so it is written as an empty attribute
        /// when never set.
        /// </summary>
        [XmlAttribute("AddedToUserKnown", DataType = "string")]
        public string AddedToUserKnown
        {
            get => _addedToUserKnown;
            set => _addedToUserKnown = value;
        }


        [XmlAttribute("Company", DataType = "string")]
        public string Company
        {
            get => _company;
            set => _company = value;
        }


        [XmlAttribute("FileVersion", DataType = "string")]
        public string FileVersion
        {
            get => _fileVersion;
            set => _fileVersion = value;
        }


        [XmlAttribute("ProductName", DataType = "string")]
        public string ProductName
        {
            get => _productName;
            set => _productName = value;
        }


        [XmlAttribute("ProductVersion", DataType = "string")]
        public string ProductVersion
        {
            get => _productVersion;
            set => _productVersion = value;
        }


        [XmlAttribute("Description", DataType = "string")]
        public string Description
        {
            get => _description;
            set => _description = value;
        }


        [XmlAttribute("Copyright", DataType = "string")]
        public string Copyright
        {
            get => _copyright;
            set => _copyright = value;
        }
    }
    #endregion

    #region LaunchMonitor
    /// <summary>
    /// Has the same attributes and defaults as ParentProcessXmlData, written under APEvent's
    /// LaunchMonitor element.
    /// </summary>
    [Serializable]
    public sealed class LaunchMonitorXmlData
    {
        private string _filePath = "";
        private string _pid = "0";
        private string _fileSize = "0";
        private string _md5 = "";
        private string _crc8 = "";
        /// <summary>
        /// Starts at the enum's zero value, just as ParentProcessXmlData._knownAs does.
        /// </summary>
        private APKnownAsEnum _knownAs;
        private int _threatID = 0;
        private string _threatName = "";
        private int _threatLevel = 0;
        private int _categoryID = 0;
        private string _addedToUserKnown = "";
        private string _company = "";
        private string _fileVersion = "";
        private string _productName = "";
        private string _productVersion = "";
        private string _description = "";
        private string _copyright = "";

        [XmlAttribute("FilePath", DataType = "string")]
        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }


        [XmlAttribute("PID", DataType = "string")]
        public string PID
        {
            get => _pid;
            set => _pid = value;
        }

        [XmlAttribute("FileSize", DataType = "string")]
        public string FileSize
        {
            get => _fileSize;
            set => _fileSize = value;
        }

        [XmlAttribute("MD5", DataType = "string")]
        public string theMD5
        {
            get => _md5;
            set => _md5 = value;
        }

        [XmlAttribute("CRC8", DataType = "string")]
        public string CRC8
        {
            get => _crc8;
            set => _crc8 = value;
        }

        [XmlAttribute("KnownAsEnum", DataType = "int")]
        public int KnownAsID
        {
            get => (int)_knownAs;
            set
            {
                try
                {
                    _knownAs = (APKnownAsEnum)value;
                }
                catch
                {
                    _knownAs = APKnownAsEnum.Unknown;
                }
            }
        }

        [XmlIgnore]
        public APKnownAsEnum KnownAs => _knownAs;

        [XmlAttribute("ThreatID", DataType = "int")]
        public int ThreatID
        {
            get => _threatID;
            set => _threatID = value;
        }


        [XmlAttribute("ThreatName", DataType = "string")]
        public string ThreatName
        {
            get => _threatName;
            set => _threatName = value;
        }

        [XmlAttribute("ThreatLevel", DataType = "int")]
        public int ThreatLevel
        {
            get => _threatLevel;
            set => _threatLevel = value;
        }

        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryID
        {
            get => _categoryID;
            set => _categoryID = value;
        }

        [XmlAttribute("AddedToUserKnown", DataType = "string")]
        public string AddedToUserKnown
        {
            get => _addedToUserKnown;
            set => _addedToUserKnown = value;
        }


        [XmlAttribute("Company", DataType = "string")]
        public string Company
        {
            get => _company;
            set => _company = value;
        }


        [XmlAttribute("FileVersion", DataType = "string")]
        public string FileVersion
        {
            get => _fileVersion;
            set => _fileVersion = value;
        }


        [XmlAttribute("ProductName", DataType = "string")]
        public string ProductName
        {
            get => _productName;
            set => _productName = value;
        }


        [XmlAttribute("ProductVersion", DataType = "string")]
        public string ProductVersion
        {
            get => _productVersion;
            set => _productVersion = value;
        }


        [XmlAttribute("Description", DataType = "string")]
        public string Description
        {
            get => _description;
            set => _description = value;
        }


        [XmlAttribute("Copyright", DataType = "string")]
        public string Copyright
        {
            get => _copyright;
            set => _copyright = value;
        }
    }
    #endregion

}
