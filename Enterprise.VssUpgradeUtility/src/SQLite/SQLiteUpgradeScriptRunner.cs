using Enterprise.SQLite;

namespace Enterprise.VssUpgradeUtility.SQLite
{
    /// <summary>
    /// Runs an upgrade script on the site's SQLite database file.
    /// </summary>
    public static class SQLiteUpgradeScriptRunner
    {
        public static void Run(string sqliteDatabasePath, string scriptsFolderPath, string scriptFileName)
        {
            new SQLiteManagerTools().RunSqlScript(sqliteDatabasePath, scriptsFolderPath, scriptFileName);
        }
    }
}
