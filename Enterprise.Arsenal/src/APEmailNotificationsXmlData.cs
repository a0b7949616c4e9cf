/*
 * Holds one policy's list of email notification entries, each an address with SendAllow and
 * SendBlock flags, in a form XmlSerializer reads and writes as repeated APEmailNotification
 * elements with attributes. Add builds the list without exact repeats, and Clone makes a deep
 * copy. Update compares the current list with an incoming one by address, ignoring case. It
 * returns one AuditXmlData per added, changed or removed item, each tagged as a Policy change.
 * Only when that result is non-empty does it swap in clones of the incoming entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal
{
    [Serializable]
    public sealed class APEmailNotificationsXmlData
    {
        /// <summary>
        /// The list is created here so Add and Update work on a fresh object; XmlSerializer also
        /// needs this parameterless constructor.
        /// </summary>
        public APEmailNotificationsXmlData()
        {
            List = new List<APEmailNotificationXmlData>();
        }

        [XmlElement("APEmailNotification", Type = typeof(APEmailNotificationXmlData))]
        public List<APEmailNotificationXmlData> List { get; set; }

        /// <summary>
        /// Returns early when an entry with exactly the same address exists, and leaves that
        /// entry's flags as they were. The test is case-sensitive, so "A@x" and "a@x" are both
        /// stored, although Update treats them as one address.
        /// </summary>
        public void Add(string emailAddress, bool sendAllow, bool sendBlock)
        {
            foreach (APEmailNotificationXmlData adexd in List)
            {
                if (adexd.EmailAddress == emailAddress) { return; }
            }

            APEmailNotificationXmlData newAdExd = new APEmailNotificationXmlData(emailAddress, sendAllow, sendBlock);

            List.Add(newAdExd);
        }

        /// <summary>
        /// Deep copy: each entry is cloned, so editing the copy leaves this list untouched.
        /// </summary>
        public APEmailNotificationsXmlData Clone()
        {
            APEmailNotificationsXmlData clone = new APEmailNotificationsXmlData();
            foreach (APEmailNotificationXmlData d in List)
            {
                clone.List.Add(d.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Entries are paired by address, with ToUpper applied to both sides. An address found only
        /// in sourceData yields three entries: NotificationAdded, then SendAllow, then SendBlock,
        /// each with an empty OldValue. For example, adding "b@x" with SendAllow true gives
        /// NewValue "True" and OldValue "". A matched address yields entries only for the flags
        /// that differ, and an address missing from sourceData yields NotificationRemoved.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, APEmailNotificationsXmlData sourceData)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (APEmailNotificationXmlData sData in sourceData.List)
            {
                APEmailNotificationXmlData pData = null;
                pData = List.Where(a => a.EmailAddress.ToUpper() == sData.EmailAddress.ToUpper()).FirstOrDefault();

                if (pData == null)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.APEmailNotificationXmlData_NotificationAdded,
                        NewValue = sData.EmailAddress,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }

                if (pData == null || sData.SendAllow != pData.SendAllow)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.APEmailNotificationXmlData_SendAllow,
                        NewValue = sData.SendAllow.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = pData == null ? "" : pData.SendAllow.ToString(),
                        Target = sData.EmailAddress,
                        UserID = user
                    });
                }

                if (pData == null || sData.SendBlock != pData.SendBlock)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.APEmailNotificationXmlData_SendBlock,
                        NewValue = sData.SendBlock.ToString(),
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = pData == null ? "" : pData.SendBlock.ToString(),
                        Target = sData.EmailAddress,
                        UserID = user
                    });
                }
            }

            // Runs before the list is replaced, because it reads the old entries to find addresses
            // absent from sourceData.
            foreach (APEmailNotificationXmlData sData in List)
            {
                if (sourceData.List.Where(a => a.EmailAddress.ToUpper() == sData.EmailAddress.ToUpper()).Count() == 0)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = PropertyNameEnum.APEmailNotificationXmlData_NotificationRemoved,
                        ObjectGuid = GUID,
                        ObjectType = ObjectTypeEnum.Policy,
                        OldValue = sData.EmailAddress,
                        UserID = user
                    });
                }
            }

            // With no audit entries the list is kept as it is, so a change only in letter case,
            // such as "A@x" to "a@x", is neither audited nor stored.
            if (auditList.Count > 0)
                List = sourceData.List.Select(a => a.Clone()).ToList();

            return auditList;
        }
    }

    [Serializable]
    public sealed class APEmailNotificationXmlData
    {
        public APEmailNotificationXmlData() { }

        public APEmailNotificationXmlData(string emailAddress, bool sendAllow, bool sendBlock)
        {
            EmailAddress = emailAddress;
            SendAllow = sendAllow;
            SendBlock = sendBlock;
        }

        [XmlAttribute("EmailAddress", DataType = "string")]
        public string EmailAddress { get; set; }

        [XmlAttribute("SendAllow", DataType = "boolean")]
        public bool SendAllow { get; set; }

        [XmlAttribute("SendBlock", DataType = "boolean")]
        public bool SendBlock { get; set; }

        public APEmailNotificationXmlData Clone()
        {
            APEmailNotificationXmlData clone = new APEmailNotificationXmlData();
            clone.EmailAddress = this.EmailAddress;
            clone.SendAllow = this.SendAllow;
            clone.SendBlock = this.SendBlock;
            return clone;
        }
    }
}
