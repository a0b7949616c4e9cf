/*
 * Holds one iOS Wi-Fi payload, exposing each setting to XmlSerializer through public properties
 * and to the data contract serializer through private or computed ones. The contract view converts
 * the two enums to strings, names the SSID as SSID_STR, and writes proxy details only for the
 * matching proxy mode: the PAC URL for Auto, and server, port, user name and password for Manual.
 * Both views of the hidden-network flag read and write the same backing field.
 */
namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// WiFi policy xml data that is stored in the database.
	/// </summary>
	[Serializable]
	[DataContract]
	public sealed class IOSWiFiPolicyXmlData : IOSPolicyBase
	{
		#region Private Fields

		private bool _autoJoin;
		private bool _hiddenNetwork;
		private WiFiEncryptionType _encryptionType;
		private WiFiProxyType _proxyType;

		#endregion Private Fields
		#region Serialization attributes

		[DataMember]
		[XmlElement("PayloadDisplayName")]
		public override string PayloadDisplayName
		{
			get
			{
				// Derived from the SSID on every read; for example, SSID "Office" gives "WiFi
				// (Office)". Because the setter is empty, a stored display name is dropped on
				// deserialization.
				return string.Format("WiFi ({0})", this.SSID_STR);
			}
			set
			{
			}
		}

		[DataMember]
		[XmlElement("AutoJoin")]
		public bool AutoJoin
		{
			get
			{
				return _autoJoin;
			}

			set
			{
				_autoJoin = value;
			}
		}

		/// <summary>
		/// Data contract name for the same _hiddenNetwork field that HiddenNetwork exposes to XML,
		/// so both always report the same value.
		/// </summary>
		[DataMember]
		private bool HIDDEN_NETWORK
		{
			get
			{
				return _hiddenNetwork;
			}

			set
			{
				_hiddenNetwork = value;
			}
		}

		[XmlElement("HiddenNetwork")]
		public bool HiddenNetwork
		{
			get
			{
				return _hiddenNetwork;
			}

			set
			{
				_hiddenNetwork = value;
			}
		}

		[DataMember]
		private string EncryptionType
		{
			get
			{
				// Returns the enum name as text, such as "None". The empty setter ignores incoming
				// values, so contract deserialization leaves WiFiEncryptionType at its constructor
				// default.
				return this.WiFiEncryptionType.ToString();
			}
			set
			{
			}
		}

		[XmlElement("WiFiEncryptionType")]
		public WiFiEncryptionType WiFiEncryptionType
		{
			get
			{
				return _encryptionType;
			}

			set
			{
				_encryptionType = value;
			}
		}

		[XmlElement("Password")]
		[DataMember]
		public string Password { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private string ProxyPACURL
		{
			get
			{
				// Null unless the proxy type is Auto; with EmitDefaultValue = false, the member is
				// then omitted.
				return this.WiFiProxyType == WiFiProxyType.Auto ? this.ProxyPACURLPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("ProxyPACURLPolicy")]
		public string ProxyPACURLPolicy { get; set; }

		[XmlElement("ProxyType")]
		public WiFiProxyType WiFiProxyType
		{
			get
			{
				return _proxyType;
			}

			set
			{
				_proxyType = value;
			}
		}

		[DataMember(EmitDefaultValue = false)]
		private string ProxyServer
		{
			get
			{
				return this.WiFiProxyType == WiFiProxyType.Manual ? this.ProxyServerPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("ProxyServerPolicy")]
		public string ProxyServerPolicy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private string ProxyPassword
		{
			get
			{
				return this.WiFiProxyType == WiFiProxyType.Manual ? this.ProxyPasswordPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("ProxyPasswordPolicy")]
		public string ProxyPasswordPolicy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private int? ProxyServerPort
		{
			get
			{
				// Example: Manual with port 8080 writes 8080; any other proxy type gives null and
				// no ProxyServerPort member.
				return this.WiFiProxyType == WiFiProxyType.Manual ? (int?)this.ProxyServerPortPolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("ProxyServerPortPolicy")]
		public int ProxyServerPortPolicy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		private string ProxyUsername
		{
			get
			{
				return this.WiFiProxyType == WiFiProxyType.Manual ? this.ProxyUsernamePolicy : null;
			}
			set
			{
			}
		}

		[XmlElement("ProxyUsernamePolicy")]
		public string ProxyUsernamePolicy { get; set; }

		[DataMember]
		private string ProxyType
		{
			get
			{
				return this.WiFiProxyType.ToString();
			}
			set
			{
			}
		}

		[XmlElement("ServiceSetIdentifier")]
		public string ServiceSetIdentifier { get; set; }

		/// <summary>
		/// Unlike the other private contract members, this one has a working setter, so contract
		/// deserialization fills ServiceSetIdentifier and, through it, the display name.
		/// </summary>
		[DataMember]
		private string SSID_STR
		{
			get
			{
				return this.ServiceSetIdentifier;
			}
			set
			{
				this.ServiceSetIdentifier = value;
			}
		}

		#endregion Serialization attributes

		/// <summary>
		/// Initializes a new instance of the <see cref="IOSWiFiPolicyXmlData"/> class.
		/// </summary>
		public IOSWiFiPolicyXmlData()
		{
			this.AutoJoin = false;
			this.WiFiEncryptionType = WiFiEncryptionType.None;
			this.WiFiProxyType = WiFiProxyType.None;
			// Proxy strings and the SSID start empty rather than null, so the display name reads
			// "WiFi ()" until an SSID is set.
			this.ProxyPACURLPolicy = string.Empty;
			this.ProxyServerPolicy = string.Empty;
			this.ProxyPasswordPolicy = string.Empty;
			this.ProxyUsernamePolicy = string.Empty;
			this.PayloadDescription = "Configures wireless connectivity settings.";
			this.ServiceSetIdentifier = string.Empty;
			// As in the password policy, one fresh GUID serves as both PayloadIdentifier and
			// PayloadUUID.
			this.PayloadIdentifier = Guid.NewGuid().ToString();
			this.PayloadUUID = this.PayloadIdentifier;
			this.PayloadType = "com.apple.wifi.managed";
		}
	}
}
