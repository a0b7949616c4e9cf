/*
 * Keeps the list of site exception rules, serialized as repeated SiteException elements, and
 * reconciles it against an edited copy the same way as the advertisement filter list. Clone copies
 * each rule through its own Clone. RemoveTemplateRules cuts the list down to rules with an empty
 * TemplateName. Update pairs rules by URL without regard to case and records an audit entry for
 * each added rule, each removed rule, and each differing field of a paired rule. It replaces the
 * list with clones of the source rules only when at least one entry was recorded.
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
    /// SiteExceptions XML container class.
    /// </summary>
    [Serializable]
    public sealed class SiteExceptionsXmlData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SiteExceptionsXmlData" /> class.
        /// </summary>
        public SiteExceptionsXmlData()
        {
            // A fresh instance has an empty list, so Clone, RemoveTemplateRules and Update can
            // iterate it without a null check.
            this.List = new List<SiteExceptionXmlData>();
        }

        /// <summary>
        /// Rules are written as SiteException elements directly under this element, with no
        /// wrapping element for the list.
        /// </summary>
        [XmlElement("SiteException", Type = typeof(SiteExceptionXmlData))]
        public List<SiteExceptionXmlData> List { get; set; }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone of this instance.</returns>
        public SiteExceptionsXmlData Clone()
        {
            // The clone gets new rule objects in the same order, so editing a rule in the clone
            // leaves this list's rules unchanged.
            SiteExceptionsXmlData clone = new SiteExceptionsXmlData();

            foreach (SiteExceptionXmlData siteException in this.List)
            {
                clone.List.Add(siteException.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Remove all rules in this policy that came from the template
        /// </summary>
        public void RemoveTemplateRules()
        {
            // Keeps only rules whose TemplateName equals string.Empty and drops every rule with
            // any other name. A null TemplateName is dropped too, because null does not equal the
            // empty string. The kept rules are the same objects, now held in a new list assigned
            // to List.
            List<SiteExceptionXmlData> templateBasedRules = new List<SiteExceptionXmlData>();
            templateBasedRules.AddRange(List.Where(r => r.TemplateName == string.Empty).ToList());
            List = templateBasedRules;
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        /// <param name="sourceData">The source data.</param>
        /// <returns>Audit DATA</returns>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, SiteExceptionsXmlData sourceData, ObjectTypeEnum objectType)
        {
            // sourceData, both lists and every URL must be non-null, because ToUpper is called on
            // each URL. Records come out in two passes. First, for each source rule in order, an
            // Added record or the field records of its pair. Then a Removed record for each
            // current rule with no match.
            List<AuditXmlData> updates = new List<AuditXmlData>();
            SiteExceptionXmlData siteExcption;

            // added
            foreach (SiteExceptionXmlData properties in sourceData.List)
            {
                // Pairing compares URL.ToUpper(). Where this list holds URLs differing only in
                // case, the first of them is taken.
                siteExcption = this.List.Where(a => a.URL.ToUpper() == properties.URL.ToUpper()).FirstOrDefault();

                // A new rule is logged by URL only, and its template name and switches get no
                // records of their own.
                if (siteExcption == null)
                {
                    updates.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.SiteExceptionsXmlData_Added,
                        NewValue = properties.URL,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        UserID = user
                    });
                }
                else
                {
                    // Since pairing ignored case, this fires only for a change of letter case,
                    // such as Shop becoming SHOP. This record has no Target.
                    if (properties.URL != siteExcption.URL)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_URL,
                            NewValue = properties.URL,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.URL,
                            UserID = user
                        });
                    }

                    // Each switch below is logged with bool.ToString() values (True or False) and
                    // the source URL as Target. The checks run in a fixed order: ActiveX,
                    // JavaScript, VBScript, the foreign, persistent and session cookie switches,
                    // trace location, template name, then regex. The resulting records follow that
                    // order.
                    if (properties.BlockActiveX != siteExcption.BlockActiveX)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_BlockActiveX,
                            NewValue = properties.BlockActiveX.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.BlockActiveX.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.BlockJavaScripts != siteExcption.BlockJavaScripts)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_BlockJavaScripts,
                            NewValue = properties.BlockJavaScripts.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.BlockJavaScripts.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.BlockVBScripts != siteExcption.BlockVBScripts)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_BlockVBScripts,
                            NewValue = properties.BlockVBScripts.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.BlockVBScripts.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.FilterForeignCookies != siteExcption.FilterForeignCookies)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_FilterForeignCookies,
                            NewValue = properties.FilterForeignCookies.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.FilterForeignCookies.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.FilterPersistentCookies != siteExcption.FilterPersistentCookies)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_FilterPersistentCookies,
                            NewValue = properties.FilterPersistentCookies.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.FilterPersistentCookies.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.FilterSessionCookies != siteExcption.FilterSessionCookies)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_FilterSessionCookies,
                            NewValue = properties.FilterSessionCookies.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.FilterSessionCookies.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    if (properties.FilterTraceLocation != siteExcption.FilterTraceLocation)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_FilterTraceLocation,
                            NewValue = properties.FilterTraceLocation.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.FilterTraceLocation.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    // String inequality here is ordinal, so a change between an empty name and
                    // null is also logged.
                    if (properties.TemplateName != siteExcption.TemplateName)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_TemplateName,
                            NewValue = properties.TemplateName,
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.TemplateName,
                            Target = properties.URL,
                            UserID = user
                        });
                    }

                    // A rule switched between literal and regex stays paired, because only the URL
                    // is used for pairing.
                    if (properties.UseRegex != siteExcption.UseRegex)
                    {
                        updates.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.SiteExceptionsXmlData_UseRegex,
                            NewValue = properties.UseRegex.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = objectType,
                            OldValue = siteExcption.UseRegex.ToString(),
                            Target = properties.URL,
                            UserID = user
                        });
                    }
                }
            }

            // removed
            foreach (SiteExceptionXmlData properties in this.List)
            {
                // A current rule with no source rule of the same URL, ignoring case, is logged as
                // Removed, with its URL in OldValue and no NewValue.
                if (sourceData.List.Where(a => a.URL.ToUpper() == properties.URL.ToUpper()).Count() == 0)
                {
                    updates.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.SiteExceptionsXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = objectType,
                        OldValue = properties.URL,
                        UserID = user
                    });
                }
            }

            // With no records, the list stays untouched even if the source holds the same rules in
            // another order. Otherwise this list becomes clones of the source rules in the source
            // order.
            if (updates.Count > 0)
            {
                this.List = sourceData.List.Select(a => a.Clone()).ToList();
            }

            return updates;
        }
    }
}
