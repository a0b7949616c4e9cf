/*
 * Defines the upgrade step for installations at version 7.0.1, built on MSSQLAndSQLiteUpgrader. It
 * names the SQLite script file to run and the wizard pages to show. It also supplies two version
 * hooks, both working on the Polipo configuration under VolatileDataDirPath: configuration
 * migration adjusts it and then returns the cached configuration, and cleanup passes the same
 * directory to PolipoReconciler.Clean.
 */
using System;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;
using Enterprise.VssUpgradeUtility.Data;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.MSSQL;
using Enterprise.VssUpgradeUtility.Polipo;
using Enterprise.VssUpgradeUtility.SQLite;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility.DataMigration70
{
    public class UpgraderFrom70Beta1 : MSSQLAndSQLiteUpgrader
    {
        public override Version UpgradingFrom
        {
            get { return new Version(7, 0, 1); }
        }

        public override string SQLiteUpgradeScript
        {
            get { return "SQLite605-606UpgradeScript.sql"; }
        }

        /// <summary>
        /// Both page properties return this one array instance. Standard and premium runs therefore
        /// show the same four pages in this order, and a change made through either property shows
        /// in both.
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
