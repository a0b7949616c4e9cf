using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// A Spurs manifest: the list of packages the update server offers.
    /// </summary>
    [Serializable]
    [XmlRoot("SpursManifest")]
    public class SpursManifestXmlData
    {
        public SpursManifestXmlData()
        {
            // Deserialising goes through this constructor, so a manifest with no SpursPackage
            // elements still gives an empty list rather than null.
            SpursPackage = new List<SpursPackageXmlData>();
        }

        /// <summary>
        /// Packages are repeated SpursPackage elements directly under the root, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("SpursPackage")]
        public List<SpursPackageXmlData> SpursPackage { get; set; }

        public static SpursManifestXmlData FromXmlString(string xml)
        {
            var serializer = new XmlSerializer(typeof(SpursManifestXmlData));
            using (var reader = new StringReader(xml))
            {
                return (SpursManifestXmlData)serializer.Deserialize(reader);
            }
        }

        public string ToXmlString()
        {
            var serializer = new XmlSerializer(typeof(SpursManifestXmlData));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
