using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// Wrapper that holds the threats of one scan as repeated "threat" elements without an extra
    /// list element.
    /// </summary>
    [Serializable()]
    public sealed class ScanThreatsXmlData
    {
        private List<ScanThreatXmlData> _threats = new List<ScanThreatXmlData>();

        /// <summary>
        /// Each item is written as a "threat" element holding one ScanThreatXmlData.
        /// </summary>
        [XmlElement("threat",Type=typeof(ScanThreatXmlData))]
        public List<ScanThreatXmlData> List
        {
            get { return _threats; }
            // Assigning null replaces the list; the initializer only covers the freshly
            // constructed case.
            set { _threats = value; }
        }
    }
}
