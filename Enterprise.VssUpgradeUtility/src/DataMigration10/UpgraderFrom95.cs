/*
 * Upgrade step for installs at version 9.5.0, built on MSSQLAndSQLiteUpgrader: it names the SQLite
 * script, sets the wizard pages and supplies two version hooks. The configuration hook adjusts
 * Polipo settings under VolatileDataDirPath for web hosting and returns the cached config without
 * changing it. The cleanup hook clears Polipo data in that same path.
 */
using System;
using Enterprise.Arsenal.Configuration;
using Enterprise.VssUpgradeUtility.Enums;
using Enterprise.VssUpgradeUtility.Polipo;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility.DataMigration10
{
    public class UpgraderFrom95 : MSSQLAndSQLiteUpgrader
    {
        public override Version UpgradingFrom { get { return new Version(9,5,0); } }
        public override string SQLiteUpgradeScript { get { return "SQLite951-101UpgradeScript.sql"; } }

        public override WizardPagesEnum[] UpgradePages { get { return _upgradePages; } }
        public override WizardPagesEnum[] UpgradePagesPremium { get { return _upgradePages; } }
        
        /// <summary>
        /// Both page properties return this one array, so a change to its elements shows through
        /// either of them.
        /// </summary>
        private WizardPagesEnum[] _upgradePages = new WizardPagesEnum[] {WizardPagesEnum.Welcome, 
                                                                            WizardPagesEnum.DatabaseConversion,
                                                                            WizardPagesEnum.HealthReportSettings,
                                                                            WizardPagesEnum.Complete};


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
