/*
 * Holds the passcode settings of an iOS policy in two shapes: public properties that XmlSerializer
 * reads and writes, and private nullable properties that only the data contract serializer sees.
 * Each private property reports its public value only when its enable flag, or forcePIN, is true,
 * and returns null otherwise, so EmitDefaultValue = false drops it from the contract output. Their
 * setters are empty, so values come in only through the public properties.
 */
namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Password policy xml data that is stored in the database.
	/// </summary>
	[Serializable]
	[DataContract]
	public sealed class IOSPasswordPolicyXmlData : IOSPolicyBase
	{
		#region Serialization attributes

		/// <summary>
		/// Null when forcePIN is false; the empty setter lets the data contract serializer assign
		/// to the member, but whatever it assigns is discarded.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		private bool? allowSimple
		{
			get
			{
				return this.forcePIN ? (bool?)this.allowSimplePolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("allowSimplePolicy")]
		public bool allowSimplePolicy { get; set; }

		[DataMember]
		[XmlElement("forcePIN")]
		public bool forcePIN { get; set; }

		[XmlAttribute("EnableMaxFailedAttempts", DataType = "boolean")]
		public bool EnableMaxFailedAttempts { get; set; }

		/// <summary>
		/// Example: EnableMaxFailedAttempts false with maxFailedAttemptsPolicy 10 yields null, so
		/// no maxFailedAttempts member is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		private int? maxFailedAttempts
		{
			get
			{
				return this.EnableMaxFailedAttempts ? (int?)this.maxFailedAttemptsPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("maxFailedAttemptsPolicy")]
		public int maxFailedAttemptsPolicy { get; set; }

		/// <summary>
		/// Without DataMember, maxGracePeriod and maxInactivity are written only by XmlSerializer,
		/// never into the data contract output.
		/// </summary>
		[XmlElement("maxGracePeriod")]
		public int maxGracePeriod { get; set; }

		[XmlElement("maxInactivity")]
		public int maxInactivity { get; set; }

		[XmlAttribute("EnableMaxPasscodeAgeInDays", DataType = "boolean")]
		public bool EnableMaxPasscodeAgeInDays { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private int? maxPinAgeInDays
		{
			get
			{
				return this.EnableMaxPasscodeAgeInDays ? (int?)this.maxPINAgeInDaysPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("maxPINAgeInDaysPolicy")]
		public int maxPINAgeInDaysPolicy { get; set; }

		[XmlAttribute("EnableMinNonAlphanumericChars", DataType = "boolean")]
		public bool EnableMinNonAlphanumericChars { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private int? minComplexChars
		{
			get
			{
				return this.EnableMinNonAlphanumericChars ? (int?)this.minComplexCharsPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("minComplexCharsPolicy")]
		public int minComplexCharsPolicy { get; set; }

		[XmlAttribute("EnableMinPasscodeLength", DataType = "boolean")]
		public bool EnableMinPasscodeLength { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private int? minLength
		{
			get
			{
				return this.EnableMinPasscodeLength ? (int?)this.minLengthPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("minLengthPolicy")]
		public int minLengthPolicy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private bool? requireAlphanumeric
		{
			get
			{
				// Shares the forcePIN gate with allowSimple, so turning forcePIN off removes both
				// members from the contract output at once.
				return this.forcePIN ? (bool?)this.requireAlphanumericPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("requireAlphanumericPolicy")]
		public bool requireAlphanumericPolicy { get; set; }

		#endregion Serialization attributes
		public IOSPasswordPolicyXmlData()
		{
			this.PayloadDescription = "Configured security-related items.";
			this.PayloadDisplayName = "Passcode";
			// Each instance gets its own new GUID, used as both PayloadIdentifier and PayloadUUID.
			this.PayloadIdentifier = Guid.NewGuid().ToString();
			this.PayloadUUID = this.PayloadIdentifier;
			this.PayloadType = "com.apple.mobiledevice.passwordpolicy";
			this.PayloadVersion = 1;

			// XmlSerializer builds the object through this constructor, so these defaults stay in
			// place for any element missing from the XML being deserialized.
			this.allowSimplePolicy = true;
			this.forcePIN = true;
			this.EnableMaxFailedAttempts = true;
			this.maxFailedAttemptsPolicy = 10;
			this.maxGracePeriod = 0;
			this.maxInactivity = 5;
			this.EnableMaxPasscodeAgeInDays = true;
			this.maxPINAgeInDaysPolicy = 180;
			this.EnableMinNonAlphanumericChars = true;
			this.minComplexCharsPolicy = 1;
			this.EnableMinPasscodeLength = true;
			this.minLengthPolicy = 4;
			this.requireAlphanumericPolicy = false;
		}
	}
}
