namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Xml data class that holds the iOS device settings of the policy Xml that is stored in the database.
	/// </summary>
	[Serializable]
	[DataContract]
	public sealed class IOSXmlData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IOSXmlData"/> class.
		/// </summary>
		public IOSXmlData()
		{
			// Both parts exist from construction. When reading XML, an absent element leaves these
			// default objects in place.
			this.PasswordPolicyXml = new IOSPasswordPolicyXmlData();
			this.WiFiPoliciesXml = new IOSWiFiPoliciesXmlData();
		}

		[XmlElement("PasswordPolicyXml", Type = typeof(IOSPasswordPolicyXmlData))]
		[DataMember]
		public IOSPasswordPolicyXmlData PasswordPolicyXml { get; set; }

		/// <summary>
		/// In the stored XML this element is named "WiFiPolicyXml", not after the property.
		/// </summary>
		[XmlElement("WiFiPolicyXml", Type = typeof(IOSWiFiPoliciesXmlData))]
		[DataMember]
		public IOSWiFiPoliciesXmlData WiFiPoliciesXml { get; set; }
	}
}
