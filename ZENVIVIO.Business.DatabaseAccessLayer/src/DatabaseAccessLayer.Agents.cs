/*
 * Reads and writes agent rows and manages each agent's deferred work queue, including purging
 * agents whose names look like clones. Lookups run single-table filters through ConnectionBuilder,
 * and saving fills in missing identifiers before an update-or-insert. Clone purging selects agents
 * by a 15-character name prefix and passes them to a per-agent delete that removes dependent rows
 * first. AddDeferredWork, AddDeferredWorkForSite and AddDeferredWorkForPolicy resolve agent GUIDs
 * and then share one transactional routine. That routine sets the agent's AGENTDWQSTATUS flag,
 * upserts work items and, for quarantine work, updates threat status. PurgeDeferredWork does the
 * reverse, clearing the flag once an agent has no items left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Policy;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		#region Agent

		public AgentData GetAgentByForeignGuid(string foreignAgentGuid)
		{
			return ConnectionBuilder.GetQuery<AgentData>("ZENVIVIO.AGENT", "WHERE FOREIGNAGENTGUID = @FOREIGNAGENTGUID", new { FOREIGNAGENTGUID = foreignAgentGuid });
		}

		public AgentData GetAgentByIP(string AgentIP)
		{
			return ConnectionBuilder.GetQuery<AgentData>("ZENVIVIO.AGENT", "WHERE AGENTIP = @AGENTIP", new { AGENTIP = AgentIP });
		}

        public AgentData GetMobileAgentByDeviceId(int deviceId)
        {
            return ConnectionBuilder.GetQuery<AgentData>("ZENVIVIO.AGENT", "WHERE DEVICEID = @DEVICEID", new { DEVICEID = deviceId });
        }

		/// <summary>
		/// AGENTDOMAIN is always sent as a parameter, but it is only referenced when a domain is
		/// given. An empty or null domain returns every agent with that name in any domain.
		/// </summary>
		public List<AgentData> GetAgentsByName(string agentName, string agentDomain)
		{
			var sqlBuilder = new StringBuilder("WHERE AGENTNAME = @AGENTNAME");
			if (!string.IsNullOrEmpty(agentDomain))
			{
				sqlBuilder.Append(" AND AGENTDOMAIN = @AGENTDOMAIN");
			}

			return ConnectionBuilder.GetQueryList<AgentData>("ZENVIVIO.AGENT", sqlBuilder.ToString(), new { AGENTNAME = agentName, AGENTDOMAIN = agentDomain });
		}

		/// <summary>
		/// The caller's object is mutated. An agent with no AGENTGUID gets a new GUID and magic
		/// number together. An existing agent that lacks a magic number gets only the magic number.
		/// The GUID is returned so callers learn any newly generated one.
		/// </summary>
		public string SaveAgent(AgentData agent)
		{
			if (String.IsNullOrEmpty(agent.AGENTGUID))
			{
				agent.AGENTGUID = ZENVIVIO.Business.Common.Cryptography.Hashing.NewGuid;
				agent.AGENTMAGICNUMBER = ZENVIVIO.Business.Common.Cryptography.Hashing.Base64KeyGenerator();
			}
			if (string.IsNullOrEmpty(agent.AGENTMAGICNUMBER))
			{
				agent.AGENTMAGICNUMBER = ZENVIVIO.Business.Common.Cryptography.Hashing.Base64KeyGenerator();
			}

			// The SELECT on AGENTGUID is the existence check UpdateOrInsert is given to choose
			// between updating and inserting, so AGENTGUID must be set before this call.
			ConnectionBuilder.UpdateOrInsert("SELECT AGENTGUID FROM ZENVIVIO.AGENT WHERE AGENTGUID = @ID", x => new { ID = x.AGENTGUID }, agent);

			return agent.AGENTGUID;

		}

		public void UpdateAgent(AgentData agent)
		{
			// The statement text comes from the agent object itself (UpdateSQL), with the same
			// object as its parameter source.
			ConnectionBuilder.UpdateInTransaction(agent.UpdateSQL, agent);
		}

		#endregion Agent



		#region Deletion
		/// <summary>
		/// Agents count as clones when their names match on the first 15 characters, ignoring case.
		/// For example, "LAPTOP-ABCDEFGHIJ1" and "laptop-abcdefghij2" both reduce to
		/// "LAPTOP-ABCDEFGH", so that group has a count of 2. All agents in such a group are
		/// selected unless their status is protected or HIDDEN is 1.
		/// </summary>
		public void DeleteClonedAgents(int chunkSizeToPurge)
		{
			var isSqlServer = ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer;
			string sqlToRetrieveAgents;
			if (isSqlServer) //sqlserver
			{
				sqlToRetrieveAgents = string.Format(@"SELECT a.* FROM ZENVIVIO.AGENT a 
				INNER JOIN (SELECT  SUBSTRING(UPPER(AGENTNAME), 1, 15) AS NAME FROM ZENVIVIO.AGENT 
					GROUP BY SUBSTRING(UPPER(AGENTNAME), 1, 15) 
					HAVING COUNT(SUBSTRING(UPPER(AGENTNAME), 1, 15)) > 1) AS DUPES 
				ON  SUBSTRING(UPPER(a.AGENTNAME), 1, 15) = DUPES.NAME 
				WHERE a.AGENTSTATUS NOT IN {0} AND a.HIDDEN <> 1", AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
			}
			else //sqlite
			{
				// The same query as the SQL Server branch, using SUBSTR and the unqualified AGENT
				// table name.
				sqlToRetrieveAgents = string.Format(@"SELECT a.* FROM AGENT a 
				INNER JOIN (SELECT  SUBSTR(UPPER(AGENTNAME), 1, 15) AS NAME FROM AGENT 
					GROUP BY SUBSTR(UPPER(AGENTNAME), 1, 15) 
					HAVING COUNT(SUBSTR(UPPER(AGENTNAME), 1, 15)) > 1) AS DUPES 
				ON  SUBSTR(UPPER(a.AGENTNAME), 1, 15) = DUPES.NAME 
				WHERE a.AGENTSTATUS NOT IN {0} AND a.HIDDEN <> 1", AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
			}

			DeleteAgents(sqlToRetrieveAgents, chunkSizeToPurge);
		}

		/// <summary>
		/// The query is supplied by the caller, which decides which agents are purged. Each agent
		/// is handled independently. An exception for one agent is logged with its name and GUID,
		/// and the loop continues, so some agents may be removed while others remain.
		/// </summary>
		public void DeleteAgents(string sqlToRetrieve, int chunkSizeToPurge)
		{
			//get all agents to delete by the name matching logic
			var agentsToDelete = ConnectionBuilder.GetQueryList<AgentData>(sqlToRetrieve, new { });

			foreach (var agent in agentsToDelete)
			{
				try
				{
					// Related patch, deploy status, deferred work and event data are removed
					// before the agent's own rows. Only event deletion receives the chunk size.
					DeleteAgentPatches(agent.AGENTGUID);
					DeleteAgentDeployStatus(agent.AGENTGUID);
					DeferredWorkPurge(agent.AGENTGUID, string.Empty);
					DeleteAgentEvents(agent.AGENTGUID, chunkSizeToPurge);

					// The AGENT row is deleted last, after the alert and location rows that
					// reference the same GUID.
					string[] sqlStatements = {
								"DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID ",
								"DELETE FROM ZENVIVIO.ANDROID_LOCATION WHERE AGENTGUID = @AGENTGUID ",
								"DELETE FROM ZENVIVIO.AGENT WHERE AGENTGUID = @AGENTGUID "
							};
					// The GUID is upper-cased for these three statements, while the helper calls
					// above receive it as stored.
					var agentGuid = new { AGENTGUID = agent.AGENTGUID.ToUpper() };
					// Parameters are matched to sqlStatements by position, so both arrays must
					// keep the same length and order.
					object[] args = { agentGuid, agentGuid, agentGuid};

					ConnectionBuilder.DeleteFrom(sqlStatements, args);
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Error deleting agent: {0}", agent.AGENTNAME + " - " + agent.AGENTGUID);
				}
			}
		}
		#endregion



		/// <summary>
		/// The caller's timestamp is replaced with the current UTC time, taken before the query
		/// runs. A row changed while the query executes has a later UPDATEDAT, so the next call
		/// still returns it. For example, a call with 10:00 queries UPDATEDAT &gt; 10:00 and leaves
		/// the caller holding the moment of the call.
		/// </summary>
		public List<AgentData> GetChangedAgentsAfterDateTime(ref DateTime dateTime, string siteGuid)
		{
			var sql = "SELECT A.* FROM ZENVIVIO.AGENT A INNER JOIN ZENVIVIO.POLICY P ON A.POLICYGUID = P.POLICYGUID " +
					  "AND P.SITEGUID = @SITEGUID WHERE A.UPDATEDAT > @DATETIME";
			var lastDateTime = dateTime;
			dateTime = DateTime.UtcNow;
			return ConnectionBuilder.GetQueryList<AgentData>(sql, new { DATETIME = lastDateTime, SITEGUID = siteGuid });
		}

		/// <summary>
		/// This variant uses &gt;=, so a row stamped exactly at the previous timestamp is returned
		/// again. Results are grouped by POLICYGUID, one group per policy.
		/// </summary>
		public List<IGrouping<string, AgentData>> GetChangedAgentsGroupedByPolicyAfterDateTime(ref DateTime dateTime, string siteGuid)
		{
			var sql = @"SELECT * FROM ZENVIVIO.AGENT A
							INNER JOIN ZENVIVIO.POLICY P ON A.POLICYGUID = P.POLICYGUID AND P.SITEGUID = @SITEGUID
						WHERE A.UPDATEDAT >= @AFTERDATE";
			var lastDateTime = dateTime;
			dateTime = DateTime.UtcNow;
			return ConnectionBuilder.GetQueryList<AgentData>(sql, new { SITEGUID = siteGuid, AFTERDATE = lastDateTime }).GroupBy(a => a.POLICYGUID, a => a).ToList();
		}

		/// <summary>
		/// Add deferred work for an agent
		/// </summary>
		/// <param name="deferredWorkItemType">Type of Work</param>
		/// <param name="agentGuid">Agent to apply change to</param>
		/// <param name="data">Details of the work item</param>
		/// <param name="pingAttempted">allows Console to tell user that agent is not running</param>
		public void AddDeferredWork(DeferredWorkItemTypeEnum deferredWorkItemType, string agentGuid, string data, bool pingAttempted)
		{
			//check if the agent is roaming or protected
			var agent = ConnectionBuilder.GetQuery<AgentData>("SELECT * FROM ZENVIVIO.AGENT WHERE AGENTGUID = @GUID", new { GUID = agentGuid });

			if (agent != null)
			{
				// Work is queued only for an agent that exists and is protected, roaming, or has
				// VM role Unprotected. In every other case the call does nothing and reports
				// nothing.
				if (agent.IsProtected || agent.ISROAMING || agent.VMROLE == (int)VMRoleEnum.Unprotected)
				{
					AddDeferredWorkForListOfAgents(new List<string>() { agentGuid }, deferredWorkItemType, data, pingAttempted);
				}
			}
		}

		/// <summary>
		/// Runs on the caller's connection and transaction, so the status change commits or rolls
		/// back together with the queued work item. The first ';'-separated part of data is the
		/// QUARANTINEID.
		/// </summary>
		private void UpdateQuarantineStatusItems(IDbConnection connection, IDbTransaction transaction, DeferredWorkItemTypeEnum deferredWorkTypeID, string data)
		{
			//split the data into parts
			var dataValues = data.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			if (dataValues.Length > 0)
			{
				var sql = ConnectionBuilder.FormatSQLString("UPDATE ZENVIVIO.QUARANTINED_THREAT SET UPDATEDAT=@UTCNOW, ITEMSTATUSID = @ITEMSTATUSID WHERE QUARANTINEID = @QUARANTINEID");

				//restore quarantined threat
				if (deferredWorkTypeID == DeferredWorkItemTypeEnum.UNQ)
				{
					connection.Execute(sql, new
					{
						QUARANTINEID = dataValues[0],
						ITEMSTATUSID = (int)QuarantineStatusEnum.UnquarantinePending,
						UTCNOW = DateTime.UtcNow
					}, transaction);
				}
				//delete quarantined threat
				else if (dataValues.Length == 1 || (dataValues.Length == 2 && dataValues[1] != "FPO"))
				{
					connection.Execute(sql, new
					{
						QUARANTINEID = dataValues[0],
						ITEMSTATUSID = (int)QuarantineStatusEnum.DeletePending,
						UTCNOW = DateTime.UtcNow
					}, transaction);
				}
			}
			else
			{
				// Empty data (only separators or nothing) is logged, not thrown, so the
				// surrounding transaction still commits.
				Logger.Instance.Error("Failed to update quarantined threat status. Data: {0}", data);
			}

		}

		/// <summary>
		/// Clears STOPPED_TO_ROAM for both lists in one transaction. Agents with items also get
		/// AGENTDWQSTATUS = 1, and their items are upserted with PINGATTEMPTED and
		/// AGENTNOTIFYSUCCESS set to true. An empty list leaves its SQL string empty, so its
		/// statement is skipped.
		/// </summary>
		public void ReconcileStoppedToRoamAgents(List<string> agentsWithoutDeferredWorkItems, List<DeferredWork> dwItems)
		{
			try
			{
				//always need update agent table no matter it has dw item or not.
				DateTime utcNow = DateTime.UtcNow;
				var updateAgentTableSql = string.Empty;
				if (agentsWithoutDeferredWorkItems.Count > 0)
				{
					// GUIDs are inlined into the IN list rather than bound as parameters. Single
					// quotes are doubled, so O'X becomes 'O''X', and null becomes an empty string.
					string sql = string.Format("UPDATE ZENVIVIO.AGENT SET STOPPED_TO_ROAM = @STOPPED, UPDATEDAT = @date WHERE AGENTGUID IN ('{0}')",
						string.Join("','", agentsWithoutDeferredWorkItems.Select(g => (g ?? string.Empty).Replace("'", "''")).ToArray()));
					updateAgentTableSql = ConnectionBuilder.FormatSQLString(sql);
				}

				var updateAgentTableSql1 = string.Empty;
				List<DeferredWorkItemDTO> list = null;
				var updateAgentDwqStatusForDWSql = string.Empty;
				if (dwItems.Count > 0)
				{
					string sql1 = string.Format("UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 1, STOPPED_TO_ROAM = @STOPPED, UPDATEDAT = @date WHERE AGENTGUID IN ('{0}')",
					string.Join("','", dwItems.Select(dw => dw.AgentGUID).Distinct().Select(g => (g ?? string.Empty).Replace("'", "''")).ToArray()));
					updateAgentTableSql1 = ConnectionBuilder.FormatSQLString(sql1);

					list = dwItems.Select(dw => new DeferredWorkItemDTO()
					{
						DEFERREDWORKITEMTYPEID = dw.DeferredWorkItemTypeID,
						AGENTGUID = dw.AgentGUID,
						DATA = dw.Data,
						PINGATTEMPTED = true,
						AGENTNOTIFYSUCCESS = true
					}).ToList();
				}

				// Lookup for an existing item of the same agent and type. When UNIQUE_PER_AGENT is
				// 0, DATA must also match @DATA, so different data yields separate items.
				// Otherwise DATA is compared with itself, so in effect agent and type alone decide
				// the match.
				var updateDwTableSql = string.Format(@"SELECT DWI.DEFERREDWORKITEMID
						FROM ZENVIVIO.DEFERRED_WORK_ITEM AS DWI 
						JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP AS DWIL ON DWI.DEFERREDWORKITEMTYPEID = DWIL.DEFERREDWORKITEMTYPEID 
						WHERE
							DWI.AGENTGUID = @AGUID AND DWI.DEFERREDWORKITEMTYPEID = @DEFERREDTYPEID
						AND
							DATA LIKE CASE WHEN DWIL.UNIQUE_PER_AGENT = 0 THEN @DATA ELSE DATA END");



				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();

						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								if (!string.IsNullOrEmpty(updateAgentTableSql))
								{
									connection.Execute(updateAgentTableSql, new { date = utcNow, STOPPED = false }, transaction);
								}

								if (!string.IsNullOrEmpty(updateAgentTableSql1))
								{
									connection.Execute(updateAgentTableSql1, new { date = utcNow, STOPPED = false }, transaction);
									// Each DTO is keyed by its own type, agent and data for the
									// lookup above. All items share the utcNow timestamp used for
									// the agent rows.
									ConnectionBuilder.UpdateOrInsertList(connection, transaction, updateDwTableSql, 
										x => new { DEFERREDTYPEID = x.DEFERREDWORKITEMTYPEID, AGUID = x.AGENTGUID, DATA = x.DATA }, list, utcNow);
								}
								// On failure the transaction is rolled back, the error is logged
								// and then passed on to the caller.
								transaction.Commit();
							}
							catch (Exception ex)
							{
								// The error is logged, the transaction rolled back and the
								// exception rethrown. The outer catch logs it a second time before
								// rethrowing to the caller.
								Logger.Instance.Error(ex, "Failed to commit transaction in SaveDeferredWorkOfStoppedToRoam");
								transaction.Rollback();
								throw;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to build connection or logon to update database SaveDeferredWorkOfStoppedToRoam.");
				throw;
			}
		}

		/// <summary>
		/// Shared by the single-agent, site and policy entry points. Agent flagging, work item
		/// upsert and any quarantine status change happen in one transaction, and failures are
		/// rethrown.
		/// </summary>
		private void AddDeferredWorkForListOfAgents(List<string> activeAgentGuids, DeferredWorkItemTypeEnum type, string data, bool pingAttempted)
		{
			try
			{
				DateTime utcNow = DateTime.UtcNow;

				// The AGENTDWQSTATUS = 0 condition means only agents not already flagged change.
				// Agents already at 1 keep their UPDATEDAT.
				string sql = string.Format(@"UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 1, UPDATEDAT = @date WHERE AGENTGUID IN ('{0}') AND AGENTDWQSTATUS = 0",
					string.Join("','", activeAgentGuids.Select(g => (g ?? string.Empty).Replace("'", "''")).ToArray()));
				var updateAgentTableSql = ConnectionBuilder.FormatSQLString(sql);

				var updateDwTableSql = string.Format(@"SELECT DWI.DEFERREDWORKITEMID
						FROM ZENVIVIO.DEFERRED_WORK_ITEM AS DWI 
						JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP AS DWIL ON DWI.DEFERREDWORKITEMTYPEID = DWIL.DEFERREDWORKITEMTYPEID 
						WHERE
							DWI.AGENTGUID = @AGUID AND DWI.DEFERREDWORKITEMTYPEID = @DEFERREDTYPEID
						AND
							DATA LIKE CASE WHEN DWIL.UNIQUE_PER_AGENT = 0 THEN @DATA ELSE DATA END");

				var list = new List<DeferredWorkItemDTO>();
				// Create a DeferredWorkItem record for each agent with the latest update status.
				foreach (var agentGuid in activeAgentGuids)
				{
					// One item per agent, all with the same data. AGENTNOTIFYSUCCESS copies
					// pingAttempted, so a work item added without a ping is recorded as not yet
					// notified.
					list.Add(new DeferredWorkItemDTO()
					{
						DEFERREDWORKITEMTYPEID = (int)type,
						AGENTGUID = agentGuid,
						DATA = data,
						PINGATTEMPTED = pingAttempted,
						AGENTNOTIFYSUCCESS = pingAttempted //if ping attempt was not successful, set notification to unsent.
					});
				}

				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();

						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								connection.Execute(updateAgentTableSql, new { date = utcNow }, transaction);

								ConnectionBuilder.UpdateOrInsertList(connection, transaction, updateDwTableSql, 
									x => new { DEFERREDTYPEID = x.DEFERREDWORKITEMTYPEID, AGUID = x.AGENTGUID, DATA = data }, list, utcNow);

								// Only delete-quarantine and unquarantine work changes
								// QUARANTINED_THREAT rows.
								if (type == DeferredWorkItemTypeEnum.DFQ ||
									type == DeferredWorkItemTypeEnum.UNQ)
								{
									UpdateQuarantineStatusItems(connection, transaction, type, data);
								}

								transaction.Commit();
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Failed to commit transaction in AddDeferredWorkForListOfAgentsPolicy");
								transaction.Rollback();
								throw;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to build connection or logon to update database AddDeferredWorkForListOfAgentsPolicy.");
				throw;
			}

		}

		/// <summary>
		/// Add deferred work for all Active agents in a site
		/// </summary>
		/// <param name="siteGuid">Site Guid</param>
		public void AddDeferredWorkForSite(DeferredWorkItemTypeEnum type, string data, string siteGuid, bool pingAttempted)
		{
			// Retrieve all active agents in the specified site and add them to the deferred work queue.
			var sql = string.Format(@"SELECT A.AGENTGUID FROM ZENVIVIO.AGENT A INNER JOIN ZENVIVIO.POLICY P ON P.POLICYGUID = A.POLICYGUID WHERE P.SITEGUID = @SITEGUID AND A.AGENTSTATUS NOT IN {0}", AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
			// Agents belong to a site through their policy. Statuses listed by
			// GetNotActiveAgentStatuses are excluded.
			var activeAgentGuids = ConnectionBuilder.GetQueryList<string>(sql, new { SITEGUID = siteGuid });

			// Take the agent guids and create a deferred work item for each agent.
			AddDeferredWorkForListOfAgents(activeAgentGuids, type, data, pingAttempted);
		}

		/// <summary>
		/// Add deferred work for all Active agents in a policy
		/// </summary>
		public void AddDeferredWorkForPolicy(DeferredWorkItemTypeEnum type, string data, string policyGuid, bool pingAttempted)
		{
			// Retrieve all active agents in the specified policy and add them to the deferred work queue.
			var sql = string.Format(@"SELECT A.AGENTGUID FROM ZENVIVIO.AGENT A INNER JOIN ZENVIVIO.POLICY P ON P.POLICYGUID = A.POLICYGUID WHERE P.POLICYGUID = @POLICYGUID AND A.AGENTSTATUS NOT IN {0}",AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
			// The same selection as the site variant, filtered by policy instead of site.
			var activeAgentGuids = ConnectionBuilder.GetQueryList<string>(sql, new {POLICYGUID = policyGuid });

			// Take the agent guids and create a deferred work item for each agent.
			AddDeferredWorkForListOfAgents(activeAgentGuids, type, data, pingAttempted);
		}

		/// <summary>
		/// Get all pending DeferredWork for an agent
		/// </summary>
		public List<DeferredWork> GetDeferredWorkByAgentGuid(string AgentGuid)
		{
			//SQL for getting all pending DeferredWork
			string sql;
			// The SQL text is built on the first call and kept in _commands under this key. Later
			// calls reuse the stored string.
			if (!_commands.TryGetValue("GetDeferredWorkByAgentGuid", out sql))
			{
				var sqlBuilder = new StringBuilder();
				sqlBuilder.AppendLine(@"SELECT DISTINCT DWI.DEFERREDWORKITEMID, A.POLICYGUID, DWI.DATA, DWIL.DESCRIPTION_EN DESCRIPTION, DWIL.DEFERREDWORKITEMTYPEID, DWI.AGENTGUID, A.AGENTSKU, A.AGENTVERSION, A.AGENTOSCODE, A.AGENTOS");
				sqlBuilder.AppendLine(@"FROM ZENVIVIO.DEFERRED_WORK_ITEM DWI");
				sqlBuilder.AppendLine(@"INNER JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP DWIL");
				sqlBuilder.AppendLine(@"ON DWIL.DEFERREDWORKITEMTYPEID = DWI.DEFERREDWORKITEMTYPEID");
				sqlBuilder.AppendLine(@"INNER JOIN ZENVIVIO.AGENT A");
				sqlBuilder.AppendLine(@"ON A.AGENTGUID = DWI.AGENTGUID");
				sqlBuilder.AppendLine(@"WHERE DWI.AGENTGUID = @AGENTGUID");
				sql = sqlBuilder.ToString();
				_commands.Add("GetDeferredWorkByAgentGuid", sql);
			}
			return ConnectionBuilder.GetQueryList<DeferredWork>(sql, new { AGENTGUID = AgentGuid });
		}
		public List<DeferredWork> GetAllDeferredWorkForRoamingAgents()
		{
			string sql = string.Empty;
			//Don't cache the SQL, it's used only once

			var sqlBuilder = new StringBuilder();
			sqlBuilder.AppendLine(@"SELECT DWI.DEFERREDWORKITEMID, A.POLICYGUID, DWI.DATA, DWIL.DESCRIPTION_EN DESCRIPTION, DWIL.DEFERREDWORKITEMTYPEID, DWI.AGENTGUID, A.AGENTSKU, A.AGENTVERSION, A.AGENTOSCODE, A.AGENTOS");
			sqlBuilder.AppendLine(@"FROM ZENVIVIO.DEFERRED_WORK_ITEM DWI");
			sqlBuilder.AppendLine(@"INNER JOIN ZENVIVIO.DEFERRED_WORK_ITEMTYPE_LOOKUP DWIL");
			sqlBuilder.AppendLine(@"ON DWIL.DEFERREDWORKITEMTYPEID = DWI.DEFERREDWORKITEMTYPEID");
			sqlBuilder.AppendLine(@"INNER JOIN ZENVIVIO.AGENT A");
			sqlBuilder.AppendLine(@"ON A.AGENTGUID = DWI.AGENTGUID");
			// The ISROAMING = 1 condition limits the result to roaming agents. Unlike the
			// per-agent query, no DISTINCT is applied.
			sqlBuilder.AppendLine(@"WHERE DWI.AGENTGUID = A.AGENTGUID AND A.ISROAMING = 1");
			sql = sqlBuilder.ToString();

			return ConnectionBuilder.GetQueryList<DeferredWork>(sql, new { });
		}

		/// <summary>
		/// Null or empty input returns immediately. Failures are logged and swallowed rather than
		/// rethrown, so callers get no signal that the purge did not happen.
		/// </summary>
		public void PurgeDeferredWork(List<int> dwToPurgeIDs)
		{
			if (dwToPurgeIDs == null || dwToPurgeIDs.Count == 0)
			{
				return;
			}

			try
			{
				// GUIDs are read before the delete, because the deleted rows are the only link
				// from item IDs to agents. Dapper expands IN @DWIDS into one parameter per list
				// element.
				var agentGUIDs = ConnectionBuilder.GetQueryList<string>("SELECT DISTINCT AGENTGUID FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE DEFERREDWORKITEMID IN @DWIDS", new { DWIDS = dwToPurgeIDs });

				// An agent is reset to 0 only when none of its items remain. For example, purging
				// item 1 of an agent holding items 1 and 2 leaves the flag at 1, and purging item
				// 2 later resets it.
				var sqlNoMoreDeferredWorkItems = "UPDATE ZENVIVIO.AGENT SET AGENTDWQSTATUS = 0, UPDATEDAT = @UPDATEDAT WHERE AGENTGUID IN @AGENTGUIDS AND AGENTGUID NOT IN (SELECT DISTINCT AGENTGUID FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE AGENTGUID IN @AGENTGUIDS)";
				var sqlRemoveDeferredWorkItems = string.Format("DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE DEFERREDWORKITEMID IN @DWIDS");
				using (ConnectionBuilder.CreateImpersonator())
				{
					using (var connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();

						using (var transaction = connection.BeginTransaction())
						{
							try
							{
								connection.Execute(ConnectionBuilder.FormatSQLString(sqlRemoveDeferredWorkItems), new { DWIDS = dwToPurgeIDs }, transaction);
								// Runs after the delete so the NOT IN subquery sees only the items
								// that remain.
								connection.Execute(ConnectionBuilder.FormatSQLString(sqlNoMoreDeferredWorkItems), new { UPDATEDAT = DateTime.UtcNow, AGENTGUIDS = agentGUIDs, DWIDS = dwToPurgeIDs }, transaction);
								transaction.Commit();
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Failed to commit transaction during purging from DEFERRED_WORK_ITEM.");
								// A failed rollback is logged separately so it does not hide the
								// original error.
								try
								{
									transaction.Rollback();
								}
								catch (Exception ex1)
								{
									Logger.Instance.Error(ex1, "Failed to rollback (PurgeDeferredWork).");
								}
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Could not delete deferred work items.");
			}
		}
	}
}
