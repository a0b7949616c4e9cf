/*
 * Keeps a list of extension strings, each with an Enabled flag, serialized as Item elements. Add
 * skips exact repeats, Clone copies deeply, and the one-argument Update refills the list in place.
 * The audited Update pairs entries by extension, ignoring case, and builds AuditXmlData entries
 * for additions, flag changes and removals. It chooses the plain or Override audit kinds according
 * to isAdminKnown and refills the list only when at least one entry was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// File Monitor list settings
    /// </summary>
    [Serializable]
    public sealed class OnAccessExtensionsXmlData
    {
        [XmlElement("Item", Type = typeof(OnAccessExtensionsItemXmlData))]
        [ShouldCopyProperty]
        public List<OnAccessExtensionsItemXmlData> List { get; set; }

        /// <summary>
        /// The repeat test is exact and case-sensitive on the extension, and an existing entry
        /// keeps its Enabled value.
        /// </summary>
        public void Add(bool enabled, string extension)
        {
            foreach (OnAccessExtensionsItemXmlData oci in List)
            {
                if(oci.Extension == extension) { return; }
            }

            OnAccessExtensionsItemXmlData oce = new OnAccessExtensionsItemXmlData(enabled, extension);
            List.Add(oce);
        }

        public OnAccessExtensionsXmlData()
        {
            List = new List<OnAccessExtensionsItemXmlData>();
        }

        public OnAccessExtensionsXmlData Clone()
        {
            OnAccessExtensionsXmlData clone = new OnAccessExtensionsXmlData();
            foreach (OnAccessExtensionsItemXmlData d in List)
            {
                clone.List.Add(d.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Clears and refills the same List instance with clones, so anything holding a reference
        /// to List sees the new contents.
        /// </summary>
        public void Update(OnAccessExtensionsXmlData chgData)
        {
            List.Clear();

            foreach (OnAccessExtensionsItemXmlData oce in chgData.List)
            {
                List.Add(oce.Clone());
            }
        }

        /// <summary>
        /// A new extension yields two entries, Added and then Enabled with OldValue ""; for
        /// example, adding ".exe" as enabled gives NewValue "True". A matched extension yields an
        /// Enabled entry only when the flag differs. An extension missing from sourceData yields
        /// Removed, holding the old text.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, OnAccessExtensionsXmlData sourceData, bool isAdminKnown)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (OnAccessExtensionsItemXmlData sData in sourceData.List)
            {
                OnAccessExtensionsItemXmlData pData = null;
                pData = List.Where(a => a.Extension.ToUpper() == sData.Extension.ToUpper()).FirstOrDefault();

                if (pData == null)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isAdminKnown ? PropertyNameEnum.OnAccessExtensionsXmlData_ItemAdded : PropertyNameEnum.OnAccessExtensionsXmlData_OverrideItemAdded, NewValue = sData.Extension, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = "", Target = "", UserID = user });
                if (pData == null || sData.Enabled != pData.Enabled)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isAdminKnown ? PropertyNameEnum.OnAccessExtensionsXmlData_ItemEnabled : PropertyNameEnum.OnAccessExtensionsXmlData_OverrideItemEnabled, NewValue = sData.Enabled.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = pData == null ? "" : pData.Enabled.ToString(), Target = sData.Extension, UserID = user });
            }

            // Reads the old entries, so it has to run before the list is refilled below.
            foreach (OnAccessExtensionsItemXmlData sData in List)
            {
                if (sourceData.List.Where(a => a.Extension.ToUpper() == sData.Extension.ToUpper()).Count() == 0)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isAdminKnown ? PropertyNameEnum.OnAccessExtensionsXmlData_ItemRemoved : PropertyNameEnum.OnAccessExtensionsXmlData_OverrideItemRemoved, NewValue = "", ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = sData.Extension, Target = "", UserID = user });
            }

            // The existing List instance is refilled here rather than replaced. With no entries, a
            // difference in letter case alone is left unapplied.
            if (auditList.Count > 0)
                Update(sourceData);

            return auditList;
        }
    }

    [Serializable]
    public sealed class OnAccessExtensionsItemXmlData
    {
        public OnAccessExtensionsItemXmlData()
        {
        }

        public OnAccessExtensionsItemXmlData(bool enabled, string extension)
        {
            Enabled = enabled;
            Extension = extension;
        }

        [XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled { get; set; }

        [XmlAttribute("Extension", DataType = "string")]
        public string Extension { get; set; }

        public OnAccessExtensionsItemXmlData Clone()
        {
            OnAccessExtensionsItemXmlData clone = new OnAccessExtensionsItemXmlData();
            clone.Enabled = Enabled;
            clone.Extension = Extension;
            return clone;
        }
    }
}
