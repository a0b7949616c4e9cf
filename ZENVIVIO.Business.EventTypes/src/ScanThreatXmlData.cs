/*
 * Describes one scan threat as a flat set of XML attributes plus a nested traces element, for
 * XmlSerializer to write and read. Each property passes straight through to a backing field
 * (CategoryID to a compiler-made one), so nothing here checks or converts a value. XmlSerializer
 * builds instances through the implicit parameterless constructor, so the field initializers set
 * the values that an absent attribute or element leaves behind.
 */
using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    [Serializable()]
    public sealed class ScanThreatXmlData
    {
        private int _id;
        /// <summary>
        /// Strings start empty rather than null because XmlSerializer skips null attributes; with
        /// these defaults a new threat still writes name, category, quarantineId and author, as
        /// empty attributes.
        /// </summary>
        private string _name = "";
        private int _level;
        private string _category = "";
        private string _quarantineId = "";
        private int _adviseType;
        private bool _canQuarantine;
        private string _author = "";
        private int _optionalScan;
        private int _removalType;
        private int _actionRequested;
        private int _cleanerResult;
        /// <summary>
        /// Created up front so that Traces is non-null on a new or deserialized threat even when no
        /// "traces" element is read; assigning null through the setter drops the element from the
        /// output.
        /// </summary>
        private GARDAZOTracesXmlData _traces = new GARDAZOTracesXmlData();

        [XmlAttribute("id", DataType = "int")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlAttribute("name", DataType = "string")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlAttribute("level", DataType = "int")]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        [XmlAttribute("category", DataType = "string")]
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        [XmlAttribute("quarantineId", DataType = "string")]
        public string QuarantineId
        {
            get { return _quarantineId; }
            set { _quarantineId = value; }
        }

        [XmlAttribute("adviseType", DataType = "int")]
        public int AdviseType
        {
            get { return _adviseType; }
            set { _adviseType = value; }
        }

        /// <summary>
        /// DataType "boolean" reads and writes the attribute as xs:boolean, so it is written as
        /// "true" or "false", and reading also accepts "1" and "0".
        /// </summary>
        [XmlAttribute("canQuarantine", DataType = "boolean")]
        public bool CanQuarantine
        {
            get { return _canQuarantine; }
            set { _canQuarantine = value; }
        }

        [XmlAttribute("author", DataType = "string")]
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        [XmlAttribute("optionalScan", DataType = "int")]
        public int OptionalScan
        {
            get { return _optionalScan; }
            set { _optionalScan = value; }
        }

        [XmlAttribute("removalType", DataType = "int")]
        public int RemovalType
        {
            get { return _removalType; }
            set { _removalType = value; }
        }

        [XmlAttribute("actionRequested", DataType = "int")]
        public int ActionRequested
        {
            get { return _actionRequested; }
            set { _actionRequested = value; }
        }

        [XmlAttribute("cleanerResult", DataType = "int")]
        public int CleanerResult
        {
            get { return _cleanerResult; }
            set { _cleanerResult = value; }
        }

        /// <summary>
        /// Separate from the string "category" attribute above: this is an int with its own value,
        /// matched only by the exact, case-sensitive attribute name "CategoryID".
        /// </summary>
        [XmlAttribute("CategoryID", DataType = "int")]
        public int CategoryID
        {
            get;
            set;
        }
        
        [XmlElement("traces",Type=typeof(GARDAZOTracesXmlData))]
        public GARDAZOTracesXmlData Traces
        {
            get { return _traces; }
            set { _traces = value; }
        }
    }
}
