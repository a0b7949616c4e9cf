/*
 * Runs the site data upgrade as the program's entry point: it reads the cached configuration,
 * builds a database access layer for the configured database, and hands both to SiteDataUpgrader
 * with the UpgradeScripts folder. The site is marked upgraded and 0 returned only when that call
 * reports success; a false result or any exception is logged and gives 1.
 */
using System;
using System.IO;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteUpgrade;
using Enterprise.Logging;
using Enterprise.VssUpgradeUtility.Data;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility
{
    static class Program
    {
        /// <summary>
        /// Upgrades the site's database to the current version and marks the site upgraded.
        /// Returns 0 when the site is upgraded, 1 otherwise.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            try
            {
                IVssConfig config = VssConfigCache.Config;
                string sqliteDatabasePath = Utility.GetSQLiteFilePath();
                IDBAL dbal = DatabaseAccessLayerBuilder.Build(config.DBConnectionData, sqliteDatabasePath);
                // The scripts folder is taken from the program's base directory rather than the
                // working directory, so launching from elsewhere still finds it.
                string scriptsFolderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpgradeScripts");

                if (SiteDataUpgrader.Upgrade(dbal, config.DBConnectionData, sqliteDatabasePath, scriptsFolderPath))
                {
                    // Reached only after Upgrade returns true, so a failed run never marks the
                    // site upgraded.
                    SiteUpgradeHelper.SetSiteDataUpgraded();
                    Logger.Instance.Verbose("Site data upgraded to {0}", Enterprise.Arsenal.Data.DatabaseManagement.CURRENT_ZENVIVIO_VERSION);
                    return 0;
                }
                Logger.Instance.Error("Site data was not upgraded.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to upgrade site data.");
            }
            return 1;
        }
    }
}
