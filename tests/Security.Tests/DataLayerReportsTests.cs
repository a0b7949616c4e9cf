using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The data of the reports, read through ScheduledReportQueries (the service's IReportQueries
    /// over IDBAL) from what the agents' events stored.
    /// </summary>
    public class DataLayerReportsTests
    {
        private static ScheduledReportQueries Queries(DataLayerFixture db)
        {
            // All report queries read English labels for the fixture's site.
            return new ScheduledReportQueries("EN", db.SiteGuid, db.Dbal, null);
        }

        private static ReportCriteria Criteria()
        {
            // Local dates two days back to one day ahead. Any local offset still keeps an event
            // stamped an hour before UtcNow inside the window.
            return new ReportCriteria { StartDate = DateTime.Now.AddDays(-2), EndDate = DateTime.Now.AddDays(1) };
        }

        /// <summary>
        /// One quick scan of the fixture agent, an hour ago, with one threat and one trace.
        /// </summary>
        private static void ScanWithAThreat(DataLayerFixture db)
        {
            db.Dbal.AddScanEvent(new ScanEventEID
            {
                AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan, ScanAt = DateTime.UtcNow.AddHours(-1),
                ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty, FoundThreats = 1,
                ScanThreats = new List<ScanThreatEID> { new ScanThreatEID { ThreatID = 44239, ThreatActionID = 1, ScanTraces = new List<ScanTraceEID> { new ScanTraceEID { Data = @"C:\bad.exe", TypeID = 1 } } } }
            });
        }

        [Fact]
        public void ThreatReportsFindTheThreatOfAScan()
        {
            using (var db = new DataLayerFixture())
            {
                ScanWithAThreat(db);
                var queries = Queries(db);
                string error = null;

                Assert.True(queries.GetExecutiveSummaryReportData(Criteria(), out var summary, ref error));
                // "PC-ONE" is the fixture agent's name, which every machine-level report below is
                // expected to show.
                Assert.Equal("PC-ONE", Assert.Single(Assert.Single(summary).TopTenInfectedMachines).LabelName);
                Assert.Equal("Generic virus", Assert.Single(summary[0].TopTenThreats).LabelName);
                Assert.True(queries.GetInfectedMachineDetailReportData(Criteria(), out var infectedDetail, ref error));
                Assert.Equal("PC-ONE", Assert.Single(infectedDetail).AgentName);
                Assert.True(queries.GetInfectedMachineSummaryReportData(Criteria(), out var infectedSummary, ref error));
                Assert.Single(infectedSummary);
                Assert.True(queries.GetThreatCountByMachineReportData(Criteria(), out var countByMachine, ref error));
                Assert.Single(countByMachine);
                Assert.True(queries.GetTop25InfectedMachinesReportData(Criteria(), out var top25, ref error));
                Assert.Equal(1, Assert.Single(top25).ThreatCount);
                Assert.True(queries.GetThreatFoundDetailReportData(Criteria(), out var found, ref error));
                Assert.Single(found);
                Assert.True(queries.GetThreatSeverityDetailReportData(Criteria(), out var severityDetail, ref error));
                Assert.Single(severityDetail);
                Assert.True(queries.GetThreatSeveritySummaryReportData(Criteria(), out var severitySummary, ref error));
                Assert.NotEmpty(severitySummary);
                // A query that succeeds leaves error untouched, so it is still null after all of
                // them.
                Assert.Null(error);
            }
        }

        [Fact]
        public void AgentListByPolicyListsTheScannedAgentsOfThePolicy()
        {
            using (var db = new DataLayerFixture())
            {
                // An agent with no scan is left out of the list by policy, yet it counts as
                // active: 2 is the fixture agent plus this one.
                db.NewAgent("PC-NEVER-SCANNED");
                ScanWithAThreat(db);
                string error = null;
                Assert.True(Queries(db).GetAgentListByPolicyReportData(Criteria(), out var agents, ref error));
                Assert.Equal("PC-ONE", Assert.Single(agents).AgentName);
                Assert.Equal(2, Queries(db).GetActiveAgentsCount());
            }
        }

        [Fact]
        public void FirewallReportsSumTheStatisticsOfTheDay()
        {
            using (var db = new DataLayerFixture())
            {
                var today = DateTime.UtcNow;
                // Every statistics date is set to today so each daily report finds its section.
                // Each list holds one row for hour 1.
                db.Dbal.AddFirewallEvent(new FirewallEventEID
                {
                    AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.FirewallStatistcs, ThreatDefVersion = "100", UserName = "user",
                    StatisticsDate = today, IDSStatisticsDate = today, WebFilterStatisticsDate = today, NetworkStatisticsDate = today, FilterStatisticsDate = today, HIPSStatisticsDate = today,
                    FirewallFilterStats = new List<FirewallFilterStatsEID> { new FirewallFilterStatsEID { Hour = 1, BlockedByFiltersRules = 1, BlockedByNetworkRules = 2, BlockedByApplicationRules = 3 } },
                    FirewallHIPSStats = new List<FirewallHIPSStatsEID> { new FirewallHIPSStatsEID { Hour = 1, CodeInjectionAttempts = 4, ProcessTerminationAttempts = 5 } },
                    FirewallIDSStats = new List<FirewallIDSStatsEID> { new FirewallIDSStatsEID { Hour = 1, HighIntrusions = 6, LowIntrusions = 7, MediumIntrusions = 8, PortScanIntrusions = 9 } },
                    FirewallNetworkStats = new List<FirewallNetworkStatsEID> { new FirewallNetworkStatsEID { Hour = 1, TcpInBytes = 1000, TcpInPackets = 10 } },
                    FirewallWebFilterStats = new List<FirewallWebFilterStatsEID> { new FirewallWebFilterStatsEID { Hour = 1, Advertisements = 11, Popups = 12 } }
                });
                var queries = Queries(db);
                string error = null;

                Assert.True(queries.GetFirewallDailyIntrusionsBlockedData(Criteria(), out var intrusions, ref error));
                // 6 is the HighIntrusions of the single hour row, so one row and no summing across
                // rows.
                Assert.Equal(6, Assert.Single(intrusions).HighIntrusions);
                Assert.True(queries.GetFirewallNetworkActivityDailyActivityReportData(Criteria(), out var network, ref error));
                Assert.NotEmpty(network);
                // The web filter report returns that hour's counts, so Advertisements reads back
                // as 11.
                Assert.True(queries.GetFirewallWebFilteringReportData(Criteria(), out var webFilter, ref error));
                Assert.Equal(11, Assert.Single(webFilter).Advertisements);
            }
        }

        [Fact]
        public void PatchReportsFindMissingAndAppliedPatches()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.UpdatePatchManufacturersAndProducts(new List<PatchManufacturerDAO> { new PatchManufacturerDAO { MANUFACTURERID = 1, ManufacturerName = "Maker" } },
                    new List<PatchProductDAO> { new PatchProductDAO { PRODUCTID = 2, ManufacturerID = 1, ProductName = "Product" } });
                // Two patches with the same product. Each patch's digest doubles as its title,
                // which is what the reports return.
                foreach (var digest in new[] { "MISSING", "APPLIED" })
                {
                    db.Dbal.SavePatch(new PatchDAO { ProductID = 2, ManufacturerID = 1, PatchFileDigest = digest, PatchTitle_EN = digest, PatchTitle_DE = digest, PatchTitle_IT = digest,
                        PatchSeverity = 20, ReleasedAt = DateTime.UtcNow.AddDays(-10) });
                }
                long missing = db.Dbal.GetPatchIdFromFileDigest("MISSING"), applied = db.Dbal.GetPatchIdFromFileDigest("APPLIED");
                db.Dbal.SaveAgent_Patch(new Agent_PatchDAO { PatchID = missing, AgentGuid = db.Agent.AGENTGUID, PolicyGuid = db.PolicyGuid, PatchStatus = (int)PatchStatusEnum.Missing, ScannedAt = DateTime.UtcNow });
                // Both patches start as Missing. Only "APPLIED" is then moved to Installed, so
                // each detail report holds exactly one patch.
                db.Dbal.SaveAgent_Patch(new Agent_PatchDAO { PatchID = applied, AgentGuid = db.Agent.AGENTGUID, PolicyGuid = db.PolicyGuid, PatchStatus = (int)PatchStatusEnum.Missing, ScannedAt = DateTime.UtcNow });
                db.Dbal.UpdateAgentPatchStatus(db.Agent.AGENTGUID, applied, (int)PatchStatusEnum.Installed, DateTime.UtcNow);
                // One failed-patch alert on the missing patch gives the single row of the alerts
                // report.
                db.Dbal.SaveNeedsRebootOrFailedPatchAlert(AlertTypeEnum.FailedPatch, db.PolicyGuid, db.Agent.AGENTGUID, db.Agent.AGENTNAME, missing);
                var queries = Queries(db);
                string error = null;

                Assert.True(queries.GetMissingPatchesDetailReportData(Criteria(), out var missingDetail, ref error));
                Assert.Equal("MISSING", Assert.Single(missingDetail).PatchTitle);
                Assert.True(queries.GetAppliedPatchesDetailReportData(Criteria(), out var appliedDetail, ref error));
                Assert.Equal("APPLIED", Assert.Single(appliedDetail).PatchTitle);
                Assert.True(queries.GetMissingPatchesSummaryReportData(Criteria(), out var missingSummary, ref error));
                Assert.Single(missingSummary);
                Assert.True(queries.GetAppliedPatchesSummaryReportData(Criteria(), out var appliedSummary, ref error));
                Assert.Single(appliedSummary);
                Assert.True(queries.GetPatchManagementAlertsReportData(Criteria(), out var alerts, ref error));
                Assert.Single(alerts);
                Assert.True(queries.GetManagedProductsReportData(Criteria(), out var products, ref error));
                Assert.NotNull(products);
                Assert.True(queries.GetPatchManagementSummaryReportData(Criteria(), out var summary, ref error));
                // The summary is a dataset, so only its total row count across tables is checked.
                Assert.NotEqual(0, summary.Tables.Cast<System.Data.DataTable>().Sum(t => t.Rows.Count));
            }
        }

        [Fact]
        public void DeviceControlAndWebFilterReportsListTheAgentsEvents()
        {
            using (var db = new DataLayerFixture())
            {
                // Both events are an hour old so they fall inside Criteria's window.
                db.Dbal.AddDeviceControlEvents(new List<DeviceControlEventEID> { new DeviceControlEventEID { AgentGuid = db.Agent.AGENTGUID, ScanAt = DateTime.UtcNow.AddHours(-1),
                    RemoteClientAddress = string.Empty, EventType = 1, UserName = "user", DeviceName = "USB stick", DeviceType = 1, UniqueID = "U1", ModelID = "M1", StrongID = "S1" } });
                db.Dbal.AddURLContentFilteringEvent(new URLContentFilteringEventEID { AgentGUID = db.Agent.AGENTGUID, URL = "http://localhost/bad", Categories = "Gambling",
                    BlockedByCategory = "Gambling", BlockedAt = DateTime.UtcNow.AddHours(-1), RemoteClientAddress = string.Empty });
                var queries = Queries(db);
                string error = null;

                Assert.True(queries.GetDeviceControlDetailReportData(Criteria(), out var devices, ref error));
                Assert.Equal("PC-ONE", Assert.Single(devices).MachineName);
                Assert.True(queries.GetURLsBlockedPerAgentReportData(Criteria(), out var urls, ref error));
                Assert.Single(urls);
            }
        }
            [Fact]
        public void TheDashboardCountsAgentsByTheirLatestDetectionsAndContact()
        {
            using (var db = new DataLayerFixture())
            {
                // These fields change only the object in memory until SaveAgent writes them. The
                // counts below read the database.
                db.Agent.LASTHIGHDETECTIONAT = DateTime.UtcNow.AddDays(-1);
                db.Agent.LASTDETECTIONAT = DateTime.UtcNow.AddDays(-1);
                db.Agent.MOSTSEVERELEVELFOUND = (int)ThreatSeverityEnum.HighlyCritical;
                db.Dbal.SaveAgent(db.Agent);

                Assert.Equal(1, db.Dbal.GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum.HighlyCritical));
                // The count matches the exact level, so the agent is not counted under a different
                // level.
                Assert.Equal(0, db.Dbal.GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum.ExtremelyCritical));
                // The result is indexed by the severity's integer value.
                Assert.Equal(1, db.Dbal.GetAgentCountByThreatDetectionSeverity()[(int)ThreatSeverityEnum.HighlyCritical]);

                var dashboard = new DashboardData();
                db.Dbal.GetAgentCountByPolicyForSeverityLevel(ref dashboard, ThreatSeverityEnum.HighlyCritical, "EN");
                // Column 0 holds the policy name.
                Assert.Equal("Servers", Assert.Single(dashboard.AgentsReportingThreats.Rows.Cast<System.Data.DataRow>())[0]);

                db.Dbal.GetRedYellowGreenResults(RYGQueryType.Threats, ref dashboard, "EN");
                // A highly critical detection a day ago puts the agent in the red count for
                // threats.
                Assert.Equal(1, Assert.Single(dashboard.RedYellowGreen.Rows.Cast<System.Data.DataRow>())["RedCount"]);
                db.Dbal.GetRedYellowGreenResults(RYGQueryType.LastConnectedDate, ref dashboard, "EN");
                // The same agent falls in the green count when judged by its last contact.
                Assert.Equal(1, Assert.Single(dashboard.RedYellowGreen.Rows.Cast<System.Data.DataRow>())["GreenCount"]);
            }
        }
    }
}
