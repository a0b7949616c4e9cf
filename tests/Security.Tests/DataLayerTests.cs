/*
 * Integration tests for the database access layer on SQLite: each test opens a fresh fixture,
 * drives the data layer through its public methods, and reads the results back through other
 * methods of the same layer. The fixture builds the layer from a connection description and a file
 * path, then seeds one site, one default policy for that site and one agent under that policy.
 * Several tests then add more rows such as agents, policies, deferred work, events or deploy
 * status, and assert on what is queried, purged or reassigned. Every test disposes its fixture in
 * a using block, so each runs against its own database file in its own temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
using PolicyXmlData = Enterprise.Arsenal.PolicyXmlData;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A data layer on a new SQLite file in a temp folder, built as the service builds it, with
    /// one site, one default policy and one protected agent.
    /// </summary>
    public class DataLayerFixture : IDisposable
    {
        /// <summary>
        /// A new GUID in the folder name gives every fixture its own folder, so tests running in
        /// parallel never share a database file.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "SecurityDataLayer-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Built once in the constructor and shared by every call in a test; all seeding and
        /// assertions go through this one instance.
        /// </summary>
        public readonly IDBAL Dbal;
        /// <summary>
        /// Stored as generated, in lower case. Some queries return GUIDs upper-cased, so tests that
        /// compare against them call ToUpper.
        /// </summary>
        public readonly string SiteGuid = Guid.NewGuid().ToString();
        public readonly string PolicyGuid = Guid.NewGuid().ToString();
        /// <summary>
        /// The agent saved by the constructor; after SaveAgent its AGENTGUID is filled in, which
        /// the tests use as the key for every lookup.
        /// </summary>
        public readonly AgentData Agent;

        /// <summary>
        /// The order is required: the site must exist before the policy that names it, and the
        /// policy before the agent whose POLICYGUID points to it.
        /// </summary>
        public DataLayerFixture()
        {
            // Building with a file path that does not exist yet creates the database file and its
            // schema; the first test checks this by reopening the same path.
            Dbal = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.SQLite }, Path.Combine(Folder, "ZENVIVIO.db"));
            Dbal.SaveSite(new SiteData { SITEGUID = SiteGuid, SITENAME = "Site", HOSTNAME = "localhost", CREATEDAT = DateTime.UtcNow, UPDATEDAT = DateTime.UtcNow });
            // Marked IsDefault so later tests can tell it apart from extra policies, which are
            // saved without the flag.
            Dbal.SavePolicy(new PolicyXmlData { GUID = PolicyGuid, Name = "Servers", SiteGUID = SiteGuid, IsDefault = true, UpdatedAt = DateTime.UtcNow });
            Agent = NewAgent("PC-ONE");
        }

        /// <summary>
        /// Saves and returns a further agent under the fixture's default policy, so tests can add
        /// agents with other names, statuses or contact times.
        /// </summary>
        public AgentData NewAgent(string name)
        {
            // Status ScanComplete and a contact time of now make the agent count as active and
            // recent, the baseline that the status, clone and removal tests change from.
            var agent = new AgentData { AGENTNAME = name, AGENTDOMAIN = "WORKGROUP", AGENTIP = "127.0.0.1", AGENTPORT = 9000, POLICYGUID = PolicyGuid,
                AGENTSTATUS = (int)AgentStatusEnum.ScanComplete, LASTCONTACTAT = DateTime.UtcNow, CREATEDAT = DateTime.UtcNow, UPDATEDAT = DateTime.UtcNow };
            // SaveAgent fills in AGENTGUID on this same object, which is why the returned instance
            // can be used for lookups afterwards.
            Dbal.SaveAgent(agent);
            return agent;
        }

        /// <summary>
        /// Clears the SQLite connection pools first so that pooled connections release the database
        /// file before the folder is deleted.
        /// </summary>
        public void Dispose()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            // If a file is still locked the IOException is swallowed, so cleanup never fails a
            // test; the temp folder may then be left behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class DataLayerTests
    {
        /// <summary>
        /// Checks three things: the file exists after build, a second layer on the same path sees
        /// the fixture's agent, and the stored schema version and type match what the code expects.
        /// </summary>
        [Fact]
        public void BuildCreatesTheDatabaseFileAndOpensItAgainWithItsData()
        {
            using (var db = new DataLayerFixture())
            {
                Assert.True(File.Exists(Path.Combine(db.Folder, "ZENVIVIO.db")));
                // A separate layer instance on the same file; finding the agent through it shows
                // the data was written to disk and not only held by the first instance.
                var reopened = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.SQLite }, Path.Combine(db.Folder, "ZENVIVIO.db"));
                Assert.Equal("PC-ONE", reopened.GetAgentByGuid(db.Agent.AGENTGUID).AGENTNAME);
                Assert.Equal(Enterprise.Arsenal.Data.DatabaseManagement.CURRENT_ZENVIVIO_VERSION, db.Dbal.GetDatabaseVersion());
                Assert.Equal(DatabaseTypeEnum.SQLite, db.Dbal.GetDatabaseType());
            }
        }

        /// <summary>
        /// The SQL Server provider is only configured here, with no file path, and never connects.
        /// An unsupported type such as InternalMySql makes Build throw.
        /// </summary>
        [Fact]
        public void BuildLoadsTheProviderOfTheConfiguredTypeAndRefusesOthers()
        {
            var sqlServer = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.MsSqlServer, DataSource = "127.0.0.1",
                InitialCatalog = "ZENVIVIO", UserID = "sa", PasswordClearText = "secret" }, null);
            Assert.Equal(DatabaseTypeEnum.MsSqlServer, sqlServer.GetDatabaseType());
            Assert.Contains("ZENVIVIO", sqlServer.ConnectionBuilder.ConnectionString);
            // For SQL Server, FormatSQLString returns the statement unchanged, schema prefix
            // included.
            Assert.Equal("SELECT * FROM ZENVIVIO.AGENT", sqlServer.ConnectionBuilder.FormatSQLString("SELECT * FROM ZENVIVIO.AGENT"));

            Assert.Throws<Exception>(() => DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData { DBTypeID = (int)DatabaseTypeEnum.InternalMySql }, null));
        }

        /// <summary>
        /// The default policy survives DeletePolicy because the fixture agent still uses it, while
        /// the unused spare policy is removed. Afterwards only the default key is left.
        /// </summary>
        [Fact]
        public void PoliciesAreSavedReadRenamedAndDeletedOnlyWhenUnused()
        {
            using (var db = new DataLayerFixture())
            {
                var policies = db.Dbal.GetPolicies(db.SiteGuid);
                Assert.True(policies[db.PolicyGuid].IsDefault);
                Assert.Equal("Servers", db.Dbal.GetPolicyByGuid(db.PolicyGuid).Name);

                // Saving a name for a language code must not remove or hide the policy in
                // GetAllPolicies.
                db.Dbal.SavePolicyNameForLanguageCode(db.PolicyGuid, "Serveurs", "DE");
                Assert.Contains(db.Dbal.GetAllPolicies(), p => p.GUID == db.PolicyGuid);

                var spare = new PolicyXmlData { GUID = Guid.NewGuid().ToString(), Name = "Spare", SiteGUID = db.SiteGuid, UpdatedAt = DateTime.UtcNow };
                db.Dbal.SavePolicy(spare);
                // A policy saved without IsDefault is read back as not default.
                Assert.False(db.Dbal.GetPolicies(db.SiteGuid)[spare.GUID].IsDefault);

                db.Dbal.DeletePolicy(db.PolicyGuid);
                db.Dbal.DeletePolicy(spare.GUID);
                Assert.Equal(new[] { db.PolicyGuid }, db.Dbal.GetPolicies(db.SiteGuid).Keys.ToArray());
            }
        }

        /// <summary>
        /// Covers the lookups by GUID, IP, name and domain, and by site, plus the active count. It
        /// then checks that saving an existing agent updates it and that an unknown GUID returns
        /// null.
        /// </summary>
        [Fact]
        public void AgentsAreSavedAndFoundByGuidIpAndName()
        {
            using (var db = new DataLayerFixture())
            {
                Assert.False(string.IsNullOrEmpty(db.Agent.AGENTGUID));
                // SaveAgent also stores a non-empty value readable through
                // GetMagicNumberByAgentGuid.
                Assert.False(string.IsNullOrEmpty(db.Dbal.GetMagicNumberByAgentGuid(db.Agent.AGENTGUID)));
                Assert.Equal("PC-ONE", db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).AGENTNAME);
                Assert.Equal(db.Agent.AGENTGUID, db.Dbal.GetAgentByIP("127.0.0.1").AGENTGUID);
                Assert.Single(db.Dbal.GetAgentsByName("PC-ONE", "WORKGROUP"));
                Assert.Contains(db.Agent.AGENTGUID, db.Dbal.GetAgents(db.SiteGuid).Keys);
                Assert.Equal(1, db.Dbal.GetActiveAgentsCount(db.SiteGuid));

                db.Agent.AGENTNAME = "PC-RENAMED";
                // The object already carries its AGENTGUID, so this save updates the existing row
                // instead of adding a second agent.
                db.Dbal.SaveAgent(db.Agent);
                Assert.Equal("PC-RENAMED", db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).AGENTNAME);
                Assert.Null(db.Dbal.GetAgentByGuid(Guid.NewGuid().ToString()));
            }
        }

        /// <summary>
        /// Each query takes its start time by ref and moves it forward, so calling it again right
        /// away returns nothing.
        /// </summary>
        [Fact]
        public void ChangedAgentsAreReportedOnceAfterTheGivenTime()
        {
            using (var db = new DataLayerFixture())
            {
                var since = DateTime.UtcNow.AddMinutes(-1);
                // A separate copy of the start time, because the first query moves since forward;
                // without this the grouped query would start after the change and find nothing.
                var groupedSince = since;
                Assert.Contains(db.Dbal.GetChangedAgentsAfterDateTime(ref since, db.SiteGuid), a => a.AGENTGUID == db.Agent.AGENTGUID);
                Assert.Empty(db.Dbal.GetChangedAgentsAfterDateTime(ref since, db.SiteGuid));
                // The grouped result has one entry, keyed by the upper-cased GUID of the fixture's
                // policy.
                Assert.Equal(db.PolicyGuid.ToUpper(), Assert.Single(db.Dbal.GetChangedAgentsGroupedByPolicyAfterDateTime(ref groupedSince, db.SiteGuid)).Key);
                Assert.Empty(db.Dbal.GetChangedAgentsGroupedByPolicyAfterDateTime(ref groupedSince, db.SiteGuid));
            }
        }

        /// <summary>
        /// Work is queued for the fixture agent and for a random GUID with no agent. Only the
        /// fixture agent's item shows up, both in its own queue and in the ping list.
        /// </summary>
        [Fact]
        public void DeferredWorkIsQueuedForProtectedAgentsPingedAndPurged()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddDeferredWork(DeferredWorkItemTypeEnum.QuickScan, db.Agent.AGENTGUID, "data", false);
                db.Dbal.AddDeferredWork(DeferredWorkItemTypeEnum.QuickScan, Guid.NewGuid().ToString(), "nobody", false);

                var work = db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID);
                Assert.Equal((int)DeferredWorkItemTypeEnum.QuickScan, Assert.Single(work).DeferredWorkItemTypeID);
                Assert.Equal(db.Agent.AGENTGUID, Assert.Single(db.Dbal.GetAgentsToPing()).AgentGuid);

                // Once the agent is marked as pinged it no longer appears in GetAgentsToPing,
                // although its work item is still queued.
                db.Dbal.UpdatePingStatus(db.Agent.AGENTGUID, true);
                Assert.Empty(db.Dbal.GetAgentsToPing());

                // Purges by the item IDs read back above, so exactly the items that were fetched
                // are removed.
                db.Dbal.PurgeDeferredWork(work.Select(w => w.DeferredWorkItemID).ToList());
                Assert.Empty(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID));

                db.Dbal.AddDeferredWork(DeferredWorkItemTypeEnum.DeepScan, db.Agent.AGENTGUID, "data", false);
                // The item was just added, so the age-based purge keeps it; a second, explicit
                // purge for this agent then removes it.
                db.Dbal.DeferredWorkPurgeItemsOver30Days();
                Assert.Single(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID));
                db.Dbal.DeferredWorkPurge(db.Agent.AGENTGUID, string.Empty);
                Assert.Empty(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID));
            }
        }

        /// <summary>
        /// Work queued for a policy, and work queued for a site, both reach the agent that belongs
        /// to them.
        /// </summary>
        [Fact]
        public void DeferredWorkForAPolicyReachesItsAgents()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddDeferredWorkForPolicy(DeferredWorkItemTypeEnum.UpdatePolicy, "p", db.PolicyGuid, false);
                db.Dbal.AddDeferredWorkForSite(DeferredWorkItemTypeEnum.ThreatUpdate, "s", db.SiteGuid, false);

                // The IDs are sorted descending before comparing, so this assertion depends on
                // UpdatePolicy having the larger numeric value of the two types.
                Assert.Equal(new[] { (int)DeferredWorkItemTypeEnum.UpdatePolicy, (int)DeferredWorkItemTypeEnum.ThreatUpdate },
                    db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID).Select(w => w.DeferredWorkItemTypeID).OrderByDescending(t => t).ToArray());
            }
        }

        /// <summary>
        /// Reconciles the same relayed item twice; the agent still ends up with one queued item, so
        /// repeated reconciliation does not duplicate work.
        /// </summary>
        [Fact]
        public void WorkOfAnAgentThatStoppedRoamingIsQueuedOnceAgain()
        {
            using (var db = new DataLayerFixture())
            {
                var relayed = new List<Enterprise.Arsenal.DeferredWorkQueue.DeferredWork> { new Enterprise.Arsenal.DeferredWorkQueue.DeferredWork {
                    AgentGUID = db.Agent.AGENTGUID, DeferredWorkItemTypeID = (int)DeferredWorkItemTypeEnum.QuickScan, Data = "data" } };

                db.Dbal.ReconcileStoppedToRoamAgents(new List<string>(), relayed);
                db.Dbal.ReconcileStoppedToRoamAgents(new List<string>(), relayed);

                Assert.Equal((int)DeferredWorkItemTypeEnum.QuickScan, Assert.Single(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID)).DeferredWorkItemTypeID);
            }
        }

        /// <summary>
        /// Two audits are added for the same change. The one with UserID "VSS" is not stored, so
        /// only the admin entry is read back.
        /// </summary>
        [Fact]
        public void AuditsOfUsersAreKeptAndThoseOfTheServiceSkipped()
        {
            using (var db = new DataLayerFixture())
            {
                // One minute back so the audits stamped with UtcNow fall after it.
                var before = DateTime.UtcNow.AddMinutes(-1);
                db.Dbal.AddAudits(new List<AuditXmlData>
                {
                    new AuditXmlData { ObjectGuid = db.PolicyGuid, ObjectTypeID = 1, Target = "Servers", FieldID = 2, OldValue = "a", NewValue = "b", UserID = "admin", ChangedAt = DateTime.UtcNow },
                    new AuditXmlData { ObjectGuid = db.PolicyGuid, ObjectTypeID = 1, Target = "Servers", FieldID = 2, OldValue = "b", NewValue = "c", UserID = "VSS", ChangedAt = DateTime.UtcNow }
                });

                var audit = Assert.Single(db.Dbal.GetAuditsAfterDateTime(before));
                Assert.Equal("admin", audit.UserID);
                Assert.Equal("b", audit.NewValue);
            }
        }

        /// <summary>
        /// Saves a run-once report whose RunOnceDate lies a day in the past, which makes it pending
        /// at the current time.
        /// </summary>
        [Fact]
        public void ScheduledReportsAreSavedFoundAndDeleted()
        {
            using (var db = new DataLayerFixture())
            {
                var report = new ScheduledReport { ScheduledReportGuid = Guid.NewGuid().ToString(), JobName = "Weekly", ReportName = "ExecutiveSummary", RunOnce = true,
                    RunAt = DateTime.Now, RunOnceDate = DateTime.Now.AddDays(-1), ReportCriteria = new Enterprise.Arsenal.Reporting.UI.ReportCriteria() };
                db.Dbal.SaveScheduledReport(report);

                var saved = db.Dbal.GetScheduledReportByJobName("Weekly");
                Assert.Equal(report.ScheduledReportGuid, saved.ScheduledReportGuid);
                Assert.True(saved.RunOnce);
                Assert.NotNull(saved.ReportCriteria);
                Assert.Single(db.Dbal.GetScheduledReports());
                Assert.Single(db.Dbal.GetPendingScheduledReports(DateTime.UtcNow));
                // The name check excludes the report's own GUID: the same name is not "in use" for
                // that report but is in use for any other GUID.
                Assert.False(db.Dbal.ScheduledReportNameInUse(report.ScheduledReportGuid, "Weekly"));
                Assert.True(db.Dbal.ScheduledReportNameInUse(Guid.NewGuid().ToString(), "Weekly"));

                // Returns true when a row was deleted; the failure test below expects false when
                // the delete cannot run.
                Assert.True(db.Dbal.DeleteScheduledReport(report.ScheduledReportGuid));
                Assert.Null(db.Dbal.GetScheduledReportByJobName("Weekly"));
            }
        }

        /// <summary>
        /// One alert is saved against both a policy and an agent. It can be read at agent scope and
        /// at policy scope, and removing it for the agent empties the agent-scope result.
        /// </summary>
        [Fact]
        public void AlertsAreSavedReadByScopeAndRemoved()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.SaveAlert(AlertTypeEnum.APAgentInstallationFailed, db.PolicyGuid, db.Agent.AGENTGUID, db.Agent.AGENTNAME, "error 1603");

                Assert.Single(db.Dbal.GetAlertDAOs(ScopeEnum.Agent, db.Agent.AGENTGUID, new[] { AlertTypeEnum.APAgentInstallationFailed }, "EN"));
                Assert.Single(db.Dbal.GetAlerts(ScopeEnum.Policy, db.PolicyGuid, new[] { AlertTypeEnum.APAgentInstallationFailed }, "EN"));

                db.Dbal.RemoveAlert(AlertTypeEnum.APAgentInstallationFailed, db.Agent.AGENTGUID);
                Assert.Empty(db.Dbal.GetAlertDAOs(ScopeEnum.Agent, db.Agent.AGENTGUID, new[] { AlertTypeEnum.APAgentInstallationFailed }, "EN"));
            }
        }
            /// <summary>
            /// A pending deploy with DEPLOYAT one minute in the past is due, so it is picked as the
            /// next agent to deploy. Later reports move it to not pending, and a reschedule changes
            /// its time.
            /// </summary>
            [Fact]
        public void DeployStatusIsKeptPerAgentRescheduledAndDeleted()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.UpdateAgentDeployStatus(new AgentDeployStatusDAO { AGENTGUID = db.Agent.AGENTGUID, AGENTNAMEORIP = "PC-ONE", POLICYGUID = db.PolicyGuid,
                    LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Pending, DEPLOYAT = DateTime.UtcNow.AddMinutes(-1) });
                var status = db.Dbal.GetAgentDeployStatusDataByAgentGuid(db.Agent.AGENTGUID);
                // A non-zero ID shows the first report inserted a row.
                Assert.NotEqual(0, status.AGENTDEPLOYSTATUSID);
                Assert.Equal(status.AGENTDEPLOYSTATUSID, db.Dbal.GetAgentDeployStatusNextAgentToDeploy().AGENTDEPLOYSTATUSID);
                Assert.Single(db.Dbal.GetAgentDeployStatusPending(db.PolicyGuid));
                Assert.Empty(db.Dbal.GetAgentDeployStatusNotPending(db.PolicyGuid));

                // A second report for the same agent updates its row instead of adding one.
                db.Dbal.UpdateAgentDeployStatus(new AgentDeployStatusDAO { AGENTGUID = db.Agent.AGENTGUID, AGENTNAMEORIP = "PC-ONE", POLICYGUID = db.PolicyGuid,
                    LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Success, DEPLOYAT = DateTime.UtcNow });
                // The MSI log is stored on the agent's existing deploy row and comes back in
                // PACKAGEMSILOG.
                db.Dbal.SaveMsiLogToAgentDeployStatus(db.Agent.AGENTGUID, "msi log");
                status = Assert.Single(db.Dbal.GetAgentDeployStatusNotPending(db.PolicyGuid));
                Assert.Equal("msi log", status.PACKAGEMSILOG);
                // With the status now Success, nothing is left to deploy.
                Assert.Null(db.Dbal.GetAgentDeployStatusNextAgentToDeploy());

                // Rescheduling sets DEPLOYAT to the given time; the lookup by name or IP then
                // shows its year.
                db.Dbal.RescheduleDeploy(db.Agent.AGENTGUID, new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                Assert.Equal(2030, db.Dbal.GetAgentDeployStatusDataByAgentNameOrIP("PC-ONE").DEPLOYAT.Year);

                db.Dbal.DeleteAgentDeployStatus(db.Agent.AGENTGUID);
                Assert.Null(db.Dbal.GetAgentDeployStatusDataByAgentGuid(db.Agent.AGENTGUID));
            }
        }

        /// <summary>
        /// A due pending deployment is taken out of the queue when credentials are missing, and the
        /// agent's status becomes Installed.
        /// </summary>
        [Fact]
        public void WithoutCredentialsThePendingDeploymentsAreFlaggedAndLeaveTheQueue()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.UpdateAgentDeployStatus(new AgentDeployStatusDAO { AGENTGUID = db.Agent.AGENTGUID, AGENTNAMEORIP = "PC-ONE", POLICYGUID = db.PolicyGuid,
                    LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Pending, DEPLOYAT = DateTime.UtcNow.AddMinutes(-1) });
                db.Dbal.UpdateAgentDeployStatus_MissingCredentials();
                Assert.Null(db.Dbal.GetAgentDeployStatusNextAgentToDeploy());
                Assert.Equal((int)AgentStatusEnum.Installed, db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).AGENTSTATUS);
            }
        }
            /// <summary>
            /// Adds three URL events dated forty days back and one dated now, plus a quarantine
            /// record with the old scan time, then purges with a cutoff thirty days back.
            /// </summary>
            [Fact]
        public void TheDailyPurgeRemovesOldEventsInChunksAndKeepsQuarantinedAndNewerOnes()
        {
            using (var db = new DataLayerFixture())
            {
                var old = DateTime.UtcNow.AddDays(-40);
                for (int i = 0; i < 3; i++)
                {
                    db.Dbal.AddURLContentFilteringEvent(new Enterprise.Arsenal.Data.EventInsertionDefinition.URLContentFilteringEventEID { AgentGUID = db.Agent.AGENTGUID,
                        URL = "http://localhost/old" + i, BlockedAt = old, RemoteClientAddress = string.Empty });
                }
                db.Dbal.AddURLContentFilteringEvent(new Enterprise.Arsenal.Data.EventInsertionDefinition.URLContentFilteringEventEID { AgentGUID = db.Agent.AGENTGUID,
                    URL = "http://localhost/new", BlockedAt = DateTime.UtcNow, RemoteClientAddress = string.Empty });
                db.Dbal.AddQuarantinedThreats(new Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedThreatEventEID { AgentGuid = db.Agent.AGENTGUID,
                    EventTypeLookupID = (int)AgentEventTypeEnum.Quarantine, ScanAt = old, QuarantinedThreats = new List<Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedThreatEID>
                    { new Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedThreatEID { QuarantineID = "Q1", ThreatID = 44239,
                        QuarantinedTraces = new List<Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedTraceEID>() } } });

                // The second argument is 2 while there are three old rows, yet all three are gone
                // afterwards.
                db.Dbal.PurgeDataOlderThan(DateTime.UtcNow.AddDays(-30), 2);

                // Only the recent URL event is left.
                Assert.Equal("http://localhost/new", Assert.Single(db.Dbal.GetURLContentFilteringAgentHistory(db.Agent.AGENTGUID)).URL);
                var quarantined = new Enterprise.Arsenal.Data.Quarantine.AgentQuarantinedThreats();
                db.Dbal.FillAgentQuarantineThreats(db.Agent.AGENTGUID, ref quarantined, "EN");
                // The quarantine record is older than the cutoff but is still there after the
                // purge.
                Assert.Equal(1, quarantined._AgentQuarantinedThreats.Rows.Count);
            }
        }

        /// <summary>
        /// Marks the fixture agent dead and clears its queued work and URL events. It then adds two
        /// agents with similar names and checks which one DeleteClonedAgents removes.
        /// </summary>
        [Fact]
        public void ADeadAgentLosesItsDataAndClonesOfUnprotectedAgentsAreDeleted()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddDeferredWork(DeferredWorkItemTypeEnum.QuickScan, db.Agent.AGENTGUID, "data", false);
                db.Dbal.AddURLContentFilteringEvent(new Enterprise.Arsenal.Data.EventInsertionDefinition.URLContentFilteringEventEID { AgentGUID = db.Agent.AGENTGUID,
                    URL = "http://localhost/bad", BlockedAt = DateTime.UtcNow, RemoteClientAddress = string.Empty });

                db.Dbal.PurgeAgentDataAndMarkAsDead(db.Agent, 10);
                Assert.Equal((int)AgentStatusEnum.ComputerDead, db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).AGENTSTATUS);
                Assert.Empty(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID));
                Assert.Empty(db.Dbal.GetURLContentFilteringAgentHistory(db.Agent.AGENTGUID));

                var clone1 = db.NewAgent("PC-ACCOUNTING-01");
                var clone2 = db.NewAgent("pc-accounting-02");
                // Only the second new agent is saved as NotInstalled; the first keeps
                // ScanComplete. After DeleteClonedAgents the NotInstalled one is gone and the
                // other stays.
                clone2.AGENTSTATUS = (int)AgentStatusEnum.NotInstalled;
                db.Dbal.SaveAgent(clone2);
                db.Dbal.DeleteClonedAgents(10);
                Assert.NotNull(db.Dbal.GetAgentByGuid(clone1.AGENTGUID));
                Assert.Null(db.Dbal.GetAgentByGuid(clone2.AGENTGUID));
            }
        }

        /// <summary>
        /// The dictionary maps a policy GUID to a cutoff time. An agent last contacted ten days
        /// ago, before a cutoff five days back, becomes Inactive, and the fixture agent, contacted
        /// now, keeps ScanComplete.
        /// </summary>
        [Fact]
        public void AgentsSilentSinceThePolicysCutoffBecomeInactive()
        {
            using (var db = new DataLayerFixture())
            {
                var silent = db.NewAgent("PC-SILENT");
                silent.LASTCONTACTAT = DateTime.UtcNow.AddDays(-10);
                db.Dbal.SaveAgent(silent);

                db.Dbal.UpdateAgentStatus(new Dictionary<string, DateTime> { { db.PolicyGuid, DateTime.UtcNow.AddDays(-5) } });

                Assert.Equal((int)AgentStatusEnum.Inactive, db.Dbal.GetAgentByGuid(silent.AGENTGUID).AGENTSTATUS);
                Assert.Equal((int)AgentStatusEnum.ScanComplete, db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).AGENTSTATUS);
            }
        }
            /// <summary>
            /// The database file is deleted under a live layer. Reads and writes then return fixed
            /// failure values (0, -1, false or an empty result), and only GetDatabaseVersion
            /// throws.
            /// </summary>
            [Fact]
        public void WithoutItsTablesTheDatabaseHasNoVersionAndWritesAnswerTheirFailureValues()
        {
            using (var db = new DataLayerFixture())
            {
                // Clears the pools so no open connection holds the file and File.Delete can remove
                // it.
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                File.Delete(Path.Combine(db.Folder, "ZENVIVIO.db"));

                Assert.ThrowsAny<Exception>(() => db.Dbal.GetDatabaseVersion());
                Assert.Equal(0, db.Dbal.AddAPEvent(new Enterprise.Arsenal.Data.EventInsertionDefinition.APEventEID { AgentGuid = db.Agent.AGENTGUID, ScanAt = DateTime.UtcNow }));
                Assert.Equal(-1, db.Dbal.SaveThreatDetail(new ThreatDetailDAO { Name = "Trojan.X" }));
                Assert.False(db.Dbal.UpdatePatchManufacturersAndProducts(new List<PatchManufacturerDAO> { new PatchManufacturerDAO { MANUFACTURERID = 1 } }, null));
                Assert.False(db.Dbal.DeleteScheduledReport(Guid.NewGuid().ToString()));
                Assert.Empty(db.Dbal.GetPolicies(db.SiteGuid));
            }
        }
            /// <summary>
            /// Each lookup update replaces the stored list. Malformed lines such as "bad line" are
            /// skipped, and the incompatible list is read back sorted.
            /// </summary>
            [Fact]
        public void LookupUpdatesReplaceTheRulesAndSkipBadLines()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.UpdateAdvertisingSitesRules(new[] { "1,0,\"ads.example.com\"", "bad line" });
                db.Dbal.UpdateIDSRules(new[] { "alert tcp any any (sbruleid:7; sbrisklevel:2; sbcategory:\"scan\")" });
                db.Dbal.UpdateNetworkRules(new[] { "5,\"Web\",\"Web traffic\",1,\"in\",1,\"out\",2,\"in\",2,\"out\"" });
                db.Dbal.UpdateApplicationRules(new[] { "3,\"app.exe\",1,1,2,2" });
                db.Dbal.UpdateIncompatibleList(new List<string> { "B", "A" });

                Assert.Single(db.Dbal.GetWebFilterAdvertisementRules());
                Assert.Single(db.Dbal.GetSnortRules());
                Assert.Single(db.Dbal.GetNetworkExceptions());
                Assert.Single(db.Dbal.GetDefaultApplicationExceptions());
                Assert.Equal(new[] { "A", "B" }, db.Dbal.GetIncompatibleSoftwareList());

                db.Dbal.UpdateAdvertisingSitesRules(new[] { "2,0,\"other.example.com\"", "3,0,\"more.example.com\"" });
                db.Dbal.UpdateIncompatibleList(new List<string> { "C" });
                // Two rules, not three, after the second update, so the earlier rule was replaced
                // and not kept.
                Assert.Equal(2, db.Dbal.GetWebFilterAdvertisementRules().Count);
                Assert.Equal(new[] { "C" }, db.Dbal.GetIncompatibleSoftwareList());
            }
        }

        /// <summary>
        /// The template's AssignedPolicies is filled from the policies that list the template in
        /// their firewall settings, not from the template row itself.
        /// </summary>
        [Fact]
        public void FirewallTemplatesAreSavedWithTheirPoliciesAndDeleted()
        {
            using (var db = new DataLayerFixture())
            {
                var guid = Guid.NewGuid().ToString();
                Assert.True(db.Dbal.SaveFirewallTemplate(new Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow { TemplateGuid = guid,
                    FirewallXml = new FirewallSettingsXmlData { TemplateName = "Office" } }));
                var policy = db.Dbal.GetPolicyByGuid(db.PolicyGuid);
                // Links the template to the policy from the policy's side; the assertion below
                // reads the link back through the template.
                policy.FirewallSettings.AssignedTemplates.Add(guid);
                db.Dbal.SavePolicy(policy);

                var template = db.Dbal.GetFirewallTemplates()[guid];
                Assert.Equal("Office", template.TemplateName);
                Assert.Equal(new[] { db.PolicyGuid }, template.FirewallXml.AssignedPolicies);

                db.Dbal.DeleteFirewallTemplate(guid);
                Assert.Empty(db.Dbal.GetFirewallTemplates());
            }
        }

        /// <summary>
        /// Three cases: a known GUID updates the site's hostname; an unknown GUID with a known host
        /// returns the existing site's GUID; an unknown GUID and an unknown host create a site
        /// named after the host.
        /// </summary>
        [Fact]
        public void TheSiteIsFoundByItsGuidOrItsHostAndCreatedWhenNeither()
        {
            using (var db = new DataLayerFixture())
            {
                Assert.Equal(db.SiteGuid, db.Dbal.UpdateSiteGuid("server2", db.SiteGuid));
                Assert.Equal("server2", db.Dbal.GetSite(db.SiteGuid).HOSTNAME);
                // The host "server2" is now on the fixture site, so the random GUID is ignored and
                // the existing GUID comes back.
                Assert.Equal(db.SiteGuid, db.Dbal.UpdateSiteGuid("server2", Guid.NewGuid().ToString()));

                var other = Guid.NewGuid().ToString();
                Assert.Equal(other, db.Dbal.UpdateSiteGuid("server3", other));
                Assert.Equal("server3", db.Dbal.GetSite(other).SITENAME);
            }
        }
            /// <summary>
            /// GetInstallsCount counts saved agents whose INSTALLERGUID matches, and gives 0 for an
            /// unknown installer. A FOREIGNAGENTGUID is reported as used only once an agent carries
            /// it.
            /// </summary>
            [Fact]
        public void RoamingInstallersCountTheAgentsTheyInstalled()
        {
            using (var db = new DataLayerFixture())
            {
                var installer = Guid.NewGuid().ToString();
                db.Dbal.SaveInstaller(new InstallerDAO { INSTALLERGUID = installer, POLICYNAME = "Servers", MAX_INSTALLS_ALLOWED = 5, EXPIRES_AT = DateTime.UtcNow.AddDays(1) });
                Assert.Equal(5, db.Dbal.GetInstallerByGUID(installer).MAX_INSTALLS_ALLOWED);

                db.Agent.INSTALLERGUID = installer;
                db.Agent.FOREIGNAGENTGUID = "F1";
                db.Dbal.SaveAgent(db.Agent);
                Assert.Equal(1, db.Dbal.GetInstallsCount(installer));
                Assert.Equal(0, db.Dbal.GetInstallsCount(Guid.NewGuid().ToString()));
                Assert.True(db.Dbal.IsForeignAgentGuidUsed("F1"));
                Assert.False(db.Dbal.IsForeignAgentGuidUsed("F2"));
            }
        }
            /// <summary>
            /// Moving the agent to another policy with the last argument true also queues one
            /// UpdatePolicy item for it. A retired agent silent for sixty days is listed for
            /// removal with a thirty-day cutoff but not with a ninety-day one.
            /// </summary>
            [Fact]
        public void AgentsMoveToAnotherPolicyWithItsUpdateQueuedAndRetiredOnesAreFoundForRemoval()
        {
            using (var db = new DataLayerFixture())
            {
                var other = new PolicyXmlData { GUID = Guid.NewGuid().ToString(), Name = "Laptops", SiteGUID = db.SiteGuid, UpdatedAt = DateTime.UtcNow };
                db.Dbal.SavePolicy(other);

                db.Dbal.ReassignAgentsToPolicy(new List<string> { db.Agent.AGENTGUID }, other.GUID, true);
                // The stored POLICYGUID comes back upper-cased, hence ToUpper on the generated
                // GUID.
                Assert.Equal(other.GUID.ToUpper(), db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).POLICYGUID);
                Assert.Equal((int)DeferredWorkItemTypeEnum.UpdatePolicy, Assert.Single(db.Dbal.GetDeferredWorkByAgentGuid(db.Agent.AGENTGUID)).DeferredWorkItemTypeID);

                var retired = db.NewAgent("PC-RETIRED");
                retired.AGENTSTATUS = (int)AgentStatusEnum.Retired;
                retired.LASTCONTACTAT = DateTime.UtcNow.AddDays(-60);
                db.Dbal.SaveAgent(retired);
                Assert.Equal(new[] { retired.AGENTGUID }, db.Dbal.GetInactiveAgentsToRemove(db.PolicyGuid, DateTime.UtcNow.AddDays(-30)));
                Assert.Empty(db.Dbal.GetInactiveAgentsToRemove(db.PolicyGuid, DateTime.UtcNow.AddDays(-90)));
                Assert.Equal(new[] { retired.AGENTGUID }, db.Dbal.GetAgentsToRemoveByStatus(db.PolicyGuid, DateTime.UtcNow.AddDays(-30), AgentStatusEnum.Retired));

                // Moves the agents of the other policy back to the fixture's policy, which brings
                // back the reassigned agent.
                db.Dbal.ReassignUprotectedAgentsToDefaultPolicy(other.GUID, db.PolicyGuid);
                Assert.Equal(db.PolicyGuid.ToUpper(), db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).POLICYGUID);
            }
        }
            /// <summary>
            /// A signup key resolves to its policy and an unknown key gives null. A saved device
            /// location can be flagged as being located, and clearing all flags resets it.
            /// </summary>
            [Fact]
        public void AndroidSignupKeysAndDeviceLocationsAreKept()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.SaveAndroidSignupKeyPolicy(new Enterprise.Arsenal.Data.MobileDevices.MobileDeviceAccessCodeDAO { AccessCode = "K1", PolicyGuid = db.PolicyGuid,
                    ExpireAt = DateTime.UtcNow.AddDays(1), CreatedAt = DateTime.UtcNow });
                Assert.Equal(db.PolicyGuid, db.Dbal.GetAndroidPolicyGuidBySignupKey("K1").PolicyGuid);
                Assert.Null(db.Dbal.GetAndroidPolicyGuidBySignupKey("K2"));

                db.Dbal.SaveDeviceLocation(new Enterprise.Arsenal.Data.MobileDevices.AndroidLocationDAO { AgentGuid = db.Agent.AGENTGUID, location_id = 9, accuracy = 20,
                    latitude = "47.1", longitude = "8.5", city = "Zug", located_at = "2026-12-01T10:00:00Z" });
                // Sets the polling flag on the agent's location, which is then read back as
                // LocateInProgress.
                db.Dbal.UpdateAndroidLocationPolling(true, db.Agent.AGENTGUID);
                var location = db.Dbal.GetDeviceLocationByGuid(db.Agent.AGENTGUID);
                Assert.Equal("Zug", location.city);
                Assert.Equal(9, location.location_id);
                Assert.True(location.LocateInProgress);

                db.Dbal.ClearAllAndroidLocationPollingFlags();
                Assert.False(db.Dbal.GetDeviceLocationByGuid(db.Agent.AGENTGUID).LocateInProgress);
            }
        }
    }
}
