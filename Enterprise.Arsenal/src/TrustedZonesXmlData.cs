/*
 * Holds a list of trusted network zones for XML serialization and reconciles it against an
 * incoming copy while producing audit records. TrustedZonesXmlData owns the list. Its Update walks
 * the incoming list and matches zones by name without regard to case. It emits one AuditXmlData
 * per added zone, per changed field and per removed zone, then replaces its own list with clones
 * of the incoming zones, but only if at least one record was produced. TrustedZoneXmlData carries
 * one zone's name, description, address type and start and end addresses, formats them for display
 * and copies itself for Clone and Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
namespace Enterprise.Arsenal
{
    /// <summary>
    /// Root container; each zone is written as a repeated TrustedZone element directly under it,
    /// with no wrapper element around the list.
    /// </summary>
    [Serializable]
    public sealed class TrustedZonesXmlData
    {
        /// <summary>
        /// The list is created here so Clone and Update can add to it and enumerate it without a
        /// null check.
        /// </summary>
        public TrustedZonesXmlData()
        {
            List = new List<TrustedZoneXmlData>();
        }

        [XmlElement("TrustedZone", Type = typeof(TrustedZoneXmlData))]
        public List<TrustedZoneXmlData> List { get; set; }

        /// <summary>
        /// Builds a new container and adds a copy of each zone, so edits to the copy's zones leave
        /// this instance's zones untouched.
        /// </summary>
        public TrustedZonesXmlData Clone()
        {
            var result = new TrustedZonesXmlData();
            foreach (var item in List)
            {
                result.List.Add(item.Clone());
            }

            return result;
        }

        /// <summary>
        /// Compares sourceData against the current zones and returns audit records stamped with
        /// GUID, updatedAt, user and objectType, adopting sourceData's zones when anything
        /// differed. An empty result leaves the list as is, and a reorder alone produces no record.
        /// Every ZoneName on both sides must be non-null because each comparison calls ToUpper on
        /// it.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, TrustedZonesXmlData sourceData,ObjectTypeEnum objectType)
        {
            List<AuditXmlData> result = new List<AuditXmlData>();

            foreach (var item in sourceData.List)
            {
                // Matching ignores case, so "Office" and "OFFICE" count as the same zone; with
                // duplicate names only the first current match is compared.
                var matchingItem = List.Where(a => a.ZoneName.ToUpper() == item.ZoneName.ToUpper()).FirstOrDefault();
                if (matchingItem == null)
                {
                    result.Add(
                        new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_Added,
                            NewValue = item.ZoneDescription,
                            Target = item.ZoneName,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            UserID = user,
                        }
                        );
                }
                else
                {
                    // Reached only when the names already match case-insensitively, so this
                    // records a case-only rename such as "office" to "Office"; unlike the other
                    // field records it sets no Target.
                    if (item.ZoneName != matchingItem.ZoneName)
                        result.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_Name,
                            NewValue = item.ZoneName,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = matchingItem.ZoneName,
                            UserID = user
                        });
                    if (item.AddressEnd != matchingItem.AddressEnd)
                        result.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_AddressEnd,
                            NewValue = item.AddressEnd,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = matchingItem.AddressEnd,
                            Target = item.ZoneName,
                            UserID = user
                        });
                    if (item.AddressStart != matchingItem.AddressStart)
                        result.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_AddressStart,
                            NewValue = item.AddressStart,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = matchingItem.AddressStart,
                            Target = item.ZoneName,
                            UserID = user
                        });
                    // AddressType is stored as an int, so the record holds its decimal text rather
                    // than an enum name.
                    if (item.AddressType != matchingItem.AddressType)
                        result.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_AddressType,
                            NewValue = item.AddressType.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = matchingItem.AddressType.ToString(),
                            Target = item.ZoneName,
                            UserID = user
                        });
                    if (item.ZoneDescription != matchingItem.ZoneDescription)
                        result.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.TrustedZonesXmlData_ZoneDescription,
                            NewValue = item.ZoneDescription,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = matchingItem.ZoneDescription,
                            Target = item.ZoneName,
                            UserID = user
                        });
                }
            }
            // Second pass finds current zones whose names no longer appear in sourceData, using
            // the same case-insensitive match; each one yields a removal record with the old name
            // in OldValue.
            foreach (var item in List)
            {
                if (sourceData.List.Where(a => a.ZoneName.ToUpper() == item.ZoneName.ToUpper()).Count() == 0)
                {
                    result.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.TrustedZonesXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = item.ZoneName,                        
                        UserID = user
                    });
                }
            }
            // The whole list is replaced with fresh clones rather than patched, so zone order and
            // all fields follow sourceData, and later edits to sourceData do not reach this list.
            if (result.Count > 0)
                List = sourceData.List.Select(a => a.Clone()).ToList();

            return result;
        }
    }

    /// <summary>
    /// One zone; every stored value is written as an XML attribute of the TrustedZone element.
    /// </summary>
    [Serializable]
    public  sealed class TrustedZoneXmlData
    {
        public TrustedZoneXmlData()
        {
            // The default name comes from the Resource lookup keyed by NEWZONENAME, so a new zone
            // carries that looked-up text rather than an empty name.
            ZoneName = Resource.ResourceManager[NEWZONENAME];
            ZoneDescription = string.Empty;
            AddressType = 0;
            AddressStart = string.Empty;
            AddressEnd = string.Empty;
        }

        [XmlAttribute("ZoneName", DataType = "string")]
        public string ZoneName { get; set; }

        [XmlAttribute("ZoneDescription", DataType = "string")]
        public string ZoneDescription { get; set; }

        [XmlAttribute("AddressType", DataType = "int")]
        public int AddressType { get; set; }

        [XmlAttribute("AddressStart", DataType = "string")]
        public string AddressStart { get; set; }

        [XmlAttribute("AddressEnd", DataType = "string")]
        public string AddressEnd { get; set; }

        public string AddressDisplayText
        {
            get
            {
                switch ((FirewallAddressTypeEnum)AddressType)
                {
                    case FirewallAddressTypeEnum.Host:
                        return AddressStart;
                    case FirewallAddressTypeEnum.Range:
                        return string.Format("{0} to {1}", AddressStart, AddressEnd);
                    case FirewallAddressTypeEnum.Subnet:
                        return string.Format("IP: {0} Mask:{1}", AddressStart, AddressEnd);
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Field-by-field copy; the strings are immutable, so sharing them is enough for an
        /// independent copy.
        /// </summary>
        internal  TrustedZoneXmlData Clone()
        {
            return new TrustedZoneXmlData()
            {
                ZoneName = ZoneName,
                ZoneDescription = ZoneDescription,
                AddressType = AddressType,
                AddressStart = AddressStart,
                AddressEnd = AddressEnd
            };
        }

        /// <summary>
        /// Key passed to the resource lookup in the constructor, not the display name itself.
        /// </summary>
        public const string NEWZONENAME = "Const_String_NEWNAME";
        public const string VSS_ZONE_NAME = "ZENVIVIO Site Service";
        public const string VSS_ZONE_NAME_IPV4 = "ZENVIVIO Site Service IPv4";
        public const string VSS_ZONE_NAME_IPV6 = "ZENVIVIO Site Service IPv6";
    }
}
