using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// What the agent's email protection did to a message: the action, the infected attachment and
    /// threat, or the bad URLs the message carried.
    /// </summary>
    [Serializable]
    public sealed class EmailAVEventXmlData
    {
        private string _attachmentName = "";
        private BadUrlXmlData[] _badUrls = new BadUrlXmlData[0];

        [XmlAttribute("ActionID", DataType = "int")]
        public int ActionID { get; set; }

        [XmlAttribute("AttachmentName", DataType = "string")]
        public string AttachmentName
        {
            get => _attachmentName;
            set => _attachmentName = value;
        }

        [XmlAttribute("ThreatID", DataType = "int")]
        public int ThreatID { get; set; }

        [XmlArray("BadUrls")]
        [XmlArrayItem("BadUrl", Type = typeof(BadUrlXmlData))]
        public BadUrlXmlData[] BadUrls
        {
            get => _badUrls;
            set => _badUrls = value;
        }

        /// <summary>
        /// The bad URLs as one line, separated by "; ".
        /// </summary>
        public string BadUrlsList()
        {
            string[] urls = new string[_badUrls.Length];
            for (int i = 0; i < _badUrls.Length; i++)
            {
                urls[i] = _badUrls[i].BadUrl;
            }
            return string.Join("; ", urls);
        }
    }

    [Serializable]
    public sealed class BadUrlXmlData
    {
        [XmlText]
        public string BadUrl { get; set; }
    }
}
