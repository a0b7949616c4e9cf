/*
 * Carries the fields an agent reports in a heartbeat and converts them to and from one XML element
 * named Hello, with every public property except WindowsUpdateAgentStatus written as an attribute.
 * Values live either in backing fields that start as empty strings or in auto-properties. The
 * constructor fills a few defaults, and a deserializer then overwrites whichever attributes are
 * present. ToXmlString and FromXmlString each build an XmlSerializer for this type, so a round
 * trip keeps the attribute values, while the Windows Update agent state survives only as enabled
 * or not.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Service
{
    #region HelloXmlData
    /// <summary>
    /// hello xml data, used in heartbeat
    /// </summary>
    [Serializable]
    [XmlRoot("Hello")]
    public class HelloXmlData
    {
        #region private fields
        private int _status;
        private int _scanPercent;
        private bool _needsReboot;
        /// <summary>
        /// Holds the full enum, but the serialized WUAStatus attribute records only whether it
        /// equals Enabled. Any other value is therefore written as false and comes back as
        /// Disabled.
        /// </summary>
        private WUAStatusEnum _wuaStatus;
        /// <summary>
        /// The string fields start empty rather than null, so their attributes are written even
        /// when never set; XmlSerializer leaves out a string attribute only when its value is null.
        /// </summary>
        private string _agentDomain = "";
        private string _agentName = "";
        private string _agentIp = "";
        private string _agentSoftwareVersion = "";
        private string _agentThreatDefVersion = "";
        private string _loggedInUser = "";
        private string _osName = "";
        private string _languageCode = "";
        private string _agentSku = "";
        private string _macAddress = "";
        #endregion

        #region constructors
        /// <summary>
        /// XmlSerializer calls this parameterless constructor when reading, so these defaults
        /// remain wherever the incoming XML lacks the attribute. ComputerType defaults to the enum
        /// member's name, for example WORKSTATION. NETVersion, UUID, InstallerGuid and
        /// BeetleThreatDefVersion are left null and are omitted from the output until set.
        /// </summary>
        public HelloXmlData()
        {
            ComputerType = ZENVIVIO.Business.Common.Enums.ComputerTypeEnum.WORKSTATION.ToString();
            PolicyGuid = string.Empty;
            OsVersion = string.Empty;
        }
        #endregion
        #region properties
        [XmlAttribute("AgentDomain", DataType = "string")]
        public string AgentDomain
        {
            get { return _agentDomain; }
            set { _agentDomain = value; }
        }

        [XmlAttribute("AgentName", DataType = "string")]
        public string AgentName
        {
            get { return _agentName; }
            set { _agentName = value; }
        }

        [XmlAttribute("AgentIp", DataType = "string")]
        public string AgentIp
        {
            get { return _agentIp; }
            set { _agentIp = value; }
        }

        [XmlAttribute("Status", DataType = "int")]
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [XmlAttribute("ScanPercent", DataType = "int")]
        public int ScanPercent
        {
            get { return _scanPercent; }
            set { _scanPercent = value; }
        }

        [XmlAttribute("OsVersion", DataType = "string")]
        public string OsVersion
        {
            get; set;
        }

        [XmlAttribute("AgentOSName", DataType = "string")]
        public string AgentOSName
        {
            get { return _osName; }
            set { _osName = value; }
        }

        [XmlAttribute("LanguageCode", DataType = "string")]
        public string LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }

        [XmlAttribute("AgentSoftwareVersion", DataType = "string")]
        public string AgentSoftwareVersion
        {
            get { return _agentSoftwareVersion; }
            set { _agentSoftwareVersion = value; }
        }

        [XmlAttribute("AgentThreatDefVersion", DataType = "string")]
        public string AgentThreatDefVersion
        {
            get { return _agentThreatDefVersion; }
            set { _agentThreatDefVersion = value; }
        }

        [XmlAttribute("NeedsReboot", DataType = "boolean")]
        public bool NeedsReboot
        {
            get { return _needsReboot; }
            set { _needsReboot = value; }
        }

        [XmlAttribute("LoggedInUser", DataType = "string")]
        public string LoggedInUser
        {
            get { return _loggedInUser; }
            set { _loggedInUser = value; }
        }

        [XmlAttribute("AgentSku", DataType = "string")]
        public string AgentSku
        {
            get { return _agentSku; }
            set { _agentSku = value; }
        }

        [XmlAttribute("GPOWUAMatch", DataType = "boolean")]
        public bool GPOWUAMatch
        {
            get; set;
        }

        [XmlAttribute("WUAStatus", DataType = "boolean")]
        public bool WUAStatus
        {
            // Maps the boolean attribute onto the enum: the setter stores Enabled for true and
            // Disabled for false, and the getter answers true only for Enabled.
            get { return _wuaStatus == WUAStatusEnum.Enabled; }
            set { _wuaStatus = value ? WUAStatusEnum.Enabled : WUAStatusEnum.Disabled; }
        }

        [XmlAttribute("MACAddress", DataType = "string")]
        public string MACAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        [XmlAttribute("NETVersion", DataType = "string")]
        public string NETVersion
        {
            get; set;
        }

        [XmlAttribute("UUID", DataType = "string")]
        public string UUID
        {
            get; set;
        }

        [XmlAttribute("PolicyGuid", DataType = "string")]
        public string PolicyGuid
        {
            get; set;
        }

        [XmlAttribute("ComputerType", DataType = "string")]
        public string ComputerType
        {
            get;
            set;
        }

        /// <summary>
        /// The attribute name differs in case from the property: it is written and read as
        /// InstallerGUID.
        /// </summary>
        [XmlAttribute("InstallerGUID", DataType = "string")]
        public string InstallerGuid
        {
            get; set;
        }

        [XmlAttribute("BeetleThreatDefVersion", DataType = "string")]
        public string BeetleThreatDefVersion
        {
            get; set;
        }

        [XmlIgnore]
        public WUAStatusEnum WindowsUpdateAgentStatus
        {
            // Exposes the stored enum without the boolean collapse. XmlIgnore and the missing
            // setter keep it out of the XML.
            get { return _wuaStatus; }
        }
        #endregion


        #region serialization and deserialization
        /// <summary>
        /// serialize xml
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // A StringWriter reports UTF-16 as its encoding, so the XML declaration in the
            // returned string says utf-16 however the text is later sent.
            using (StringWriter writer = new StringWriter())
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // its default xmlns:xsi and xmlns:xsd declarations to the root element.
                namespaces.Add("", "");
                XmlSerializer serializer = new XmlSerializer(typeof(HelloXmlData));
                serializer.Serialize(writer, this, namespaces);
                string ret = writer.ToString();
                writer.Close();

                return ret;
            }
        }

        /// <summary>
        /// deserialize xml
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns></returns>
        public static HelloXmlData FromXmlString(string xmlStr)
        {
            // Missing attributes keep constructor or field defaults. A null xmlStr makes
            // StringReader throw ArgumentNullException, and malformed XML or a root other than
            // Hello makes Deserialize throw InvalidOperationException.
            using (StringReader reader = new StringReader(xmlStr))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HelloXmlData));
                HelloXmlData helloData = (HelloXmlData)serializer.Deserialize(reader);
                reader.Close();
                return helloData;
            }
        }
        #endregion
    }
    #endregion
}
