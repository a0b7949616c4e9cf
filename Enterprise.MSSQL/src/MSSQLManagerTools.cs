/*
 * Carries out the SQL Server administration steps that MSSQLManager calls through
 * IMSSQLManagerTools: running script files, finding master's data directory, checking the server
 * version and login mode, reading the schema version, creating the database, and opening a test
 * connection. Every method receives connection details as a SqlConnectionStringBuilder, and the
 * methods that need another catalog build a new builder from its string so the caller's builder is
 * not changed. CreateDatabase chains GetMasterConnectionString and GetDatabaseDataPath before it
 * issues CREATE DATABASE. SchemaExists wraps GetSchemaVersion and turns its errors into false,
 * while the other methods let exceptions reach the caller.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal;
using Enterprise.Logging;
using System.Diagnostics;

namespace Enterprise.MSSQL
{
    public class MSSQLManagerTools : IMSSQLManagerTools
    {
        #region IMSSQLManagerTools Members

        /// <summary>
        /// The builder's InitialCatalog decides which database the script runs in, because the USE
        /// line is stripped.
        /// </summary>
        public void RunSqlScript(SqlConnectionStringBuilder connectionData, string scriptsFolderPath, string scriptFileName)
        {
            RunSqlScript(connectionData.ConnectionString, scriptsFolderPath, scriptFileName);
        } 
        
        public void RunSqlScript(string connectionString, string scriptsFolderPath, string scriptFileName)
        {
            // The timing covers both reading the file and executing it, and is logged when the run
            // finishes.
            Stopwatch swatch = Stopwatch.StartNew();
            // If the combined path does not exist, the read below throws FileNotFoundException,
            // which MSSQLManager reports as CannotReadSQLScript.
            string sqlScriptFile = Path.Combine(scriptsFolderPath, scriptFileName);
            Logger.Instance.Debug(@"RunSqlScript (full path): {0}", sqlScriptFile);
            // The placeholder USE statement is removed so the script runs in the catalog given by
            // the connection string.
            string sqlstatement = File.ReadAllText(sqlScriptFile).Replace("USE [--Insert Database Name Here--]", String.Empty);
            
            using (SqlConnection theSqlConnection = new SqlConnection(connectionString))
            {
                // The SqlClient connection only supplies its connection string; SMO connects
                // through its own Microsoft.Data.SqlClient connection built from that string.
                Server server = new Server(new ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(theSqlConnection.ConnectionString)));
                // The script goes through SMO's ExecuteNonQuery rather than SqlCommand, so the
                // whole file is sent as one text.
                server.ConnectionContext.ExecuteNonQuery(sqlstatement);
            }

            Logger.Instance.Debug(@"RunSqlScript for {0} took {1} ms.", sqlScriptFile, swatch.ElapsedMilliseconds);
        }

        public string GetDatabaseDataPath(SqlConnectionStringBuilder MasterDBConnection)
        {
            // Filtering on name with TOP 1 yields at most one row, holding the full path of
            // master's primary data file.
            string SQLStatement = "SELECT TOP 1 filename FROM sysdatabases WHERE name=N'master'";

            using (SqlConnection sqlConn = new SqlConnection(MasterDBConnection.ConnectionString))
            {
                sqlConn.Open();
                SqlCommand cmd = new SqlCommand(SQLStatement, sqlConn);
                SqlDataReader dataReader = cmd.ExecuteReader();
                // With no row, the method throws DirectoryNotFoundException, so CreateDatabase
                // stops before any CREATE DATABASE is sent.
                if (dataReader.Read())
                {
                    // New database files are placed in the same directory as master's data file.
                    return Path.GetDirectoryName(dataReader["filename"].ToString());
                }
                else
                {
                    throw new DirectoryNotFoundException("Could not locate the master database files.");
                }
            }
        }

        public SqlConnectionStringBuilder GetMasterConnectionString(SqlConnectionStringBuilder sqlConnectionStringBuilder)
        {
            // Example: an input with catalog "Db" keeps "Db", while the returned copy points to
            // master.
            SqlConnectionStringBuilder retval = new SqlConnectionStringBuilder(sqlConnectionStringBuilder.ConnectionString);
            retval.InitialCatalog = "master";
            return retval;
        }

        public bool ValidateSQLVersion(SqlConnectionStringBuilder sqlSB)
        {
            // The check runs against master, so it works before the target database exists.
            SqlConnectionStringBuilder tempSB = new SqlConnectionStringBuilder(sqlSB.ConnectionString);
            tempSB.InitialCatalog = "master";

            try
            {
                using (SqlConnection theSqlConnection = new SqlConnection(tempSB.ConnectionString))
                {
                    Server server = new Server(new ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(theSqlConnection.ConnectionString)));
                    // Major version 8 and below are rejected, so only versions 9 and later are
                    // accepted.
                    return server.Version.Major > 8;
                }
            }
            catch (ConnectionFailureException e)
            {
                // The failure is rethrown with only the inner exception's message. MSSQLManager
                // turns it into a ConnectionFailure result.
                throw new ConnectionFailureException(e.InnerException.Message);
            }

        }

        public bool IsMixedModeEnabled(SqlConnectionStringBuilder saConnectionInfo)
        {
            // Clearing the catalog makes the login connect to its default database, so a target
            // database that does not exist yet cannot make this check fail.
            SqlConnectionStringBuilder tempSB = new SqlConnectionStringBuilder(saConnectionInfo.ConnectionString)
                                                    {InitialCatalog = ""};

            using (SqlConnection theSqlConnection = new SqlConnection(tempSB.ConnectionString))
            {
                Server server = new Server(new ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(theSqlConnection.ConnectionString)));
                // Any login mode other than Mixed gives false, and MSSQLManager then returns
                // AuthenticationNotMixedMode when SQL logins are configured.
                return server.Settings.LoginMode == ServerLoginMode.Mixed;
            }
        }

        public string GetSchemaVersion(SqlConnectionStringBuilder configurationConnection)
        {
            // A missing table or database throws here, and SchemaExists is the caller that turns
            // that into false.
            string SQLVersionStatement = @"SELECT VERSION FROM ZENVIVIO.VERSION";
            using (SqlConnection sqlConn = new SqlConnection(configurationConnection.ConnectionString))
            {
                sqlConn.Open();
                using (SqlCommand cmd = new SqlCommand(SQLVersionStatement, sqlConn))
                {
                    SqlDataReader dataReader = cmd.ExecuteReader();
                    // Only the first row is read; with no rows the empty string is returned, which
                    // TestSQLDatabaseConnection treats as an unreadable version.
                    if (dataReader.Read())
                    {
                        // A NULL VERSION value is DBNull, whose ToString gives an empty string, so
                        // it reads the same as a missing row.
                        return dataReader["VERSION"].ToString();
                    }
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Any error, such as a missing table or database, counts as "no schema". So does a missing
        /// row or an empty value.
        /// </summary>
        public bool SchemaExists(SqlConnectionStringBuilder configConnection)
        {
            try
            {
                string schemaVersion = GetSchemaVersion(configConnection);
                if (!String.IsNullOrEmpty(schemaVersion))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        public void CreateDatabase(SqlConnectionStringBuilder theSqlConnectionStringBuilder)
        {
            // The master connection and data directory are resolved first, because the target
            // database cannot be connected to before it exists.
            SqlConnectionStringBuilder masterDBConnection = GetMasterConnectionString(theSqlConnectionStringBuilder);
            string dataDir = GetDatabaseDataPath(masterDBConnection);

            using (SqlConnection sqlConn = new SqlConnection(masterDBConnection.ConnectionString))
            {
                sqlConn.Open();
                // The trimmed name is used for both the database name and its file names.
                string databaseName = theSqlConnectionStringBuilder.InitialCatalog.Trim();
                // Values inside N'...' literals have ' doubled, and the bracketed name has ]
                // doubled. The file names embed the current major version. For example, database
                // "Db" with major version 5 gives "Db_5_DATA.MDF".
                string SQLStatement =
                    string.Format(
                        @"CREATE DATABASE [{0}] ON PRIMARY (NAME = N'{3}_{2}_DATA', FILENAME = N'{1}\{3}_{2}_DATA.MDF', SIZE = 8, FILEGROWTH = 10) LOG ON (NAME = N'{3}_{2}_LOG', FILENAME = N'{1}\{3}_{2}_LOG.LDF', SIZE = 3, FILEGROWTH = 10)",
                        databaseName.Replace("]", "]]"), dataDir.Trim().Replace("'", "''"), DatabaseManagement.CURRENT_ZENVIVIO_VERSION.Major,
                        databaseName.Replace("'", "''"));

                // The full statement, including the data path, is written to the debug log before
                // it runs.
                Logger.Instance.Debug("Create Database String: " + SQLStatement);

                using (SqlCommand cmd = new SqlCommand(SQLStatement, sqlConn))
                {
                    // If the database already exists this throws SqlException 1801, which
                    // MSSQLManager lets pass so that schema creation still runs.
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Either returns true or throws. It never returns false.
        /// </summary>
        public bool TestConnection(SqlConnectionStringBuilder sqlConnectionStringBuilder)
        {
            bool retValue = false;

            using (SqlConnection sqlConn = new SqlConnection(sqlConnectionStringBuilder.ConnectionString))
            {
                // Open throws SqlException on a login failure or an unreachable server, and
                // callers map its Number to a result code.
                sqlConn.Open();
                retValue = true;
            }

            return retValue;
        }
        #endregion
    }
}
