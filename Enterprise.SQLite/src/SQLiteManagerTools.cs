namespace Enterprise.SQLite
{
    using System;
    using System.IO;
    using System.Data.SQLite;

    /// <summary>
    /// Some tools that are used on Enterprise Manager connections to SQLite
    /// </summary>
    public class SQLiteManagerTools
    {
        /// <summary>
        /// Runs a SQLite script from a file
        /// </summary>
        /// <param name="sqliteDatabasePath">The path to the database where the script needs to run</param>
        /// <param name="scriptsFolderPath">The folder where the scripts file is</param>
        /// <param name="scriptFileName">The filename of the script that needs to be run</param>
        public void RunSqlScript(string sqliteDatabasePath, string scriptsFolderPath, string scriptFileName)
        {
            //we need to create a connection string for our file
            SQLiteConnectionStringBuilder sqliteConnectionStringBuilder = new SQLiteConnectionStringBuilder();
            sqliteConnectionStringBuilder.DataSource = sqliteDatabasePath;
            // No DefaultTimeout is set here, unlike the builder; the command timeout below governs
            // instead.
            sqliteConnectionStringBuilder.DateTimeKind = DateTimeKind.Utc;

            string sqliteConnectionString = sqliteConnectionStringBuilder.ConnectionString;

            //read the script file
            string scriptPath = Path.Combine(scriptsFolderPath, scriptFileName);
            // Throws if the file is missing; the database is not touched until the script has been
            // read.
            string scriptText = File.ReadAllText(scriptPath);

            //Create a connection and a command and execute the whole batch of commands in the SQL file at once
            using (SQLiteConnection sqliteConnection = new SQLiteConnection(sqliteConnectionString))
            {
                sqliteConnection.Open();

                using (SQLiteCommand command = new SQLiteCommand(sqliteConnection))
                {
                    //due to the fact that some updates need to create and recreate the tables
                    //we will execute the full string, instead of splitting the string in commands
                    //on the ';'
                    command.CommandText = scriptText;
                    // The timeout is in seconds (1200 is twenty minutes), because table rebuilds
                    // in upgrade scripts can run long.
                    command.CommandTimeout = 1200;
                    // All statements in the script run in order in one call; if one fails, an
                    // exception is thrown and later statements do not run.
                    command.ExecuteNonQuery();
                }

                sqliteConnection.Close();
            }
        }

        /// <summary>
        /// Creates the database file with the schema of this release, from the script embedded in
        /// this assembly. A file left behind by a failed run is removed so the next start tries again.
        /// </summary>
        /// <param name="sqliteDatabasePath">The path of the database file to create</param>
        public void CreateDatabase(string sqliteDatabasePath)
        {
            string scriptText;
            using (Stream stream = typeof(SQLiteManagerTools).Assembly.GetManifestResourceStream(CREATESCRIPT))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("The embedded SQLite create script is missing.", CREATESCRIPT);
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    scriptText = reader.ReadToEnd();
                }
            }

            string folder = Path.GetDirectoryName(sqliteDatabasePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            SQLiteConnectionStringBuilder sqliteConnectionStringBuilder = new SQLiteConnectionStringBuilder();
            sqliteConnectionStringBuilder.DataSource = sqliteDatabasePath;
            sqliteConnectionStringBuilder.DateTimeKind = DateTimeKind.Utc;

            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(sqliteConnectionStringBuilder.ConnectionString))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand command = new SQLiteCommand(sqliteConnection))
                    {
                        command.CommandText = scriptText;
                        command.CommandTimeout = 1200;
                        command.ExecuteNonQuery();
                    }

                    sqliteConnection.Close();
                }
            }
            catch
            {
                File.Delete(sqliteDatabasePath);
                throw;
            }
        }

        private const string CREATESCRIPT = "Enterprise.SQLite.ZenvivioSQLiteCreateScript.sql";
    }
}
