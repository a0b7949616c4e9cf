/*
 * Keeps the list of advertisement filter rules, serialized as repeated AdvertisementFilter
 * elements, and reconciles it against an edited copy. Clone copies each rule through its own
 * Clone. Update pairs rules by URL without regard to case. It records one audit entry for each
 * added rule, each removed rule and each changed field of a paired rule. Only when something was
 * recorded does it replace the whole list with clones of the source rules.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;

    /// <summary>
    /// AdvertisementFilters XML container class.
    /// </summary>
    [Serializable]
    public sealed class AdvertisementFiltersXmlData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertisementFiltersXmlData" /> class.
        /// </summary>
        public AdvertisementFiltersXmlData()
        {
            // Starting with an empty list keeps Clone and Update from meeting a null list on a
            // fresh instance.
            this.List = new List<AdvertisementFilterXmlData>();
        }

        /// <summary>
        /// Each rule becomes its own AdvertisementFilter element directly under this element, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement("AdvertisementFilter", Type = typeof(AdvertisementFilterXmlData))]
        public List<AdvertisementFilterXmlData> List { get; set; }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone of this instance.</returns>
        public AdvertisementFiltersXmlData Clone()
        {
            AdvertisementFiltersXmlData clone = new AdvertisementFiltersXmlData();

            foreach (AdvertisementFilterXmlData advertisementFilter in this.List)
            {
                clone.List.Add(advertisementFilter.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns>Audit Data</returns>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AdvertisementFiltersXmlData sourceData, ObjectTypeEnum objectType)
        {
              // sourceData, both lists and every URL in them must be non-null, since ToUpper is
              // called on each URL. For example, a current rule Banner and a source rule BANNER
              // pair up, and the only record is a URL change from Banner to BANNER.
              List<AuditXmlData> updates = new List<AuditXmlData>();
            AdvertisementFilterXmlData advertisementExcption;

            // added
            foreach (AdvertisementFilterXmlData properties in sourceData.List)
            {
                // If this list holds several rules whose URLs differ only in case, FirstOrDefault
                // pairs the source rule with the first of them.
                advertisementExcption = this.List.Where(a => a.URL.ToUpper() == properties.URL.ToUpper()).FirstOrDefault();

                // An added rule is logged by its URL alone, and its enabled and regex settings get
                // no records of their own.
                if (advertisementExcption == null)
                {
                    updates.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.AdvertisementFiltersXmlData_Added,
                        NewValue = properties.URL,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        UserID = user
                    });
                }
                else
                {
                    // Because pairing ignores case, this test is true only when the two URLs
                    // differ in letter case. This record carries no Target.
                    if (properties.URL != advertisementExcption.URL)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvertisementFiltersXmlData_URL,
                            NewValue = properties.URL,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = advertisementExcption.URL,
                            UserID = user
                        });
                    }

                    // Field records identify their rule by carrying the source URL in Target.
                    if (properties.AdRuleEnabled != advertisementExcption.AdRuleEnabled)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvertisementFiltersXmlData_AdRuleEnabled,
                            NewValue = properties.AdRuleEnabled.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = advertisementExcption.AdRuleEnabled.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.UseRegex != advertisementExcption.UseRegex)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.AdvertisementFiltersXmlData_UseRegex,
                            NewValue = properties.UseRegex.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = advertisementExcption.UseRegex.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }
                }
            }

            // removed
            foreach (AdvertisementFilterXmlData properties in this.List)
            {
                // A current rule counts as removed when no source rule has its URL, ignoring case.
                // It is logged with OldValue only.
                if (sourceData.List.Where(a => a.URL.ToUpper() == properties.URL.ToUpper()).Count() == 0)
                {
                    updates.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.AdvertisementFiltersXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = properties.URL,
                        UserID = user
                    });
                }
            }

            // The list is replaced only when at least one record was made. A source that only
            // reorders the same rules therefore leaves this list in its old order. The replacement
            // holds new objects made by Clone.
            if (updates.Count > 0)
            {
                this.List = sourceData.List.Select(a => a.Clone()).ToList();
            }

            return updates;
        }
    }
}
