/*
 * Holds an XML-serializable set of network exception rules, each with an ID, a name, a
 * description, and an action code and rule text for each of trusted/not-trusted and
 * inbound/outbound. Update mirrors the advanced exceptions diff but matches rules by ID, so any
 * rename appears as a Name change instead of a removal plus an addition. It returns audit records
 * for added rules, removed rules and changed fields, and replaces the list with clones of the
 * source only when a record was produced. Clone copies each rule, and every rule member is an
 * integer or a string.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// The top-level container of network exception rules; its list is what Update compares against
    /// and replaces.
    /// </summary>
    [Serializable]
    public sealed class NetworkExceptionsXmlData
    {
        /// <summary>
        /// Starts with an empty list so Clone and Update can enumerate a new instance without a
        /// null check.
        /// </summary>
        public NetworkExceptionsXmlData()
        {
            List = new List<NetworkExceptionXmlData>();
        }

        /// <summary>
        /// Each rule is written as a repeated NetworkException element with no wrapper element.
        /// </summary>
        [XmlElement("NetworkException", Type = typeof(NetworkExceptionXmlData))]
        public List<NetworkExceptionXmlData> List { get; set; }

        /// <summary>
        /// Copies each rule through its Clone, so the copy's rules are separate objects from the
        /// originals.
        /// </summary>
        public NetworkExceptionsXmlData Clone()
        {
            var clone = new NetworkExceptionsXmlData();
            foreach (var item in List)
            {
                clone.List.Add(item.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Diffs sourceData against the current list by ID. For example, with current [ID 1 "Home"]
        /// and source [ID 1 "Office", ID 2 "Lab"], the result is a Name record from Home to Office
        /// and an Added record for Lab, with no Removed record. List then becomes clones of the
        /// source. When no record is produced, List keeps its current objects and order.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, NetworkExceptionsXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (NetworkExceptionXmlData entry in sourceData.List)
            {
                // Only the first current rule with the same ID is compared. New rules start with
                // ID 0, so a rule whose ID was never set matches an existing rule with ID 0
                // instead of counting as Added.
                NetworkExceptionXmlData existData = List.Where(a => a.ID == entry.ID).FirstOrDefault();
                if (existData == null)
                {
                    auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_Added,
                            NewValue = entry.Name,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            UserID = user
                        });
                }
                else
                {
                    // Any rename is caught here because the match uses ID. Like the Added and
                    // Removed records, this record sets no Target.
                    if (entry.Name != existData.Name)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_Name,
                            NewValue = entry.Name,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Name,
                            UserID = user
                        });
                    }

                    // Every field record from here on carries the source rule's Name as Target, so
                    // the rule can be identified even right after a rename.
                    if (entry.Description != existData.Description)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_Description,
                            NewValue = entry.Description,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Description,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    // Action codes are compared as integers and recorded as their decimal text.
                    if (entry.NotTrustedInboundAction != existData.NotTrustedInboundAction)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedInboundAction,
                            NewValue = entry.NotTrustedInboundAction.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.NotTrustedInboundAction.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    // Rule strings are compared with ordinal equality, so a null value and an
                    // empty string count as different.
                    if (entry.NotTrustedInboundRule != existData.NotTrustedInboundRule)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedInboundRule,
                            NewValue = entry.NotTrustedInboundRule,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.NotTrustedInboundRule,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.NotTrustedOutboundAction != existData.NotTrustedOutboundAction)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedOutboundAction,
                            NewValue = entry.NotTrustedOutboundAction.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.NotTrustedOutboundAction.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.NotTrustedOutboundRule != existData.NotTrustedOutboundRule)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_NotTrustedOutboundRule,
                            NewValue = entry.NotTrustedOutboundRule,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.NotTrustedOutboundRule,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.TrustedInboundAction != existData.TrustedInboundAction)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_TrustedInboundAction,
                            NewValue = entry.TrustedInboundAction.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.TrustedInboundAction.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.TrustedInboundRule != existData.TrustedInboundRule)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_TrustedInboundRule,
                            NewValue = entry.TrustedInboundRule,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.TrustedInboundRule,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.TrustedOutboundAction != existData.TrustedOutboundAction)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_TrustedOutboundAction,
                            NewValue = entry.TrustedOutboundAction.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.TrustedOutboundAction.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.TrustedOutboundRule != existData.TrustedOutboundRule)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.NetworkExceptionsXmlData_TrustedOutboundRule,
                            NewValue = entry.TrustedOutboundRule,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.TrustedOutboundRule,
                            Target = entry.Name,
                            UserID = user
                        });
                    }
                }
            }

            // Each current rule whose ID is absent from the source yields a Removed record with
            // its old name.
            foreach (NetworkExceptionXmlData oldEntry in List)
            {
                if (sourceData.List.Where(a => a.ID == oldEntry.ID).Count() == 0)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.NetworkExceptionsXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = oldEntry.Name,
                        UserID = user
                    });
                }
            }

            // Stores clones, so later edits to sourceData do not reach this instance.
            if (auditList.Count > 0)
            {
                List = sourceData.List.Select(a => a.Clone()).ToList();
            }

            return auditList;
        }
    }

    /// <summary>
    /// A single network exception rule with every member serialized as an XML attribute.
    /// </summary>
    [Serializable]
    public sealed class NetworkExceptionXmlData
    {
        /// <summary>
        /// A resource key; the constructor looks up the default name for it.
        /// </summary>
        public const string NEWEXCEPTIONNAME = "Const_String_NEWNAME";

        /// <summary>
        /// Starts with ID 0, action codes 0, empty strings and a Name taken from the resource entry
        /// for NEWEXCEPTIONNAME.
        /// </summary>
        public NetworkExceptionXmlData()
        {
            ID = 0;
            Name = Resource.ResourceManager[NEWEXCEPTIONNAME];
            TrustedInboundAction = 0;
            TrustedOutboundAction = 0;
            NotTrustedInboundAction = 0;
            NotTrustedOutboundAction = 0;
            Description = string.Empty;
            TrustedInboundRule = string.Empty;
            TrustedOutboundRule = string.Empty;
            NotTrustedInboundRule = string.Empty;
            NotTrustedOutboundRule = string.Empty;
        }

        /// <summary>
        /// The key Update uses to pair current and incoming rules.
        /// </summary>
        [XmlAttribute("ID", DataType = "int")]
        public int ID { get; set; }

        [XmlAttribute("Name", DataType = "string")]
        public string Name { get; set; }

        [XmlAttribute("TrustedInboundAction", DataType = "int")]
        public int TrustedInboundAction { get; set; }

        [XmlAttribute("TrustedOutboundAction", DataType = "int")]
        public int TrustedOutboundAction { get; set; }

        [XmlAttribute("NotTrustedInboundAction", DataType = "int")]
        public int NotTrustedInboundAction { get; set; }

        [XmlAttribute("NotTrustedOutboundAction", DataType = "int")]
        public int NotTrustedOutboundAction { get; set; }

        [XmlAttribute("Description", DataType = "string")]
        public string Description { get; set; }

        [XmlAttribute("TrustedInboundRule", DataType = "string")]
        public string TrustedInboundRule { get; set; }

        [XmlAttribute("TrustedOutboundRule", DataType = "string")]
        public string TrustedOutboundRule { get; set; }

        [XmlAttribute("NotTrustedInboundRule", DataType = "string")]
        public string NotTrustedInboundRule { get; set; }

        [XmlAttribute("NotTrustedOutboundRule", DataType = "string")]
        public string NotTrustedOutboundRule { get; set; }

        /// <summary>
        /// Copies all eleven properties; each is an integer or a string, so the copy shares no
        /// mutable state with the original.
        /// </summary>
        internal NetworkExceptionXmlData Clone()
        {
            return new NetworkExceptionXmlData
            {
                ID = ID,
                Name = Name,
                TrustedInboundAction = TrustedInboundAction,
                TrustedOutboundAction = TrustedOutboundAction,
                NotTrustedInboundAction = NotTrustedInboundAction,
                NotTrustedOutboundAction = NotTrustedOutboundAction,
                Description = Description,
                TrustedInboundRule = TrustedInboundRule,
                TrustedOutboundRule = TrustedOutboundRule,
                NotTrustedInboundRule = NotTrustedInboundRule,
                NotTrustedOutboundRule = NotTrustedOutboundRule
            };
        }
    }
}
