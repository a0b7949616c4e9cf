/*
 * Loads threat-detail, scan-history and report data from the ZENVIVIO schema into caller-supplied
 * tables and lists. Every method opens an impersonation scope from ConnectionBuilder, then a
 * connection under it, and runs each query text through ConnectionBuilder.FormatSQLString before
 * executing. Localized column names are produced by checking the language code against a
 * word-characters-only pattern, falling back to "EN", and splicing it into the column name. The
 * list-building methods read rows in a fixed sort order and start a new parent object whenever a
 * key changes from the previous row, so their ORDER BY clauses are part of the grouping logic.
 */
using Dapper;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using ZENVIVIO.DatabaseAccessLayer;
using ZENVIVIO.Foundation.Data;
using IDbConnection = System.Data.IDbConnection;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using DataColumn = System.Data.DataColumn;
using DataSet = System.Data.DataSet;
using IDataReader = System.Data.IDataReader;
using IDataRecord = System.Data.IDataRecord;
using SqlConnection = System.Data.SqlClient.SqlConnection;
using SqlCommand = System.Data.SqlClient.SqlCommand;
using SqlParameter = System.Data.SqlClient.SqlParameter;
using SqlDataReader = System.Data.SqlClient.SqlDataReader;
using DbType = System.Data.DbType;
using CommandBehavior = System.Data.CommandBehavior;
using StringBuilder = System.Text.StringBuilder;
#region ImportsDirective

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.CommonSDK;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using ZENVIVIO.Business.CommonSDK.Enums;

#endregion

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		#region Public Methods

		/// <summary>
		/// Fills both tables of qtmd for one threat: first the quarantined-threat header rows, then
		/// their trace rows, using the same command and parameter for both queries.
		/// </summary>
		public void FillQuarantinedThreatDetails(long threatID, ref QuarantinedThreatMasterDetail qtmd, string LanguageCode)
		{
			// The impersonation scope is entered before the connection is built and is disposed
			// after it, so the connection is created and used under that identity.
			using(ConnectionBuilder.CreateImpersonator())
			using (IDbConnection conn = ConnectionBuilder.BuildConnection())
			{
				// Only letters, digits and underscores pass, so the code can be concatenated into
				// column names without parameters; the value keeps the caller's casing here, for
				// example "fr" yields TYPEDESC_fr.
				if (string.IsNullOrEmpty(LanguageCode) || !Regex.IsMatch(LanguageCode, @"^\w+$"))
					LanguageCode = "EN";

				var header = @"SELECT
							ZENVIVIO.QUARANTINED_THREAT.SCANAT AS SCANAT,
							ZENVIVIO.QUARANTINED_THREAT.THREATID AS THREATID,
							ZENVIVIO.QUARANTINED_THREAT.QUARANTINEDTHREATID AS QUARANTINEDTHREATID,
							ZENVIVIO.QUARANTINED_THREAT.ITEMSTATUSID AS ITEMSTATUS,
							ZENVIVIO.QUARANTINED_THREAT.QUARANTINEID,
							ZENVIVIO.AGENT.AGENTNAME AS AGENTNAME,
							ZENVIVIO.AGENT.AGENTDOMAIN AS AGENTDOMAIN,
							ZENVIVIO.AGENT.AGENTIP AS AGENTIP,
							ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.TYPEDESC_EN AS TYPEDESC,
							ZENVIVIO.AGENT.AGENTVERSION AS AGENTVERSION,
							ZENVIVIO.AGENT_EVENT.THREATVERSION,
							ZENVIVIO.AGENT.AGENTGUID AS AGENTGUID,
							ZENVIVIO.POLICY.POLICYNAME_EN AS POLICYNAME
						FROM ZENVIVIO.QUARANTINED_THREAT
							INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.QUARANTINED_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
							INNER JOIN ZENVIVIO.AGENT_EVENTTYPE_LOOKUP ON ZENVIVIO.AGENT_EVENT.EVENTTYPEID = ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.EVENTTYPELOOKUPID
							INNER JOIN ZENVIVIO.AGENT ON ZENVIVIO.AGENT_EVENT.AGENTGUID = ZENVIVIO.AGENT.AGENTGUID
							INNER JOIN ZENVIVIO.THREAT_DETAIL ON ZENVIVIO.QUARANTINED_THREAT.THREATID = ZENVIVIO.THREAT_DETAIL.THREATID
							INNER JOIN ZENVIVIO.THREAT_CATEGORY ON ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYID = ZENVIVIO.THREAT_DETAIL.CATEGORYID
							INNER JOIN ZENVIVIO.POLICY ON ZENVIVIO.AGENT.POLICYGUID = ZENVIVIO.POLICY.POLICYGUID
						WHERE
							ZENVIVIO.QUARANTINED_THREAT.THREATID = @THREATID";
				// Replace is ordinal and case-sensitive and rewrites every "_EN" in the text,
				// which here are only the TYPEDESC_EN and POLICYNAME_EN columns; any identifier
				// added later that contains "_EN" would be rewritten too.
				header = header.Replace("_EN", "_" + LanguageCode);

				var traces = @"SELECT
							ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPEDESC_EN AS TRACETYPEDESC,
							ZENVIVIO.QUARANTINED_TRACE.DATA AS DATA,
							ZENVIVIO.QUARANTINED_TRACE.QUARANTINEDTHREATID AS QUARANTINEDTHREATID
						FROM ZENVIVIO.QUARANTINED_TRACE
							INNER JOIN ZENVIVIO.TRACETYPE_LOOKUP ON ZENVIVIO.QUARANTINED_TRACE.TRACETYPELOOKUPID = ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPELOOKUPID
							INNER JOIN ZENVIVIO.QUARANTINED_THREAT ON ZENVIVIO.QUARANTINED_TRACE.QUARANTINEDTHREATID = ZENVIVIO.QUARANTINED_THREAT.QUARANTINEDTHREATID
						WHERE
							ZENVIVIO.QUARANTINED_THREAT.THREATID = @THREATID";
				traces = traces.Replace("_EN", "_" + LanguageCode);

				// Existing rows are dropped before loading, so on return qtmd holds only this
				// threat's data, or partial data if a read throws.
				qtmd.Clear();
				conn.Open();

				using (IDbCommand cmd = conn.CreateCommand())
				{
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@THREATID";
					param1.DbType = DbType.Int64;
					// The same @THREATID parameter stays attached to cmd and is reused when
					// CommandText is switched to the traces query below.
					param1.Value = threatID;

					cmd.Parameters.Add(param1);

					cmd.CommandText = ConnectionBuilder.FormatSQLString(header);

					using (IDataReader rdr = cmd.ExecuteReader(CommandBehavior.SingleResult))
					{
						while (rdr.Read())
						{
							// Values are positional, so this array order must match the column
							// order of the QuarantinedThreats table; numeric and date columns are
							// rebuilt by parsing the reader's string form.
							qtmd.QuarantinedThreats.Rows.Add(new object[]
															   {
																   long.Parse(rdr["THREATID"].ToString()),
																   DateTime.Parse(rdr["SCANAT"].ToString()),
																   rdr["AGENTNAME"].ToString(),
																   rdr["ITEMSTATUS"].ToString(),
																   rdr["POLICYNAME"].ToString(),
																   rdr["AGENTDOMAIN"].ToString(),
																   long.Parse(rdr["QUARANTINEDTHREATID"].ToString()),
																   rdr["AGENTIP"].ToString(),
																   rdr["AGENTVERSION"].ToString(),
																   rdr["THREATVERSION"].ToString(),
																   rdr["TYPEDESC"].ToString(),
																   rdr["AGENTGUID"].ToString(),
																   rdr["QUARANTINEID"].ToString()
															   });
						}
					}

					// The header reader is disposed before this point, which the second
					// ExecuteReader on the same connection needs.
					cmd.CommandText = ConnectionBuilder.FormatSQLString(traces);

					using (IDataReader trdr = cmd.ExecuteReader(CommandBehavior.SingleResult))
					{
						while (trdr.Read())
						{
							// Each trace row carries QUARANTINEDTHREATID as its first value, which
							// links it to the matching header row added above.
							qtmd.QuarantinedTraces.Rows.Add(new object[]
															  {
																  long.Parse(trdr["QUARANTINEDTHREATID"].ToString()),
																  trdr["TRACETYPEDESC"].ToString(),
																  trdr["DATA"].ToString()
															  });
						}
					}
				}
			}
		}

		/// <summary>
		/// Same two-step load as the quarantine method, for found threats: header rows from
		/// FOUND_THREAT joined through SCAN, then trace rows.
		/// </summary>
		public void FillScanHistory(long threatID, ref FoundThreatsMasterDetail ftmd, string LanguageCode)
		{
			using(ConnectionBuilder.CreateImpersonator())
			using (IDbConnection conn = ConnectionBuilder.BuildConnection())
			{
				if (string.IsNullOrEmpty(LanguageCode) || !Regex.IsMatch(LanguageCode, @"^\w+$"))
					LanguageCode = "EN";

				var header = @"SELECT
						ZENVIVIO.FOUND_THREAT.THREATID AS FOUNDTHREATID,
						ZENVIVIO.SCAN.SCANAT AS SCANAT,
						ZENVIVIO.ACTION_LOOKUP.ACTIONDESC_EN AS ACTIONDESC,
						ZENVIVIO.POLICY.POLICYNAME_EN AS POLICYNAME,
						ZENVIVIO.AGENT.AGENTDOMAIN AS AGENTDOMAIN,
						ZENVIVIO.AGENT.AGENTNAME AS AGENTNAME,
						ZENVIVIO.AGENT.AGENTIP AS AGENTIP,
						ZENVIVIO.AGENT.AGENTVERSION AS AGENTVERSION,
						ZENVIVIO.AGENT_EVENT.THREATVERSION
					FROM ZENVIVIO.FOUND_THREAT
						JOIN ZENVIVIO.SCAN ON ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID = ZENVIVIO.SCAN.AGENTEVENTGUID
						JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.SCAN.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
						JOIN ZENVIVIO.AGENT ON ZENVIVIO.AGENT_EVENT.AGENTGUID = ZENVIVIO.AGENT.AGENTGUID
						JOIN ZENVIVIO.POLICY ON ZENVIVIO.AGENT.POLICYGUID = ZENVIVIO.POLICY.POLICYGUID
						JOIN ZENVIVIO.ACTION_LOOKUP ON ZENVIVIO.FOUND_THREAT.ACTIONLOOKUPID = ZENVIVIO.ACTION_LOOKUP.ACTIONLOOKUPID
					WHERE 
						ZENVIVIO.FOUND_THREAT.THREATID = @THREATID";
				// Rewrites ACTIONDESC_EN and POLICYNAME_EN to the validated language suffix; the
				// caller's casing is kept.
				header = header.Replace("_EN", "_" + LanguageCode);

				var traces = @"SELECT
						ZENVIVIO.FOUND_TRACE.FOUNDTHREATID AS FOUNDTHREATID,
						ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPEDESC_EN AS TRACETYPEDESC,
						ZENVIVIO.FOUND_TRACE.DATA
					FROM ZENVIVIO.FOUND_TRACE
						INNER JOIN ZENVIVIO.TRACETYPE_LOOKUP ON ZENVIVIO.FOUND_TRACE.TRACETYPELOOKUPID = ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPELOOKUPID
					WHERE 
						ZENVIVIO.FOUND_TRACE.FOUNDTHREATID = @THREATID";
				// The trace query filters FOUND_TRACE.FOUNDTHREATID with the same threatID value
				// the header query matches against FOUND_THREAT.THREATID.
				traces = traces.Replace("_EN", "_" + LanguageCode);

				ftmd.Clear();
				conn.Open();

				using (IDbCommand cmd = conn.CreateCommand())
				{
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@THREATID";
					param1.DbType = DbType.Int64;
					param1.Value = threatID;

					cmd.Parameters.Add(param1);

					cmd.CommandText = ConnectionBuilder.FormatSQLString(header);

					using (IDataReader rdr = cmd.ExecuteReader(CommandBehavior.SingleResult))
					{
						while (rdr.Read())
						{
							// Positional values must follow the FoundThreats column order;
							// FOUNDTHREATID here is the THREATID column aliased in the header
							// query.
							ftmd.FoundThreats.Rows.Add(new object[]
							                           	{
							                           		long.Parse(rdr["FOUNDTHREATID"].ToString()),
							                           		DateTime.Parse(rdr["SCANAT"].ToString()),
							                           		rdr["ACTIONDESC"].ToString(),
							                           		rdr["POLICYNAME"].ToString(),
							                           		rdr["AGENTDOMAIN"].ToString(),
							                           		rdr["AGENTNAME"].ToString(),
							                           		rdr["AGENTIP"].ToString(),
							                           		rdr["AGENTVERSION"].ToString(),
							                           		rdr["THREATVERSION"].ToString()
							                           	});
						}
					}

					cmd.CommandText = ConnectionBuilder.FormatSQLString(traces);

					using (IDataReader rdr = cmd.ExecuteReader(CommandBehavior.SingleResult))
					{
						while (rdr.Read())
						{
							ftmd.FoundTraces.Rows.Add(new object[]
							                          	{
							                          		long.Parse(rdr["FOUNDTHREATID"].ToString()),
							                          		rdr["TRACETYPEDESC"].ToString(),
							                          		rdr["DATA"].ToString()
							                          	});
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a site, then policy, then agent tree of agents whose status is in the protected
		/// set; any exception is logged and the list built so far is returned, possibly empty.
		/// </summary>
		public List<SiteCriteriaData> GetAllSiteCriteriaFromDB(string LanguageCode)
		{
			// Get all sites, policies, and agents
			var data = new List<SiteCriteriaData>();

			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					// The text inserted after IN must be a complete parenthesized SQL list; the
					// language code is upper-cased here, unlike in the two fill methods.
					string sql = string.Format(
						"SELECT S.SITEGUID AS SITEGUID,S.SITENAME AS SITENAME,P.POLICYGUID AS POLICYGUID,P.POLICYNAME_{0} AS POLICYNAME,A.AGENTGUID AS AGENTGUID,A.AGENTNAME AS AGENTNAME " +
						"FROM ZENVIVIO.SITE AS S JOIN ZENVIVIO.POLICY AS P ON P.SITEGUID = S.SITEGUID JOIN ZENVIVIO.AGENT AS A ON A.POLICYGUID = P.POLICYGUID " +
						"WHERE A.AGENTSTATUS IN {1} ORDER BY S.SITEGUID, P.POLICYGUID,  A.AGENTNAME",
						//Check the language code.
						!string.IsNullOrEmpty(LanguageCode) && Regex.IsMatch(LanguageCode, @"^\w+$") ? LanguageCode.ToUpper() : "EN",
						AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());

					conn.Open();

					using (IDbCommand cmd = conn.CreateCommand())
					{
						// The full formatted text is logged at debug level before execution.
						cmd.CommandText = ConnectionBuilder.FormatSQLString(sql);
						Enterprise.Logging.Logger.Instance.Debug("Get GetAllSiteCriteriaFromDB - {0}", cmd.CommandText);
						using (var reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							// These hold the most recent site and policy so consecutive rows with
							// the same keys attach to them instead of creating duplicates.
							SiteCriteriaData sData = null;
							PolicyCriteriaData pData = null;

							while (reader.Read())
							{
								var siteGuid = reader["SITEGUID"].ToString();
								// Grouping relies on the ORDER BY S.SITEGUID, P.POLICYGUID; for
								// rows (S1,P1,A), (S1,P1,B), (S1,P2,C), (S2,P3,D) this yields S1
								// with P1[A,B] and P2[C], then S2 with P3[D].
								if (sData == null || siteGuid != sData.SiteGuid)
								{
									sData = new SiteCriteriaData
									{
										SiteGuid = siteGuid,
										SiteName = reader["SITENAME"].ToString(),
										Policies =
											new List<PolicyCriteriaData>()
									};
									data.Add(sData);
								}

								var policyGuid = reader["POLICYGUID"].ToString();
								// A new policy is detected only by its GUID differing from the
								// previous row's policy.
								if (pData == null || policyGuid != pData.PolicyGuid)
								{
									pData = new PolicyCriteriaData
									{
										SiteGuid = siteGuid,
										PolicyGuid = policyGuid,
										PolicyName = reader["POLICYNAME"].ToString(),
										Agents = new List<AgentCriteriaData>()
									};
									sData.Policies.Add(pData);
								}

								// Every row adds exactly one agent to the current policy, since
								// the join produces one row per agent.
								var acriData = new AgentCriteriaData();
								acriData.AgentGuid = reader["AGENTGUID"].ToString();
								acriData.AgentName = reader["AGENTNAME"].ToString();
								pData.Agents.Add(acriData);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Enterprise.Logging.Logger.Instance.Error(e, "Failed to get all site criteria from DB.");
			}

			return data;
		}

		/// <summary>
		/// Produces one report entry per agent with its latest quick scan, full scan and overall
		/// scan inside the criteria's date range; rows are merged by agent GUID as they are read.
		/// </summary>
		public void GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, string languageCode)
		{
			// The code needs a language code of at least two characters; "en-US" becomes "en", and
			// ToUpper later makes the column POLICYNAME_EN.
			languageCode = languageCode.Substring(0, 2);
			if (!Regex.IsMatch(languageCode, @"^\w+$"))
				languageCode = "EN";

			using(ConnectionBuilder.CreateImpersonator())
			{
				reportData = new List<AgentListByPolicyReportData>();
				// The 1=1 term is a placeholder that the agent filter replaces; grouping by
				// EVENTTYPEID gives up to two rows per agent, one per event type, each with its
				// latest SCANAT.
				string sqlQueryStr =
					"SELECT SITENAME as SiteName, "
					+ "P.POLICYNAME_" + languageCode + " as PolicyName, "
					+ "AgentName, AgentDomain, A.AGENTOS, A.AGENTGUID, AE.EVENTTYPEID AS EventType, MAX(AE.SCANAT) AS LastScan "
					+ "FROM ZENVIVIO.SITE AS S, ZENVIVIO.POLICY AS P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE "
					+ "WHERE S.SITEGUID = P.SITEGUID AND P.POLICYGUID = A.POLICYGUID AND AE.AGENTGUID = A.AGENTGUID AND AE.EVENTTYPEID IN (0, 1)"
					+ "AND AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE AND 1=1 "
					+ "GROUP BY SITENAME, P.POLICYNAME_" + languageCode + " , AgentName, AgentDomain , A.AGENTOS, A.AGENTGUID, AE.EVENTTYPEID "
					+ "ORDER BY SiteName ASC, PolicyName ASC, A.AGENTGUID";

				var agentsWhereClause = string.Empty;
				if (!criteria.AllSites)
					agentsWhereClause = criteria.GetAgentsWhereClause("A", "S");
				var query = sqlQueryStr;
				// When all sites are selected or the clause is empty, 1=1 stays and no agent
				// filter applies.
				if (agentsWhereClause.Length > 0) query = query.Replace("1=1", agentsWhereClause);

				// Only the SiteName/PolicyName part of the ORDER BY is replaced, so A.AGENTGUID
				// remains the last sort key and an agent's rows stay adjacent for the merge loop;
				// the whole text, filter included, is then upper-cased.
				query =
					query.Replace("ORDER BY SiteName ASC, PolicyName ASC",
						criteria.GetOrderByClause()).ToUpper();

				using (var conn = ConnectionBuilder.BuildConnection())
				{
					conn.Open();
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(query);

						IDbDataParameter param1 = cmd.CreateParameter();
						param1.ParameterName = "@STARTDATE";
						param1.DbType = DbType.DateTime;
						param1.Value = criteria.StartDate;
						cmd.Parameters.Add(param1);

						IDbDataParameter param2 = cmd.CreateParameter();
						param2.ParameterName = "@ENDDATE";
						param2.DbType = DbType.DateTime;
						param2.Value = criteria.EndDate;
						cmd.Parameters.Add(param2);

						//10-minute timeout
						cmd.CommandTimeout = 600;

						// Logs the final query with both bounds in general date/time format.
						Enterprise.Logging.Logger.Instance.Debug(
							$"{query}    Start: {criteria.StartDate.ToString("G")}   End: {criteria.EndDate.ToString("G")}");


						using (IDataReader rdr = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							string lastAgentGuid = string.Empty;
							AgentListByPolicyReportData currentData = null;
                            while (rdr.Read())
							{
                                var currentAgentGuid = rdr["AGENTGUID"].ToString();
								// LastScan is the grouped MAX(SCANAT), parsed from its string
								// form.
								var scanDateTime = DateTime.Parse(rdr["LastScan"].ToString());
								// A new entry starts whenever the agent GUID differs from the
								// previous row, so an agent's details come from its first row.
								if (string.IsNullOrEmpty(lastAgentGuid) || lastAgentGuid != currentAgentGuid)
								{
									lastAgentGuid = currentAgentGuid;
									currentData = new AgentListByPolicyReportData
									{
										SiteName = rdr["SiteName"].ToString(), 
										AgentName = rdr["AgentName"].ToString(),
										PolicyName = rdr["PolicyName"].ToString(),
										AgentDomain = 	rdr["AgentDomain"].ToString(),
										AgentOS = rdr["AgentOS"].ToString(),
										LastScanAt = scanDateTime};

									reportData.Add(currentData);
								}

								// Event type 1 is stored as the full-scan time and the other
								// allowed value, 0, as the quick-scan time; for agent rows type 0
								// at 10:00 and type 1 at 09:00 the result is quick 10:00, full
								// 09:00, last 10:00.
								var isFullScan = int.Parse(rdr["EventType"].ToString()).Equals(1);
								if (isFullScan) {
									currentData.LastFullScanAt = scanDateTime;
								} else {
									currentData.LastQuickScanAt = scanDateTime;
								}

								// LastScanAt begins as the first row's time and keeps the later of
								// the agent's rows.
								if (currentData.LastScanAt < scanDateTime) {
									currentData.LastScanAt = scanDateTime;
								}
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
