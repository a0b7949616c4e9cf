/*
 * Holds the firewall part of a settings document as an XML-serializable object, with three on/off
 * flags written as attributes and two nested settings objects written as child elements. Clone
 * builds a copy by calling Clone on each nested object rather than reusing the same references.
 * Update merges a source instance into this one and returns audit records for what changed. It
 * first passes each nested object its matching part of the source, then compares the three flags.
 * Each flag that differs is logged and then overwritten with the source value.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.Policy.Attributes;
    using ZENVIVIO.Foundation;

    /// <summary>
    /// AdvancedFirewallSettings XML container class.
    /// </summary>
    [Serializable]
    public sealed class AdvancedFirewallSettingsXmlData
    {
        /// <summary>
        /// Each flag is written as an XML attribute of the enclosing element, and SettingsCategory
        /// tags its category. The last two flags share one category.
        /// </summary>
        [SettingsCategory(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("NetworkTrafficProtectionEnabled", DataType = "boolean")]
        public bool NetworkTrafficProtectionEnabled { get; set; }
        [SettingsCategory(SettingsCategory.Firewall_AdvancedFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("HIPSEnabled", DataType = "boolean")]
        public bool HIPSEnabled { get; set; }
        [SettingsCategory(SettingsCategory.Firewall_AdvancedFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("BootTimeProtectionEnabled", DataType = "boolean")]
        public bool BootTimeProtectionEnabled { get; set; }

        /// <summary>
        /// The nested settings are child elements, and the Type argument fixes the class the
        /// serializer uses for each.
        /// </summary>
        [XmlElement("NetworkTrafficProtectionSettings", Type = typeof(NetworkTrafficProtectionXmlData))]
        public NetworkTrafficProtectionXmlData NetworkTrafficProtectionSettings { get; set; }

        [XmlElement("ProcessProtectionSettings", Type = typeof(ProcessProtectionXmlData))]
        public ProcessProtectionXmlData ProcessProtectionSettings { get; set; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public AdvancedFirewallSettingsXmlData()
        {
            // All flags start off, and both nested objects are created here. A default-constructed
            // instance, including one the XmlSerializer builds before filling it, can therefore
            // reach Clone or Update without a null nested object.
            NetworkTrafficProtectionEnabled = false;
            HIPSEnabled = false;
            BootTimeProtectionEnabled = false;
            NetworkTrafficProtectionSettings = new NetworkTrafficProtectionXmlData();
            ProcessProtectionSettings = new ProcessProtectionXmlData();
        }

        /// <summary>
        /// Clones self.
        /// </summary>
        /// <returns>new instance of self.</returns>
        internal AdvancedFirewallSettingsXmlData Clone()
        {
            // Booleans are copied by value. The nested objects are replaced by the results of
            // their own Clone calls rather than the same references.
            return new AdvancedFirewallSettingsXmlData()
                 {
                     NetworkTrafficProtectionEnabled = NetworkTrafficProtectionEnabled,
                     HIPSEnabled = HIPSEnabled,
                     BootTimeProtectionEnabled = BootTimeProtectionEnabled,
                     NetworkTrafficProtectionSettings = NetworkTrafficProtectionSettings.Clone(),
                     ProcessProtectionSettings = ProcessProtectionSettings.Clone()
                 };
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns>List of changes made.</returns>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AdvancedFirewallSettingsXmlData sourceData, ObjectTypeEnum objectType)
        {
            // Requires a non-null sourceData, because its nested settings are read first. Records
            // from the nested Update calls come first, network traffic then process protection.
            // Flag records follow in the order boot time, HIPS, network traffic.
            List<AuditXmlData> updates = new List<AuditXmlData>();

            updates.AddRange(NetworkTrafficProtectionSettings.Update(GUID, updatedAt, user, sourceData.NetworkTrafficProtectionSettings, objectType));
            updates.AddRange(ProcessProtectionSettings.Update(GUID, updatedAt, user, sourceData.ProcessProtectionSettings, objectType));

            // A flag is logged only when it differs, with OldValue and NewValue as bool.ToString()
            // text, such as True becoming False. The flag is then set from the source, so a second
            // Update with the same source adds no record for it.
            if (BootTimeProtectionEnabled != sourceData.BootTimeProtectionEnabled)
            {
                updates.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.AdvancedFirewallSettingsXmlData_BootTimeProtectionEnabled,
                    NewValue = sourceData.BootTimeProtectionEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = BootTimeProtectionEnabled.ToString(),
                    UserID = user
                });
                BootTimeProtectionEnabled = sourceData.BootTimeProtectionEnabled;
            }

            if (HIPSEnabled != sourceData.HIPSEnabled)
            {
                updates.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.AdvancedFirewallSettingsXmlData_HIPSEnabled,
                    NewValue = sourceData.HIPSEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = HIPSEnabled.ToString(),
                    UserID = user
                });
                HIPSEnabled = sourceData.HIPSEnabled;
            }

            if (NetworkTrafficProtectionEnabled != sourceData.NetworkTrafficProtectionEnabled)
            {
                updates.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.AdvancedFirewallSettingsXmlData_NetworkTrafficProtectionEnabled,
                    NewValue = sourceData.NetworkTrafficProtectionEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = NetworkTrafficProtectionEnabled.ToString(),
                    UserID = user
                });
                NetworkTrafficProtectionEnabled = sourceData.NetworkTrafficProtectionEnabled;
            }

            // An empty list means no flag changed and the nested calls reported nothing.
            return updates;
        }
    }
}
