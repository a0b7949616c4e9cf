using System;
using Enterprise.Arsenal.Policy.Extensions;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Policy.MobilePolicy
{
    /// <summary>
    /// WiFi Policy XmlData Class
    /// </summary>
    [Serializable()]
    [DataContract]
    public sealed class WiFiPolicyXmlData : MobilePolicyBase
    {
        /// <summary>
        /// Gets or sets PayloadDisplayName class property
        /// </summary>
        [XmlElement("PayloadDisplayName")]
        [DataMember]
        public override string PayloadDisplayName
        {
            get
            {
                // The name is derived from the SSID on every read. SSID "Office" gives "WiFi
                // (Office)", and an empty SSID gives "WiFi ()". The setter discards input, so
                // deserialized data never changes it.
                return string.Format("WiFi ({0})", this.SSID_STR);
            }
            set { }
        }

        /// <summary>
        /// Gets or sets AutoJoin class property
        /// </summary>
        [XmlElement("AutoJoin")]
        [DataMember]
        public bool AutoJoin { get; set; }

        /// <summary>
        /// This is the shared backing field for HIDDEN_NETWORK, the JSON name, and HiddenNetwork,
        /// the XML name, so both always read the same value.
        /// </summary>
        private bool _hiddenNetwork = false;

        /// <summary>
        /// Gets or sets HIDDEN_NETWORK property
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

        /// <summary>
        /// Gets or sets HiddenNetwork class property
        /// </summary>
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

        [XmlElement("WiFiEncryptionType")]
        public WiFiEncryptionType WiFiEncryptionType
        {
            get { return _encryptionType; }
            set { _encryptionType = value; }
        }
        private WiFiEncryptionType _encryptionType;

        [DataMember]
        private string EncryptionType
        {
            // The value is sent as the enum member name, so renaming a WiFiEncryptionType member
            // changes what devices receive. The setter is empty, so the encryption type is
            // restored only from XML.
            get { return this.WiFiEncryptionType.ToString(); }
            set { }
        }

        /// <summary>
        /// Gets or sets Password class property
        /// </summary>
        [XmlElement("Password")]
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets ProxyPACURL class property
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string ProxyPACURL
        {
            get
            {
                // The PAC URL is emitted only for an Auto proxy. For None or Manual the key is
                // dropped, while ProxyPACURLPolicy keeps its value in XML.
                if (this.WiFiProxyType != Enums.WiFiProxyType.Auto)
                {
                    return null;
                }
                return this.ProxyPACURLPolicy;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets ProxyPACURLPolicy class property
        /// </summary>
        [XmlElement("ProxyPACURLPolicy")]
        public string ProxyPACURLPolicy { get; set; }

        [XmlElement("ProxyType")]
        public WiFiProxyType WiFiProxyType
        {
            get { return _proxyType; }
            set { _proxyType = value; }
        }
        private WiFiProxyType _proxyType;

        /// <summary>
        /// Gets or sets ProxyServer class property
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string ProxyServer
        {
            get
            {
                if (this.WiFiProxyType != Enums.WiFiProxyType.Manual)
                {
                    return null;
                }
                return this.ProxyServerPolicy;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets ProxyServerPolicy class property
        /// </summary>
        [XmlElement("ProxyServerPolicy")]
        public string ProxyServerPolicy { get; set; }

        /// <summary>
        /// Gets or sets ProxyPassword class property
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string ProxyPassword
        {
            get
            {
                if (this.WiFiProxyType != Enums.WiFiProxyType.Manual)
                {
                    return null;
                }
                return this.ProxyPasswordPolicy;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets ProxyPasswordPolicy class property
        /// </summary>
        [XmlElement("ProxyPasswordPolicy")]
        public string ProxyPasswordPolicy { get; set; }

        /// <summary>
        /// Gets or sets ProxyServerPort class property
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private int? ProxyServerPort
        {
            get
            {
                // Null only removes the key. With a Manual proxy and port 0, the port is still
                // emitted as 0, because the default of int? is null, not 0.
                if (this.WiFiProxyType != WiFiProxyType.Manual)
                {
                    return null;
                }
                return this.ProxyServerPortPolicy;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets ProxyServerPortPolicy class property
        /// </summary>
        [XmlElement("ProxyServerPortPolicy")]
        public int ProxyServerPortPolicy { get; set; }

        /// <summary>
        /// Gets or sets ProxyUsername class property
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        private string ProxyUsername
        {
            get
            {
                if (this.WiFiProxyType != Enums.WiFiProxyType.Manual)
                {
                    return null;
                }
                return this.ProxyUsernamePolicy;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets ProxyUsernamePolicy class property
        /// </summary>
        [XmlElement("ProxyUsernamePolicy")]
        public string ProxyUsernamePolicy { get; set; }

        /// <summary>
        /// Gets or sets ProxyType class property
        /// </summary>
        [DataMember]
        private string ProxyType
        {
            get { return this.WiFiProxyType.ToString(); }
            set { }
        }

        /// <summary>
        /// Gets or sets ServiceSetIdentifier class property
        /// </summary>
        [XmlElement("ServiceSetIdentifier")]
        public string ServiceSetIdentifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets SSID_STR class property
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
                // Unlike the other JSON-only members, this setter writes through, so SSID_STR read
                // from JSON does set ServiceSetIdentifier.
                this.ServiceSetIdentifier = value;
            }
        }

        /// <summary>
        /// Default Constructor for WiFi class
        /// </summary>
        public WiFiPolicyXmlData()
        {
            this.AutoJoin = false;
            this.WiFiEncryptionType = Enums.WiFiEncryptionType.None;
            this.WiFiProxyType = Enums.WiFiProxyType.None;
            // Proxy strings start empty rather than null. For a Manual proxy they are emitted as
            // empty strings until filled, because EmitDefaultValue only drops null.
            this.ProxyPACURLPolicy = string.Empty;
            this.ProxyServerPolicy = string.Empty;
            this.ProxyPasswordPolicy = string.Empty;
            this.ProxyUsernamePolicy = string.Empty;
            this.PayloadDescription = "Configures wireless connectivity settings.";
            this.ServiceSetIdentifier = string.Empty;
            this.PayloadIdentifier = Guid.NewGuid().ToString();
            this.PayloadUUID = this.PayloadIdentifier;
            this.PayloadType = "com.apple.wifi.managed";
        }

        /// <summary>
        /// Clones a WiFi Policy Xml Data
        /// </summary>
        /// <returns> A WiFiPolicyXmlData </returns>
        public WiFiPolicyXmlData Clone()
        {
            WiFiPolicyXmlData cloneObject = this.CloneObject<WiFiPolicyXmlData>();
            // The identifier and UUID are replaced, so the copy can be told apart from its source.
            // PayloadUUID follows the new identifier, as in the constructor.
            cloneObject.PayloadIdentifier = Guid.NewGuid().ToString();
            cloneObject.PayloadUUID = cloneObject.PayloadIdentifier;
            return cloneObject;
        }
    }
}
