/*
 * Persists and purges agent-related data: deferred work items, agent status, agent events and
 * their detail rows, quarantine records, incoming event records, ping bookkeeping, scheduled
 * reports and patch severity names. Most writes either hand a statement to a ConnectionBuilder
 * helper or open a connection inside an impersonation scope, run everything in one transaction,
 * commit, and roll back on failure. Generated SQL is kept in the shared _commands cache, so each
 * variant is built once and then reused. GetAgentsToPing picks non-roaming agents whose work items
 * have not been pinged, and UpdatePingStatus marks those items as attempted so the next pick skips
 * them.
 */
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer.Extensions;

using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;
using ZENVIVIO.DatabaseAccessLayer.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		/// <summary>
		/// This method is used to remove a record from DEFERRED_WORK_ITEM table based on condition
		/// 1) AgentGuid is supplied then remove all records corresponding to that guid else
		/// 2) PolicyGuid is supplied remove all records corresponding to that guid else
		/// 3) remove all records.
		/// </summary>
		public void DeferredWorkPurge(string AgentGuid, string PolicyGuid)
		{
			// This outer catch logs failures from impersonation, connection building or opening
			// instead of rethrowing them, so callers get no signal that the purge did not happen.
			try
			{
				// The impersonation scope encloses the whole connection lifetime and is disposed
				// only after the connection.
				using (this.ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();
						// Each branch deletes work items and resets AGENTDWQSTATUS in this one
						// transaction, so the queue rows and the agent flag change together or not
						// at all.
						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								// AgentGuid takes precedence over PolicyGuid, and both empty means
								// purge everything. For example, AgentGuid "" with PolicyGuid "P1"
								// takes the policy branch, and null with null clears the whole
								// table.
								if (!string.IsNullOrEmpty(AgentGuid))
								{
									connection.Execute(
										ConnectionBuilder.FormatSQLString(@"DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE AGENTGUID = @GUID"),
										(object)new { GUID = AgentGuid },
										transaction);

									// With the agent's queued items gone, its deferred-work status
									// is set back to 0 and UPDATEDAT is stamped in UTC.
									connection.Execute(
										ConnectionBuilder.FormatSQLString(@"UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 0, UPDATEDAT = @UPDATEDAT WHERE AGENTGUID = @GUID"),
										(object)new { UPDATEDAT = DateTime.UtcNow, GUID = AgentGuid },
										transaction);
								}
								else if (!string.IsNullOrEmpty(PolicyGuid))
								{
									// The subquery selects every agent assigned to the policy, so
									// work items are removed for all of that policy's agents.
									string purgePolicyToDWI = @"DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE ZENVIVIO.DEFERRED_WORK_ITEM.AGENTGUID IN (SELECT ZENVIVIO.AGENT.AGENTGUID FROM ZENVIVIO.AGENT WHERE ZENVIVIO.AGENT.POLICYGUID = @POLICYGUID)";
									connection.Execute(
										ConnectionBuilder.FormatSQLString(purgePolicyToDWI),
										(object)new { POLICYGUID = PolicyGuid },
										transaction);

									connection.Execute(
										ConnectionBuilder.FormatSQLString(@"UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 0, UPDATEDAT = @UPDATEDAT WHERE POLICYGUID = @POLICYGUID"),
										(object)new { UPDATEDAT = DateTime.UtcNow, POLICYGUID = PolicyGuid },
										transaction);
								}
								else
								{
									// The statement has no placeholders, so an empty parameter
									// object is passed.
									connection.Execute(
										ConnectionBuilder.FormatSQLString(@"DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM"),
										(object)new { },
										transaction);

									connection.Execute(
										ConnectionBuilder.FormatSQLString(@"UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 0, UPDATEDAT = @UPDATEDAT"),
																	(object)new { UPDATEDAT = DateTime.UtcNow },
										transaction);
								}

								// Commit is reached only when every statement in the chosen branch
								// succeeded.
								transaction.Commit();
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Failed to commit transaction during purging from DEFERRED_WORK_ITEM.");
								// The rollback has its own try so that a rollback failure is
								// logged rather than thrown; the method returns normally in every
								// case.
								try
								{
									transaction.Rollback();
								}
								catch (Exception e)
								{
									Logger.Instance.Error(e, "Failed to rollback.");
								}
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Logger.Instance.Error(Ex, "Failed to purge record(s) from DEFERRED_WORK_ITEM table.");
			}
		}

		/// <summary>
		/// Reads the single AGENTMAGICNUMBER column for the given agent through GetQuery.
		/// </summary>
		public string GetMagicNumberByAgentGuid(string AgentGuid)
		{
			return ConnectionBuilder.GetQuery<string>(
				"ZENVIVIO.AGENT",
				"AGENTMAGICNUMBER",
				"WHERE AGENTGUID = @AGENTGUID",
				(object)new { AGENTGUID = AgentGuid });
		}

		public void SaveMsiLogToAgentDeployStatus(string AgentGuid, string MsiLog)
		{
			string command = "UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET PACKAGEMSILOG = @PACKAGEMSILOG WHERE AGENTGUID = @AGENTGUID";
			// Only rows whose AGENTGUID matches are updated, so an agent with no deploy-status row
			// is left unchanged.
			ConnectionBuilder.UpdateInTransaction(command, (object)new { PACKAGEMSILOG = MsiLog, AGENTGUID = AgentGuid });
		}

		public void UpdateAgentStatus(Dictionary<string, DateTime> cutoffDatesPerPolicy)
		{
			string query;
			// The UPDATE text is built on the first call and stored in _commands under
			// "UpdateAgentStatus", so later calls reuse it.
			if (!_commands.TryGetValue("UpdateAgentStatus", out query))
			{
				StringBuilder query_builder = new StringBuilder();
				// The target status is written into the SQL as the integer value of
				// AgentStatusEnum.Inactive rather than passed as a parameter.
				query_builder.AppendLine("UPDATE ZENVIVIO.AGENT SET UPDATEDAT=@UTCNOW, AGENTSTATUS = " + ((int)AgentStatusEnum.Inactive).ToString());
				// Only non-roaming agents of the policy whose last contact is older than that
				// policy's cutoff are affected.
				query_builder.AppendLine("WHERE POLICYGUID = @POLICYGUID  AND LASTCONTACTAT < @INACTIVEDATE AND ISROAMING = 0 AND AGENTSTATUS IN ");
				// The extension supplies the list of statuses that follows IN, so only agents in
				// those states become inactive.
				query_builder.AppendLine(AgentStatusEnumExtensions.GetToBeMarkedAsInactiveStatusesForSQLQuery());
				query = query_builder.ToString();
				_commands.Add("UpdateAgentStatus", query);
			}

			List<DapperSqlStatement> statements = new List<DapperSqlStatement>();
			// Every row updated by this call shares one UPDATEDAT value.
			DateTime utcNow = DateTime.UtcNow; // common time for all updated items 
			// One statement is added per policy. For {P1: d1, P2: d2} the list holds two
			// statements, run in one transaction; an empty dictionary passes an empty list.
			foreach (KeyValuePair<string, DateTime> policy in cutoffDatesPerPolicy)
			{
				statements.Add(new DapperSqlStatement()
				{
					Command = query,
					Parameter = new
					{
						UTCNOW = utcNow,
						POLICYGUID = policy.Key,
						INACTIVEDATE = policy.Value
					}
				});
			}
			ConnectionBuilder.UpdatesInTransaction(statements);
		}

		/// <summary>
		/// Loads the agent's AGENT_EVENT rows (the GUID upper-cased) and builds delete statements
		/// for their dependent rows and then for the events themselves. Traces are removed before
		/// their threats and detail tables before AGENT_EVENT, so this list order must be kept.
		/// </summary>
		private List<DapperSqlStatement> GetDeleteAgentEventsStatements(string agentGUID)
		{
			object queryParamters = new
			{
				AGENTGUID = agentGUID.ToUpper()
			};
			var retVal = new List<DapperSqlStatement>();

			// The event GUIDs read here are written directly into each DELETE below rather than
			// bound as parameters.
			List<AgentEventDTO> agentEvents = ConnectionBuilder.GetQueryList<AgentEventDTO>("SELECT * FROM ZENVIVIO.AGENT_EVENT WHERE AGENT_EVENT.AGENTGUID = @AGENTGUID", queryParamters);
			if (agentEvents.Count > 0)
			{
				//Fill a where clause, like this --> (' a , e ..')
				string queryWhereClause = string.Join("','", agentEvents.Select(ae => ae.AGENTEVENTGUID).ToArray());
				// Event GUIDs a and b become ('a','b'), which is appended after IN in each
				// statement.
				queryWhereClause = string.Format("('{0}')", queryWhereClause);

				// quarantined trace
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.QUARANTINED_TRACE WHERE QUARANTINEDTHREATID IN (SELECT QUARANTINEDTHREATID
					FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN " + queryWhereClause + ")",
					Parameter = queryParamters
				});

				// quarantined threat
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.QUARANTINED_THREAT WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});

				// found trace
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.FOUND_TRACE WHERE FOUNDTHREATID IN (SELECT FOUNDTHREATID 
								FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID  IN " + queryWhereClause + ")",
					Parameter = queryParamters
				});

				// found threat
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.FOUND_THREAT WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});

				// SCAN
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.SCAN WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});

				// AP event
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.APEVENT WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});

				// device control audit
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.DEVICE_CONTROL_AUDIT WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});

				// The five firewall and HIPS statistics deletes are added only when at least one
				// of the agent's events has the FirewallStatistcs type.
				if (agentEvents.Any(ae => ae.EVENTTYPEID == (int)AgentEventTypeEnum.FirewallStatistcs))
				{
					// FW_FILTER_STATS
					retVal.Add(new DapperSqlStatement()
					{
						Command = @"DELETE FROM ZENVIVIO.FW_FILTER_STATS WHERE AGENTEVENTGUID IN " + queryWhereClause,
						Parameter = queryParamters
					});

					// FW_IDS_STATS
					retVal.Add(new DapperSqlStatement()
					{
						Command = @"DELETE FROM ZENVIVIO.FW_IDS_STATS WHERE AGENTEVENTGUID IN " + queryWhereClause,
						Parameter = queryParamters
					});

					// FW_NETWORK_STATS
					retVal.Add(new DapperSqlStatement()
					{
						Command = @"DELETE FROM ZENVIVIO.FW_NETWORK_STATS WHERE AGENTEVENTGUID IN " + queryWhereClause,
						Parameter = queryParamters
					});

					// FW_WEBFILTER_STATS
					retVal.Add(new DapperSqlStatement()
					{
						Command = @"DELETE FROM ZENVIVIO.FW_WEBFILTER_STATS WHERE AGENTEVENTGUID IN " + queryWhereClause,
						Parameter = queryParamters
					});

					// HIPS_STATS
					retVal.Add(new DapperSqlStatement()
					{
						Command = @"DELETE FROM ZENVIVIO.HIPS_STATS WHERE AGENTEVENTGUID IN " + queryWhereClause,
						Parameter = queryParamters
					});
				}

				// Agent event
				retVal.Add(new DapperSqlStatement()
				{
					Command = @"DELETE FROM ZENVIVIO.AGENT_EVENT WHERE AGENTEVENTGUID IN " + queryWhereClause,
					Parameter = queryParamters
				});
			}

			// The list is empty when the agent has no events, so callers may receive nothing to
			// run.
			return retVal;

		}

		/// <summary>
		/// Purges an agent's events by calling PurgeAgentEvents on one open connection, with the
		/// chunk size, the GUID and true. It repeats for as long as that call returns true. Any
		/// exception ends the loop and is logged, not thrown.
		/// </summary>
		public void DeleteAgentEvents(string agentGUID, int chunkSizeToPurge)
		{
			Logger.Instance.Verbose("start DeleteAgentEvents");
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();
						while (PurgeAgentEvents(connection, chunkSizeToPurge, agentGUID, true))
						{
							Logger.Instance.Verbose("More data is available for purging ...");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to DeleteAgentEvents.");
			}
		}

		/// <summary>
		/// Stores the enum's integer value in ITEMSTATUSID for every row with the given
		/// QUARANTINEID and stamps UPDATEDAT in UTC.
		/// </summary>
		public void UpdateQuarantinedThreatStatus(string quarantineID, QuarantineStatusEnum status)
		{
			string updateQuarantinedThreatCommand =
				"UPDATE ZENVIVIO.QUARANTINED_THREAT SET UPDATEDAT=@UTCNOW, ITEMSTATUSID = @ITEMSTATUSID WHERE QUARANTINEID = @QUARANTINEID";
			ConnectionBuilder.UpdateInTransaction(updateQuarantinedThreatCommand,
				(object) new {QUARANTINEID = quarantineID, ITEMSTATUSID = (int) status, UTCNOW = DateTime.UtcNow});
		}

		public void DeleteQuarantinedThreat(string QuarantinedThreatID)
		{
			// Traces are found through a subquery on QUARANTINED_THREAT, so this statement must
			// run before the threat rows are deleted.
			string delteTracesCommand ="DELETE FROM ZENVIVIO.QUARANTINED_TRACE WHERE QUARANTINEDTHREATID in\r\n" +
										"(SELECT QUARANTINEDTHREATID FROM ZENVIVIO.QUARANTINED_THREAT WHERE QUARANTINEID = @QUARANTINEID)";

			string delteThreatCommand = "DELETE FROM ZENVIVIO.QUARANTINED_THREAT WHERE QUARANTINEID = @QUARANTINEID";
			object quarantineId = new { QUARANTINEID = QuarantinedThreatID };

			// The commands are passed in trace-then-threat order, with the same parameter object
			// supplied for both.
			ConnectionBuilder.DeleteFrom(new [] { delteTracesCommand, delteThreatCommand }, quarantineId, quarantineId);
		}

		/// <summary>
		/// Inserts the quarantine event in its own transaction through
		/// AddQuarantinedThreatInTransaction. A failed insert or commit is logged and rolled back.
		/// If the rollback itself throws, the outer catch logs only the message.
		/// </summary>
		public void AddQuarantinedThreats(QuarantinedThreatEventEID quarantinedThreatEventEID)
		{
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();
						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								ConnectionBuilder.AddQuarantinedThreatInTransaction(quarantinedThreatEventEID,
									transaction);

								transaction.Commit();
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Failed to commit transaction for AddQuarantinedThreats");
								transaction.Rollback();
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Logger.Instance.Error(Ex.Message);
			}
		}


		/// <summary>
		/// Follows the same transaction pattern for an email AV event, and failures are logged
		/// rather than thrown.
		/// </summary>
		public void AddEmailAVEvent(EmailAVEventEID emailAVEventEID)
		{
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();
						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								ConnectionBuilder.AddEmailAVEventInTransaction(emailAVEventEID, transaction);

								transaction.Commit();
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Failed to commit transaction for AddEmailAVEvent");
								transaction.Rollback();
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Logger.Instance.Error(Ex, "Failed to AddEmailAVEvent");
			}
		}

		/// <summary>
		/// Has no outer catch. Failures from impersonation, opening the connection or the rollback
		/// propagate to the caller, while insert and commit errors are logged and rolled back.
		/// </summary>
		public void AddFirewallEvent(FirewallEventEID firewallEventEID)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (var transaction = connection.BeginTransaction())
					{
						try
						{
							ConnectionBuilder.AddFirewallEventInTransaction(firewallEventEID, transaction);
							transaction.Commit();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to commit transaction for AddFirewallEvent.");
							transaction.Rollback();
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as AddFirewallEvent, so only insert and commit errors are
		/// caught here.
		/// </summary>
		public void AddURLContentFilteringEvent(URLContentFilteringEventEID ucfe)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (var transaction = connection.BeginTransaction())
					{
						try
						{
							ConnectionBuilder.AddURLContentFilteringEventInTransaction(ucfe, transaction);
							transaction.Commit();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to commit transaction for AddURLContentFilteringEvent.");
							transaction.Rollback();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the identifier produced by AddAPEventInTransaction. On any failure it returns
		/// default(long), which is 0.
		/// </summary>
		public long AddAPEvent(APEventEID aPEventEID)
		{
			long retval = default(long);
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();
						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								var apEventId = ConnectionBuilder.AddAPEventInTransaction(aPEventEID, transaction);
								transaction.Commit();
								// retval is set only after Commit succeeds, so a failed commit
								// still returns 0.
								retval = apEventId;
							}
							catch (Exception ex)
							{
								// Unlike the other insert methods, this one rolls back before
								// logging. A rollback exception skips the log line here and
								// reaches the outer catch.
								transaction.Rollback();
								Logger.Instance.Error(ex, "Failed to commit transaction for AddAPEvent.");
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{
				Logger.Instance.Error(Ex.Message);
			}
			return retval;
		}

		/// <summary>
		/// Same uncaught-outer pattern as AddFirewallEvent, applied to a scan event.
		/// </summary>
		public void AddScanEvent(ScanEventEID scanEventEID)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (var transaction = connection.BeginTransaction())
					{
						try
						{
							ConnectionBuilder.AddScanEventInTransaction(scanEventEID, transaction);
							transaction.Commit();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to commit transaction for AddScanEvent.");
							transaction.Rollback();
						}
					}

				}
			}
		}

		/// <summary>
		/// The whole list is inserted in one transaction, so a failure for any item rolls back
		/// every item.
		/// </summary>
		public void AddDeviceControlEvents(List<DeviceControlEventEID> deviceControlEvents)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (var transaction = connection.BeginTransaction())
					{
						try
						{
							ConnectionBuilder.AddDeviceControlEventsInTransaction(deviceControlEvents, transaction);

							transaction.Commit();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to commit transaction for AddDeviceControlEvents.");
							transaction.Rollback();
						}
					}
				}
			}
		}
		
		public void DeferredWorkPurgeItemsOver30Days()
		{

			// The cutoff is 30 days before the current UTC time, and items created earlier than
			// that are deleted.
			var last30DaysUTC = DateTime.UtcNow.AddDays(-30);

			ConnectionBuilder.DeleteFromTable("ZENVIVIO.DEFERRED_WORK_ITEM", "WHERE CREATEDAT < @PURGEBEFORE", (object)new { PURGEBEFORE = last30DaysUTC});
		}

		public List<AgentToPing> GetAgentsToPing()
		{
			string retval;
			// The cache key includes the database type because the SQL text differs per engine.
			if (!_commands.TryGetValue("GetAgentsToPing" + ConnectionBuilder.GetDatabaseType, out retval))
			{
				StringBuilder getAgentsToPingCommand = new StringBuilder();
				getAgentsToPingCommand.Append("SELECT ");
				// Results are capped at 10 with TOP on SQL Server and with LIMIT on SQLite. Any
				// other database type gets no cap.
				if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
				{
					getAgentsToPingCommand.Append("TOP 10 ");
				}
				getAgentsToPingCommand.AppendLine("A.AGENTGUID, A.AGENTIP, A.AGENTPORT, A.POLICYGUID, A.PARENTAGENTGUID, A.AGENTSKU, DWIL.PRIORITY, DWI.CREATEDAT");
				getAgentsToPingCommand.AppendLine("FROM ZENVIVIO.DEFERRED_WORK_ITEM DWI");
				getAgentsToPingCommand.AppendLine("INNER JOIN ZENVIVIO.AGENT A");
				getAgentsToPingCommand.AppendLine("ON A.AGENTGUID = DWI.AGENTGUID");
				getAgentsToPingCommand.AppendLine("INNER JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP DWIL");
				getAgentsToPingCommand.AppendLine("ON DWIL.DEFERREDWORKITEMTYPEID = DWI.DEFERREDWORKITEMTYPEID");
				// Only non-roaming agents with work items not yet pinged qualify. An agent with
				// several such items can appear more than once.
				getAgentsToPingCommand.AppendLine("WHERE A.ISROAMING = 0 AND DWI.PINGATTEMPTED = 0");
				// Lower priority values come first, and ties are broken by the oldest creation
				// time.
				getAgentsToPingCommand.AppendLine("ORDER BY DWIL.PRIORITY, DWI.CREATEDAT");

				if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
				{
					// LIMIT has to follow ORDER BY, so it is appended last.
					getAgentsToPingCommand.Append("LIMIT 10");
				}
				retval = getAgentsToPingCommand.ToString();
				_commands.Add("GetAgentsToPing" + ConnectionBuilder.GetDatabaseType, retval);
			}
			return ConnectionBuilder.GetQueryList<AgentToPing>(retval, new {});
		}

		/// <summary>
		/// Marks every deferred work item of the agent as ping-attempted and records the
		/// notification result, so GetAgentsToPing no longer returns those items.
		/// </summary>
		public void UpdatePingStatus(string agentGuid, bool agentNotifySuccess)
		{
			string command = @"UPDATE ZENVIVIO.DEFERRED_WORK_ITEM SET 
				AGENTNOTIFYSUCCESS = @AGENTNOTIFYSUCCESS,
				PINGATTEMPTED = @PINGATTEMPTED,
				UPDATEDAT = @UPDATEDAT 
				WHERE AGENTGUID = @AGENTGUID";
			ConnectionBuilder.UpdatesInTransaction(new string[] { command }, new { AGENTGUID = agentGuid, AGENTNOTIFYSUCCESS = agentNotifySuccess, PINGATTEMPTED = true, UPDATEDAT = DateTime.UtcNow });
		}

		public string GetApEventXml(long apEventId)
		{
			// Returns the stored XML of one AP event, looked up by the identifier that AddAPEvent
			// returns.
			return ConnectionBuilder.GetQuery<string>("SELECT EVENTXML FROM ZENVIVIO.APEVENT WHERE APEVENTID = @APEVENTID", new { APEVENTID = apEventId });
		}

		public List<ScheduledReport> GetScheduledReports()
		{
			// Only reports with TYPE 0 are returned.
			return ConnectionBuilder.GetQueryList<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT WHERE TYPE = 0", new { });
		}

		public List<ScheduledReport> GetScheduledReportsByType(bool AllReports, ScheduledReportTypeEnum ReportType)
		{
			// When AllReports is true, ReportType is ignored and every scheduled report is
			// returned.
			if (AllReports)
			{
				return ConnectionBuilder.GetQueryList<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT", new { });
			}
			return ConnectionBuilder.GetQueryList<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT WHERE TYPE = @REPORTTYPE", new { REPORTTYPE = (int)ReportType });
		}

		/// <summary>
		/// Returns patch severity list with severity id and severity name depend on provided language code
		/// </summary>
		/// <returns>Return Patch severity list</returns>
		public Dictionary<int, string> GetPatchSeverityLookupCriteria(string LanguageCode)
		{
			// All severity rows are read, and then one language column is chosen for the
			// dictionary values.
			var criteriaLookup = ConnectionBuilder.GetQueryList<PatchSeverityLookupDAO>("SELECT * FROM ZENVIVIO.PATCH_SEVERITY_LOOKUP", new { });
			// The code is upper-cased, so "de" matches "DE"; a null LanguageCode throws
			// NullReferenceException here. ToDictionary throws if two rows share a
			// PATCH_SEVERITYID.
			switch (LanguageCode.ToUpper())
			{
				case "EN":
					return criteriaLookup.ToDictionary(t => t.PATCH_SEVERITYID, t => t.Patch_Severity_EN);
				case "DE":
					return criteriaLookup.ToDictionary(t => t.PATCH_SEVERITYID, t => t.Patch_Severity_DE);
				case "IT":
					return criteriaLookup.ToDictionary(t => t.PATCH_SEVERITYID, t => t.Patch_Severity_IT);
			}
			// Any language other than EN, DE or IT ends in NotSupportedException.
			throw new NotSupportedException();
		}
	}
}
