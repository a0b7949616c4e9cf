/*
 * Keeps one policy's list of custom known items, each a numeric type, a description and a data
 * string. The items are serialized as Item elements, and the data text is written Base64-encoded
 * from UTF-8. Add and the one-argument Update fill or overwrite the list, and Clone copies it
 * deeply. The audited Update compares the list with an incoming one, keyed on type plus data
 * ignoring case, and emits Good or Bad audit kinds according to isGood. The item constructor
 * accepts only six type values and throws otherwise, but the property setters used by
 * XmlSerializer and Clone do no checking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using System.Text;
using System.Xml.Schema;

namespace Enterprise.Arsenal
{
    [Serializable]
    public sealed class CustomKnownSettingsXmlData
    {
        [XmlElement("Item", Type = typeof(CustomKnownItemSettingsXmlData))]
        public List<CustomKnownItemSettingsXmlData> List { get; set; }

        /// <summary>
        /// An item counts as a repeat only when type, description and data all match exactly, so
        /// the same data with another description is added as a second item.
        /// </summary>
        public void Add(int type, string description, string data)
        {
            foreach (CustomKnownItemSettingsXmlData csi in List)
            {
                if (csi.Type == type && csi.Description == description && csi.Data == data) { return; }
            }

            CustomKnownItemSettingsXmlData newCSIdata = new CustomKnownItemSettingsXmlData(type, description, data);
            List.Add(newCSIdata);
        }

        public CustomKnownSettingsXmlData()
        {
            List = new List<CustomKnownItemSettingsXmlData>();
        }

        public CustomKnownSettingsXmlData Clone()
        {
            CustomKnownSettingsXmlData clone = new CustomKnownSettingsXmlData();
            foreach (CustomKnownItemSettingsXmlData d in List)
            {
                clone.List.Add(d.Clone());
            }
            return clone;
        }

        /// <summary>
        /// Replaces the contents in place with clones of chgData's items and builds no audit
        /// entries; the List instance itself stays the same.
        /// </summary>
        public void Update(CustomKnownSettingsXmlData chgData)
        {
            List.Clear();

            foreach (CustomKnownItemSettingsXmlData csd in chgData.List)
            {
                List.Add(csd.Clone());
            }
        }

        /// <summary>
        /// Items are paired when Type is equal and Data matches ignoring case. An unmatched
        /// incoming item gives an Added entry holding its Data. A matched item with a different
        /// Description gives a Description entry with Target set to the Data. A current item with
        /// no partner gives a Removed entry. The list is replaced only if at least one entry was
        /// made.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, CustomKnownSettingsXmlData sourceData, bool isGood)
        {
            List<AuditXmlData> auditList = new List<AuditXmlData>();

            foreach (CustomKnownItemSettingsXmlData sData in sourceData.List)
            {
                CustomKnownItemSettingsXmlData pData = null;
                    pData = List.Where(a => a.Type == sData.Type && a.Data.ToUpper() == sData.Data.ToUpper()).FirstOrDefault();

                // Description is read through its getter, so an empty description compares as the
                // Data text.
                if (pData == null)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isGood ? PropertyNameEnum.CustomKnownSettingsXmlData_GoodItemAdded : PropertyNameEnum.CustomKnownSettingsXmlData_BadItemAdded, NewValue = sData.Data, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, UserID = user });
                else if (sData.Description != pData.Description)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isGood ? PropertyNameEnum.CustomKnownSettingsXmlData_GoodItemDescription : PropertyNameEnum.CustomKnownSettingsXmlData_BadItemDescription, NewValue = sData.Description, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = pData.Description, Target = sData.Data, UserID = user });
            }

            foreach (CustomKnownItemSettingsXmlData sData in List)
            {
                if (sourceData.List.Where(a => a.Type == sData.Type && a.Data.ToUpper() == sData.Data.ToUpper()).Count() == 0)
                    auditList.Add(new AuditXmlData() { ChangedAt = updatedAt, FieldType = isGood ? PropertyNameEnum.CustomKnownSettingsXmlData_GoodItemRemoved : PropertyNameEnum.CustomKnownSettingsXmlData_BadItemRemoved, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = sData.Data, UserID = user });
            }

            if (auditList.Count > 0)
                List = sourceData.List.Select(a => a.Clone()).ToList();

            return auditList;
        }
    }

    [Serializable]
    public sealed class CustomKnownItemSettingsXmlData
    {
        /// <summary>
        /// Backing store for Type; any int given to the Type setter is cast in without a range
        /// check.
        /// </summary>
        private CustomKnownItemTypesEnum _types;
        private string _description = "";
        private string _data = "";

        public CustomKnownItemSettingsXmlData()
        {
        }

        /// <summary>
        /// Only this constructor validates type; on failure it logs the rejected number with every
        /// allowed name and value, then throws.
        /// </summary>
        public CustomKnownItemSettingsXmlData(int type, string description, string data)
        {
            if (type != (int)CustomKnownItemTypesEnum.File
                    && type != (int)CustomKnownItemTypesEnum.Folder
                    && type != (int)CustomKnownItemTypesEnum.Path
                    && type != (int)CustomKnownItemTypesEnum.MD5
                    && type != (int)CustomKnownItemTypesEnum.Custom
                    && type != (int)CustomKnownItemTypesEnum.Vendor)
            {
                Logger.Instance.Error(StringResources.RES_InvalidCustomKnownItemType, type, 
                                            CustomKnownItemTypesEnum.File  .ToString()               , (int)CustomKnownItemTypesEnum.File, 
                                            CustomKnownItemTypesEnum.Folder.ToString()               , (int)CustomKnownItemTypesEnum.Folder, 
                                            CustomKnownItemTypesEnum.Path  .ToString()               , (int)CustomKnownItemTypesEnum.Path, 
                                            CustomKnownItemTypesEnum.MD5   .ToString()               , (int)CustomKnownItemTypesEnum.MD5, 
                                            CustomKnownItemTypesEnum.Custom.ToString()               , (int)CustomKnownItemTypesEnum.Custom, 
                                            CustomKnownItemTypesEnum.Vendor.ToString()               , (int)CustomKnownItemTypesEnum.Vendor);
                throw new Exception("Invalid CustomKnownItemType.");
            }

            Type = type;
            _description = description;
            _data = data;
        }

        [XmlAttribute("Type", DataType = "int")]
        public int Type
        {
            get { return (int)_types; }
            set { _types = (CustomKnownItemTypesEnum)value; }
        }

        /// <summary>
        /// The empty setter lets XmlSerializer write TypeDesc; a value read back is dropped, and
        /// the text always comes from _types.
        /// </summary>
        [XmlAttribute("TypeDesc", DataType = "string")]
        public string TypeDesc
        {
            get
            {
                return _types.ToString();
            }
            set { }
        }

        [XmlAttribute("Description", DataType = "string")]
        public string Description
        {
            get
            {
                // Falls back to the Data text when no description was set; for example,
                // description "" with data "abc" reads back as "abc".
                return (_description.Length == 0) ? _data : _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// This is the property written as the Data attribute. On write, the text is UTF-8 encoded
        /// and then Base64 encoded, so "a" becomes "YQ==". On read it is decoded the same way, and
        /// input that is not valid Base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        [XmlAttribute("Data", DataType = "string")]
        public string Base64Data
        {
            get
            {
                var utf8Encoding = new UTF8Encoding();
                byte[] encodedBytes = utf8Encoding.GetBytes(_data);
                return Convert.ToBase64String(encodedBytes);
            }
            set
            {
                byte[] encodedBytes = Convert.FromBase64String(value);
                var utf8Encoding = new UTF8Encoding();
                _data = utf8Encoding.GetString(encodedBytes);
            }
        }

        /// <summary>
        /// Excluded from XML, so the raw text is stored only through Base64Data.
        /// </summary>
        [XmlIgnore]
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Copies through the public getters, so a blank description is stored in the clone as the
        /// Data text. After that, the clone's Description no longer follows later changes to Data.
        /// </summary>
        public CustomKnownItemSettingsXmlData Clone()
        {
            CustomKnownItemSettingsXmlData clone = new CustomKnownItemSettingsXmlData();
            clone.Type = this.Type;
            clone.Description = this.Description;
            clone.Data = this.Data;
            return clone;
        }

        /// <summary>
        /// Overwrites all three values in place, with the same Description getter effect as Clone.
        /// </summary>
        public void Update(CustomKnownItemSettingsXmlData chgData)
        {
            this.Type = chgData.Type;
            this.Description = chgData.Description;
            this.Data = chgData.Data;
        }
    }
}
