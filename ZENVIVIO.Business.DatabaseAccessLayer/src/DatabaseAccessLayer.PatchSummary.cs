/*
 * Builds and runs the SQL behind several reports and reads the results into report data objects:
 * device-control audit details, blocked URLs grouped per agent, and a patch-management summary
 * built from several aggregate queries. It also looks up and saves scheduled-report rows. Each
 * public report method opens its own connection inside ConnectionBuilder's impersonator, and
 * catches and logs any exception. Its out result then holds whatever was added before the failure.
 * The patch summary shares one open connection across private helpers, each of which appends rows
 * to a table of the same PatchManagementSummaryData, and the unpatched count from the first helper
 * decides whether three of them run. Site filtering works by swapping a literal "1=1" placeholder
 * for the criteria's agent where-clause.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Enums;
using ZENVIVIO.Business.CommonSDK.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        #region Utility

        /// <summary>
        /// Runs one aggregate query and adds rows to UnpatchedVsPatched in a fixed order: key 0
        /// patched, key 1 unpatched, then key 2 not-yet-scanned only when that count is above zero.
        /// GetPatchManagementSummaryReportData reads index 1 as the unpatched row, so that order
        /// must hold. Each SUM counts only agents whose status is in the protected list.
        /// </summary>
        private void GetComputersCountForPatchLevel(IDbConnection connection, ReportCriteria Criteria, ref PatchManagementSummaryData summaryDataset)
        {
            // {0} is filled with the protected-status list, which is used in all three CASE
            // expressions. Patched needs both zero missing patches and a detection date after the
            // sentinel, so an agent with zero missing and the sentinel date counts only as not yet
            // scanned. The conditions do not exclude each other: an agent with the sentinel date
            // and missing patches above zero counts in both the not-yet-scanned and the unpatched
            // sums.
            var theSql = string.Format(@"SELECT 
SUM(CASE WHEN A.LASTPATCHDETECTEDAT = @NEVERDATE AND A.AGENTSTATUS IN {0} THEN 1 ELSE 0 END) AS NOT_YET_SCANNED_COUNT,
SUM(CASE WHEN A.NUMBERMISSINGPATCHES = 0 AND A.LASTPATCHDETECTEDAT > @NEVERDATE AND A.AGENTSTATUS IN {0} THEN 1 ELSE 0 END) AS PATCHED_COUNT,
SUM(CASE WHEN A.NUMBERMISSINGPATCHES > 0 AND A.AGENTSTATUS IN {0} THEN 1 ELSE 0 END) AS UNPATCHED_COUNT 
FROM ZENVIVIO.AGENT AS A 
JOIN ZENVIVIO.POLICY AS P ON A.POLICYGUID = P.POLICYGUID 
JOIN ZENVIVIO.SITE AS VS ON VS.SITEGUID = P.SITEGUID 
WHERE 1=1",AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());
            // The trailing "1=1" keeps the WHERE valid when all sites are wanted; otherwise it is
            // replaced by the agent filter built for aliases A and VS.
            if (!Criteria.AllSites)
            {
                theSql = theSql.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
            }

            // Uses the caller's open connection; this method neither opens nor closes it.
            using (var command = connection.CreateCommand())
            {
                command.CommandText = ConnectionBuilder.FormatSQLString(theSql);
                var param = command.CreateParameter();
                param.DbType = DbType.DateTime;
                param.ParameterName = "NEVERDATE";
                // Binds the sentinel date that LASTPATCHDETECTEDAT is compared against; the query
                // has no other parameters.
                param.Value = Utility.NEVER;
                command.Parameters.Add(param);

                Logger.Instance.Debug("Get GetComputersCountForPatchLevel - " + command.CommandText);

                using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                {
                    // An aggregate without GROUP BY returns one row, so this loop runs once. When
                    // no agent matches, SUM yields NULL, which the DBNull checks turn into 0, so
                    // the patched and unpatched rows are still added.
                    while (reader.Read())
                    {
                        summaryDataset.UnpatchedVsPatched.Rows.Add(new object[] { 0, string.Empty, (reader["PATCHED_COUNT"] != DBNull.Value ? int.Parse(reader["PATCHED_COUNT"].ToString()) : 0) });
                        summaryDataset.UnpatchedVsPatched.Rows.Add(new object[] { 1, string.Empty, (reader["UNPATCHED_COUNT"] != DBNull.Value ? int.Parse(reader["UNPATCHED_COUNT"].ToString()) : 0) });
                        var notYetScannedCount = (reader["NOT_YET_SCANNED_COUNT"] != DBNull.Value ? int.Parse(reader["NOT_YET_SCANNED_COUNT"].ToString()) : 0);
                        // A zero not-yet-scanned count adds no row, and the table then has only
                        // two rows.
                        if (notYetScannedCount > 0)
                        {
                            summaryDataset.UnpatchedVsPatched.Rows.Add(new object[] { 2, string.Empty, notYetScannedCount });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts agent-patch links that are not Installed, with one SUM per severity. It adds five
        /// rows to MissingPatchesBySeverity in the order Unknown, Low, Moderate, Important,
        /// Critical, each keyed by the severity's integer value.
        /// </summary>
        private void GetPatchCountBySeverityForMissingPatches(IDbConnection connection, ReportCriteria Criteria, ref PatchManagementSummaryData summaryDataset)
        {
            var theSql = @"SELECT 
	SUM(CASE WHEN PA.PATCHSEVERITY = {0} THEN 1 ELSE 0 END) AS UNKNOWN_COUNT,
	SUM(CASE WHEN PA.PATCHSEVERITY = {1} THEN 1 ELSE 0 END) AS LOW_COUNT,
	SUM(CASE WHEN PA.PATCHSEVERITY = {2} THEN 1 ELSE 0 END) AS MODERATE_COUNT,
	SUM(CASE WHEN PA.PATCHSEVERITY = {3} THEN 1 ELSE 0 END) AS IMPORTANT_COUNT,
	SUM(CASE WHEN PA.PATCHSEVERITY = {4} THEN 1 ELSE 0 END) AS CRITICAL_COUNT 
FROM ZENVIVIO.PATCH AS PA 
JOIN ZENVIVIO.AGENT_PATCH AS AP ON AP.PATCHID = PA.PATCHID 
JOIN ZENVIVIO.POLICY AS P ON AP.POLICYGUID = P.POLICYGUID 
JOIN ZENVIVIO.SITE AS VS ON VS.SITEGUID = P.SITEGUID 
WHERE AP.PATCHSTATUS <> {5}
AND 1=1";

            // Placeholders {0} to {4} receive the severity enum values and {5} the Installed
            // status, so the numbers in the SQL follow the enums. Each AGENT_PATCH row counts
            // once, so one patch missing on three agents adds 3 to its severity.
            var theSqlFormatted = string.Format(theSql, (int)PatchSeverityEnum.Unknown,
                                                        (int)PatchSeverityEnum.Low,
                                                        (int)PatchSeverityEnum.Moderate,
                                                        (int)PatchSeverityEnum.Important,
                                                        (int)PatchSeverityEnum.Critical,
                                                        (int)PatchStatusEnum.Installed);

            if (!Criteria.AllSites)
            {
                // Filters on AP, since the agent table is not joined in this query. The AND before
                // the placeholder stays, so the filter lands as "AND <filter>".
                theSqlFormatted = theSqlFormatted.Replace("1=1", Criteria.GetAgentsWhereClause("AP", "VS"));
            }

            using (var command = connection.CreateCommand())
            {
                command.CommandText = ConnectionBuilder.FormatSQLString(theSqlFormatted);

                Logger.Instance.Debug("Get theSqlPatchCountBySeverityForMissingPatches:{0}{1}", Environment.NewLine, command.CommandText);

                using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                {
                    while (reader.Read())
                    {
                        summaryDataset.MissingPatchesBySeverity.Rows.Add(new object[] { (int)PatchSeverityEnum.Unknown, string.Empty, int.Parse(reader["UNKNOWN_COUNT"].ToString()) });
                        summaryDataset.MissingPatchesBySeverity.Rows.Add(new object[] { (int)PatchSeverityEnum.Low, string.Empty, int.Parse(reader["LOW_COUNT"].ToString()) });
                        summaryDataset.MissingPatchesBySeverity.Rows.Add(new object[] { (int)PatchSeverityEnum.Moderate, string.Empty, int.Parse(reader["MODERATE_COUNT"].ToString()) });
                        summaryDataset.MissingPatchesBySeverity.Rows.Add(new object[] { (int)PatchSeverityEnum.Important, string.Empty, int.Parse(reader["IMPORTANT_COUNT"].ToString()) });
                        summaryDataset.MissingPatchesBySeverity.Rows.Add(new object[] { (int)PatchSeverityEnum.Critical, string.Empty, int.Parse(reader["CRITICAL_COUNT"].ToString()) });
                    }
                }
            }
        }

        #endregion

        #region IDBAL Implementation

        /// <summary>
        /// Returns one entry per device-control audit row whose agent event has EventTypeID 16 and
        /// a ScanAt within the criteria's date range, with the policy name in the requested
        /// language. reportData is created before the try, so callers always get a list. On any
        /// exception the error is logged and the list holds the rows read so far.
        /// </summary>
        public void GetDeviceControlDetailReportData(ReportCriteria Criteria,
                                                       out List<DeviceControlDetailReportData> reportData,
                                                       string LanguageCode)
        {
            reportData = new List<DeviceControlDetailReportData>();
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine(@"SELECT SITENAME AS SiteName, P.POLICYNAME_EN AS PolicyName, AgentName,
									DCA.SCANAT, DCA.EVENTTYPE, DCA.USERNAME, DCA.DEVICETYPE, DCA.UNIQUEID
									FROM ZENVIVIO.SITE as VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE,
									ZENVIVIO.DEVICE_CONTROL_AUDIT AS DCA
									WHERE P.SiteGuid = VS.SiteGuid
									AND A.PolicyGuid = P.PolicyGuid
									AND AE.AgentGuid = A.AgentGuid
									AND AE.EventTypeID = 16
									AND DCA.AgentEventGuid = AE.AgentEventGuid
									AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE
									AND 1=1
									ORDER BY SiteName ASC, PolicyName ASC, ScanAt DESC");

                if (!Criteria.AllSites)
                {
                    // Replaces the whole "AND 1=1" text, keeping an AND before the filter for
                    // aliases A and VS.
                    sb = sb.Replace("AND 1=1", string.Format("AND {0}{1}", Criteria.GetAgentsWhereClause("A", "VS"), Environment.NewLine));
                }

                // Takes the first two characters of the language code, so "fr-FR" gives "fr". A
                // code shorter than two characters throws, and the catch logs it and returns an
                // empty list. A prefix containing any non-letter falls back to "EN", so only
                // letters reach the SQL text.
                var languagePrefix = LanguageCode.Substring(0, 2);
                if (!languagePrefix.All(char.IsLetter))
                {
                    languagePrefix = "EN";
                }
                // Turns POLICYNAME_EN into the localized column, for example POLICYNAME_fr; the
                // prefix keeps its case. In this SQL only that column contains "_EN".
                sb = sb.Replace("_EN", "_" + languagePrefix);

                // The criteria's ORDER BY clause, built with the DCA prefix, replaces the default
                // ordering wholesale. This Replace must match the ORDER BY text exactly, so
                // editing that line in the SQL above without changing it here leaves the default
                // ordering in place.
                var theSql = sb.Replace("ORDER BY SiteName ASC, PolicyName ASC, ScanAt DESC", Criteria.GetOrderByClause("DCA.")).ToString();

                // The impersonator wraps connection creation and every read, and it is disposed
                // last.
                using (ConnectionBuilder.CreateImpersonator())
                {
                    using (var connection = ConnectionBuilder.BuildConnection())
                    {
                        connection.Open();

                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = ConnectionBuilder.FormatSQLString(theSql);

                            var param = command.CreateParameter();
                            param.DbType = DbType.DateTime;
                            param.ParameterName = "STARTDATE";
                            param.Value = Criteria.StartDate;
                            command.Parameters.Add(param);
                            param = command.CreateParameter();
                            param.DbType = DbType.DateTime;
                            param.ParameterName = "ENDDATE";
                            param.Value = Criteria.EndDate;
                            command.Parameters.Add(param);

                            Logger.Instance.Debug("Get device control details report:{0}{1}", Environment.NewLine, command.CommandText);

                            // DeviceType and EventType are stored as integers; each is cast to its
                            // enum and turned into a display description. ScanAt is cast to
                            // DateTime directly.
                            using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                            {
                                while (reader.Read())
                                {
                                    reportData.Add(new DeviceControlDetailReportData()
                                    {
                                        DeviceType = Utility.GetEnumDescription((DeviceTypeEnum)(int)reader["DeviceType"]),
                                        EventType = Utility.GetEnumDescription((DeviceControlEventTypeEnum)(int)reader["EventType"]),
                                        LoggedInUser = reader["UserName"].ToString(),
                                        MachineName = reader["AgentName"].ToString(),
                                        PolicyName = reader["PolicyName"].ToString(),
                                        ScanAt = (DateTime)reader["ScanAt"],
                                        SiteName = reader["SiteName"].ToString(),
                                        UniqueID = reader["UniqueID"].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error obtaining data from device control detail report");
            }
        }

        /// <summary>
        /// Returns one entry per run of consecutive rows that share agent name and blocked
        /// category. Each entry holds that run's URLs with their block times, limited to blocks
        /// between the criteria's dates. Errors are logged, and the list keeps the entries
        /// completed before the failure.
        /// </summary>
        public void GetURLsBlockedPerAgentReportData(ReportCriteria criteria, out List<URLsBlockedPerAgentReportData> reportData, string languageCode)
        {
            reportData = new List<URLsBlockedPerAgentReportData>();
            try
            {
                // GROUP BY over every selected column collapses rows that are exact duplicates.
                // ORDER BY agentname, blockedbycategory puts equal agent and category pairs next
                // to each other, and the grouping loop below depends on that.
                var sb = new StringBuilder("select agentname,blockedbycategory,url,blockedat,p.policyname_en policyname,s.sitename" +
									@"
											from zenvivio.web_content w
											inner join zenvivio.agent_event ae on ae.agenteventguid = w.agenteventguid
											inner join zenvivio.agent a on a.agentguid = ae.agentguid
											inner join zenvivio.policy p on a.policyguid = p.policyguid
											inner join zenvivio.site s on p.siteguid = s.siteguid
											where w.blockedat between @startdate and @enddate and 1=1
											group by sitename,policyname_en,agentname,blockedbycategory,url,blockedat
											order by agentname,blockedbycategory");

                if (!criteria.AllSites)
                {
                    // Uses the lower-case placeholder "and 1=1" to match this query's text; the
                    // filter uses aliases a and s.
                    sb = sb.Replace("and 1=1", string.Format("and {0}{1}", criteria.GetAgentsWhereClause("a", "s"), Environment.NewLine));
                }

                using (ConnectionBuilder.CreateImpersonator())
                {
                    using (var connection = ConnectionBuilder.BuildConnection())
                    {
                        connection.Open();

                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = ConnectionBuilder.FormatSQLString(sb.ToString());

                            var param = command.CreateParameter();
                            param.DbType = DbType.DateTime;
                            param.ParameterName = "startdate";
                            param.Value = criteria.StartDate;
                            command.Parameters.Add(param);

                            param = command.CreateParameter();
                            param.DbType = DbType.DateTime;
                            param.ParameterName = "enddate";
                            param.Value = criteria.EndDate;
                            command.Parameters.Add(param);

                            // Key of the group being filled. Because they start as empty strings,
                            // the first row opens a new group whenever its agent or category is
                            // non-empty.
                            var agentName = string.Empty;
                            var category = string.Empty;

                            Logger.Instance.Debug("Get URLs blocked per agent report:{0}{1}", Environment.NewLine, command.CommandText);

                            using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                            {
                                URLsBlockedPerAgentReportData data = null;

                                while (reader.Read())
                                {
                                    var siteName = reader["sitename"].ToString();
                                    var policyName = reader["policyname"].ToString();
                                    var agent = reader["agentname"].ToString();
                                    var blockedByCategory = reader["blockedbycategory"].ToString();

                                    // A change in either key closes the current group and starts a
                                    // new one. Example: rows (A, ads, u1), (A, ads, u2), (A, news,
                                    // u3), (B, ads, u4) yield three entries: A/ads with two URLs,
                                    // and A/news and B/ads with one each. Site and policy come
                                    // from each group's first row.
                                    if (agentName != agent || category != blockedByCategory)
                                    {
                                        if (data != null)
                                        {
                                            reportData.Add(data);
                                        }

                                        data = new URLsBlockedPerAgentReportData();
                                        data.SiteName = siteName;
                                        data.PolicyName = policyName;
                                        data.AgentName = agent;
                                        data.Category = blockedByCategory;

                                        agentName = agent;
                                        category = blockedByCategory;
                                    }
                                    data.URLs.Add(new URLBlockedPerAgentReportData()
                                    {
                                        URL = reader["url"].ToString(),
                                        BlockedAt = (DateTime)reader["blockedat"]
                                    });
                                }
                                // The last group is never closed inside the loop, so it is added
                                // here. With no rows, data stays null and nothing is added.
                                if (data != null)
                                {
                                    reportData.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error obtaining data from URLs blocked per agent report");
            }
        }

        /// <summary>
        /// Adds up to ten rows of agent name and missing-patch count. It covers protected-status
        /// agents with at least one missing patch, highest count first, with ties ordered by name
        /// descending.
        /// </summary>
        private void GetTop10UnpatchedMachines(IDbConnection connection, ReportCriteria Criteria, ref PatchManagementSummaryData reportData)
        {
            var theSql = new StringBuilder();
            theSql.Append("SELECT ");
            // Row limiting differs by dialect: SQL Server gets TOP 10 here, SQLite gets LIMIT 10
            // at the end, and any other database type gets no limit.
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
            {
                theSql.Append("TOP 10 ");
            }
            theSql.AppendLine(@"	A.AGENTNAME,
	A.NUMBERMISSINGPATCHES ");
            theSql.AppendLine("FROM ZENVIVIO.AGENT AS A ");
            theSql.AppendLine("JOIN ZENVIVIO.POLICY AS P ON A.POLICYGUID = P.POLICYGUID ");
            theSql.AppendLine("JOIN ZENVIVIO.SITE AS VS ON VS.SITEGUID = P.SITEGUID ");
            theSql.AppendLine("WHERE");

            // Placeholder {1} is the protected-status list and {0} the newline, so the arguments
            // come in the reverse of their order in the text.
            theSql.AppendFormat(@"	A.NUMBERMISSINGPATCHES > 0 AND A.AGENTSTATUS IN {1}{0}", Environment.NewLine, AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery());

            if (!Criteria.AllSites)
            {
                // The filter ends with a space and no newline, so the ORDER BY appended next
                // follows on the same line.
                theSql.AppendFormat("AND {0} ", Criteria.GetAgentsWhereClause("A", "VS"));
            }


            theSql.AppendLine("ORDER BY A.NUMBERMISSINGPATCHES DESC, A.AGENTNAME DESC");
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
            {
                theSql.Append("LIMIT 10");
            }

            var theSqlFormatted = theSql.ToString();

            using (var command = connection.CreateCommand())
            {
                command.CommandText = ConnectionBuilder.FormatSQLString(theSqlFormatted);

                Logger.Instance.Debug("Get theSqlTop10UnpatchedMachines:{0}{1}", Environment.NewLine, command.CommandText);

                using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                {
                    while (reader.Read())
                    {
                        // Parsing the ToString form accepts whatever numeric type the provider
                        // returns for the column.
                        reportData.Top10UnpatchedMachines.Rows.Add(new object[] { reader["AGENTNAME"].ToString(), int.Parse(reader["NUMBERMISSINGPATCHES"].ToString()) });
                    }
                }
            }
        }

        /// <summary>
        /// Adds up to ten "manufacturer, product" rows, each with its count of Installed
        /// agent-patch links, highest count first. Only supported manufacturers and products are
        /// included. The summary calls this whether or not any computer is unpatched.
        /// </summary>
        private void GetTop10PatchedProducts(IDbConnection connection, ReportCriteria Criteria, ref PatchManagementSummaryData reportData)
        {
            var theSql = new StringBuilder();
            theSql.Append("SELECT ");
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
            {
                theSql.Append("TOP 10 ");
            }

            theSql.AppendLine(@"	PM.MANUFACTURERNAME,
	PP.PRODUCTNAME,");
            // No newline follows this column, only a trailing space before FROM. Because WHERE
            // already keeps only Installed rows, INSTALLED_COUNT equals the number of joined rows
            // in each group.
            theSql.AppendFormat(@"	SUM(CASE WHEN AP.PATCHSTATUS = {0} THEN 1 ELSE 0 END) AS INSTALLED_COUNT ", (int)PatchStatusEnum.Installed);

            theSql.AppendLine("FROM ZENVIVIO.PATCH_PRODUCT AS PP ");
            theSql.AppendLine("JOIN ZENVIVIO.PATCH AS PA ON PP.PRODUCTID = PA.PRODUCTID ");
            theSql.AppendLine("JOIN ZENVIVIO.AGENT_PATCH AS AP ON AP.PATCHID = PA.PATCHID ");
            theSql.AppendLine("JOIN ZENVIVIO.PATCH_MANUFACTURER AS PM ON PM.MANUFACTURERID = PA.MANUFACTURERID ");
            theSql.AppendLine("JOIN ZENVIVIO.POLICY AS P ON AP.POLICYGUID = P.POLICYGUID ");
            theSql.AppendLine("JOIN ZENVIVIO.SITE AS VS ON VS.SITEGUID = P.SITEGUID ");
            theSql.AppendLine(@"WHERE");
            theSql.AppendLine(@"	PM.NOTSUPPORTED = 0 AND PP.NOTSUPPORTED = 0 AND");
            theSql.AppendFormat("	AP.PATCHSTATUS = {0}{1}", (int)PatchStatusEnum.Installed, Environment.NewLine);

            if (!Criteria.AllSites)
            {
                // Filters on the AP alias, as the agent table is not joined here.
                theSql.AppendFormat("AND {0}{1}", Criteria.GetAgentsWhereClause("AP", "VS"), Environment.NewLine);
            }

            theSql.AppendLine("GROUP BY ");
            theSql.AppendLine(@"	PM.MANUFACTURERNAME,
	PP.PRODUCTNAME");

            theSql.AppendLine("ORDER BY INSTALLED_COUNT DESC");
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
            {
                theSql.Append("LIMIT 10");
            }

            var theSqlFormatted = theSql.ToString();

            using (var command = connection.CreateCommand())
            {
                command.CommandText = ConnectionBuilder.FormatSQLString(theSqlFormatted);

                Logger.Instance.Debug("Get theSqlTop10PatchedProducts:{0}{1}", Environment.NewLine, command.CommandText);

                using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                {
                    while (reader.Read())
                    {
                        // For example, manufacturer M and product P display as "M, P".
                        var productInfo = string.Format("{0}, {1}", reader["MANUFACTURERNAME"].ToString(), reader["PRODUCTNAME"].ToString());
                        reportData.Top10PatchedProducts.Rows.Add(new object[] { productInfo, int.Parse(reader["INSTALLED_COUNT"].ToString()) });
                    }
                }
            }
        }

        /// <summary>
        /// Adds up to ten rows of "manufacturer, product, title", each with the number of
        /// not-Installed agent-patch links for that patch. The title comes from the column for the
        /// requested language. Rows sort by missing count descending, then manufacturer ascending,
        /// then lower-cased product descending.
        /// </summary>
        private void GetTop10MissingPatches(IDbConnection connection, ReportCriteria Criteria, ref PatchManagementSummaryData reportData, string languageCode)
        {
            var theSql = new StringBuilder();
            theSql.Append("SELECT ");
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
            {
                theSql.Append("TOP 10 ");
            }

            theSql.AppendLine(@"	PA.PATCHTITLE_EN AS PATCHTITLE, 
	PM.MANUFACTURERNAME,
	PP.PRODUCTNAME,");
            theSql.AppendFormat("	SUM(CASE WHEN AP.PATCHSTATUS <> {0} THEN 1 ELSE 0 END) AS MISSING_COUNT {1}",
                               (int)PatchStatusEnum.Installed, Environment.NewLine);

            theSql.AppendLine("FROM ZENVIVIO.PATCH AS PA ");
            theSql.AppendLine("JOIN ZENVIVIO.AGENT_PATCH AS AP ON AP.PATCHID = PA.PATCHID ");
            theSql.AppendLine("JOIN ZENVIVIO.PATCH_PRODUCT AS PP ON PP.PRODUCTID = PA.PRODUCTID ");
            theSql.AppendLine("JOIN ZENVIVIO.PATCH_MANUFACTURER AS PM ON PM.MANUFACTURERID = PA.MANUFACTURERID ");
            theSql.AppendLine("JOIN ZENVIVIO.POLICY AS P ON AP.POLICYGUID = P.POLICYGUID ");
            theSql.AppendLine("JOIN ZENVIVIO.SITE AS VS ON VS.SITEGUID = P.SITEGUID ");
            theSql.AppendLine(@"WHERE");
            theSql.AppendLine(@"	PM.NOTSUPPORTED = 0 AND PP.NOTSUPPORTED = 0 AND");
            theSql.AppendFormat("	AP.PATCHSTATUS <> {0} {1}", (int)PatchStatusEnum.Installed, Environment.NewLine);

            if (!Criteria.AllSites)
            {
                theSql.AppendFormat("AND {0}{1}", Criteria.GetAgentsWhereClause("AP", "VS"), Environment.NewLine);
            }

            theSql.AppendLine("GROUP BY ");
            theSql.AppendLine(@"	PA.PATCHTITLE_EN, 
	PM.MANUFACTURERNAME, 
	PP.PRODUCTNAME ");


            theSql.AppendLine("ORDER BY MISSING_COUNT DESC, PM.MANUFACTURERNAME, LOWER(PP.PRODUCTNAME)  DESC");
            if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
            {
                theSql.Append("LIMIT 10");
            }

            // Follows the same two-letter prefix rule as the device-control report. Here a code
            // shorter than two characters throws into the summary method's catch, after the
            // earlier helpers have already filled their tables.
            var languagePrefix = languageCode.Substring(0, 2);
            if (!languagePrefix.All(char.IsLetter))
            {
                languagePrefix = "EN";
            }
            // The replacement reaches PATCHTITLE_EN in both SELECT and GROUP BY, and then the
            // whole text is upper-cased. So "de-DE" yields PATCHTITLE_DE whatever the code's case.
            // The column names read below are already upper case, so they still match.
            var theSqlFormatted = theSql.Replace("_EN", "_" + languagePrefix).ToString().ToUpper();

            using (var command = connection.CreateCommand())
            {
                command.CommandText = ConnectionBuilder.FormatSQLString(theSqlFormatted);

                Logger.Instance.Debug("Get theSqlTop10MissingPatches:{0}{1}", Environment.NewLine, command.CommandText);

                using (var reader = command.ExecuteReader(CommandBehavior.SingleResult))
                {
                    while (reader.Read())
                    {
                        var productInfo = string.Format("{0}, {1}, {2}", reader["MANUFACTURERNAME"].ToString(), reader["PRODUCTNAME"].ToString(), reader["PATCHTITLE"].ToString());
                        reportData.Top10MissingPatches.Rows.Add(new object[] { productInfo, int.Parse(reader["MISSING_COUNT"].ToString()) });
                    }
                }
            }
        }

        /// <summary>
        /// Fills one PatchManagementSummaryData by calling the helpers in sequence over a single
        /// shared connection. The computer counts run first because their unpatched row gates the
        /// severity breakdown, the top unpatched machines and the top missing patches, while top
        /// patched products always run. Example: 40 patched and 0 unpatched runs only the counts
        /// and patched products, leaving the other three tables empty. Any exception is logged and
        /// the partly filled data is returned.
        /// </summary>
        public void GetPatchManagementSummaryReportData(ReportCriteria Criteria, out PatchManagementSummaryData reportData, string languageCode)
        {
            // Init
            reportData = new PatchManagementSummaryData();

            // Query Start
            try
            {
                // Impersonate and open the connection
                using (ConnectionBuilder.CreateImpersonator())
                {
                    using (var conn = ConnectionBuilder.BuildConnection())
                    {
                        conn.Open();

                        // Get me # of unpatched computers
                        GetComputersCountForPatchLevel(conn, Criteria, ref reportData);

                        // There is/are atleast some unpatched computers then proceed to gather other data, otherwise skipping it...
                        if (reportData.UnpatchedVsPatched.Rows.Count > 1 && reportData.UnpatchedVsPatched[1].ComputersCount > 0) // No other data is required, if there is/are no unpatched computers
                        {
                            // Reached only when the table has an unpatched row at index 1 with a
                            // count above zero. The Rows.Count check keeps that index read in
                            // range.
                            GetPatchCountBySeverityForMissingPatches(conn, Criteria, ref reportData);

                            GetTop10UnpatchedMachines(conn, Criteria, ref reportData);

                            GetTop10MissingPatches(conn, Criteria, ref reportData, languageCode);
                        }

                        // Runs outside the gate, so installed products are listed even when no
                        // computer is unpatched.
                        GetTop10PatchedProducts(conn, Criteria, ref reportData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to gather report data for Patch Management Summary Report.");
            }
        }

        /// <summary>
        /// Looks up a scheduled report by job name, passing the name as a bound parameter.
        /// </summary>
        public ScheduledReport GetScheduledReportByJobName(string jobName)
        {
            return ConnectionBuilder.GetQuery<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT WHERE JOBNAME = @JOBNAME", new { JOBNAME = jobName });
        }

        public void SaveScheduledReport(ScheduledReport scheduledReport)
        {
            // The guid lookup query is passed along with a selector that builds its parameter from
            // the report's ScheduledReportGuid.
            ConnectionBuilder.UpdateOrInsert("SELECT SCHEDULEDREPORTGUID FROM ZENVIVIO.SCHEDULED_REPORT WHERE SCHEDULEDREPORTGUID = @SCHEDULEDREPORTGUID", r => new { SCHEDULEDREPORTGUID = r.ScheduledReportGuid }, scheduledReport);
        }

        public List<ScheduledReport> GetPendingScheduledReports(DateTime cutoffDate)
        {
            // Selects reports whose next run time is before the cutoff, and whose TYPE is not 1
            // unless RUNWEEKLY is 1. The next run must also differ from the last run, or LASTRUNAT
            // must be NULL. Example: an overdue row whose NEXTSCHEDULEDRUNAT equals its LASTRUNAT
            // is still excluded.
            return ConnectionBuilder.GetQueryList<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT WHERE NEXTSCHEDULEDRUNAT < @NOW AND (TYPE <> 1 OR RUNWEEKLY = 1) AND (NEXTSCHEDULEDRUNAT <> LASTRUNAT OR LASTRUNAT IS NULL)", new { NOW = cutoffDate });
        }

        public bool ScheduledReportNameInUse(string scheduledReportGuid, string jobName)
        {
            // Leaving out the report's own guid lets a report keep its current name when it is
            // saved again. A non-null result means another report already uses the name.
            var existingScheduledReport = ConnectionBuilder.GetQuery<ScheduledReport>("SELECT * FROM ZENVIVIO.SCHEDULED_REPORT WHERE JOBNAME = @JOBNAME AND SCHEDULEDREPORTGUID <> @SCHEDULEDREPORTGUID", new { JOBNAME = jobName, SCHEDULEDREPORTGUID = scheduledReportGuid });
            return existingScheduledReport != null;
        }

        #endregion
    }
}
