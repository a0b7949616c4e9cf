/*
 * Copies one product database into another, in either direction between a SQLite file and a SQL
 * Server database, while reporting progress through a status object. Initialize must run first: it
 * stores the direction, the SQLite path and the SQL connection data, which the lazily built source
 * and destination accessors read on first use. Migrate empties a fixed set of destination tables,
 * then copies whole setup tables. It then moves reporting data one agent at a time, reading each
 * agent's rows from the source and writing them to the destination in one transaction. Status
 * changes are forwarded to listeners as MigrationStatusChanged events.
 */
using Dapper;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Text;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.DatabaseAccessLayer;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer.Types;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using ZENVIVIO.Foundation.Types;
using DapperSqlStatement = ZENVIVIO.DatabaseAccessLayer.Types.DapperSqlStatement;
using IDbConnectionBuilder = ZENVIVIO.Foundation.Data.IDbConnectionBuilder;

namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
    public class DatabaseMigratorEnhanced
    {
        /// <summary>
        /// Set only by Initialize; decides which of the two database accessors is the source and
        /// which is the destination.
        /// </summary>
        private MigrationPath _dataMigrationPath;
        private IDBAL _sqliteDB;
        private IDBAL _MSSQLDB;
        private DBConnectionXmlData _sqlConnectionData;
        /// <summary>
        /// Cached on first access to SourceDBAL and DestinationDBAL, so a later change of direction
        /// has no effect on them.
        /// </summary>
        private IDBAL _sourceDBAL;
        private IDBAL _destinationDBAL;

        public string SQLiteDatabasePath { get; protected set; }

        public IDBAL SQLiteDB
        {
            get
            {
                if (_sqliteDB == null)
                {
                    // DBTypeID 0 together with the SQLite file path is how the SQLite side is
                    // requested from the builder; the result is kept for every later call.
                    _sqliteDB = DatabaseAccessLayerBuilder.Build(new DBConnectionXmlData() { DBTypeID = 0 }, SQLiteDatabasePath);
                }
                return _sqliteDB;
            }
        }

        public IDBAL MSSQLDB
        {
            get
            {
                if (_MSSQLDB == null)
                {
                    // Built from the SQL connection data stored by Initialize; if this runs before
                    // Initialize, that data is still null.
                    _MSSQLDB = DatabaseAccessLayerBuilder.Build(_sqlConnectionData, SQLiteDatabasePath);
                }
                return _MSSQLDB;
            }
        }

        public IDBAL SourceDBAL
        {
            get
            {
                if (_sourceDBAL == null)
                {
                    // FromSqliteToSql reads from SQLite; every other MigrationPath value reads
                    // from SQL Server.
                    _sourceDBAL = _dataMigrationPath == MigrationPath.FromSqliteToSql ? SQLiteDB : MSSQLDB;
                }

                return _sourceDBAL;
            }
        }

        public IDBAL DestinationDBAL
        {
            get
            {
                if (_destinationDBAL == null)
                {
                    // Always the opposite accessor from SourceDBAL for the same path, so source
                    // and destination are never the same database.
                    _destinationDBAL = _dataMigrationPath == MigrationPath.FromSqliteToSql ? MSSQLDB : SQLiteDB;
                }

                return _destinationDBAL;
            }
        }

        /// <summary>
        /// Shared progress record: Migrate and the reporting loop write counters and flags into it,
        /// and listeners read it through Status or the event.
        /// </summary>
        protected MigrationStatus _status = new MigrationStatus();

        public MigrationStatus Status
        {
            get { return _status; }
        }

        public event MigrationStatusChangedEventHandler MigrationStatusChanged;

        /// <summary>
        /// Any property change on the status object is forwarded as one MigrationStatusChanged
        /// event carrying the whole status; the null check covers the case where nobody has
        /// subscribed.
        /// </summary>
        private void MigrationStatus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (MigrationStatusChanged != null)
            {
                MigrationStatusChanged(this, new MigrationStatusChangedEventArgs(_status));
            }
        }

        /// <summary>
        /// Must be called before Migrate, the count methods or any accessor property, because those
        /// read the fields set here and cache the accessors they build.
        /// </summary>
        public void Initialize(MigrationPath path, string sqliteDatabasePath, DBConnectionXmlData sqlConnectionData)
        {
            Logger.Instance.Verbose("Initialize DatabaseMigrator: {0}SQL DB connection: {1}{0} SQLite DatabasePath: {2}{0}", Environment.NewLine, sqlConnectionData.ToXmlString(), sqliteDatabasePath);

            _dataMigrationPath = path;
            SQLiteDatabasePath = sqliteDatabasePath;
            _sqlConnectionData = sqlConnectionData;
            // Hooks the status object so that every counter update made during migration reaches
            // MigrationStatusChanged subscribers.
            _status.PropertyChanged += new PropertyChangedEventHandler(MigrationStatus_PropertyChanged);
        }

        /// <summary>
        /// Setup tables copied whole by CopyTables. Migrate uses this list's row count as the setup
        /// total, while CopyTables names its tables by DTO type, so the two must be kept in step
        /// when a table is added or removed.
        /// </summary>
        public string[] TablesToCopy = new string[] {
            "ZENVIVIO.APPLICATION_EXCEPTION",
            "ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION",
            "ZENVIVIO.INCOMPATIBLESOFTWARE",
            "ZENVIVIO.NETWORK_EXCEPTION",
            "ZENVIVIO.PATCH",
            "ZENVIVIO.PATCH_MANUFACTURER",
            "ZENVIVIO.PATCH_PRODUCT",
            "ZENVIVIO.SCHEDULED_REPORT",            
            "ZENVIVIO.SNORT_RULE",
            "ZENVIVIO.WEBFILTER_ADVERTISEMENT",
            "ZENVIVIO.WEBFILTER_BADURL",            
            "ZENVIVIO.ANDROID_ACCESSCODE",
            "ZENVIVIO.ANDROID_LOCATION",
            "ZENVIVIO.AUDIT",
            "ZENVIVIO.FIREWALL_TEMPLATE",
            "ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF",            
            "ZENVIVIO.THREAT_CATEGORY",
            "ZENVIVIO.THREAT_DETAIL",            
            "ZENVIVIO.SITE",
            "ZENVIVIO.POLICY",
            "ZENVIVIO.ALERT",
            "ZENVIVIO.INSTALLER",
            "ZENVIVIO.AGENT_DEPLOY_STATUS"
        };

        /// <summary>
        /// Tables emptied in the destination before copying. Besides the setup tables, it holds the
        /// per-agent reporting tables and AGENT. Trace tables come before their threat tables, the
        /// cross-reference before FIREWALL_TEMPLATE, and AGENT, POLICY and SITE come last.
        /// PrepareDestinationDB builds its DELETE statements in this same order.
        /// </summary>
        public string[] TablesToClean = new string[]{
            "ZENVIVIO.APPLICATION_EXCEPTION",
            "ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION",
            "ZENVIVIO.INCOMPATIBLESOFTWARE",
            "ZENVIVIO.NETWORK_EXCEPTION", 
            "ZENVIVIO.PATCH",
            "ZENVIVIO.PATCH_MANUFACTURER",
            "ZENVIVIO.PATCH_PRODUCT",
            "ZENVIVIO.SCHEDULED_REPORT",
            "ZENVIVIO.SNORT_RULE",
            "ZENVIVIO.WEBFILTER_ADVERTISEMENT",
            "ZENVIVIO.WEBFILTER_BADURL",
            "ZENVIVIO.QUARANTINED_TRACE",
            "ZENVIVIO.QUARANTINED_THREAT",            
            "ZENVIVIO.FOUND_TRACE",
            "ZENVIVIO.FOUND_THREAT",
            "ZENVIVIO.FW_FILTER_STATS",
            "ZENVIVIO.FW_IDS_STATS",
            "ZENVIVIO.FW_NETWORK_STATS",
            "ZENVIVIO.FW_WEBFILTER_STATS",
            "ZENVIVIO.HIPS_STATS",
            "ZENVIVIO.APEVENT",
            "ZENVIVIO.SCAN",
            "ZENVIVIO.DEVICE_CONTROL_AUDIT",
            "ZENVIVIO.AGENT_EVENT",
            "ZENVIVIO.AGENT_PATCH",
            "ZENVIVIO.ALERT",
            "ZENVIVIO.DEFERRED_WORK_ITEM",
            "ZENVIVIO.AGENT_DEPLOY_STATUS",
            "ZENVIVIO.INSTALLER",
            "ZENVIVIO.ANDROID_ACCESSCODE",
            "ZENVIVIO.ANDROID_LOCATION",
            "ZENVIVIO.AUDIT",
            "ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF",
            "ZENVIVIO.FIREWALL_TEMPLATE",
            "ZENVIVIO.THREAT_DETAIL",
            "ZENVIVIO.THREAT_CATEGORY",
            "ZENVIVIO.AGENT",
            "ZENVIVIO.POLICY",
            "ZENVIVIO.SITE"
            };

        /// <summary>
        /// Returns the total row count of the given tables in one scalar query. Each table adds a
        /// subquery followed by " + ", and the trailing three characters are then removed. For
        /// tables A and B, the query reads "SELECT (SELECT COUNT(*) FROM A) + (SELECT COUNT(*) FROM
        /// B)".
        /// </summary>
        public int GetNumberOrRows(IDBAL dbal, string[] tableNames)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ");

            foreach (var tableName in tableNames)
            {
                // Table names are placed straight into the SQL text, so they must be valid
                // qualified names.
                sb.AppendFormat("(SELECT COUNT(*) FROM {0}) + ", tableName);
            }

            sb.Remove(sb.Length - 3, 3);

            return dbal.ConnectionBuilder.ExecuteScalar(sb.ToString(), new object());
        }

        /// <summary>
        /// Counts across TablesToClean, which also covers the reporting and agent tables, not only
        /// the setup tables.
        /// </summary>
        public int GetNumberOrRowsToBeMigrated(IDBAL dbal)
        {
            return GetNumberOrRows(dbal, TablesToClean);
        }

        /// <summary>
        /// Migrate uses this on the source to set TotalNumberOfSetupRowsToMigrate before CopyTables
        /// runs.
        /// </summary>
        public int GetNumberOrRowsToBeCopied(IDBAL dbal)
        {
            return GetNumberOrRows(dbal, TablesToCopy);
        }

        /// <summary>
        /// Writes everything read for one agent inside a single transaction, so either all of the
        /// agent's rows are stored or none are. The return value is the sum of the counts reported
        /// by each write, plus the threat rows.
        /// </summary>
        protected int SaveMigrationAgentData(IDbConnectionBuilder destinationBuilder, string agentGuid, AgentMigrationData agentMigrationData)
        {
            int rowsMigrated = 0;

            // One UTC timestamp is passed to every write, so all rows for this agent share the
            // same time value.
            DateTime now = DateTime.UtcNow;

            // The impersonator is opened before the connection and, by the nesting of the using
            // blocks, disposed after it.
            using (destinationBuilder.CreateImpersonator())
            using (IDbConnection connection = destinationBuilder.BuildConnection())
            {
                connection.Open();

                using (IDbTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // The agent row is written first, ahead of the rows that carry its
                        // AGENTGUID or event GUIDs.
                        rowsMigrated += destinationBuilder.UpdateOrInsertList(connection, transaction, string.Empty, null, new List<Enterprise.Arsenal.Agent.AgentData>() { agentMigrationData.Agent }, now);

                        rowsMigrated += destinationBuilder.UpdateOrInsertList<Agent_PatchDAO>(connection, transaction, string.Empty, null, agentMigrationData.AgentPatches, now);

                        rowsMigrated += destinationBuilder.UpdateOrInsertList<DeferredWorkItemDTO>(connection, transaction, string.Empty, null, agentMigrationData.DeferredWorkItems, now);

                        // ReadMigrationDataForAgent fills the event-based lists only when the
                        // agent has events, so this guard skips them otherwise.
                        if (agentMigrationData.AgentEvents.Count > 0)
                        {
                            rowsMigrated += destinationBuilder.UpdateOrInsertList<AgentEventDTO>(connection, transaction, string.Empty, null, agentMigrationData.AgentEvents, now);

                            rowsMigrated += destinationBuilder.UpdateOrInsertList<ApEventDTO>(connection, transaction, string.Empty, null, agentMigrationData.APEvents, now);

                            rowsMigrated += destinationBuilder.UpdateOrInsertList<ScanDTO>(connection, transaction, string.Empty, null, agentMigrationData.AgentScans, now);

                            rowsMigrated += destinationBuilder.UpdateOrInsertList<DeviceControlEventDTO>(connection, transaction, string.Empty, null, agentMigrationData.DeviceControlEvents, now);

                            // Threats go through dedicated methods rather than UpdateOrInsertList,
                            // because their traces must be re-pointed at the identity values the
                            // destination assigns.
                            rowsMigrated += SaveQuarantinedThreats(connection, transaction, destinationBuilder, agentMigrationData.QuarantinedThreats, now);

                            rowsMigrated += SaveFoundThreats(connection, transaction, destinationBuilder, agentMigrationData.FoundThreats, now);

                            // Set by ReadMigrationDataForAgent only when the agent has events of
                            // type 11; without it, the firewall stats lists were never loaded.
                            if (agentMigrationData.IsFirewallRulesRead)
                            {
                                rowsMigrated += destinationBuilder.UpdateOrInsertList<FirewallFilterStatsDTO>(connection, transaction, string.Empty, null, agentMigrationData.FirewallFilterStats, now);

                                rowsMigrated += destinationBuilder.UpdateOrInsertList<FirewallWebfilterStatsDTO>(connection, transaction, string.Empty, null, agentMigrationData.FirewallWebFilterStats, now);

                                rowsMigrated += destinationBuilder.UpdateOrInsertList<FirewallIDSStatsDTO>(connection, transaction, string.Empty, null, agentMigrationData.FirewallIDSStats, now);

                                rowsMigrated += destinationBuilder.UpdateOrInsertList<HIPSStatsDTO>(connection, transaction, string.Empty, null, agentMigrationData.FirewallHIPSStats, now);

                                rowsMigrated += destinationBuilder.UpdateOrInsertList<FirewallNetworkStatsDTO>(connection, transaction, string.Empty, null, agentMigrationData.FirewallNetworkStats, now);
                            }
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to commit transaction in SaveMigrationAgentData");
                        // The rollback undoes every write for this agent. The exception is then
                        // rethrown, so MigrateReporting logs it and moves on to the next agent.
                        transaction.Rollback();
                        throw e;
                    }
                }
            }

            return rowsMigrated;
        }

        /// <summary>
        /// Inserts each found threat on its own so the destination assigns a new FOUNDTHREATID,
        /// reads that id back, and then writes the threat's traces under it. The insert leaves out
        /// FOUNDTHREATID, so source ids are never carried over. For example, if a source threat
        /// with id 42 and three traces is stored as id 7, all three traces are saved with
        /// FOUNDTHREATID 7.
        /// </summary>
        private int SaveFoundThreats(IDbConnection connection, IDbTransaction transaction, IDbConnectionBuilder builder, List<FoundThreat> foundThreats, DateTime at)
        {
            int rowsMigrated = 0;
            string sqlCommand = string.Empty;
            // Each database needs its own way to return the new identity in the same batch:
            // SCOPE_IDENTITY cast to BIGINT on SQL Server, and last_insert_rowid after a statement
            // separator otherwise.
            if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
            {
                sqlCommand = @"INSERT INTO ZENVIVIO.FOUND_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,ACTIONLOOKUPID
           ,SCANAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@ACTIONLOOKUPID
           ,@SCANAT)" + Environment.NewLine + 
          "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
            }
            else
            {
                sqlCommand = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.FOUND_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,ACTIONLOOKUPID
           ,SCANAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@ACTIONLOOKUPID
           ,@SCANAT)") + ";" + Environment.NewLine + 
          "SELECT last_insert_rowid()";
            }
            foreach (var foundThreat in foundThreats)
            {
                var threatDTO = foundThreat.Threat;
                // The new id overwrites the id on the threat object read from the source, so these
                // objects hold destination ids once this method returns. FirstOrDefault yields 0
                // if the batch returns no row.
                threatDTO.FOUNDTHREATID = connection.Query<long>(sqlCommand, threatDTO,
                    transaction: transaction).FirstOrDefault();
                // Traces were grouped by their source threat id when read; here they are given the
                // destination id before they are saved.
                foundThreat.Traces.ForEach(ft => ft.FOUNDTHREATID = threatDTO.FOUNDTHREATID);
                rowsMigrated += builder.UpdateOrInsertList(connection, transaction, string.Empty, null, foundThreat.Traces, at);
            }
            // Each threat counts as one row on top of the trace counts returned by
            // UpdateOrInsertList.
            rowsMigrated += foundThreats.Count;
            return rowsMigrated;
        }

        /// <summary>
        /// Works the same way as SaveFoundThreats for quarantined threats. Each threat is inserted
        /// on its own, its new QUARANTINEDTHREATID is read back, and its traces are re-pointed to
        /// that id and saved. The return value is the threat count plus the trace rows written.
        /// </summary>
        private int SaveQuarantinedThreats(IDbConnection connection, IDbTransaction transaction, IDbConnectionBuilder builder, List<QuarantinedThreat> quarantinedThreats, DateTime at)
        {
            int rowsMigrated = 0;
            string sqlCommand = string.Empty;
            if (builder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
            {
                sqlCommand = @"INSERT INTO ZENVIVIO.QUARANTINED_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,QUARANTINEID
           ,ITEMSTATUSID
           ,SCANAT
           ,UPDATEDAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@QUARANTINEID
           ,@ITEMSTATUSID
           ,@SCANAT
           ,@UPDATEDAT)" + Environment.NewLine + 
          "SELECT CAST(SCOPE_IDENTITY() AS BIGINT)";
            }
            else
            {
                sqlCommand = builder.FormatSQLString(@"INSERT INTO ZENVIVIO.QUARANTINED_THREAT
           (AGENTEVENTGUID
           ,THREATID
           ,QUARANTINEID
           ,ITEMSTATUSID
           ,SCANAT
           ,UPDATEDAT)
     VALUES
           (@AGENTEVENTGUID
           ,@THREATID
           ,@QUARANTINEID
           ,@ITEMSTATUSID
           ,@SCANAT
           ,@UPDATEDAT)") + ";" + Environment.NewLine + 
          "SELECT last_insert_rowid()";
            }
            foreach (var quarantinedThreat in quarantinedThreats)
            {
                var threatDTO = quarantinedThreat.Threat;
                // Overwrites the source id on the threat object with the destination id, or with 0
                // if the batch returns no row.
                threatDTO.QUARANTINEDTHREATID = connection.Query<long>(sqlCommand, threatDTO,
                    transaction: transaction).FirstOrDefault();
                quarantinedThreat.Traces.ForEach(qt => qt.QUARANTINEDTHREATID = threatDTO.QUARANTINEDTHREATID);
                rowsMigrated += builder.UpdateOrInsertList(connection, transaction, string.Empty, null, quarantinedThreat.Traces, at);
            }
            rowsMigrated += quarantinedThreats.Count;
            return rowsMigrated;
        }

        /// <summary>
        /// Gathers from the source every row tied to one agent: the agent itself, its patches,
        /// deferred work items and events. Rows keyed by those events are read next, such as AP
        /// events, scans, device control audits, threats with their traces, and firewall stats.
        /// Lists that depend on events are left untouched when the agent has none.
        /// </summary>
        protected AgentMigrationData ReadMigrationDataForAgent(string agentGuid)
        {
            AgentMigrationData agentMigrationData = new AgentMigrationData();

            agentMigrationData.Agent = SourceDBAL.GetAgentByGuid(agentGuid);
            agentMigrationData.AgentPatches = SourceDBAL.ConnectionBuilder.GetQueryList<Agent_PatchDAO>("ZENVIVIO.AGENT_PATCH", 
                "WHERE AGENTGUID = @AGUID", new { AGUID = agentGuid });
            agentMigrationData.DeferredWorkItems = SourceDBAL.ConnectionBuilder.GetQueryList<DeferredWorkItemDTO>("ZENVIVIO.DEFERRED_WORK_ITEM",
                "WHERE AGENTGUID = @AGUID", new { AGUID = agentGuid });
            agentMigrationData.AgentEvents = SourceDBAL.ConnectionBuilder.GetQueryList<AgentEventDTO>("ZENVIVIO.AGENT_EVENT",
                "WHERE AGENTGUID = @AGUID", new { AGUID = agentGuid });

            // Builds a quoted IN list by hand. Single quotes inside a GUID are doubled and a null
            // GUID becomes empty. For GUIDs a and b', the joined text is a','b'' and the filter
            // becomes ('a','b''').
            string agentEventGuids = string.Join("','", agentMigrationData.AgentEvents.Select(ae => (ae.AGENTEVENTGUID ?? string.Empty).Replace("'", "''")).ToArray());
            // An empty join means there are no events, or only a single event with a null GUID. In
            // that case every event-based query is skipped.
            if (!String.IsNullOrEmpty(agentEventGuids))
            {
                string
                    agentEventFilter =
                        string.Format("('{0}')", agentEventGuids);
                agentMigrationData.APEvents = SourceDBAL.ConnectionBuilder.GetQueryList<ApEventDTO>(
                    "SELECT * FROM ZENVIVIO.APEVENT WHERE AGENTEVENTGUID IN " + agentEventFilter,
                    new {AGUID = agentGuid});
                agentMigrationData.AgentScans = SourceDBAL.ConnectionBuilder.GetQueryList<ScanDTO>(
                    "SELECT * FROM ZENVIVIO.SCAN WHERE AGENTEVENTGUID IN " + agentEventFilter,
                    new {AGUID = agentGuid});
                agentMigrationData.DeviceControlEvents = SourceDBAL.ConnectionBuilder.GetQueryList<DeviceControlEventDTO>(
                    "SELECT * FROM ZENVIVIO.DEVICE_CONTROL_AUDIT WHERE AGENTEVENTGUID IN " + agentEventFilter,
                    new {AGUID = agentGuid});

                var quarantinedThreats = SourceDBAL.ConnectionBuilder.GetQueryList<QuarantinedThreatDTO>(
                    "SELECT * FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN " + agentEventFilter,
                    new {AGUID = agentGuid});
                // Traces are chosen by a subquery over the same event filter and then matched to
                // their threat in memory by the source threat id. SaveQuarantinedThreats later
                // replaces that id.
                var quarantinedTraces = SourceDBAL.ConnectionBuilder.GetQueryList<QuarantinedTraceDTO>(
                    "SELECT * FROM ZENVIVIO.QUARANTINED_TRACE WHERE QUARANTINEDTHREATID IN (SELECT QUARANTINEDTHREATID FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN " + agentEventFilter + ")",
                    new {AGUID = agentGuid});
                foreach (var threat in quarantinedThreats)
                {
                    agentMigrationData.QuarantinedThreats.Add(new QuarantinedThreat
                    {
                        Threat = threat,
                        Traces = quarantinedTraces.Where(qt => qt.QUARANTINEDTHREATID == threat.QUARANTINEDTHREATID).ToList()
                    });
                }
                var foundThreats = SourceDBAL.ConnectionBuilder.GetQueryList<FoundThreatDTO>(
                    "SELECT * FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID IN " + agentEventFilter,
                    new {AGUID = agentGuid});
                // Traces are loaded the same way as the quarantined ones, then split per found
                // threat by FOUNDTHREATID before the ids are rewritten on save.
                var foundTraces = SourceDBAL.ConnectionBuilder.GetQueryList<FoundTraceDTO>(
                    "SELECT * FROM ZENVIVIO.FOUND_TRACE WHERE FOUNDTHREATID IN (SELECT FOUNDTHREATID FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID IN " + agentEventFilter + ")",
                    new {AGUID = agentGuid});
                foreach (var threat in foundThreats)
                {
                    agentMigrationData.FoundThreats.Add(new FoundThreat
                    {
                        Threat = threat,
                        Traces = foundTraces.Where(ft => ft.FOUNDTHREATID == threat.FOUNDTHREATID).ToList()
                    });
                }

                // Narrows the event list to events whose EVENTTYPEID is 11; firewall stats are
                // read only for those events.
                agentEventGuids = string.Join("','", agentMigrationData.AgentEvents.Where(ae => ae.EVENTTYPEID == 11).Select(ae => (ae.AGENTEVENTGUID ?? string.Empty).Replace("'", "''")).ToArray());
                if (!String.IsNullOrEmpty(agentEventGuids))
                {
                    agentEventFilter =
                        string.Format("('{0}')", agentEventGuids);
                    // This flag tells SaveMigrationAgentData to write the five firewall stats
                    // lists.
                    agentMigrationData.IsFirewallRulesRead = true;
                    agentMigrationData.FirewallFilterStats = SourceDBAL.ConnectionBuilder.GetQueryList<FirewallFilterStatsDTO>(
                        "SELECT * FROM ZENVIVIO.FW_FILTER_STATS WHERE AGENTEVENTGUID IN " + agentEventFilter,
                        new {AGUID = agentGuid});

                    agentMigrationData.FirewallWebFilterStats = SourceDBAL.ConnectionBuilder.GetQueryList<FirewallWebfilterStatsDTO>(
                        "SELECT * FROM ZENVIVIO.FW_WEBFILTER_STATS WHERE AGENTEVENTGUID IN " + agentEventFilter,
                        new {AGUID = agentGuid});

                    agentMigrationData.FirewallIDSStats = SourceDBAL.ConnectionBuilder.GetQueryList<FirewallIDSStatsDTO>(
                        "SELECT * FROM ZENVIVIO.FW_IDS_STATS WHERE AGENTEVENTGUID IN " + agentEventFilter,
                        new {AGUID = agentGuid});

                    agentMigrationData.FirewallHIPSStats = SourceDBAL.ConnectionBuilder.GetQueryList<HIPSStatsDTO>(
                        "SELECT * FROM ZENVIVIO.HIPS_STATS WHERE AGENTEVENTGUID IN " + agentEventFilter,
                        new {AGUID = agentGuid});

                    agentMigrationData.FirewallNetworkStats = SourceDBAL.ConnectionBuilder.GetQueryList<FirewallNetworkStatsDTO>(
                        "SELECT * FROM ZENVIVIO.FW_NETWORK_STATS WHERE AGENTEVENTGUID IN " + agentEventFilter,
                        new {AGUID = agentGuid});
                }
            }
            return agentMigrationData;
        }

        /// <summary>
        /// Moves reporting data one agent at a time, in ascending GUID order. Cancellation is
        /// checked before each agent, so the agent already in progress always completes. If an
        /// agent fails, the error is logged and that agent is not counted. Any other failure, such
        /// as the agent list query, is logged and not rethrown, so Migrate still returns normally.
        /// </summary>
        private void MigrateReporting(Func<bool> isCancellationPendingFunc)
        {
            try
            {
                Logger.Instance.Verbose("Migrating reporting data");
               
                List<string> agentGuids = SourceDBAL.ConnectionBuilder.GetQueryList<string>("SELECT AGENTGUID FROM ZENVIVIO.AGENT ORDER BY AGENTGUID ASC", new { });
                // The total is set before the first agent, so listeners can show progress as
                // NumberOfMigratedAgents grows.
                _status.TotalAgentsToMigrate = agentGuids.Count;
                _status.MigratingOfAgentsStarted = true;
                
                foreach (string agentGuid in agentGuids)
                {
                    Logger.Instance.Verbose("Migrating agent {0}", agentGuid);

                    if (isCancellationPendingFunc())
                    {
                        Logger.Instance.Trace("Migrating was cancelled");
                        break;
                    }

                    try
                    {
                        var agentMigrationData = ReadMigrationDataForAgent(agentGuid);

                        SaveMigrationAgentData(DestinationDBAL.ConnectionBuilder, agentGuid, agentMigrationData);

                        // Reached only when SaveMigrationAgentData has committed; failed agents
                        // leave this counter unchanged.
                        _status.NumberOfMigratedAgents++;
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to migrate reporting data for agent. GUID: {0}", agentGuid);
                    }
                }
            }
            catch(Exception e)
            {
                Logger.Instance.Error(e, "Failed to migrate reporting data.");
            }
        }

        /// <summary>
        /// Steps run in a fixed order: empty the destination tables, count the source setup rows,
        /// copy the setup tables, then move reporting data per agent. Errors from the first three
        /// steps are not caught here and reach the caller. The reporting step logs its own errors.
        /// Cancellation is not checked while the destination is being emptied.
        /// </summary>
        public void Migrate(Func<bool> isCancellationPendingFunc)
        {
            PrepareDestinationDB();
            _status.TotalNumberOfSetupRowsToMigrate = GetNumberOrRowsToBeCopied(SourceDBAL);
            CopyTables(isCancellationPendingFunc);
            // Local time is used here, while the per-agent writes use UTC.
            _status.MigrateReportingStartedAt = DateTime.Now;
            MigrateReporting(isCancellationPendingFunc);
        }

        /// <summary>
        /// The passed instance only supplies TableName. The whole source table is read with no
        /// filter and written through UpdateOrInsertList, and the count that call returns is passed
        /// back.
        /// </summary>
        private static int TransferTableData<T>(T emptyObject, IDBAL from, IDBAL to) where T : BaseDatabaseType
        {
            Logger.Instance.Verbose("Get data from {0} table", emptyObject.TableName);
            List<T> data = from.ConnectionBuilder.GetQueryList<T>(emptyObject.TableName, string.Empty, new object());

            Logger.Instance.Verbose("Importing {0} records", data.Count);
            return to.ConnectionBuilder.UpdateOrInsertList<T>(string.Empty, null, data);
        }

        /// <summary>
        /// Copies the setup tables in a fixed order. SITE and POLICY come before the firewall
        /// template cross-reference, and FIREWALL_TEMPLATE comes before it too. Cancellation is
        /// checked only once, after the first twenty tables. If it is pending then, the threat
        /// category, threat detail and alert tables are skipped, and MigrateReporting stops before
        /// its first agent.
        /// </summary>
        private void CopyTables(Func<bool> isCancellationPendingFunc)
        {
            _status.SetupRowsMigrated += TransferTableData(new ApplicationExceptionDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new CustomKnownGoodExclusionDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new IncompatibleSoftwareDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new NetworkExceptionDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new PatchDAO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new PatchManufacturerDAO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new PatchProductDAO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new ScheduledReportDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new SnortRuleDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new WebfilterAdvertisementDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new WebFilterBadURLDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new AndroidAccessCodeDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new AndroidLocationDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new AuditDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new FirewallTemplateDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new SiteDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new PolicyDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new FirewallTemplatePolicyXRefDTO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new InstallerDAO(), SourceDBAL, DestinationDBAL);
            _status.SetupRowsMigrated += TransferTableData(new AgentDeployStatusDAO(), SourceDBAL, DestinationDBAL);

            if (!isCancellationPendingFunc())
            {
                _status.SetupRowsMigrated += TransferTableData(new ThreatCategoryDTO(), SourceDBAL, DestinationDBAL);
                _status.SetupRowsMigrated += TransferTableData(new ThreatDetailDTO(), SourceDBAL, DestinationDBAL);
                _status.SetupRowsMigrated += TransferTableData(new AlertDAO(), SourceDBAL, DestinationDBAL);
            }
        }

        private void PrepareDestinationDB()
        {
            List<DapperSqlStatement> sqlStatements = new List<DapperSqlStatement>();
            // One DELETE per table, in the order of TablesToClean. Each statement deletes every
            // row, since none has a WHERE clause.
            foreach (var tableName in TablesToClean)
            {
                sqlStatements.Add(new DapperSqlStatement() { Command = "DELETE FROM " + tableName, Parameter = new { } });
            }

            DestinationDBAL.ConnectionBuilder.DeleteFrom(sqlStatements);
        }

        /// <summary>
        /// Reads the schema version from both sides, which builds both accessors if they do not
        /// exist yet, and compares the two values with ==.
        /// </summary>
        internal bool IsSchemaVersionsAreSame()
        {
            var sourceVersion = SourceDBAL.GetDatabaseVersion();
            var destinationVersion = DestinationDBAL.GetDatabaseVersion();
            return sourceVersion == destinationVersion;
        }
    }
}
