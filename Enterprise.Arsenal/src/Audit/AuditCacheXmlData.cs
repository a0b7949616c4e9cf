using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Enterprise.Arsenal.Audit;

namespace Enterprise.Arsenal.Audit
{
  /// <summary>
  /// An audit cache for Xml serialization
  /// </summary>
  [Serializable]
  [System.Xml.Serialization.XmlRoot("AuditCache")]
  public class AuditCacheXmlData
  {
    /// <summary>
    /// Default constructor
    /// </summary>
    public AuditCacheXmlData()
    {
      // Starting with an empty list means serializing a new cache writes no Audit elements rather
      // than failing on null.
      this.Audit = new List<AuditXmlData>();
    }

    /// <summary>
    /// List of audits
    /// </summary>
    [XmlElement("Audit", Type = typeof(AuditXmlData))]
    public List<AuditXmlData> Audit { get; set; }

    /// <summary>
    /// Returns Xml serialization of audit cache
    /// </summary>
    /// <returns></returns>
    public string ToXmlString()
    {
      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      // Mapping the empty prefix to the empty namespace stops the serializer emitting the default
      // xsi and xsd declarations.
      ns.Add("", "");
      using (StringWriter sw = new StringWriter())
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(AuditCacheXmlData));
        xmlSerializer.Serialize(sw, this, ns);
        string result = sw.ToString();
        sw.Close();
        // Both declaration forms are stripped so the result can be embedded in other XML;
        // StringWriter reports utf-16, hence the second form.
        result = result.Replace(@"<?xml version=""1.0""?>", "");
        result = result.Replace(@"<?xml version=""1.0"" encoding=""utf-16""?>", "");
        return result;
      }
    }

    /// <summary>
    /// Deserializes the Xml string into an AuditCacheXmlData
    /// </summary>
    /// <param name="auditCacheXml">Xml string to deserialize</param>
    /// <returns></returns>
    public static AuditCacheXmlData FromXmlString(string auditCacheXml)
    {
      using (StringReader sr = new StringReader(auditCacheXml))
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(AuditCacheXmlData));
        // Throws InvalidOperationException when the text is not valid XML for this root.
        AuditCacheXmlData result = (AuditCacheXmlData)xmlSerializer.Deserialize(sr);
        sr.Close();
        return result;
      }
    }
  }
}
