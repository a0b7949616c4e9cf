using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Top level data class for serialization of all EmailAVNotifications Settings content.
    /// Each instance of this class represents an EmailAVNotifications section of an
    /// individual Policy.
    /// Represents all of these settings.
    /// </summary>
    [Serializable]
    public sealed class EmailAVNotificationsXmlData
    {
        public EmailAVNotificationsXmlData()
        {
            this.List = new List<EmailAVNotificationXmlData>();
        }

        [XmlElement("EmailAVNotification", Type = typeof(EmailAVNotificationXmlData))]
        public List<EmailAVNotificationXmlData> List { get; set; }

        /// <summary>
        /// Duplicates are matched case-sensitively here, while Update compares addresses
        /// case-insensitively, so two addresses differing only in case can both be added.
        /// </summary>
        public void Add(string emailAddress)
        {




            foreach (EmailAVNotificationXmlData item in this.List)
            {
                if (item.EmailAddress == emailAddress)
                {
                    //duplicate emailAddress found in list. we can't add to list.
                    return;
                }

            }
            //did not find a duplicate, ok to add.
            EmailAVNotificationXmlData emailavNotificationDataObject = new EmailAVNotificationXmlData(emailAddress);
            this.List.Add(emailavNotificationDataObject );
        }



        /// <summary>
        /// Deep copy: each entry is cloned, so changing an address on the copy leaves the
        /// original's entries unchanged.
        /// </summary>
        public EmailAVNotificationsXmlData Clone()
        {
            EmailAVNotificationsXmlData _clone = new EmailAVNotificationsXmlData();
            foreach (EmailAVNotificationXmlData item in this.List)
            {
                _clone.List.Add(item.Clone());
            }

            return _clone;
        }

        /// <summary>
        /// Returns one audit entry per address added or removed, and replaces the list with clones
        /// of the source only when at least one such entry exists; an empty result leaves this list
        /// untouched.
        /// </summary>
        public List<Enterprise.Arsenal.Audit.AuditXmlData> Update(string GUID, DateTime updatedAt, string user, EmailAVNotificationsXmlData sourceData)
        {
            List<Audit.AuditXmlData> result = new List<Audit.AuditXmlData>();





            foreach (EmailAVNotificationXmlData sourceEmail in sourceData.List)
            {
                // Addresses are compared upper-cased, so a change only in letter case counts as no
                // change and is neither audited nor, on its own, applied.
                EmailAVNotificationXmlData emailNotificationItem = this.List.Where(a => a.EmailAddress.ToUpper() == sourceEmail.EmailAddress.ToUpper()).FirstOrDefault();

                if (emailNotificationItem == null)
                {
                    //targetEmail not found add to list
                    result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = Data.PropertyNameEnum.EmailAVNotificationXmlData_NotificationAdded, NewValue = sourceEmail.EmailAddress, ObjectGuid = GUID, ObjectType = Enterprise.Arsenal.Data.ObjectTypeEnum.Policy, UserID = user });

                }
            }
          
            //need to check if any have been removed 
            foreach (EmailAVNotificationXmlData targetEmail in this.List)
            {
                // Any address in this list that has no case-insensitive match in the source is
                // recorded as removed, with the old address and no new value.
                if (sourceData.List.Where(a => a.EmailAddress.ToUpper() == targetEmail.EmailAddress.ToUpper()).Count() == 0)
                {
                    //emailaddress not found in target group, need to record the delete event.
                    result.Add(new Audit.AuditXmlData { ChangedAt = updatedAt, FieldType = Data.PropertyNameEnum.EmailAVNotificationXmlData_NotificationRemoved, ObjectGuid = GUID, ObjectType = Enterprise.Arsenal.Data.ObjectTypeEnum.Policy, OldValue = targetEmail.EmailAddress, UserID = user });

                }
            }
        

            if (result.Count > 0)
            {
                // The whole list is rebuilt from clones, so later edits to sourceData do not reach
                // this policy and the source order and letter case are kept.
                this.List = sourceData.List.Select(a => a.Clone()).ToList();
            }

            return result;

        }

    }
}
