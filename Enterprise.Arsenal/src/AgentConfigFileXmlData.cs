using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal.Agent;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Represents a set of configuration data for an agent.
    /// </summary>
    [System.Serializable]
    public sealed class AgentConfigFileXmlData
    {
        private int _policyServicePort;
        private int _reportingServicePort;
        private int _updateServicePort;
        private int _agentPort;

        /// <summary>
        /// Strings start as "" rather than null so XmlSerializer writes every attribute even for a
        /// default-built object. Null strings are left out of the XML.
        /// </summary>
        private string _policyServiceName = "";
        private string _reportingServiceName = "";
        private string _updateServiceName = "";
        private string _agentName = "";
        private string _agentIp = "";
        private string _agentVersion = "";
        private string _threatVersion = "";
        private string _agentGuid = "";
        private string _base64MagicNumber = "";

        /// <summary>
        /// Constructor, builds an AgentConfigFileXmlData
        /// </summary>
        public AgentConfigFileXmlData()
        {
        }

        /// <summary>
        /// Builds an AgentConfigFileXmlData from a server and an agent row.
        /// </summary>
        /// <param name="ServiceName">the server name</param>
        /// <param name="ServicePort">the server port</param>
        /// <param name="agentRow">the agent row</param>
        public AgentConfigFileXmlData(string ServiceName, int ServicePort, AgentData agentRow)
        {
            // One server name and port serve the policy, reporting and update services alike.
            // Different values can only come from the setters or from loaded XML.
            _policyServiceName = ServiceName;
            _reportingServiceName = ServiceName;
            _updateServiceName = ServiceName;

            _policyServicePort = ServicePort;
            _reportingServicePort = ServicePort;
            _updateServicePort = ServicePort;

            _agentName = agentRow.AGENTNAME;
            _agentIp = agentRow.AGENTIP;
            _agentPort = agentRow.AGENTPORT;
            _agentGuid = agentRow.AGENTGUID;
            _agentVersion = agentRow.AGENTVERSION;
            // ThreatVersion is kept as text, so Load and FromXmlString return the string form, not
            // the original numeric type.
            _threatVersion = agentRow.THREATDEFVERSION.ToString();
            _base64MagicNumber = agentRow.AGENTMAGICNUMBER;
        }

        /// <summary>
        /// property for PolicyServer Name
        /// </summary>
        [XmlAttribute("PolicyServiceName", DataType = "string")]
        public string PolicyServerName
        {
            get { return _policyServiceName; }
            set { _policyServiceName = value; }
        }

        /// <summary>
        /// property for ReportingServer Name
        /// </summary>
        [XmlAttribute("ReportingServiceName", DataType = "string")]
        public string ReportingServiceName
        {
            get { return _reportingServiceName; }
            set { _reportingServiceName = value; }
        }

        /// <summary>
        /// property for UpdateServer Name
        /// </summary>
        [XmlAttribute("UpdateServiceName", DataType = "string")]
        public string UpdateServiceName
        {
            get { return _updateServiceName; }
            set { _updateServiceName = value; }
        }

        /// <summary>
        /// property for PolicyServer Port
        /// </summary>
        [XmlAttribute("PolicyServicePort", DataType = "int")]
        public int PolicyServicePort
        {
            get { return _policyServicePort; }
            set { _policyServicePort = value; }
        }

        /// <summary>
        /// property for ReportingServer Port
        /// </summary>
        [XmlAttribute("ReportingServicePort", DataType = "int")]
        public int ReportingServicePort
        {
            get { return _reportingServicePort; }
            set { _reportingServicePort = value; }
        }

        /// <summary>
        /// property for UpdateServer Port
        /// </summary>
        [XmlAttribute("UpdateServicePort", DataType = "int")]
        public int UpdateServicePort
        {
            get { return _updateServicePort; }
            set { _updateServicePort = value; }
        }

        /// <summary>
        /// property for AgentName
        /// </summary>
        [XmlAttribute("AgentName", DataType = "string")]
        public string AgentName
        {
            get { return _agentName; }
            set { _agentName = value; }
        }

        /// <summary>
        /// property for AgentIp
        /// </summary>
        [XmlAttribute("AgentIp", DataType = "string")]
        public string AgentIp
        {
            get { return _agentIp; }
            set { _agentIp = value; }
        }

        /// <summary>
        /// property for AgentPort
        /// </summary>
        [XmlAttribute("AgentPort", DataType = "int")]
        public int AgentPort
        {
            get { return _agentPort; }
            set { _agentPort = value; }
        }

        /// <summary>
        /// property for Agent Version
        /// </summary>
        [XmlAttribute("AgentVersion", DataType = "string")]
        public string AgentVersion
        {
            get { return _agentVersion; }
            set { _agentVersion = value; }
        }

        /// <summary>
        /// property for ThreatDef Version
        /// </summary>
        [XmlAttribute("ThreatVersion", DataType = "string")]
        public string ThreatVersion
        {
            get { return _threatVersion; }
            set { _threatVersion = value; }
        }

        /// <summary>
        /// property for Agent Guid
        /// </summary>
        [XmlElement("AgentGUID", DataType = "string")]
        public string AgentGUID
        {
            // AgentGUID, MagicNumber, InstallerAgentGUID and UUID are written as child elements,
            // while the other values are attributes on the root. Moving one between the two breaks
            // reading of existing XML.
            get { return _agentGuid; }
            set { _agentGuid = value; }
        }

        /// <summary>
        /// property for Magic Number
        /// </summary>
        [XmlElement("MagicNumber", DataType = "string")]
        public string MagicNumber
        {
            get { return _base64MagicNumber; }
            set { _base64MagicNumber = value; }
        }
        /// <summary>
        /// property for InstallerAgentGUID
        /// </summary>
        [XmlElement("InstallerAgentGUID", DataType = "string")]
        public string InstallerAgentGUID { get; set; }

        /// <summary>
        /// With no default, this and InstallerAgentGUID stay null unless set, and are then left out
        /// of the XML. The constructors never set them.
        /// </summary>
        [XmlElement("UUID", DataType="string")]
        public string UUID { get; set;  }


        /// <summary>
        /// Saves an AgentConfigFileXmlData to a file
        /// </summary>
        /// <param name="pathNameStr">the path of the file</param>
        public void Save(string pathNameStr)
        {
            // File.Create overwrites an existing file, truncating it.
            using (var fs = File.Create(pathNameStr))
            {
                // The "AgentConfig" default namespace puts the saved root element in that
                // namespace. ToXmlString and FromXmlString use no namespace, so a saved file
                // cannot be read by FromXmlString, and a string from ToXmlString cannot be read by
                // Load. In each case Deserialize throws InvalidOperationException.
                var xs = new XmlSerializer(typeof(AgentConfigFileXmlData), "AgentConfig");
                xs.Serialize(fs, this);
                fs.Close();
            }
        }

        /// <summary>
        /// Loads an AgentConfigFileXmlData from a file.
        /// </summary>
        /// <param name="pathNameStr">the path of the file</param>
        /// <returns>an AgentConfigFileXmlData object</returns>
        public static AgentConfigFileXmlData Load(string pathNameStr)
        {
            AgentConfigFileXmlData config;
            using (FileStream fs = File.OpenRead(pathNameStr))
            {
                XmlSerializer xs = new XmlSerializer(typeof(AgentConfigFileXmlData), "AgentConfig");
                // A missing file throws FileNotFoundException from OpenRead. Malformed XML, or a
                // root element in the wrong namespace, throws InvalidOperationException here.
                config = (AgentConfigFileXmlData)xs.Deserialize(fs);
                fs.Close();
            }

            return config;
        }

        /// <summary>
        /// Converts the AgentConfigFileXmlData object to XML
        /// </summary>
        /// <returns>the XML as a string</returns>
        public string ToXmlString()
        {
            using (var strWriter = new StringWriter())
            {
                var xns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer adding the
                // xsi and xsd namespace declarations to the root.
                xns.Add("", "");

                var xs = new XmlSerializer(typeof(AgentConfigFileXmlData));
                xs.Serialize(strWriter, this, xns);
                string xmlString = strWriter.ToString();
                strWriter.Close();
                return xmlString;
            }
        }

        /// <summary>
        /// Converts XMl as string to a AgentConfigFileXmlData object
        /// </summary>
        /// <param name="xmlStr">an XML as a string</param>
        /// <returns>an AgentConfigFileXmlData object</returns>
        public static AgentConfigFileXmlData FromXmlString(string xmlStr)
        {
            AgentConfigFileXmlData agentConfigObject;

            using (var strReader = new StringReader(xmlStr))
            {
                var xs = new XmlSerializer(typeof(AgentConfigFileXmlData));
                // A null xmlStr makes the StringReader constructor throw ArgumentNullException
                // before any parsing.
                agentConfigObject = (AgentConfigFileXmlData)xs.Deserialize(strReader);
                strReader.Close();
            }
            return agentConfigObject;
        }

    }
}
