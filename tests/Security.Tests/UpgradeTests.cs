/*
 * Runs the upgrade and migration programs end to end against SQLite files. The upgrade test builds
 * a current database, cuts it back to look like version 7.0.1, and runs the upgrader's entry
 * point. It then checks the version, the recreated tables and the rewritten policy fields, runs
 * the upgrader again, and requires the file to be byte-for-byte unchanged. The migration test
 * seeds a fixture database with events and copies it into a second SQLite file through a migrator
 * subclass. A last test feeds malformed argument lists to the migration utility's entry point; the
 * "ServiceSite" collection keeps these tests from running in parallel with others in it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.SiteUpgrade;
using Enterprise.VssUpgradeUtility.Data;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using PolicyXmlData = Enterprise.Arsenal.PolicyXmlData;
using Xunit;

namespace Security.Tests
{
    [Collection("ServiceSite")]
    public class UpgradeTests
    {
        /// <summary>
        /// Passes args as the single string[] argument of the assembly's Main, so the program must
        /// take string[] and return an int exit code; an exception thrown in Main comes out of
        /// Invoke wrapped in TargetInvocationException and fails the test.
        /// </summary>
        private static int RunProgram(Assembly program, params string[] args)
        {
            return (int)program.EntryPoint.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Opens its own connection, outside the data layer, so that raw SQL can reshape the file;
        /// a string of semicolon-separated statements runs in this one call.
        /// </summary>
        private static void Execute(string databasePath, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + databasePath))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The migrator opens its SQL Server end from a DBConnectionXmlData; one of type SQLite opens
        /// SQLiteDatabasePath as it stands when that end is first used, here a second file.
        /// </summary>
        private sealed class SQLiteToSQLiteMigrator : DatabaseMigratorEnhanced
        {
            public SQLiteToSQLiteMigrator(string source, string destination)
            {
                // The source path feeds SourceDBAL, and the destination end is given the SQLite
                // type only, with no path yet.
                Initialize(MigrationPath.FromSqliteToSql, source, new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.SQLite });
                Assert.NotNull(SourceDBAL);
                // Has to come after Initialize, since the destination path is only read when that
                // end is first used.
                SQLiteDatabasePath = destination;
            }
        }

        [Fact]
        public void TheUpgradeUtilityBringsAnOldDatabaseToTheCurrentVersionAndLeavesACurrentOneAlone()
        {
            // For the whole test, the volatile data folder points at a fresh temp folder and 7.0.1
            // is declared the current database version.
            string folder = ProductRegistryValue.NewTempFolder();
            using (new ProductRegistryValue("VolatileDataRepository", folder))
            using (new ProductRegistryValue("CurrentDBVersion", "7.0.1"))
            try
            {
                // The definitions URL is on the loopback address, so any fetch the upgrader makes
                // stays on this machine.
                VssConfigCache.SaveConfig(new VssConfig { LumensionDefsUrl = "http://127.0.0.1:1/vendors-products.xml" });
                string path = Utility.GetSQLiteFilePath();
                IDBAL dbal = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.SQLite }, path);
                string siteGuid = Guid.NewGuid().ToString(), policyGuid = Guid.NewGuid().ToString();
                dbal.SaveSite(new SiteData { SITEGUID = siteGuid, SITENAME = "Site", HOSTNAME = "localhost", CREATEDAT = DateTime.UtcNow, UPDATEDAT = DateTime.UtcNow });
                var policy = new PolicyXmlData { GUID = policyGuid, Name = "Old", SiteGUID = siteGuid, RegistrationCode = "OLD-CODE", UpdatedAt = DateTime.UtcNow };
                policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction = 4;
                dbal.SavePolicy(policy);
                // A 7.0.1 database lacks the tables of 7.1, 9.3 and 10.1.
                Execute(path, "DROP TABLE ANDROID_ACCESSCODE; DROP TABLE DEVICE_CONTROL_AUDIT; DROP TABLE FIREWALL_TEMPLATE; UPDATE VERSION SET VERSION = '7.0.1';");

                // With no arguments, a zero exit code means the upgrade succeeded.
                Assert.Equal(0, RunProgram(typeof(SiteDataUpgrader).Assembly));

                Assert.Equal(DatabaseManagement.CURRENT_ZENVIVIO_VERSION, dbal.GetDatabaseVersion());
                Assert.True(SiteUpgradeHelper.IsSiteDataUpgraded());
                // A count of 3 means all three dropped tables were recreated by the upgrade.
                Assert.Equal(3, dbal.ConnectionBuilder.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE name IN ('ANDROID_ACCESSCODE', 'DEVICE_CONTROL_AUDIT', 'FIREWALL_TEMPLATE')", new object()));
                PolicyXmlData upgraded = dbal.GetPolicyByGuid(policyGuid);
                // The upgrade rewrote the seeded policy: "OLD-CODE" became empty and the intrusion
                // action went from 4 to 1.
                Assert.Equal(string.Empty, upgraded.RegistrationCode);
                Assert.Equal(1, upgraded.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction);

                // Pooled connections are closed first, so no open handle stands between the data
                // layer and the file when its bytes are read.
                SQLiteConnection.ClearAllPools();
                byte[] current = File.ReadAllBytes(path);
                Assert.Equal(0, RunProgram(typeof(SiteDataUpgrader).Assembly));
                SQLiteConnection.ClearAllPools();
                // Identical bytes show that a second run leaves an already current database
                // untouched.
                Assert.Equal(current, File.ReadAllBytes(path));
            }
            finally
            {
                // Clearing the pools releases the database file so the folder can be deleted.
                SQLiteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheMigratorCopiesTheSitesTablesAndReportingDataToTheOtherDatabase()
        {
            // The fixture provides the seeded site, policy and agent that the assertions below
            // read back from the destination.
            using (var source = new DataLayerFixture())
            {
                // This one scan with no threats is why exactly one history row is expected at the
                // end.
                source.Dbal.AddScanEvent(new ScanEventEID { AgentGuid = source.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan,
                    ScanAt = DateTime.UtcNow, ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty, ScannedFiles = 10, ScanThreats = new List<ScanThreatEID>() });
                // The blob is stored under StrongID "S1" and is read back by that key after
                // migration.
                source.Dbal.AddDeviceControlEvents(new List<DeviceControlEventEID> { new DeviceControlEventEID { AgentGuid = source.Agent.AGENTGUID, ScanAt = DateTime.UtcNow,
                    EventType = 12, UserSid = "S-1", Other = "blob", StrongID = "S1" } });
                string destinationPath = Path.Combine(source.Folder, "Destination.db");
                IDBAL destination = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.SQLite }, destinationPath);

                var migrator = new SQLiteToSQLiteMigrator(Path.Combine(source.Folder, "ZENVIVIO.db"), destinationPath);
                // The callback always answers false.
                migrator.Migrate(() => false);

                // The fixture's single agent is the only one counted.
                Assert.Equal(1, migrator.Status.NumberOfMigratedAgents);
                Assert.Equal(source.SiteGuid, destination.GetPolicyByGuid(source.PolicyGuid).SiteGUID);
                Assert.Equal("PC-ONE", destination.GetAgentByGuid(source.Agent.AGENTGUID).AGENTNAME);
                var history = new AgentScanHistory();
                destination.FillAgentScanHistory(source.Agent.AGENTGUID, ref history, "EN");
                Assert.Equal(1, history.Scans.Rows.Count);
                Assert.Equal("blob", destination.GetDeviceControlOtherBlob("S1"));
            }
        }

        [Fact]
        public void TheMigrationUtilityAnswersNonZeroToBadArguments()
        {
            Assembly program = typeof(DatabaseMigratorEnhanced).Assembly;
            // Each malformed argument list must come back as a non-zero exit code rather than zero
            // or an exception.
            Assert.NotEqual(0, RunProgram(program, "1", "127.0.0.1", "ZENVIVIO", "True", "%%secret"));
            Assert.NotEqual(0, RunProgram(program, "SQL", "127.0.0.1", "ZENVIVIO", "True", "sa", "secret"));
        }
    }
}
