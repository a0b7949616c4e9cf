/*
 * Keeps the scan paths of a custom scan schedule and turns an edited copy into audit records. Edit
 * replaces an entry in place and records the old-to-new path in a private map. That map is not
 * serialized, but Clone carries it, so a caller can edit a clone and pass it to Update on the
 * original. Update reads the map to tell an edit from a removal, logs new paths as additions, and
 * adopts the incoming list when anything was removed or edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal
{
	//Serialization and Deserialization done using .NET XMLSerializer Wrappers
	[Serializable()]
	public sealed class ScanLocationXmlData
	{
		[Enterprise.Arsenal.Policy.Attributes.ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("Path", DataType = "string")]
		public string Location { get; set; }

		public ScanLocationXmlData Clone()
		{
			return new ScanLocationXmlData
			{
				Location = this.Location
			};
		}
	}

	[Serializable()]
	public sealed class ScanLocationsXmlData
	{

		[System.Xml.Serialization.XmlElement("Paths", Type = typeof(ScanLocationXmlData))]
		public List<ScanLocationXmlData> List { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		private Dictionary<string, string> EditedLocations { get; set; }

		public ScanLocationsXmlData()
		{
			List = new List<ScanLocationXmlData>();
			EditedLocations = new Dictionary<string, string>();
		}
		 
		/// <summary>
		/// Paths are compared with ordinal string equality, so a path that differs only in case is
		/// stored as a second entry.
		/// </summary>
		public void Add(string path)
		{
			if (List.Any(s => s.Location == path))
			{
				return;
			}

			List.Add(new ScanLocationXmlData() { Location = path });
		}

		public void Remove(ScanLocationXmlData location)
		{
			List.RemoveAll(s => s.Location == location.Location);
		}

		/// <summary>
		/// oldLocation must be the instance held in List, because IndexOf and Remove compare by
		/// reference for this class; editing the same old path twice on one object makes the
		/// dictionary Add throw.
		/// </summary>
		public void Edit(ScanLocationXmlData oldLocation, ScanLocationXmlData newLocation)
		{
			EditedLocations.Add(oldLocation.Location, newLocation.Location);

			var index = List.IndexOf(oldLocation);
			List.Remove(oldLocation);
			List.Insert(index, newLocation);
		}

		public ScanLocationsXmlData Clone()
		{
			ScanLocationsXmlData clonedObject = new ScanLocationsXmlData();
			foreach (ScanLocationXmlData item in List)
			{
				clonedObject.List.Add(item.Clone());
			}

			foreach (KeyValuePair<string, string> editedLocation in EditedLocations)
			{
				clonedObject.EditedLocations.Add(editedLocation.Key, editedLocation.Value);
			}

			return clonedObject;
		}

		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, ScanLocationsXmlData scanLocations)
		{
			List<AuditXmlData> auditTrailItems = new List<AuditXmlData>();
			string newLoc = string.Empty;

			foreach (ScanLocationXmlData location in List)
			{
				if (!scanLocations.List.Any(s => s.Location == location.Location))
				{
					// Example: held [A,B] and incoming [A,C] after Edit(B,C). B is missing from
					// the incoming list and the map gives C, so one Edited record from B to C is
					// written, and C is skipped later as an addition.
					if (scanLocations.EditedLocations.TryGetValue(location.Location, out newLoc))
					{
						auditTrailItems.Add(new AuditXmlData
						{
							ChangedAt = updatedAt,
							FieldType = PropertyNameEnum.CustomScanSchedule_EditedScanLocation,
							NewValue = newLoc,
							ObjectGuid = GUID,
							ObjectType = ObjectTypeEnum.Policy,
							OldValue = location.Location,
							UserID = user
						});
					}
					else
					{
						auditTrailItems.Add(new AuditXmlData
						{
							ChangedAt = updatedAt,
							FieldType = PropertyNameEnum.CustomScanSchedule_RemovedScanLocation,
							NewValue = string.Empty,
							ObjectGuid = GUID,
							ObjectType = ObjectTypeEnum.Policy,
							OldValue = location.Location,
							UserID = user
						});
					}
				}
			}

			// After a removal or edit, List becomes the incoming list object itself, not a copy;
			// previousList keeps the old entries for the addition check below.
			List<ScanLocationXmlData> previousList = List;
			if (auditTrailItems.Count > 0)
			{
				List = scanLocations.List;
			}

			foreach (ScanLocationXmlData location in scanLocations.List)
			{
				// New paths are checked against the list held before any swap; after a swap they
				// are already in List and are not added again. The new path of an edit is already
				// logged as edited.
				if (!previousList.Any(s => s.Location == location.Location)
					&& !auditTrailItems.Any(a => a.FieldType == PropertyNameEnum.CustomScanSchedule_EditedScanLocation && a.NewValue == location.Location))
				{
					auditTrailItems.Add(new AuditXmlData
					{
						ChangedAt = updatedAt,
						FieldType = PropertyNameEnum.CustomScanSchedule_AddedScanLocation,
						NewValue = location.Location,
						ObjectGuid = GUID,
						ObjectType = ObjectTypeEnum.Policy,
						OldValue = string.Empty,
						UserID = user
					});

					// Without a swap the incoming list was never adopted, so an addition must be
					// appended here; for example, held [A] and incoming [A,D] log Added D and
					// append D.
					if (ReferenceEquals(List, previousList))
					{
						List.Add(location);
					}
				}
			}

			return auditTrailItems;
		}
	}
}
