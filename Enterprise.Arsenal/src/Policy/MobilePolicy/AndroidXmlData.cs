/*
 * Holds a mobile policy's Android scan settings as four boolean XML attributes. Clone copies the
 * four values into a new instance. Update copies any differing values in from another instance and
 * returns one audit record for each change.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal.Policy.MobilePolicy
{
    [Serializable]
    public sealed class AndroidXmlData
    {
        [XmlAttribute("AutomaticallyScanAppsAfterInstall", DataType = "boolean")]
        [SettingsCategory(Attributes.SettingsCategory.AndroidDeviceManagement)]
        public bool AutomaticallyScanAppsAfterInstall { get; set; }

        [XmlAttribute("ScheduleScans", DataType = "boolean")]
        [SettingsCategory(Attributes.SettingsCategory.AndroidDeviceManagement)]
        public bool ScheduleScans { get; set; }

        [XmlAttribute("ScheduleScansDaily", DataType = "boolean")]
        [SettingsCategory(Attributes.SettingsCategory.AndroidDeviceManagement)]
        public bool ScheduleScansDaily { get; set; }

        [XmlAttribute("ScheduleScansWeekly", DataType = "boolean")]
        [SettingsCategory(Attributes.SettingsCategory.AndroidDeviceManagement)]        
        public bool ScheduleScansWeekly { get; set; }
    
        /// <summary>
        /// New instances turn on scanning after install, scheduled scans and weekly scans, with
        /// daily scans off. XmlSerializer runs this constructor before it sets the attributes it
        /// finds, so any attribute absent from the XML keeps these defaults.
        /// </summary>
        public AndroidXmlData()
        {
            AutomaticallyScanAppsAfterInstall = true;
            ScheduleScans = true;
            ScheduleScansDaily = false;
            ScheduleScansWeekly = true;
        }

        public AndroidXmlData Clone()
        {
            return new AndroidXmlData
            {
                AutomaticallyScanAppsAfterInstall = AutomaticallyScanAppsAfterInstall,
                ScheduleScans = ScheduleScans,
                ScheduleScansDaily = ScheduleScansDaily,
                ScheduleScansWeekly = ScheduleScansWeekly
            };
        }

        /// <summary>
        /// Compares the four flags in fixed order. For each difference it records the old and new
        /// values as bool.ToString text, "True" or "False", then copies the new value, so OldValue
        /// still holds the previous setting. Unlike the device-control exclusion audits, no
        /// FieldTypeString label is set. GUID becomes each record's ObjectGuid. The list comes back
        /// empty when all four flags already match.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AndroidXmlData sourceData)
        {
            List<AuditXmlData> auditLogs = new List<AuditXmlData>();

            // Each block follows the same compare, log, assign order. A flag that is equal in both
            // instances is skipped and leaves no record.
            if (AutomaticallyScanAppsAfterInstall != sourceData.AutomaticallyScanAppsAfterInstall)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.Android_AutomaticallyScanAppsAfterInstall,
                    NewValue = sourceData.AutomaticallyScanAppsAfterInstall.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = AutomaticallyScanAppsAfterInstall.ToString(),
                    UserID = user
                });

                AutomaticallyScanAppsAfterInstall = sourceData.AutomaticallyScanAppsAfterInstall;
            }

            if (ScheduleScans != sourceData.ScheduleScans)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.Android_ScheduleScans,
                    NewValue = sourceData.ScheduleScans.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = ScheduleScans.ToString(),
                    UserID = user
                });

                ScheduleScans = sourceData.ScheduleScans;
            }

            if (ScheduleScansDaily != sourceData.ScheduleScansDaily)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.Android_ScheduleScansDaily,
                    NewValue = sourceData.ScheduleScansDaily.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = ScheduleScansDaily.ToString(),
                    UserID = user
                });

                ScheduleScansDaily = sourceData.ScheduleScansDaily;
            }

            if (ScheduleScansWeekly != sourceData.ScheduleScansWeekly)
            {
                auditLogs.Add(new AuditXmlData
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.Android_ScheduleScansWeekly,
                    NewValue = sourceData.ScheduleScansWeekly.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = ScheduleScansWeekly.ToString(),
                    UserID = user
                });

                ScheduleScansWeekly = sourceData.ScheduleScansWeekly;
            }
            
            return auditLogs;
        }
    }
}
