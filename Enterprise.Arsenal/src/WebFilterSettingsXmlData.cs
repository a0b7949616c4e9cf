/*
 * Serializable web-filter policy settings made up of on/off switches, two integer lists and three
 * nested settings objects, with logic to merge an incoming copy while recording each change.
 * Update first delegates to the nested objects' own Update methods. It then compares each switch
 * and copies any value that differs, and it diffs the two integer lists through their comma-joined
 * audit strings to yield separate added and removed records. Clone produces an independent copy.
 * The constructor makes every list and nested object non-null, and both Clone and Update rely on
 * that.
 */
using Enterprise.Arsenal.Policy.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
namespace Enterprise.Arsenal
{
    /// <summary>
    /// Every switch is an XML attribute; lists and nested objects are child elements.
    /// </summary>
    [Serializable]
    public sealed class WebFilterSettingsXmlData
    {

        [XmlAttribute("WebFilterEnabled", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool WebFilterEnabled { get; set; }

        [XmlAttribute("EnableBadURLBlocking", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool EnableBadURLBlocking { get; set; }

        [XmlAttribute("BlockAdvertisements", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool BlockAdvertisements { get; set; }

        [XmlAttribute("FilterPersistentCookies", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool FilterPersistentCookies { get; set; }

        [XmlAttribute("FilterSessionCookies", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool FilterSessionCookies { get; set; }

        [XmlAttribute("FilterForeignCookies", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool FilterForeignCookies { get; set; }

        [XmlAttribute("FilterTraceLocation", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool FilterTraceLocation { get; set; }

        [XmlAttribute("LogBlockedConnection", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool LogBlockedConnection { get; set; }

        [XmlAttribute("BlockJavaScripts", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool BlockJavaScripts { get; set; }

        [XmlAttribute("BlockVBScripts", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool BlockVBScripts { get; set; }

        [XmlAttribute("BlockActiveX", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool BlockActiveX { get; set; }

        /// <summary>
        /// Nested advertisement filter settings written as one child element; Update hands the
        /// matching sourceData object to its own Update.
        /// </summary>
        [XmlElement("AdminDefinedAdvertisementFilters", Type = typeof(AdvertisementFiltersXmlData))]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.WebFiltering_AdvertisementWebSites, Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public AdvertisementFiltersXmlData AdminDefinedAdvertisementFilters { get; set; }

        /// <summary>
        /// Serialized as one DisabledAdvertisement element per integer, with no wrapper; unlike its
        /// neighbours it carries no SettingsCategory attribute.
        /// </summary>
        [XmlElement("DisabledAdvertisement", Type = typeof(int))]
        public List<int> DisabledAdvertisements { get; set; }

        [XmlElement("SiteException", Type = typeof(SiteExceptionsXmlData))]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.WebFiltering_AllowedWebSites, Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public SiteExceptionsXmlData SiteExceptions { get; set; }

        /// <summary>
        /// Same flat layout as DisabledAdvertisements: one MonitoredPorts element per port number.
        /// </summary>
        [XmlElement("MonitoredPorts", Type = typeof(int))]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public List<int> MonitoredPorts { get; set; }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from reading or writing this member, so after
        /// deserialization it holds the empty instance made by the constructor; it still takes part
        /// in Clone and Update.
        /// </summary>
        [XmlElement("URLContentFiltering", Type = typeof(URLContentFilteringXmlData))]
        [XmlIgnore]
        public URLContentFilteringXmlData URLContentFiltering { get; set; }

        [XmlAttribute("AllowUsersToConfigure", DataType = "boolean")]
        [SettingsCategory(Enterprise.Arsenal.Policy.Attributes.SettingsCategory.BrowserProtection)]
        public bool AllowUsersToConfigure { get; set; }

        /// <summary>
        /// Lists and nested objects are created here so Clone and Update can dereference them
        /// directly; the boolean assignments only restate their default of false.
        /// </summary>
        public WebFilterSettingsXmlData()
        {
            WebFilterEnabled = false;
            EnableBadURLBlocking = false;
            BlockAdvertisements = false;
            DisabledAdvertisements = new List<int>();
            FilterForeignCookies = false;
            FilterPersistentCookies = false;
            FilterSessionCookies = false;
            FilterTraceLocation = false;
            LogBlockedConnection = false;
            AdminDefinedAdvertisementFilters = new AdvertisementFiltersXmlData();
            URLContentFiltering = new URLContentFilteringXmlData();
            SiteExceptions = new SiteExceptionsXmlData();
            MonitoredPorts = new List<int>();
            AllowUsersToConfigure = false;
            BlockJavaScripts = false;
            BlockVBScripts = false;
            BlockActiveX = false;
        }

        /// <summary>
        /// Both integer lists are copied element by element and nested objects through their own
        /// Clone, so changing the copy's lists does not touch this instance.
        /// </summary>
        public WebFilterSettingsXmlData Clone()
        {
            // Builds new lists rather than assigning the existing ones, because a shared list
            // would let edits to either copy show in the other.
            var temp = new List<int>();
            foreach (var item in DisabledAdvertisements)
            {
                temp.Add(item);
            }
            var ports = new List<int>();
            foreach (var item in MonitoredPorts)
            {
                ports.Add(item);
            }

            return new WebFilterSettingsXmlData()
            {
                WebFilterEnabled = WebFilterEnabled,
                EnableBadURLBlocking = EnableBadURLBlocking,
                BlockAdvertisements = BlockAdvertisements,
                DisabledAdvertisements = temp,
                FilterForeignCookies = FilterForeignCookies,
                FilterPersistentCookies = FilterPersistentCookies,
                FilterSessionCookies = FilterSessionCookies,
                FilterTraceLocation = FilterTraceLocation,
                LogBlockedConnection = LogBlockedConnection,
                AdminDefinedAdvertisementFilters = AdminDefinedAdvertisementFilters.Clone(),
                URLContentFiltering = URLContentFiltering.Clone(),
                SiteExceptions = SiteExceptions.Clone(),
                BlockActiveX = BlockActiveX,
                BlockJavaScripts = BlockJavaScripts,
                BlockVBScripts = BlockVBScripts,
                MonitoredPorts = ports,
                AllowUsersToConfigure = AllowUsersToConfigure
            };
        }

        /// <summary>
        /// Merges sourceData into this instance and returns audit records stamped with GUID,
        /// updatedAt, user and objectType. Nested objects come first, so their records lead the
        /// list. Each differing switch then yields one record with "True" or "False" text and is
        /// copied immediately, and differing lists yield per-value added and removed records.
        /// sourceData and all its lists and nested objects must be non-null.
        /// </summary>
        public List<Audit.AuditXmlData> Update(string GUID,DateTime updatedAt, string user, WebFilterSettingsXmlData sourceData, Data.ObjectTypeEnum objectType)
        {
            var result = new List<Audit.AuditXmlData>();

            // The nested Update calls receive this method's stamp values unchanged, so their
            // records share the same time, user and object identity.
            result.AddRange(AdminDefinedAdvertisementFilters.Update(GUID,updatedAt,user, sourceData.AdminDefinedAdvertisementFilters,objectType));
            result.AddRange(URLContentFiltering.Update(GUID,updatedAt, user, sourceData.URLContentFiltering, objectType));
            result.AddRange(SiteExceptions.Update(GUID, updatedAt, user, sourceData.SiteExceptions, objectType));
            // Example: current false and source true give OldValue "False" and NewValue "True",
            // after which the source value is copied in.
            if(BlockAdvertisements != sourceData.BlockAdvertisements)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_BlockAdvertisements,
                        NewValue = sourceData.BlockAdvertisements.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = BlockAdvertisements.ToString(),
                        UserID = user
                    }
                    );
                BlockAdvertisements = sourceData.BlockAdvertisements;
            }
             // Comparing joined strings makes this check order-sensitive: [3,5] against [5,3]
             // enters the block and produces no records, because each value is found on the other
             // side, but still adopts the source order.
             if (DisabledAdvertisementsAuditString != sourceData.DisabledAdvertisementsAuditString)
            {
                // Set difference by text: current [3,5] and source [5,7] give "7" as new here and
                // "3" as removed below. The query is deferred and reads
                // DisabledAdvertisementsAuditString only when enumerated, so it must run before
                // the list is replaced.
                var newItems = from item in sourceData.DisabledAdvertisementsAuditString.Split(new[] { ',' })
                            where !DisabledAdvertisementsAuditString.Split(new[] { ',' }).Contains(item)    
                
                    select item;
                // Records for added values carry an empty OldValue and removal records an empty
                // NewValue, so the blank side tells the two apart.
                foreach (var item in newItems)
                {
                    // An empty list joins to "", which splits into a single empty string; this
                    // check drops it so an empty side adds no blank record.
                    if (item != string.Empty)
                    {
                        result.Add(
                            new Audit.AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_DisabledAdvertisements,
                                NewValue = item,
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                OldValue = string.Empty,
                                UserID = user
                            }
                            );
                    }
                }
                  // Repeated values collapse here: [5,5] against [5] differ as strings yet yield
                  // no record, since "5" appears on both sides.
                  var removedItems = from item in DisabledAdvertisementsAuditString.Split(new[] { ',' })
                            where  !sourceData.DisabledAdvertisementsAuditString.Split(new[] { ',' }).Contains(item)    
                                                 
                           select item;
                foreach (var item in removedItems)
                {
                    if (item != string.Empty)
                    {
                        result.Add(
                            new Audit.AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_DisabledAdvertisements,
                                NewValue = string.Empty,
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                OldValue = item,
                                UserID = user
                            }
                            );
                    }
                }
                // Reassigned only after both loops have enumerated their queries; done earlier,
                // the queries would compare the source against itself and report nothing. The list
                // reference is taken from sourceData without copying, so both objects share it
                // afterwards.
                DisabledAdvertisements = sourceData.DisabledAdvertisements;
            }
           // Same diff as for DisabledAdvertisements, but additions and removals use distinct
           // audit field types. Example: ports [80,443] changed to [80,8080] give one added "8080"
           // and one removed "443".
           if (MonitoredPortsAuditString != sourceData.MonitoredPortsAuditString)
            {
                // Each candidate from the split source text is checked against a fresh split of
                // the current port string, evaluated when the loop enumerates it.
                var newItems = from item in sourceData.MonitoredPortsAuditString.Split(new[] { ',' })
                               where !MonitoredPortsAuditString.Split(new[] { ',' }).Contains(item)

                               select item;
                foreach (var item in newItems)
                {
                    if (item != string.Empty)
                    {
                        result.Add(
                            new Audit.AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_WebPortsToFilterAdded,
                                NewValue = item,
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                OldValue = string.Empty,
                                UserID = user
                            }
                            );
                    }
                }
                var removedItems = from item in MonitoredPortsAuditString.Split(new[] { ',' })
                                   where !sourceData.MonitoredPortsAuditString.Split(new[] { ',' }).Contains(item)

                                   select item;
                foreach (var item in removedItems)
                {
                    if (item != string.Empty)
                    {
                        result.Add(
                            new Audit.AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_WebPortsToFilterRemoved,
                                NewValue = string.Empty,
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                OldValue = item,
                                UserID = user
                            }
                            );
                    }
                }
                // As with DisabledAdvertisements, this must follow both loops, and afterwards the
                // list is shared with sourceData.
                MonitoredPorts = sourceData.MonitoredPorts;
            }
            // Each remaining switch follows the same pattern: record the old and new text, then
            // copy the source value.
            if (EnableBadURLBlocking != sourceData.EnableBadURLBlocking)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_EnableBadURLBlocking,
                        NewValue = sourceData.EnableBadURLBlocking.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = EnableBadURLBlocking.ToString(),
                        UserID = user
                    }
                    );
                EnableBadURLBlocking = sourceData.EnableBadURLBlocking;
            }           

            if (FilterForeignCookies != sourceData.FilterForeignCookies)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_FilterForeignCookies,
                        NewValue = sourceData.FilterForeignCookies.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = FilterForeignCookies.ToString(),
                        UserID = user
                    }
                    );
                FilterForeignCookies = sourceData.FilterForeignCookies;
            }
            if (FilterPersistentCookies != sourceData.FilterPersistentCookies)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_FilterPersistentCookies,
                        NewValue = sourceData.FilterPersistentCookies.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = FilterPersistentCookies.ToString(),
                        UserID = user
                    }
                    );
                FilterPersistentCookies = sourceData.FilterPersistentCookies;
            }
            if (FilterSessionCookies != sourceData.FilterSessionCookies)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_FilterSessionCookies,
                        NewValue = sourceData.FilterSessionCookies.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = FilterSessionCookies.ToString(),
                        UserID = user
                    }
                    );
                FilterSessionCookies = sourceData.FilterSessionCookies;
            }
            if (FilterTraceLocation != sourceData.FilterTraceLocation)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_FilterTraceLocation,
                        NewValue = sourceData.FilterTraceLocation.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = FilterTraceLocation.ToString(),
                        UserID = user
                    }
                    );
                FilterTraceLocation = sourceData.FilterTraceLocation;
            }
            if (LogBlockedConnection != sourceData.LogBlockedConnection)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_LogBlockedConnection,
                        NewValue = sourceData.LogBlockedConnection.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = LogBlockedConnection.ToString(),
                        UserID = user
                    }
                    );
                LogBlockedConnection = sourceData.LogBlockedConnection;
            }
            // WebFilterEnabled is compared like any other switch; a change to it does not suppress
            // or alter records for the other settings.
            if (WebFilterEnabled != sourceData.WebFilterEnabled)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_WebFilterEnabled,
                        NewValue = sourceData.WebFilterEnabled.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = WebFilterEnabled.ToString(),
                        UserID = user
                    }
                    );
                WebFilterEnabled = sourceData.WebFilterEnabled;
            }             
            if (BlockVBScripts != sourceData.BlockVBScripts)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_BlockVBScripts,
                        NewValue = sourceData.BlockVBScripts.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = BlockVBScripts.ToString(),
                        UserID = user
                    }
                    );
                BlockVBScripts = sourceData.BlockVBScripts;
            }
            if (BlockJavaScripts != sourceData.BlockJavaScripts)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_BlockJavaScripts,
                        NewValue = sourceData.BlockJavaScripts.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = BlockJavaScripts.ToString(),
                        UserID = user
                    }
                    );
                BlockJavaScripts = sourceData.BlockJavaScripts;
            }
            if (BlockActiveX != sourceData.BlockActiveX)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_BlockActiveX,
                        NewValue = sourceData.BlockActiveX.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = BlockActiveX.ToString(),
                        UserID = user
                    }
                    );
                BlockActiveX = sourceData.BlockActiveX;
            }
            // AllowUsersToConfigure is checked last, so its record, when present, ends the result.
            if (AllowUsersToConfigure != sourceData.AllowUsersToConfigure)
            {
                result.Add(
                    new Audit.AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.WebFilterSettingsXmlData_AllowUsersToConfigure,
                        NewValue = sourceData.AllowUsersToConfigure.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = AllowUsersToConfigure.ToString(),
                        UserID = user
                    }
                    );
                AllowUsersToConfigure = sourceData.AllowUsersToConfigure;
            }
                // An empty list means the nested Updates reported nothing and no compared switch
                // or list differed.
                return result;
        }
        /// <summary>
        /// Joins DisabledAdvertisements with commas and no trailing separator: [3,5,7] gives
        /// "3,5,7" and an empty list gives "". Update uses this text both for its change check and
        /// for the per-value diff.
        /// </summary>
        public string DisabledAdvertisementsAuditString
        {
            get
            {
                var result = new System.Text.StringBuilder();
                for(var index= 0;index<DisabledAdvertisements.Count;index++)
                {
                    result.Append(DisabledAdvertisements[index]);
                    // The separator is appended after every element except the last, so a
                    // one-element list such as [7] gives just "7".
                    if (index < DisabledAdvertisements.Count - 1)
                        result.Append(',');
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// Same joining rule for port numbers: [80,8080] gives "80,8080", and Update compares and
        /// splits this text to diff the ports.
        /// </summary>
        public string MonitoredPortsAuditString
        {
            get
            {
                var result = new System.Text.StringBuilder();
                for (var index = 0; index < MonitoredPorts.Count; index++)
                {
                    result.Append(MonitoredPorts[index]);
                    if (index < MonitoredPorts.Count - 1)
                        result.Append(',');
                }
                return result.ToString();
            }
        }
    }
}
