/*
 * Keeps one policy's monitor list, where each monitor pairs a MonitorTypesEnum type with an
 * ActiveProtectionResponseTypesEnum action. Monitors are serialized as Monitor elements holding
 * numeric and descriptive attributes. Add ignores type 0 and repeats, and Clone copies deeply.
 * Update matches current and incoming monitors by type alone and returns AuditXmlData entries for
 * monitors added, removed, or whose action changed. It swaps in clones of the incoming list only
 * when there is at least one entry. The item constructor rejects unlisted values and throws, while
 * the Type and ActionType setters, used by XmlSerializer and Clone, rewrite some values instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal
{
    [Serializable]
    public sealed class MonitorsSettingsXmlData
    {
        [XmlElement("Monitor", Type = typeof(MonitorSettingsXmlData))]
        public List<MonitorSettingsXmlData> List { get; set; }

        /// <summary>
        /// Type 0 returns without adding or throwing. A repeat means the same type and the same
        /// action, so one type with two actions can be held twice, even though Update pairs
        /// monitors by type only.
        /// </summary>
        public void Add(int type, int actionType)
        {
            if (type != 0)
            {
                foreach (MonitorSettingsXmlData d in List)
                {
                    if (d.Type == type && d.ActionType == actionType) { return; }
                }

                MonitorSettingsXmlData data = new MonitorSettingsXmlData(type, actionType);
                List.Add(data);
            }
        }

        public MonitorsSettingsXmlData()
        {
            List = new List<MonitorSettingsXmlData>();
        }

        public MonitorsSettingsXmlData Clone()
        {
            MonitorsSettingsXmlData clone = new MonitorsSettingsXmlData();
            foreach (MonitorSettingsXmlData d in List)
            {
                clone.List.Add(d.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Linear search that returns the first monitor of the given type, or null when none
        /// matches.
        /// </summary>
        private MonitorSettingsXmlData GetMonitor(MonitorTypesEnum type)
        {
            foreach (MonitorSettingsXmlData d in List)
            {
                if (d.Type == (int)type) { return d; }
            }
            return null;
        }

        /// <summary>
        /// Pairing takes FirstOrDefault by type, so when two current monitors share a type only the
        /// first is compared. Added entries carry the type number. ActionType entries carry the old
        /// and new action numbers, with the type's description as Target. Removed entries carry the
        /// type number as OldValue.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, MonitorsSettingsXmlData sourceData)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (MonitorSettingsXmlData sData in sourceData.List)
            {
                MonitorSettingsXmlData pData = null;
                pData = List.Where(a => a.Type == sData.Type).FirstOrDefault();

                if (pData == null)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.MonitorsSettingsXmlData_Added, NewValue = sData.Type.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, UserID = user });
                else if (sData.ActionType != pData.ActionType)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.MonitorsSettingsXmlData_ActionType, NewValue = sData.ActionType.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = pData.ActionType.ToString(), Target = sData.TypeDesc, UserID = user });
            }

            // Must run before the list is replaced, since it scans the old monitors for types
            // missing from sourceData.
            foreach (MonitorSettingsXmlData sData in List)
            {
                if (sourceData.List.Where(a => a.Type == sData.Type).Count() == 0)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = PropertyNameEnum.MonitorsSettingsXmlData_Removed, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = sData.Type.ToString(), UserID = user });
            }

            if (auditList.Count > 0)
                List = sourceData.List.Select(a => a.Clone()).ToList();

            return auditList;
        }
    }

    [Serializable]
    public sealed class MonitorSettingsXmlData
    {
        /// <summary>
        /// Default for objects made by the parameterless constructor, which XmlSerializer and Clone
        /// call before setting Type.
        /// </summary>
        private MonitorTypesEnum _type = MonitorTypesEnum.ActiveProtection;

        public MonitorSettingsXmlData()
        {
        }

        public MonitorSettingsXmlData(int type, int actionType)
        {
            // Any value defined in MonitorTypesEnum passes this check, including ones not named in
            // the log call. A failure logs the rejected value with the listed names and numbers,
            // then throws.
            if (!Enum.IsDefined(typeof(MonitorTypesEnum), type))
            {
                Logger.Instance.Error(StringResources.RES_InvalidMonitorType, type,
                                            MonitorTypesEnum.ActiveProtection.ToString()                    , ((int)MonitorTypesEnum.ActiveProtection),
                                            MonitorTypesEnum.Startup                    .ToString()                    , ((int)MonitorTypesEnum.Startup),
                                            MonitorTypesEnum.FileAssociations           .ToString()                    , ((int)MonitorTypesEnum.FileAssociations),
                                            MonitorTypesEnum.Hosts                      .ToString()                    , ((int)MonitorTypesEnum.Hosts),
                                            MonitorTypesEnum.BrowserSettings            .ToString()                    , ((int)MonitorTypesEnum.BrowserSettings),
                                            MonitorTypesEnum.ServiceMonitor             .ToString()                    , ((int)MonitorTypesEnum.ServiceMonitor),
                                            MonitorTypesEnum.DriverMonitor              .ToString()                    , ((int)MonitorTypesEnum.DriverMonitor),
                                            MonitorTypesEnum.EventLog                   .ToString()                    , ((int)MonitorTypesEnum.EventLog),
                                            MonitorTypesEnum.WindowsFirewall            .ToString()                    , ((int)MonitorTypesEnum.WindowsFirewall),
                                            MonitorTypesEnum.AntiExploit                .ToString()                    , ((int)MonitorTypesEnum.AntiExploit),
                                            MonitorTypesEnum.ProcessManipulationDetection.ToString()                  , ((int)MonitorTypesEnum.ProcessManipulationDetection),
                                            MonitorTypesEnum.CryptoGuard                .ToString()                    , ((int)MonitorTypesEnum.CryptoGuard),
                                            MonitorTypesEnum.HumanActivatedDetection    .ToString()                    , ((int)MonitorTypesEnum.HumanActivatedDetection));
                throw new Exception("Invalid Monitor Type.");
            }

            // Only these four actions are accepted; anything else is logged with the allowed names
            // and numbers, then throws.
            if (actionType != (int)ActiveProtectionResponseTypesEnum.AllowWithoutNotify
                && actionType != (int)ActiveProtectionResponseTypesEnum.BlockWithoutNotify
                && actionType != (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify
                && actionType != (int)ActiveProtectionResponseTypesEnum.Clean)
            {
                Logger.Instance.Error(StringResources.RES_InvalidActiveProtectionResponseType,
                                            actionType, 
                                            ActiveProtectionResponseTypesEnum.AllowWithoutNotify.ToString()   , (int)ActiveProtectionResponseTypesEnum.AllowWithoutNotify   ,
                                            ActiveProtectionResponseTypesEnum.BlockWithoutNotify   .ToString()   , (int)ActiveProtectionResponseTypesEnum.BlockWithoutNotify      ,
                                            ActiveProtectionResponseTypesEnum.Clean  .ToString()   , (int)ActiveProtectionResponseTypesEnum.Clean     ,
                                            ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify.ToString(), (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify);
                throw new Exception("Invalid ActiveProtection MonitorAction Type");
            }
            // Fields are set directly, so the remapping done by the Type and ActionType setters
            // does not apply to values passed here.
            _type = (MonitorTypesEnum)type;
            _actionType = (ActiveProtectionResponseTypesEnum)actionType;
        }

        [XmlAttribute("Type", DataType = "int")]
        public int Type
        {
            get { return (int)_type; }
            // POP3 is stored as AntiExploit, so a document holding the POP3 number reads back with
            // AntiExploit's number. Other values are cast without a range check.
            set
            {
                if (value == (int)MonitorTypesEnum.POP3)
                    value = (int)MonitorTypesEnum.AntiExploit;

                _type = (MonitorTypesEnum)value;
            }
        }

        /// <summary>
        /// The empty setter lets XmlSerializer emit the attribute, but input is ignored; the text
        /// is always the enum description of _type.
        /// </summary>
        [XmlAttribute("TypeDesc", DataType = "string")]
        public string TypeDesc
        {
            get
            {
                return Utility.GetEnumDescription(_type);
            }
            set { }
        }

        /// <summary>
        /// Default action for objects made by the parameterless constructor.
        /// </summary>
        private ActiveProtectionResponseTypesEnum _actionType = ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify;

        [XmlAttribute("ActionType", DataType = "int")]
        public int ActionType
        {
            get
            {
                return (int)_actionType;
            }
            set
            {
                // Any incoming number from 2 through 5 is stored as QuarantineWithoutNotify; for
                // example, setting 4 reads back as (int)QuarantineWithoutNotify. Values outside
                // that range are cast as they are.
                if (value >= 2 && value <= 5)
                    value = (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify;

                _actionType = (ActiveProtectionResponseTypesEnum)value;
            }
        }

        /// <summary>
        /// Same pattern as TypeDesc, using the enum description of _actionType.
        /// </summary>
        [XmlAttribute("ActionTypeDesc", DataType = "string")]
        public string ActionTypeDesc
        {
            get
            {
                return Utility.GetEnumDescription(_actionType);
            }
            set { }
        }

        /// <summary>
        /// Copies through the setters, so a POP3 type or an action from 2 to 5 held by the source
        /// comes out remapped in the clone.
        /// </summary>
        public MonitorSettingsXmlData Clone()
        {
            MonitorSettingsXmlData clone = new MonitorSettingsXmlData();
            clone.Type = this.Type;
            clone.ActionType = this.ActionType;
            return clone;
        }

        /// <summary>
        /// Copies both values through the setters, with the same remapping as Clone.
        /// </summary>
        public void Update(MonitorSettingsXmlData chgData)
        {
            this.Type = chgData.Type;
            this.ActionType = chgData.ActionType;
        }
    }
}
