/*
 * Wraps a firewall settings object with template metadata (identifier, creator, timestamps and
 * built-in flag) for storage as XML. The XmlIgnore properties are read-only shortcuts into nested
 * parts of FirewallXml. They are left out of serialization because the same data is already
 * written inside FirewallXml. Update hands the merge and auditing to
 * FirewallSettingsXmlData.Update and tags the entries with this row's identifier.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Enterprise.Arsenal.FirewallTemplate
{
    [Serializable()]
    public class FirewallTemplateDataRow
    {
        public String TemplateGuid { get; set; }
        public bool BuiltIn { get; set; }
        public String CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// The parameterless constructor leaves this null. Every shortcut property, ToString, Clone
        /// and Update dereference it, so it must be set before any of them is used.
        /// </summary>
        public FirewallSettingsXmlData FirewallXml { get; set; }

        [XmlIgnore]
        public String TemplateName { get { return FirewallXml.TemplateName; } }
        [XmlIgnore]
        public List<ApplicationExceptionXmlData> Applications { get { return FirewallXml.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List; } }
        [XmlIgnore]
        public List<AdvancedExceptionXmlData> AdvancedExceptions { get { return FirewallXml.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List; } }
        [XmlIgnore]
        public List<SiteExceptionXmlData> AllowedSites { get { return FirewallXml.WebFilterSettings.SiteExceptions.List; } }
        [XmlIgnore]
        public List<AllowedInjectorXmlData> AllowedInjectors { get { return FirewallXml.AdvancedFirewallSettings.ProcessProtectionSettings.AllowedInjectors.List; } }
        [XmlIgnore]
        public List<SnortRuleXmlData> IDS { get { return FirewallXml.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.AdminDefinedSnortRules; } }

        /// <summary>
        /// Returns the live list, so callers that add or remove items change FirewallXml itself.
        /// </summary>
        [XmlIgnore]
        public List<string> AssignedPolicies { get { return FirewallXml.AssignedPolicies; } }

        public override string ToString() {
            return this.TemplateName;
        }

        /// <summary>
        /// Metadata is copied by value and FirewallXml through its own Clone, so the copy's
        /// assigned lists can be edited without touching this row.
        /// </summary>
        public FirewallTemplateDataRow Clone() {
            return new FirewallTemplateDataRow
            {
                BuiltIn = this.BuiltIn,
                CreatedAt = this.CreatedAt,
                CreatedBy = this.CreatedBy,
                FirewallXml = this.FirewallXml.Clone(),
                TemplateGuid = this.TemplateGuid,
                UpdatedAt = this.UpdatedAt
            };
        }

        /// <summary>
        /// Unlike FirewallSettingsXmlData.ToXmlString, this keeps the XML declaration in the
        /// result.
        /// </summary>
        public string ToXMLString()
        {

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter writer = new StringWriter())
            {            
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(FirewallTemplateDataRow));
                xmlSerializer.Serialize(writer, this, ns);
                string XmlString = writer.ToString();
                writer.Close();                                                
                return XmlString;
            }
        }

        /// <summary>
        /// Uses no state of the instance it is called on; it returns a new row parsed from the
        /// text.
        /// </summary>
        public FirewallTemplateDataRow FromXMLString(string inputString)
        {            
            using (StringReader sr = new StringReader(inputString))
            {
                XmlSerializer reader = new XmlSerializer(typeof(FirewallTemplateDataRow));
                FirewallTemplateDataRow outputDTO = (FirewallTemplateDataRow)reader.Deserialize(sr);
                sr.Close();
                return outputDTO;
            }            
        }

        public List<AuditXmlData> Update(FirewallTemplateDataRow sourceTemplate, string user)
        {
            // One UTC timestamp is shared by every audit entry and by UpdatedAt, so they match
            // exactly.
            DateTime updatedAt = DateTime.UtcNow;
            List<AuditXmlData> entries = new List<AuditXmlData>();
            entries.AddRange(this.FirewallXml.Update(TemplateGuid, updatedAt, user, sourceTemplate.FirewallXml, ObjectTypeEnum.FirewallTemplate));
            // UpdatedAt moves only when something changed and the user is not "VSS". Changes made
            // by that user are still applied to FirewallXml and returned.
            if (entries.Count > 0 && user != "VSS")
            {
                UpdatedAt = updatedAt;
            }

            return entries;
        }

        public FirewallTemplateDataRow() {}
    }
    
    public static class ExtensionMethods{
        /// <summary>
        /// Builds a new list of per-row clones, so neither the list nor its rows are shared with
        /// originalList.
        /// </summary>
        public static List<FirewallTemplateDataRow> Clone(this List<FirewallTemplateDataRow> originalList) {
            var clonedTemplateList = new List<FirewallTemplateDataRow>();
            
            foreach (var template in originalList) {
                clonedTemplateList.Add(template.Clone());
            }

            return clonedTemplateList;
        }
    }
}
