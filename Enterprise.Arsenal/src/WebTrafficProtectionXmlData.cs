using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// The web traffic protection settings of a policy.
	/// </summary>
	[Serializable]
	public sealed class WebTrafficProtectionXmlData
	{
		/// <summary>
		/// Defaults: users cannot change the setting, and potential threats are blocked.
		/// </summary>
		public WebTrafficProtectionXmlData()
		{
			AllowUserToConfigureWebTrafficProtection = false;
			BlockPotentialThreats = true;
		}

		[XmlAttribute("AllowUserToConfigureWebTrafficProtection", DataType = "boolean")]
		public bool AllowUserToConfigureWebTrafficProtection { get; set; }

		[XmlAttribute("BlockPotentialThreats", DataType = "boolean")]
		public bool BlockPotentialThreats { get; set; }

		public WebTrafficProtectionXmlData Clone()
		{
			// Both properties are bool, so the shallow copy shares no state with this instance.
			return (WebTrafficProtectionXmlData)this.MemberwiseClone();
		}

		/// <summary>
		/// Takes the values of sourceData and returns an audit record for each audited value that
		/// changed.
		/// </summary>
		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, WebTrafficProtectionXmlData sourceData)
		{
			List<AuditXmlData> result = new List<AuditXmlData>();

			// Each value is compared before it is taken, so only real changes are audited. An
			// identical sourceData returns an empty list.
			if (this.AllowUserToConfigureWebTrafficProtection != sourceData.AllowUserToConfigureWebTrafficProtection)
			{
				// The record is built before the assignment below, so OldValue still holds the
				// previous value.
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.WebTrafficProtectionXmlData_AllowUserToConfigureWebTrafficProtection, NewValue = sourceData.AllowUserToConfigureWebTrafficProtection.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToConfigureWebTrafficProtection.ToString(), UserID = user });
				this.AllowUserToConfigureWebTrafficProtection = sourceData.AllowUserToConfigureWebTrafficProtection;
			}
			if (this.BlockPotentialThreats != sourceData.BlockPotentialThreats)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.WebTrafficProtectionXmlData_BlockPotentialThreats, NewValue = sourceData.BlockPotentialThreats.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.BlockPotentialThreats.ToString(), UserID = user });
				this.BlockPotentialThreats = sourceData.BlockPotentialThreats;
			}

			return result;
		}
	}
}
