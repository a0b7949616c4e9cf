/*
 * Holds a list of GARDAZOTraceXmlData items, which XmlSerializer writes as repeated "trace"
 * elements directly inside this object's own element, with no wrapper element between them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    [Serializable()]
    public sealed class GARDAZOTracesXmlData
    {
        private List<GARDAZOTraceXmlData> _traces = new List<GARDAZOTraceXmlData>();

        [XmlElement("trace", Type = typeof(GARDAZOTraceXmlData))]
        public List<GARDAZOTraceXmlData> List
        {
            get { return _traces; }
            set { _traces = value; }
        }
    }
}
