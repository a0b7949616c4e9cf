using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// A threat the agent quarantined, with the traces that were moved.
    /// </summary>
    [Serializable]
    [XmlRoot("GARDAZOQuarantineRecordXML")]
    public sealed class GARDAZOQuarantineRecordXmlData
    {
        /// <summary>
        /// The XmlRoot name must match the root name that HyperVAgentController passes to
        /// FromXmlString. The name and traces start non-null, so a record lacking them reads as
        /// empty rather than null.
        /// </summary>
        private string _name = "";
        private GARDAZOTracesXmlData _traces = new GARDAZOTracesXmlData();

        [XmlAttribute("id", DataType = "int")]
        public int ThreatId { get; set; }

        [XmlAttribute("name", DataType = "string")]
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [XmlAttribute("level", DataType = "int")]
        public int Level { get; set; }

        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryId { get; set; }

        [XmlElement("traces", Type = typeof(GARDAZOTracesXmlData))]
        public GARDAZOTracesXmlData Traces
        {
            get => _traces;
            set => _traces = value;
        }
    }
}
