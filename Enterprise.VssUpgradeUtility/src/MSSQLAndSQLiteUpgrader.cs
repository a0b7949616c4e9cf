using System;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.MSSQL;
using Enterprise.VssUpgradeUtility.SQLite;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility
{
    /// <summary>
    /// The DBTypeID values of DBConnectionXmlData.
    /// </summary>
    public static class DatabaseType
    {
        public const int SQLite = 0;
        public const int SQLServer = 1;
    }

    /// <summary>
    /// One step of the upgrade chain: runs the step's upgrade script on the site's database
    /// (SQLite or SQL Server), then the version-specific configuration change and clean-up.
    /// </summary>
    public abstract class MSSQLAndSQLiteUpgrader
    {
        public event UpgradeStatusChangedEventHandler UpgradeStatusChanged;

        /// <summary>
        /// The database version this step upgrades from.
        /// </summary>
        public abstract Version UpgradingFrom { get; }

        public abstract string SQLiteUpgradeScript { get; }

        /// <summary>
        /// The SQL Server script of the step carries the SQLite script's name with MSSQL in place
        /// of SQLite.
        /// </summary>
        public virtual string MSSQLUpgradeScript
        {
            get { return SQLiteUpgradeScript.Replace("SQLite", "MSSQL"); }
        }

        public abstract WizardPagesEnum[] UpgradePages { get; }

        public abstract WizardPagesEnum[] UpgradePagesPremium { get; }

        /// <summary>
        /// The program data folder of the site (configuration, Polipo ...).
        /// </summary>
        public string VolatileDataDirPath
        {
            get { return Utility.GetAppDataPath(); }
        }

        public abstract IVssConfig MigrateConfigurationSpecificToVersion();

        public abstract void CleanUpSpecificToVersion();

        /// <summary>
        /// Runs the step: the database script, then the configuration change (written to the
        /// configuration file), then the clean-up. Throws when the script fails.
        /// </summary>
        public void Upgrade(DBConnectionXmlData dbConnectionData, string sqliteDatabasePath, string scriptsFolderPath)
        {
            OnUpgradeStatusChanged(DataMigrationStatusEnum.InProgress);
            try
            {
                if (dbConnectionData.DBTypeID == DatabaseType.SQLServer)
                {
                    Logger.Instance.Verbose("Upgrading from {0}: running {1}", UpgradingFrom, MSSQLUpgradeScript);
                    MSSQLUpgradeScriptRunner.Run(dbConnectionData, scriptsFolderPath, MSSQLUpgradeScript);
                }
                else
                {
                    Logger.Instance.Verbose("Upgrading from {0}: running {1}", UpgradingFrom, SQLiteUpgradeScript);
                    SQLiteUpgradeScriptRunner.Run(sqliteDatabasePath, scriptsFolderPath, SQLiteUpgradeScript);
                }

                VssConfigCache.SaveConfig(MigrateConfigurationSpecificToVersion());
                CleanUpSpecificToVersion();
            }
            catch (Exception)
            {
                OnUpgradeStatusChanged(DataMigrationStatusEnum.Failed);
                throw;
            }
            OnUpgradeStatusChanged(DataMigrationStatusEnum.Complete);
        }

        protected void OnUpgradeStatusChanged(DataMigrationStatusEnum status)
        {
            if (UpgradeStatusChanged != null)
            {
                UpgradeStatusChanged(this, new UpgradeStatusChangedEventArgs(UpgradingFrom, status));
            }
        }
    }
}
