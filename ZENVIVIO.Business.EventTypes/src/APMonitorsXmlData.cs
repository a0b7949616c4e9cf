using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// The registry change an AP event is about, with the threat it was matched to (ThreatID 0 when
    /// none).
    /// </summary>
    [Serializable]
    public sealed class RegistryMonitorXmlData
    {
        private string _regKey = "";
        private string _threatName = "";

        [XmlAttribute("RegKey", DataType = "string")]
        public string RegKey
        {
            get => _regKey;
            set => _regKey = value;
        }

        [XmlAttribute("KnownAsEnum", DataType = "int")]
        public int KnownAsID { get; set; }

        [XmlAttribute("ThreatID", DataType = "int")]
        public int ThreatID { get; set; }

        [XmlAttribute("ThreatName", DataType = "string")]
        public string ThreatName
        {
            get => _threatName;
            set => _threatName = value;
        }

        [XmlAttribute("ThreatLevel", DataType = "int")]
        public int ThreatLevel { get; set; }

        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryID { get; set; }
    }

    /// <summary>
    /// The file an AP event is about, with the threat it was matched to (ThreatID 0 when none).
    /// </summary>
    [Serializable]
    public sealed class FileMonitorXmlData
    {
        private string _filePath = "";
        private string _threatName = "";

        [XmlAttribute("FilePath", DataType = "string")]
        public string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }

        [XmlAttribute("KnownAsEnum", DataType = "int")]
        public int KnownAsID { get; set; }

        [XmlAttribute("ThreatID", DataType = "int")]
        public int ThreatID { get; set; }

        [XmlAttribute("ThreatName", DataType = "string")]
        public string ThreatName
        {
            get => _threatName;
            set => _threatName = value;
        }

        [XmlAttribute("ThreatLevel", DataType = "int")]
        public int ThreatLevel { get; set; }

        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryID { get; set; }
    }

    /// <summary>
    /// How an AP event ended: the disposition, who decided it (authority) and the user it happened
    /// under. The XML carries the disposition as its integer; Disposition is the typed view.
    /// </summary>
    [Serializable]
    public sealed class FinalDispositionInfoXmlData
    {
        private string _userName = "";

        [XmlAttribute("DispositionEnum", DataType = "int")]
        public int DispositionID { get; set; }

        [XmlIgnore]
        public APActionEnum Disposition => (APActionEnum)DispositionID;

        [XmlAttribute("AuthorityEnum", DataType = "int")]
        public int AuthorityID { get; set; }

        [XmlAttribute("UserName", DataType = "string")]
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }
    }
}
