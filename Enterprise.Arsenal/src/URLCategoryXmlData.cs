namespace Enterprise.Arsenal
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// URLCategoryXmlData XML container class.
    /// </summary>
    [Serializable]
    public sealed class URLCategoryXmlData
    {
        /// <summary>
        /// Used with orderChanged Audit event.  Does not get serialized.
        /// </summary>
        [XmlIgnore]
        public bool OrderChanged { get; set; }
        [XmlAttribute("ID", DataType = "string")]
        public string ID { get; set; }
        [XmlAttribute("Name", DataType = "string")]
        public string Name { get; set; }
        [XmlAttribute("Blocked", DataType = "boolean")]
        public bool Blocked { get; set; }

        /// <summary>
        /// Derived from Blocked and excluded from the XML so the two can never disagree.
        /// </summary>
        [XmlIgnore]
        public bool Allowed
        {
            get { return !Blocked; }
            set { Blocked = !value; }
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public URLCategoryXmlData()
        {
            // ID and Name start empty rather than null.
            ID = String.Empty;
            Blocked = false;
            Name = String.Empty;
            OrderChanged = false;
        }

        /// <summary>
        /// Clones self.
        /// </summary>
        /// <returns>new instance of self.</returns>
        internal URLCategoryXmlData Clone()
        {
            return new URLCategoryXmlData()
            {
                Blocked = Blocked,
                ID = ID,
                Name = Name,
                OrderChanged = OrderChanged
            };
        }
    }
}
