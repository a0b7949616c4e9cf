/*
 * Builds and runs dashboard queries over the ZENVIVIO agent and policy tables, and includes
 * active-agent counts and a chunked purge loop. Several queries are assembled once and cached in
 * _commands. The cache key combines the method name with the severity and, where used, the
 * language code, so later calls reuse the SQL text. Time windows are passed as parameters taken
 * from the UTC clock on every call, so the SQL itself stays the same. Policy names in the caller's
 * language are chosen by swapping "_EN" in the SQL for a filtered language code. Results either
 * fill tables on a DashboardData passed by ref or come back as counts and dictionaries.
 */
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : Enterprise.Arsenal.DatabaseAccessLayer.IDBAL, Enterprise.Arsenal.DatabaseAccessLayer.IPatchManagementDBAL
	{
        /// <summary>
        /// Chooses one of four SQL templates; each template serves two enum values. Every template
        /// left-joins three per-policy count subqueries (red, yellow, green) onto POLICY. A policy
        /// with no matching agents still yields a row, because isnull turns its missing counts into
        /// zeros. INDICATOR is 0 when any red agent exists, 1 when there are no red but some
        /// yellow, and 2 otherwise. For example, counts of red 0, yellow 3 and green 5 give
        /// indicator 1. Rows are sorted by red, then yellow, then green count, each descending.
        /// </summary>
        public void GetRedYellowGreenResults(RYGQueryType query, ref DashboardData dashData, string LanguageCode)
        {
            // The impersonation scope covers both SQL construction and the whole connection
            // lifetime below.
            using (ConnectionBuilder.CreateImpersonator())
            {
                string sqlCommand;

                switch (query)
                {
                    // Buckets agents by LastContactAt: older than seven days is red, from seven
                    // days up to two days ago is yellow, and within two days is green. Only
                    // statuses in the protected list substituted for {0} are counted. A NULL
                    // LastContactAt fails every comparison, so that agent lands in no bucket.
                    case RYGQueryType.AgentsNotSayingHello:
                    case RYGQueryType.LastConnectedDate:
                        sqlCommand = string.Format
                            (@"select 
								CASE 
								 WHEN RYG.RedCount > 0 THEN 0 
								 WHEN RYG.RedCount = 0 and RYG.YellowCount > 0 THEN 1 
								 ELSE 2 
								END AS INDICATOR, RYG.policyName AS POLICYNAME, RYG.POLICYGUID AS POLICYGUID, RYG.RedCount AS REDCOUNT, RYG.YellowCount AS YELLOWCOUNT, RYG.GreenCount AS GREENCOUNT 
							FROM 
							(SELECT 
								p.policyName_EN as POLICYNAME,
								p.POLICYGUID,
								isnull(Red.cnt,0) as RedCount,  
								isnull(Yellow.cnt, 0) as YellowCount, 
								isnull(Green.cnt, 0) as GreenCount 
							  from ZENVIVIO.POLICY as p  
							left outer join  
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								where a.LastContactAt < @SEVENDAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Red on Red.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								 where a.LastContactAt >= @SEVENDAYS 
								   and a.LastContactAt < @TWODAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Yellow on Yellow.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								 where a.LastContactAt >= @TWODAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Green on Green.policyGuid = p.policyGuid ) as RYG 
							order by RYG.RedCount Desc, RYG.YellowCount Desc, RYG.GreenCount Desc",
                            AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
                        break;
                    // Same three age buckets as the contact query, applied to LastScanCompleteAt
                    // instead.
                    case RYGQueryType.AgentsNotScanning:
                    case RYGQueryType.LastScanCompleteDate:
                        sqlCommand = string.Format
                            (@"select 
								CASE 
								 WHEN RYG.RedCount > 0 THEN 0 
								 WHEN RYG.RedCount = 0 and RYG.YellowCount > 0 THEN 1 
								 ELSE 2 
								END AS INDICATOR, RYG.policyName AS POLICYNAME, RYG.POLICYGUID AS POLICYGUID, RYG.RedCount AS REDCOUNT, RYG.YellowCount AS YELLOWCOUNT, RYG.GreenCount AS GREENCOUNT 
							FROM 
							(SELECT 
								p.policyName_EN AS POLICYNAME,
								p.POLICYGUID,  
								isnull(Red.cnt,0) as RedCount,  
								isnull(Yellow.cnt, 0) as YellowCount, 
								isnull(Green.cnt, 0) as GreenCount 
							  from ZENVIVIO.POLICY as p  
							left outer join  
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								where a.LastScanCompleteAt < @SEVENDAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Red on Red.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								 where a.LastScanCompleteAt >= @SEVENDAYS 
								   and a.LastScanCompleteAt < @TWODAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Yellow on Yellow.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
								 where a.LastScanCompleteAt >= @TWODAYS 
								   and a.AgentStatus IN {0} 
								 group by policyGuid) as Green on Green.policyGuid = p.policyGuid) as RYG 
							 order by RYG.RedCount Desc, RYG.YellowCount Desc, RYG.GreenCount Desc",
                            AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
                        break;
                    // Buckets by fixed AgentStatus code lists rather than by time, so @SEVENDAYS
                    // and @TWODAYS go unused here. Only the green subquery also applies the
                    // protected-status filter {0}.
                    case RYGQueryType.ByPolicy:
                    case RYGQueryType.AgentStatus:
                        sqlCommand = string.Format(
                            @"select 
								CASE 
								 WHEN RYG.RedCount > 0 THEN 0 
								 WHEN RYG.RedCount = 0 and RYG.YellowCount > 0 THEN 1 
								 ELSE 2 
								END AS INDICATOR, RYG.policyName AS POLICYNAME, RYG.POLICYGUID AS POLICYGUID, RYG.RedCount AS REDCOUNT, RYG.YellowCount AS YELLOWCOUNT, RYG.GreenCount AS GREENCOUNT 
							 FROM (select p.policyName_EN AS PolicyName, 
									p.policyguid,
									isnull(Red.cnt,0) as RedCount,  
									isnull(Yellow.cnt, 0) as YellowCount, 
									isnull(Green.cnt, 0) as GreenCount 
								  from ZENVIVIO.POLICY as p  
								left outer join  
									(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									 where a.AgentStatus in (9, 10, 11, 13, 20, 25, 26)  
									 group by policyGuid) as Red on Red.policyGuid = p.policyGuid 
								left outer join 
										(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									 where a.AgentStatus in (7, 12, 18)  
									 group by policyGuid) as Yellow on Yellow.policyGuid = p.policyGuid 
								left outer join 
									(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									 where a.AgentStatus not in (7, 12, 18, 9, 10, 11, 13, 20, 25, 26) 
									and a.AgentStatus IN {0}
									 group by policyGuid) as Green on Green.policyGuid = p.policyGuid ) as RYG 
								 order by RedCount Desc, YellowCount Desc, GreenCount Desc",
                          AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
                        break;
                    // Red counts agents with a severe or high detection in the last seven days,
                    // and yellow counts elevated or moderate ones. Green counts agents with a
                    // recent low detection, or whose four higher-severity times are all older than
                    // seven days. The buckets can overlap: an agent with recent severe and
                    // moderate detections is counted in both red and yellow.
                    case RYGQueryType.ThreatLevelsDetected:
                    case RYGQueryType.Threats:
                        sqlCommand = string.Format(
                        @"select 
								CASE 
									WHEN RYG.RedCount > 0 THEN 0 
									WHEN RYG.RedCount = 0 and RYG.YellowCount > 0 THEN 1 
									ELSE 2 
								END AS INDICATOR, RYG.policyName AS POLICYNAME, RYG.POLICYGUID AS POLICYGUID, RYG.RedCount AS REDCOUNT, RYG.YellowCount AS YELLOWCOUNT, RYG.GreenCount AS GREENCOUNT 
							FROM 
							(SELECT 
								p.policyName_EN AS POLICYNAME,
								p.policyGUID,  
								isnull(Red.cnt,0) as RedCount,  
								isnull(Yellow.cnt, 0) as YellowCount, 
								isnull(Green.cnt, 0) as GreenCount 
								from ZENVIVIO.POLICY as p  
							left outer join  
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									where (a.LastSevereDetectionAt > @SEVENDAYS 
									or a.LastHighDetectionAt > @SEVENDAYS) 
									and a.AgentStatus IN {0} 
									group by policyGuid) as Red on Red.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									where (a.LastElevatedDetectionAt > @SEVENDAYS 
									or a.LastModerateDetectionAt > @SEVENDAYS) 
									and a.AgentStatus IN {0} 
									group by policyGuid) as Yellow on Yellow.policyGuid = p.policyGuid 
							left outer join 
								(select policyGuid, count(*) as cnt from ZENVIVIO.AGENT as a 
									where (a.LastLowDetectionAt > @SEVENDAYS 
									or (a.LastSevereDetectionAt < @SEVENDAYS and 
										a.LastHighDetectionAt < @SEVENDAYS and 
										a.LastElevatedDetectionAt < @SEVENDAYS and 
										a.LastModerateDetectionAt < @SEVENDAYS )) 
									and a.AgentStatus IN {0} 
									group by policyGuid) as Green on Green.policyGuid = p.policyGuid) as RYG 
								order by RYG.RedCount Desc, RYG.YellowCount Desc, RYG.GreenCount Desc",
                        AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
                        break;
                    default:
                        // Any other query type throws before a connection is opened.
                        throw new ArgumentException("RYGQueryType query");
                }

                // Keeps only letters, digits and underscores so the code can be spliced into SQL
                // text, and turns null into an empty string. For example, "de-DE" becomes "deDE".
                string safeLanguageCode = new string((LanguageCode ?? string.Empty).Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
                // Uppercasing first makes the case-sensitive Replace match "POLICYNAME_EN".
                // Uppercasing again uppercases the spliced code too, so "fr" yields POLICYNAME_FR.
                sqlCommand = sqlCommand.ToUpper().Replace("_EN", "_" + safeLanguageCode).ToUpper();

                using (var connection = ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCommand);
                        // Both boundaries come from UtcNow at call time. At noon on the 10th,
                        // @SEVENDAYS is noon on the 3rd and @TWODAYS is noon on the 8th, so the
                        // yellow window spans those five days.
                        IDbDataParameter paramSevenDaysAgo = cmd.CreateParameter();
                        paramSevenDaysAgo.ParameterName = "@SEVENDAYS";
                        paramSevenDaysAgo.DbType = DbType.DateTime;
                        paramSevenDaysAgo.Value = DateTime.UtcNow.AddDays(-7);
                        cmd.Parameters.Add(paramSevenDaysAgo);
                        IDbDataParameter paramTwoDaysAgo = cmd.CreateParameter();
                        paramTwoDaysAgo.ParameterName = "@TWODAYS";
                        paramTwoDaysAgo.DbType = DbType.DateTime;
                        paramTwoDaysAgo.Value = DateTime.UtcNow.AddDays(-2);
                        cmd.Parameters.Add(paramTwoDaysAgo);

                        // Existing rows are removed so the results replace earlier data instead of
                        // appending. This happens before execution, so a failing query leaves the
                        // table empty.
                        dashData.RedYellowGreen.Clear();

                        using (IDataReader data = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (data.Read())
                            {
                                // The array order (indicator, name, guid, red, yellow, green) must
                                // match the column order of the RedYellowGreen table. int.Parse is
                                // applied to each value's string form, which works because isnull
                                // and the CASE never produce NULL.
                                dashData.RedYellowGreen.Rows.Add(new object[]
                                {
                                    int.Parse(data["INDICATOR"].ToString()),
                                    data["POLICYNAME"].ToString(),
                                    data["POLICYGUID"].ToString(),
                                    int.Parse(data["REDCOUNT"].ToString()),
                                    int.Parse(data["YELLOWCOUNT"].ToString()),
                                    int.Parse(data["GREENCOUNT"].ToString()),
                                });
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Counts agents whose status is not in the inactive list and that had a detection of the
		/// given severity within seven days. The GUIDs are fetched and counted client-side. For
		/// NoneFound, all five last-detection times must be at or before the boundary.
		/// </summary>
		public int GetAgentsFindingSeverityLevelCount(ThreatSeverityEnum severity)
		{
			string sqlCommand;
			// The cache key is the method name plus the enum name, for example
			// "GetAgentsFindingSeverityLevelCountHighlyCritical". Each severity therefore builds
			// its SQL only once.
			if(!_commands.TryGetValue("GetAgentsFindingSeverityLevelCount" + severity.ToString(), out sqlCommand))
			{
				var builder = new StringBuilder();
				builder.AppendLine(@"SELECT AGENTGUID FROM ZENVIVIO.AGENT");
				builder.AppendLine(@"WHERE AGENTSTATUS NOT IN ");
				// The inactive-status list is appended as literal SQL after NOT IN. AppendLine
				// keeps every fragment on its own line, so the clauses stay separated.
				builder.AppendLine(AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
				switch (severity)
				{
					case ThreatSeverityEnum.ExtremelyCritical:
						builder.AppendLine(@"AND LASTSEVEREDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.HighlyCritical:
						builder.AppendLine(@"AND LASTHIGHDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.ModeratelyCritical:
						builder.AppendLine(@"AND LASTELEVATEDDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.LessCritical:
						builder.AppendLine(@"AND LASTMODERATEDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.NonCritical:
						builder.AppendLine(@"AND LASTLOWDETECTIONAT >= @SEVENDAYSAGO");
						break;
					// Comparisons use <=, so a detection exactly at the boundary counts as "none
					// found". A NULL timestamp fails its comparison and excludes the agent.
					case ThreatSeverityEnum.NoneFound:
						builder.AppendLine(@"AND LASTSEVEREDETECTIONAT <= @SEVENDAYSAGO AND
								LASTHIGHDETECTIONAT <= @SEVENDAYSAGO AND
								LASTELEVATEDDETECTIONAT <= @SEVENDAYSAGO AND
								LASTMODERATEDETECTIONAT <= @SEVENDAYSAGO AND
								LASTLOWDETECTIONAT <= @SEVENDAYSAGO");
						break;
					default:
						// Unknown severities throw before anything is cached.
						throw new ArgumentException("severity");
				}
				sqlCommand = builder.ToString();
				_commands.Add("GetAgentsFindingSeverityLevelCount" + severity.ToString(), sqlCommand);
			}
			// The anonymous object's property name SEVENDAYSAGO matches the @SEVENDAYSAGO
			// placeholder. Its value is recomputed on every call, even when the SQL comes from the
			// cache.
			return ConnectionBuilder.GetQueryList<string>(sqlCommand, new { SEVENDAYSAGO = DateTime.UtcNow.AddDays(-7) }).Count();
		}

		/// <summary>
		/// Applies the same severity filter as the count above, joined to POLICY. The query returns
		/// one policy name per matching agent, and the names are tallied client-side into
		/// per-policy counts.
		/// </summary>
		public void GetAgentCountByPolicyForSeverityLevel(ref DashboardData dashData, ThreatSeverityEnum severity, string languageCode)
		{
			string sqlCommand;
			// The key uses the raw languageCode rather than the filtered one. A null code
			// concatenates as empty text, and two codes that filter to the same text get separate
			// entries holding identical SQL.
			if (!_commands.TryGetValue("GetAgentCountByPolicyForSeverityLevel" + languageCode + severity.ToString(), out sqlCommand))
			{
				var builder = new StringBuilder();
				builder.AppendLine(@"SELECT P.POLICYNAME_EN FROM ZENVIVIO.POLICY P ");
				builder.AppendLine(@"INNER JOIN ZENVIVIO.AGENT A ON A.POLICYGUID = P.POLICYGUID");
				builder.AppendLine(@"WHERE A.AGENTSTATUS NOT IN ");
				builder.AppendLine(AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
				switch (severity)
				{
					case ThreatSeverityEnum.ExtremelyCritical:
						builder.AppendLine(@"AND LASTSEVEREDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.HighlyCritical:
						builder.AppendLine(@"AND LASTHIGHDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.ModeratelyCritical:
						builder.AppendLine(@"AND LASTELEVATEDDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.LessCritical:
						builder.AppendLine(@"AND LASTMODERATEDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.NonCritical:
						builder.AppendLine(@"AND LASTLOWDETECTIONAT >= @SEVENDAYSAGO");
						break;
					case ThreatSeverityEnum.NoneFound:
						builder.AppendLine(@"AND LASTSEVEREDETECTIONAT <= @SEVENDAYSAGO AND
								LASTHIGHDETECTIONAT <= @SEVENDAYSAGO AND
								LASTELEVATEDDETECTIONAT <= @SEVENDAYSAGO AND
								LASTMODERATEDETECTIONAT <= @SEVENDAYSAGO AND
								LASTLOWDETECTIONAT <= @SEVENDAYSAGO");
						break;
					default:
						throw new ArgumentException("severity");
				}
				string safeLanguageCode = new string((languageCode ?? string.Empty).Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
				// StringBuilder.Replace is case-sensitive and matches the uppercase POLICYNAME_EN
				// written above. Unlike the red/yellow/green query, the spliced code keeps its
				// original case.
				sqlCommand = builder.Replace("_EN","_" + safeLanguageCode).ToString();
				_commands.Add("GetAgentCountByPolicyForSeverityLevel" + languageCode + severity.ToString(), sqlCommand);
			}
			// Names are grouped into name-to-count pairs; for example, results [A, A, B] give A→2
			// and B→1.
			var policyResults = ConnectionBuilder.GetQueryList<string>(sqlCommand, new { SEVENDAYSAGO = DateTime.UtcNow.AddDays(-7) }).GroupBy(a => a).ToDictionary(a => a.Key, a => a.Count());
			// Clears the whole dashData object before adding rows, not just the
			// AgentsReportingThreats table.
			dashData.Clear();
			foreach (var policy in policyResults)
			{
				dashData.AgentsReportingThreats.Rows.Add(new object[] { policy.Key, policy.Value });
			}
		}

		/// <summary>
		/// Maps each MOSTSEVERELEVELFOUND value to the number of active agents with any detection
		/// in the last seven days. For example, values [3, 3, 5] give {3: 2, 5: 1}. A level with no
		/// agents is absent rather than zero.
		/// </summary>
		public Dictionary<int, int> GetAgentCountByThreatDetectionSeverity()
		{
			string sqlCommand;
			// The SQL has no variable part, so a single cache entry serves every call.
			if(!_commands.TryGetValue("GetAgentCountByThreatDetectionSeverity", out sqlCommand))
			{
				var builder = new StringBuilder();
				builder.AppendLine(@"SELECT MOSTSEVERELEVELFOUND FROM ZENVIVIO.AGENT");
				builder.AppendLine(@"WHERE LASTDETECTIONAT >= @SEVENDAYSAGO");
				builder.AppendLine(@"AND AGENTSTATUS NOT IN ");
				builder.AppendLine(AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
				sqlCommand = builder.ToString();
				_commands.Add("GetAgentCountByThreatDetectionSeverity", sqlCommand);
			}
			var dashInformation = ConnectionBuilder.GetQueryList<int>(sqlCommand, new { SEVENDAYSAGO = DateTime.UtcNow.AddDays(-7) });
			return dashInformation.GroupBy(a => a)
						.ToDictionary(a => a.Key,
									  a => a.Count());
		}

		public int GetActiveAgentsCount(string siteGuid)
		{
			// Counts the values returned by GetActiveAgents, excluding those whose AGENTSKU is
			// 435.
			return GetActiveAgents(siteGuid).Values.Where(a => a.AGENTSKU != 435).Count();
		}

		public int GetAllActiveAgentsCount(string siteGuid)
		{
			// Counts every entry GetActiveAgents returns, with no SKU filter.
			return GetActiveAgents(siteGuid).Count;
		}

		/// <summary>
		/// Purges agent events older than the given date over one connection, calling
		/// PurgeAgentEvents with the chunk size until it returns false.
		/// </summary>
		public void PurgeDataOlderThan(DateTime purgeOlderThan, int chunkSizeToPurge)
		{
            Logger.Instance.Verbose("PurgeDataOlderThan with a date of {0}", purgeOlderThan);

            try
            {
                using (ConnectionBuilder.CreateImpersonator())
                using (var connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    // Each iteration reuses the open connection. The loop ends only when
                    // PurgeAgentEvents reports that nothing more remains.
                    while (PurgeAgentEvents(connection, chunkSizeToPurge, null, false, purgeOlderThan))
                    {
                        Logger.Instance.Verbose("More data is available for purging ...");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller cannot tell a failed purge
                // from a completed one. Chunks that were already purged stay purged.
                Logger.Instance.Error(ex, "Failed to purge data older than {0}.", purgeOlderThan);
            }
        }
    }
}
