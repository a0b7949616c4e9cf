/*
 * Carries one database connection's settings as XML attributes, with the password kept in
 * encrypted form. The password setter encrypts through SecureRegistry, the getter returns the
 * stored encrypted text, and UnencryptedPassword decrypts on demand. Clone and Update both copy
 * every field into another instance, but each takes a different path for the password, so both
 * must follow that encryption rule.
 */
namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public sealed class DbConnectionString
    {
        private string _connectionName;
        private bool _isActive;
        private string _provider;
        private string _dataSource;
        private string _initialCatalog;
        private bool _integratedSecurity;
        private string _userID;
        private string _password;

        /// <summary>
        /// Starts every string as empty and both flags as false, so a fresh instance has no null
        /// fields.
        /// </summary>
        public DbConnectionString()
        {
            this._connectionName = string.Empty;
            this._isActive = false;
            this._provider = string.Empty;
            this._dataSource = string.Empty;
            this._initialCatalog = string.Empty;
            this._integratedSecurity = false;
            this._userID = string.Empty;
            this._password = string.Empty;
        }

        /// <summary>
        /// Assigns the fields directly, so password is stored exactly as passed and does not go
        /// through the encrypting setter; a clear-text argument stays clear text here.
        /// </summary>
        public DbConnectionString(string connectionName, bool isActive, string provider, string dataSource, string initialCatalog, bool integratedSecurity,
                                string userId, string password)
        {
            _connectionName = connectionName;
            _isActive = isActive;
            _provider = provider;
            _dataSource = dataSource;
            _initialCatalog = initialCatalog;
            _integratedSecurity = integratedSecurity;
            _userID = userId;
            _password = password;
        }

        [XmlAttribute("ConnectionName", DataType="string")]
        public string ConnectionName
        {
            get
            {
                return this._connectionName;
            }
            set
            {
                this._connectionName = value;
            }
        }

        [XmlAttribute("IsActive", DataType="boolean")]
        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                this._isActive = value;
            }
        }

        [XmlAttribute("Provider", DataType="string")]
        public string Provider
        {
            get
            {
                return this._provider;
            }
            set
            {
                this._provider = value;
            }
        }

        [XmlAttribute("DataSource", DataType="string")]
        public string DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                this._dataSource = value;
            }
        }

        [XmlAttribute("InitialCatalog", DataType="string")]
        public string InitialCatalog
        {
            get
            {
                return this._initialCatalog;
            }
            set
            {
                this._initialCatalog = value;
            }
        }

        [XmlAttribute("IntegratedSecurity", DataType="boolean")]
        public bool IntegratedSecurity
        {
            get
            {
                return this._integratedSecurity;
            }
            set
            {
                this._integratedSecurity = value;
            }
        }

        [XmlAttribute("UserID", DataType="string")]
        public string UserID
        {
            get
            {
                return this._userID;
            }
            set
            {
                this._userID = value;
            }
        }

        /// <summary>
        /// Reading returns the stored encrypted form; writing takes clear text and stores its
        /// encrypted form.
        /// </summary>
        [XmlAttribute("Password", DataType="string")]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = SecureRegistry.EncryptString(value);
            }
        }

        /// <summary>
        /// Not written to XML; decrypts the stored text each time it is read.
        /// </summary>
        [XmlIgnore]
        public string UnencryptedPassword
        {
            get
            {
                return SecureRegistry.DecryptString(this._password);
            }
        }

        /// <summary>
        /// Builds the copy through the public setters, so the password is first decrypted and then
        /// encrypted again by the Password setter, ending as the encrypted form of the same clear
        /// text.
        /// </summary>
        public DbConnectionString Clone()
        {
            return new DbConnectionString
                {
                    ConnectionName = this._connectionName, 
                    IsActive = this._isActive, 
                    Provider = this._provider, 
                    DataSource = this._dataSource, 
                    InitialCatalog = this._initialCatalog,
                    IntegratedSecurity = this._integratedSecurity,
                    UserID = this._userID,
                    Password = this.UnencryptedPassword
                };
        }

        /// <summary>
        /// Copies fields straight from chgData and puts its Password getter value, which is already
        /// encrypted, into _password without encrypting it again. All eight fields are replaced,
        /// and a null chgData throws.
        /// </summary>
        public void Update(DbConnectionString chgData)
        {
            this._connectionName = chgData.ConnectionName;
            this._isActive = chgData.IsActive;
            this._provider = chgData.Provider;
            this._dataSource = chgData.DataSource;
            this._initialCatalog = chgData.InitialCatalog;
            this._integratedSecurity = chgData.IntegratedSecurity;
            this._userID = chgData.UserID;
            this._password = chgData.Password;
        }

        public void ToLogger(string tagString)
        {
        }
    }

}
