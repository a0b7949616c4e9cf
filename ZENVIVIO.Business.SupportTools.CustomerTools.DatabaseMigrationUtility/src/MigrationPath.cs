namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
    /// <summary>
    /// Direction of a database migration.
    /// </summary>
    public enum MigrationPath
    {
        FromSqliteToSql = 0,
        FromSqlToSqlite
    }
}
