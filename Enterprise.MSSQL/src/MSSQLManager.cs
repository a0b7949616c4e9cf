/*
 * Tests, creates and provisions the application's SQL Server database, and for most failures
 * returns a DBTestCreateEnum result with a user-facing message instead of throwing. The test,
 * create, schema and detach steps run inside an MSSQLThreadImpersonator built from the same
 * connection data. The server work itself (connection test, schema check, version read, script
 * execution, database creation) goes through the IMSSQLManagerTools held in _sqlManagerTools.
 * CreateSQLDatabase checks the server, creates the database, polls until it accepts connections,
 * runs the schema scripts and compares the stored schema version with the expected one;
 * TestSQLDatabaseConnection does only the checks. MakeUserSysAdmin and DetachExistingSqlDB work
 * against the master database.
 */
using System;
using System.Threading;
using System.IO;
using System.Data.SqlClient;
using System.Security.Principal;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;

namespace Enterprise.MSSQL
{
    public class MSSQLManager : ISQLManager
    {
        /// <summary>
        /// Script names are passed with scriptsFolderPath to RunSqlScript; the first two run in
        /// this order when a schema is created, and the third only when threat definitions are
        /// requested.
        /// </summary>
        private const string SQLCREATESCRIPT = "ZenvivioCreateScript.sql";
        private const string SQLLOCALIZEDCREATESCRIPT = "ZenvivioLocalizedCreationScript.sql";
        private const string SQLLOADTHREATDEFSSCRIPT = "ZenvivioCreateLoadThreatDefsScript.sql";
        /// <summary>
        /// Together these bound the post-create connection poll: 120 attempts with 250 ms sleeps is
        /// roughly 30 seconds.
        /// </summary>
        private const int Database_Create_Times = 120;
        private const int Database_Create_Sleep_Time = 250;

        /// <summary>
        /// Lets callers supply the tools object, so every server-facing call can be replaced.
        /// </summary>
        public MSSQLManager(IMSSQLManagerTools sqlManagerTools)
        {
            _sqlManagerTools = sqlManagerTools;
        }
        public MSSQLManager()
        {
            _sqlManagerTools = new MSSQLManagerTools();
        }

        /// <summary>
        /// Produces the builder for the target catalog; unlike MSSQLDbConnectionBuilder.Init it
        /// does not set Pooling, so the SqlConnectionStringBuilder default applies.
        /// </summary>
        private static SqlConnectionStringBuilder CreateSqlConnectionStringBuilder(DBConnectionXmlData connectionData)
        {
            SqlConnectionStringBuilder retval = new SqlConnectionStringBuilder();
            retval.DataSource = connectionData.DataSource;
            retval.InitialCatalog = connectionData.InitialCatalog;

            if (connectionData.IsIntegratedSecurity == false)
            {
                retval.IntegratedSecurity = false;
                retval.UserID = connectionData.UserID;
                retval.Password = connectionData.PasswordClearText;
            }
            else
            {
                retval.IntegratedSecurity = true;
            }
            return retval;
        }

        /// <summary>
        /// Test an already created and deployed Database
        /// </summary>
        public DBTestCreateEnum TestSQLDatabaseConnection(DBConnectionXmlData connectionData, out string errorMessage)
        {
            // Every return path, success included, overwrites this with a message the caller can
            // show.
            errorMessage = String.Empty;
            // Checked before the try so a null argument surfaces as ArgumentNullException instead
            // of being turned into UnSpecifiedFailure by the catch-all.
            if (connectionData == null)
            {
                throw new ArgumentNullException("connectionData");
            }
            SqlConnectionStringBuilder theSqlConnectionStringBuilder;
            string schemaVersion;
            Version schemaVer;

            try
            {
                bool isIntegratedSecurity = connectionData.IsIntegratedSecurity;
                // If the Windows logon fails, the impersonator's exception lands in the general
                // catch and yields UnSpecifiedFailure; the impersonation is undone before any
                // handler body runs.
                using (new MSSQLThreadImpersonator(connectionData))
                {
                    theSqlConnectionStringBuilder = CreateSqlConnectionStringBuilder(connectionData);

                    // The return value is ignored; only a thrown SqlException matters here, and
                    // the handler below classifies it by error number.
                    _sqlManagerTools.TestConnection(theSqlConnectionStringBuilder);

                    if (!_sqlManagerTools.SchemaExists(theSqlConnectionStringBuilder))
                    {
                        errorMessage = StringResources.MSSQL_Manager_NoSchemaMessage;
                        return DBTestCreateEnum.SchemaDoesNotExist;
                    }
                    
                    schemaVersion = _sqlManagerTools.GetSchemaVersion(theSqlConnectionStringBuilder);

                    schemaVer = null;
                    // An empty version string leaves schemaVer null and gives the cannot-read
                    // message; a malformed non-empty string makes the Version constructor throw,
                    // which the general catch also maps to UnSpecifiedFailure.
                    if (schemaVersion != string.Empty)
                    {
                        schemaVer = new System.Version(schemaVersion);
                    }

                    if (schemaVer == null)
                    {
                        errorMessage = StringResources.MSSQL_Manager_CannotReadDBVersionMessage;
                        return DBTestCreateEnum.UnSpecifiedFailure;
                    }
                    // Version compares component by component and counts missing parts as -1, so a
                    // stored "2.5" is lower than an expected 2.5.0 and reports NeedsUpgrade; only
                    // an exact match reaches the success message.
                    if (schemaVer < DatabaseManagement.CURRENT_ZENVIVIO_VERSION)
                    {
                        errorMessage = StringResources.MSSQL_Manager_UpgradeDBVersionMessage;
                        return DBTestCreateEnum.NeedsUpgrade;
                    }
                    if (schemaVer > DatabaseManagement.CURRENT_ZENVIVIO_VERSION)
                    {
                        errorMessage = StringResources.MSSQL_Manager_DBVersionTooNewMessage;
                        return DBTestCreateEnum.VersionTooHigh;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL Server error 18456 is a login failure. Both messages mask the password.
                if (ex.Number == 18456)
                {
                    errorMessage = String.Format(StringResources.MSSQL_Manager_InvalidCredentialsMessage,
                        connectionData.UserID,
                        "********");
                    Logger.Instance.Trace(String.Format(StringResources.MSSQL_Manager_InvalidCredentialsMessage,
                        connectionData.UserID, "********") + " " + ex.Message);
                    return DBTestCreateEnum.InvalidCredentials;
                }
                // The three known numbers also write their message to the trace log; the unmatched
                // case below sets errorMessage only.
                if (ex.Number == 4060)
                {
                    errorMessage = String.Format(StringResources.MSSQL_Manager_NoDatabaseMessage, connectionData.InitialCatalog);
                    Logger.Instance.Trace(errorMessage + " " + ex.Message);
                    return DBTestCreateEnum.DBDoesNotExist;
                }
                if (ex.Number == -1)
                {
                    errorMessage = String.Format(StringResources.MSSQL_Manager_NoServerMessage, connectionData.DataSource);
                    Logger.Instance.Trace(errorMessage + " " + ex.Message);
                    return DBTestCreateEnum.ServerDoesNotExist;
                }
                //SQLException that's not any of the known ones.
                errorMessage = String.Format(StringResources.MSSQL_Manager_UnspecifiedSQLErrorMessage, ex.Message);
                return DBTestCreateEnum.SQLException;
            }
            catch (Exception ex)
            {
                errorMessage = String.Format(StringResources.MSSQL_Manager_UnspecifiedErrorMessage, ex.Message);
                return DBTestCreateEnum.UnSpecifiedFailure;
            }

            // Reached only when the stored version equals the expected constant, because every
            // other outcome has already returned.
            errorMessage = StringResources.MSSQL_Manager_ConnectionTestSuccessMessage;
            return DBTestCreateEnum.TestConnectionPassed;
        }

        /// <summary>
        /// Adds the specified user as a member of the SQL server's sysadmin role.
        /// </summary>
        /// <param name="connectionData"></param>
        /// <returns></returns>
        public bool MakeUserSysAdmin(DBConnectionXmlData connectionData)
        {
            // Logins and server roles are server-level, so the connection targets master; userName
            // is the builder's UserID, which is filled only for SQL login connection data.
            SqlConnectionStringBuilder sqlSB = CreateSqlConnectionStringBuilder(connectionData);
            sqlSB.InitialCatalog = "master";
            string userName = sqlSB.UserID;
            Logger.Instance.Verbose("MakeUserSysAdmin called for {0}.", userName);

            // Up to three credential sets are tried in turn: the given ones, then the current
            // Windows identity, then the sa login with a fixed password. The first attempt that
            // confirms membership returns true, and changes to sqlSB carry over between attempts.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    switch (i)
                    {
                        case 0:
                            break;
                        case 1:
                            sqlSB.IntegratedSecurity = true;
                            break;
                        case 2:
                            sqlSB.IntegratedSecurity = false;
                            sqlSB.UserID = "sa";
                            sqlSB.Password = "<SA_PASSWORD>";
                            break;
                    }

                    using (SqlConnection theSqlConnection = new SqlConnection(sqlSB.ConnectionString))
                    {
                        // The SqlConnection is never opened; it only carries the connection string
                        // into the Microsoft.Data.SqlClient connection that SMO's ServerConnection
                        // requires.
                        Server server = new Server(new ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(theSqlConnection.ConnectionString)));

                        if (server.Logins[userName].IsMember("sysadmin"))
                        {
                            Logger.Instance.Verbose("User {0} is member of 'sysadmin' role already.", userName);
                            return true;
                        }

                        // Membership is checked again after AddMember; if it is still not
                        // reported, the loop moves on to the next credential set.
                        server.Roles["sysadmin"].AddMember(userName);

                        if (server.Logins[userName].IsMember("sysadmin"))
                        {
                            Logger.Instance.Verbose("User {0} has been added to sysadmin role.", userName);
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the SMO calls, for example insufficient rights under the
                    // current credentials, is logged and the next credential set is tried.
                    Logger.Instance.Verbose("Failed to adjust user permissions. User: {0} Ex: {1}", userName, Utility.GetExMessage(ex));
                    continue;
                }
            }
            Logger.Instance.Verbose("Didn't adjust user <{0}> permissions.", userName);
            return false;    //couldn't change user's permissions.
        }


        public DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, string scriptsFolderPath, out string errorMessage)
        {
            // Defaults to also loading the threat definitions script.
            return CreateSQLDatabase(connectionData, scriptsFolderPath, out errorMessage, true);
        }

        public DBTestCreateEnum CreateSQLDatabase(DBConnectionXmlData connectionData, string scriptsFolderPath, out string errorMessage, bool loadThreatDefScript)
        {
            DBTestCreateEnum retValue = DBTestCreateEnum.UnSpecifiedFailure;

            // Outside the try so the argument exception is not converted into UnSpecifiedFailure
            // by the outer catch.
            if (connectionData == null)
            {
                throw new ArgumentNullException("connectionData");
            }

            try
            {
                errorMessage = String.Empty;
                bool isIntegratedSecurity = connectionData.IsIntegratedSecurity;
                SqlConnectionStringBuilder theSqlConnectionStringBuilder = CreateSqlConnectionStringBuilder(connectionData);

                try
                {
                    using (new MSSQLThreadImpersonator(connectionData))
                    {
                        // Both checks run before creation, so failing either one returns without
                        // changing the server.
                        if (!_sqlManagerTools.ValidateSQLVersion(theSqlConnectionStringBuilder))
                        {
                            errorMessage = StringResources.MSSQL_Manager_InvalidSQLVersionMessage;
                            return DBTestCreateEnum.InvalidSQLVersion;
                        }
                        
                        // SQL login credentials only work when the server accepts SQL Server
                        // authentication; integrated security skips this check.
                        if (!isIntegratedSecurity && !_sqlManagerTools.IsMixedModeEnabled(theSqlConnectionStringBuilder))
                        {
                            errorMessage = StringResources.MSSQL_Manager_InvalidAuthenticationModeMessage;
                            return DBTestCreateEnum.AuthenticationNotMixedMode;
                        }

                        _sqlManagerTools.CreateDatabase(theSqlConnectionStringBuilder);
                        // A newly created database may not accept connections right away, so
                        // TestConnection polls; any result other than TestConnectionPassed is
                        // returned with its message.
                        retValue = TestConnection(ref errorMessage, theSqlConnectionStringBuilder);
                        if (retValue != DBTestCreateEnum.TestConnectionPassed)
                        {
                            return retValue;
                        }
                    }
                }
                catch (ConnectionFailureException exc)
                {
                    errorMessage = String.Format(StringResources.MSSQL_Manager_DBConnectionFailedMessage, exc.Message);
                    return DBTestCreateEnum.ConnectionFailed;
                }
                catch (SqlException ex)
                {
                    // On error 1801 the handler returns nothing and control falls through to
                    // schema creation, skipping the connection poll because the database already
                    // exists.
                    if (ex.Number != 1801)               //if that's not an already exists error
                    {
                        errorMessage = ex.Message;
                        return DBTestCreateEnum.SQLException;
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    errorMessage = e.Message;
                    return DBTestCreateEnum.InvalidCredentials;
                }

                // Schema creation also runs when the database already existed (error 1801).
                // CreateZenvivioDatabaseSchema skips the scripts if a schema version is already
                // present.
                retValue = CreateZenvivioDatabaseSchema(ref errorMessage, connectionData, scriptsFolderPath,
                                                     theSqlConnectionStringBuilder, loadThreatDefScript);
            }
            catch (Exception ex)
            {
                // Catches what the inner handlers do not, such as a failed Windows logon in the
                // impersonator or an error while building the connection string.
                Logger.Instance.Error("Database Create Error: ", ex);
                Logger.Instance.Verbose("CreateSQLDatabase failed to create the database. EX: {0}", Utility.GetExMessage(ex));
                errorMessage = string.Format(StringResources.MSSQL_Manager_UnspecifiedDBCreateMessage, Utility.GetExMessage(ex));
                return DBTestCreateEnum.UnSpecifiedFailure;
            }
            return retValue;
        }

        /// <summary>
        /// Calls TestConnection up to 120 times and stops at the first true result. retValue
        /// changes only on an exception or on success, so a false after an earlier exception keeps
        /// that exception's result and message. If every attempt returns false without throwing,
        /// the result is UnSpecifiedFailure and errorMessage is left as the caller set it.
        /// </summary>
        private DBTestCreateEnum TestConnection(ref string errorMessage, SqlConnectionStringBuilder theSqlConnectionStringBuilder)
        {
            DBTestCreateEnum retValue = DBTestCreateEnum.UnSpecifiedFailure;

            int tryTimes = Database_Create_Times;
            // Post-decrement makes the loop run exactly Database_Create_Times times: 120 attempts
            // when tryTimes starts at 120.
            while (tryTimes-- > 0)
            {
                try
                {
                    if (_sqlManagerTools.TestConnection(theSqlConnectionStringBuilder))
                    {
                        retValue = DBTestCreateEnum.TestConnectionPassed;
                        break;
                    }
                }
                catch (SqlException ex)
                {
                    errorMessage = ex.Message;
                    retValue = DBTestCreateEnum.SQLException;
                }
                catch (Exception ex)
                {
                    errorMessage = String.Format(StringResources.MSSQL_Manager_UnspecifiedDBCreateMessage, ex.Message);
                    retValue = DBTestCreateEnum.UnSpecifiedFailure;
                }

                // Also sleeps after the final failed attempt, so a full failure takes at least 120
                // × 250 ms = 30 s.
                Thread.Sleep(Database_Create_Sleep_Time);
            }

            return retValue;
        }

        /// <summary>
        /// Connects to master with the given credentials under impersonation, forces the database
        /// into single-user mode (rolling back open transactions) and then detaches it. Every
        /// failure is only logged, so the caller cannot tell whether the detach happened.
        /// </summary>
        public static void DetachExistingSqlDB(DBConnectionXmlData dbConnectionData, string databaseName)
        {
            try
            {
                SqlConnectionStringBuilder connDetach = new SqlConnectionStringBuilder();
                connDetach.DataSource = dbConnectionData.DataSource;
                connDetach.InitialCatalog = "master";
                if (dbConnectionData.IsIntegratedSecurity)
                {
                    connDetach.IntegratedSecurity = true;
                }
                else
                {
                    connDetach.IntegratedSecurity = false;
                    connDetach.UserID = dbConnectionData.UserID;
                    connDetach.Password = dbConnectionData.PasswordClearText;
                }

                string safeDatabaseName = databaseName ?? string.Empty;
                // ALTER DATABASE cannot take the name as a parameter, so it is bracketed with each
                // "]" doubled to keep it one identifier ("a]b" becomes [a]]b]); sp_detach_db
                // receives the raw name through @dbName.
                string detachCommandText =
                    string.Format(@"ALTER DATABASE [{0}] SET  SINGLE_USER WITH ROLLBACK IMMEDIATE
										EXEC master.dbo.sp_detach_db @dbname = @dbName, @keepfulltextindexfile=N'false'",
                                    safeDatabaseName.Replace("]", "]]"));
                using (new MSSQLThreadImpersonator(dbConnectionData))
                {
                    using (SqlConnection sqlConn = new SqlConnection(connDetach.ConnectionString))
                    {
                        sqlConn.Open();
                        using (SqlCommand cmd = new SqlCommand(detachCommandText, sqlConn))
                        {
                            cmd.Parameters.AddWithValue("@dbName", safeDatabaseName);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("Failed to detach from {0} database. Ex: {1}", databaseName, Utility.GetExMessage(ex));
            }
        }

        private DBTestCreateEnum CreateZenvivioDatabaseSchema(ref string errorMessage, DBConnectionXmlData connectionData, string scriptsFolderPath, SqlConnectionStringBuilder theSqlConnectionStringBuilder)
        {
            // Defaults to loading the threat definitions script.
            return CreateZenvivioDatabaseSchema(ref errorMessage, connectionData, scriptsFolderPath, theSqlConnectionStringBuilder, true);
        }

        private DBTestCreateEnum CreateZenvivioDatabaseSchema(ref string errorMessage, DBConnectionXmlData connectionData, string scriptsFolderPath, SqlConnectionStringBuilder theSqlConnectionStringBuilder, bool LoadThreatDefScript)
        {
            try
            {
                using (new MSSQLThreadImpersonator(connectionData))
                {
                    // The scripts run only when no schema is found, so an existing schema is never
                    // rewritten and only its version is checked.
                    if (!_sqlManagerTools.SchemaExists(theSqlConnectionStringBuilder))
                    {                        
                        _sqlManagerTools.RunSqlScript(theSqlConnectionStringBuilder, scriptsFolderPath, SQLCREATESCRIPT);
                        _sqlManagerTools.RunSqlScript(theSqlConnectionStringBuilder, scriptsFolderPath, SQLLOCALIZEDCREATESCRIPT);
                        
                        if (LoadThreatDefScript)
                        {
                            _sqlManagerTools.RunSqlScript(theSqlConnectionStringBuilder, scriptsFolderPath, SQLLOADTHREATDEFSSCRIPT);
                        }
                    }

                    //The scripts created a .VERSION table with a VERSION field equal to the current schema
                    //definition version. The current installed database schema version should be the same
                    //as the current schema definition version.
                    if (!_sqlManagerTools.SchemaExists(theSqlConnectionStringBuilder))
                    {
                        errorMessage = StringResources.MSSQL_Manager_SchemaNotCreatedMessage;
                        return DBTestCreateEnum.SchemaDoesNotExist;
                    }
                    
                    string schemaVersionString = _sqlManagerTools.GetSchemaVersion(theSqlConnectionStringBuilder);
                    // An empty version string is not special-cased here, so the Version
                    // constructor throws and the general catch returns UnSpecifiedFailure.
                    System.Version schemaVersion = new Version(schemaVersionString);
                    if (schemaVersion < DatabaseManagement.CURRENT_ZENVIVIO_VERSION)
                    {
                        errorMessage = StringResources.MSSQL_Manager_UpgradeDBVersionMessage;
                        return DBTestCreateEnum.NeedsUpgrade;
                    }
                    if (schemaVersion > DatabaseManagement.CURRENT_ZENVIVIO_VERSION)
                    {
                        errorMessage = StringResources.MSSQL_Manager_DBVersionTooNewMessage;
                        return DBTestCreateEnum.VersionTooHigh;
                    }
                }
            }
            catch (SqlException ex)
            {
                errorMessage = ex.Message;
                return DBTestCreateEnum.SQLException;
            }
            catch (FileNotFoundException ex)
            {
                // A missing script file is reported as CannotReadSQLScript with the exception text
                // in the message.
                errorMessage = String.Format(StringResources.MSSQL_Manager_SQLScriptFileNotFoundMessage, ex.Message);
                return DBTestCreateEnum.CannotReadSQLScript;
            }
            catch (Exception ex)
            {
                errorMessage = String.Format(StringResources.MSSQL_Manager_UnspecifiedDBCreateMessage, ex.Message);
                return DBTestCreateEnum.UnSpecifiedFailure;
            }

            // Reached only when the schema exists and its version equals the expected constant.
            errorMessage = StringResources.MSSQL_Manager_DBCreateSuccessMessage;
            return DBTestCreateEnum.DBCreated;
        }

        /// <summary>
        /// Assigned once by a constructor; every server-facing step in this class goes through it.
        /// </summary>
        private IMSSQLManagerTools _sqlManagerTools;
    }
}
