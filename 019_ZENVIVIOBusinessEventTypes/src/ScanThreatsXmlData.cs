using System;
using System.Xml.Serialization;
using System.Collections;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// Wrapper that holds the threats of one scan as repeated "threat" elements without an extra
    /// list element.
    /// </summary>
    [Serializable()]
    public sealed class ScanThreatsXmlData
    {
        private ArrayList _threats = new ArrayList();

        /// <summary>
        /// The ArrayList is untyped; Type tells the serializer each item is a ScanThreatXmlData, so
        /// items of any other type cannot be written under this mapping.
        /// </summary>
        [XmlElement("threat",Type=typeof(ScanThreatXmlData))]
        public ArrayList List
        {
            get { return _threats; }
            // Assigning null replaces the list; the initializer only covers the freshly
            // constructed case.
            set { _threats = value; }
        }
    }
}
