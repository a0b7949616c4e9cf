/*
 * Holds a policy's notification recipients, each an email address paired with a severity stored as
 * an int, and turns a replacement set into audit records. Add builds the list while skipping exact
 * repeats, and Clone copies every entry into new objects. Update first walks the incoming list to
 * record additions, case-only address changes and severity changes, then walks the current list to
 * record removals, matching addresses case-insensitively in both passes. The current list is
 * replaced by clones of the incoming entries only when at least one audit record results, so this
 * instance does not keep the caller's entry objects.
 */
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Logging;
using ZENVIVIO.Foundation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// notification_email table for 1 policy
    /// </summary>
    [Serializable]
    public sealed class NotificationsXmlData
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public NotificationsXmlData()
        {
            // List starts empty rather than null so Add, Clone and Update can iterate it right
            // after construction.
            List = new List<NotificationXmlData>();
        }

        /// <summary>
        /// a notification list
        /// </summary>
        [XmlElement("Notification", Type = typeof(NotificationXmlData))]
        public List<NotificationXmlData> List
        {
            get;
            set;
        }

        /// <summary>
        /// add a notification one by one. Can be used to populate this object in a loop.
        /// </summary>
        public void Add(string emailAddress, ThreatSeverityEnum severityLevel)
        {
            // The duplicate check is case-sensitive and needs both fields to match: adding the
            // same address and severity twice keeps one entry, but the same address with different
            // case or a different severity adds another.
            foreach (NotificationXmlData content in List)
            {
                if (content.EmailAddress == emailAddress && content.Severity == (int)severityLevel)
                {
                    return;
                }
            }

            // The constructor stores the enum through SeverityEnum, which writes its int value
            // into Severity.
            var info = new NotificationXmlData(emailAddress, severityLevel);
            List.Add(info);
        }

        /// <summary>
        /// deep clone method
        /// </summary>
        public NotificationsXmlData Clone()
        {
            // Each entry is copied through NotificationXmlData.Clone, so changing the copy's
            // entries leaves this instance untouched.
            var notificationsData = new NotificationsXmlData();
            foreach (var notification in List)
            {
                notificationsData.List.Add(notification.Clone());
            }
            return notificationsData;
        }

        /// <summary>
        /// update and find out the audit values during the update
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, NotificationsXmlData sourceData)
        {
            // Records accumulate in order: for each incoming entry, any add or address record and
            // then its severity record, followed by all removal records.
            var result = new List<AuditXmlData>();
            #region From New to Old
            foreach (var source in sourceData.List)
            {
                // Matching upper-cases both addresses, so every EmailAddress on either side must
                // be non-null; when several current entries share an address, only the first one
                // is compared.
                NotificationXmlData target =
                                        List.Where(a => a.EmailAddress.ToUpper() == source.EmailAddress.ToUpper()).FirstOrDefault();

                // new one added
                if (target == null)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.NotificationsXmlData_Added,
                        NewValue = source.EmailAddress,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
                else if (source.EmailAddress != target.EmailAddress)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.NotificationsXmlData_EmailAddress,
                        NewValue = source.EmailAddress,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = target.EmailAddress,
                        UserID = user
                    });
                }

                // A new entry always also gets a severity record, with an empty OldValue and
                // Target set to the incoming address.
                if ((target == null) || (source.Severity != target.Severity))
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.NotificationsXmlData_Severity,
                        NewValue = source.Severity.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = (target == null) ? string.Empty : target.Severity.ToString(),
                        Target = source.EmailAddress,
                        UserID = user
                    });
                }
            }
            #endregion

            #region From Old to New
            // This pass only detects removals, since entries present in both lists were handled in
            // the first pass.
            foreach (var target in List)
            {
                // removed
                if (sourceData.List.Where(a => a.EmailAddress.ToUpper() == target.EmailAddress.ToUpper()).Count() == 0)
                {
                    result.Add(new AuditXmlData
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.NotificationsXmlData_Removed,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = target.EmailAddress,
                        UserID = user
                    });
                }
            }
            #endregion

            #region Clone Data
            // With no differences the current list object is left as it is; otherwise it is
            // swapped for a fresh list of clones of the incoming entries, which takes on their
            // order and address case as well.
            if (result.Count > 0)
            {
                List = sourceData.List.Select(a => a.Clone()).ToList();
            }
            #endregion

            // An empty result also tells the caller that List was not replaced.
            return result;
        }
    }

    /// <summary>
    /// a single notification in xmldata
    /// </summary>
    [Serializable]
    public sealed class NotificationXmlData
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public NotificationXmlData()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public NotificationXmlData(string emailAddress, ThreatSeverityEnum severityLevel)
        {
            EmailAddress = emailAddress;
            SeverityEnum = severityLevel;
        }

        /// <summary>
        /// email address
        /// </summary>
        [XmlAttribute("EmailAddress", DataType = "string")]
        public string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// severity
        /// </summary>
        [XmlAttribute("Severity", DataType = "int")]
        public int Severity
        {
            get;
            set;
        }

        /// <summary>
        /// Severity
        /// </summary>
        [XmlIgnore]
        public ThreatSeverityEnum SeverityEnum
        {
            get
            {
                return (ThreatSeverityEnum)Severity;
            }
            set
            {
                // Severity is the only stored field; SeverityEnum is a typed view of it and is
                // kept out of XML by XmlIgnore, so only the int is written.
                Severity = (int)value;
            }
        }

        /// <summary>
        /// severity description
        /// </summary>
        [XmlAttribute("SeverityDesc", DataType = "string")]
        public string SeverityDesc
        {
            get
            {
                // Computed on each read from the current Severity through the Description() call
                // on the enum, so it has no setter and always follows Severity.
                return SeverityEnum.Description();
            }
        }

        /// <summary>
        /// deep clone
        /// </summary>
        public NotificationXmlData Clone()
        {
            // Both fields are a string and an int, so a new object with the same values is a full
            // copy.
            return new NotificationXmlData
            {
                EmailAddress = EmailAddress,
                Severity = Severity
            };
        }

        /// <summary>
        /// deep copy
        /// </summary>
        public void Update(NotificationXmlData chgData)
        {
            // Copies values from chgData into this existing object, unlike Clone, which returns a
            // new one; chgData must not be null.
            EmailAddress = chgData.EmailAddress;
            Severity = chgData.Severity;
        }
    }
}
