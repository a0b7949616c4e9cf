/*
 * Generic base that converts an object to XML text and back with an XmlSerializer built for type
 * T; ToXmlString writes no XML declaration or namespace attributes, and FromXmlString parses such
 * text into a new T.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace ZENVIVIO.Business.Common.Entities
{
    public class SerializableBase<T> where T : class
    {
        /// <summary>
        /// returns an xml string of this class
        /// </summary>
        public string ToXmlString()
        {
            using (var sw = new StringWriter())
            {
                var settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                using (var writer = XmlWriter.Create(sw, settings))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    var emptyNs = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace keeps the serializer from
                    // adding xmlns:xsi and xmlns:xsd attributes to the root element.
                    emptyNs.Add("", "");
                    serializer.Serialize(writer, this, emptyNs);
                }
                // Read only after the writer's using block has disposed it, so all buffered output
                // has been flushed into sw.
                string xmlStr = sw.ToString();
                sw.Close();
                return xmlStr;
            }
        }

        /// <summary>
        /// returns an instance of this class from an xml string
        /// </summary>
        public static T FromXmlString(string xmlStr)
        {
            using (var reader = new StringReader(xmlStr))
            {
                var serializer = new XmlSerializer(typeof(T));
                T result = serializer.Deserialize(reader) as T;
                reader.Close();
                return result;
            }
        }
    }
}
