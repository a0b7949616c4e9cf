using System;
using Enterprise.Arsenal.Configuration;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.Polipo;
using ZENVIVIO.Business.ServiceLibrary.Configuration;


namespace Enterprise.VssUpgradeUtility.DataMigration101
{
    /// <summary>
    /// Upgrade step for installs at version 10.0.1, applying the SQLite 101-to-110 script and a
    /// three-page wizard.
    /// </summary>
    public class UpgraderFrom1001 : MSSQLAndSQLiteUpgrader
    {
        public override Version UpgradingFrom { get { return new Version(10,0,1); } }
        public override string SQLiteUpgradeScript { get { return "SQLite101-110UpgradeScript.sql"; } }

        public override WizardPagesEnum[] UpgradePages { get { return _upgradePages; } }
        public override WizardPagesEnum[] UpgradePagesPremium { get { return _upgradePages; } }

        /// <summary>
        /// Standard and premium editions share this one page list.
        /// </summary>
        private WizardPagesEnum[] _upgradePages = new WizardPagesEnum[] {WizardPagesEnum.Welcome, 
                                                                            WizardPagesEnum.DatabaseConversion,
                                                                            WizardPagesEnum.Complete};

        public override IVssConfig MigrateConfigurationSpecificToVersion()
        {
            var vssConfigLocal = VssConfigCache.Config;
            // SQLite installs keep their existing lookup version.
            if (vssConfigLocal.DBConnectionData.DBTypeID == DatabaseType.SQLServer)
            {
                //For MSSQL we don't want to migrate any old snort rules, so we will force a threat def update.  This does mean that if the USA secondary
                //lookup is set that this will happen passively during a scan but this data doesn't get applied passively right now so can't do it earlier.
                Logging.Logger.Instance.Verbose("SQL Database in use, force threat def update to populate snort rules");
                // Setting the applied lookup version back to 1 makes the next definitions check
                // treat every update as new, so a full download replaces the old rules.
                vssConfigLocal.LastLookupVersionApplied = 1;
            }
            // Runs for both database types, after the lookup reset, before the config is returned.
            PolipoReconciler.AdjustPolipoConfigToEnableWebHosting(VolatileDataDirPath);
            return vssConfigLocal;
        }

        public override void CleanUpSpecificToVersion()
        {
            // Removes the caching proxy files from the volatile data directory once the
            // version-specific migration is done.
            PolipoReconciler.Clean(VolatileDataDirPath);
        }
    }
}
