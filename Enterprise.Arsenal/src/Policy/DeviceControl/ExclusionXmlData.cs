/*
 * Holds one device-control exclusion as it is stored in policy XML: integer access, bus,
 * drive-type and encryption codes, device identifiers, an expiry string and a list of user or
 * group entities. The enum views and description properties turn the stored integers into readable
 * text. Update uses that text as the old and new values of the audit records it builds while it
 * copies changed fields in from another instance. Equals and Clone compare or copy the same
 * fields, and the GUID constants mark built-in exclusions that CanBeEditable and CanBeRemoved
 * protect.
 */
using ZENVIVIO.Foundation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Policy.DeviceControl
{
    /// <summary>
    /// Marked [Serializable] so instances can take part in binary serialization, while the Xml
    /// attributes on the properties fix the attribute and element names used in the policy XML.
    /// </summary>
    [Serializable]
    public class ExclusionXmlData
    {
        /// <summary>
        /// Each new exclusion gets a fresh GUID from Hashing.NewGuid, no access bits, bus 0, all
        /// drives and both encryption states. The strings start empty and Entities starts as an
        /// empty list, so Equals, Update, Clone and EntityNamesAsString can enumerate and compare
        /// without null checks. XmlSerializer runs this constructor before it sets the attributes
        /// it finds, so these values remain for any attribute missing from the XML.
        /// </summary>
        public ExclusionXmlData()
        {
            GUID = Hashing.NewGuid;
            Access = 0;
            Bus = 0;
            DriveType = (int)DeviceControlDriveEnum.SXS_DEV_ALL_DRIVES;
            Encryption = (int)DeviceControlEncryptionEnum.SXS_DEV_ENC_BOTH;
            Name = string.Empty;
            DeviceFriendlyName = string.Empty;
            HardwareID = string.Empty;
            HardwareSerialID = string.Empty;
            ExpiresAt = string.Empty;
            Entities = new List<ExclusionEntity>();
        }

        /// <summary>
        /// Fixed GUIDs of three built-in exclusions. CanBeEditable and CanBeRemoved compare GUID
        /// against them with ordinal, case-sensitive string inequality, so only this exact
        /// uppercase form is recognised.
        /// </summary>
        public const string SECONDARY_HDD_DRIVE_EXCLUSION_GUID = "F28F0FEF-E6D7-4345-9898-6CFA08B01562";
        public const string FORCE_ENCRYPTION_UNENCRYPTED_DEVICES_EXCLUSION_GUID = "EB5F2BD6-33C3-4325-9E66-91DDAB297033";
        public const string FORCE_ENCRYPTION_ENCRYPTED_DEVICES_EXCLUSION_GUID = "510A04B7-C77A-4C4B-847C-0BBD5AD349A7";

        [XmlAttribute("GUID", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string GUID { get; set; }

        /// <summary>
        /// Holds DeviceControlAccessEnum bit flags as a raw int, read through AccessAsEnum and
        /// AccessDescription.
        /// </summary>
        [XmlAttribute("Access", DataType = "int")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public int Access { get; set; }
        [XmlIgnore]
        public DeviceControlAccessEnum AccessAsEnum
        {
            // A plain cast, so bits that match no named flag pass through unchanged.
            get { return (DeviceControlAccessEnum)Access; }
        }
        /// <summary>
        /// Builds a comma-separated list of the descriptions of the set access flags, in the fixed
        /// order read, write, encrypt, decrypt, export media, import key. For example, with
        /// AllowRead and AllowWrite set the builder holds "R,W," before trimming and returns "R,W",
        /// where R and W are those two flags' descriptions. Bits outside these six are ignored.
        /// When none of the six is set, the AllowNone description is returned instead of an empty
        /// string.
        /// </summary>
        [XmlIgnore]
        public string AccessDescription
        {
            get
            {
                var sb = new StringBuilder(128);

                if ((AccessAsEnum & DeviceControlAccessEnum.AllowRead) == DeviceControlAccessEnum.AllowRead)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.AllowRead.Description());
                }

                if ((AccessAsEnum & DeviceControlAccessEnum.AllowWrite) == DeviceControlAccessEnum.AllowWrite)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.AllowWrite.Description());                
                }

                if ((AccessAsEnum & DeviceControlAccessEnum.AccessEncrypt) == DeviceControlAccessEnum.AccessEncrypt)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.AccessEncrypt.Description());
                }

                if ((AccessAsEnum & DeviceControlAccessEnum.AccessDecrypt) == DeviceControlAccessEnum.AccessDecrypt)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.AccessDecrypt.Description());
                }

                if ((AccessAsEnum & DeviceControlAccessEnum.ExportMedia) == DeviceControlAccessEnum.ExportMedia)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.ExportMedia.Description());
                }

                if ((AccessAsEnum & DeviceControlAccessEnum.ImportKey) == DeviceControlAccessEnum.ImportKey)
                {
                    sb.AppendFormat("{0},", DeviceControlAccessEnum.ImportKey.Description());
                }


                // Each appended entry ends in a comma, so dropping the last character removes
                // exactly the trailing separator.
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
                else
                {
                    sb.Append(DeviceControlAccessEnum.AllowNone.Description());
                }

                return sb.ToString();
            }
        }
        /// <summary>
        /// Joins the entity names with ", "; an empty entity list gives an empty string.
        /// </summary>
        [XmlIgnore]
        public string EntityNamesAsString { get { return string.Join(", ",Entities.Select(e => e.Name).ToArray()); } }

        /// <summary>
        /// Bus, DriveType and Encryption follow one pattern: a raw int attribute, a cast to its
        /// enum and that enum's Description text, which Update writes into audit records.
        /// </summary>
        [XmlAttribute("Bus", DataType = "int")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public int Bus { get; set; }
        [XmlIgnore]
        public DeviceControlBusEnum BusAsEnum
        {
            get { return (DeviceControlBusEnum)Bus; }
        }
        [XmlIgnore]
        public string BusDescription
        {
            get { return BusAsEnum.Description(); }
        }

        [XmlAttribute("DriveType", DataType = "int")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public int DriveType { get; set; }
        [XmlIgnore]
        public DeviceControlDriveEnum DriveTypeAsEnum
        {
            get { return (DeviceControlDriveEnum)DriveType; }
        }
        [XmlIgnore]
        public string DriveTypeDescription
        {
            get { return DriveTypeAsEnum.Description(); }
        }

        [XmlAttribute("Encryption", DataType = "int")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public int Encryption { get; set; }
        [XmlIgnore]
        public DeviceControlEncryptionEnum EncryptionAsEnum
        {
            get { return (DeviceControlEncryptionEnum)Encryption; }
        }
        [XmlIgnore]
        public string EncryptionDescription
        {
            get { return EncryptionAsEnum.Description(); }      
        }

        /// <summary>
        /// Kept as a string, so Equals and Update compare expiry values as text, not as dates.
        /// </summary>
        [XmlAttribute("ExpiresAt", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string ExpiresAt { get; set; }

        /// <summary>
        /// Serialized under the attribute name ExclusionName, not Name.
        /// </summary>
        [XmlAttribute("ExclusionName", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string Name { get; set; }

        [XmlAttribute("DeviceFriendlyName", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string DeviceFriendlyName { get; set; }

        [XmlAttribute("HardwareID", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string HardwareID { get; set; }

        [XmlAttribute("HardwareSerialID", DataType = "string")]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public string HardwareSerialID { get; set; }

        /// <summary>
        /// Each entity is written as a repeated UserGroup element. Equals and Update pair entities
        /// by SID.
        /// </summary>
        [XmlElement("UserGroup", typeof(ExclusionEntity))]
        [SettingsCategory(Attributes.SettingsCategory.DeviceControl)]
        public List<ExclusionEntity> Entities { get; set; }


        /// <summary>
        /// Compares settings only. GUID is ignored, so two exclusions with different GUIDs and
        /// identical values are equal. This is an overload, not an override of object.Equals, so
        /// collection lookups and calls through object still use reference equality.
        /// </summary>
        public bool Equals(ExclusionXmlData other)
        {
            if (other == null)
            {
                return false;
            }

            // Scalar fields and entity counts are checked first, so lists of different length fail
            // before the per-SID search runs.
            if(Access != other.Access ||
                Bus != other.Bus ||
                DriveType != other.DriveType ||
                Encryption != other.Encryption ||
                ExpiresAt != other.ExpiresAt ||
                Name != other.Name ||
                DeviceFriendlyName != other.DeviceFriendlyName ||
                HardwareID != other.HardwareID ||
                HardwareSerialID != other.HardwareSerialID ||
                Entities.Count != other.Entities.Count)
            {
                return false;
            }
            
            // Entities are paired by SID, not by position, so list order does not matter, and only
            // the Name of each pair is compared.
            foreach(var entity in Entities)
            {
                var otherEntity = other.Entities.Where(e => e.SID == entity.SID).FirstOrDefault();

                if(otherEntity == null || entity.Name != otherEntity.Name)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies each differing field of sourceData into this instance and returns one audit
        /// record per change, in the order Access, Bus, DriveType, Encryption, ExpiresAt,
        /// HardwareID, HardwareSerialID, then entity changes. Name, DeviceFriendlyName and GUID are
        /// never compared or copied. The GUID parameter hides the property, so each record's
        /// ObjectGuid is the caller's value, not this exclusion's GUID. Each label is the field's
        /// description formatted with sourceData.Name and deviceCategory.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ExclusionXmlData sourceData, string deviceCategory)
        {
            List<AuditXmlData> auditLogs = new List<AuditXmlData>();

            if (Access != sourceData.Access)
            {
                // The record is built before the assignment below, so OldValue captures this
                // instance's description and NewValue the source's. Swapping the two steps would
                // put the new text on both sides.
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionAccess,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionAccess.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.AccessDescription,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = AccessDescription,
                    UserID = user
                });

                Access = sourceData.Access;
            }

            if (Bus != sourceData.Bus)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionBus,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionBus.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.BusDescription,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = BusDescription,
                    UserID = user
                });

                Bus = sourceData.Bus;
            }

            if (DriveType != sourceData.DriveType)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionDriveType,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionDriveType.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.DriveTypeDescription,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = DriveTypeDescription,
                    UserID = user
                });

                DriveType = sourceData.DriveType;
            }

            if (Encryption != sourceData.Encryption)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionEncryption,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionEncryption.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.EncryptionDescription,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = EncryptionDescription,
                    UserID = user
                });

                Encryption = sourceData.Encryption;
            }

            if (ExpiresAt != sourceData.ExpiresAt)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionExpiration,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionExpiration.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.ExpiresAt.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = ExpiresAt.ToString(),
                    UserID = user
                });

                ExpiresAt = sourceData.ExpiresAt;
            }

            if (HardwareID != sourceData.HardwareID)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionHardwareID,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionHardwareID.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.HardwareID,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = HardwareID,
                    UserID = user
                });

                HardwareID = sourceData.HardwareID;
            }

            if (HardwareSerialID != sourceData.HardwareSerialID)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ExclusionHardwareSerialID,
                    FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_ExclusionHardwareSerialID.Description(), sourceData.Name, deviceCategory),
                    NewValue = sourceData.HardwareSerialID,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = HardwareSerialID,
                    UserID = user
                });

                HardwareSerialID = sourceData.HardwareSerialID;
            }

            // A source entity whose SID is already present delegates to ExclusionEntity.Update and
            // contributes that call's audit records; an unknown SID is appended.
            foreach(var sourceEntity in sourceData.Entities)
            {
                ExclusionEntity entity = Entities.Where(e => e.SID == sourceEntity.SID).FirstOrDefault();

                if(entity != null)
                {
                    auditLogs.AddRange(entity.Update(GUID, updatedAt, user, sourceEntity));
                }
                else
                {
                    // The source's own object is added, not a copy, so this list and
                    // sourceData.Entities then share that instance.
                    Entities.Add(sourceEntity);

                    auditLogs.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.DeviceControl_NewExclusionForUserOrGroup,
                        FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_NewExclusionForUserOrGroup.Description(), sourceData.Name, deviceCategory),
                        NewValue = sourceEntity.Name,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            // SIDs are collected first and removed after the loop, because removing from Entities
            // while enumerating it would throw InvalidOperationException. Entities appended just
            // above come from sourceData, so they are never flagged here.
            List<string> entitiesToRemove = new List<string>();

            foreach (var entity in Entities)
            {
                if (!sourceData.Entities.Any(e => e.SID == entity.SID))
                {
                    entitiesToRemove.Add(entity.SID);
                    // Removal records carry only OldValue, while addition records above carry only
                    // NewValue.
                    auditLogs.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.DeviceControl_RemoveExclusionUserOrGroup,
                        FieldTypeString = string.Format(PropertyNameEnum.DeviceControl_RemoveExclusionUserOrGroup.Description(), sourceData.Name, deviceCategory),
                        OldValue = entity.Name,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            Entities.RemoveAll(e => entitiesToRemove.Contains(e.SID));

            return auditLogs;
        }

        /// <summary>
        /// Deep copy: scalar fields are copied, and each entity is cloned through
        /// ExclusionEntity.Clone into the list the constructor creates. The initializer replaces
        /// the constructor's freshly generated GUID with this instance's, so the clone keeps the
        /// same identity.
        /// </summary>
        public ExclusionXmlData Clone()
        {
            var exclusionData = new ExclusionXmlData
            {
                GUID = GUID,
                Access = Access,
                Bus = Bus,
                DriveType = DriveType,
                DeviceFriendlyName = DeviceFriendlyName,
                Encryption = Encryption,
                ExpiresAt = ExpiresAt,
                HardwareID = HardwareID,
                HardwareSerialID = HardwareSerialID,
                Name = Name
            };

            foreach (ExclusionEntity entity in Entities)
            {
                exclusionData.Entities.Add(entity.Clone());
            }

            return exclusionData;
        }

        /// <summary>
        /// All three built-in exclusions are read-only. CanBeRemoved below protects only the two
        /// force-encryption ones, so the secondary HDD exclusion can be deleted but not edited.
        /// </summary>
        public bool CanBeEditable
        {
            get
            {
                return GUID != FORCE_ENCRYPTION_ENCRYPTED_DEVICES_EXCLUSION_GUID && 
                    GUID != FORCE_ENCRYPTION_UNENCRYPTED_DEVICES_EXCLUSION_GUID && 
                    GUID != SECONDARY_HDD_DRIVE_EXCLUSION_GUID;
            }
        }

        public bool CanBeRemoved
        {
            get
            {
                return GUID != FORCE_ENCRYPTION_ENCRYPTED_DEVICES_EXCLUSION_GUID &&
                    GUID != FORCE_ENCRYPTION_UNENCRYPTED_DEVICES_EXCLUSION_GUID;
            }
        }
    }
}
