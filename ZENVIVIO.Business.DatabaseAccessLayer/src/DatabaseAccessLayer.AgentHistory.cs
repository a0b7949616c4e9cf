/*
 * Reads threat lookup tables and per-agent protection history from the database into dictionaries
 * and caller-supplied table containers. The two lookup methods load a whole lookup table and pick
 * its EN, DE or IT text column. The three Fill methods share one pattern: enter the impersonation
 * scope from ConnectionBuilder, build a connection, rewrite every "_EN" column suffix in their SQL
 * for the requested language, clear the target object, then add one row per reader record.
 * FillAgentScanHistory runs three queries in order on one command, filling scans, the threats
 * found in them, and the traces of those threats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	/// <summary>
	/// Database Access Layer
	/// </summary>
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		/// <summary>
		/// Maps each severity id to its text in the requested language. The code is upper-cased
		/// first, so "de" and "DE" both match. A null code throws NullReferenceException.
		/// ToDictionary throws ArgumentException if two rows share an id.
		/// </summary>
		public Dictionary<int, string> GetThreatSeverityLookupCriteria(string LanguageCode)
		{
			// The whole table is loaded before the language is checked, so an unsupported code
			// still costs one query.
			List<ThreatSeverityLookupDTO> severityList = ConnectionBuilder.GetQueryList<ThreatSeverityLookupDTO>("SELECT * FROM ZENVIVIO.THREAT_SEVERITY_LOOKUP", new { });

			switch (LanguageCode.ToUpper())
			{
				case "EN":
					return severityList.ToDictionary(t => t.THREATSEVERITYLOOKUPID, t => t.THREATSEVERITYDESC_EN);
				case "DE":
					return severityList.ToDictionary(t => t.THREATSEVERITYLOOKUPID, t => t.THREATSEVERITYDESC_DE);
				case "IT":
					return severityList.ToDictionary(t => t.THREATSEVERITYLOOKUPID, t => t.THREATSEVERITYDESC_IT);
				// Any code other than EN, DE or IT throws NotSupportedException rather than
				// falling back to English.
				default:
					throw new NotSupportedException();
			} 
		}

		/// <summary>
		/// Same pattern as GetThreatSeverityLookupCriteria, but keyed by category id and returning
		/// the category name.
		/// </summary>
		public Dictionary<int, string> GetCategoryLookupCriteria(string LanguageCode)
		{
			List<ThreatCategoryDTO> categoryList = ConnectionBuilder.GetQueryList<ThreatCategoryDTO>("SELECT * FROM ZENVIVIO.THREAT_CATEGORY", new { });
			
			switch (LanguageCode.ToUpper())
			{
				case "EN":
					return categoryList.ToDictionary(t => t.THREATCATEGORYID, t => t.THREATCATEGORYNAME_EN);
				case "DE":
					return categoryList.ToDictionary(t => t.THREATCATEGORYID, t => t.THREATCATEGORYNAME_DE);
				case "IT":
					return categoryList.ToDictionary(t => t.THREATCATEGORYID, t => t.THREATCATEGORYNAME_IT);
				default:
					throw new NotSupportedException();
			} 
		}

		/// <summary>
		/// Replaces the contents of agentApHistory with one ApEvents row per matching record for
		/// the agent. The object is changed in place; the ref reference itself is never reassigned.
		/// </summary>
		public void FillAgentAPHistory(string AgentGuid, ref AgentApHistory agentApHistory, string LanguageCode)
		{
			// The connection is built and used inside this scope, and the scope is disposed after
			// the connection is.
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					// Every join is INNER, so an event with no trace or no matching lookup row is
					// left out. An event with two FOUND_TRACE rows yields two result rows with the
					// same APEVENTID.
					string SQL_AgentAPHistory = @"SELECT ZENVIVIO.APEVENT.APEVENTID AS APEVENTID, 
					ZENVIVIO.AGENT_EVENT.SCANAT AS SCANAT, 
					ZENVIVIO.AP_MONITOR_LOOKUP.MONITORNAME_EN AS MONITORNAME, 
					ZENVIVIO.AP_MONITORTYPE_LOOKUP.MONITORTYPEDESCRIPTION_EN AS MONITORTYPEDESCRIPTION, 
					ZENVIVIO.FOUND_TRACE.DATA AS EXECUTABLE, 
					ZENVIVIO.AP_KNOWNAS_LOOKUP.KNOWNASDESCRIPTION_EN AS KNOWNASDESCRIPTION, 
					ZENVIVIO.AP_EVENTTYPE_LOOKUP.EVENTTYPENAME_EN AS EVENTTYPENAME, 
					ZENVIVIO.ACTION_LOOKUP.ACTIONDESC_EN AS DISPOSITIONDESCRIPTION, 
					ZENVIVIO.AGENT_EVENT.USERNAME AS USERNAME, 
					ZENVIVIO.AP_AUTHORITY_LOOKUP.AUTHORITYDISPOSITION_EN AS AUTHORITYDESCRIPTION,
					ZENVIVIO.AGENT_EVENT.REMOTECLIENTADDRESS as REMOTECLIENTADDRESS
					FROM ZENVIVIO.APEVENT 
					INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.APEVENT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID 
					INNER JOIN ZENVIVIO.FOUND_THREAT ON ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID 
					INNER JOIN ZENVIVIO.FOUND_TRACE ON ZENVIVIO.FOUND_TRACE.FOUNDTHREATID = ZENVIVIO.FOUND_THREAT.FOUNDTHREATID 
					INNER JOIN ZENVIVIO.AP_MONITOR_LOOKUP ON ZENVIVIO.APEVENT.APMONITORLOOKUPID = ZENVIVIO.AP_MONITOR_LOOKUP.APMONITORLOOKUPID 
					INNER JOIN ZENVIVIO.AP_MONITORTYPE_LOOKUP ON ZENVIVIO.APEVENT.APMONITORTYPELOOKUPID = ZENVIVIO.AP_MONITORTYPE_LOOKUP.APMONITORTYPELOOKUPID 
					INNER JOIN ZENVIVIO.AP_KNOWNAS_LOOKUP ON ZENVIVIO.APEVENT.APKNOWNASLOOKUPID = ZENVIVIO.AP_KNOWNAS_LOOKUP.APKNOWNASLOOKUPID 
					INNER JOIN ZENVIVIO.AP_EVENTTYPE_LOOKUP ON ZENVIVIO.APEVENT.APEVENTTYPELOOKUPID = ZENVIVIO.AP_EVENTTYPE_LOOKUP.APEVENTTYPELOOKUPID 
					INNER JOIN ZENVIVIO.ACTION_LOOKUP ON ZENVIVIO.FOUND_THREAT.ACTIONLOOKUPID = ZENVIVIO.ACTION_LOOKUP.ACTIONLOOKUPID 
					INNER JOIN ZENVIVIO.AP_AUTHORITY_LOOKUP ON ZENVIVIO.APEVENT.APAUTHORITYLOOKUPID = ZENVIVIO.AP_AUTHORITY_LOOKUP.APAUTHORITYLOOKUPID 
					WHERE ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";

					// String.Replace is case-sensitive and rewrites every "_EN" in the text. Any
					// new identifier containing "_EN" would be rewritten too. For example, with
					// "DE" MONITORNAME_EN becomes MONITORNAME_DE.
					SQL_AgentAPHistory = SQL_AgentAPHistory.Replace("_EN", "_" + SanitizeLanguageCode(LanguageCode));

					// Clearing happens before the connection opens, so if Open or the query
					// throws, the caller is left with an emptied object.
					agentApHistory.Clear();
					conn.Open();
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(SQL_AgentAPHistory);

						// The agent id is bound as a string parameter rather than placed in the
						// SQL text.
						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@AGENTGUID";
						prm.DbType = DbType.String;
						prm.Value = AgentGuid;
						cmd.Parameters.Add(prm);

						// SingleResult tells the provider only one result set is expected.
						using (IDataReader sqlReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (sqlReader.Read())
							{
								// Values go into the array by position, so this order must match
								// the ApEvents column order. Each value goes through ToString and
								// Parse: a DBNull id or date becomes "" and Parse throws
								// FormatException. DateTime.Parse reads the text using the current
								// culture.
								agentApHistory.ApEvents.Rows.Add(new object[] {	long.Parse(sqlReader["APEVENTID"].ToString()),
																DateTime.Parse(sqlReader["SCANAT"].ToString()),
																sqlReader["MONITORNAME"].ToString(),
																sqlReader["MONITORTYPEDESCRIPTION"].ToString(),
																sqlReader["EXECUTABLE"].ToString(),
																sqlReader["KNOWNASDESCRIPTION"].ToString(),
																sqlReader["EVENTTYPENAME"].ToString(),
																sqlReader["DISPOSITIONDESCRIPTION"].ToString(),
																sqlReader["USERNAME"].ToString(),
																sqlReader["AUTHORITYDESCRIPTION"].ToString(),
																sqlReader["REMOTECLIENTADDRESS"].ToString()
															  });
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills EmailAvEvents with one row per trace of each threat found in the agent's events
		/// whose EVENTTYPEID is 8.
		/// </summary>
		public void FillEmailAVHistory(string AgentGuid, ref AgentEmailAvHistory agentEmailAvHistory, string LanguageCode)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					// The DESCRIPTION column is the action text from ACTION_LOOKUP, and its "_EN"
					// suffix is rewritten below like the others.
					string SQL_AgentEmailAvHistory = @"SELECT ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID AS AGENTEVENTGUID, 
					ZENVIVIO.FOUND_TRACE.DATA as ATTACHMENTNAME, 
					ZENVIVIO.ACTION_LOOKUP.ACTIONDESC_EN as DESCRIPTION,
					ZENVIVIO.FOUND_THREAT.THREATID AS THREATID , 
					ZENVIVIO.AGENT_EVENT.SCANAT AS SCANAT 
					FROM ZENVIVIO.AGENT_EVENT 
					INNER JOIN ZENVIVIO.FOUND_THREAT ON ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID = ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID 
					INNER JOIN ZENVIVIO.FOUND_TRACE ON ZENVIVIO.FOUND_THREAT.FOUNDTHREATID = ZENVIVIO.FOUND_TRACE.FOUNDTHREATID 
					INNER JOIN ZENVIVIO.ACTION_LOOKUP ON ZENVIVIO.FOUND_THREAT.ACTIONLOOKUPID = ZENVIVIO.ACTION_LOOKUP.ACTIONLOOKUPID 
					WHERE ZENVIVIO.AGENT_EVENT.EVENTTYPEID = 8 AND ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";

					SQL_AgentEmailAvHistory = SQL_AgentEmailAvHistory.Replace("_EN", "_" + SanitizeLanguageCode(LanguageCode));

					// As in FillAgentAPHistory, the object is emptied before any database work
					// that might fail.
					agentEmailAvHistory.Clear();
					conn.Open();
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(SQL_AgentEmailAvHistory);

						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@AGENTGUID";
						prm.DbType = DbType.String;
						prm.Value = AgentGuid;
						cmd.Parameters.Add(prm);

						using (IDataReader sqlReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (sqlReader.Read())
							{
								// Column order: event guid, attachment name, action description,
								// threat id, scan time. THREATID must parse as int, and SCANAT as
								// a date in the current culture.
								agentEmailAvHistory.EmailAvEvents.Rows.Add(new object[] {	sqlReader["AGENTEVENTGUID"].ToString(),
																	 sqlReader["ATTACHMENTNAME"].ToString(),
																	 sqlReader["DESCRIPTION"].ToString(),
																	 int.Parse(sqlReader["THREATID"].ToString()),
																	 DateTime.Parse(sqlReader["SCANAT"].ToString())
																   });
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills three related tables. Scans holds one row per scan. AgentScanThreats rows point to
		/// a scan through SCANID. AgentScanTraces rows point to a threat through FOUNDTHREATID.
		/// </summary>
		public void FillAgentScanHistory(string AgentGuid, ref AgentScanHistory agentScanHistory, string LanguageCode)
		{
			using (ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					// A scan without a matching AGENT_EVENT, or with an event type missing from
					// AGENT_EVENTTYPE_LOOKUP, is dropped by the inner joins.
					string SQL_AgentScanHistory = @"SELECT 
						ZENVIVIO.SCAN.SCANID AS SCANID, 
						ZENVIVIO.SCAN.SCANAT AS SCANAT,
						ZENVIVIO.AGENT_EVENT.AGENTVERSION AS AGENTVERSION,
						ZENVIVIO.AGENT_EVENT.THREATVERSION AS THREATVERSION,
						ZENVIVIO.SCAN.FOUNDTHREATS AS FOUNDTHREATS,
						ZENVIVIO.SCAN.FOUNDCOOKIES AS FOUNDCOOKIES,
						ZENVIVIO.SCAN.FOUNDREG AS FOUNDREG,
						ZENVIVIO.SCAN.FOUNDFILES AS FOUNDFILES,
						ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.TYPEDESC_EN AS TYPEDESC,
						ZENVIVIO.SCAN.FOUNDMEM AS FOUNDMEM, 
						ZENVIVIO.SCAN.DELETED AS DELETED,
						ZENVIVIO.SCAN.REPORTONLY AS REPORTONLY,
						ZENVIVIO.SCAN.QUARANTINED AS QUARANTINED,
						ZENVIVIO.SCAN.SCANELAPSE AS SCANELAPSE
					FROM ZENVIVIO.SCAN
					INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.SCAN.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
					INNER JOIN ZENVIVIO.AGENT_EVENTTYPE_LOOKUP ON ZENVIVIO.AGENT_EVENTTYPE_LOOKUP.EVENTTYPELOOKUPID = ZENVIVIO.AGENT_EVENT.EVENTTYPEID
					WHERE ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";

					SQL_AgentScanHistory = SQL_AgentScanHistory.Replace("_EN", "_" + SanitizeLanguageCode(LanguageCode));

					// Threats are tied to scans through the shared AGENTEVENTGUID. If one event
					// had several SCAN rows, each found threat would appear once per scan.
					string SQL_AgentScanThreats = @"SELECT
						ZENVIVIO.FOUND_THREAT.FOUNDTHREATID AS FOUNDTHREATID,
						ZENVIVIO.SCAN.SCANID AS SCANID, 
						ZENVIVIO.THREAT_DETAIL.THREATNAME AS THREATNAME,
						ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYNAME_EN AS CATEGORYNAME,
						ZENVIVIO.ACTION_LOOKUP.ACTIONDESC_EN AS ACTIONDESC,
						ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYDESC_EN AS THREATSEVERITYDESC,
						ZENVIVIO.FOUND_THREAT.THREATID AS THREATID, 
						ZENVIVIO.THREAT_CATEGORY.THREATTYPE_EN AS THREATTYPE
					FROM ZENVIVIO.FOUND_THREAT
						JOIN ZENVIVIO.SCAN ON ZENVIVIO.SCAN.AGENTEVENTGUID = ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID
						JOIN ZENVIVIO.THREAT_DETAIL ON ZENVIVIO.THREAT_DETAIL.THREATID = ZENVIVIO.FOUND_THREAT.THREATID
						JOIN ZENVIVIO.THREAT_CATEGORY ON ZENVIVIO.THREAT_CATEGORY.THREATCATEGORYID = ZENVIVIO.THREAT_DETAIL.CATEGORYID
						JOIN ZENVIVIO.ACTION_LOOKUP ON ZENVIVIO.ACTION_LOOKUP.ACTIONLOOKUPID = ZENVIVIO.FOUND_THREAT.ACTIONLOOKUPID
						JOIN ZENVIVIO.THREAT_SEVERITY_LOOKUP ON ZENVIVIO.THREAT_DETAIL.THREATLEVEL = ZENVIVIO.THREAT_SEVERITY_LOOKUP.THREATSEVERITYLOOKUPID
						JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
					WHERE ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";

					SQL_AgentScanThreats = SQL_AgentScanThreats.Replace("_EN", "_" + SanitizeLanguageCode(LanguageCode));

					// Returns the traces of every threat found for the agent, whether or not a
					// SCAN row exists for that event.
					string SQL_AgentScanTraces = @"SELECT
						ZENVIVIO.FOUND_THREAT.FOUNDTHREATID AS FOUNDTHREATID,
						ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPEDESC_EN AS TRACETYPEDESC,
						ZENVIVIO.FOUND_TRACE.DATA AS DATA
					FROM ZENVIVIO.FOUND_TRACE
						INNER JOIN ZENVIVIO.FOUND_THREAT ON ZENVIVIO.FOUND_TRACE.FOUNDTHREATID = ZENVIVIO.FOUND_THREAT.FOUNDTHREATID
						INNER JOIN ZENVIVIO.AGENT_EVENT ON ZENVIVIO.FOUND_THREAT.AGENTEVENTGUID = ZENVIVIO.AGENT_EVENT.AGENTEVENTGUID
						INNER JOIN ZENVIVIO.TRACETYPE_LOOKUP ON ZENVIVIO.TRACETYPE_LOOKUP.TRACETYPELOOKUPID = ZENVIVIO.FOUND_TRACE.TRACETYPELOOKUPID
					WHERE ZENVIVIO.AGENT_EVENT.AGENTGUID = @AGENTGUID";

					SQL_AgentScanTraces = SQL_AgentScanTraces.Replace("_EN", "_" + SanitizeLanguageCode(LanguageCode));

					// The three tables are cleared together, so an exception partway through
					// leaves only the tables filled so far.
					agentScanHistory.Clear();
					conn.Open();
					using (IDbCommand cmd = conn.CreateCommand())
					{
						// The parameter is added once, before any CommandText is set, and stays
						// bound for all three queries. Each query must keep using the name
						// @AGENTGUID.
						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@AGENTGUID";
						prm.DbType = DbType.String;
						prm.Value = AgentGuid;
						cmd.Parameters.Add(prm);

						cmd.CommandText = ConnectionBuilder.FormatSQLString(SQL_AgentScanHistory);

						// Each reader is disposed before the next ExecuteReader on the same
						// connection. ADO.NET connections such as SqlConnection allow only one
						// open reader unless MARS is enabled.
						using (IDataReader sqlReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (sqlReader.Read())
							{
								// The six counts, from FOUNDTHREATS to DELETED, are parsed as int.
								// REPORTONLY, QUARANTINED, TYPEDESC and SCANELAPSE are stored as
								// text exactly as the reader renders them.
								agentScanHistory.Scans.Rows.Add(new object[] {long.Parse(sqlReader["SCANID"].ToString()),
													  DateTime.Parse(sqlReader["SCANAT"].ToString()),
													  sqlReader["AGENTVERSION"].ToString(),
													  sqlReader["THREATVERSION"].ToString(),
													  int.Parse(sqlReader["FOUNDTHREATS"].ToString()),
													  int.Parse(sqlReader["FOUNDCOOKIES"].ToString()),
													  int.Parse(sqlReader["FOUNDREG"].ToString()),
													  int.Parse(sqlReader["FOUNDFILES"].ToString()),
													  int.Parse(sqlReader["FOUNDMEM"].ToString()),
													  int.Parse(sqlReader["DELETED"].ToString()),
													  sqlReader["REPORTONLY"].ToString(),
													  sqlReader["QUARANTINED"].ToString(),
													  sqlReader["TYPEDESC"].ToString(),
													  sqlReader["SCANELAPSE"].ToString()
													});
							}
						}

						// Reusing the command keeps the bound parameter. Only the SQL text
						// changes.
						cmd.CommandText = ConnectionBuilder.FormatSQLString(SQL_AgentScanThreats);

						using (IDataReader sqlReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (sqlReader.Read())
							{
								// The second value is the SCANID that relates this threat to its
								// Scans row. THREATID is parsed as int, and the two ids as long.
								agentScanHistory.AgentScanThreats.Rows.Add(new object[] { long.Parse(sqlReader["FOUNDTHREATID"].ToString()),
																		long.Parse(sqlReader["SCANID"].ToString()),
																		sqlReader["THREATNAME"].ToString(),
																		sqlReader["CATEGORYNAME"].ToString(),
																		sqlReader["ACTIONDESC"].ToString(),
																		sqlReader["THREATSEVERITYDESC"].ToString(),
																		int.Parse(sqlReader["THREATID"].ToString()),
																		sqlReader["THREATTYPE"].ToString()
																	  });
							}
						}
						
						// Traces are read last. Each row carries only FOUNDTHREATID, the trace
						// type text and the data, and relies on the threat rows for context.
						cmd.CommandText = ConnectionBuilder.FormatSQLString(SQL_AgentScanTraces);

						using (IDataReader sqlReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (sqlReader.Read())
							{
								// FOUNDTHREATID is parsed as long so it matches the id column of
								// AgentScanThreats. For example, trace rows with FOUNDTHREATID 42
								// belong to the threat row whose first value is 42.
								agentScanHistory.AgentScanTraces.Rows.Add(new object[] { long.Parse(sqlReader["FOUNDTHREATID"].ToString()),
																		sqlReader["TRACETYPEDESC"].ToString(),
																		sqlReader["DATA"].ToString()
																	  });
							}
						}
					}
				}
			}
		}
	}
}
