using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    /// <summary>
    /// Class to hold the contents of an SCS config file item.
    /// </summary>

    [Serializable]
    public sealed class SiteConnectionStringData
    {
        private string _lastKnownSiteName;
        private bool _isActive;
        private string _provider;
        private bool _integratedSecurity;
        private string _userID;
        private string _password;
        private string _comments;
        private bool _showPoliciesOnStart;
        private string _dataSource;
        private string _initialCatalog;
        private SchemaTypeEnum _dbSchema;
        /// <summary>
        /// This parameterless constructor is used when the XML serializer rebuilds an object. It
        /// sets no fields; the values come from the XML attributes.
        /// </summary>
        private SiteConnectionStringData()
        {
            // for serialize/deserialize
            // all should be added by XML attributes
        }

        /// <summary>
        /// Constructor for required elements
        /// </summary>
        /// <param name="dataSource">Server Name</param>
        /// <param name="initialCatalog">Database Name</param>
        /// <param name="schemaType"></param>
        public SiteConnectionStringData(string dataSource, string initialCatalog, SchemaTypeEnum schemaType)
        {
            // These defaults give a minimal entry: the SqlClient provider, SQL login rather than
            // integrated security, and empty text fields, so the string members are never null.
            _lastKnownSiteName = string.Empty;
            _isActive = false;
            _provider = "System.Data.SqlClient";
            _integratedSecurity = false;
            _userID = string.Empty;
            _password = string.Empty;
            _comments = string.Empty;
            _showPoliciesOnStart = false;
            _dataSource = dataSource;
            _initialCatalog = initialCatalog;
            _dbSchema = schemaType;
        }

        /// <summary>
        /// Constructor for all elements
        /// </summary>
        /// <param name="connectionName"></param>
        /// <param name="isActive"></param>
        /// <param name="provider"></param>
        /// <param name="dataSource"></param>
        /// <param name="initialCatalog"></param>
        /// <param name="integratedSecurity"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="comments"></param>
        /// <param name="showPoliciesOnStart"></param>
        /// <param name="dbSchema"></param>
        public SiteConnectionStringData(string connectionName,
            bool isActive,
            string provider,
            string dataSource,
            string initialCatalog,
            bool integratedSecurity,
            string userId,
            string password,
            string comments,
            bool showPoliciesOnStart,
            SchemaTypeEnum dbSchema)
        {
            // The password is stored exactly as passed, with no encryption. Callers must supply it
            // already encrypted to match what the Password setter would store.
            _lastKnownSiteName = connectionName;
            _isActive = isActive;
            _provider = provider;
            _dataSource = dataSource;
            _initialCatalog = initialCatalog;
            _integratedSecurity = integratedSecurity;
            _userID = userId;
            _password = password;
            _comments = comments;
            _showPoliciesOnStart = showPoliciesOnStart;
            _dbSchema = dbSchema;
        }

        /// <summary>
        /// Last known site/connection name.  Only a reference.
        /// </summary>
        [XmlAttribute("LastKnownSiteName", DataType = "string")]
        public string LastKnownSiteName
        {
            get { return _lastKnownSiteName; }
            set { _lastKnownSiteName = value; }
        }

        /// <summary>
        /// Indicates whether or not the item is active (true) or not (false).
        /// </summary>
        [XmlAttribute("IsActive", DataType = "boolean")]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// Pipe delimited name collection.  Specifies the data provider to be used during data access.
        /// </summary>
        [XmlAttribute("Provider", DataType = "string")]
        public string Provider
        {
            get { return _provider; }
            set { _provider = value; }
        }

        /// <summary>
        /// Name of the server where the database is/shall be contained.
        /// </summary>
        [XmlAttribute("DataSource", DataType = "string")]
        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// Name of the database where the data is/shall be contained.
        /// </summary>
        [XmlAttribute("InitialCatalog", DataType = "string")]
        public string InitialCatalog
        {
            get { return _initialCatalog; }
            set { _initialCatalog = value; }
        }

        /// <summary>
        /// Indicates whether or not integrated security is to be used for database access.
        /// </summary>
        [XmlAttribute("IntegratedSecurity", DataType = "boolean")]
        public bool IntegratedSecurity
        {
            get { return _integratedSecurity; }
            set { _integratedSecurity = value; }
        }

        /// <summary>
        /// UserID to be used for database access (should generally NOT be SA).
        /// </summary>
        [XmlAttribute("UserID", DataType = "string")]
        public string UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        /// <summary>
        /// Password to be used for database access.
        /// </summary>
        [XmlAttribute("Password", DataType = "string")]
        public string Password
        {
            get { return _password; }
            // The field always holds the encrypted form. Callers assign plain text here and read
            // it back with UnencryptedPassword. The getter returns the encrypted text, and that
            // text is what goes into XML.
            set { _password = SecureRegistry.EncryptString(value); }
        }

        /// <summary>
        /// Unencrypted, decrypted Password to be used for database access.
        /// </summary>
        [XmlIgnore]
        public string UnencryptedPassword
        {
            // This decrypts on every read. The plain password is never kept in a field.
            get { return SecureRegistry.DecryptString(_password); }
        }

        /// <summary>
        /// User supplied administration comments.
        /// </summary>
        [XmlAttribute("Comments", DataType = "string")]
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Indicates whether or not policies should be shown on open.
        /// </summary>
        [XmlAttribute("ShowPoliciesOnStart", DataType = "boolean")]
        public bool ShowPoliciesOnStart
        {
            get { return _showPoliciesOnStart; }
            set { _showPoliciesOnStart = value; }
        }

        /// <summary>
        /// Selected database schema type.
        /// </summary>
        [XmlIgnore]
        public SchemaTypeEnum DbSchema
        {
            get { return _dbSchema; }
            set { _dbSchema = value; }
        }

        /// <summary>
        /// Returns an integer value of SchemaTypeEnum.
        /// </summary>
        [XmlAttribute("DbSchemaID", DataType = "int")]
        public int DbSchemaID
        {
            get { return (int)_dbSchema; }
            // The XML carries the schema as its integer value. The cast accepts any integer,
            // including one with no named SchemaTypeEnum member.
            set { _dbSchema = (SchemaTypeEnum)value; }
        }

        /// <summary>
        /// The summary comparison test looks like:{datasource}:{catalog}:{schema}.
        /// Provider/User ID are not considered for comparison.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is SiteConnectionStringData)
            {
                // The earlier "is" test already rules out null, so this check never fires in
                // practice.
                SiteConnectionStringData scsd = obj as SiteConnectionStringData;
                if (object.ReferenceEquals(scsd, null))
                {
                    return false;        // fail - incomplete object
                }
                else if (object.ReferenceEquals(scsd, this))
                {
                    return true;    // pass - we're checking this object against itself
                }
                else
                {
                    // Server and database names are compared case-insensitively, so "SRV1" matches
                    // "srv1". The schema must match exactly. Any other setting, such as
                    // credentials, comments or active state, does not affect equality.
                    return ((DataSource.ToUpper() == scsd.DataSource.ToUpper()) &&
                        (InitialCatalog.ToUpper() == scsd.InitialCatalog.ToUpper()) &&
                        (DbSchema == scsd.DbSchema));
                }
            }
            return false;
        }

        /// <summary>
        /// Provided to help with hashing against the check.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Both names are upper-cased here, as in Equals. Keep the two methods in step: objects
            // that are equal must give the same hash, or hashed collections will lose them.
            return _dataSource.ToUpper().GetHashCode() ^ _initialCatalog.ToUpper().GetHashCode() ^ _dbSchema.GetHashCode();
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        /// <param name="scsd1"></param>
        /// <param name="scsd2"></param>
        /// <returns></returns>
        public static bool operator ==(SiteConnectionStringData scsd1, SiteConnectionStringData scsd2)
        {
            // Object.Equals returns true when both sides are null and false when only one is.
            // Otherwise it calls the Equals override. Calling == inside Equals instead would
            // recurse.
            return Object.Equals(scsd1, scsd2);
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        /// <param name="scsd1"></param>
        /// <param name="scsd2"></param>
        /// <returns></returns>
        public static bool operator !=(SiteConnectionStringData scsd1, SiteConnectionStringData scsd2)
        {
            return !(Object.Equals(scsd1, scsd2));
        }

        /// <summary>
        /// Override of ToString() method to present List representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Lists show this object by its site name. A null name shows as an empty entry.
            return LastKnownSiteName;
        }

        /// <summary>
        /// Method to create a copy of this instance.
        /// </summary>
        /// <returns>SiteConnectionStringData</returns>
        public SiteConnectionStringData Clone()
        {
            // The password is passed in plain form because the Password setter encrypts whatever
            // it receives. Passing the stored encrypted value would wrap it in a second layer of
            // encryption.
            return new SiteConnectionStringData(this._dataSource, this._initialCatalog, this._dbSchema)
            {
                LastKnownSiteName = this._lastKnownSiteName,
                IsActive = this._isActive,
                Provider = this._provider,
                IntegratedSecurity = this._integratedSecurity,
                UserID = this._userID,
                Password = this.UnencryptedPassword,
                Comments = this._comments,
                ShowPoliciesOnStart = this._showPoliciesOnStart
            };
        }

        public void Update(SiteConnectionStringData chgData)
        {
            // Only server and database are checked, with a case-sensitive comparison. The message
            // also names DbSchema, but it is not compared here. chgData must not be null.
            if ((this._dataSource != chgData.DataSource) ||
                (this._initialCatalog != chgData.InitialCatalog))
            {
                throw new System.Exception("DataSource, InitialCatalog, and DbSchema cannot be changed in SCSD class.");
            }

            // Everything except server, database and schema is overwritten from chgData.
            this._lastKnownSiteName = chgData.LastKnownSiteName;
            this._isActive = chgData.IsActive;
            this._provider = chgData.Provider;
            this._integratedSecurity = chgData.IntegratedSecurity;
            this._userID = chgData.UserID;
            // The value is copied straight into the field, not through the Password setter.
            // chgData.Password already returns the encrypted form, so the setter would encrypt it
            // a second time.
            this._password = chgData.Password;
            this._comments = chgData.Comments;
            this._showPoliciesOnStart = chgData.ShowPoliciesOnStart;
        }

        /// <summary>
        /// Nothing is written or logged, whatever tag is passed.
        /// </summary>
        public void ToLogger(string tagString)
        {
        }

        public string ToXmlString()
        {
            // Create serializer and necessary namespaces
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace stops the serializer from adding xsi
            // and xsd declarations to the root element.
            ns.Add("", "");

            // Serialize
            using (StringWriter writer = new StringWriter())
            {
                // Only members marked with XmlAttribute are written, so every setting becomes an
                // attribute on a single element. DbSchema is left out, and its value travels as
                // DbSchemaID.
                XmlSerializer xmlSer = new XmlSerializer(typeof(SiteConnectionStringData));
                xmlSer.Serialize(writer, this, ns);
                string serString = writer.ToString();
                writer.Close();

                // Done
                return serString;
            }
        }

        public static SiteConnectionStringData FromXmlString(string xmlStr)
        {
            // The input must be a complete XML document for this type. If it cannot be parsed,
            // Deserialize throws InvalidOperationException.
            using (StringReader reader = new StringReader(xmlStr))
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(SiteConnectionStringData));
                // The serializer sets every property through its setter, including Password. Any
                // value not present in the XML keeps whatever the private constructor left, which
                // is null for strings and false for flags.
                SiteConnectionStringData dsc = (SiteConnectionStringData)xmlSer.Deserialize(reader);
                reader.Close();
                return dsc;
            }
        }
    }
}
