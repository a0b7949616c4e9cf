/*
 * Turns objects into XML strings and back as extension methods, using XmlSerializer for the
 * ToXmlString and FromXmlString pair and DataContractSerializer for ToStringForDataContracts.
 * ToXmlString emits bare XML with no namespace declarations or XML declaration. FromXmlString can
 * override the expected root element name, reusing serializers from a shared thread-safe cache
 * keyed by type and root name. ToStringForDataContracts writes indented XML and reports failures
 * as a returned message rather than an exception.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.HyperVAgentLibrary
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Serializers built with an XmlRootAttribute are not cached by the framework, so each type
        /// and root-name pair is built once here and reused.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> RootSerializers =
            new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();
        public static string ToXmlString<T>(this T xml)
        {
            var ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer adding xsi and
            // xsd declarations to the root element.
            ns.Add("", "");

            using (var stringWriter = new System.IO.StringWriter())
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stringWriter, xml, ns);

                var serialXml = stringWriter.ToString();

                stringWriter.Close();

                // StringWriter reports UTF-16, so the declaration usually carries
                // encoding="utf-16"; only these two exact forms are removed.
                serialXml = serialXml.Replace("<?xml version=\"1.0\"?>", "");
                serialXml = serialXml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                return serialXml;
            }
        }

        public static T FromXmlString<T>(this string xmlStr, string xmlRootName) where T : class
        {
            using (StringReader stringReader = new StringReader(xmlStr))
            {
                XmlSerializer xmlSerializer = RootSerializers.GetOrAdd(Tuple.Create(typeof(T), xmlRootName),
                    key => new XmlSerializer(key.Item1, new XmlRootAttribute(key.Item2)));

                // Returns null when the root maps to a type not assignable to T; malformed XML
                // throws.
                var xmlDeserialized = xmlSerializer.Deserialize(stringReader) as T;

                stringReader.Close();

                return xmlDeserialized;
            }
        }

        public static T FromXmlString<T>(this string xmlStr) where T : class
        {
            using (StringReader stringReader = new StringReader(xmlStr))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                var xmlDeserialized = xmlSerializer.Deserialize(stringReader) as T;

                stringReader.Close();

                return xmlDeserialized;
            }
        }

        public static string ToStringForDataContracts<T>(this T objectToSerialize) where T : class
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                using (var stringWriter = new StringWriter())
                {
                    XmlWriterSettings settings = new XmlWriterSettings { Indent = true };

                    using (XmlWriter xmlTextWriter = XmlWriter.Create(stringWriter, settings))
                    {
                        serializer.WriteObject(xmlTextWriter, objectToSerialize);
                    }

                    return stringWriter.ToString();
                }
            }
            catch (Exception e)
            {
                // The object's ToString output is embedded, so callers get a string either way and
                // must inspect the content to detect failure.
                return "Cannot serialize '" + objectToSerialize + "' to xml : " + e.Message;
            }
        }
    }        
}
