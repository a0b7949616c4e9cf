using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace ZENVIVIO.Foundation.Entities
{
    /// <summary>
    /// A serializable object structure.  Contains serialization utility methods for working with objects.
    /// </summary>
    public class SerializableBase<T>
        where T : class
    {
        /// <summary>
        /// Return a string of the xml
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToXmlString(T obj)
        {
            using (var sw = new StringWriter())
            {
                // Omitting the declaration lets the result be embedded in other XML; a
                // StringWriter would otherwise declare UTF-16.
                var xs = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true
                };

                using (var xw = XmlWriter.Create(sw, xs))
                {
                    // An empty prefix mapped to an empty namespace stops the serializer from
                    // adding the xsi and xsd namespace declarations to the root element.
                    var ns = new XmlSerializerNamespaces();
                    ns.Add("", "");

                    var xser = new XmlSerializer(typeof(T));
                    xser.Serialize(xw, obj, ns);
                }

                // Read the text only after the XmlWriter is disposed, because disposing flushes
                // the last buffered output into the StringWriter.
                String xml = sw.ToString();

                sw.Close();

                return xml;
            }
        }

        /// <summary>
        /// Return a string of the xml
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            using (var sw = new StringWriter())
            {
                var xs = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true
                };

                using (var xw = XmlWriter.Create(sw, xs))
                {
                    var ns = new XmlSerializerNamespaces();
                    ns.Add("", "");

                    var xser = new XmlSerializer(typeof(T));
                    // Serializes this instance as type T, so T should be the derived class itself;
                    // members added by a further subclass are not known to this serializer.
                    xser.Serialize(xw, this, ns);
                }

                String xml = sw.ToString();

                sw.Close();

                return xml;
            }
        }

        /// <summary>
        /// Read an instance of the object from a string of xml
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns></returns>
        public static T FromXmlString(string xmlStr)
        {
            using (var sw = new StringReader(xmlStr))
            {
                var xser = new XmlSerializer(typeof(T));
                // A root element of another type throws; "as" only yields null when the result is
                // not a T.
                var o = xser.Deserialize(sw) as T;
                sw.Close();
                return o;
            }
        }
    } // class
} // ns
