/*
 * Purges old agent events in fixed-size chunks and reads quarantine, scheduled-report and
 * deploy-status data through ConnectionBuilder. PurgeAgentEvents copies up to one chunk of
 * AGENTEVENTGUIDs into a temp table, then deletes the dependent rows and the events in one
 * transaction. It returns whether a full chunk was taken, so a caller can call it again on the
 * same open connection until it returns false. The quarantine readers splice a sanitized language
 * suffix into the lookup column names and copy each row, by column name, into a DataTable or a DAO
 * list. The deploy-status readers split AGENT_DEPLOY_STATUS rows by their last status, with or
 * without a policy filter.
 */
using Dapper;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.DatabaseAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using ZENVIVIO.DatabaseAccessLayer;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
using Enterprise.Logging;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        /// <summary>
        /// Runs one purge pass: it picks up to chunkSizeToPurge event GUIDs, deletes their child
        /// rows and then the events, and returns whether another pass may find more. For example,
        /// with a chunk of 1000, a pass that selects 1000 GUIDs returns true, and one that selects
        /// 400 returns false. The temp table is filled and counted by separate statements, so the
        /// connection has to stay open across these calls for a session temp table to still exist.
        /// </summary>
        private bool PurgeAgentEvents(System.Data.IDbConnection connection, int chunkSizeToPurge, string agentGUID = null, bool includeQuarantined = false, DateTime? purgeOlderThan = null)
        {
            var isSqlServer = ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer;
            // On SQL Server the "##" prefix makes a global temp table. On other databases a plain
            // name is used with CREATE TEMP TABLE. The table is never dropped at the end of a
            // pass, so each pass drops any leftover copy before refilling it.
            var tempTableName = isSqlServer ? "##TEMPPURGEAGENTEVENTGUIDS" : "TEMPPURGEAGENTEVENTGUIDS";
            var sql = string.Empty;
            var queryParameters = new { };
            // The filters are joined with AND. With none of them, the WHERE clause is left out and
            // any AGENT_EVENT rows can be picked.
            var wheres = new List<string>();

            if (agentGUID != null)
            {
                wheres.Add("AGENTGUID = @AGENTGUID");
            }
            if (!includeQuarantined)
            {
                // This excludes every event that still has a quarantined threat. On SQL Server the
                // subquery names the table with its schema, and on other databases with the bare
                // name.
                wheres.Add($"AGENTEVENTGUID NOT IN (SELECT AGENTEVENTGUID FROM {(isSqlServer ? "ZENVIVIO.QUARANTINED_THREAT" : "QUARANTINED_THREAT")})");
            }
            if (purgeOlderThan.HasValue)
            {
                wheres.Add($"SCANAT < @PURGEDATE");
            }

            var where = string.Empty;
            // For example, an agent GUID with includeQuarantined false and no date gives "WHERE
            // AGENTGUID = @AGENTGUID AND AGENTEVENTGUID NOT IN (SELECT ...)".
            if (wheres.Count > 0)
                where = $"WHERE {string.Join(" AND ", wheres.ToArray())}";

            if (isSqlServer)
            {
                connection.Execute(ConnectionBuilder.FormatSQLString($"IF OBJECT_ID('tempdb..{tempTableName}') IS NOT NULL DROP TABLE {tempTableName}"), queryParameters);
                // The chunk size is written into the SQL text as a number, not bound. The WHERE
                // text carries only @-placeholders, which are bound in the Execute below.
                sql = string.Format("SELECT TOP {0} AGENTEVENTGUID into {1} FROM ZENVIVIO.AGENT_EVENT {2}", chunkSizeToPurge, tempTableName, where);
            }
            else
            {
                connection.Execute(ConnectionBuilder.FormatSQLString($"DROP TABLE IF EXISTS {tempTableName}"), queryParameters);
                // Select the top chunk of guids and process that chunk then repeat once transaction is complete
                sql = string.Format($"CREATE TEMP TABLE {tempTableName} AS "
                                    + "SELECT AGENTEVENTGUID "
                                    + $"FROM AGENT_EVENT {where} "
                                    + "LIMIT " + chunkSizeToPurge + " ");
            }

            // Create Temp table and insert list of guids to delete
            Logger.Instance.Verbose("SQL statement to purge agents' events \n {0}", sql);

            // This binds PURGEDATE and AGENTGUID to the placeholders added to the filter list
            // above. A null agent GUID or date has no placeholder in the text.
            connection.Execute(ConnectionBuilder.FormatSQLString(sql), new { PURGEDATE = purgeOlderThan, AGENTGUID = agentGUID });

            // Select * from temp table
            var numberOfGuidsToDelete = connection.Query<string>(ConnectionBuilder.FormatSQLString("Select * FROM " + tempTableName), queryParameters).Count();
            // The count comes from loading every GUID in the temp table into memory and counting
            // the rows. It is at most one chunk.
            Logger.Instance.Verbose("Identified {0} AGENTEVENTGUIDs to be purged and stored in temp table", numberOfGuidsToDelete);

            // When nothing matched, no transaction is opened, and the final comparison decides the
            // return value.
            if (numberOfGuidsToDelete > 0)
            {
                // The two quarantine counters stay 0 unless includeQuarantined is set, because
                // only that branch deletes quarantine rows.
                int apEventDeleted = 0;
                int hipsStatsDeleted = 0;
                int fwWebFilterStatsDeleted = 0;
                int fwFilterStatsDeleted = 0;
                int fwNetWorkStatsDeleted = 0;
                int fwIdsStatsDeleted = 0;
                int scanDeleted = 0;
                int foundTraceDeleted = 0;
                int foundThreatDeleted = 0;
                int qTraceDeleted = 0;
                int qThreatDeleted = 0;
                int deviceAuditDeleted = 0;
                int webContentDeleted = 0;
                int agentEventDeleted = 0;
                object dapperParms = new { };

                // Each DELETE uses this text as an IN subquery. The temp table does not change
                // inside the transaction, so every statement targets the same set of GUIDs.
                string chunk = "Select * FROM " + tempTableName;

                // Only the deletes run in the transaction. Building and counting the temp table
                // happen outside it, so a rollback leaves the temp table filled.
                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Delete corresponding attributes in child tables
                        apEventDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.APEVENT WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        // Child tables are cleared before AGENT_EVENT, which is deleted last.
                        hipsStatsDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.HIPS_STATS WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        fwWebFilterStatsDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FW_WEBFILTER_STATS WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        fwFilterStatsDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FW_FILTER_STATS WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        fwNetWorkStatsDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FW_NETWORK_STATS WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        fwIdsStatsDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FW_IDS_STATS WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        scanDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.SCAN WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        // FOUND_TRACE rows are found through FOUND_THREAT, so they must be deleted
                        // before FOUND_THREAT. If the order were reversed, the subquery would
                        // match nothing and the traces would be left behind.
                        foundTraceDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FOUND_TRACE WHERE FOUNDTHREATID IN "
                                                                + "(SELECT FOUNDTHREATID FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID IN (" + chunk + "))"), dapperParms, transaction);
                        foundThreatDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        // When includeQuarantined is false, the selection already left out events
                        // with quarantined threats, so there are no quarantine rows to remove.
                        if (includeQuarantined)
                        {
                            // As with the found rows, the traces are reached through
                            // QUARANTINED_THREAT, so they go before it.
                            qTraceDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.QUARANTINED_TRACE WHERE QUARANTINEDTHREATID IN " +
                                                                    "(SELECT QUARANTINEDTHREATID FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN (" + chunk + "))"), dapperParms, transaction);
                            qThreatDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN " +
                                                                    " (" + chunk + ")"), dapperParms, transaction);
                        }
                        // DEVICE_CONTROL_AUDIT rows with EVENTTYPE 12 are kept. All other types
                        // for the chunk are deleted.
                        deviceAuditDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.DEVICE_CONTROL_AUDIT WHERE AGENTEVENTGUID IN (" + chunk + ") AND EVENTTYPE <> 12"), dapperParms, transaction);
                        webContentDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.WEB_CONTENT WHERE AGENTEVENTGUID IN (" + chunk + ")"), dapperParms, transaction);
                        // Delete the main records
                        agentEventDeleted += connection.Execute(ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.AGENT_EVENT WHERE AGENTEVENTGUID IN (" + chunk + ") "), dapperParms, transaction);
                        // The commit is reached only if every delete succeeded, so either all the
                        // tables lose the chunk or none do.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to commit transaction during purging records.");
                        // The exception is logged and swallowed after rollback, and false is
                        // returned so the caller stops instead of reselecting the same GUIDs.
                        transaction.Rollback();
                        return false;
                    }
                    // These counts are logged only after a successful commit, because the catch
                    // block returns before this point.
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.APEVENT.", apEventDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.HIPS_STATS.", hipsStatsDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FW_WEBFILTER_STATS.", fwWebFilterStatsDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FW_FILTER_STATS.", fwFilterStatsDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FW_NETWORK_STATS.", fwNetWorkStatsDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FW_IDS_STATS.", fwIdsStatsDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.SCAN.", scanDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FOUND_TRACE.", foundTraceDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.FOUND_THREAT.", foundThreatDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.QUARANTINED_TRACE.", qTraceDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.QUARANTINED_THREAT.", qThreatDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.DEVICE_CONTROL_AUDIT.", deviceAuditDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.WEB_CONTENT.", webContentDeleted);
                    Logger.Instance.Verbose("Purged {0} rows from ZENVIVIO.AGENT_EVENT.", agentEventDeleted);
                    // The total adds all fourteen per-table counters, including the two that stay
                    // 0 when quarantine rows are kept.
                    var totalDeleted = apEventDeleted +
                        hipsStatsDeleted +
                        fwWebFilterStatsDeleted +
                        fwFilterStatsDeleted +
                        fwNetWorkStatsDeleted +
                        fwIdsStatsDeleted +
                        scanDeleted +
                        foundTraceDeleted +
                        foundThreatDeleted +
                        deviceAuditDeleted +
                        qTraceDeleted +
                        qThreatDeleted +
                        webContentDeleted +
                        agentEventDeleted;
                    Logger.Instance.Verbose("Purged {0} total rows.", totalDeleted);
                }
            }

            // A full chunk means more rows may remain, so the caller should call again. A short or
            // empty chunk ends the loop. A failed transaction has already returned false above.
            return (numberOfGuidsToDelete >= chunkSizeToPurge);
        }

        /// <summary>
        /// Deletes the scheduled report row whose SCHEDULEDREPORTGUID matches. The GUID is bound as
        /// a parameter, and the result of ConnectionBuilder.DeleteFromTable is returned as is.
        /// </summary>
        public bool DeleteScheduledReport(string reportGUID)
        {
            return ConnectionBuilder.DeleteFromTable("ZENVIVIO.SCHEDULED_REPORT", "WHERE SCHEDULEDREPORTGUID = @SCHEDULEDREPORTGUID", new { SCHEDULEDREPORTGUID = reportGUID });
        }
        #region Quarantine Only
        /// <summary>
        /// Fills the caller's AgentQuarantinedThreats with one agent's quarantined threats and
        /// their traces, each in its own table. The existing contents are cleared first.
        /// </summary>
        public void FillAgentQuarantineThreats(string AgentGuid, ref AgentQuarantinedThreats agentQuarantinedThreats, string LanguageCode)
        {
            // The language code is spliced into column names, not bound as a parameter, so only
            // letters, digits and underscore are kept. Null or empty becomes "EN". Example: "de-DE"
            // becomes "deDE", so TYPEDESC_EN is read as TYPEDESC_deDE.
            LanguageCode = SanitizeLanguageCode(LanguageCode);
            // The impersonation scope encloses building the connection and running both queries.
            using (this.ConnectionBuilder.CreateImpersonator())
            {
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    // Inner joins keep only threats whose event, detail, event type, severity and
                    // category rows all exist. A quarantined threat with any of these missing is
                    // left out.
                    string selectThreats = @"SELECT
							ZENVIVIO.QUARANTINED_THREAT.QUARANTINEDTHREATID AS QUARANTINEDTHREATID,
							ZENVIVIO.AGENT_EVENT.SCANAT AS SCANAT,
							ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.TYPEDESC_EN AS TYPEDESC,
							ZENVIVIO.THREAT_DETAIL.THREATNAME AS THREATNAME, 
							ZENVIVIO.QUARANTINED_THREAT.THREATID AS THREATID, 
							ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN AS CATEGORYNAME, 
							ZENVIVIO.THREAT_CATEGORY.THREATTYPE_EN AS THREATTYPE, 
							ZENVIVIO.QUARANTINED_THREAT.ITEMSTATUSID AS ITEMSTATUSID, 
							ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN AS THREATSEVERITYDESC, 
							ZENVIVIO.QUARANTINED_THREAT.QUARANTINEID AS QUARANTINEID
						FROM ZENVIVIO.QUARANTINED_THREAT  
							INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.QUARANTINED_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID  
							INNER JOIN ZENVIVIO.THREAT_DETAIL ON ZENVIVIO.QUARANTINED_THREAT.THREATID = ZENVIVIO.THREAT_DETAIL.THREATID 
							INNER JOIN ZENVIVIO.AGENT_EVENTTYPE_LOOKUP ON ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.EVENTTYPELOOKUPID = ZENVIVIO.AGENT_EVENT.EVENTTYPEID 
							INNER JOIN ZENVIVIO.THREAT_SEVERITY_LOOKUP ON ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYLOOKUPID = ZENVIVIO.THREAT_DETAIL.THREATLEVEL
							INNER JOIN ZENVIVIO.THREAT_CATEGORY ON ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYID = ZENVIVIO.THREAT_DETAIL.CATEGORYID
						WHERE
							ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";
                    // Every "_EN" in the text is replaced, and in this query that means only the
                    // four localized column names. The AS aliases have no suffix, so the reader
                    // below finds the same names whatever the language.
                    selectThreats = selectThreats.Replace("_EN", "_" + LanguageCode);
                    string selectTrace = @"SELECT
							ZENVIVIO.QUARANTINED_THREAT.QUARANTINEDTHREATID AS QUARANTINEDTHREATID,
							ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPEDESC_EN AS TRACETYPEDESC, 
							ZENVIVIO.QUARANTINED_TRACE.DATA AS DATA
						FROM ZENVIVIO.QUARANTINED_TRACE 
							INNER JOIN ZENVIVIO.QUARANTINED_THREAT  ON ZENVIVIO.QUARANTINED_THREAT.QUARANTINEDTHREATID = ZENVIVIO.QUARANTINED_TRACE.QUARANTINEDTHREATID 
							INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.QUARANTINED_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID  
							INNER JOIN ZENVIVIO.TRACETYPE_LOOKUP ON ZENVIVIO.QUARANTINED_TRACE.TRACETYPELOOKUPID = ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPELOOKUPID 
						WHERE
							ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";
                    selectTrace = selectTrace.Replace("_EN", "_" + LanguageCode);

                    // The clear is needed because the object is passed by ref and may hold rows
                    // from an earlier call. Without it, rows would pile up.
                    agentQuarantinedThreats.Clear();
                    connection.Open();
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        // One command holds the @AGENTGUID parameter, and both queries run through
                        // it, so the trace query reuses the same bound value.
                        IDbDataParameter paramAGENTGUID = command.CreateParameter();
                        paramAGENTGUID.ParameterName = "@AGENTGUID";
                        paramAGENTGUID.DbType = System.Data.DbType.String;
                        paramAGENTGUID.Value = AgentGuid;
                        command.Parameters.Add(paramAGENTGUID);


                        command.CommandText = ConnectionBuilder.FormatSQLString(selectThreats);
                        // Each reader is disposed before the next ExecuteReader on the same
                        // command and connection.
                        using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // DataRowCollection.Add(object[]) assigns values by position, so
                                // this order must match the column order of the DataTable, not the
                                // SELECT order. Numbers and dates are parsed from text, so a NULL
                                // column (which ToString turns into "") throws FormatException.
                                agentQuarantinedThreats._AgentQuarantinedThreats.Rows.Add(new object[] { 
									long.Parse(reader["QUARANTINEDTHREATID"].ToString()),
									DateTime.Parse(reader["SCANAT"].ToString()), 
									reader["TYPEDESC"].ToString(), 
									reader["THREATNAME"].ToString(), 
									reader["CATEGORYNAME"].ToString(), 
									int.Parse(reader["ITEMSTATUSID"].ToString()), 
									reader["THREATSEVERITYDESC"].ToString(), 
									reader["THREATTYPE"].ToString(), 
									int.Parse(reader["THREATID"].ToString()),
                                    reader["QUARANTINEID"].ToString()});
                            }
                        }
                        // Only CommandText changes, and the @AGENTGUID parameter stays attached.
                        command.CommandText = ConnectionBuilder.FormatSQLString(selectTrace);
                        using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Each trace row carries QUARANTINEDTHREATID, which links it to
                                // its threat row in the other table.
                                agentQuarantinedThreats.AgentQuarantinedTraces.Rows.Add(new object[] {    
								long.Parse(reader["QUARANTINEDTHREATID"].ToString()), 
								reader["TRACETYPEDESC"].ToString(),
								  reader["DATA"].ToString()});
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one summary row per quarantined threat ID, optionally limited to agents in one
        /// policy. The localized columns follow the sanitized language code.
        /// </summary>
        public List<QuarantinedThreatDAO> GetQuarantinedThreats(string PolicyGuid, string LanguageCode)
        {
            LanguageCode = SanitizeLanguageCode(LanguageCode);
            using (this.ConnectionBuilder.CreateImpersonator())
            {
                List<QuarantinedThreatDAO> quarantinedThreats = new List<QuarantinedThreatDAO>();

                string selectQuarantinedThreats = string.Empty;
                // Only the empty string takes the unfiltered query. A null PolicyGuid takes the
                // filtered query and binds an empty string, so it matches only agents whose
                // POLICYGUID is empty.
                if (PolicyGuid != string.Empty)
                {
                    // Rows are grouped per threat. SCANAT is the latest quarantine time, and
                    // AGENTCOUNT counts distinct agents. For example, three quarantines of one
                    // threat on two agents give one row with AGENTCOUNT 2.
                    selectQuarantinedThreats = @"SELECT ZENVIVIO.THREAT_DETAIL.THREATNAME AS THREATNAME,
									ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN AS THREATCATEGORY,
									ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN AS SEVERITY,
									max(ZENVIVIO.QUARANTINED_THREAT.SCANAT) AS SCANAT,
									ZENVIVIO.QUARANTINED_THREAT.THREATID AS THREATID,
									COUNT(DISTINCT ZENVIVIO.AGENT.AGENTGUID) AS AGENTCOUNT		
							FROM ZENVIVIO.QUARANTINED_THREAT
							INNER JOIN ZENVIVIO.THREAT_DETAIL ON ZENVIVIO.QUARANTINED_THREAT.THREATID = ZENVIVIO.THREAT_DETAIL.THREATID
							INNER JOIN ZENVIVIO.THREAT_CATEGORY ON ZENVIVIO.THREAT_DETAIL.CATEGORYID = ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYID
							INNER JOIN ZENVIVIO.THREAT_SEVERITY_LOOKUP ON ZENVIVIO.THREAT_DETAIL.THREATLEVEL = ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYLOOKUPID
							INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.QUARANTINED_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
							INNER JOIN ZENVIVIO.AGENT ON ZENVIVIO.AGENT_EVENT.AGENTGUID = ZENVIVIO.AGENT.AGENTGUID
							WHERE ZENVIVIO.AGENT.POLICYGUID = @POLICYGUID 
							GROUP BY ZENVIVIO.QUARANTINED_THREAT.THREATID, ZENVIVIO.THREAT_DETAIL.THREATNAME, ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN, ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN";
                }
                else
                {
                    // This is the same aggregate across all agents, with no policy filter and no
                    // parameters.
                    selectQuarantinedThreats = @"SELECT ZENVIVIO.THREAT_DETAIL.THREATNAME AS THREATNAME,
									ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN AS THREATCATEGORY,
									ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN AS SEVERITY,
									max(ZENVIVIO.QUARANTINED_THREAT.SCANAT) AS SCANAT,
									ZENVIVIO.QUARANTINED_THREAT.THREATID AS THREATID,
									COUNT(DISTINCT ZENVIVIO.AGENT.AGENTGUID) AS AGENTCOUNT
							FROM ZENVIVIO.QUARANTINED_THREAT
							INNER JOIN ZENVIVIO.THREAT_DETAIL ON ZENVIVIO.QUARANTINED_THREAT.THREATID = ZENVIVIO.THREAT_DETAIL.THREATID
							INNER JOIN ZENVIVIO.THREAT_CATEGORY ON ZENVIVIO.THREAT_DETAIL.CATEGORYID = ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYID
							INNER JOIN ZENVIVIO.THREAT_SEVERITY_LOOKUP ON ZENVIVIO.THREAT_DETAIL.THREATLEVEL = ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYLOOKUPID
							INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.QUARANTINED_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
							INNER JOIN ZENVIVIO.AGENT ON ZENVIVIO.AGENT_EVENT.AGENTGUID = ZENVIVIO.AGENT.AGENTGUID
							GROUP BY ZENVIVIO.QUARANTINED_THREAT.THREATID,
									ZENVIVIO.THREAT_DETAIL.THREATNAME,
									ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN,
									ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN";
                }

                // The replace also rewrites the GROUP BY columns, so they keep matching the
                // localized columns in the select list.
                selectQuarantinedThreats = selectQuarantinedThreats.Replace("_EN", "_" + LanguageCode);
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();

                    using (IDbCommand command = connection.CreateCommand())
                    {
                        // The parameter is added only for the filtered query, which is the only
                        // one that has @POLICYGUID.
                        if (PolicyGuid != string.Empty)
                        {
                            IDbDataParameter paramPOLICYGUID = command.CreateParameter();
                            paramPOLICYGUID.ParameterName = "@POLICYGUID";
                            paramPOLICYGUID.DbType = System.Data.DbType.String;
                            paramPOLICYGUID.Value = PolicyGuid ?? string.Empty;
                            command.Parameters.Add(paramPOLICYGUID);
                        }

                        command.CommandText = ConnectionBuilder.FormatSQLString(selectQuarantinedThreats);

                        using (IDataReader dataReader = command.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (dataReader.Read())
                            {
                                // Fields are read by alias and parsed from their text, so a NULL
                                // in SCANAT, THREATID or AGENTCOUNT throws FormatException.
                                quarantinedThreats.Add(new QuarantinedThreatDAO()
                                {
                                    LastQuarantinedAt = DateTime.Parse(dataReader["SCANAT"].ToString()),
                                    ThreatCategory = dataReader["THREATCATEGORY"].ToString(),
                                    ThreatID = long.Parse(dataReader["THREATID"].ToString()),
                                    ThreatName = dataReader["THREATNAME"].ToString(),
                                    ThreatSeverity = dataReader["SEVERITY"].ToString(),
                                    AgentCount = int.Parse(dataReader["AGENTCOUNT"].ToString())
                                });
                            }
                        }
                    }
                }
                return quarantinedThreats;
            }
        }
        #endregion

        /// <summary>
        /// Lists the QUARANTINEID values recorded for one threat on one agent, joining through
        /// AGENT_EVENT to filter by agent. Both values are bound as parameters.
        /// </summary>
        public List<string> GetThreatQuarantineIDs(long threatID, string AgentGuid)
        {
            string selectSql = $"SELECT QUARANTINEID from ZENVIVIO.QUARANTINED_THREAT qt, ZENVIVIO.AGENT_EVENT ae WHERE qt.AGENTEVENTGUID = ae.AGENTEVENTGUID AND ae.AGENTGUID = @AGENTGUID AND qt.THREATID = @THREATID";
            return ConnectionBuilder.GetQueryList<string>(selectSql, new { AGENTGUID = AgentGuid, THREATID = threatID });
        }

        #region AgentDeployStatus
        /// <summary>
        /// Returns deploy-status rows whose last status is not Pending, RebootPending or
        /// ReactivatePending. A null or empty policy means all policies.
        /// </summary>
        public List<AgentDeployStatusDAO> GetAgentDeployStatusNotPending(string SelectedPolicyGuid)
        {
            if (String.IsNullOrEmpty(SelectedPolicyGuid))
            { 
                // The interpolated string has no braces left, so string.Format returns it
                // unchanged. The three enum values are written into the SQL as integers.
                return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS",
                    string.Format($"WHERE LASTDEPLOYSTATUSID NOT IN ({(int)DeployStatusEnum.Pending},{(int)DeployStatusEnum.RebootPending},{(int)DeployStatusEnum.ReactivatePending}) "),
                    new {});
            }
            else
            {
                return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS",
                    string.Format($"WHERE POLICYGUID = @POLICYGUID AND LASTDEPLOYSTATUSID NOT IN ({(int)DeployStatusEnum.Pending},{(int)DeployStatusEnum.RebootPending},{(int)DeployStatusEnum.ReactivatePending}) "),
                    new { POLICYGUID = SelectedPolicyGuid });
            }
        }

        /// <summary>
        /// Returns rows whose last status is exactly Pending. RebootPending and ReactivatePending
        /// rows appear in neither this list nor the NotPending list.
        /// </summary>
        public List<AgentDeployStatusDAO> GetAgentDeployStatusPending(string SelectedPolicyGuid)
        {
            if (String.IsNullOrEmpty(SelectedPolicyGuid))
            {
                // Without a policy, the status value is written into the SQL. With a policy, both
                // the status and the policy are bound as parameters.
                return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS",
                    "WHERE LASTDEPLOYSTATUSID = " + (int)DeployStatusEnum.Pending,
                    new {});
            }
            else
            {
                return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS",
                    "WHERE LASTDEPLOYSTATUSID = @STATUS AND POLICYGUID = @POLICYGUID",
                    new { STATUS = (int)DeployStatusEnum.Pending, POLICYGUID = SelectedPolicyGuid });
            }
        }
        #endregion
    }
}
