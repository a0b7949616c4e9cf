using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// The device control events of one report, as repeated DeviceControlEvent elements.
    /// </summary>
    [Serializable]
    public sealed class DeviceControlEventsXmlData
    {
        /// <summary>
        /// Starts as an empty list, so a report with no DeviceControlEvent element yields an empty
        /// list, not null.
        /// </summary>
        private List<DeviceControlEventXmlData> _events = new List<DeviceControlEventXmlData>();

        /// <summary>
        /// Each event is its own DeviceControlEvent element directly under the root, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("DeviceControlEvent", Type = typeof(DeviceControlEventXmlData))]
        public List<DeviceControlEventXmlData> List
        {
            get => _events;
            set => _events = value;
        }
    }

    /// <summary>
    /// One device the agent allowed or blocked, with the user it happened under.
    /// </summary>
    [Serializable]
    public sealed class DeviceControlEventXmlData
    {
        /// <summary>
        /// StrongID alone defaults to empty. An event without that attribute reads as "", while the
        /// other missing string attributes read as null.
        /// </summary>
        private string _strongID = string.Empty;

        /// <summary>
        /// EventType and DeviceType are numeric codes. A missing attribute reads as 0.
        /// </summary>
        [XmlAttribute("EventType", DataType = "int")]
        public int EventType { get; set; }

        [XmlAttribute("UserName")]
        public string UserName { get; set; }

        [XmlAttribute("UserSid")]
        public string UserSid { get; set; }

        [XmlAttribute("DeviceName")]
        public string DeviceName { get; set; }

        [XmlAttribute("DeviceType", DataType = "int")]
        public int DeviceType { get; set; }

        [XmlAttribute("UniqueID")]
        public string UniqueID { get; set; }

        [XmlAttribute("Other")]
        public string Other { get; set; }

        [XmlAttribute("StrongID")]
        public string StrongID
        {
            get => _strongID;
            set => _strongID = value;
        }
    }
}
