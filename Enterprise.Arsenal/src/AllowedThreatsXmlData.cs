/*
 * Holds a policy's allowed-threat entries as an XML-serializable list and reconciles that list
 * against an edited copy. Add appends an entry only when its ThreatId is new. Update compares the
 * held list with an incoming one by ThreatId and returns one audit record for each added or
 * removed id. When anything differs, Update replaces the held list with clones of the incoming
 * entries. The Clone methods give deep copies, so an edited copy shares no entries with the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal
{
    [Serializable()]
    public sealed class AllowedThreatsXmlData
    {
        public AllowedThreatsXmlData()
        {
            List = new List<AllowedThreatXmlData>();
        }

        [System.Xml.Serialization.XmlElement("AllowedThreat", Type = typeof(AllowedThreatXmlData))]
        public List<AllowedThreatXmlData> List { get; set; }

        /// <summary>
        /// ThreatId is the only key, so a second call with an existing id returns without change
        /// and the new name or category is dropped.
        /// </summary>
        public void Add(long threatId, string threatName, string categoryName)
		{
            foreach (var item in this.List)
            {
                if (item.ThreatId == threatId)
                    return; // Already added

            }

			this.List.Add(new AllowedThreatXmlData
			{
				ThreatId = threatId,
				ThreatName = threatName,
				CategoryName = categoryName
			});
		}

    	/// <summary>
    	/// Only the presence of each ThreatId is compared, so an entry whose name or category
    	/// changed under the same id yields no record and leaves List untouched. Example: held ids
    	/// {1,2} and source ids {2,3} give Added 3 then Removed 1, and List becomes clones of
    	/// {2,3}.
    	/// </summary>
    	public List<AuditXmlData> Update(
    	    string GUID,
    	    DateTime updatedAt,
    	    string user,
    	    AllowedThreatsXmlData sourceData
    	    )
    	{
    	    List<AuditXmlData> auditDiff = new List<AuditXmlData>();

    	    foreach (AllowedThreatXmlData sourceItem in sourceData.List)
    	    {
    	        AllowedThreatXmlData listItem = (from AllowedThreatXmlData a in List where a.ThreatId == sourceItem.ThreatId select a).FirstOrDefault();

    	        if (listItem == null)
    	        {
    	            auditDiff.Add(new AuditXmlData
    	                {
    	                    ChangedAt = updatedAt,
    	                    FieldType = PropertyNameEnum.AllowedThreatsXmlData_Added,
    	                    NewValue = sourceItem.ThreatId.ToString(),
    	                    ObjectGuid = GUID,
    	                    ObjectType = ObjectTypeEnum.Policy,
    	                    UserID = user
    	                });

    	        }
            }

		    foreach (AllowedThreatXmlData listItem in List)
    	    {
		        var count = (from AllowedThreatXmlData a in sourceData.List where a.ThreatId == listItem.ThreatId select a).Count();
    	        if (count == 0)
    	        {
    	            auditDiff.Add(new AuditXmlData
    	                {
    	                    ChangedAt = updatedAt,
    	                    FieldType = PropertyNameEnum.AllowedThreatsXmlData_Removed,
    	                    NewValue = String.Empty,
    	                    ObjectGuid = GUID,
    	                    ObjectType = ObjectTypeEnum.Policy,
    	                    OldValue = listItem.ThreatId.ToString(),
    	                    UserID = user
    	                });
    	        }
            }

            // The swap waits until both loops finish because the removal loop still reads the old
            // List; cloning keeps later edits to sourceData from reaching this object.
            if (auditDiff.Count > 0)
    	    {
                List = (from a in sourceData.List select a.Clone()).ToList();
    	    }

	        return auditDiff;
    	}

    	public AllowedThreatsXmlData Clone()
    	{
    	    AllowedThreatsXmlData clonedObject = new AllowedThreatsXmlData();
    	    foreach (AllowedThreatXmlData item in List)
    	    {
    	        clonedObject.List.Add(item.Clone());
    	    }

    	    return clonedObject;
    	}
	}

    /// <summary>
    /// One allowed threat, written as three XML attributes; XmlSerializer needs the parameterless
    /// constructor to read it back.
    /// </summary>
    [Serializable()]
    public sealed class AllowedThreatXmlData
    {
        public AllowedThreatXmlData()
        {
        }

        public AllowedThreatXmlData(long threatId, string threatName, string categoryName)
        {
            ThreatId = threatId;
            ThreatName = threatName;
            CategoryName = categoryName;
        }

        [System.Xml.Serialization.XmlAttribute("ThreatId", DataType = "long")]
        public long ThreatId { get; set; }

        [System.Xml.Serialization.XmlAttribute("ThreatName", DataType = "string")]
        public string ThreatName { get; set; }

        [System.Xml.Serialization.XmlAttribute("CategoryName", DataType = "string")]
        public string CategoryName { get; set; }

        public AllowedThreatXmlData Clone()
        {
            return new AllowedThreatXmlData(this.ThreatId, this.ThreatName, this.CategoryName);
        }
    }
}
