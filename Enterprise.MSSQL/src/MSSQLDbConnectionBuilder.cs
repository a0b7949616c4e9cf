/*
 * Builds and stores a SQL Server connection string and hands out connections, Windows
 * impersonators and logging through the IDbConnectionBuilder interface. Init, called directly or
 * from the DBConnectionXmlData constructor, splits a backslash-qualified user ID into user and
 * domain for impersonation. It then composes the connection string with either integrated security
 * or SQL login credentials. BuildConnection and CreateImpersonator only read what Init stored, so
 * Init must run first; the parameterless constructor leaves every field unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Enterprise.Arsenal.Configuration;
using ZENVIVIO.Foundation.Enums;
using ZENVIVIO.Foundation.Data;
using Enterprise.Logging;

namespace Enterprise.MSSQL
{
    public class MSSQLDbConnectionBuilder : IDbConnectionBuilder
    {
        private string _sqlConnectionString;
        /// <summary>
        /// This static variable determines whether connection pooling is enabled or not.
        /// </summary>
        public static bool poolConnections = true;

        public string ConnectionString
        {
            get
            {
                return _sqlConnectionString;
            }
        }

        public string DatabasePrefix
        {
            get
            {
                return @"ZENVIVIO.";
            }
        }

        public DatabaseTypeEnum GetDatabaseType
        {
            get { return DatabaseTypeEnum.MsSqlServer; }
        }

        #region IDbConnectionBuilder Members


        /// <summary>
        /// Does nothing here: the path argument is ignored and the connection string changes only
        /// through Init.
        /// </summary>
        public void ResetConnectionString(string fullPathToDB)
        {
        }

        #endregion
        public MSSQLDbConnectionBuilder()
        {
        }

        public MSSQLDbConnectionBuilder(DBConnectionXmlData dcd)
        {
            // Passes an empty fullPathToDB, which Init does not use.
            Init(dcd.IsIntegratedSecurity, dcd.UserID, dcd.PasswordClearText, dcd.DataSource, dcd.InitialCatalog, String.Empty);
        }

        /// <summary>
        /// Filled by Init and passed unchanged to each impersonator created by CreateImpersonator.
        /// </summary>
        private bool _impersonate;
        private string _user;
        private string _domain;
        private string _password;

        #region IDbConnectionBuilder Members

        public IDbConnection BuildConnection()
        {
            return new SqlConnection(_sqlConnectionString);
        }

        public IDisposable CreateImpersonator()
        {
            // Each call returns a new impersonator that logs on in its constructor when
            // _impersonate is true; the caller must dispose it to restore the thread's identity.
            return new MSSQLThreadImpersonator(_user, _domain, _password, _impersonate);
        }

        [DebuggerStepThrough]
        public string FormatSQLString(string sqlString)
        {
            return sqlString;
        }

        public void DebugLog(string text, params object[] args)
        {
            Logger.Instance.Debug(text, args);
        }

        public void ErrorLog(Exception exception, string text, params object[] args)
        {
            Logger.Instance.Error(exception, text, args);
        }

        #endregion

        public void Init(bool isIntegratedSecurity, string userID, string passwordClearText, string dataSource, string initialCatalog, string fullPathToDB)
        {

            _impersonate = isIntegratedSecurity;
            string[] impersonationInfo = userID.Split('\\');
            _user = impersonationInfo.Length > 1 ? impersonationInfo[1] : impersonationInfo[0];
            _domain = impersonationInfo.Length > 1 ? impersonationInfo[0] : string.Empty;
            _password = passwordClearText;


            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                                                     {
                                                         DataSource = dataSource,
                                                         InitialCatalog = initialCatalog
                                                     };

            // With integrated security no credentials go into the string, and the server sees the
            // thread's Windows identity, which the impersonator can switch.
            if (isIntegratedSecurity)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.IntegratedSecurity = false;
                // In SQL login mode the whole userID, including any domain part, becomes the login
                // name.
                builder.UserID = userID;
                builder.Password = passwordClearText;
            }
            builder.Pooling = poolConnections;
            _sqlConnectionString = builder.ConnectionString;
        }
    }
}
