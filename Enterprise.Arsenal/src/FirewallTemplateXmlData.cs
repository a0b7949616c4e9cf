/*
 * Converts a list of named firewall templates, each holding a settings object, to and from XML
 * text using XmlSerializer. ToXmlString writes the list with no namespace declarations and strips
 * the XML declaration. FromXmlString adds a bare declaration back before parsing, so it reads
 * ToXmlString's output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    [Serializable]
    public sealed class FirewallTemplatesXmlData
    {
        /// <summary>
        /// Each template is written as a repeated FirewallTemplates element directly under the
        /// root, with no wrapping list element.
        /// </summary>
        [XmlElement("FirewallTemplates", Type = typeof(FirewallTemplateXmlData))]
        public List<FirewallTemplateXmlData> FirewallTemplates { get; set; }

        public FirewallTemplatesXmlData()
        {
            // Starting with an empty list means a new instance serializes as an empty root
            // element.
            FirewallTemplates = new List<FirewallTemplateXmlData>();
        }

        public string ToXmlString()
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Registering an empty prefix with an empty namespace stops the serializer from adding
            // xsi and xsd namespace attributes to the root.
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FirewallTemplatesXmlData));
                serializer.Serialize(sw, this, ns);
                string xml = sw.ToString();
                sw.Close();

                // StringWriter reports UTF-16, so the declaration is usually the second form
                // below; both forms are removed so the output starts at the root element.
                xml = xml.Replace("<?xml version=\"1.0\"?>", "");
                xml = xml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                return xml;
            }
        }

        public static FirewallTemplatesXmlData FromXmlString(string templateXml)
        {
            // The input is expected to have no declaration, like ToXmlString output.
            templateXml = "<?xml version=\"1.0\"?>" + templateXml;
            using (StringReader sr = new StringReader(templateXml))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FirewallTemplatesXmlData));
                FirewallTemplatesXmlData firewallTemplatesXmlData = (FirewallTemplatesXmlData)serializer.Deserialize(sr);
                sr.Close();

                return firewallTemplatesXmlData;
            }
        }
    }

    [Serializable]
    public sealed class FirewallTemplateXmlData
    {
        /// <summary>
        /// The template name is stored as an attribute of its template element.
        /// </summary>
        [XmlAttribute("FirewallTemplateName", DataType = "string")]
        public string FirewallTemplateName { get; set; }
        [XmlElement("FirewallSettingsXmlData", Type = typeof(FirewallSettingsXmlData))]
        public FirewallSettingsXmlData FirewallSettingsXmlData { get; set; }

        public FirewallTemplateXmlData()
        {
            // A new template gets an empty settings object, so it serializes with a settings
            // element.
            this.FirewallSettingsXmlData = new FirewallSettingsXmlData();
        }
    }
}
