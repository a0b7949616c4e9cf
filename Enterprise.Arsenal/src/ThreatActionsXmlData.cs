/*
 * Holds a policy's per-category threat actions as an XML-serializable list, filters a fixed subset
 * of them, and reconciles the list against an edited copy. Update matches entries on type flag,
 * category and description to log additions and action changes. It then matches on type flag and
 * category alone to log removals. When any record was produced, it replaces the list with clones
 * of the incoming entries. Clone deep-copies every entry, so an edited copy shares none with this
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
	//Serialization and Deserialization done using .NET XMLSerializer Wrappers
	[Serializable()]
	public sealed class ThreatActionsXmlData
	{
		public ThreatActionsXmlData()
		{
			this.List = new List<ThreatActionXmlData>();
		}

		[SettingsCategoryAttribute(Policy.Attributes.SettingsCategory.Remediation)]
		[System.Xml.Serialization.XmlElement("ThreatAction", Type = typeof(ThreatActionXmlData))]
		public List<ThreatActionXmlData> List { get; set; }

		/// <summary>
		/// Not serialized; builds a new list of the same entry instances that match one of the
		/// category and IsThreatType pairs below, or returns an empty list when List is null or
		/// empty.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public List<ThreatActionXmlData> BeetleCategories
		{
			get
			{
				if (this.List != null && this.List.Count() > 0)
				{
					// The last test is a range: any category id at or above Dialer counts when
					// IsThreatType is true.
					return this.List.Where(c => (c.ThreatCategoryID == (int)ThreatCategoryEnum.Spyware && c.IsThreatType) ||
                        (c.ThreatCategoryID == (int)ThreatCategoryEnum.Adware && !c.IsThreatType) ||
					           (c.ThreatCategoryID == (int)ThreatCategoryEnum.Trojan && c.IsThreatType) ||
					           (c.ThreatCategoryID == (int)ThreatCategoryEnum.Rootkit && !c.IsThreatType) ||
					           (c.ThreatCategoryID == (int)ThreatCategoryEnum.Virus && !c.IsThreatType) ||
					           (c.ThreatCategoryID == (int)ThreatCategoryEnum.RemoteAccess && c.IsThreatType) ||
					           (c.ThreatCategoryID == (int)ThreatCategoryEnum.AdwareDialer && c.IsThreatType) ||
					           (c.ThreatCategoryID >= (int)ThreatCategoryEnum.Dialer && c.IsThreatType)).ToList();
				}

				return new List<ThreatActionXmlData>();
			}
		}

		/// <summary>
		/// No duplicate check is made, so two calls with the same values give two entries.
		/// </summary>
		public void Add(
			string threatTypeDesc,
			bool isThreatType,
			int typeAction,
			int CategoryID
			)
		{
			ThreatActionXmlData td = new ThreatActionXmlData(
				threatTypeDesc,
				isThreatType,
				typeAction,
				CategoryID);

			this.List.Add(td);
		}
		
		public ThreatActionsXmlData Clone()
		{
			ThreatActionsXmlData clonedObject = new ThreatActionsXmlData();
			foreach (ThreatActionXmlData item in List)
			{
				clonedObject.List.Add(item.Clone());
			}

			return clonedObject;
		}

		public List<AuditXmlData> Update(
			string GUID, 
			DateTime updatedAt,
			string user,
			ThreatActionsXmlData sourceData
			)
		{
			List<AuditXmlData> auditDiff = new List<AuditXmlData>();

			foreach (ThreatActionXmlData sourceItem in sourceData.List)
			{
				// A match needs all three keys to agree; a match whose Action differs yields one
				// record holding both the old and the new action.
				ThreatActionXmlData listItem = (from ThreatActionXmlData a in this.List where (a.IsThreatType == sourceItem.IsThreatType && a.ThreatCategoryID == sourceItem.ThreatCategoryID && a.ThreatDescription == sourceItem.ThreatDescription) select a).FirstOrDefault();

				if (listItem == null)
				{
					auditDiff.Add(new AuditXmlData
					{
						ChangedAt = updatedAt,
						FieldType = PropertyNameEnum.ThreatActionsXmlData_Added,
						NewValue = sourceItem.Action.ToString(),
						ObjectGuid = GUID,
						ObjectType = ObjectTypeEnum.Policy,
						Target = sourceItem.AuditString,
						UserID = user
					});
				}

				else if (sourceItem.Action != listItem.Action)
				{
					auditDiff.Add(new AuditXmlData
					{
						ChangedAt = updatedAt,
						FieldType = PropertyNameEnum.ThreatActionsXmlData_Action,
						NewValue = sourceItem.Action.ToString(),
						ObjectGuid = GUID,
						ObjectType = ObjectTypeEnum.Policy,
						OldValue = listItem.Action.ToString(),
						Target = sourceItem.AuditString,
						UserID = user
					});
				}
			}

			foreach (ThreatActionXmlData listItem in this.List)
			{
				// Description is not part of this key, so an entry whose description changed under
				// the same type flag and category is logged as Added by the first loop but never
				// as Removed. Example: held (true, c, "x") and source (true, c, "y") give one
				// Added record only.
				int count = (from ThreatActionXmlData a in sourceData.List where (a.IsThreatType == listItem.IsThreatType && a.ThreatCategoryID == listItem.ThreatCategoryID) select a).Count();
				if (count == 0)
				{
					auditDiff.Add(new AuditXmlData
					{
						ChangedAt = updatedAt,
						FieldType = PropertyNameEnum.ThreatActionsXmlData_Removed,
						ObjectGuid = GUID,
						ObjectType = ObjectTypeEnum.Policy,
						OldValue = listItem.Action.ToString(),
						Target = listItem.AuditString,
						UserID = user
					});
				}
			}

			// Both loops read the old List, so the swap waits until they finish; cloning keeps
			// sourceData's entries separate from this object.
			if (auditDiff.Count > 0)
			{
				this.List = (from a in sourceData.List select a.Clone()).ToList();
			}

			return auditDiff;
		}
	}
}
