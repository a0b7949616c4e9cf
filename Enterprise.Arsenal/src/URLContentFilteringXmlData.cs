/*
 * Holds URL category filtering as an on/off flag and an ordered list of categories, each
 * serialized as a Category element. Clone copies the flag and each category through its own Clone.
 * Update audits a change of the flag. For categories present in both lists by ID, it also audits a
 * change of blocked state or of position. Only category changes lead to this list being replaced
 * by the source list.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Enterprise.Arsenal.Audit;
    using Enterprise.Arsenal.Data;
    using ZENVIVIO.Foundation;

    /// <summary>
    /// URLContentFiltering XML container class.
    /// </summary>
    [Serializable]
    public sealed class URLContentFilteringXmlData
    {
        [XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled { get; set; }
        [XmlElement("Category", Type = typeof(URLCategoryXmlData))]
        public List<URLCategoryXmlData> List { get; set; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public URLContentFilteringXmlData()
        {
            // Enabled is left at false, the bool default.
            List = new List<URLCategoryXmlData>();
        }

        /// <summary>
        /// Clones self.
        /// </summary>
        /// <returns>new instance of self.</returns>
        public URLContentFilteringXmlData Clone()
        {
            URLContentFilteringXmlData clone = new URLContentFilteringXmlData() { Enabled = Enabled };

            foreach (URLCategoryXmlData urlCategory in List)
            {
                clone.List.Add(urlCategory.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Updates the specified source data.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns>Audit.</returns>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, URLContentFilteringXmlData sourceData, ObjectTypeEnum objectType)
        {
            List<AuditXmlData> updates = new List<AuditXmlData>();

            // The flag record always uses ObjectTypeEnum.Policy as its object type rather than the
            // objectType argument used by the category records. A flag change alone does not set
            // updated.
            if (Enabled != sourceData.Enabled)
            {
                updates.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = PropertyNameEnum.URLContentFiltering_Enabled,
                    NewValue = sourceData.Enabled.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.Enabled.ToString(),
                    UserID = user
                });
                this.Enabled = sourceData.Enabled;
            }

            bool updated = false;

            // Categories are matched by exact ID. A source category with no match, and a current
            // category missing from the source, produce no record.
            foreach (URLCategoryXmlData category in sourceData.List)
            {
                URLCategoryXmlData info = this.List.Where(a => a.ID == category.ID).FirstOrDefault();

                if (info != null)
                {
                    if (info.Blocked != category.Blocked)
                    {
                        // FieldTypeString is the enum value's description with the current
                        // category name inserted by String.Format. Old and new states appear as
                        // the blocked or allowed resource texts rather than True or False.
                        updates.Add(
                            new AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = PropertyNameEnum.URLContentFilter_Category_Blocked,
                                FieldTypeString = String.Format(PropertyNameEnum.URLContentFilter_Category_Blocked.Description(), info.Name),
                                OldValue = info.Blocked ? StringResources.URLCategoryBlocked : StringResources.URLCategoryAllowed,
                                NewValue = category.Blocked ? StringResources.URLCategoryBlocked : StringResources.URLCategoryAllowed,
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                UserID = user
                            });

                        updated = true;
                    }

                    // Positions come from IndexOf and are logged one-based. A category at index 0
                    // here and index 2 in the source gives OldValue 1 and NewValue 3. Moving one
                    // category can shift others, and every matched category whose index differs
                    // gets its own record.
                    if (this.List.IndexOf(info) != sourceData.List.IndexOf(category))
                    {

                        updates.Add(
                            new AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = PropertyNameEnum.URLContentFilter_Category_OrderChanged,
                                FieldTypeString = string.Format(PropertyNameEnum.URLContentFilter_Category_OrderChanged.Description(), info.Name),
                                OldValue = (this.List.IndexOf(info) + 1).ToString(),
                                NewValue = (sourceData.List.IndexOf(category) + 1).ToString(),
                                ObjectGuid = GUID,
                                ObjectType = objectType,
                                UserID = user
                            });

                        updated = true;
                    }
                }
            }

            if (updated)
            {
                // The source list object itself is assigned, not copies, so this instance and
                // sourceData share it afterward. Categories missing from the source are dropped,
                // and new ones are taken in.
                this.List = sourceData.List;
            }

            return updates;
        }
    }
}
