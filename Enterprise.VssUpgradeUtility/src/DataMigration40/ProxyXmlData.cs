/*
 * Carries proxy settings for XML serialization: address, port, credentials, authentication type, a
 * test download URL, and the outcome of a proxy test as two strings. The password is clear text in
 * memory and is encrypted only through the Password attribute, while PasswordClearText is hidden
 * from XML. Clone and Update copy all twelve fields, so any new field has to be added to both.
 */
namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class ProxyXmlData
    {
        private bool _useProxy;
        /// <summary>
        /// Default value that is kept when the XML has no ProxyDownloadUrl attribute.
        /// </summary>
        private string _proxyDownloadUrl = "http://updates.vendor.example/Spurs/spurs.aspx?ProxyTest=1";
        private bool _useScript;
        private bool _useAuth;
        private string _proxyAddress = "";
        /// <summary>
        /// Starts at 0, and any int is accepted because no range check is made.
        /// </summary>
        private int _proxyPort;
        private string _proxyUser = "";
        private string _proxyPass = "";
        private string _proxyDomain = "";
        /// <summary>
        /// Defaults to NTLM; any string is accepted, since nothing here checks it against a set of
        /// allowed values.
        /// </summary>
        private string _proxyAuthType = "NTLM";
        /// <summary>
        /// TestPassFail and TestResults start as empty rather than null, so they serialize as empty
        /// attributes instead of being left out.
        /// </summary>
        private string _testPassFail = string.Empty;
        private string _testResults = string.Empty;

        public ProxyXmlData()
        {
        }

        [XmlAttribute("UseProxy", DataType="boolean")]
        public bool UseProxy
        {
            get { return this._useProxy; }
            set { this._useProxy = value; }
        }

        [XmlAttribute("UseScript", DataType="boolean")]
        public bool UseScript
        {
            get { return this._useScript; }
            set { this._useScript = value; }
        }

        [XmlAttribute("UseAuth", DataType="boolean")]
        public bool UseAuth
        {
            get { return this._useAuth; }
            set { this._useAuth = value; }
        }

        [XmlAttribute("Address", DataType="string")]
        public string Address
        {
            get { return this._proxyAddress; }
            set { this._proxyAddress = value; }
        }

        [XmlAttribute("Port", DataType="int")]
        public int Port
        {
            get { return this._proxyPort; }
            set { this._proxyPort = value; }
        }

        [XmlAttribute("Username", DataType="string")]
        public string Username
        {
            get { return this._proxyUser; }
            set { this._proxyUser = value; }
        }

        [XmlIgnore]
        public string PasswordClearText
        {
            get { return this._proxyPass; }
            set { this._proxyPass = value; }
        }

        /// <summary>
        /// Encrypts _proxyPass each time XML reads it and decrypts the attribute on write, so
        /// memory keeps only the clear text.
        /// </summary>
        [XmlAttribute("Password", DataType="string")]
        public string Password
        {
            get { return SecureRegistry.EncryptString(this._proxyPass); }
            set { this._proxyPass = SecureRegistry.DecryptString(value); }
        }

        [XmlAttribute("Domain", DataType="string")]
        public string Domain
        {
            get { return this._proxyDomain; }
            set { this._proxyDomain = value; }
        }

        [XmlAttribute("AuthType", DataType="string")]
        public string AuthType
        {
            get { return this._proxyAuthType; }
            set { this._proxyAuthType = value; }
        }

        [XmlAttribute("ProxyDownloadUrl", DataType="string")]
        public string ProxyDownloadUrl
        {
            get { return this._proxyDownloadUrl; }
            set { this._proxyDownloadUrl = value; }
        }

        [XmlAttribute("TestPassFail", DataType="string")]
        public string TestPassFail
        {
            get { return _testPassFail; }
            set { _testPassFail= value; }
        }

        [XmlAttribute("TestResults", DataType="string")]
        public string TestResults
        {
            get { return _testResults; }
            set { _testResults= value; }
        }

        public void ToLogger(string tagString)
        {
        }

        /// <summary>
        /// Sets private fields through the initializer, which bypasses the Password property, so
        /// the clear-text password is copied unchanged; the URL goes through its plain setter,
        /// which has the same effect.
        /// </summary>
        public ProxyXmlData Clone()
        {
            return new ProxyXmlData { _proxyAddress = this._proxyAddress, 
                _proxyAuthType = this._proxyAuthType, 
                _proxyDomain = this._proxyDomain, 
                _proxyPass = this._proxyPass, 
                _proxyPort = this._proxyPort, 
                _proxyUser = this._proxyUser, 
                _useAuth = this._useAuth, 
                _useProxy = this._useProxy, 
                _useScript = this._useScript,
                _testPassFail = this._testPassFail,
                _testResults = this._testResults,
                ProxyDownloadUrl = this._proxyDownloadUrl
            };
        }

        /// <summary>
        /// Replaces every field from chgData, including the test strings, so an Update also
        /// overwrites the current test outcome.
        /// </summary>
        public void Update(ProxyXmlData chgData)
        {
            this._proxyAddress = chgData._proxyAddress;
            this._proxyAuthType = chgData._proxyAuthType;
            this._proxyDomain = chgData._proxyDomain;
            this._proxyPass = chgData._proxyPass;
            this._proxyPort = chgData._proxyPort;
            this._proxyUser = chgData._proxyUser;
            this._useAuth = chgData._useAuth;
            this._useProxy = chgData._useProxy;
            this._useScript = chgData._useScript;
            this._testPassFail = chgData._testPassFail;
            this._testResults = chgData._testResults;
            this._proxyDownloadUrl = chgData.ProxyDownloadUrl;
        }
    } 
}
