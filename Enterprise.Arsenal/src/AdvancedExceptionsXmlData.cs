/*
 * Holds an XML-serializable set of advanced exception rules: a collection of rules, each rule
 * carrying protocol codes and two port lists, and each port list holding port entries. Each
 * level's Clone copies the level below it, so a cloned collection shares no rule or port objects
 * with its source. Update compares an incoming collection with the current one, matching rules by
 * name without regard to case. It returns one audit record per added rule, removed rule or changed
 * field, and adopts clones of the incoming rules only when at least one record was produced.
 * RemoveTemplateRules filters the list down to rules with an empty TemplateName.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Clone;
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// The top-level container of advanced exception rules; the list it holds is the state that
    /// Update reads, compares against and replaces.
    /// </summary>
    [Serializable]
    public sealed class AdvancedExceptionsXmlData
    {
        /// <summary>
        /// Starts with an empty list so that Clone, Update and RemoveTemplateRules can enumerate a
        /// freshly built instance without a null check.
        /// </summary>
        public AdvancedExceptionsXmlData()
        {
            List = new List<AdvancedExceptionXmlData>();
        }

        /// <summary>
        /// Each rule is written as a repeated AdvancedException element directly under the parent
        /// element, with no wrapper element around the list.
        /// </summary>
        [XmlElement("AdvancedException", Type = typeof(AdvancedExceptionXmlData))]
        public List<AdvancedExceptionXmlData> List { get; set; }

        /// <summary>
        /// Clones every rule through AdvancedExceptionXmlData.Clone, so later edits to the copy's
        /// rules, protocols or ports leave this instance unchanged.
        /// </summary>
        public AdvancedExceptionsXmlData Clone()
        {
            var clone = new AdvancedExceptionsXmlData();
            foreach (var item in List)
            {
                clone.List.Add(item.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Keeps only rules whose TemplateName is exactly string.Empty, so a rule whose
        /// TemplateName is null is also dropped. The filtered rules go into a new list that
        /// replaces List, and any reference held elsewhere to the old list still sees every rule.
        /// </summary>
        public void RemoveTemplateRules()
        {
            List<AdvancedExceptionXmlData> onlyNoneTemplateRuleList = new List<AdvancedExceptionXmlData>();
            onlyNoneTemplateRuleList.AddRange(this.List.Where(r => r.TemplateName == string.Empty).ToList());
            this.List = onlyNoneTemplateRuleList;
        }

        /// <summary>
        /// Diffs sourceData against the current list and stamps GUID, updatedAt, user and
        /// objectType on every record. For example, with current [Web] and source [web with a new
        /// Action, Mail], "web" matches "Web" by case-insensitive name, which yields a Name record
        /// and an Action record. Mail yields an Added record, nothing yields Removed, and List
        /// becomes clones of the source. When no record is produced, List is left untouched, so a
        /// source that only reorders the same rules changes nothing.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AdvancedExceptionsXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (AdvancedExceptionXmlData entry in sourceData.List)
            {
                // Every Name on both lists must be non-null because ToUpper is called on each one.
                // When several current rules share a name without regard to case, only the first
                // is compared.
                AdvancedExceptionXmlData existData = List.Where(a => a.Name.ToUpper() == entry.Name.ToUpper()).FirstOrDefault();
                if (existData == null)
                {
                    auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Added,
                            NewValue = entry.Name,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            UserID = user
                        });
                }
                else
                {
                    // Because matching ignores case, this branch only sees case-only renames such
                    // as "Web" to "WEB". Any other rename shows up as one Removed record plus one
                    // Added record. Unlike the field records below, this record sets no Target.
                    if (entry.Name != existData.Name)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Name,
                            NewValue = entry.Name,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Name,
                            UserID = user
                        });
                    }

                    // Action and Direction are compared as integers and recorded as their decimal
                    // text.
                    if (entry.Action != existData.Action)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Action,
                            NewValue = entry.Action.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Action.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.ApplicationFilePath != existData.ApplicationFilePath)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_ApplicationFilePath,
                            NewValue = entry.ApplicationFilePath,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.ApplicationFilePath,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.Description != existData.Description)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Description,
                            NewValue = entry.Description,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Description,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.Direction != existData.Direction)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Direction,
                            NewValue = entry.Direction.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.Direction.ToString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    // Port lists are compared through their audit strings, so the comparison
                    // depends on order ("80,443" differs from "443,80"). PortEnd is ignored for
                    // ports whose type is not Range.
                    if (entry.LocalPorts.ToAuditString() != existData.LocalPorts.ToAuditString())
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_LocalPorts,
                            NewValue = entry.LocalPorts.ToAuditString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.LocalPorts.ToAuditString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    // Protocols are compared as their comma-joined codes, so changing only the
                    // order also counts as a change.
                    if (entry.ProtocolsAuditString != existData.ProtocolsAuditString)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Protocols,
                            NewValue = entry.ProtocolsAuditString,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.ProtocolsAuditString,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.TemplateName != existData.TemplateName)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_TemplateName,
                            NewValue = entry.TemplateName,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.TemplateName,
                            Target = entry.Name,
                            UserID = user
                        });
                    }

                    if (entry.RemotePorts.ToAuditString() != existData.RemotePorts.ToAuditString())
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_RemotePorts,
                            NewValue = entry.RemotePorts.ToAuditString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = existData.RemotePorts.ToAuditString(),
                            Target = entry.Name,
                            UserID = user
                        });
                    }
                }
            }

            // Second pass: each current rule with no case-insensitive name match in the source
            // yields a Removed record that carries its old name.
            foreach (AdvancedExceptionXmlData oldEntry in List)
            {
                if (sourceData.List.Where(a => a.Name.ToUpper() == oldEntry.Name.ToUpper()).Count() == 0)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.AdvancedExceptionsXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = oldEntry.Name,
                        UserID = user
                    });
                }
            }

            // Stores clones rather than the source's own objects, so later edits to sourceData do
            // not reach this instance.
            if (auditList.Count > 0)
            {
                List = sourceData.List.Select(a => a.Clone()).ToList();
            }

            return auditList;
        }
    }

    /// <summary>
    /// A single advanced exception rule, serialized mostly as XML attributes, with its protocols
    /// and ports as child elements.
    /// </summary>
    [Serializable]
    public sealed class AdvancedExceptionXmlData
    {
        /// <summary>
        /// A resource key rather than the display name itself; the constructor looks up the text
        /// for it.
        /// </summary>
        public const string NEWEXCEPTIONNAME = "Const_String_NEWNAME";

        /// <summary>
        /// Defaults every string to empty, every integer to zero and every collection to empty,
        /// except Name, which is taken from the resource entry for NEWEXCEPTIONNAME.
        /// </summary>
        public AdvancedExceptionXmlData()
        {
            TemplateName = string.Empty;
            Name = Resource.ResourceManager[NEWEXCEPTIONNAME]; 
            Description = string.Empty;
            ApplicationFilePath = string.Empty;
            Action = 0;
            Direction = 0;
            Protocols = new List<int>();
            LocalPorts = new PortsXmlData();
            RemotePorts = new PortsXmlData();
        }

        /// <summary>
        /// An empty value marks a rule that RemoveTemplateRules keeps.
        /// </summary>
        [XmlAttribute("TemplateName", DataType = "string")]
        public string TemplateName { get; set; }

        [XmlAttribute("Name", DataType = "string")]
        public string Name { get; set; }

        [XmlAttribute("Description", DataType = "string")]
        public string Description { get; set; }

        [XmlAttribute("ApplicationFilePath", DataType = "string")]
        public string ApplicationFilePath { get; set; }

        [XmlAttribute("Action", DataType = "int")]
        public int Action { get; set; }

        [XmlAttribute("Direction", DataType = "int")]
        public int Direction { get; set; }

        /// <summary>
        /// Stored as raw integers, written as repeated Protocol elements, and cast to
        /// FirewallProtocolTypeEnum only when display text is built.
        /// </summary>
        [XmlElement("Protocol", Type = typeof(int))]
        public List<int> Protocols { get; set; }

        /// <summary>
        /// Joins each protocol's enum description with newlines and adds no trailing newline.
        /// Because this property is get-only, XmlSerializer does not write it.
        /// </summary>
        public string ProtocolsDisplayText
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < Protocols.Count; i++)
                {
                    var protocol = (FirewallProtocolTypeEnum)Protocols[i];
                    builder.Append(Utility.GetEnumDescription(protocol));

                    if (i < Protocols.Count - 1)
                    {
                        builder.Append(Environment.NewLine);
                    }
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Joins the raw codes with commas, for example [1, 2] gives "1,2", and an empty list gives
        /// an empty string. Update compares rules on this value.
        /// </summary>
        public string ProtocolsAuditString
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < Protocols.Count; i++)
                {
                    builder.Append(Protocols[i]);

                    if (i < Protocols.Count - 1)
                    {
                        builder.Append(",");
                    }
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Serialized as a LocalPort element whose entries appear as Port child elements.
        /// </summary>
        [XmlElement("LocalPort", Type = typeof(PortsXmlData))]
        public PortsXmlData LocalPorts { get; set; }

        [XmlElement("RemotePort", Type = typeof(PortsXmlData))]
        public PortsXmlData RemotePorts { get; set; }

        /// <summary>
        /// Copies every serialized property; the ports are copied port by port through
        /// PortsXmlData.Clone.
        /// </summary>
        public AdvancedExceptionXmlData Clone()
        {
            return new AdvancedExceptionXmlData
            {
                Name = Name,
                Description = Description,
                ApplicationFilePath = ApplicationFilePath,
                Action = Action,
                Direction = Direction,
                Protocols = this.Protocols.Clone(),
                LocalPorts = LocalPorts.Clone(),
                RemotePorts = RemotePorts.Clone(),
                TemplateName = TemplateName
            };
        }
    }

    /// <summary>
    /// An ordered list of port entries, with one text form for display and another for audit
    /// comparison.
    /// </summary>
    [Serializable]
    public sealed class PortsXmlData
    {
        public PortsXmlData()
        {
            List = new List<PortXmlData>();
        }

        [XmlElement("Port", Type = typeof(PortXmlData))]
        public List<PortXmlData> List { get; set; }

        public PortsXmlData Clone()
        {
            var clone = new PortsXmlData();
            foreach (var item in List)
            {
                clone.List.Add(item.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Puts each port's display text on its own line, with no trailing newline.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < List.Count; i++)
            {
                builder.Append(List[i].ToString());

                if (i < List.Count - 1)
                {
                    builder.Append(Environment.NewLine);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Writes PortStart for each port, adds "-PortEnd" only when the type is Range, and
        /// separates entries with commas. For example, a Range port 1000 to 2000 followed by a
        /// non-Range port 80 gives "1000-2000,80".
        /// </summary>
        public string ToAuditString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < List.Count; i++)
            {
                builder.Append(List[i].PortStart);

                if (List[i].PortType == (int)FirewallPortTypeEnum.Range)
                {
                    builder.Append('-');
                    builder.Append(List[i].PortEnd);
                }

                if (i < List.Count - 1)
                {
                    builder.Append(',');
                }
            }

            return builder.ToString();
        }
    }

    /// <summary>
    /// A single port or port range; its three integers are written as XML attributes.
    /// </summary>
    [Serializable]
    public sealed class PortXmlData
    {
        [XmlAttribute("PortType", DataType = "int")]
        public int PortType { get; set; }

        [XmlAttribute("PortStart", DataType = "int")]
        public int PortStart { get; set; }

        [XmlAttribute("PortEnd", DataType = "int")]
        public int PortEnd { get; set; }

        public PortXmlData()
        {
            PortType = 0;
            PortStart = 0;
            PortEnd = 0;
        }

        /// <summary>
        /// Copies the three integers into a new instance.
        /// </summary>
        internal PortXmlData Clone()
        {
            return new PortXmlData
            {
                PortType = PortType,
                PortStart = PortStart,
                PortEnd = PortEnd
            };
        }

        /// <summary>
        /// A PortType of 0 is shown as a single port, and any other PortType is shown as
        /// "start-end". For example, PortType 1 with 1000 and 2000 gives "1000-2000", and PortEnd
        /// is ignored when PortType is 0.
        /// </summary>
        public override string ToString()
        {
            if (PortType == 0)
            {
                // Checks PortStart against every defined value of FirewallPortEnum; a matching
                // port is shown as "description (number)", and any other port falls through to the
                // bare number.
                if (Enum.GetValues(typeof(FirewallPortEnum)).Cast<int>().Contains(PortStart))
                {
                    var text = Utility.GetEnumDescription((FirewallPortEnum)PortStart);
                    return string.Format("{0} ({1})", text, PortStart);
                }
                else
                {
                    return string.Format("{0}", PortStart);
                }
            }
            else
            {
                return string.Format("{0}-{1}", PortStart, PortEnd);
            }
        }
    }
}
