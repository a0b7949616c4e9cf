/*
 * Holds the agent identity attributes carried in the AgentIdentity element of an agent event, and
 * can also serialize itself alone to XML. The two GUID setters strip curly braces before storing,
 * so the values are kept without braces whatever form the caller or the XML uses. Every string
 * field starts empty, so its attribute is written even when unset. UserName is the exception: it
 * starts null and is left out until assigned.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ZENVIVIO.Business.EventTypes
{
	/// <summary>
	/// This represents the agent identity piece of the event xml schema
	/// </summary>
	[Serializable]
	public class AgentIdentityXmlData
	{
        /// <summary>
        /// The XML attribute is the lowercase version, unlike the other attribute names.
        /// </summary>
        [XmlAttribute("version", DataType = "string")]
        public string Version
        {
            get => _version;
            set => _version = value;
        }

        [XmlAttribute("AgentGuid", DataType = "string")]
        public string AgentGuid
        {
            get => _agentGuid;
            set
            {
                // Every { and } is removed, not just the outer pair; for example, {1A2B-3C4D} is
                // stored as 1A2B-3C4D. A null value throws NullReferenceException here, but the
                // serializer calls this setter only for attributes present in the XML, so parsing
                // never passes null.
                value = value.Replace("{", "");
                _agentGuid = value.Replace("}", "");
            }
        }

        [XmlAttribute("AgentIp", DataType = "string")]
        public string AgentIp
        {
            get => _agentIp;
            set => _agentIp = value;
        }

        [XmlAttribute("AgentVersion", DataType = "string")]
        public string AgentVersion
        {
            get => _agentVersion;
            set => _agentVersion = value;
        }

        [XmlAttribute("ThreatDBVersion", DataType = "string")]
        public string ThreatDBVersion
        {
            get => _threatDbVersion;
            set => _threatDbVersion = value;
        }

        [XmlAttribute("PolicyGuid", DataType = "string")]
        public string PolicyGuid
        {
            get => _policyGuid;
            set
            {
                // Strips braces the same way as AgentGuid, and also throws NullReferenceException
                // on a null value.
                value = value.Replace("{", "");
                _policyGuid = value.Replace("}", "");
            }
        }

        [XmlAttribute("PolicyName", DataType = "string")]
        public string PolicyName
        {
            get => _policyName;
            set => _policyName = value;
        }

        [XmlAttribute("OS", DataType = "string")]
        public string OS
        {
            get => _os;
            set => _os = value;
        }

        [XmlAttribute("MachineName", DataType = "string")]
        public string MachineName
        {
            get => _machineName;
            set => _machineName = value;
        }

        [XmlAttribute("TheDomain", DataType = "string")]
        public string TheDomain
        {
            get => _domain;
            set => _domain = value;
        }

        [XmlAttribute("MACAddress", DataType = "string")]
        public string MACAddress
        {
            get => _macAddress;
            set => _macAddress = value;
        }

        /// <summary>
        /// This auto-property has no default, so it stays null until set, and the serializer omits
        /// the UserName attribute while it is null.
        /// </summary>
        [XmlAttribute("UserName")]
        public string UserName { get; set; }

        #region Private Variables

        // defaults
        private string _version = "";
        private string _agentGuid = "";
        private string _agentIp = "";
        private string _agentVersion = "";
        private string _threatDbVersion = "";
        private string _policyGuid = "";
        private string _policyName = "";
        private string _os = "";
        private string _machineName = "";
        private string _domain = "";
        private string _macAddress = "";
        #endregion

        /// <summary>
        /// To Xml String
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            //create namespace so it appears as empty and doesn't display in the 
            //xml
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Keeps the xsi and xsd namespace declarations off the root element.
            ns.Add("", "");

            using (StringWriter streamWriter = new StringWriter())
            {
                //do conversion
                XmlSerializer myXmlSerializer = new XmlSerializer(typeof(AgentIdentityXmlData));
                // This class has no XmlRoot, so the standalone root element is
                // AgentIdentityXmlData, not the AgentIdentity name used when it is nested inside
                // AgentEventXmlData. The utf-16 declaration from the StringWriter is kept.
                myXmlSerializer.Serialize(streamWriter, this, ns);

                //store output
                string xmlString = streamWriter.ToString();

                //Cleanup
                streamWriter.Close();

                //done
                return xmlString;
            }
        }
	}
}
