/*
 * Carries mail server settings as XML attributes and keeps the authentication password as clear
 * text in memory. The Password attribute encrypts that text when serialized and decrypts it when
 * read back, while PasswordClearText gives direct access and is left out of XML. Clone and Update
 * work on the private fields, so the password moves between instances as clear text with no
 * encrypt or decrypt step.
 */
namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class EmailServerSettingsXmlData
    {

        private string _emailServerName = "";
        /// <summary>
        /// Stays 25 unless the constructor or the XML attribute sets another value.
        /// </summary>
        private int _emailServerPort = 25;
        private bool _authRequired;
        private string _domain = "";
        private string _authUsername = "";
        private string _authPassword = "";
        private string _authFromAddress = "";
        private string _vssAlertstRecipientAddress = "";

        public EmailServerSettingsXmlData()
        {
        }

        /// <summary>
        /// Domain comes last in the parameter list although it is stored beside the server fields,
        /// so callers must pass arguments in exactly this order.
        /// </summary>
        public EmailServerSettingsXmlData(string emailServerName, int emailServerPort, bool authRequired, string authUsername,
                                        string authPassword, string authFromAddress, string vssAlertsRecipientAddress, string domain)
        {
            _emailServerName = emailServerName;
            _emailServerPort = emailServerPort;
            _authRequired = authRequired;
            _domain = domain;
            _authUsername = authUsername;
            _authPassword = authPassword;
            _authFromAddress = authFromAddress;
            _vssAlertstRecipientAddress = vssAlertsRecipientAddress;
        }

        [XmlAttribute("EmailServerName", DataType="string")]
        public string EmailServerName
        {
            get { return this._emailServerName; }
            set { this._emailServerName = value; }
        }

        [XmlAttribute("EmailServerPort", DataType="int")]
        public int EmailServerPort
        {
            get { return this._emailServerPort; }
            set { this._emailServerPort = value; }
        }

        [XmlAttribute("AuthRequired", DataType="boolean")]
        public bool AuthRequired
        {
            get { return this._authRequired; }
            set { this._authRequired = value; }
        }

        [XmlAttribute("Domain", DataType="string")]
        public string Domain
        {
            get { return this._domain; }
            set { this._domain= value; }
        }

        [XmlAttribute("UserName", DataType="string")]
        public string UserName
        {
            get { return this._authUsername; }
            set { this._authUsername = value; }
        }

        [XmlIgnore]
        public string PasswordClearText
        {
            get { return this._authPassword; }
            set { this._authPassword = value; }
        }

        /// <summary>
        /// XML sees only the encrypted form: the getter encrypts _authPassword on each read, and
        /// the setter decrypts the incoming attribute value before storing it.
        /// </summary>
        [XmlAttribute("Password", DataType="string")]
        public string Password
        {
            get { return SecureRegistry.EncryptString(this._authPassword); }
            set { this._authPassword = SecureRegistry.DecryptString(value); }
        }

        [XmlAttribute("FromAddress", DataType="string")]
        public string FromAddress
        {
            get { return this._authFromAddress; }
            set { this._authFromAddress = value; }
        }

        [XmlAttribute("VssAlertsRecipientAddress", DataType="string")]
        public string VssAlertsRecipientAddress
        {
            get { return this._vssAlertstRecipientAddress; }
            set { this._vssAlertstRecipientAddress = value; }
        }

        /// <summary>
        /// The object initializer can set private fields because it runs inside the same class;
        /// this bypasses the Password property, so the clear text is copied as is.
        /// </summary>
        public EmailServerSettingsXmlData Clone()
        {
            return new EmailServerSettingsXmlData { _emailServerName = this._emailServerName, 
                _emailServerPort = this._emailServerPort, 
                _authRequired = this._authRequired, 
                _domain = this._domain,
                _authUsername = this._authUsername, 
                _authPassword = this._authPassword, 
                _authFromAddress = this._authFromAddress, 
                _vssAlertstRecipientAddress = this._vssAlertstRecipientAddress 
            };
        }

        /// <summary>
        /// Overwrites all eight fields from chgData by direct field access; a null chgData throws a
        /// NullReferenceException.
        /// </summary>
        public void Update(EmailServerSettingsXmlData chgData)
        {
            this._emailServerName = chgData._emailServerName;
            this._emailServerPort = chgData._emailServerPort;
            this._authRequired = chgData._authRequired;
            _domain = chgData._domain;
            this._authUsername = chgData._authUsername;
            this._authPassword = chgData._authPassword;
            this._authFromAddress = chgData._authFromAddress;
            this._vssAlertstRecipientAddress = chgData._vssAlertstRecipientAddress;
        }

        public void ToLogger(string tagString)
        {
        }
    }

}
