/*
 * Keeps a policy's scan schedules as one list of ScanXmlData entries and exposes the quick and
 * deep scans as views of the first entry of each type, with the custom scans as a filtered copy.
 * Add appends a new entry unless one of the same type already exists, or, for custom scans, one
 * with the same name. The ScheduleXmlData overload of Update merges another schedule into this one
 * and returns audit records. It runs the per-scan Update for the deep scan, the quick scan and
 * each custom scan, which copies changed fields into the live entries, then removes and records
 * custom scans the source no longer has. Clone copies the list entry by entry, and
 * ScheduledTimesConflict checks whether another entry shares a start time on any enabled day.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.Audit;
using Enterprise.Logging;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Only List and RemoveHyperVSnapshotAfterScan are written to XML. QuickScan, DeepScan and
    /// CustomScans are XmlIgnore views computed from List, so each schedule appears once in the
    /// serialized form.
    /// </summary>
    [Serializable]
    public sealed class ScheduleXmlData
    {
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs. Starting with an empty
        /// List lets the getters, Add and Update run on a new instance without a null check.
        /// </summary>
        public ScheduleXmlData()
        {
            // GetSchedule, the CustomScans getter and Add all read List directly, so it must never
            // be null before they run.
            List = new List<ScanXmlData>();
            // The explicit false is the same as the default bool value; Clone and Update overwrite
            // it from their source.
            RemoveHyperVSnapshotAfterScan = false;
        }

        /// <summary>
        /// Serialized as an XML attribute with the xs:boolean type, so it is written as "true" or
        /// "false". Update compares it separately from the scan entries and records its own audit
        /// entry.
        /// </summary>
        [SettingsCategory(SettingsCategory.Scanning_Settings, SettingsCategory.Scanning)]
        [XmlAttribute("RemoveHyperVSnapshotAfterScan", DataType = "boolean")]
        public bool RemoveHyperVSnapshotAfterScan { get; set; }

        /// <summary>
        /// XmlIgnore keeps the quick scan from being written twice, since the same entry is already
        /// in List under a ScanSchedule element.
        /// </summary>
        [SettingsCategory(SettingsCategory.Scanning_QuickScan, true, SettingsCategory.Scanning)]
        [XmlIgnore]
        public ScanXmlData QuickScan 
        { 
            // Returns the first List entry whose Type is QuickScan, or null if there is none. The
            // caller gets the live entry, so changing its properties changes this schedule.
            get { return GetSchedule(ScanTypesEnum.QuickScan); }
            set 
            {
                // The setter never replaces or inserts an entry. It hands the value to Update on
                // the existing quick scan, so assigning while List holds no quick scan does
                // nothing.
                var quickScan = GetSchedule(ScanTypesEnum.QuickScan);
                if (quickScan != null)
                    quickScan.Update(value);
            }
        }

        [XmlIgnore]
        [SettingsCategory(SettingsCategory.Scanning_DeepScan, true, SettingsCategory.Scanning)]
        public ScanXmlData DeepScan 
        { 
            // Returns the first entry whose Type is DeepScan, or null. It is the same live object
            // that is stored in List.
            get { return GetSchedule(ScanTypesEnum.DeepScan); }
            set
            {
                // As with QuickScan, the assignment only updates an existing deep-scan entry; when
                // none exists the value is dropped without an error.
                var deepScan = GetSchedule(ScanTypesEnum.DeepScan);
                if(deepScan != null)
                    deepScan.Update(value);
            }
        }

        [SettingsCategory(SettingsCategory.Scanning_CustomScan, false, SettingsCategory.Scanning)]
        [XmlIgnore]
        public CustomScanXmlData CustomScans
        {
            get
            {
                // Each read builds a new CustomScanXmlData from a fresh ToList of the custom-type
                // entries. Adding to or removing from the returned list does not change List, but
                // the entries are the same objects, so editing their fields does.
                return new CustomScanXmlData(List.Where(s => s.Type == (int)ScanTypesEnum.CustomScan).ToList());
            }
            set
            {
                // The setter replaces every custom scan. It removes all custom-type entries, then
                // appends value.List at the end of List, after any quick or deep entries, whatever
                // their order was before.
                List.RemoveAll(s => s.Type == (int)ScanTypesEnum.CustomScan);
                List.AddRange(value.List);
            }
        }

        /// <summary>
        /// XmlElement on a list makes XmlSerializer write one ScanSchedule element per entry with
        /// no wrapping element. Quick, deep and custom entries are told apart only by their Type
        /// field.
        /// </summary>
        [XmlElement("ScanSchedule", Type = typeof(ScanXmlData))]
        public List<ScanXmlData> List { get; set; }

        // Add Schedule
        public void Add(int scanType, bool enableScan, bool enableSun, bool enableMon, bool enableTue, bool enableWed,
        bool enableThu, bool enableFri, bool enableSat, int repeatHours, string startTime, int filesToScan, bool scanCommonSpywareFileTypesOnly, 
        bool scanRootkits, bool scanCookies,bool scanRegistry, bool scanProcesses, bool scanArchives, int scanThreadPriority, string stopTime, int randomizeWindow, bool useRapidScan,
        string scanName = null, ScanLocationsXmlData customScanLocations = null)
        {
            // For quick and deep scans the caller's scanName and customScanLocations are
            // discarded. For example, Add with the QuickScan type and scanName "Nightly" stores
            // the name "Quick Scan" and an empty ScanLocationsXmlData. Custom scans keep both
            // arguments as given, including a null scanName.
            switch ((ScanTypesEnum)scanType)
            {
                case ScanTypesEnum.QuickScan:
                    scanName = "Quick Scan";
                    customScanLocations = new ScanLocationsXmlData();
                    break;
                case ScanTypesEnum.DeepScan:
                    scanName = "Full Scan";
                    customScanLocations = new ScanLocationsXmlData();
                    break;
            }

            // A custom scan is rejected when any entry has the same name, whatever its type. If a
            // quick scan exists, a custom scan named "Quick Scan" is silently skipped. Two custom
            // scans named "Weekly" cannot coexist, and the second call returns without any error.
            if (scanType == (int)ScanTypesEnum.CustomScan && List.Any(s => s.ScanName == scanName)) return;
            // Quick and deep scans are unique by type. A second QuickScan Add returns without
            // changing the existing entry, even if the new arguments differ.
            if (scanType != (int)ScanTypesEnum.CustomScan && List.Any(s => s.Type == scanType)) return;

            // The constructor takes the arguments in a different order from Add:
            // customScanLocations comes right after filesToScan rather than last, and scanName
            // comes second.
            ScanXmlData newSchedule = new ScanXmlData(scanType, scanName, enableScan, enableSun, enableMon, enableTue, enableWed,
            enableThu, enableFri, enableSat, repeatHours, startTime, filesToScan, customScanLocations, scanCommonSpywareFileTypesOnly,
            scanRootkits, scanCookies, scanRegistry, scanProcesses, scanArchives, scanThreadPriority, stopTime, randomizeWindow, useRapidScan);

            // New entries go at the end of List, which is also the order in which they are
            // serialized.
            List.Add(newSchedule);
        }


        // Explicit Clone method used for passing data as value rather than reference.
        public ScheduleXmlData Clone()
        {
            // The copy starts from the default constructor, so it gets its own List and never
            // shares the original's list object.
            var result = new ScheduleXmlData();
            // Each entry is copied through ScanXmlData.Clone. Adding or removing entries on the
            // result therefore never touches this schedule's List.
            foreach (var s in List)
            {
                // Entry order is kept, so the first-of-type lookups in GetSchedule find the
                // corresponding entry in the copy.
                result.List.Add(s.Clone());
            }
            // The flag is copied separately because it is not part of List.
            result.RemoveHyperVSnapshotAfterScan = RemoveHyperVSnapshotAfterScan;
            return result;
        }

        // Get the Schedule Data given scan type and scan name.
        private ScanXmlData GetSchedule(ScanTypesEnum type, string scanName = null)
        {
            // Returns null when nothing matches, which the QuickScan and DeepScan getters pass
            // straight to their callers.
            ScanXmlData result = null;
            if (type == ScanTypesEnum.CustomScan)
            {
                // Custom scans are matched by both type and name. With the default null scanName,
                // this finds only a custom entry whose name is also null.
                result = List.Where(s => s.Type == (int)ScanTypesEnum.CustomScan && s.ScanName == scanName).FirstOrDefault();
            }
            else
            {
                // Quick and deep scans are matched by type alone. If List holds more than one
                // entry of a type, only the first is ever returned.
                result = List.Where(s => s.Type == (int)type).FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// Compares sourceData with this schedule, writes every difference into this instance, and
        /// returns one audit record per change. sourceData is only read, except that newly added
        /// custom scans are stored as sourceData's own entry objects. An identical source yields an
        /// empty list.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ScheduleXmlData sourceData)
        {
            // Collects the records in the order the changes are checked: deep, quick, each custom
            // scan with its locations, removed custom scans, and then the Hyper-V flag.
            var auditData = new List<AuditXmlData>();

            // A source without a deep or quick scan passes null here, and the per-scan Update
            // returns an empty list for it without changing anything.
            auditData.AddRange(Update(GUID, updatedAt, user, sourceData.DeepScan,  ScanTypesEnum.DeepScan));
            auditData.AddRange(Update(GUID, updatedAt, user, sourceData.QuickScan, ScanTypesEnum.QuickScan));

            // CustomScans returns a new list on each read, so the source's custom scans are
            // enumerated from a snapshot.
            foreach (var customScan in sourceData.CustomScans.List)
            {
                // Adds the custom scan if no custom entry here has that name, otherwise updates
                // the matching entry field by field.
                auditData.AddRange(Update(GUID, updatedAt, user, customScan, ScanTypesEnum.CustomScan, customScan.ScanName));
                // The entry is looked up again after the per-scan Update has run. For a scan that
                // was just added, the entry found is the source's own object, which that Update
                // appended to List. Its ScanLocations.Update then receives that same entry's
                // locations as the source.
                auditData.AddRange(CustomScans.List.Where(s => s.ScanName == customScan.ScanName).FirstOrDefault().ScanLocations.Update(GUID, updatedAt, user, customScan.ScanLocations));
            }

            // Get removed custom scans as well
            foreach (var customScan in CustomScans.List)
            {
                // Runs after the additions above, so newly added scans are also checked, and they
                // are always present in the source. The loop enumerates the snapshot built by the
                // CustomScans getter, so RemovedCustomScan can remove entries from List while it
                // runs.
                auditData.AddRange(RemovedCustomScan(GUID, updatedAt, user, customScan.ScanName, sourceData));
            }

            // bool.ToString gives "True" or "False", so a change from false to true is recorded
            // with OldValue "False" and NewValue "True".
            if (RemoveHyperVSnapshotAfterScan != sourceData.RemoveHyperVSnapshotAfterScan)
            {
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.AgentSettingsXmlData_RemoveHyperVSnapshotAfterScan,
                    NewValue = sourceData.RemoveHyperVSnapshotAfterScan.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = RemoveHyperVSnapshotAfterScan.ToString(),
                    UserID = user,
                });

                // The assignment comes after the record is built so that OldValue still holds the
                // previous setting.
                RemoveHyperVSnapshotAfterScan = sourceData.RemoveHyperVSnapshotAfterScan;
            }

            // Callers get only the audit list. The changes themselves have already been applied to
            // this instance.
            return auditData;
        }

        /// <summary>
        /// Handles one existing custom scan. If the source has no custom scan with that name, it
        /// records the removal and deletes it here; otherwise it returns an empty list and changes
        /// nothing.
        /// </summary>
        private List<AuditXmlData> RemovedCustomScan(string GUID, DateTime updatedAt, string user, string scanName, ScheduleXmlData sourceData)
        {
            var auditData = new List<AuditXmlData>();
            // Presence is checked by name only. A custom scan renamed in the source shows up as
            // one removal here plus one addition from the per-scan Update.
            if (!sourceData.CustomScans.List.Exists(s => s.ScanName == scanName))
            {
                // The removed scan's name goes in OldValue, and NewValue is the empty string,
                // mirroring the addition record where the name is the new value.
                auditData.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.CustomScanSchedule_RemovedCustomScan,
                    NewValue = string.Empty,
                    ObjectGuid = GUID,
                    ObjectType = ObjectTypeEnum.Policy,
                    OldValue = scanName,
                    UserID = user,
                });

                // Only custom-type entries with this name are removed, so a quick or deep entry
                // that happens to share the name stays.
                List.RemoveAll(s => s.ScanName == scanName && s.Type == (int)ScanTypesEnum.CustomScan);
            }
            return auditData;
        }

        /// <summary>
        /// Merges one scan's settings into the matching entry of this schedule and returns a record
        /// for each changed field. For a new custom scan it returns a single "added" record
        /// instead. scanName matters only for custom scans.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ScanXmlData sourceData, ScanTypesEnum scanType, string scanName = null)
        {
            // Set when the custom scan does not exist here yet. It suppresses the per-field
            // records so one addition record stands for the whole new scan.
            bool isAdd = false;
            var auditData = new List<AuditXmlData>();
            // A null source means the scan is absent from the incoming schedule. Nothing is
            // compared or changed, and that absence is never audited here.
            if (sourceData == null)
                return auditData;

            ScanXmlData destinationData = null;
            switch (scanType)
            {
                case ScanTypesEnum.QuickScan:
                    // The getter returns the live entry from List, so the field assignments below
                    // edit this schedule directly. It may be null, which the check after the
                    // switch handles.
                    destinationData = QuickScan;
                    break;

                case ScanTypesEnum.DeepScan:
                    destinationData = DeepScan;
                    break;

                case ScanTypesEnum.CustomScan:
                    // CustomScans returns the same entry objects that List holds, so a match found
                    // here is also edited in place.
                    destinationData = CustomScans.List.Where(s => s.ScanName == scanName).FirstOrDefault();
                    if (destinationData == null)
                    {
                        // The new ScanXmlData is not stored anywhere. It only serves as a blank to
                        // compare against, and its field assignments below are discarded. The
                        // object that ends up stored is sourceData itself, added after the
                        // comparison.
                        isAdd = true;
                        destinationData = new ScanXmlData();

                        // This record makes auditData non-empty, which guarantees the append step
                        // at the end runs for a new custom scan.
                        auditData.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.CustomScanSchedule_AddedNewCustomScan,
                            NewValue = scanName,
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = string.Empty,
                            UserID = user,
                        });
                    }
                    break;
                // Any other scan type is logged and returns an empty list without touching the
                // schedule.
                default:
                    ILogger _logger = Logger.Instance;
                    _logger.Error("Error! This is an unknown scan type: {0}", scanType);
                    return auditData;
            }

            // A quick or full scan missing from this policy has nothing to compare against.
            if (destinationData == null)
                return auditData;

            #region; Compare Schedule Property & Create AuditData
            
            // Every field below follows the same three steps: compare, record the old and new
            // values unless adding, then copy the source value. The copy must come after the
            // record so OldValue reads the previous value. For example, a deep scan going from
            // Friday off to on is recorded as DeepScanSchedule_EnableFri with OldValue "False" and
            // NewValue "True", then EnableFri is set to true.
            if (destinationData.EnableFri != sourceData.EnableFri)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableFri),
                        NewValue = sourceData.EnableFri.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableFri.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableFri = sourceData.EnableFri;
            }
            if (destinationData.EnableMon != sourceData.EnableMon)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableMon),
                        NewValue = sourceData.EnableMon.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableMon.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableMon = sourceData.EnableMon;
            }
            if (destinationData.EnableSat != sourceData.EnableSat)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableSat),
                        NewValue = sourceData.EnableSat.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableSat.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableSat = sourceData.EnableSat;
            }
            // The same pattern covers the scan's on/off switch. Its record uses the scan-specific
            // EnableScan property name from GetFieldType.
            if (destinationData.EnableScan != sourceData.EnableScan)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableScan),
                        NewValue = sourceData.EnableScan.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableScan.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableScan = sourceData.EnableScan;
            }
            if (destinationData.EnableSun != sourceData.EnableSun)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableSun),
                        NewValue = sourceData.EnableSun.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableSun.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableSun = sourceData.EnableSun;
            }
            if (destinationData.EnableThu != sourceData.EnableThu)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableThu),
                        NewValue = sourceData.EnableThu.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableThu.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableThu = sourceData.EnableThu;
            }
            if (destinationData.EnableTue != sourceData.EnableTue)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableTue),
                        NewValue = sourceData.EnableTue.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableTue.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableTue = sourceData.EnableTue;
            }
            if (destinationData.EnableWed != sourceData.EnableWed)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_EnableWed),
                        NewValue = sourceData.EnableWed.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.EnableWed.ToString(),
                        UserID = user,
                    });
                }
                destinationData.EnableWed = sourceData.EnableWed;
            }
            // Numeric fields are recorded with their plain ToString, so RepeatHours going from 12
            // to 24 is recorded as "12" and "24".
            if (destinationData.RepeatHours != sourceData.RepeatHours)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_RepeatHours),
                        NewValue = sourceData.RepeatHours.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.RepeatHours.ToString(),
                        UserID = user,
                    });
                }
                destinationData.RepeatHours = sourceData.RepeatHours;
            }
            if (destinationData.ScanArchives != sourceData.ScanArchives)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanArchives),
                        NewValue = sourceData.ScanArchives.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanArchives.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanArchives = sourceData.ScanArchives;
            }
            if (destinationData.ScanCommonSpywareFileTypesOnly != sourceData.ScanCommonSpywareFileTypesOnly)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanCommonSpywareFileTypesOnly),
                        NewValue = sourceData.ScanCommonSpywareFileTypesOnly.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanCommonSpywareFileTypesOnly.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanCommonSpywareFileTypesOnly = sourceData.ScanCommonSpywareFileTypesOnly;
            }
            if (destinationData.ScanCookies != sourceData.ScanCookies)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanCookies),
                        NewValue = sourceData.ScanCookies.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanCookies.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanCookies = sourceData.ScanCookies;
            }
            if (destinationData.ScanProcesses != sourceData.ScanProcesses)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanProcesses),
                        NewValue = sourceData.ScanProcesses.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanProcesses.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanProcesses = sourceData.ScanProcesses;
            }
            if (destinationData.ScanRegistry != sourceData.ScanRegistry)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanRegistry),
                        NewValue = sourceData.ScanRegistry.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanRegistry.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanRegistry = sourceData.ScanRegistry;
            }
            if (destinationData.ScanRootkits != sourceData.ScanRootkits)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanRootkits),
                        NewValue = sourceData.ScanRootkits.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanRootkits.ToString(),
                        UserID = user,
                    });
                }
                destinationData.ScanRootkits = sourceData.ScanRootkits;
            }
            if (destinationData.UseRapidScan != sourceData.UseRapidScan)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_UseRapidScan),
                        NewValue = sourceData.UseRapidScan.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.UseRapidScan.ToString(),
                        UserID = user,
                    });
                }
                destinationData.UseRapidScan = sourceData.UseRapidScan;
            }
            // The audit uses the ScanThreadPriorityDesc text of each side instead of the raw
            // number, while the comparison and the copy use ScanThreadPriority itself.
            if (destinationData.ScanThreadPriority != sourceData.ScanThreadPriority)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_ScanThreadPriority),
                        NewValue = sourceData.ScanThreadPriorityDesc,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.ScanThreadPriorityDesc,
                        UserID = user,
                    });
                }                
                destinationData.ScanThreadPriority = sourceData.ScanThreadPriority;
            }
            // Only the first five characters of each value's text form are recorded; a text form
            // like "08:30:00" would be recorded as "08:30". Substring throws if the text is
            // shorter than five characters.
            if (destinationData.StartTime != sourceData.StartTime)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_StartTime),
                        NewValue = sourceData.StartTime.ToString().Substring(0, 5),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.StartTime.ToString().Substring(0, 5),
                        UserID = user,
                    });
                }
                destinationData.StartTime = sourceData.StartTime;
            }
            // The stop time is recorded the same way as the start time, truncated to five
            // characters, with the same need for at least five.
            if (destinationData.StopTime != sourceData.StopTime)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_StopTime),
                        NewValue = sourceData.StopTime.ToString().Substring(0, 5),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.StopTime.ToString().Substring(0, 5),
                        UserID = user,
                    });
                }
                destinationData.StopTime = sourceData.StopTime;
            }
            if (destinationData.RandomizeWindow != sourceData.RandomizeWindow)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_RandomizeWindow),
                        NewValue = sourceData.RandomizeWindow.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.RandomizeWindow.ToString(),
                        UserID = user,
                    });
                }
                destinationData.RandomizeWindow = sourceData.RandomizeWindow;
            }
            // As with thread priority, the record shows the FilesToScanDesc text while the raw
            // FilesToScan value is what gets compared and copied.
            if (destinationData.FilesToScan != sourceData.FilesToScan)
            {
                if (!isAdd)
                {
                    auditData.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = GetFieldType(scanType, PropertyNameEnum.ScanXmlData_FilesToScan),
                        NewValue = sourceData.FilesToScanDesc,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = destinationData.FilesToScanDesc,
                        UserID = user,
                    });
                }
                destinationData.FilesToScan = sourceData.FilesToScan;
            }
            #endregion

            // Runs only when something changed or a custom scan was added. When every field
            // already matched, the entry stays as it was and nothing more happens.
            if (auditData.Count > 0)
            {
                switch (scanType)
                {
                    case ScanTypesEnum.QuickScan:
                        // The fields are already copied by this point. The setter also passes
                        // sourceData to the existing quick entry's Update, so it runs after the
                        // field-by-field copy.
                        QuickScan = sourceData;
                        break;
                    case ScanTypesEnum.DeepScan:
                        DeepScan = sourceData;
                        break;
                    case ScanTypesEnum.CustomScan:
                        // The stored custom entry is the caller's sourceData object, not the blank
                        // that received the copied fields. The name check covers entries of every
                        // type, so for an existing custom scan, which is found by name, nothing is
                        // appended again.
                        if (List.Where(s => s.ScanName == sourceData.ScanName).FirstOrDefault() == null)
                            List.Add(sourceData);
                        break;
                    default:
                        ILogger _logger = Logger.Instance;
                        _logger.Error("Error! This is an unsupported scan type: {0}", scanType);
                        break;
                }
            }

            return auditData;
        }

        /// <summary>
        /// Maps a generic ScanXmlData_* property to the property name for the scan's type, so audit
        /// records say which scan changed. For example, (QuickScan, ScanXmlData_StartTime) gives
        /// QuickScanSchedule_StartTime and (CustomScan, ScanXmlData_EnableMon) gives
        /// CustomScanSchedule_EnableMon.
        /// </summary>
        private PropertyNameEnum GetFieldType(ScanTypesEnum scanType, PropertyNameEnum property)
        {
            // Each case checks custom, then deep, then quick. A matched property with any other
            // scan type breaks out to the fallback below.
            switch (property)
            {
                case PropertyNameEnum.ScanXmlData_EnableScan:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableScan;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableScan;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableScan;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableMon:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableMon;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableMon;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableMon;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableTue:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableTue;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableTue;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableTue;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableWed:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableWed;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableWed;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableWed;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableThu:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableThu;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableThu;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableThu;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableFri:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableFri;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableFri;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableFri;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableSat:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableSat;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableSat;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableSat;
                    break;
                case PropertyNameEnum.ScanXmlData_EnableSun:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_EnableSun;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_EnableSun;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_EnableSun;
                    break;
                case PropertyNameEnum.ScanXmlData_FilesToScan:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_FilesToScan;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_FilesToScan;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_FilesToScan;
                    break;
                case PropertyNameEnum.ScanXmlData_RepeatHours:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_RepeatHours;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_RepeatHours;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_RepeatHours;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanArchives:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanArchives;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanArchives;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanArchives;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanCommonSpywareFileTypesOnly:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanCommonSpywareFileTypesOnly;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanCommonSpywareFileTypesOnly;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanCommonSpywareFileTypesOnly;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanCookies:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanCookies;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanCookies;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanCookies;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanProcesses:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanProcesses;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanProcesses;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanProcesses;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanRegistry:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanRegistry;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanRegistry;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanRegistry;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanRootkits:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanRootkits;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanRootkits;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanRootkits;
                    break;
                case PropertyNameEnum.ScanXmlData_UseRapidScan:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_UseRapidScan;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_UseRapidScan;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_UseRapidScan;
                    break;
                case PropertyNameEnum.ScanXmlData_ScanThreadPriority:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_ScanThreadPriority;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_ScanThreadPrioritys;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_ScanThreadPriority;
                    break;
                case PropertyNameEnum.ScanXmlData_StartTime:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_StartTime;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_StartTime;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_StartTime;
                    break;
                case PropertyNameEnum.ScanXmlData_StopTime:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_StopTime;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_StopTime;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_StopTime;
                    break;
                case PropertyNameEnum.ScanXmlData_RandomizeWindow:
                    if (scanType == ScanTypesEnum.CustomScan)
                        return PropertyNameEnum.CustomScanSchedule_RandomizeWindow;

                    if (scanType == ScanTypesEnum.DeepScan)
                        return PropertyNameEnum.DeepScanSchedule_RandomizeWindow;

                    if (scanType == ScanTypesEnum.QuickScan)
                        return PropertyNameEnum.QuickScanSchedule_RandomizeWindow;
                    break;
            }

            // Properties with no case here, or scan types other than the three handled, come back
            // unchanged as the generic ScanXmlData_* name.
            return property;
        }

        /// <summary>
        /// Determine if the scheduled start time for this <paramref name="scan" /> conflicts with another scan in the list
        /// </summary>
        /// <param name="scan">the scan to check</param>
        /// <returns>true if the current schedule of the <paramref name="scan"/> conficts with another scan in the list</returns>
        public bool ScheduledTimesConflict(ScanXmlData scan)
        {
            // don't want to count the scan if it's in the list
            return List.Where(s => s.ScanName != scan.ScanName).Any(s => (s.StartTime == scan.StartTime) &&
                ((scan.EnableMon && scan.EnableMon == s.EnableMon) ||
                (scan.EnableTue && scan.EnableTue == s.EnableTue) ||
                (scan.EnableWed && scan.EnableWed == s.EnableWed) ||
                (scan.EnableThu && scan.EnableThu == s.EnableThu) ||
                (scan.EnableFri && scan.EnableFri == s.EnableFri) ||
                (scan.EnableSat && scan.EnableSat == s.EnableSat) ||
                (scan.EnableSun && scan.EnableSun == s.EnableSun)));
        }
    }
}
