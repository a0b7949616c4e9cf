/*
 * Holds one device-category rule of a device-control policy, XML-serialized as a Type code, an
 * Access code, a visibility flag and a list of exclusions. Helper properties read those codes as
 * DeviceTypeEnum or DeviceControlAccessEnum values to produce display text, an image key and
 * capability flags. Update merges a second instance into this one and returns one AuditXmlData
 * entry for each change, including changed Access and added or removed exclusions; it also passes
 * through whatever entries each matched exclusion's own Update returns. Equals and Clone compare
 * and copy the same data, matching exclusions by GUID.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ZENVIVIO.Foundation;

namespace Enterprise.Arsenal.Policy.DeviceControl
{
    [Serializable]
    public class CategoryXmlData
    {
        /// <summary>
        /// Serialized as an XML attribute; Update copies it from the source without writing an
        /// audit entry.
        /// </summary>
        [SettingsCategory(SettingsCategory.DeviceControl)]
        [XmlAttribute("IsVisible", DataType = "boolean")]
        public bool IsVisible { get; set; }

        /// <summary>
        /// Stored as a raw int so any code can round-trip through XML; the properties below cast it
        /// to DeviceTypeEnum, and an int with no named member still casts without error.
        /// </summary>
        [XmlAttribute("Type", DataType = "int")]
        [SettingsCategory(SettingsCategory.DeviceControl)]
        public int Type { get; set; }

        [XmlIgnore]
        public DeviceTypeEnum TypeAsEnum
        {
            get { return (DeviceTypeEnum)Type; }
        }

        [XmlIgnore]
        public string TypeDescription
        {
            get { return ((DeviceTypeEnum)Type).Description(); }
        }

        [XmlIgnore]
        public string ImageKey
        {
            // Enum ToString gives the member name, so SXS_DEV_CAT_CD becomes "SXS_DEV_CAT_CD.png";
            // a Type with no named member gives its digits, such as "99.png".
            get { return String.Format("{0}.png", ((DeviceTypeEnum)Type).ToString()); }
        }

        /// <summary>
        /// Access is kept as an int and tested both as bit flags and by exact value in the
        /// properties that follow.
        /// </summary>
        [XmlAttribute("Access", DataType = "int")]
        [SettingsCategory(SettingsCategory.DeviceControl)]
        public int Access { get; set; }

        [XmlIgnore]
        public bool FullAccess
        {
            // A mask test: true when every bit of AllowReadWrite is set, even if Access also
            // carries other bits.
            get { return ((Access & (int)DeviceControlAccessEnum.AllowReadWrite) == (int)DeviceControlAccessEnum.AllowReadWrite); }
        }

        [XmlIgnore]
        public bool Deny
        {
            // Zero means no access bits at all.
            get { return Access == 0; }
        }

        [XmlIgnore]
        public bool ReadOnly
        {
            // Unlike FullAccess this is exact equality, so AllowRead combined with any other bit
            // is not ReadOnly.
            get { return Access == (int)DeviceControlAccessEnum.AllowRead; }
        }

        [XmlIgnore]
        public bool CanBeSetToReadOnly
        {
            get
            {
                // Only these five categories report that a read-only setting is possible; every
                // other Type returns false.
                return (DeviceTypeEnum)Type == DeviceTypeEnum.SXS_DEV_CAT_CD ||
                       (DeviceTypeEnum)Type == DeviceTypeEnum.SXS_DEV_CAT_FLOPPY ||
                       (DeviceTypeEnum)Type == DeviceTypeEnum.SXS_DEV_CAT_REMOTEFS ||
                       (DeviceTypeEnum)Type == DeviceTypeEnum.SXS_DEV_CAT_LPT ||
                       (DeviceTypeEnum)Type == DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE;
            }
        }

        [XmlIgnore]
        public bool CanBeDeviceSpecific
        {
            get
            {
                // Remote file systems are the only category that cannot be device specific.
                return (DeviceTypeEnum)Type != DeviceTypeEnum.SXS_DEV_CAT_REMOTEFS;
            }
        }

        [XmlIgnore]
        public bool CanBeUserSpecific
        {
            get
            {
                // Biometric, smart-card reader and user-defined categories cannot be user
                // specific; all others can.
                return (DeviceTypeEnum)Type != DeviceTypeEnum.SXS_DEV_CAT_BIOMETRIC &&
                       (DeviceTypeEnum)Type != DeviceTypeEnum.SXS_DEV_CAT_SCREADER &&
                       (DeviceTypeEnum)Type != DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED;
            }
        }

        [XmlIgnore]
        public string AccessDescription
        {
            // Gives the description of the enum value cast from Access; Update puts this text into
            // audit entries as the old and new values.
            get { return ((DeviceControlAccessEnum)Access).Description(); }
        }

        /// <summary>
        /// Each exclusion is written as a repeated Exclusion element directly under the category
        /// element, with no wrapping list element.
        /// </summary>
        [SettingsCategory(SettingsCategory.DeviceControl)]
        [XmlElement("Exclusion", typeof(ExclusionXmlData))]
        public List<ExclusionXmlData> Exclusions { get; set; }

        public CategoryXmlData(int type, int access, bool isVisible)
        {
            // Every constructor runs through this one, so Exclusions is a non-null empty list
            // right after construction.
            this.Type = type;
            this.Access = access;
            this.IsVisible = isVisible;
            this.Exclusions = new List<ExclusionXmlData>();
        }

        /// <summary>
        /// Access defaults to AllowReadWrite when the caller leaves it out.
        /// </summary>
        public CategoryXmlData(DeviceTypeEnum deviceType, bool isVisible, DeviceControlAccessEnum access = DeviceControlAccessEnum.AllowReadWrite)
            : this((int)deviceType, (int)access, isVisible)
        {
        }

        /// <summary>
        /// Parameterless constructor, needed by XmlSerializer; it starts with Type 0, Access 0 (so
        /// Deny is true) and hidden.
        /// </summary>
        public CategoryXmlData()
            : this(0, 0, false)
        {
        }

        /// <summary>
        /// An overload, not an override of object.Equals, so code that uses default equality, such
        /// as List.Contains, does not call it. Only Access and the exclusions are compared; Type
        /// and IsVisible are ignored.
        /// </summary>
        public bool Equals(CategoryXmlData other)
        {
            // The count check comes first, so the loop only has to confirm that each local
            // exclusion has a match in other.
            if (other == null || Access != other.Access || Exclusions.Count != other.Exclusions.Count)
                return false;
            foreach (ExclusionXmlData exclusion in Exclusions)
            {
                // Matching is by GUID, so order does not matter; if GUIDs repeat, each lookup sees
                // only the first match in other.
                ExclusionXmlData sourceExclusion = other.Exclusions.Where(e => e.GUID == exclusion.GUID).FirstOrDefault();
                if (sourceExclusion == null || !exclusion.Equals(sourceExclusion))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Merges sourceData into this instance and returns the audit entries for the changes. GUID
        /// identifies the policy the entries belong to. Type is never changed; audit field names
        /// use this Type, while the device names in entry text come from sourceData's Type.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, CategoryXmlData sourceData)
        {
            List<AuditXmlData> auditData = new List<AuditXmlData>();
            // An Access change is audited before the value is overwritten, so OldValue still
            // describes the current setting.
            if (this.Access != sourceData.Access)
            {
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = GetFieldTypeForCategory((DeviceTypeEnum)Type),
                    NewValue = sourceData.AccessDescription,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = this.AccessDescription,
                    UserID = user
                });

                this.Access = sourceData.Access;
            }
            this.IsVisible = sourceData.IsVisible;
            // Exclusions are matched by GUID. A matched one updates itself and returns its own
            // audit entries; an unmatched one is added.
            foreach (ExclusionXmlData sourceExclusion in sourceData.Exclusions)
            {
                ExclusionXmlData exclusion = this.Exclusions.Where(e => e.GUID == sourceExclusion.GUID).FirstOrDefault();
                if (exclusion != null)
                    auditData.AddRange(exclusion.Update(GUID, updatedAt, user, sourceExclusion, GetDeviceName(sourceData.TypeAsEnum)));
                else
                {
                    // The source's exclusion object itself is added here, not a Clone of it.
                    this.Exclusions.Add(sourceExclusion);
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.DeviceControl_NewExclusion,
                        FieldTypeString = String.Format(PropertyNameEnum.DeviceControl_NewExclusion.Description(), GetDeviceName(sourceData.TypeAsEnum)),
                        NewValue = sourceExclusion.Name,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            // GUIDs to delete are gathered first because removing from Exclusions inside this
            // foreach would make the enumerator throw.
            List<string> exclusionsToRemove = new List<string>();
            foreach (ExclusionXmlData exclusion in this.Exclusions)
            {
                // Exclusions added in the loop above come from sourceData, so they always match
                // here and are never removed.
                if (!sourceData.Exclusions.Any(e => e.GUID == exclusion.GUID))
                {
                    exclusionsToRemove.Add(exclusion.GUID);
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.DeviceControl_RemoveDeviceExclusion,
                        FieldTypeString = String.Format(PropertyNameEnum.DeviceControl_RemoveDeviceExclusion.Description(), GetDeviceName(sourceData.TypeAsEnum)),
                        OldValue = exclusion.Name,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            // Removes every local exclusion whose GUID was collected, including any duplicates
            // that share that GUID.
            this.Exclusions.RemoveAll(e => exclusionsToRemove.Contains(e.GUID));

            return auditData;
        }

        /// <summary>
        /// Gives the device name placed in exclusion audit text. The listed categories use their
        /// description in lower case; every other category keeps its description's original casing.
        /// </summary>
        private string GetDeviceName(DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE:
                    return StringResources.RemovableDevices;
                case DeviceTypeEnum.SXS_DEV_CAT_FLOPPY:
                case DeviceTypeEnum.SXS_DEV_CAT_TAPE:
                case DeviceTypeEnum.SXS_DEV_CAT_MODEM:
                case DeviceTypeEnum.SXS_DEV_CAT_SCREADER:
                case DeviceTypeEnum.SXS_DEV_CAT_SCANNER:
                case DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED:
                case DeviceTypeEnum.SXS_DEV_CAT_BIOMETRIC:
                case DeviceTypeEnum.SXS_DEV_CAT_NEM:
                    return ((DeviceTypeEnum)deviceType).Description().ToLower();
                default:
                    return ((DeviceTypeEnum)deviceType).Description();
            }
        }

        /// <summary>
        /// Maps a category to the PropertyNameEnum recorded as the FieldType of an Access-change
        /// entry. ANY and ROOT share one value, and so do USBPORT and USB; a category not listed
        /// gives DeviceControl_None.
        /// </summary>
        private PropertyNameEnum GetFieldTypeForCategory(DeviceTypeEnum deviceType)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.SXS_DEV_CAT_ANY:
                case DeviceTypeEnum.SXS_DEV_CAT_ROOT:
                    return PropertyNameEnum.DeviceControl_AllDevices;
                case DeviceTypeEnum.SXS_DEV_CAT_CD:
                    return PropertyNameEnum.DeviceControl_CDsDVDs;
                case DeviceTypeEnum.SXS_DEV_CAT_FLOPPY:
                    return PropertyNameEnum.DeviceControl_Floppies;
                case DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE:
                    return PropertyNameEnum.DeviceControl_Removable;
                case DeviceTypeEnum.SXS_DEV_CAT_COM:
                    return PropertyNameEnum.DeviceControl_COM;
                case DeviceTypeEnum.SXS_DEV_CAT_LPT:
                    return PropertyNameEnum.DeviceControl_LPT;
                case DeviceTypeEnum.SXS_DEV_CAT_USBPORT:
                    return PropertyNameEnum.DeviceControl_USB;
                case DeviceTypeEnum.SXS_DEV_CAT_TAPE:
                    return PropertyNameEnum.DeviceControl_Tapes;
                case DeviceTypeEnum.SXS_DEV_CAT_FIREWIRE:
                    return PropertyNameEnum.DeviceControl_FireWire;
                case DeviceTypeEnum.SXS_DEV_CAT_MODEM:
                    return PropertyNameEnum.DeviceControl_Modems;
                case DeviceTypeEnum.SXS_DEV_CAT_SCREADER:
                    return PropertyNameEnum.DeviceControl_SmartCardReaders;
                case DeviceTypeEnum.SXS_DEV_CAT_IPAQ:
                    return PropertyNameEnum.DeviceControl_WindowsCEHandheld;
                case DeviceTypeEnum.SXS_DEV_CAT_PALM:
                    return PropertyNameEnum.DeviceControl_Palm;
                case DeviceTypeEnum.SXS_DEV_CAT_SCANNER:
                    return PropertyNameEnum.DeviceControl_Scanners;
                case DeviceTypeEnum.SXS_DEV_CAT_SCANNER_PDO:
                    return PropertyNameEnum.DeviceControl_PDOScanners;
                case DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED:
                    return PropertyNameEnum.DeviceControl_UserDefinedDevices;
                case DeviceTypeEnum.SXS_DEV_CAT_USB_PRINTER:
                    return PropertyNameEnum.DeviceControl_USBPrinters;
                case DeviceTypeEnum.SXS_DEV_CAT_BLACKBERRY:
                    return PropertyNameEnum.DeviceControl_BlackBerry;
                case DeviceTypeEnum.SXS_DEV_CAT_UEM:
                    return PropertyNameEnum.DeviceControl_UnknownEncryptedMedia;
                case DeviceTypeEnum.SXS_DEV_CAT_BLUETOOTH_PORT:
                    return PropertyNameEnum.DeviceControl_BlueToothPort;
                case DeviceTypeEnum.SXS_DEV_CAT_WIRELESS:
                    return PropertyNameEnum.DeviceControl_WirelessNICs;
                case DeviceTypeEnum.SXS_DEV_CAT_IRDA_PORT:
                    return PropertyNameEnum.DeviceControl_IrDAPort;
                case DeviceTypeEnum.SXS_DEV_CAT_INTERNAL_HDD:
                    return PropertyNameEnum.DeviceControl_InternalHardDrives;
                case DeviceTypeEnum.SXS_DEV_CAT_PS2:
                    return PropertyNameEnum.DeviceControl_PS2;
                case DeviceTypeEnum.SXS_DEV_CAT_BIOMETRIC:
                    return PropertyNameEnum.DeviceControl_Biometric;
                case DeviceTypeEnum.SXS_DEV_CAT_NEM:
                    return PropertyNameEnum.DeviceControl_WindowsPortables;
                case DeviceTypeEnum.SXS_DEV_CAT_USB:
                    return PropertyNameEnum.DeviceControl_USB;
                case DeviceTypeEnum.SXS_DEV_CAT_1394:
                    return PropertyNameEnum.DeviceControl_1394;
                case DeviceTypeEnum.SXS_DEV_CAT_PCMCIA:
                    return PropertyNameEnum.DeviceControl_PCMCIA;
                case DeviceTypeEnum.SXS_DEV_CAT_IRDA:
                    return PropertyNameEnum.DeviceControl_IrDA;
                case DeviceTypeEnum.SXS_DEV_CAT_BLUETOOTH:
                    return PropertyNameEnum.DeviceControl_BlueTooth;
                case DeviceTypeEnum.SXS_DEV_CAT_INTERNAL:
                    return PropertyNameEnum.DeviceControl_Internal;
                case DeviceTypeEnum.SXS_DEV_CAT_NONENCMEDIA:
                    return PropertyNameEnum.DeviceControl_NonEncryptedMedia;
                case DeviceTypeEnum.SXS_DEV_CAT_REMOTEFS:
                    return PropertyNameEnum.DeviceControl_RemoteFS;
                default:
                    return PropertyNameEnum.DeviceControl_None;
            }
        }
        /// <summary>
        /// Starts from the parameterless constructor, so the copy gets its own empty Exclusions
        /// list before the copies are added.
        /// </summary>
        public CategoryXmlData Clone()
        {
            CategoryXmlData newCategoryXmlData = new CategoryXmlData();
            newCategoryXmlData.Type = this.Type;
            newCategoryXmlData.Access = this.Access;
            newCategoryXmlData.IsVisible = this.IsVisible;
            foreach (ExclusionXmlData Exclusion in Exclusions)
            {
                // Each exclusion is copied through its own Clone, so the new list does not hold
                // this instance's exclusion objects.
                newCategoryXmlData.Exclusions.Add(Exclusion.Clone());
            }

            return newCategoryXmlData;
        }
    }
}
