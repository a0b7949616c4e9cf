using System;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;

namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
    static class Program
    {
        /// <summary>
        /// Arguments: DBTypeID DataSource InitialCatalog IsIntegratedSecurity UserID Password, the
        /// database selected in the console. DBTypeID is the type migrated to: 0 moves the data
        /// from SQL Server into the built-in SQLite database, 1 moves it from SQLite to SQL Server.
        /// Returns 0 on success.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                if (args.Length != 6)
                {
                    Logger.Instance.Error("DatabaseMigrationUtility expects 6 arguments, got {0}.", args.Length);
                    return 1;
                }

                int dbTypeId = int.Parse(args[0]);
                MigrationPath path = dbTypeId == 0 ? MigrationPath.FromSqlToSqlite : MigrationPath.FromSqliteToSql;

                DBConnectionXmlData sqlConnectionData = new DBConnectionXmlData();
                sqlConnectionData.DBTypeID = 1;
                sqlConnectionData.DataSource = args[1];
                sqlConnectionData.InitialCatalog = args[2];
                sqlConnectionData.IsIntegratedSecurity = bool.Parse(args[3]);
                sqlConnectionData.UserID = args[4];
                sqlConnectionData.Password = args[5];

                DatabaseMigratorEnhanced migrator = new DatabaseMigratorEnhanced();
                migrator.Initialize(path, Utility.GetSQLiteFilePath(), sqlConnectionData);

                if (!migrator.IsSchemaVersionsAreSame())
                {
                    Logger.Instance.Error("Source and destination databases have different schema versions.");
                    return 1;
                }

                migrator.Migrate(() => false);
                return 0;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Database migration failed.");
                return 1;
            }
        }
    }
}
