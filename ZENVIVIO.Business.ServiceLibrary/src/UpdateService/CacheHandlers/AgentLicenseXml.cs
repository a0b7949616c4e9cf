using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// The site's agent counts by agent type, sent with a license sync.
    /// </summary>
    [Serializable]
    [XmlRoot("AgentLicense")]
    public class AgentLicenseXml
    {
        public AgentLicenseXml()
        {
            Agents = new List<AgentXml>();
        }

        [XmlAttribute("SiteGUID")]
        public string SiteGUID { get; set; }

        [XmlAttribute("KeyValue")]
        public string KeyValue { get; set; }

        [XmlAttribute("ProductCode")]
        public string ProductCode { get; set; }

        [XmlAttribute("VSSVersion")]
        public string VSSVersion { get; set; }

        [XmlAttribute("InternalIPAddress")]
        public string InternalIPAddress { get; set; }

        [XmlArray("Agents")]
        [XmlArrayItem("Agent")]
        public List<AgentXml> Agents { get; set; }

        public string ToXmlString()
        {
            var serializer = new XmlSerializer(typeof(AgentLicenseXml));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    /// <summary>
    /// Count of the agents of one type; for a Hyper-V host, the host and its number of VMs.
    /// </summary>
    [Serializable]
    public class AgentXml
    {
        [XmlAttribute("AgentType")]
        public int AgentType { get; set; }

        [XmlAttribute("Count")]
        public int Count { get; set; }

        [XmlAttribute("HostGUID")]
        public string HostGUID { get; set; }

        [XmlAttribute("VMs")]
        public int VMs { get; set; }
    }
}
