/*
 * Defines the upgrade step for installations at version 9.3.0, built on MSSQLAndSQLiteUpgrader. It
 * names its SQLite script file and its wizard pages. Its version hooks change nothing:
 * configuration migration returns the cached configuration as it is, and cleanup does no work.
 */
using System;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;
using Enterprise.VssUpgradeUtility.Data;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.MSSQL;
using Enterprise.VssUpgradeUtility.SQLite;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility.DataMigration95
{
    public class UpgraderFrom93 : MSSQLAndSQLiteUpgrader
    {
        public override Version UpgradingFrom
        {
            get { return new Version(9, 3, 0); }
        }

        public override string SQLiteUpgradeScript
        {
            get { return "SQLite831-951UpgradeScript.sql"; }
        }

        /// <summary>
        /// The same array is returned for standard and premium runs, so both see these four pages
        /// in this order.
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
            return VssConfigCache.Config;
        }

        public override void CleanUpSpecificToVersion()
        {
        }
    }
}
