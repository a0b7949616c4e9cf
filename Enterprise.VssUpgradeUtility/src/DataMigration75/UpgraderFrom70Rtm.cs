/*
 * Defines the upgrade step for installations at version 7.1.0, built on MSSQLAndSQLiteUpgrader. It
 * supplies the starting version, the SQLite script file name and the wizard pages. Its version
 * hooks both act on the Polipo configuration in VolatileDataDirPath: migration adjusts it before
 * handing back the cached configuration, and cleanup calls PolipoReconciler.Clean on that
 * directory.
 */
using System;
using Enterprise.Arsenal.Configuration;
using Enterprise.VssUpgradeUtility.Data;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.MSSQL;
using Enterprise.VssUpgradeUtility.Polipo;
using Enterprise.VssUpgradeUtility.SQLite;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility.DataMigration75
{
    public class UpgraderFrom70Rtm : MSSQLAndSQLiteUpgrader
    {
        public override Version UpgradingFrom
        {
            get { return new Version(7, 1, 0); }
        }

        public override string SQLiteUpgradeScript
        {
            get { return "SQLite606-607UpgradeScript.sql"; }
        }

        /// <summary>
        /// UpgradePages and UpgradePagesPremium both return this single array. Both editions walk
        /// the same four pages in this order, and editing an element through one property also
        /// changes the other.
        /// </summary>
        private WizardPagesEnum[] _upgradePages = new WizardPagesEnum[]
            {
                WizardPagesEnum.Welcome, 
                WizardPagesEnum.DatabaseConversion, 
                WizardPagesEnum.HealthReportSettings, 
                WizardPagesEnum.Complete
            };

        public override WizardPagesEnum[] UpgradePages
        {
            get { return _upgradePages; }
        }

        public override WizardPagesEnum[] UpgradePagesPremium
        {
            get { return _upgradePages; }
        }

        public override IVssConfig MigrateConfigurationSpecificToVersion()
        {
            PolipoReconciler.AdjustPolipoConfigToEnableWebHosting(VolatileDataDirPath);
            return VssConfigCache.Config;
        }

        public override void CleanUpSpecificToVersion()
        {
            PolipoReconciler.Clean(VolatileDataDirPath);
        }
    }
}
