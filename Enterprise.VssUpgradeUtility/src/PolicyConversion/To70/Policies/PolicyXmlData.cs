namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies
{
	using System;
	using System.Xml.Serialization;
	using System.IO;

	/// <summary>
	/// Base policy xml data class used to serialize the policy's Xml that is stored in the database.
	/// </summary>
	[Serializable]
	[XmlRoot("Policy")]
	public class PolicyXmlData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PolicyXmlData"/> class.
		/// </summary>
		public PolicyXmlData()
		{
			// If the stored XML has no iOSDeviceSettings element, this default instance is kept.
			this.iOSDeviceManagement = new IOSXmlData();
		}

		[XmlElement("iOSDeviceSettings")]
		public IOSXmlData iOSDeviceManagement { get; set; }

		/// <summary>
		/// Converts a Xml string to a PolicyXmlData instance.
		/// </summary>
		/// <param name="policyXml">Policy Xml string.</param>
		/// <returns>PolicyXmlData instance.</returns>
		public static PolicyXmlData FromXmlString(string policyXml)
		{
			// Xml policy data is saved to the database without a Xml declaration, so we need to add the declaration to make the deserialization work.
			policyXml = "<?xml version=\"1.0\"?>" + policyXml;

			using (StringReader reader = new StringReader(policyXml))
			{
				// Deserialize throws InvalidOperationException if the root is not "Policy" or the
				// text is malformed. A null policyXml becomes just the declaration, which has no
				// root and also throws.
				XmlSerializer serializer = new XmlSerializer(typeof(PolicyXmlData));

				PolicyXmlData policyData = (PolicyXmlData)serializer.Deserialize(reader);
				reader.Close();

				return policyData;
			}
		}
	}
}
