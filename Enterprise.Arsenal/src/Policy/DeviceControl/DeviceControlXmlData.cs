/*
 * Holds a policy's device-control settings, stored as XML attributes plus repeated DeviceCategory
 * elements. The constructor sets defaults with an empty category list; the standard category set
 * is filled in only when InitializeCategories is called. Update merges another instance into this
 * one field by field. It copies each differing value and returns one AuditXmlData entry per
 * change, then merges categories by Type through CategoryXmlData.Update or appends ones it does
 * not have. Clone builds a copy whose list holds each category's Clone() result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise.Arsenal.Policy.DeviceControl
{
    [Serializable]
    public class DeviceControlXmlData
    {
        /// <summary>
        /// Named flags passed as the visibility argument of CategoryXmlData in
        /// InitializeCategories, so the default list reads as VISIBLE or NON_VISIBLE rather than
        /// bare booleans.
        /// </summary>
        private const bool VISIBLE = true;
        private const bool NON_VISIBLE = false;

        /// <summary>
        /// Serialized under the attribute name MonitorDeviceAuditing, so the XML name differs from
        /// the property name; Update audits it as DeviceControl_Enable.
        /// </summary>
        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("MonitorDeviceAuditing", DataType = "boolean")]
        public bool Enabled
        {
            get;set;
        }

        /// <summary>
        /// Kept as a plain int so it serializes as a numeric attribute; AuditingLevelAsEnum gives
        /// the typed view used for audit text.
        /// </summary>
        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("AuditingLevel", DataType = "int")]
        public int AuditingLevel
        {
            get;set;
        }

        [XmlIgnore]
        public AuditingLevelEnum AuditingLevelAsEnum
        {
            get
            {
                // The cast is unchecked: any int converts as-is, including one with no named enum
                // member, e.g. 0 becomes (AuditingLevelEnum)0; XmlIgnore keeps this derived view
                // out of the XML.
                return (AuditingLevelEnum)AuditingLevel;
            }
        }

        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("ForceEncryption", DataType = "boolean")]
        public bool ForceEncryption
        {
            get; set;
        }
        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("AllowUsersToRequestTemporaryAccess", DataType = "boolean")]
        public bool AllowUsersToRequestTemporaryAccess
        {
            get; set;
        }

        /// <summary>
        /// With no wrapper element, each category is written as its own DeviceCategory element
        /// directly inside the parent, and deserializing appends them to the list the constructor
        /// created.
        /// </summary>
        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlElement("DeviceCategory", typeof(CategoryXmlData))]
        public List<CategoryXmlData> Categories
        {
            get;set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceControlXmlData()
        {
            //Default values
            Enabled = false;
            AuditingLevel = 0;
            ForceEncryption = false;
            AllowUsersToRequestTemporaryAccess = false;
            // Starts empty, so deserialized or cloned instances hold only the categories they were
            // given; the defaults come only from InitializeCategories.
            Categories = new List<CategoryXmlData>();
        }

        public void InitializeCategories()
        {
            // Clearing first makes repeated calls reset to exactly the default set instead of
            // appending a second copy of every category.
            Categories.Clear();
            // Nineteen categories, all AllowReadWrite; only SXS_DEV_CAT_PS2 and
            // SXS_DEV_CAT_WIRELESS are NON_VISIBLE.
            Categories.AddRange(new CategoryXmlData[] {      new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_REMOVABLE, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_CD, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_FLOPPY, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_COM, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_LPT, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_USB_PRINTER, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_SCREADER, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_BIOMETRIC, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_SCANNER, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_NEM, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_TAPE, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_IPAQ, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_BLACKBERRY, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_PALM, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_MODEM, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_REMOTEFS, VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_PS2, NON_VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_WIRELESS, NON_VISIBLE, DeviceControlAccessEnum.AllowReadWrite),
                new CategoryXmlData(DeviceTypeEnum.SXS_DEV_CAT_USER_DEFINED, VISIBLE, DeviceControlAccessEnum.AllowReadWrite) });
        }

        /// <summary>
        /// Update this with the new values in the new copy
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, DeviceControlXmlData sourceData)
        {
            // Entries come in a fixed order: Enabled, ForceEncryption,
            // AllowUsersToRequestTemporaryAccess, AuditingLevel, then categories in sourceData's
            // order; equal scalar fields add nothing, and a null sourceData throws on the first
            // comparison.
            var retVal = new List<AuditXmlData>();

            // Each block builds the audit entry before assigning, because OldValue reads this
            // instance's field; assigning first would record the new value as both old and new.
            if (Enabled != sourceData.Enabled)
            {

                retVal.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_Enable,
                    NewValue = sourceData.Enabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = Enabled.ToString(),
                    UserID = user
                });

                Enabled = sourceData.Enabled;
            }

            if(ForceEncryption!= sourceData.ForceEncryption)
            {

                retVal.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_ForceEncryption,
                    NewValue = sourceData.ForceEncryption.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = ForceEncryption.ToString(),
                    UserID = user
                });

                ForceEncryption = sourceData.ForceEncryption;
            }

            if (AllowUsersToRequestTemporaryAccess != sourceData.AllowUsersToRequestTemporaryAccess)
            {

                retVal.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_AllowTemporaryOfflineAccess,
                    NewValue = sourceData.AllowUsersToRequestTemporaryAccess.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = AllowUsersToRequestTemporaryAccess.ToString(),
                    UserID = user
                });

                AllowUsersToRequestTemporaryAccess = sourceData.AllowUsersToRequestTemporaryAccess;
            }

            // Unlike the booleans, the level is logged by the Description() text of its enum
            // values rather than the raw int, e.g. a change from 0 to 1 logs Description() of
            // (AuditingLevelEnum)0 and (AuditingLevelEnum)1.
            if (AuditingLevel != sourceData.AuditingLevel)
            {
                retVal.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_AuditingLevel,
                    NewValue = sourceData.AuditingLevelAsEnum.Description(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = AuditingLevelAsEnum.Description(),
                    UserID = user
                });

                AuditingLevel = sourceData.AuditingLevel;
            }

            // Categories are matched by Type only; ones present here but missing from sourceData
            // are kept, not removed, and produce no audit entry.
            foreach(var sourceCategory in sourceData.Categories)
            {
                // Takes the first category with that Type, so if this list holds duplicates only
                // the first one is updated.
                var foundCategory = Categories.Where(c => c.Type == sourceCategory.Type).FirstOrDefault();
                if(foundCategory != null)
                {
                    retVal.AddRange(foundCategory.Update(GUID, updatedAt, user, sourceCategory));
                }
                else
                {
                    // Adds sourceData's own category object, not a clone, so both instances share
                    // it afterwards; if sourceData holds two entries of a new Type, the first is
                    // appended and the second then matches it and is merged through
                    // CategoryXmlData.Update.
                    Categories.Add(sourceCategory);
                    // New-category entries carry only NewValue, taken from TypeDescription;
                    // OldValue is left unset.
                    retVal.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.DeviceControl_NewCategory,
                        NewValue = sourceCategory.TypeDescription,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            return retVal;
        }

        /// <summary>
        /// Creates a copy of this device control data.
        /// </summary>
        /// <returns></returns>
        public DeviceControlXmlData Clone()
        {
            var retVal = new DeviceControlXmlData
            {
                Enabled = Enabled,
                AuditingLevel = AuditingLevel,
                AllowUsersToRequestTemporaryAccess = AllowUsersToRequestTemporaryAccess,
                ForceEncryption = ForceEncryption
            };

            foreach (var c in Categories)
            {
                // Adds each category's Clone() result to the list the constructor created, instead
                // of sharing this instance's list or its category objects.
                retVal.Categories.Add(c.Clone());
            }

            return retVal;
        }
    }
}
