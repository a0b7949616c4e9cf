namespace Enterprise.SQLite
{
    using System;
    using System.Data;
    using System.IO;
    using System.Data.SQLite;
    using ZENVIVIO.Foundation.Data;
    using ZENVIVIO.Foundation.Enums;

    /// <summary>
    /// Build a SQLite connection.
    /// </summary>
    public class SQLiteDbConnectionBuilder : IDbConnectionBuilder
    {
        /// <summary>
        /// Stays null until a path is supplied through the path constructor, Init or
        /// ResetConnectionString.
        /// </summary>
        private string _sqliteConnectionString;

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _sqliteConnectionString;
            }
        }

        /// <summary>
        /// Gets the database owner prefix.
        /// </summary>
        public string DatabasePrefix
        {
            get
            {
                // There is no owner prefix, so prefixed names rely on FormatSQLString removing
                // "ZENVIVIO.".
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the connection database type.
        /// </summary>
        public DatabaseTypeEnum GetDatabaseType
        {
            get
            {
                return DatabaseTypeEnum.SQLite;
            }
        }

        /// <summary>
        /// Create an impersonator login object.
        /// </summary>
        /// <returns>IDisposable impersonator.</returns>
        public IDisposable CreateImpersonator()
        {
            // No impersonation happens for a file database, so callers must accept a null return
            // when they dispose it.
            return null;
        }

        /// <summary>
        /// Create a database connection.
        /// </summary>
        /// <returns>IDbConnection object.</returns>
        public IDbConnection BuildConnection()
        {
            // Each call returns a new connection that has not been opened, and the caller owns and
            // disposes it. With the parameterless constructor and no later Init, the connection
            // string is null here.
            return new SQLiteConnection(_sqliteConnectionString);
        }

        /// <summary>
        /// FormatSQLString upper-cases the SQL while callers name their parameters in any case, so
        /// every new SQLite command matches parameter names without regard to case.
        /// </summary>
        static SQLiteDbConnectionBuilder()
        {
            SQLiteConnection.Changed += (sender, e) =>
            {
                SQLiteCommand command = e.Command as SQLiteCommand;
                if (e.EventType == SQLiteConnectionEventType.NewCommand && command != null)
                {
                    command.Parameters.NoCase = true;
                }
            };
        }

        /// <summary>
        /// Initializes a new instance of the SQLiteDbConnectionBuilder class.
        /// </summary>
        public SQLiteDbConnectionBuilder()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SQLiteDbConnectionBuilder class.
        /// </summary>
        /// <param name="fullPathToDB">File path to database.</param>
        public SQLiteDbConnectionBuilder(string fullPathToDB)
        {
            Init(false, string.Empty, string.Empty, string.Empty, string.Empty, fullPathToDB);
        }

        /// <summary>
        /// Sets the SQLite connection string to connect to the database at the given file.
        /// </summary>
        /// <param name="fullPathToDB">File path to database.</param>
        public void ResetConnectionString(string fullPathToDB)
        {
            Init(false, string.Empty, string.Empty, string.Empty, string.Empty, fullPathToDB);
        }

        /// <summary>
        /// Format a SQL string for execution.
        /// </summary>
        /// <param name="sqlString">Original SQL string.</param>
        /// <returns>Formatted SQL string.</returns>
        public string FormatSQLString(string sqlString)
        {
            // The text outside single-quoted string literals is upper-cased first, and the later
            // replacements match only upper-case tokens there; literals are kept as written. For
            // example "select isnull(a,0) from zenvivio.t" becomes "SELECT IFNULL(A,0) FROM T".
            string[] parts = sqlString.Split('\'');
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = parts[i].ToUpper().
                    Replace("ZENVIVIO.", string.Empty).
                    Replace("ISNULL(", "IFNULL(").
                    Replace("SUBSTRING(", "SUBSTR(");
            }

            return string.Join("'", parts);
        }

        /// <summary>
        /// Logging method for debug style calls.
        /// </summary>
        /// <param name="text">Debug text string.</param>
        /// <param name="args">Client debug values.</param>
        public void DebugLog(string text, params object[] args)
        {
            Logging.Logger.Instance.Debug(text, args);
        }

        /// <summary>
        /// Logging method for error style calls.
        /// </summary>
        /// <param name="exception">Error exception.</param>
        /// <param name="text">Error text string.</param>
        /// <param name="args">Client error values.</param>
        public void ErrorLog(Exception exception, string text, params object[] args)
        {
            Logging.Logger.Instance.Error(exception, text, args);
        }

        /// <summary>
        /// Initialize the connection builder.
        /// </summary>
        /// <param name="isIntegratedSecurity">Whether integrated security is used. Not used for SQLite.</param>
        /// <param name="userID">Database logon ID. Not used for SQLite.</param>
        /// <param name="passwordClearText">Database logon password. Not used for SQLite.</param>
        /// <param name="dataSource">SQL server name. Not used for SQLite.</param>
        /// <param name="initialCatalog">Database/schema to connect to. Not used for SQLite.</param>
        /// <param name="fullPathToDB">Path to the database file.</param>
        public void Init(bool isIntegratedSecurity, string userID, string passwordClearText, string dataSource, string initialCatalog, string fullPathToDB)
        {
            // Only the file path is used; the logon and server arguments are accepted so that
            // callers can share one signature with other builders.
            SQLiteConnectionStringBuilder scsb = new SQLiteConnectionStringBuilder
            {
                DataSource = fullPathToDB,
                DateTimeKind = DateTimeKind.Utc,
                DefaultTimeout = 60
            };
            // The string is rebuilt on every call, so the last path given always wins.
            _sqliteConnectionString = scsb.ConnectionString;

            // A database file that does not exist yet is created with the current schema.
            if (!string.IsNullOrEmpty(fullPathToDB) && !File.Exists(fullPathToDB))
            {
                new SQLiteManagerTools().CreateDatabase(fullPathToDB);
            }
        }
    }
}
