/*
 * Builds and runs threat and firewall report queries for one part of a partial data-access class,
 * turning each result row into a typed report record. Every public method follows the same
 * sequence. It cuts the caller's language code to two characters and checks it with
 * ToSafeLanguageCode. It opens a connection inside the scope of
 * ConnectionBuilder.CreateImpersonator and edits a SQL template by plain text replacement. Then it
 * binds the start and end dates as parameters and reads the rows into the out list. In the
 * templates, "1=1" stands for the optional filter clauses from ReportCriteria, and most of them
 * carry a default ORDER BY that the criteria's ordering replaces. Localized name columns are
 * chosen either by concatenating the language code directly or by rewriting "_EN" suffixes. The
 * methods share no state beyond the static helper, and each one creates and disposes its own
 * connection, command and reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Foundation.Data;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Logging;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        /// <summary>
        /// Returns the code unchanged when every character is a letter, and "EN" otherwise, so only
        /// letters reach the column names built from it, such as POLICYNAME_xx. For example, "de"
        /// stays "de" with its case kept, while "d1" becomes "EN". The test is char.IsLetter, so
        /// non-ASCII letters pass as well. An empty string has nothing to test and comes back
        /// empty, but callers here always pass two characters.
        /// </summary>
        private static string ToSafeLanguageCode(string languageCode)
        {
            foreach (char ch in languageCode)
            {
                // The first non-letter ends the scan, and the characters after it are not
                // examined.
                if (!char.IsLetter(ch))
                    return "EN";
            }
            return languageCode;
        }

        /// <summary>
        /// For agent events scanned within the criteria's date range, sums the inbound and outbound
        /// byte counts for each protocol from the firewall network statistics. The sums are grouped
        /// by localized policy name and statistics date and returned as whole megabytes.
        /// </summary>
        public void GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria, out List<FirewallNetworkDailyActivityReportData> reportData, string LanguageCode)
        {
            // Only the first two characters are kept, so "en-US" becomes "en". Substring throws
            // ArgumentOutOfRangeException on a shorter string, and a null code throws
            // NullReferenceException before any connection is made.
            LanguageCode = ToSafeLanguageCode(LanguageCode.Substring(0, 2));

            // The returned object is disposed when the block exits, even on an exception, so the
            // connection, command and reader all live within its lifetime.
            using (ConnectionBuilder.CreateImpersonator())
            {
                //in mb
                reportData = new List<FirewallNetworkDailyActivityReportData>();

                // The connection is opened below and closed when this using block disposes it, so
                // nothing outlives the call.
                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // This method splices the checked language code directly into the SELECT and
                    // GROUP BY rather than rewriting "_EN" suffixes afterwards. "AND 1=1" is
                    // always true, so the WHERE clause stays valid when no agent filter is
                    // inserted.
                    string formatSQL =
                        "SELECT P.POLICYNAME_" + LanguageCode + " as PolicyName, StatisticsDate, SUM(ArpInBytes) AS ArpInBytes, " +
                        "SUM(ArpOutBytes) AS ArpOutBytes, SUM(IcmpInBytes) AS IcmpInBytes, SUM(IcmpOutBytes) AS IcmpOutBytes, " +
                        "SUM(UdpInBytes) AS UdpInBytes, SUM(UdpOutBytes) AS UdpOutBytes, SUM(TcpInBytes) AS TcpInBytes, " +
                        "SUM(TcpOutBytes) AS TcpOutBytes, SUM(OtherInBytes) AS OtherInBytes, SUM(OtherOutBytes) AS OtherOutBytes " +
                        "FROM ZENVIVIO.SITE as VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT as A, ZENVIVIO.AGENT_EVENT AS AE, ZENVIVIO.FW_NETWORK_STATS AS F " +
                        "WHERE AE.AgentGuid = A.AgentGuid AND P.SiteGuid = VS.SiteGuid " +
                        "AND A.PolicyGuid = P.PolicyGuid " +
                        "AND F.AgentEventGuid = AE.AgentEventGuid " +
                        "AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE " +
                        "AND 1=1 " +
                        " GROUP BY   P.POLICYNAME_" + LanguageCode + ", StatisticsDate ORDER BY StatisticsDate DESC, PolicyName ASC";

                    // When the report covers only some sites, the criteria's agent clause takes
                    // the place of "1=1". The alias arguments must name the agent and site tables
                    // exactly as this FROM list declares them.
                    if (!Criteria.AllSites)
                        formatSQL = formatSQL.Replace("1=1", Criteria.GetAgentsWhereClause("a", "VS"));

                    // Replace needs an exact text match. If the template's ORDER BY is edited
                    // without editing this search string, the default ordering stays and the
                    // criteria's ordering is not applied.
                    formatSQL = formatSQL.Replace("ORDER BY StatisticsDate DESC, PolicyName ASC", Criteria.GetOrderByClause());

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        // FormatSQLString receives the finished text, while the date values stay
                        // out of it and are passed as parameters.
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        // BETWEEN includes both ends, so events scanned exactly at StartDate or
                        // EndDate are counted.
                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = Criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = Criteria.EndDate;
                        // CommandTimeout is measured in seconds, so the query may run for up to
                        // ten minutes before the provider abandons it.
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        // The logged text shows the spliced criteria clauses and the parameter
                        // names, but not the date values.
                        Logger.Instance.Debug("get firewall network activity (daily activity) - " + dbCommand.CommandText);

                        // SingleResult tells the provider to expect one result set. If no rows
                        // match the range, reportData is returned as an empty list.
                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {

                                // Each column goes through ToString and then Parse, so a DBNull
                                // sum becomes an empty string, which Parse rejects with
                                // FormatException. The division by 1,048,576 is integer division
                                // that drops the remainder: 3,000,000 bytes gives 2, and any total
                                // below 1,048,576 gives 0. DateTime.Parse reads the date text
                                // using the current culture.
                                reportData.Add(new FirewallNetworkDailyActivityReportData
                                {
                                    PolicyName = reader["PolicyName"].ToString(),
                                    StatisticsDate = DateTime.Parse(reader["StatisticsDate"].ToString()),
                                    ArpInBytes = long.Parse(reader["ArpInBytes"].ToString()) / (1024 * 1024),
                                    ArpOutBytes = long.Parse(reader["ArpOutBytes"].ToString()) / (1024 * 1024),
                                    IcmpInBytes = long.Parse(reader["IcmpInBytes"].ToString()) / (1024 * 1024),
                                    IcmpOutBytes = long.Parse(reader["IcmpOutBytes"].ToString()) / (1024 * 1024),
                                    UdpInBytes = long.Parse(reader["UdpInBytes"].ToString()) / (1024 * 1024),
                                    UdpOutBytes = long.Parse(reader["UdpOutBytes"].ToString()) / (1024 * 1024),
                                    TcpInBytes = long.Parse(reader["TcpInBytes"].ToString()) / (1024 * 1024),
                                    TcpOutBytes = long.Parse(reader["TcpOutBytes"].ToString()) / (1024 * 1024),
                                    OtherInBytes = long.Parse(reader["OtherInBytes"].ToString()) / (1024 * 1024),
                                    OtherOutBytes = long.Parse(reader["OtherOutBytes"].ToString()) / (1024 * 1024)
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For agent events in the date range, sums the web-filtering counters per localized policy
        /// name and statistics date. Unlike the network activity report, the template is written
        /// with "_EN" names and localized by a rewrite after the agent filter has been inserted.
        /// </summary>
        public void GetFirewallWebFilteringReportData(ReportCriteria criteria, out List<FirewallWebFilteringReportData> reportData, string LanguageCode)
        {
            // Uses the same two-character cut and letter check as the other reports, so "fr-CA"
            // becomes "fr".
            LanguageCode = ToSafeLanguageCode(LanguageCode.Substring(0, 2));

            using (ConnectionBuilder.CreateImpersonator())
            {
                reportData = new List<FirewallWebFilteringReportData>();

                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // In this template, "AND 1=1" stands for the optional agent clause, and the
                    // ORDER BY is the default that the criteria's ordering replaces below.
                    string formatSQL =
                        "SELECT P.POLICYNAME_EN AS PolicyName, StatisticsDate, SUM(ActiveX) AS ActiveX, " +
                        "SUM(Advertisements) AS Advertisements, SUM(Cookies3rdParty) AS Cookies3rdParty, " +
                        "SUM(CookiesPermanent) AS CookiesPermanent, SUM(CookiesSession) AS CookiesSession, " +
                        "SUM(JavaScript) AS JavaScript, SUM(Popups) AS Popups, SUM(PrivateInfos) AS PrivateInfos, " +
                        "SUM(Referers) AS Referers, SUM(VbScript) AS VbScript " +
                        "FROM ZENVIVIO.SITE as S, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT as A, ZENVIVIO.AGENT_EVENT AS AE, ZENVIVIO.FW_WEBFILTER_STATS AS F " +
                        "WHERE AE.AgentGuid = A.AgentGuid AND P.SiteGuid = S.SiteGuid " +
                        "AND A.PolicyGuid = P.PolicyGuid " +
                        "AND F.AgentEventGuid = AE.AgentEventGuid " +
                        "AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE " +
                        "AND 1=1 " +
                        "GROUP BY  P.POLICYNAME_EN, StatisticsDate ORDER BY StatisticsDate DESC, P.POLICYNAME_EN ASC";

                    // The aliases "A" and "S" name this template's agent and site tables, which
                    // differ from the "VS" used in the other reports.
                    if (!criteria.AllSites)
                        formatSQL = formatSQL.Replace("1=1", criteria.GetAgentsWhereClause("A", "S"));

                    // Every "_EN" in the text is rewritten, including the one in the default ORDER
                    // BY and any inside the agent clause spliced in above. Replace is
                    // case-sensitive, so only the upper-case suffix changes.
                    formatSQL = formatSQL.Replace("_EN", "_" + LanguageCode);
                    // The search text includes the language code because the previous line already
                    // rewrote the suffix; with "de" it looks for "P.POLICYNAME_de ASC". Swapping
                    // these two lines would make the match fail and leave the default ordering in
                    // place.
                    formatSQL = formatSQL.Replace("ORDER BY StatisticsDate DESC, P.POLICYNAME_" + LanguageCode + " ASC", criteria.GetOrderByClause());

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        // The finished text goes through FormatSQLString, just as in the other
                        // reports.
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = criteria.EndDate;
                        // The ten-minute timeout matches the other reports.
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        Logger.Instance.Debug("get firewall filtering report data - " + dbCommand.CommandText);

                        // No rows in the range gives an empty list.
                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {

                                // Each sum is parsed as an int from its string form. A total above
                                // int.MaxValue throws OverflowException, and a DBNull sum throws
                                // FormatException.
                                reportData.Add(new FirewallWebFilteringReportData
                                {
                                    PolicyName = reader["PolicyName"].ToString(),
                                    StatisticsDate = DateTime.Parse(reader["StatisticsDate"].ToString()),
                                    ActiveX = int.Parse(reader["ActiveX"].ToString()),
                                    Advertisements = int.Parse(reader["Advertisements"].ToString()),
                                    Cookies3rdParty = int.Parse(reader["Cookies3rdParty"].ToString()),
                                    CookiesPermanent = int.Parse(reader["CookiesPermanent"].ToString()),
                                    CookiesSession = int.Parse(reader["CookiesSession"].ToString()),
                                    JavaScript = int.Parse(reader["JavaScript"].ToString()),
                                    Popups = int.Parse(reader["Popups"].ToString()),
                                    PrivateInfos = int.Parse(reader["PrivateInfos"].ToString()),
                                    Referers = int.Parse(reader["Referers"].ToString()),
                                    VbScript = int.Parse(reader["VbScript"].ToString())
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one row per found trace of each found threat, joined to its agent, policy, site,
        /// category, severity, action taken, trace type and discovery event type. Only events of
        /// type 0, 1 or 9 scanned in the date range are included. Besides the agent filter, it
        /// applies the criteria's severity and action filters.
        /// </summary>
        public void GetInfectedMachineDetailReportData(ReportCriteria criteria, out List<InfectedMachineDetailReportData> reportData, string LanguageCode)
        {
            // The code is applied to the query by rewriting "_EN" suffixes, which happens after
            // the filters and the ordering have been added.
            LanguageCode = ToSafeLanguageCode(LanguageCode.Substring(0, 2));
            using (ConnectionBuilder.CreateImpersonator())
            {
                reportData = new List<InfectedMachineDetailReportData>();

                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // The template has no ORDER BY and ends with "AND 1=1 ". The trailing space
                    // separates that text from the ordering appended later.
                    string formatSQL =
                    @"SELECT SITENAME AS SiteName, P.POLICYNAME_EN AS PolicyName, AgentName, AgentDomain, A.AgentOS, A.AGENTIP AS AgentIP, 
			                        TD.THREATNAME AS ThreatName, TC.THREATCATEGORYNAME_EN AS CategoryName, TSL.THREATSEVERITYDESC_EN AS ThreatSeverityDesc, 
			                        AL.ACTIONDESC_EN AS ActionDesc , TTL.TRACETYPEDESC_EN AS TraceTypeDesc, TR.Data, FT.ScanAt, ET.TYPEDESC_EN AS DiscoveryMethod 
		                        FROM ZENVIVIO.SITE as VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE, 
			                        ZENVIVIO.FOUND_THREAT AS FT, ZENVIVIO.THREAT_DETAIL AS TD, ZENVIVIO.FOUND_TRACE as TR, ZENVIVIO.THREAT_CATEGORY AS TC, 
			                        ZENVIVIO.THREAT_SEVERITY_LOOKUP AS TSL, ZENVIVIO.TRACETYPE_LOOKUP as TTL, ZENVIVIO.ACTION_LOOKUP as AL, 
			                        ZENVIVIO.AGENT_EVENTTYPE_LOOKUP as ET 
		                        WHERE P.SiteGuid = VS.SiteGuid 
		                        AND A.PolicyGuid = P.PolicyGuid 
		                        AND AE.AgentGuid = A.AgentGuid 
		                        AND AE.EventTypeID IN (0,1,9) 
		                        AND FT.AgentEventGuid = AE.AgentEventGuid 
		                        AND FT.THREATID = TD.THREATID
		                        AND TD.CategoryID = TC.ThreatCategoryID 
		                        AND TD.ThreatLevel = TSL.ThreatSeverityLookupID 
		                        AND FT.ActionLookupID = AL.ActionLookupID 
		                        AND TR.FoundThreatID = FT.FoundThreatID 
		                        AND TTL.TraceTypeLookupID = TR.TraceTypeLookupID 
		                        AND ET.EventTypeLookupID = AE.EventTypeID 
		                        AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE 
		                        AND 1=1 ";

                    // Each optional filter starts as an empty string, so the Length checks below
                    // can tell which filters apply.
                    string agentCriteria = string.Empty;
                    if (!criteria.AllSites)
                        agentCriteria = criteria.GetAgentsWhereClause("A", "VS");

                    // Both clauses come from the criteria regardless of site scope. Their aliases,
                    // "TSL" and "AL", must match the severity and action lookup tables in the FROM
                    // list.
                    string severityCriteria = criteria.GetSeverityWhereClause("TSL");
                    string actionCriteria = criteria.GetActionWhereClause("AL");

                    // Non-empty clauses are joined with " AND " in the order agent, severity,
                    // action. With agent clause X, no severity clause and action clause Z, the
                    // result is "X AND Z". If all three are empty, the result stays empty and
                    // "1=1" remains.
                    string allCriteria = string.Empty;

                    if (agentCriteria.Length > 0)
                        allCriteria = agentCriteria;

                    if (severityCriteria.Length > 0)
                    {
                        if (allCriteria.Length > 0)
                            allCriteria = allCriteria + " AND " + severityCriteria;
                        else
                            allCriteria = severityCriteria;
                    }

                    if (actionCriteria.Length > 0)
                    {
                        if (allCriteria.Length > 0)
                            allCriteria = allCriteria + " AND " + actionCriteria;
                        else
                            allCriteria = actionCriteria;
                    }

                    // Only the placeholder is replaced, so the template's fixed join and date
                    // conditions always still apply.
                    if (allCriteria.Length > 0)
                        formatSQL = formatSQL.Replace("1=1", allCriteria);

                    // The ordering is appended rather than swapped in because this template has no
                    // default ordering, so whatever GetOrderByClause returns ends the statement.
                    formatSQL = formatSQL + criteria.GetOrderByClause();

                    // This rewrite runs last, so every "_EN" suffix is localized, both in the
                    // template and in the spliced criteria and appended ordering.
                    formatSQL = formatSQL.Replace("_EN", "_" + LanguageCode);

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = criteria.EndDate;
                        // Same ten-second-unit timeout of 600 as the other reports.
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        // Logs the final statement text before it runs.
                        Logger.Instance.Debug("get infected machine detail - " + dbCommand.CommandText);

                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Values are cast directly rather than parsed, so each column must
                                // come back as a string, or as a DateTime for ScanAt, and a DBNull
                                // throws InvalidCastException. ThreatFoundAt comes from the
                                // found-threat row's ScanAt, while the date filter uses the agent
                                // event's ScanAt.
                                reportData.Add(new InfectedMachineDetailReportData
                                {
                                    SiteName = (string)reader["SiteName"],
                                    PolicyName = (string)reader["PolicyName"],
                                    AgentName = (string)reader["AgentName"],
                                    AgentDomain = (string)reader["AgentDomain"],
                                    AgentOS = (string)reader["AgentOS"],
                                    AgentIP = (string)reader["AgentIP"],
                                    ThreatName = (string)reader["ThreatName"],
                                    ThreatCategory = (string)reader["CategoryName"],
                                    ThreatSeverity = (string)reader["ThreatSeverityDesc"],
                                    DiscoveryMethod = (string)reader["DiscoveryMethod"],
                                    ActionTaken = (string)reader["ActionDesc"],
                                    ThreatFoundAt = (DateTime)reader["ScanAt"],
                                    TraceData = (string)reader["Data"],
                                    TraceType = (string)reader["TraceTypeDesc"]
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups found threats by policy, agent IP, name, domain and OS, and by threat category,
        /// name and severity. For each group it returns the latest agent-event scan time and the
        /// number of joined rows. The agent and severity filters apply, but no action filter does.
        /// </summary>
        public void GetInfectedMachineSummaryReportData(ReportCriteria criteria, out List<InfectedMachineSummaryReportData> reportData, string LanguageCode)
        {
            LanguageCode = ToSafeLanguageCode(LanguageCode.Substring(0, 2));

            using (ConnectionBuilder.CreateImpersonator())
            {
                // The list is created before the connection opens, so a query with no matches
                // returns it empty.
                reportData = new List<InfectedMachineSummaryReportData>();
                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // count(*) counts every row the joins produce within a group. Each
                    // found-threat row adds one row for every SCAN row that shares its agent
                    // event.
                    string formatSQL =
                        @"SELECT P.POLICYNAME_EN AS PolicyName, AGENTIP as AgentIP, AgentName, AgentDomain, A.AgentOS, THREATCATEGORYNAME_EN AS CategoryName, 
					 THREATNAME AS ThreatName, THREATSEVERITYDESC_EN AS ThreatSeverityDesc, 
					 max( AE.ScanAt) AS LastScanAt, count(*) AS Occurrences   
						 FROM ZENVIVIO.SITE AS VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE, ZENVIVIO.SCAN AS S, 
						 ZENVIVIO.FOUND_THREAT AS FT, ZENVIVIO.THREAT_DETAIL AS TD, ZENVIVIO.THREAT_CATEGORY AS TC, ZENVIVIO.THREAT_SEVERITY_LOOKUP AS TSL   
						 WHERE AE.AgentGuid = A.AgentGuid   
						 AND P.SiteGuid = VS.SiteGuid   
						 AND A.PolicyGuid = P.PolicyGuid   
						 AND S.AgentEventGuid = AE.AgentEventGuid   
						 AND FT.AgentEventGuid = AE.AgentEventGuid   
						 AND FT.THREATID = TD.THREATID   
						 AND TD.CategoryID = TC.ThreatCategoryID   
						 AND TD.THREATLEVEL = TSL.ThreatSeverityLookupID   
						 AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE   
						 AND 1=1   
						 GROUP BY P.POLICYNAME_EN, AGENTIP, AgentName, AgentDomain, A.AgentOS, THREATCATEGORYNAME_EN, THREATNAME, ThreatSeverityDesc_EN   
						 ORDER BY AgentName ASC";

                    // Left empty when the report covers all sites, so only the severity filter can
                    // apply.
                    string agentCriteria = string.Empty;
                    if (!criteria.AllSites)
                        agentCriteria = criteria.GetAgentsWhereClause("A", "VS");

                    // The alias "TSL" must match the severity lookup table in this template's FROM
                    // list.
                    string severityCriteria = criteria.GetSeverityWhereClause("TSL");

                    string allCriteria = string.Empty;
                    if (agentCriteria.Length > 0)
                        allCriteria = agentCriteria;

                    // Uses the same joining rule as the detail report, without the action clause:
                    // agent clause X and severity clause Y give "X AND Y", and a lone clause is
                    // used as it is.
                    if (severityCriteria.Length > 0)
                    {
                        if (allCriteria.Length > 0)
                            allCriteria = allCriteria + " AND " + severityCriteria;
                        else
                            allCriteria = severityCriteria;
                    }

                    if (allCriteria.Length > 0)
                        formatSQL = formatSQL.Replace("1=1", allCriteria);

                    // The default ORDER BY contains no "_EN", so running this Replace before the
                    // suffix rewrite does not affect the match.
                    formatSQL = formatSQL.Replace("ORDER BY AgentName ASC", criteria.GetOrderByClause());
                    // The rewrite also reaches the GROUP BY, which keeps the grouped columns
                    // consistent with the localized SELECT columns.
                    formatSQL = formatSQL.Replace("_EN", "_" + LanguageCode);

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = criteria.EndDate;
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        // Unlike most of the other reports, this query is not written to the debug
                        // log.
                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // LastScanAt and Occurrences are read by parsing the string form
                                // of the aggregates. A DBNull value throws FormatException, and
                                // DateTime.Parse uses the current culture.
                                reportData.Add(new InfectedMachineSummaryReportData
                                {
                                    AgentName = reader["AgentName"].ToString(),
                                    PolicyName = reader["PolicyName"].ToString(),
                                    AgentDomain = reader["AgentDomain"].ToString(),
                                    AgentIP = reader["AgentIP"].ToString(),
                                    AgentOS = reader["AgentOS"].ToString(),
                                    CategoryName = reader["CategoryName"].ToString(),
                                    ThreatName = reader["ThreatName"].ToString(),
                                    ThreatSeverityDesc = reader["ThreatSeverityDesc"].ToString(),
                                    LastScanAt = DateTime.Parse(reader["LastScanAt"].ToString()),
                                    Occurrences = int.Parse(reader["Occurrences"].ToString())
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts found threats in the date range for each policy, agent name, domain and OS,
        /// together with the latest agent-event scan time for each group. By default the results
        /// are ordered from the most threats down. Neither the query nor the loop limits the number
        /// of rows, so every group is returned.
        /// </summary>
        public void GetThreatCountByMachineReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string LanguageCode)
        {
            // The language code must be at least two characters long, or Substring throws before
            // any work starts.
            LanguageCode = ToSafeLanguageCode(LanguageCode.Substring(0, 2));

            using (ConnectionBuilder.CreateImpersonator())
            {
                reportData = new List<Top25InfectedMachinesReportData>();
                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // COUNT(FT.THREATID) counts non-null threat IDs over the joined rows. None of
                    // TSL's columns are selected, but the table is in the FROM list because the
                    // severity filter below refers to it by that alias.
                    string formatSQL =
                        @"SELECT P.POLICYNAME_EN AS PolicyName, AGENTNAME, AGENTDOMAIN, A.AGENTOS, MAX(AE.SCANAT) AS LASTSCAN, 
					 COUNT(FT.THREATID) AS THREATCOUNT   
					 FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, ZENVIVIO.FOUND_THREAT FT, 
					 ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_CATEGORY TC, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL
					 WHERE S.AgentEventGuid = AE.AgentEventGuid   
					 AND FT.AgentEventGuid = AE.AgentEventGuid   
					 AND P.SiteGuid = VS.SiteGuid   
					 AND A.PolicyGuid = P.PolicyGuid   
					 AND AE.AgentGuid = A.AgentGuid  
					 AND FT.THREATID = TD.THREATID
					 AND TC.ThreatCategoryID = TD.CategoryID   
					 AND TD.THREATLEVEL = TSL.ThreatSeverityLookupID   
					 AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE   
					 AND 1=1    
					 GROUP BY P.POLICYNAME_EN, AGENTNAME, AGENTDOMAIN, A.AGENTOS   
					 ORDER BY COUNT(FT.THREATID) DESC, MAX(AE.SCANAT) DESC";

                    // This empty default lets the Length check below skip the agent filter when
                    // the report covers all sites.
                    string agentCriteria = string.Empty;
                    if (!criteria.AllSites)
                        agentCriteria = criteria.GetAgentsWhereClause("A", "VS");

                    // Returns the criteria's severity clause for the "TSL" alias; an empty result
                    // adds no severity condition.
                    string severityCriteria = criteria.GetSeverityWhereClause("TSL");

                    string allCriteria = string.Empty;
                    if (agentCriteria.Length > 0)
                        allCriteria = agentCriteria;

                    // A severity clause is appended after any agent clause with " AND ", or it
                    // stands alone.
                    if (severityCriteria.Length > 0)
                    {
                        if (allCriteria.Length > 0)
                            allCriteria = allCriteria + " AND " + severityCriteria;
                        else
                            allCriteria = severityCriteria;
                    }

                    if (allCriteria.Length > 0)
                        formatSQL = formatSQL.Replace("1=1", allCriteria);

                    // The default ordering is built on aggregates, and the search string must
                    // match it exactly for the criteria's ordering to take its place.
                    formatSQL = formatSQL.Replace("ORDER BY COUNT(FT.THREATID) DESC, MAX(AE.SCANAT) DESC", criteria.GetOrderByClause());
                    // Rewrites the policy-name suffix in both the SELECT and the GROUP BY.
                    formatSQL = formatSQL.Replace("_EN", "_" + LanguageCode);

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = criteria.EndDate;
                        // The query may run for up to 600 seconds.
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        // Logs the final text, including any spliced criteria.
                        Logger.Instance.Debug("get threat count by machine - " + dbCommand.CommandText);

                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // LastScanAt and ThreatCount are parsed from the string form of
                                // the MAX and COUNT aggregates. A DBNull value throws
                                // FormatException, and a count above int.MaxValue throws
                                // OverflowException.
                                reportData.Add(new Top25InfectedMachinesReportData
                                {
                                    PolicyName = reader["PolicyName"].ToString(),
                                    AgentDomain = reader["AgentDomain"].ToString(),
                                    LastScanAt = DateTime.Parse(reader["LastScan"].ToString()),
                                    AgentName = reader["AgentName"].ToString(),
                                    AgentOS = reader["AgentOS"].ToString(),
                                    ThreatCount = int.Parse(reader["ThreatCount"].ToString())
                                });
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups found threats by threat name, category, severity, policy, agent name, domain and
        /// OS. For each group it returns the latest agent-event scan time and the number of
        /// non-null threat IDs among the joined rows.
        /// </summary>
        public void GetThreatFoundDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode)
        {
            // The two-character cut throws on shorter input, and any non-letter makes the code
            // "EN".
            languageCode = ToSafeLanguageCode(languageCode.Substring(0, 2));

            using (ConnectionBuilder.CreateImpersonator())
            {
                reportData = new List<ThreatFoundDetailReportData>();

                using (IDbConnection dbConnection = ConnectionBuilder.BuildConnection())
                {
                    dbConnection.Open();

                    // The GROUP BY mixes upper- and lower-case column names, but each suffix is
                    // written "_EN" in upper case, so the case-sensitive rewrite below localizes
                    // all of them.
                    string formatSQL =
                        @"SELECT THREATNAME AS ThreatName, THREATCATEGORYNAME_EN AS CategoryName, THREATSEVERITYDESC_EN AS ThreatSeverityDesc, 
			                        P.POLICYNAME_EN AS PolicyName, AgentName, 
			                        AgentDomain, A.AgentOS, MAX(AE.ScanAt) AS LastFoundAt, COUNT(FT.ThreatID) AS Occurrences  
			                        FROM ZENVIVIO.SITE as VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE, 
			                        ZENVIVIO.SCAN AS S, ZENVIVIO.FOUND_THREAT AS FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_CATEGORY AS TC, 
			                        ZENVIVIO.THREAT_SEVERITY_LOOKUP AS TSL  
			                        WHERE S.AgentEventGuid = AE.AgentEventGuid  
			                        AND P.SiteGuid = VS.SiteGuid  
			                        AND A.PolicyGuid = P.PolicyGuid  
			                        AND AE.AgentGuid = A.AgentGuid  
			                        AND FT.AgentEventGuid = AE.AgentEventGuid  
			                        AND FT.THREATID = TD.THREATID
			                        AND TC.ThreatCategoryID = TD.CategoryID  
			                        AND TD.THREATLEVEL = TSL.ThreatSeverityLookupID  
			                        AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE  
			                        AND 1=1  
			                        GROUP BY THREATNAME, THREATCategoryName_EN, ThreatSeverityDesc_EN, P.PolicyName_EN, AgentName, AgentDomain, A.AgentOS  
			                        ORDER BY ThreatName ASC, CategoryName ASC, ThreatSeverityDesc ASC";

                    // When the report covers all sites, this stays empty and only the severity
                    // clause can replace "1=1".
                    string agentCriteria = string.Empty;
                    if (!criteria.AllSites)
                        agentCriteria = criteria.GetAgentsWhereClause("A", "VS");

                    // The alias "TSL" must match the severity lookup table in the FROM list.
                    string severityCriteria = criteria.GetSeverityWhereClause("TSL");
                    string allCriteria = string.Empty;

                    // Uses the same agent-then-severity joining as the summary and machine-count
                    // reports.
                    if (agentCriteria.Length > 0)
                        allCriteria = agentCriteria;

                    if (severityCriteria.Length > 0)
                    {
                        if (allCriteria.Length > 0)
                            allCriteria = allCriteria + " AND " + severityCriteria;
                        else
                            allCriteria = severityCriteria;
                    }

                    // If both clauses are empty, the always-true "1=1" remains and only the fixed
                    // joins and the date range filter the rows.
                    if (allCriteria.Length > 0)
                        formatSQL = formatSQL.Replace("1=1", allCriteria);

                    // The default ordering uses the select aliases and contains no "_EN", so it
                    // matches whether this runs before or after the suffix rewrite.
                    formatSQL = formatSQL.Replace("ORDER BY ThreatName ASC, CategoryName ASC, ThreatSeverityDesc ASC", criteria.GetOrderByClause());
                    // Every upper-case "_EN" is rewritten, including any inside the spliced
                    // criteria.
                    formatSQL = formatSQL.Replace("_EN", "_" + languageCode);

                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        // The dates are not part of this text; they are bound as parameters below.
                        dbCommand.CommandText = ConnectionBuilder.FormatSQLString(formatSQL);

                        IDbDataParameter parameterStartDate = dbCommand.CreateParameter();
                        parameterStartDate.ParameterName = "@STARTDATE";
                        parameterStartDate.DbType = DbType.DateTime;
                        parameterStartDate.Value = criteria.StartDate;
                        dbCommand.Parameters.Add(parameterStartDate);

                        IDbDataParameter parameterEndDate = dbCommand.CreateParameter();
                        parameterEndDate.ParameterName = "@ENDDATE";
                        parameterEndDate.DbType = DbType.DateTime;
                        parameterEndDate.Value = criteria.EndDate;
                        // Same timeout as the other reports: 600 seconds.
                        dbCommand.CommandTimeout = 600;
                        dbCommand.Parameters.Add(parameterEndDate);

                        // No debug log is written for this query.
                        using (IDataReader reader = dbCommand.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                // Text columns go through ToString, so a DBNull becomes an empty
                                // string. LastFoundAt and Occurrences are parsed, and they throw
                                // FormatException on a DBNull.
                                reportData.Add(new ThreatFoundDetailReportData
                                {
                                    ThreatName = reader["ThreatName"].ToString(),
                                    CategoryName = reader["CategoryName"].ToString(),
                                    ThreatSeverityDesc = reader["ThreatSeverityDesc"].ToString(),
                                    PolicyName = reader["PolicyName"].ToString(),
                                    AgentDomain = reader["AgentDomain"].ToString(),
                                    LastFoundAt = DateTime.Parse(reader["LastFoundAt"].ToString()),
                                    AgentName = reader["AgentName"].ToString(),
                                    AgentOS = reader["AgentOS"].ToString(),
                                    Occurrences = int.Parse(reader["Occurrences"].ToString())
                                });
                            }
                        }
                    }
                }
            }
        }
    }
}
