/*
 * Builds two reports from threat and firewall statistics stored in the database, each limited to
 * the date range in a ReportCriteria. Both methods first cut the language code to two characters,
 * falling back to "EN" when those are not all letters. They then open a connection from
 * ConnectionBuilder inside an impersonation scope and bind the range to @STARTDATE and @ENDDATE.
 * Queries are built as text with the always-true placeholders "1=1" and "2=2", which are replaced
 * by site and severity filters when the criteria do not select everything; any "_EN" column suffix
 * is rewritten to the chosen language. The executive summary runs a series of queries on one
 * reused command to fill a single result object, while the firewall report runs one union query
 * and maps each row to its own result.
 */
using System.Data;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using System.Collections.Generic;
using System.Diagnostics;
using Dapper;
using System;
using System.Linq;
using ZENVIVIO.Business.Common.Enums;
using ZENVIVIO.DatabaseAccessLayer;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using Enterprise.Logging;
using Agent = Enterprise.Arsenal.Agent;
using System.Data.SqlClient;
using ZENVIVIO.Business.CommonSDK.Enums;
using DbConnection = System.Data.Common.DbConnection;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        public void GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, string LanguageCode)
        {
            // Takes the first two characters, so "fr-FR" becomes "fr". A code shorter than two
            // characters makes Substring throw ArgumentOutOfRangeException, and a null code throws
            // before any database work starts.
            LanguageCode = LanguageCode.Substring(0, 2);
            // The code is spliced into SQL column names further down, so any value containing a
            // non-letter, such as "1a", is replaced with "EN" rather than used.
            if (!LanguageCode.All(char.IsLetter))
            {
                LanguageCode = "EN";
            }
            // The returned text is pasted directly after NOT IN in every agent query below. Agents
            // with those statuses are therefore left out of every count in this report.
            string nonActiveStatuses = AgentStatusEnumExtensions.GetNotActiveAgentStatuses();
            // The disposable impersonation scope wraps the connection and all ten queries, so
            // every database call runs under it and ends when this block exits.
            using (ConnectionBuilder.CreateImpersonator())
            {
                reportData = new List<ExecutiveSummaryReportData>();
                // This single object collects every query's results. It is added to reportData
                // only after the connection is closed.
                ExecutiveSummaryReportData erdata = new ExecutiveSummaryReportData();
                using (IDbConnection connection = ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        // The 600-second timeout stays on the command and so applies to every
                        // query run on it below, not only the first.
                        cmd.CommandTimeout = 600;
                        // These parameters are added once and never removed. Later queries that
                        // mention @STARTDATE and @ENDDATE rely on them, and queries that don't
                        // mention them simply carry them unused.
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@STARTDATE";
                        param.DbType = DbType.DateTime;
                        param.Value = criteria.StartDate;
                        cmd.Parameters.Add(param);
                        IDbDataParameter param2 = cmd.CreateParameter();
                        param2.ParameterName = "@ENDDATE";
                        param2.DbType = DbType.DateTime;
                        param2.Value = criteria.EndDate;
                        cmd.Parameters.Add(param2);
                        // Joins site, policy, agent, agent event, scan, found threat, threat
                        // detail and severity lookup. It counts distinct agents with at least one
                        // found threat in the window, and distinct threat ids. "1=1" and "2=2" are
                        // placeholders kept only so they can be swapped for filters.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(String.Format(@"SELECT COUNT(DISTINCT A.AGENTGUID) AS INFECTED, COUNT(DISTINCT FT.THREATID) AS UNIQUETHREATSCOUNT
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, 
									ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID 
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN {0}
							AND AE.AGENTEVENTGUID = S.AGENTEVENTGUID
							AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND 1=1
							AND 2=2", nonActiveStatuses));

                        // When the criteria don't cover all sites, the "1=1" placeholder becomes
                        // the agent filter built for the aliases A (agent) and VS (site).
                        // String.Replace swaps every occurrence of the placeholder text.
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            // The severity filter is written against alias TSL, which is why each
                            // threat query joins THREAT_SEVERITY_LOOKUP even when it selects no
                            // severity column.
                            cmd.CommandText = cmd.CommandText.Replace("2=2",criteria.GetSeverityWhereClause("TSL"));
                        }
                        // Uppercasing runs after the filters are inserted, so it also uppercases
                        // whatever text those filter clauses contributed.
                        cmd.CommandText = cmd.CommandText.ToUpper();

                        IDataReader reader;
                        // Both values stay 0 if the reader returns no row. An aggregate without
                        // GROUP BY normally returns a single row, so the loop body runs once.
                        int infectedCount = 0;
                        erdata.UniqueThreatsFound = 0;
                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Values are read through ToString and int.Parse. A NULL would
                                // become an empty string and make int.Parse throw FormatException.
                                infectedCount = int.Parse(reader["INFECTED"].ToString());
                                erdata.UniqueThreatsFound = int.Parse(reader["UNIQUETHREATSCOUNT"].ToString());
                            }
                        }

                        // Counts non-inactive agents flagged SOFTWAREAVAILABLE = 1. There is no
                        // date condition here and no severity filter, because this query joins no
                        // threat tables.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(@"SELECT COUNT(SOFTWAREAVAILABLE) AS OUTDATEDCOUNT
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A WHERE VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID AND A.SOFTWAREAVAILABLE = 1
							AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @"AND 1=1");
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        // ExecuteScalar returns the single COUNT value, which Convert.ToInt32
                        // turns into the outdated-agent total.
                        erdata.OutdatedAgentsCount = Convert.ToInt32(cmd.ExecuteScalar());

                        // Reads every site name. Each row overwrites SiteName, so it ends as the
                        // last row returned, and an empty table leaves it unset.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(@"SELECT SITENAME as SiteName from ZENVIVIO.SITE");
                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                erdata.SiteName = reader["SiteName"].ToString();
                            }
                        }


                        // Groups non-inactive agents whose THREATDEFVERSION is above 0 by computer
                        // type, giving one count per type. No date range applies.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(@"SELECT COMPUTERTYPE, COUNT(COMPUTERTYPE) AS COMPUTERCOUNT
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A WHERE VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.THREATDEFVERSION > 0
							AND A.AGENTSTATUS NOT IN " + nonActiveStatuses +
                                                                            @"AND 1=1 GROUP BY COMPUTERTYPE");
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        cmd.CommandText.ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // COMPUTERTYPE is parsed as an int and cast to the enum. Any value
                                // other than workstation, server or laptop falls to the default
                                // branch and is written to ProtectedUnknownCount.
                                ComputerTypeEnum computerType = (ComputerTypeEnum)int.Parse(reader["COMPUTERTYPE"].ToString());
                                int count = int.Parse(reader["COMPUTERCOUNT"].ToString());
                                switch (computerType)
                                {
                                    case ComputerTypeEnum.WORKSTATION:
                                        erdata.ProtectedWorkstationsCount = count;
                                        break;
                                    case ComputerTypeEnum.SERVER:
                                        erdata.ProtectedServersCount = count;
                                        break;
                                    case ComputerTypeEnum.LAPTOP:
                                        erdata.ProtectedLaptopsCount = count;
                                        break;
                                    default:
                                        erdata.ProtectedUnknownCount = count;
                                        break;
                                }
                            }
                        }
                        // The total is the sum of the four per-type counts, so it only covers
                        // agents with threat definitions above 0. For example, 40 workstations, 5
                        // servers, 10 laptops and 0 unknown give 55.
                        int totalAgentsCount = erdata.ProtectedWorkstationsCount + erdata.ProtectedServersCount + erdata.ProtectedLaptopsCount +
                            erdata.ProtectedUnknownCount;

                        erdata.TotalAgentsCount = totalAgentsCount;
                        erdata.InfectedAgentsCount = infectedCount;
                        // The infected figure comes from the first query: distinct agents with a
                        // found threat inside the date window.
                        erdata.InfectedCounts.Add(new ChartReportData { LabelName = "Infected", Count = infectedCount });

                        // The uninfected slice is the total minus the infected count. With 55
                        // agents and 12 infected, the chart shows 12 infected and 43 uninfected.
                        erdata.InfectedCounts.Add(new ChartReportData { LabelName = "Uninfected", Count = totalAgentsCount - infectedCount });

                        // Counts found-threat rows per severity description.
                        // COUNT(FT.FOUNDTHREATID) counts every occurrence, so one threat found on
                        // three agents adds 3.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(@"SELECT TSL.THREATSEVERITYDESC_EN AS Severity, COUNT(FT.FOUNDTHREATID) AS Total
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, 
								 ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = S.AGENTEVENTGUID
							AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND 1=1
							AND 2=2
							GROUP BY TSL.THREATSEVERITYDESC_EN");
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2",criteria.GetSeverityWhereClause("TSL"));
                        }
                        // Rewrites THREATSEVERITYDESC_EN to the chosen language column, for
                        // example THREATSEVERITYDESC_FR, before the text is uppercased. Every
                        // "_EN" in the text is replaced, including any that a filter clause
                        // inserted.
                        cmd.CommandText = cmd.CommandText.Replace("_EN", "_" + LanguageCode).ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Adds one chart entry per returned severity. Severities with no
                                // found threats in the window return no row, so they add no entry.
                                erdata.ThreatSeverityCounts.Add(new ChartReportData { LabelName = reader["Severity"].ToString(), Count = int.Parse(reader["Total"].ToString()) });
                            }
                        }
                        // The top-ten limit depends on the database: SQL Server gets TOP 10 right
                        // after SELECT, and SQLite gets LIMIT 10 appended after ORDER BY. Any
                        // other database type gets neither and returns every group.
                        String getTop10InfectedGroupsBySeverity = "SELECT ";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
                        {
                            getTop10InfectedGroupsBySeverity += "TOP 10 ";
                        }
                        // Ranks agents by the number of found-threat rows in the window, highest
                        // first. Ties are broken alphabetically by agent name.
                        getTop10InfectedGroupsBySeverity += @" A.AGENTNAME, COUNT(FT.FOUNDTHREATID) AS Total
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, 
								 ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = S.AGENTEVENTGUID
							AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND 1=1
							AND 2=2
							GROUP BY A.AGENTNAME
							ORDER BY Total DESC, A.AGENTNAME";
                        // LIMIT is appended only after the whole statement is built, so it comes
                        // after ORDER BY, which is where SQLite expects it.
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
                        {
                            getTop10InfectedGroupsBySeverity += " LIMIT 10 ";
                        }
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(getTop10InfectedGroupsBySeverity);
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2",criteria.GetSeverityWhereClause("TSL"));
                        }
                        // This query's own text has no "_EN" column, so the language replacement
                        // can only change text that the filter clauses added.
                        cmd.CommandText = cmd.CommandText.Replace("_EN", "_" + LanguageCode).ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Entries arrive already sorted, so the list order is the ranking.
                                erdata.TopTenInfectedMachines.Add(new ChartReportData { LabelName = reader["AgentName"].ToString(), Count = int.Parse(reader["Total"].ToString()) });
                            }
                        }

                        // The same string variable is reset and rebuilt for the next ranked query,
                        // following the same TOP/LIMIT pattern.
                        getTop10InfectedGroupsBySeverity = "SELECT ";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
                        {
                            getTop10InfectedGroupsBySeverity += "TOP 10 ";
                        }
                        // Grouping by THREATID as well as THREATNAME keeps two different threats
                        // that share a name as separate rows.
                        getTop10InfectedGroupsBySeverity += @" TD.THREATNAME AS ThreatName, COUNT(FT.FOUNDTHREATID) AS Total
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, 
								 ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = S.AGENTEVENTGUID
							AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND 1=1
							AND 2=2
							GROUP BY TD.THREATID, TD.THREATNAME
							ORDER BY Total DESC, TD.THREATNAME";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
                        {
                            getTop10InfectedGroupsBySeverity += " LIMIT 10 ";
                        }
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(getTop10InfectedGroupsBySeverity);
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2",criteria.GetSeverityWhereClause("TSL"));
                        }
                        cmd.CommandText = cmd.CommandText.Replace("_EN", "_" + LanguageCode).ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                erdata.TopTenThreats.Add(new ChartReportData { LabelName = reader["ThreatName"].ToString(), Count = int.Parse(reader["Total"].ToString()) });
                            }
                        }

                        getTop10InfectedGroupsBySeverity = "SELECT ";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
                        {
                            getTop10InfectedGroupsBySeverity += "TOP 10 ";
                        }
                        // Adds THREAT_CATEGORY through TD.CATEGORYID and ranks categories by
                        // found-threat rows. The THREATCATEGORYNAME_EN column, in both the select
                        // list and the GROUP BY, is switched to the chosen language at the
                        // replacement below.
                        getTop10InfectedGroupsBySeverity += @" TC.THREATCATEGORYNAME_EN AS CategoryName, COUNT(FT.FOUNDTHREATID) AS Total
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, 
								 ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL, ZENVIVIO.THREAT_CATEGORY TC
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = S.AGENTEVENTGUID
							AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND TD.CATEGORYID = TC.THREATCATEGORYID
							AND 1=1
							AND 2=2
							GROUP BY TC.THREATCATEGORYNAME_EN
							ORDER BY Total DESC, CategoryName";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
                        {
                            getTop10InfectedGroupsBySeverity += " LIMIT 10 ";
                        }
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(getTop10InfectedGroupsBySeverity);
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2", criteria.GetSeverityWhereClause("TSL"));
                        }
                        // Both occurrences of THREATCATEGORYNAME_EN become the same language
                        // column, so grouping and display stay consistent.
                        cmd.CommandText = cmd.CommandText.Replace("_EN", "_" + LanguageCode).ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                erdata.TopTenCategories.Add(new ChartReportData { LabelName = reader["CategoryName"].ToString(), Count = int.Parse(reader["Total"].ToString()) });
                            }
                        }

                        getTop10InfectedGroupsBySeverity = "SELECT ";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
                        {
                            getTop10InfectedGroupsBySeverity += "TOP 10 ";
                        }
                        // Unlike the earlier threat queries, this one omits the SCAN join. It
                        // keeps only rows where AE.EVENTTYPEID is 7 and FT.ACTIONLOOKUPID is 3,
                        // ranking threat names by those rows.
                        getTop10InfectedGroupsBySeverity += @" TD.THREATNAME AS ThreatName, COUNT(FT.FOUNDTHREATID) AS Total
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE,
								ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND AE.EVENTTYPEID = 7
							AND FT.ACTIONLOOKUPID = 3
							AND 1=1
							AND 2=2
							GROUP BY TD.THREATID, TD.THREATNAME
							ORDER BY Total DESC, TD.THREATNAME";
                        if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
                        {
                            getTop10InfectedGroupsBySeverity += " LIMIT 10 ";
                        }
                        // The same filter substitution and language rewrite as the other ranked
                        // queries are applied before execution.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(getTop10InfectedGroupsBySeverity);
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2", criteria.GetSeverityWhereClause("TSL"));
                        }
                        cmd.CommandText = cmd.CommandText.Replace("_EN", "_" + LanguageCode).ToUpper();

                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Fills TopTenAPBlocked from the ranked rows, in order.
                                erdata.TopTenAPBlocked.Add(new ChartReportData { LabelName = reader["ThreatName"].ToString(), Count = int.Parse(reader["Total"].ToString()) });
                            }
                        }
                        // Counts distinct agents and total found-threat rows where
                        // FT.ACTIONLOOKUPID is 3, across any event type and without the SCAN join.
                        // Only site and severity substitutions follow; no uppercasing or "_EN"
                        // rewrite is applied to this text.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(@"SELECT COUNT(DISTINCT A.AGENTGUID) AS QUARANTIONEONCOUNT, COUNT(FT.FOUNDTHREATID) AS QUARANTINEDCOUNT
							FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE,
								ZENVIVIO.FOUND_THREAT FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
							WHERE AE.SCANAT BETWEEN @STARTDATE AND @ENDDATE
							AND VS.SITEGUID = P.SITEGUID
							AND P.POLICYGUID = A.POLICYGUID
							AND A.AGENTGUID = AE.AGENTGUID AND A.AGENTSTATUS NOT IN " + nonActiveStatuses + @" AND AE.AGENTEVENTGUID = FT.AGENTEVENTGUID
							AND FT.THREATID = TD.THREATID
							AND TD.THREATLEVEL = TSL.THREATSEVERITYLOOKUPID
							AND FT.ACTIONLOOKUPID = 3
							AND 1=1
							AND 2=2");
                        if (!(criteria.AllSites))
                        {
                            cmd.CommandText = cmd.CommandText.Replace("1=1", criteria.GetAgentsWhereClause("A", "VS"));
                        }
                        if (!criteria.AllSeverity)
                        {
                            cmd.CommandText = cmd.CommandText.Replace("2=2", criteria.GetSeverityWhereClause("TSL"));
                        }
                        // Like the first query, this aggregate has no GROUP BY, so a single row
                        // sets both quarantine fields.
                        using (reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                erdata.QuarantinedOnCount = int.Parse(reader["QUARANTIONEONCOUNT"].ToString());
                                erdata.ThreatsQuarantined = int.Parse(reader["QUARANTINEDCOUNT"].ToString());
                            }

                        }
                    }
                }
                // The filled object is added after the connection has been disposed but while the
                // impersonation scope is still open.
                reportData.Add(erdata);
            }
        }



        /// <summary>
        /// Builds one report row per policy name and statistics date, merging HIPS attempt counts
        /// and firewall intrusion counts for the criteria's date range.
        /// </summary>
        public void GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, string LanguageCode)
        {
            reportData = new List<FirewallDailyIntrusionsBlockedReportData>();
            // Same two-character trim and letters-only fallback as the executive summary. The
            // result picks the POLICYNAME_ column, and here the SQL is not uppercased afterwards.
            LanguageCode = LanguageCode.Substring(0, 2);
            if (!LanguageCode.All(char.IsLetter))
            {
                LanguageCode = "EN";
            }
            using (ConnectionBuilder.CreateImpersonator())
            {
                using (IDbConnection connection = ConnectionBuilder.BuildConnection())
                {
                    connection.Open();

                    // The inner UNION has two branches. The first sums code-injection and
                    // process-termination attempts from HIPS_STATS per policy and date, with zeros
                    // for the four firewall columns. The second sums high, low, medium and
                    // port-scan intrusions from FW_IDS_STATS, with zeros for the two HIPS columns.
                    // The outer query sums both branches per policy and date, so HIPS C=2, P=1 and
                    // firewall H=3, L=0, M=1, S=4 on the same day merge into one row: 2, 1, 3, 0,
                    // 1, 4.
                    string blockedIntrusions = ("SELECT PolicyName, StatisticsDate, " +
                       "SUM(C) AS CodeInjectionAttempts, " +
                       "SUM(P) AS ProcessTerminationAttempts, " +
                       "SUM(H) AS HighIntrusions, " +
                       "SUM(L) AS LowIntrusions, " +
                       "SUM(M) AS MediumIntrusions, " +
                       "SUM(S) AS PortScanIntrusions FROM (" +
                       "SELECT POLICYNAME_" + LanguageCode + " AS PolicyName, statisticsdate, " +
                           "SUM(CodeInjectionAttempts) AS C, " +
                           "SUM(ProcessTerminationAttempts) AS P, " +
                           "0 AS H, " +
                           "0 AS L, " +
                           "0 AS M, " +
                           "0 AS S " +
                           "FROM ZENVIVIO.SITE as VS, ZENVIVIO.AGENT a, ZENVIVIO.AGENT_EVENT ae, ZENVIVIO.POLICY p, ZENVIVIO.HIPS_STATS h " +
                           "WHERE StatisticsDate BETWEEN @STARTDATE AND @ENDDATE AND 1=1 AND p.SiteGuid = VS.SiteGuid " +
                           "AND a.PolicyGuid = p.PolicyGuid AND a.AgentGuid = ae.AgentGuid AND ae.AgentEventGuid = h.AgentEventGuid GROUP BY POLICYNAME_" + LanguageCode + ", statisticsdate " +
                       "UNION " +
                       "SELECT POLICYNAME_" + LanguageCode + " AS PolicyName, StatisticsDate, 0 AS C, 0 AS P, " +
                           "SUM(HighIntrusions) AS H, SUM(LowIntrusions) AS L, SUM(MediumIntrusions) AS M, SUM(PortScanIntrusions) AS S " +
                           "FROM ZENVIVIO.SITE as VS, ZENVIVIO.AGENT a, ZENVIVIO.AGENT_EVENT ae, ZENVIVIO.POLICY p, ZENVIVIO.FW_IDS_STATS h " +
                           "WHERE StatisticsDate BETWEEN @STARTDATE AND @ENDDATE " +
                           "AND 1=1 AND a.AgentGuid = ae.AgentGuid AND P.SiteGuid = VS.SiteGuid AND A.PolicyGuid = P.PolicyGuid AND ae.AgentEventGuid = h.AgentEventGuid " +
                           "GROUP BY POLICYNAME_" + LanguageCode + ", statisticsdate) AS X GROUP BY PolicyName, StatisticsDate ORDER BY StatisticsDate DESC");

                    // Both union branches contain "1=1", and Replace substitutes the agent filter,
                    // built for aliases a and VS, into each of them.
                    if (!(Criteria.AllSites))
                    {
                        blockedIntrusions = blockedIntrusions.Replace("1=1", Criteria.GetAgentsWhereClause("a", "VS"));
                    }

                    // Whatever text Criteria.GetOrderByClause returns replaces the default
                    // ordering, so the criteria decide the final row order.
                    blockedIntrusions = blockedIntrusions.Replace("ORDER BY StatisticsDate DESC", Criteria.GetOrderByClause());

                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        // FormatSQLString is applied only after all text substitutions are
                        // finished, so it sees the final statement.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(blockedIntrusions);
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@STARTDATE";
                        param.DbType = DbType.DateTime;
                        param.Value = Criteria.StartDate;
                        cmd.Parameters.Add(param);
                        IDbDataParameter param2 = cmd.CreateParameter();
                        param2.ParameterName = "@ENDDATE";
                        param2.DbType = DbType.DateTime;
                        param2.Value = Criteria.EndDate;
                        // Sets a 600-second timeout, the same as the executive summary queries.
                        cmd.CommandTimeout = 600;
                        cmd.Parameters.Add(param2);

                        // Logs the complete SQL text at debug level before it runs, including the
                        // substituted filter and order clauses.
                        Logger.Instance.Debug("get firewall daily intrusions blocked - " + cmd.CommandText);

                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Each column is converted through ToString. StatisticsDate goes
                                // through DateTime.Parse with the current culture, and each sum
                                // goes through int.Parse, so a NULL value would become an empty
                                // string and throw FormatException.
                                reportData.Add(new FirewallDailyIntrusionsBlockedReportData()
                                {
                                    PolicyName = reader["PolicyName"].ToString(),
                                    StatisticsDate = DateTime.Parse(reader["StatisticsDate"].ToString()),
                                    HighIntrusions = int.Parse(reader["HighIntrusions"].ToString()),
                                    MediumIntrusions = int.Parse(reader["MediumIntrusions"].ToString()),
                                    LowIntrusions = int.Parse(reader["LowIntrusions"].ToString()),
                                    PortScanIntrusions = int.Parse(reader["PortScanIntrusions"].ToString()),
                                    ProcessTerminationAttempts = int.Parse(reader["ProcessTerminationAttempts"].ToString()),
                                    CodeInjectionAttempts = int.Parse(reader["CodeInjectionAttempts"].ToString())
                                });
                            }

                        }
                    }
                }
            }
        }
    }
}
