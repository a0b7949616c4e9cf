/*
 * Wraps a policy and its firewall templates in one XmlSerializer-mapped root element named
 * ExportedPolicy, and converts it to and from XML. Save and Load use a file; ToXmlString and
 * FromXmlString use in-memory text. Both writers pass a namespace map holding only the empty
 * prefix, so the output carries no xmlns declarations. ToXmlString strips the XML declaration and
 * FromXmlString puts one back before reading, so a string from one can be passed to the other.
 */
using System.IO;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// Container for exported policy xml.
    /// </summary>
    [XmlRoot("ExportedPolicy"), System.Serializable]
    public class ExportedPolicyXmlData
    {
        #region Member Variables
        /// <summary>
        /// Both parts start as new instances, so the getters return a usable object until a setter
        /// replaces it.
        /// </summary>
        private PolicyXmlData _policyXmlData = new PolicyXmlData();
        private FirewallTemplatesXmlData _firewallTemplatesXmlData = new FirewallTemplatesXmlData();
        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances in Load and
        /// FromXmlString.
        /// </summary>
        public ExportedPolicyXmlData()
        {
        }

        #region Properties
        [XmlElement("Policy")]
        public PolicyXmlData Policy
        {
            get { return _policyXmlData; }
            set { _policyXmlData = value; }
        }

        [XmlElement("FirewallTemplates")]
        public FirewallTemplatesXmlData FirewallTemplates
        {
            get { return _firewallTemplatesXmlData; }
            set { _firewallTemplatesXmlData = value; }
        }
        #endregion

        #region Methods
        public void Save(string pathNameStr)
        {
            // this will keep the namespace list empty
            var xns = new XmlSerializerNamespaces();
            xns.Add("", "");

            // File.Create replaces any existing file at the path, and the using block closes the
            // stream even if serialization throws.
            using (FileStream fs = File.Create(pathNameStr))
            {
                XmlSerializer xs = new XmlSerializer(typeof(ExportedPolicyXmlData));
                xs.Serialize(fs, this, xns);
                fs.Close();
            }
        }

        public static ExportedPolicyXmlData Load(string FileName)
        {
            using (FileStream fs = File.OpenRead(FileName))
            {
                XmlSerializer xs = new XmlSerializer(typeof(ExportedPolicyXmlData));
                ExportedPolicyXmlData settings = (ExportedPolicyXmlData)xs.Deserialize(fs);
                fs.Close();
                return settings;
            }
        }

        public string ToXmlString()
        {
            var xns = new XmlSerializerNamespaces();
            xns.Add("", "");
            using (var sw = new StringWriter())
            {
                var xs = new XmlSerializer(typeof(ExportedPolicyXmlData));
                xs.Serialize(sw, this, xns);
                string policyXml = sw.ToString();
                sw.Close();
                // A StringWriter reports UTF-16, so the declaration normally carries
                // encoding="utf-16"; both forms are removed so the result starts at the root
                // element.
                policyXml = policyXml.Replace("<?xml version=\"1.0\"?>", "");
                policyXml = policyXml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                return policyXml;
            }
        }

        /// <summary>
        /// Creates an ExportedPolicyXmlData object from the given xml.
        /// </summary>
        /// <param name="policyXml">Xml to convert to an ExportedPolicyXmlData object.</param>
        /// <returns>ExportedPolicyXmlData object.</returns>
        public static ExportedPolicyXmlData FromXmlString(string policyXml)
        {
            // Expects XML without its own declaration, as ToXmlString returns; input that already
            // has one would end up with two and fail to parse.
            policyXml = "<?xml version=\"1.0\"?>" + policyXml;
            
            using (var sr = new StringReader(policyXml))
            {
                var xs = new XmlSerializer(typeof(ExportedPolicyXmlData));
                var settings = (ExportedPolicyXmlData)xs.Deserialize(sr);
                sr.Close();

                return settings;
            }
        }
        #endregion
    }
}
