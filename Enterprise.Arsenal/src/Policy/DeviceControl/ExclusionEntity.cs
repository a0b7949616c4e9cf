/*
 * Identifies an account by SID, with a display Name, inside XML policy data. Update copies a
 * changed Name from another entity and returns one audit entry for it. Clone copies only the two
 * serialized fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal.Policy.DeviceControl
{
    [Serializable]
    public class ExclusionEntity
    {
        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("SID", DataType = "string")]
        public string SID { get; set; }

        [SettingsCategoryAttribute(SettingsCategory.DeviceControl)]
        [XmlAttribute("Name", DataType = "string")]
        public string Name { get; set; }

        /// <summary>
        /// Not serialized, not compared in Update and not copied by Clone, so a clone starts with
        /// 0.
        /// </summary>
        [XmlIgnore]
        public int ImageIndex { get; set; }

        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ExclusionEntity sourceData)
        {
            var retVal = new List<AuditXmlData>();

            // Only Name is compared; SID is never changed or audited here. String inequality is
            // ordinal and handles null on either side, so going from null to a name counts as a
            // change.
            if (Name!= sourceData.Name)
            {
                retVal.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.DeviceControl_UpdatedUserName,
                    NewValue = sourceData.Name,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = Name,
                    UserID = user
                });

                Name = sourceData.Name;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a copy of this exclusion entity.
        /// </summary>
        /// <returns></returns>
        public ExclusionEntity Clone()
        {
            return new ExclusionEntity { SID = SID, Name = Name };
        }
    }
}
