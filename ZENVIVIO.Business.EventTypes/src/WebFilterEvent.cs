using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Consumer.Schemas.WebFilterEvent
{
    /// <summary>
    /// A URL the agent's web filter blocked. BlockedBy holds the agent's block type
    /// (AgtEnumWebFilterBlockedType); the date is kept as the agent wrote it and parsed by the reader.
    /// </summary>
    [Serializable]
    [XmlRoot("WebFilterEvent")]
    public class WebFilterEvent
    {
        private string _url = string.Empty;
        private string _eventDateTime = string.Empty;
        private string _blockedByCategory = string.Empty;
        private string _urlCategories = string.Empty;

        [XmlAttribute("Url")]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        [XmlAttribute("BlockedBy")]
        public int BlockedBy { get; set; }

        [XmlAttribute("EventDateTime")]
        public string EventDateTime
        {
            get { return _eventDateTime; }
            set { _eventDateTime = value; }
        }

        [XmlAttribute("BlockedByCategory")]
        public string BlockedByCategory
        {
            get { return _blockedByCategory; }
            set { _blockedByCategory = value; }
        }

        [XmlAttribute("UrlCategories")]
        public string UrlCategories
        {
            get { return _urlCategories; }
            set { _urlCategories = value; }
        }
    }
}
