/*
 * Holds the basic firewall part of a settings document as XML-serializable classes. A top-level
 * object of flags and logging switches owns a FirewallExceptions container, which owns
 * application, network, advanced and trusted-zone exception sets. Clone rebuilds the tree by
 * calling Clone on each child, and for application exceptions it copies every rule, so a copy can
 * be edited without touching its source. Update is the merge path: each level compares itself with
 * a same-shaped source object, takes over the differing values, and returns AuditXmlData records
 * tagged with the caller's GUID, time, user and object type. Child levels are merged first, so
 * their records come ahead of the parent's in the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Top-level basic firewall settings. Every scalar setting is serialized as an XML attribute
    /// and the exceptions tree as a child element.
    /// </summary>
    [Serializable]
    public sealed class BasicFirewallSettingsXmlData
    {
        /// <summary>
        /// XmlSerializer creates instances through this parameterless constructor and then sets
        /// only what the XML holds, so these values are the defaults for any missing attribute.
        /// Protection, stealth, unopened-port logging and LogEvents start off, and the four
        /// per-rule-kind log flags start on.
        /// </summary>
        public BasicFirewallSettingsXmlData()
        {
            this.BasicFirewallEnabled = false;
            this.LogPacketsGoingToUnopenedPorts = false;
            this.StealthModeEnabled = false;
            this.LogEvents = false;
            this.LogAppRulesEvents = true;
            this.LogPortRulesEvents = true;
            this.LogNetworkRulesEvents = true;
            this.LogAdvancedRulesEvents = true;
            // Creating the exceptions object here keeps it non-null on a new instance and on a
            // deserialized one whose XML has no FirewallExceptions element, so Clone and Update
            // can call into it directly.
            this.FirewallExceptions = new FirewallExceptionsXmlData();
        }

        /// <summary>
        /// Each setting carries two SettingsCategory values, and every scalar in this class uses
        /// the same pair.
        /// </summary>
        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("BasicFirewallEnabled", DataType = "boolean")]
        public bool BasicFirewallEnabled { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogPacketsGoingToUnopenedPorts", DataType = "boolean")]
        public bool LogPacketsGoingToUnopenedPorts { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("StealthModeEnabled", DataType = "boolean")]
        public bool StealthModeEnabled { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogEvents", DataType = "boolean")]
        public bool LogEvents { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogAppRulesEvents", DataType = "boolean")]
        public bool LogAppRulesEvents { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogPortRulesEvents", DataType = "boolean")]
        public bool LogPortRulesEvents { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogNetworkRulesEvents", DataType = "boolean")]
        public bool LogNetworkRulesEvents { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection, SettingsCategory.Firewall)]
        [XmlAttribute("LogAdvancedRulesEvents", DataType = "boolean")]
        public bool LogAdvancedRulesEvents { get; set; }

        [XmlElement("FirewallExceptions", Type = typeof(FirewallExceptionsXmlData))]
        public FirewallExceptionsXmlData FirewallExceptions { get; set; }

        /// <summary>
        /// Returns an independent copy: scalars are copied by value and the exceptions tree through
        /// its own Clone. The default exceptions object made by the new instance's constructor is
        /// replaced at once, and a null FirewallExceptions here would throw.
        /// </summary>
        internal BasicFirewallSettingsXmlData Clone()
        {
            BasicFirewallSettingsXmlData clone = new BasicFirewallSettingsXmlData();

            //Properties..
            clone.BasicFirewallEnabled = this.BasicFirewallEnabled;
            clone.FirewallExceptions = this.FirewallExceptions.Clone();
            clone.LogEvents = this.LogEvents;
            clone.LogAppRulesEvents = this.LogAppRulesEvents;
            clone.LogPortRulesEvents = this.LogPortRulesEvents;
            clone.LogNetworkRulesEvents = this.LogNetworkRulesEvents;
            clone.LogAdvancedRulesEvents = this.LogAdvancedRulesEvents;
            clone.LogPacketsGoingToUnopenedPorts = this.LogPacketsGoingToUnopenedPorts;
            clone.StealthModeEnabled = this.StealthModeEnabled;

            return clone;
        }

        /// <summary>
        /// Merges sourceData into this object and returns one audit record per changed value, with
        /// old and new values as bool.ToString text ("True" or "False"). Exception changes are
        /// merged first through FirewallExceptions.Update, so their records lead the list, and then
        /// each scalar is compared in turn. A value that is equal in both objects yields no record
        /// and no write. A null sourceData, or a null FirewallExceptions on either side, throws
        /// before any scalar is touched.
        /// </summary>
        public List<AuditXmlData> Update(String GUID, DateTime updatedAt, String user, BasicFirewallSettingsXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> data = new List<AuditXmlData>();
            data.AddRange(this.FirewallExceptions.Update(GUID, updatedAt, user, sourceData.FirewallExceptions, objectType));
            // Every flag below follows this same compare, record, then assign pattern. A new
            // setting needs its own block and PropertyNameEnum entry, and a line in Clone; without
            // them it is neither merged nor audited.
            if (this.BasicFirewallEnabled != sourceData.BasicFirewallEnabled)
            {
                // The record is built before the assignment, so OldValue still holds the stored
                // value. For example, stored false and source true give OldValue "False" and
                // NewValue "True", and then the field becomes true.
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_BasicFirewallEnabled,
                    NewValue = sourceData.BasicFirewallEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = BasicFirewallEnabled.ToString(),
                    UserID = user
                });
                this.BasicFirewallEnabled = sourceData.BasicFirewallEnabled;
            }

            if (this.LogPacketsGoingToUnopenedPorts != sourceData.LogPacketsGoingToUnopenedPorts)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogPacketsGoingToUnopenedPorts,
                    NewValue = sourceData.LogPacketsGoingToUnopenedPorts.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogPacketsGoingToUnopenedPorts.ToString(),
                    UserID = user
                });
                this.LogPacketsGoingToUnopenedPorts = sourceData.LogPacketsGoingToUnopenedPorts;
            }

            if (this.StealthModeEnabled != sourceData.StealthModeEnabled)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_StealthModeEnabled,
                    NewValue = sourceData.StealthModeEnabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = StealthModeEnabled.ToString(),
                    UserID = user
                });
                this.StealthModeEnabled = sourceData.StealthModeEnabled;
            }

            if (this.LogEvents != sourceData.LogEvents)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogEvents,
                    NewValue = sourceData.LogEvents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogEvents.ToString(),
                    UserID = user
                });
                this.LogEvents = sourceData.LogEvents;
            }

            if (this.LogAppRulesEvents != sourceData.LogAppRulesEvents)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogAppRulesEvents,
                    NewValue = sourceData.LogAppRulesEvents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogAppRulesEvents.ToString(),
                    UserID = user
                });
                this.LogAppRulesEvents = sourceData.LogAppRulesEvents;
            }

            if (this.LogPortRulesEvents != sourceData.LogPortRulesEvents)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogPortRulesEvents,
                    NewValue = sourceData.LogPortRulesEvents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogPortRulesEvents.ToString(),
                    UserID = user
                });
                this.LogPortRulesEvents = sourceData.LogPortRulesEvents;
            }

            if (this.LogNetworkRulesEvents != sourceData.LogNetworkRulesEvents)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogNetworkRulesEvents,
                    NewValue = sourceData.LogNetworkRulesEvents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogNetworkRulesEvents.ToString(),
                    UserID = user
                });
                this.LogNetworkRulesEvents = sourceData.LogNetworkRulesEvents;
            }

            if (this.LogAdvancedRulesEvents != sourceData.LogAdvancedRulesEvents)
            {
                data.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.BasicFirewallSettingsXmlData_LogAdvancedRulesEvents,
                    NewValue = sourceData.LogAdvancedRulesEvents.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = objectType,
                    OldValue = LogAdvancedRulesEvents.ToString(),
                    UserID = user
                });
                this.LogAdvancedRulesEvents = sourceData.LogAdvancedRulesEvents;
            }

            return data;
        }
    }

    /// <summary>
    /// Groups the four exception sets. The constructor creates each one, so none is null on a new
    /// object or on a deserialized one whose XML omits it.
    /// </summary>
    [Serializable]
    public sealed class FirewallExceptionsXmlData
    {
        public FirewallExceptionsXmlData()
        {
            this.ApplicationExceptions = new ApplicationExceptionsXmlData();
            this.NetworkExceptions = new NetworkExceptionsXmlData();
            this.AdvancedExceptions = new AdvancedExceptionsXmlData();
            this.TrustedZones = new TrustedZonesXmlData();
        }

        /// <summary>
        /// Each child is copied through its own Clone, which overwrites the defaults made by the
        /// constructor.
        /// </summary>
        internal FirewallExceptionsXmlData Clone()
        {
            FirewallExceptionsXmlData clone = new FirewallExceptionsXmlData();

            clone.AdvancedExceptions = this.AdvancedExceptions.Clone();
            clone.ApplicationExceptions = this.ApplicationExceptions.Clone();
            clone.NetworkExceptions = this.NetworkExceptions.Clone();
            clone.TrustedZones = this.TrustedZones.Clone();

            return clone;
        }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection_ApplicationExceptions, SettingsCategory.Firewall_BasicFirewallProtection)]
        [XmlElement("ApplicationExceptions", Type = typeof(ApplicationExceptionsXmlData))]
        public ApplicationExceptionsXmlData ApplicationExceptions { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection_NetworkExceptions, SettingsCategory.Firewall_BasicFirewallProtection)]
        [XmlElement("NetworkExceptions", Type = typeof(NetworkExceptionsXmlData))]
        public NetworkExceptionsXmlData NetworkExceptions { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection_AdvancedExceptions, SettingsCategory.Firewall_BasicFirewallProtection)]
        [XmlElement("AdvancedExceptions", Type = typeof(AdvancedExceptionsXmlData))]
        public AdvancedExceptionsXmlData AdvancedExceptions { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.Firewall_BasicFirewallProtection_TrustedZones, SettingsCategory.Firewall_BasicFirewallProtection)]
        [XmlElement("TrustedZones", Type = typeof(TrustedZonesXmlData))]
        public TrustedZonesXmlData TrustedZones { get; set; }

        /// <summary>
        /// Merges each child set against the matching set in sourceData and concatenates their
        /// audit records. The order is advanced, application, network, then trusted zones, which
        /// differs from the property order. This level adds no records of its own.
        /// </summary>
        public List<AuditXmlData> Update(String GUID, DateTime updatedAt, String user, FirewallExceptionsXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> data = new List<AuditXmlData>();
            data.AddRange(this.AdvancedExceptions.Update(GUID, updatedAt, user, sourceData.AdvancedExceptions, objectType));
            data.AddRange(this.ApplicationExceptions.Update(GUID, updatedAt, user, sourceData.ApplicationExceptions, objectType));
            data.AddRange(this.NetworkExceptions.Update(GUID, updatedAt, user, sourceData.NetworkExceptions, objectType));
            data.AddRange(this.TrustedZones.Update(GUID, updatedAt, user, sourceData.TrustedZones, objectType));
            return data;
        }
    }

    /// <summary>
    /// Application exception rules. Because XmlElement is applied to the list, each rule is written
    /// as a repeated ApplicationException element directly inside this element, with no extra
    /// wrapper.
    /// </summary>
    [Serializable]
    public sealed class ApplicationExceptionsXmlData
    {
        public ApplicationExceptionsXmlData()
        {
            this.List = new List<ApplicationExceptionXmlData>();
        }

        [XmlElement("ApplicationException", Type = typeof(ApplicationExceptionXmlData))]
        public List<ApplicationExceptionXmlData> List { get; set; }

        /// <summary>
        /// Copies every rule into a new list, so adding, removing or editing rules on the copy
        /// leaves this list alone.
        /// </summary>
        public ApplicationExceptionsXmlData Clone()
        {
            ApplicationExceptionsXmlData clone = new ApplicationExceptionsXmlData();

            foreach (ApplicationExceptionXmlData exception in this.List)
            {
                clone.List.Add(exception.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Replaces List with a new list of only the rules whose TemplateName equals string.Empty.
        /// A rule with a null TemplateName is dropped as well, since null does not equal an empty
        /// string. Rules made by the constructor have an empty TemplateName and so are kept.
        /// </summary>
        public void RemoveTemplateRules()
        {
            List = (from r in List where r.TemplateName == string.Empty select r).ToList();
        }

        /// <summary>
        /// Matches rules by ApplicationName, ignoring case under the current culture, and records
        /// three kinds of change. Added is recorded for a source name with no match here, per-field
        /// changes for matched pairs, and Removed for a stored name with no match in the source.
        /// The list is replaced only when some record was produced, and then by clones of the
        /// source rules in source order, so the stored list never shares objects with sourceData. A
        /// pure reorder yields no records and keeps the stored order.
        /// </summary>
        public List<AuditXmlData> Update(String GUID, DateTime updatedAt, String user, ApplicationExceptionsXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> data = new List<AuditXmlData>();
            ApplicationExceptionXmlData exception;

            foreach (ApplicationExceptionXmlData sourceException in sourceData.List)
            {
                // FirstOrDefault takes the first stored rule with a matching name, so when stored
                // names repeat, only that first one is compared. Each lookup scans the whole
                // stored list.
                exception = this.List.Where(a => a.ApplicationName.Equals(sourceException.ApplicationName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                if (exception == null)
                {
                    // An added rule is recorded by name only, with no OldValue or Target. Its
                    // other fields reach this object only through the list copied at the end.
                    data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_Added, NewValue = sourceException.ApplicationName, ObjectGuid = GUID, ObjectType = objectType, UserID = user });
                }
                else
                {
                    // The match above ignores case, while this check is ordinal, so it fires only
                    // for names that matched but are not identical. For example, stored "Browser"
                    // and source "browser" give OldValue "Browser" and NewValue "browser".
                    if (sourceException.ApplicationName != exception.ApplicationName)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_ApplicationName, NewValue = sourceException.ApplicationName, ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.ApplicationName, UserID = user });
                    }

                    if (sourceException.ApplicationPath != exception.ApplicationPath)
                    {
                        // Field-level records from here on set Target to the source rule's name,
                        // tying each change to its rule. The name-change record above leaves
                        // Target unset.
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_ApplicationPath, NewValue = sourceException.ApplicationPath, ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.ApplicationPath, Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.Description != exception.Description)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_Description, NewValue = sourceException.Description, ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.Description, Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.IsDefaultRule != exception.IsDefaultRule)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_IsDefaultRule, NewValue = sourceException.IsDefaultRule.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.IsDefaultRule.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.IsRuleFromDefs != exception.IsRuleFromDefs)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_IsRuleFromDefs, NewValue = sourceException.IsRuleFromDefs.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.IsRuleFromDefs.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    // The four action fields are ints compared by value and written as decimal
                    // text. For example, a change from 0 to 2 gives OldValue "0" and NewValue "2".
                    if (sourceException.NotTrustedInboundAction != exception.NotTrustedInboundAction)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_NotTrustedInboundAction, NewValue = sourceException.NotTrustedInboundAction.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.NotTrustedInboundAction.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.NotTrustedOutboundAction != exception.NotTrustedOutboundAction)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_NotTrustedOutboundAction, NewValue = sourceException.NotTrustedOutboundAction.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.NotTrustedOutboundAction.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.TemplateName != exception.TemplateName)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_TemplateName, NewValue = sourceException.TemplateName.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.TemplateName.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.TrustedInboundAction != exception.TrustedInboundAction)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_TrustedInboundAction, NewValue = sourceException.TrustedInboundAction.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.TrustedInboundAction.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }

                    if (sourceException.TrustedOutboundAction != exception.TrustedOutboundAction)
                    {
                        data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_TrustedOutboundAction, NewValue = sourceException.TrustedOutboundAction.ToString(), ObjectGuid = GUID, ObjectType = objectType, OldValue = exception.TrustedOutboundAction.ToString(), Target = sourceException.ApplicationName, UserID = user });
                    }
                }
            }

            // Second pass over the stored rules. Each stored name with no case-insensitive match
            // in sourceData yields a Removed record that carries the name as OldValue and has no
            // NewValue.
            foreach (ApplicationExceptionXmlData sourceException in this.List)
            {
                if (sourceData.List.Where(a => a.ApplicationName.Equals(sourceException.ApplicationName, StringComparison.CurrentCultureIgnoreCase)).Count() == 0)
                {
                    data.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.ApplicationExceptionsXmlData_Removed, ObjectGuid = GUID, ObjectType = objectType, OldValue = sourceException.ApplicationName, UserID = user });
                }
            }

            // A record from either pass triggers a full replacement, so field edits, additions and
            // removals are all applied at once from the source. With no records, the existing rule
            // objects stay in place untouched.
            if (data.Count > 0)
            {
                this.List = (from a in sourceData.List select a.Clone()).ToList();
            }

            return data;
        }
    }

    /// <summary>
    /// One application rule: two flags, a template name, a description, an application name and
    /// path, and four int actions, all serialized as XML attributes.
    /// </summary>
    [Serializable]
    public sealed class ApplicationExceptionXmlData
    {
        /// <summary>
        /// These are resource keys rather than display text; the constructor looks them up to give
        /// a new rule its initial name and path.
        /// </summary>
        public const string NEWEXCEPTIONNAME = "Const_String_NEWNAME";
        public const string NEWFILEPATH = "Const_String_NEWFILEPATH";

        /// <summary>
        /// A new rule starts with an empty template name and description, so RemoveTemplateRules
        /// keeps it, and with all four actions at 0.
        /// </summary>
        public ApplicationExceptionXmlData()
        {
            this.IsRuleFromDefs = false;
            this.IsDefaultRule = false;
            this.TemplateName = string.Empty;
            this.Description = string.Empty;
            this.ApplicationName = Resource.ResourceManager[NEWEXCEPTIONNAME];
            this.ApplicationPath = Resource.ResourceManager[NEWFILEPATH];
            this.TrustedInboundAction = 0;
            this.TrustedOutboundAction = 0;
            this.NotTrustedInboundAction = 0;
            this.NotTrustedOutboundAction = 0;
        }

        [XmlAttribute("IsRuleFromDefs", DataType = "boolean")]
        public bool IsRuleFromDefs { get; set; }

        [XmlAttribute("IsDefaultRule", DataType = "boolean")]
        public bool IsDefaultRule { get; set; }

        [XmlAttribute("TemplateName", DataType = "string")]
        public string TemplateName { get; set; }

        [XmlAttribute("Description", DataType = "string")]
        public string Description { get; set; }

        [XmlAttribute("ApplicationName", DataType = "string")]
        public string ApplicationName { get; set; }

        [XmlAttribute("ApplicationPath", DataType = "string")]
        public string ApplicationPath { get; set; }

        [XmlAttribute("TrustedInboundAction", DataType = "int")]
        public int TrustedInboundAction { get; set; }

        [XmlAttribute("TrustedOutboundAction", DataType = "int")]
        public int TrustedOutboundAction { get; set; }

        [XmlAttribute("NotTrustedInboundAction", DataType = "int")]
        public int NotTrustedInboundAction { get; set; }

        [XmlAttribute("NotTrustedOutboundAction", DataType = "int")]
        public int NotTrustedOutboundAction { get; set; }

        /// <summary>
        /// Copies every serialized field; the strings are shared, which cannot leak edits because
        /// strings are immutable. A field added to the class must also be copied here, or clones,
        /// including those Update stores, will carry the constructor default.
        /// </summary>
        internal ApplicationExceptionXmlData Clone()
        {
            ApplicationExceptionXmlData clone = new ApplicationExceptionXmlData();

            //Properties..
            clone.IsRuleFromDefs = this.IsRuleFromDefs;
            clone.IsDefaultRule = this.IsDefaultRule;
            clone.TemplateName = this.TemplateName;
            clone.Description = this.Description;
            clone.ApplicationName = this.ApplicationName;
            clone.ApplicationPath = this.ApplicationPath;
            clone.TrustedInboundAction = this.TrustedInboundAction;
            clone.TrustedOutboundAction = this.TrustedOutboundAction;
            clone.NotTrustedInboundAction = this.NotTrustedInboundAction;
            clone.NotTrustedOutboundAction = this.NotTrustedOutboundAction;

            return clone;
        }
    }
}
