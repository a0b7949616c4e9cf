/*
 * Holds a firewall settings template as an XML-serializable object. Scalar switches are XML
 * attributes, three nested settings groups are child elements, and two lists hold assigned policy
 * and template identifiers. The constructor fills every reference member, so Clone, ToXmlString
 * and Update can reach the nested groups and lists without null checks. ToXmlString and
 * FromXmlString work as a pair: the first strips the XML declaration and the second puts one back.
 * Update merges another instance into this one field by field and returns an audit entry for each
 * value it changes.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace Enterprise.Arsenal
{
    [Serializable()]
    public sealed class FirewallSettingsXmlData
    {
        /// <summary>
        /// Starts as an empty string rather than null, which matters because Update calls ToString
        /// on this value when the names differ.
        /// </summary>
        [XmlAttribute("TemplateName", DataType = "string")]
        public string TemplateName { get; set; }        

        [XmlAttribute("FirewallEnabled", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Firewall)]
        public bool FirewallEnabled { get; set; }

        [XmlAttribute("AllowUsersToDisableFirewall", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Firewall)]
        public bool AllowUsersToDisableFirewall { get; set; }

        [XmlAttribute("AllowUsersToStopAllFirewallTraffic", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Firewall)]
        public bool AllowUsersToStopAllFirewallTraffic { get; set; }

        [XmlAttribute("AllowUsersToConfigureFirewall", DataType = "boolean")]
        [SettingsCategory(SettingsCategory.Firewall)]
        public bool AllowUsersToConfigureFirewall { get; set; }

        /// <summary>
        /// Unlike the four switches above, this one carries no SettingsCategory, but Update still
        /// audits and copies it.
        /// </summary>
        [XmlAttribute("AllowNewAdapterPrompts", DataType = "boolean")]
        public bool AllowNewAdapterPrompts { get; set; }
        
        [XmlElement("BasicFirewallSettings", Type = typeof(BasicFirewallSettingsXmlData))]
        public BasicFirewallSettingsXmlData BasicFirewallSettings { get; set; }

        [XmlElement("WebFilterSettings", Type=typeof(WebFilterSettingsXmlData))]
        [SettingsCategory(SettingsCategory.MaliciousUrlBlocking, SettingsCategory.BrowserProtection)]
        public WebFilterSettingsXmlData WebFilterSettings { get; set; }
        
        [XmlElement("AdvancedFirewallSettings", Type=typeof(AdvancedFirewallSettingsXmlData))]
        public AdvancedFirewallSettingsXmlData AdvancedFirewallSettings { get; set; }

        /// <summary>
        /// Has no XML attribute, so XmlSerializer writes it as a child element by default. Clone
        /// copies it, but Update neither compares nor copies it.
        /// </summary>
        public bool IsBuiltInTemplate { get; set; }

        /// <summary>
        /// Both identifier lists are compared in Update with Contains, so they are treated as sets
        /// and differences in order or duplicates produce no audit entries.
        /// </summary>
        [SettingsCategory(SettingsCategory.Firewall_AssignedFirewallTemplates, SettingsCategory.Firewall)]
        public List<String> AssignedTemplates { get; set; }

        public List<String> AssignedPolicies { get; set; }

        /// <summary>
        /// XmlSerializer calls this constructor before reading the input, so any attribute missing
        /// from the XML keeps the default set here. Nested groups and lists start non-null.
        /// </summary>
        public FirewallSettingsXmlData() {
            this.FirewallEnabled = false;
            this.AllowNewAdapterPrompts = false;
            this.AllowUsersToConfigureFirewall = false;
            this.AllowUsersToDisableFirewall = false;
            this.AllowUsersToStopAllFirewallTraffic = false;
            this.TemplateName = String.Empty;
            this.BasicFirewallSettings = new BasicFirewallSettingsXmlData();
            this.WebFilterSettings = new WebFilterSettingsXmlData();
            this.AdvancedFirewallSettings = new AdvancedFirewallSettingsXmlData();
            this.AssignedPolicies = new List<String>();
            this.AssignedTemplates = new List<String>();
        }

        /// <summary>
        /// Lists are copied with ToList, so the clone's lists can be edited without touching the
        /// source. Nested groups are copied through their own Clone methods, so how deep those
        /// copies go depends on those methods. Strings are shared because they are immutable.
        /// </summary>
        public FirewallSettingsXmlData Clone() {
            return new FirewallSettingsXmlData
            {
                AdvancedFirewallSettings = this.AdvancedFirewallSettings.Clone(),
                AllowUsersToConfigureFirewall = this.AllowUsersToConfigureFirewall,
                AllowUsersToDisableFirewall = this.AllowUsersToDisableFirewall,
                AllowUsersToStopAllFirewallTraffic = this.AllowUsersToStopAllFirewallTraffic,
                AllowNewAdapterPrompts = this.AllowNewAdapterPrompts,
                AssignedPolicies = this.AssignedPolicies.ToList(),
                AssignedTemplates = this.AssignedTemplates.ToList(),
                BasicFirewallSettings = this.BasicFirewallSettings.Clone(),
                IsBuiltInTemplate = this.IsBuiltInTemplate,
                FirewallEnabled = this.FirewallEnabled,
                TemplateName = this.TemplateName,
                WebFilterSettings = this.WebFilterSettings.Clone(),
            };
        }

        public string ToXmlString()
        {
            // Mapping an empty prefix to the empty namespace stops XmlSerializer from adding the
            // xsi and xsd namespace declarations to the root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("","");

            using (StringWriter writer = new StringWriter())
            {       
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(FirewallSettingsXmlData));
                xmlSerializer.Serialize(writer, this,ns);
                string XmlString = writer.ToString();
                writer.Close();
                // A StringWriter reports UTF-16, so the serializer writes the utf-16 form of the
                // declaration. Both declaration forms are removed so the result starts directly
                // with the root element and can be embedded in other text. For example, the output
                // begins with <FirewallSettingsXmlData rather than <?xml.
                XmlString = XmlString.Replace("<?xml version=\"1.0\"?>", "");
                XmlString = XmlString.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");                
                return XmlString;
            }
        }

        public static FirewallSettingsXmlData FromXmlString(string firewallXml)
        {
            // Puts a declaration back before parsing. The input must not already carry one,
            // because a second declaration inside the text makes Deserialize fail; output from
            // ToXmlString meets this rule.
            firewallXml = "<?xml version=\"1.0\"?>" + firewallXml;
            
            using (StringReader sr = new StringReader(firewallXml))
            {
                XmlSerializer reader = new XmlSerializer(typeof(FirewallSettingsXmlData));
                FirewallSettingsXmlData outputDTO = (FirewallSettingsXmlData)reader.Deserialize(sr);
                sr.Close();
                return outputDTO;
            }
        }

        /// <summary>
        /// Compares two objects and returns the differences as a list of AuditXmlData
        /// </summary>
        /// <param name="GUID">Object GUID</param>
        /// <param name="updatedAt">Date of change</param>
        /// <param name="user">User making the change</param>
        /// <param name="sourceData">The settings to apply to source object</param>
        /// <param name="objectType">The type of object this settings object is applied to</param>
        /// <returns>List of AuditXmlData objects containing the changed values</returns>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, FirewallSettingsXmlData sourceData, ObjectTypeEnum objectType)
        {
            // Nested groups are merged first, so their audit entries come before those of this
            // object's own fields. Each nested Update receives the same GUID, time, user and
            // object type.
            List<AuditXmlData> entries = new List<AuditXmlData>();
            entries.AddRange(this.AdvancedFirewallSettings.Update(GUID, updatedAt, user, sourceData.AdvancedFirewallSettings, objectType));
            entries.AddRange(this.BasicFirewallSettings.Update(GUID, updatedAt, user, sourceData.BasicFirewallSettings, objectType));
            entries.AddRange(this.WebFilterSettings.Update(GUID, updatedAt, user, sourceData.WebFilterSettings, objectType));
            // Each scalar follows the same pattern: when the values differ, record the old and new
            // values as strings, then overwrite this instance's value. For example, false here and
            // true in sourceData gives OldValue "False" and NewValue "True".
            if (this.AllowNewAdapterPrompts != sourceData.AllowNewAdapterPrompts)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_AllowNewAdapterPrompts,
                        NewValue = sourceData.AllowNewAdapterPrompts.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.AllowNewAdapterPrompts.ToString(),
                        UserID = user
                    });

                this.AllowNewAdapterPrompts = sourceData.AllowNewAdapterPrompts;
            }
      
            if (this.AllowUsersToConfigureFirewall != sourceData.AllowUsersToConfigureFirewall)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_AllowUsersToConfigureFirewall,
                        NewValue = sourceData.AllowUsersToConfigureFirewall.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.AllowUsersToConfigureFirewall.ToString(),
                        UserID = user
                    });

                this.AllowUsersToConfigureFirewall = sourceData.AllowUsersToConfigureFirewall;
            }
      
            if (this.AllowUsersToDisableFirewall != sourceData.AllowUsersToDisableFirewall)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_AllowUsersToDisableFirewall,
                        NewValue = sourceData.AllowUsersToDisableFirewall.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.AllowUsersToDisableFirewall.ToString(),
                        UserID = user
                    });

                this.AllowUsersToDisableFirewall = sourceData.AllowUsersToDisableFirewall;
            }
      
            if (this.AllowUsersToStopAllFirewallTraffic != sourceData.AllowUsersToStopAllFirewallTraffic)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_AllowUsersToStopAllFirewallTraffic,
                        NewValue = sourceData.AllowUsersToStopAllFirewallTraffic.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.AllowUsersToStopAllFirewallTraffic.ToString(),
                        UserID = user
                    });

                this.AllowUsersToStopAllFirewallTraffic = sourceData.AllowUsersToStopAllFirewallTraffic;
            }
      

            // Records the entry count before the policy comparison, so the check after the two
            // loops can tell whether any policy was added or removed.
            int loopCount = entries.Count;
            // Finds added policies: identifiers present in sourceData but not here. Each such
            // entry carries only NewValue.
            foreach (string policyGuid in sourceData.AssignedPolicies)
            {
                if (!this.AssignedPolicies.Contains(policyGuid))
                {                    
                    entries.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.FirewallSettingsXmlData_AssignedPolicies_Added,
                            NewValue = policyGuid,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            UserID = user
                        });
                }

            }

            // Finds removed policies: identifiers present here but missing from sourceData. Each
            // such entry carries only OldValue. For example, here {A,B} and source {B,C} give an
            // Added entry for C and a Removed entry for A.
            foreach (string policyGuid in this.AssignedPolicies)
            {
                if (!sourceData.AssignedPolicies.Contains(policyGuid))
                {
                    entries.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.FirewallSettingsXmlData_AssignedPolicies_Removed,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = policyGuid,
                            UserID = user
                        });
                }
            }

            // The list is replaced by a copy of sourceData's list only when the loops produced an
            // entry. A list with the same identifiers in another order is left as it is. In the
            // example above, this list becomes {B,C}.
            if (loopCount < entries.Count)
                this.AssignedPolicies = sourceData.AssignedPolicies.Select(a => a).ToList();

            // Templates repeat the same added, removed and replace steps, using the counter reset
            // to the current entry count.
            loopCount = entries.Count;
            foreach (string templateGuid in sourceData.AssignedTemplates)
            {
                if (!this.AssignedTemplates.Contains(templateGuid))
                {
                    entries.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.FirewallSettingsXmlData_AssignedTemplates_Added,
                            NewValue = templateGuid,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            UserID = user
                        });
                }

            }

            foreach (string templateGuid in this.AssignedTemplates)
            {
                if (!sourceData.AssignedTemplates.Contains(templateGuid))
                {
                    entries.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.FirewallSettingsXmlData_AssignedTemplates_Removed,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = templateGuid,
                            UserID = user
                        });
                }
            }

            if (loopCount < entries.Count)
                this.AssignedTemplates = sourceData.AssignedTemplates.Select(a => a).ToList();



            if (this.FirewallEnabled != sourceData.FirewallEnabled)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_FirewallEnabled,
                        NewValue = sourceData.FirewallEnabled.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.FirewallEnabled.ToString(),
                        UserID = user
                    });

                this.FirewallEnabled = sourceData.FirewallEnabled;
            }
            
            // The string comparison is ordinal. Both names must be non-null once they differ,
            // because ToString is called on each.
            if (this.TemplateName != sourceData.TemplateName)
            {
                entries.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.FirewallSettingsXmlData_TemplateName,
                        NewValue = sourceData.TemplateName.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = this.TemplateName.ToString(),
                        UserID = user
                    });

                this.TemplateName = sourceData.TemplateName;
            }
            


            // Entries come back in comparison order: nested groups, the four permission switches,
            // policies, templates, FirewallEnabled, then TemplateName.
            return entries;
        }
    }
}
