/*
 * Reads the database connection settings kept under a machine-wide registry key and turns such
 * settings into an Entity Framework connection over SQL Server. GetVssConnectionStringFromRegistry
 * fills a DBConnectionXmlData from the registry values, and it uses SecureRegistry to decrypt the
 * stored password. CreateEntityConnection then builds the provider and entity connection strings
 * from that data. The registry key also supplies a culture string, and GetEnumDescription reads
 * the DescriptionAttribute text of an enum value.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using ZENVIVIO.Business.CommonSDK;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors.Repository;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.Foundation;

namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    #region Helper classes

    /// <summary>
    /// A leading "%%" marks a value as encrypted, so EncryptString leaves an already marked value
    /// unchanged and DecryptString returns an unmarked value as it is; "abc" becomes "%%" plus its
    /// cipher text, and decrypting that gives "abc" again.
    /// </summary>
    public class SecureRegistry
    {
        public static string EncryptString(string srcStr)
        {
            string str = srcStr;
            // Because of this check, encrypting twice gives the same result as encrypting once.
            if (!srcStr.StartsWith("%%"))
            {
                CryptoTypes types = CryptoTypes.TripleDES;
                Crypto40 tdes = new Crypto40(types);
                str = "%%" + tdes.Encrypt(srcStr);
            }
            return str;
        }

        public static string DecryptString(string srcStr)
        {
            string str = srcStr;
            if (srcStr.StartsWith("%%"))
            {
                CryptoTypes types = CryptoTypes.TripleDES;
                Crypto40 tdes = new Crypto40(types);
                // Substring(2) removes the two-character "%%" marker before the cipher text goes
                // to Crypto40.
                str = tdes.Decrypt(srcStr.Substring(2));
            }
            return str;
        }
    }

    public class Utility40
    {
        // Returns a connection string to the EES database
        // by using information in the registry.
        public const string BaseRegistryKey = @"SOFTWARE\Elveto Software\Enterprise";

        /// <summary>
        /// Any value missing from the key becomes an empty string, and a missing or unparsable
        /// IntegratedSecurity value becomes false.
        /// </summary>
        public static DBConnectionXmlData GetVssConnectionStringFromRegistry()
        {
            // Populates a DBConnectionXmlData with the Zenvivio.dll
            // serialized version of the database connection string.
            DBConnectionXmlData dbConnection = new DBConnectionXmlData();
            dbConnection.DBTypeID = 1;
            RegistryKey dataKey = null;
            // OpenSubKey without the writable flag opens the key read-only.
            dataKey = Registry.LocalMachine.OpenSubKey(BaseRegistryKey);
            try
            {
                dbConnection.DataSource =
                    dataKey.GetValue("DataSource", string.Empty).ToString();
                dbConnection.InitialCatalog =
                    dataKey.GetValue("InitialCatalog", string.Empty).ToString();
                dbConnection.UserID =
                    dataKey.GetValue("UserID", string.Empty).ToString();
                bool intSec = false;
                // Like the other values this one defaults to empty, so a missing or unparsable
                // IntegratedSecurity value leaves intSec false.
                bool.TryParse(dataKey.GetValue("IntegratedSecurity", string.Empty).ToString(), out intSec);
                dbConnection.IsIntegratedSecurity = intSec;
                // A password stored without the "%%" marker is used as stored, and a marked one is
                // decrypted first.
                dbConnection.PasswordClearText =
                    SecureRegistry.DecryptString(
                        dataKey.GetValue("Password", string.Empty).ToString());
            }
            finally
            {
                // The registry handle is released in the finally block, so it is freed even when
                // one of the reads throws.
                if (dataKey != null)
                {
                    dataKey.Dispose();
                }
            }
            return dbConnection;
        }

        // Returns culture info string for e.g. "en".
        public static string CultureInfoString()
        {
            string cultureInfo = "EN";
            string defaultCultureInfo = "EN";
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(BaseRegistryKey))
                {                    
                    // If the value is absent, the default "EN" is returned. Any exception, such as
                    // a missing key or a value that is not a string, is swallowed, and then the
                    // initial "EN" is kept.
                    cultureInfo = (string)key.GetValue("CultureInfo", defaultCultureInfo);
                }
            }
            catch (Exception)
            {
                // Ignore.
            }
            return cultureInfo;
        }

        // Gets the string description of an enum type value.
        public static string GetEnumDescription(Enum value)
        {
            string description = "";
            try
            {
                // The enum member is found by the name that ToString returns. If the value is
                // undefined, for example 5 in an enum without 5, ToString gives "5", so no field
                // matches, and the exception that follows is caught and leaves the description
                // empty.
                FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
                DescriptionAttribute[] attributes =
                       (DescriptionAttribute[])fieldInfo.GetCustomAttributes(
                       typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    description = attributes[0].Description;
                }
                else
                {
                    description = value.ToString();
                }
            }
            catch
            {
                // ignore
            }
            return description;
        }

        public static EntityConnection CreateEntityConnection(
            string schema, DBConnectionXmlData dbc)
        {
            SqlConnectionStringBuilder sqlConnection =
                new SqlConnectionStringBuilder();
            sqlConnection.DataSource = dbc.DataSource;
            sqlConnection.InitialCatalog = dbc.InitialCatalog;
            sqlConnection.IntegratedSecurity = dbc.IsIntegratedSecurity;
            // The user name and password are set only for SQL authentication; with integrated
            // security the Windows identity is used instead.
            if (!dbc.IsIntegratedSecurity)
            {
                sqlConnection.UserID = dbc.UserID;
                sqlConnection.Password = dbc.PasswordClearText;
            }
            sqlConnection.PersistSecurityInfo = true;
            // MultipleActiveResultSets allows more than one open data reader on the same
            // connection at a time.
            sqlConnection.MultipleActiveResultSets = true;

            string SQLConnectionString = sqlConnection.ToString();

            EntityConnectionStringBuilder entityConnection =
                 new EntityConnectionStringBuilder();

            entityConnection.Provider = "System.Data.SqlClient";

            entityConnection.ProviderConnectionString =
                SQLConnectionString.ToString();

            entityConnection.Metadata =
                "res://*/" + schema + ".csdl|" +
                "res://*/" + schema + ".ssdl|" +
                "res://*/" + schema + ".msl";

            // The connection is returned unopened, and the caller owns it and must dispose it.
            return new EntityConnection(
                entityConnection.ToString());
        }

    }

    #endregion
}
