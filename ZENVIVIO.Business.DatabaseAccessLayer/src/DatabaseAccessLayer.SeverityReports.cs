/*
 * Builds and runs the queries behind four reports: threat severity summary, top 25 infected
 * machines, threat severity detail and managed products. Each method opens a scope from
 * ConnectionBuilder.CreateImpersonator and a connection, then starts from a fixed SQL template. It
 * substitutes filter text from ReportCriteria for placeholder conditions, swaps the template's
 * default ORDER BY for the criteria's own where applicable, and rewrites "_EN" column suffixes to
 * the requested language. Dates are bound as @STARTDATE/@ENDDATE parameters, and each row is
 * mapped into a typed record added to the out list. The managed products method also folds rows
 * into one record per manufacturer and product, then adds per-policy management counts from each
 * policy's XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    /// <summary>
    /// Provides all access to the database for the ZENVIVIO business layer.
    /// </summary>
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        #region ThreatSeveritySummary
        /// <summary>
        /// Gets the data for the Threat Severity Summary Report.
        /// </summary>
        /// <param name="criteria">The criteria for the report.</param>
        /// <param name="reportData">Out: the list of report data.</param>
        /// <param name="languageCode">The language to translate threat detail to.</param>
        public void GetThreatSeveritySummaryReportData(ReportCriteria criteria, out List<ThreatSeveritySummaryReportData> reportData, string languageCode)
        {
            // The scope object is disposed only when this block ends, so the connection, command
            // and reader are all opened and closed inside it.
            using (ConnectionBuilder.CreateImpersonator())
            {
                // The out list is created inside the scope, so callers see an empty list rather
                // than partial data when the query returns no rows.
                reportData = new List<ThreatSeveritySummaryReportData>();

                using (IDbConnection conn = ConnectionBuilder.BuildConnection())
                {
                    conn.Open();

                    // The text "1=1" and the exact ORDER BY text are found later by plain string
                    // Replace, so editing either here without matching the Replace calls silently
                    // drops the filter or the custom sort. The GROUP BY repeats the _EN columns so
                    // the language rewrite keeps SELECT and GROUP BY consistent.
                    string selectCommand = @"SELECT THREATNAME AS ThreatName, THREATCATEGORYNAME_EN AS CategoryName, THREATSEVERITYDESC_EN AS ThreatSeverityDesc, 
						MAX(AE.ScanAt) AS LastFoundAt, COUNT(FT.ThreatID) AS Occurrences  
						 FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, ZENVIVIO.FOUND_THREAT FT, 
						 ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_CATEGORY TC, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL  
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
						 GROUP BY THREATNAME, THREATCategoryName_EN, ThreatSeverityDesc_EN  
						 ORDER BY ThreatSeverityDesc ASC, COUNT(FT.ThreatID) DESC, ThreatName ASC";

                    string agentWhere = string.Empty;
                    // Agent filtering is requested only when not all sites are selected; the
                    // aliases "A" and "VS" must match the aliases used in the FROM list above.
                    if (!criteria.AllSites)
                        agentWhere = criteria.GetAgentsWhereClause("A", "VS");

                    // The severity clause is always requested and may come back empty, which the
                    // length checks below handle.
                    string severityWhere = criteria.GetSeverityWhereClause("TSL");

                    // Combines the two filters: both non-empty gives "<agent> AND <severity>", one
                    // empty gives the other alone, both empty leaves the clause empty.
                    string whereClause = string.Empty;
                    if (agentWhere.Length > 0)
                        whereClause = agentWhere;

                    if (severityWhere.Length > 0)
                    {
                        if (whereClause.Length > 0)
                            whereClause += " AND " + severityWhere;
                        else
                            whereClause = severityWhere;
                    }

                    // With no filters the "1=1" stays in the query as an always-true condition, so
                    // the surrounding ANDs remain valid SQL.
                    if (whereClause.Length > 0)
                        selectCommand = selectCommand.Replace("1=1", whereClause);
                    // Replaces the whole default ORDER BY, including the keyword, so the
                    // criteria's clause must supply its own ORDER BY.
                    selectCommand = selectCommand.Replace("ORDER BY ThreatSeverityDesc ASC, COUNT(FT.ThreatID) DESC, ThreatName ASC",
                        criteria.GetOrderByClause());
                    // The code is spliced directly into column names, so only letters and digits
                    // are accepted; null, empty or anything else falls back to "EN". Unlike the
                    // other methods this one does not cut the code to two characters, so "fr"
                    // turns THREATCATEGORYNAME_EN into THREATCATEGORYNAME_fr.
                    if (string.IsNullOrEmpty(languageCode) || !languageCode.All(char.IsLetterOrDigit))
                        languageCode = "EN";
                    // Replace is case-sensitive, which still catches mixed-case names such as
                    // THREATCategoryName_EN in the GROUP BY because the suffix itself is upper
                    // case.
                    selectCommand = selectCommand.Replace("_EN", "_" + languageCode);

                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        // FormatSQLString is applied only after every text substitution, so it
                        // sees the finished statement.
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(selectCommand);

                        // Dates are bound as parameters rather than spliced into the text, unlike
                        // the filter and language pieces.
                        IDbDataParameter StartDateParam = cmd.CreateParameter();
                        StartDateParam.ParameterName = "@STARTDATE";
                        StartDateParam.DbType = DbType.DateTime;
                        StartDateParam.Value = criteria.StartDate;
                        cmd.Parameters.Add(StartDateParam);

                        IDbDataParameter EndDateParam = cmd.CreateParameter();
                        EndDateParam.ParameterName = "@ENDDATE";
                        EndDateParam.DbType = DbType.DateTime;
                        EndDateParam.Value = criteria.EndDate;
                        // CommandTimeout is in seconds, so a report query may run for up to ten
                        // minutes; it only needs to be set before ExecuteReader.
                        cmd.CommandTimeout = 600;
                        cmd.Parameters.Add(EndDateParam);

                        using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (dr.Read())
                            {
                                // Each value goes through ToString and then DateTime.Parse or
                                // int.Parse, so the provider's string form of MAX(ScanAt) and
                                // COUNT must be parseable in the current culture. Rows are added
                                // in the order the SQL returns them.
                                reportData.Add(new ThreatSeveritySummaryReportData
                                {
                                    ThreatName = dr["ThreatName"].ToString(),
                                    CategoryName = dr["CategoryName"].ToString(),
                                    ThreatSeverityDesc = dr["ThreatSeverityDesc"].ToString(),
                                    LastFoundAt = DateTime.Parse(dr["LastFoundAt"].ToString()),
                                    Occurrences = int.Parse(dr["Occurrences"].ToString())
                                });
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Top 25 Infected Machines
        /// <summary>
        /// Gets the data for the Top 25 Infected Machines Report.
        /// </summary>
        /// <param name="criteria">The criteria for the report.</param>
        /// <param name="reportData">Out: the list of report data.</param>
        /// <param name="languageCode">The language to translate threat detail to.</param>
		public void GetTop25InfectedMachinesReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, string languageCode)
		{
			// Keeps only the first two characters, so "en-US" becomes "en"; a code shorter than
			// two characters throws ArgumentOutOfRangeException before any database work.
			languageCode = languageCode.Substring(0, 2);

			using (ConnectionBuilder.CreateImpersonator())
			{
				reportData = new List<Top25InfectedMachinesReportData>();

				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					conn.Open();

					string selectCommand = "SELECT ";
					// Row limiting depends on the database type: SQL Server gets TOP 25 here,
					// SQLite gets LIMIT 25 appended after the ORDER BY, and any other type gets no
					// limit.
					if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.MsSqlServer)
						selectCommand += "TOP 25 ";

					selectCommand += @"AgentName, AgentDomain, A.AgentOS, POLICYNAME_EN AS PolicyName, COUNT(FT.ThreatId) as ThreatCount, 
						MAX(AE.ScanAt) as LastScanAt  
						 FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.AGENT A, ZENVIVIO.AGENT_EVENT AE, ZENVIVIO.SCAN S, ZENVIVIO.FOUND_THREAT FT,  
						ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_CATEGORY TC, ZENVIVIO.THREAT_SEVERITY_LOOKUP TSL  
						 WHERE AE.AgentGuid = A.AgentGuid  
						 AND P.SiteGuid = VS.SiteGuid  
						 AND A.PolicyGuid = P.PolicyGuid  
						 AND S.AgentEventGuid = AE.AgentEventGuid  
						 AND FT.AgentEventGuid = AE.AgentEventGuid 
						 AND FT.THREATID = TD.THREATID
						 AND TC.ThreatCategoryID = TD.CategoryID  
						 AND TD.THREATLEVEL = TSL.ThreatSeverityLookupID  
						 AND AE.ScanAt BETWEEN @STARTDATE AND @ENDDATE  
						 AND 1=1  
						 GROUP BY AgentName, AgentDomain, A.AgentOS, P.POLICYNAME_EN  
						 ORDER BY COUNT(FT.ThreatId) DESC, MAX(AE.ScanAt) DESC";
					// LIMIT is appended after the ORDER BY text, which leaves that text intact for
					// the Replace further down.
					if (ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
						selectCommand += " LIMIT 25 ";

					string agentWhere = string.Empty;
					if (!criteria.AllSites)
						agentWhere = criteria.GetAgentsWhereClause("A", "VS");

					string severityWhere = criteria.GetSeverityWhereClause("TSL");

					string whereClause = string.Empty;
					if (agentWhere.Length > 0)
						whereClause = agentWhere;

					if (severityWhere.Length > 0)
					{
						if (whereClause.Length > 0)
							whereClause += " AND " + severityWhere;
						else
							whereClause = severityWhere;
					}

					// Same placeholder rule as the summary report: the "1=1" is left in place when
					// neither filter applies.
					if (whereClause.Length > 0)
						selectCommand = selectCommand.Replace("1=1", whereClause);
					// The replaced ORDER BY decides which 25 machines come back, because TOP or
					// LIMIT is applied after sorting.
					selectCommand = selectCommand.Replace("ORDER BY COUNT(FT.ThreatId) DESC, MAX(AE.ScanAt) DESC",
						criteria.GetOrderByClause());

					// There is no null or empty check here; an empty code cannot reach this line
					// because Substring above would already have thrown.
					if (!languageCode.All(char.IsLetterOrDigit))
						languageCode = "EN";
					selectCommand = selectCommand.Replace("_EN", "_" + languageCode);

					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(selectCommand);

						IDbDataParameter StartDateParam = cmd.CreateParameter();
						StartDateParam.ParameterName = "@STARTDATE";
						StartDateParam.DbType = DbType.DateTime;
						StartDateParam.Value = criteria.StartDate;
						cmd.Parameters.Add(StartDateParam);

						IDbDataParameter EndDateParam = cmd.CreateParameter();
						EndDateParam.ParameterName = "@ENDDATE";
						EndDateParam.DbType = DbType.DateTime;
						EndDateParam.Value = criteria.EndDate;
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(EndDateParam);

						using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (dr.Read())
							{
								// Columns are read by alias, so the AS names in the template must
								// match these indexer strings.
								reportData.Add(new Top25InfectedMachinesReportData
								{
									PolicyName = dr["PolicyName"].ToString(),
									AgentDomain = dr["AgentDomain"].ToString(),
									LastScanAt = DateTime.Parse(dr["LastScanAt"].ToString()),
									AgentName = dr["AgentName"].ToString(),
									AgentOS = dr["AgentOS"].ToString(),
									ThreatCount = int.Parse(dr["ThreatCount"].ToString())
								});
							}
						}
					}
				}
			}
		}
		#endregion

		#region ThreatSeverity
		/// <summary>
		/// Gets the data for the Threat Severity Detail Report.
		/// </summary>
		/// <param name="criteria">The criteria for the report.</param>
		/// <param name="reportData">Out: the list of report data.</param>
		/// <param name="languageCode">The language to translate threat detail to.</param>
		public void GetThreatSeverityDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, string languageCode)
		{
			// Same two-character truncation as the top 25 report, with the same exception for
			// shorter codes.
			languageCode = languageCode.Substring(0, 2);

			using (ConnectionBuilder.CreateImpersonator())
			{
				reportData = new List<ThreatFoundDetailReportData>();

				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					conn.Open();

					// Grouping adds policy and agent columns, so each row is one threat on one
					// machine; PolicyName_EN in the GROUP BY also carries the "_EN" suffix and is
					// rewritten with the rest.
					string selectCommand = @"SELECT THREATNAME AS ThreatName, THREATCATEGORYNAME_EN AS CategoryName, THREATSEVERITYDESC_EN AS ThreatSeverityDesc, 
						P.POLICYNAME_EN AS PolicyName, AgentName, AgentDomain, A.AgentOS, MAX(AE.ScanAt) AS LastFoundAt, COUNT(FT.ThreatID) AS Occurrences  
						 FROM ZENVIVIO.SITE as VS, ZENVIVIO.POLICY as P, ZENVIVIO.AGENT AS A, ZENVIVIO.AGENT_EVENT AS AE, ZENVIVIO.SCAN AS S, 
						 ZENVIVIO.FOUND_THREAT AS FT, ZENVIVIO.THREAT_DETAIL TD, ZENVIVIO.THREAT_CATEGORY AS TC, ZENVIVIO.THREAT_SEVERITY_LOOKUP AS TSL  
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
						 GROUP BY THREATNAME, THREATCategoryName_EN, ThreatSeverityDesc_EN, PolicyName_EN, AgentName, AgentDomain, A.AgentOS  
						 ORDER BY ThreatSeverityDesc ASC, ThreatName ASC, CategoryName ASC ";

					string agentWhere = string.Empty;
					if (!criteria.AllSites)
						agentWhere = criteria.GetAgentsWhereClause("A", "VS");

					string severityWhere = criteria.GetSeverityWhereClause("TSL");

					string whereClause = string.Empty;
					if (agentWhere.Length > 0)
						whereClause = agentWhere;

					if (severityWhere.Length > 0)
					{
						if (whereClause.Length > 0)
							whereClause += " AND " + severityWhere;
						else
							whereClause = severityWhere;
					}

					if (whereClause.Length > 0)
						selectCommand = selectCommand.Replace("1=1", whereClause);
					// This ORDER BY string must match the template exactly, including single
					// spaces, or the default sort stays in place.
					selectCommand = selectCommand.Replace("ORDER BY ThreatSeverityDesc ASC, ThreatName ASC, CategoryName ASC", criteria.GetOrderByClause());
					if (!languageCode.All(char.IsLetterOrDigit))
						languageCode = "EN";
					selectCommand = selectCommand.Replace("_EN", "_" + languageCode);

					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(selectCommand);

						IDbDataParameter StartDateParam = cmd.CreateParameter();
						StartDateParam.ParameterName = "@STARTDATE";
						StartDateParam.DbType = DbType.DateTime;
						StartDateParam.Value = criteria.StartDate;
						cmd.Parameters.Add(StartDateParam);

						IDbDataParameter EndDateParam = cmd.CreateParameter();
						EndDateParam.ParameterName = "@ENDDATE";
						EndDateParam.DbType = DbType.DateTime;
						EndDateParam.Value = criteria.EndDate;
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(EndDateParam);

						using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (dr.Read())
							{
								reportData.Add(new ThreatFoundDetailReportData
								{
									ThreatName = dr["ThreatName"].ToString(),
									CategoryName = dr["CategoryName"].ToString(),
									ThreatSeverityDesc = dr["ThreatSeverityDesc"].ToString(),
									PolicyName = dr["PolicyName"].ToString(),
									AgentDomain = dr["AgentDomain"].ToString(),
									LastFoundAt = DateTime.Parse(dr["LastFoundAt"].ToString()),
									AgentName = dr["AgentName"].ToString(),
									AgentOS = dr["AgentOS"].ToString(),
									Occurrences = int.Parse(dr["Occurrences"].ToString())
								});
							}
						}
					}
				}
			}
		}
		#endregion

		#region Managed Products
		/// <summary>
		/// Gets the data for the Managed Products Report.
		/// </summary>
		/// <param name="Criteria">The criteria for the report.</param>
		/// <param name="reportData">Out: the list of report data.</param>
		/// <param name="LanguageCode">The language to translate threat detail to.</param>
		public void GetManagedProductsReportData(ReportCriteria Criteria, out List<ManagedProductsReportData> reportData, string LanguageCode)
		{
			// The truncated code is used only to load site criteria further down; this method's
			// SQL has no "_EN" columns to rewrite.
			LanguageCode = LanguageCode.Substring(0, 2);

			// The list exists before any database work, so an early return from the catch still
			// leaves callers a valid, possibly partial list.
			reportData = new List<ManagedProductsReportData>();

			using (ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection conn = ConnectionBuilder.BuildConnection())
				{
					conn.Open();

					using (IDbCommand cmd = conn.CreateCommand())
					{
						// Installed patches are counted by APPLIEDAT and every other status by
						// SCANNEDAT. PatchStatusEnum.Installed is inlined as its integer value,
						// and "1=1" and "2=2" are separate placeholders for the agent and product
						// filters.
						string selectCommand = "SELECT PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, " +
							"AP.PATCHSTATUS, COUNT(AP.AGENTGUID) as AMOUNT " +
							"FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.PATCH_MANUFACTURER PM, " +
							"ZENVIVIO.PATCH_PRODUCT PP, ZENVIVIO.PATCH PA, ZENVIVIO.AGENT_PATCH AP, ZENVIVIO.AGENT A " +
							"WHERE ((AP.APPLIEDAT BETWEEN @STARTDATE AND @ENDDATE AND AP.PATCHSTATUS = " + ((int)PatchStatusEnum.Installed).ToString() + ") " +
							"OR (AP.SCANNEDAT BETWEEN @STARTDATE AND @ENDDATE AND AP.PATCHSTATUS != " + ((int)PatchStatusEnum.Installed).ToString() + ")) " +
							"AND PM.MANUFACTURERID = PP.MANUFACTURERID AND PP.PRODUCTID = PA.PRODUCTID AND AP.PATCHID = PA.PATCHID AND A.AGENTGUID = AP.AGENTGUID AND " +
							"P.POLICYGUID = A.POLICYGUID AND VS.SITEGUID = P.SITEGUID AND 1=1 AND 2=2 " +
							"GROUP BY PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, AP.PATCHSTATUS " +
							"ORDER BY PM.MANUFACTURERNAME, PP.PRODUCTNAME";

						// When all sites are selected, "AND 1=1 " is removed together with its
						// trailing space. This spacing must match the template, which leaves "...
						// SITEGUID AND 2=2 GROUP BY".
						if (!Criteria.AllSites)
							selectCommand = selectCommand.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
						else
							selectCommand = selectCommand.Replace("AND 1=1 ", string.Empty);

						// Removing "AND 2=2 " in the same way then leaves "... SITEGUID GROUP BY",
						// so both removals depend on the exact spacing in the template.
						if (!Criteria.AllManufacturerProducts)
							selectCommand = selectCommand.Replace("2=2", Criteria.GetManufacturerProductWhereClause("PP"));
						else
							selectCommand = selectCommand.Replace("AND 2=2 ", string.Empty);

						using (IDbCommand innerCommand = conn.CreateCommand())
						{
							innerCommand.CommandText = ConnectionBuilder.FormatSQLString(selectCommand);
							IDbDataParameter StartDateParam = innerCommand.CreateParameter();
							StartDateParam.ParameterName = "@STARTDATE";
							StartDateParam.DbType = DbType.DateTime;
							StartDateParam.Value = Criteria.StartDate;
							innerCommand.Parameters.Add(StartDateParam);

							IDbDataParameter EndDateParam = innerCommand.CreateParameter();
							EndDateParam.ParameterName = "@ENDDATE";
							EndDateParam.DbType = DbType.DateTime;
							EndDateParam.Value = Criteria.EndDate;
							innerCommand.CommandTimeout = 600;
							innerCommand.Parameters.Add(EndDateParam);
							// The logged text shows the parameter names, not the date values bound
							// to them.
							Enterprise.Logging.Logger.Instance.Debug("get managed products report - " + innerCommand.CommandText);

							// The starting record is never added, because the name check below
							// treats an empty ManufacturerName as "no record yet".
							ManagedProductsReportData prd = new ManagedProductsReportData();
							using (IDataReader dr = innerCommand.ExecuteReader(CommandBehavior.SingleResult))
							{
								try
								{
									while (dr.Read())
									{
										// Rows are sorted by manufacturer then product, so a
										// change in either name closes the current record and
										// starts a new one. For example, rows (M1,P1,Installed,3),
										// (M1,P1,NotApplied,2) and (M1,P2,Installed,1) produce
										// M1/P1 with Applied 3 and Missing 2, then M1/P2 with
										// Applied 1.
										if ((dr["MANUFACTURERNAME"].ToString() != prd.ManufacturerName) ||
											(dr["PRODUCTNAME"].ToString() != prd.ProductName))
										{
											if (prd.ManufacturerName != string.Empty)
												reportData.Add(prd);

											prd = new ManagedProductsReportData
											{
												ManufacturerName = dr["MANUFACTURERNAME"].ToString(),
												ManufacturerID = int.Parse(dr["MANUFACTURERID"].ToString()),
												ProductName = dr["PRODUCTNAME"].ToString(),
												ProductID = int.Parse(dr["PRODUCTID"].ToString())
											};
										}

										// Any status other than Installed, not just NotApplied,
										// falls through to the default branch and is counted as
										// Missing.
										PatchStatusEnum status = (PatchStatusEnum)int.Parse(dr["PATCHSTATUS"].ToString());
										// we only care about patched / not patched products on this report
										switch (status)
										{
											case PatchStatusEnum.Installed:
												prd.Applied += int.Parse(dr["AMOUNT"].ToString());
												break;
											case PatchStatusEnum.NotApplied:
											default:
												prd.Missing += int.Parse(dr["AMOUNT"].ToString());
												break;
										}
									}
								}
								catch (Exception ex)
								{
									// On any read or parse error the method logs and returns.
									// Records already added stay in reportData, the record being
									// built is dropped, and the policy counting below is skipped.
									Enterprise.Logging.Logger.Instance.Error(ex, "Error obtaining data from ManagedProducts report");
									return;
								}

								// Flushes the last record, which the loop only adds when a
								// following row starts a new group.
								if (prd.ManufacturerName != string.Empty)
									reportData.Add(prd);
							}
						}

						// build a list of all of the policies in the range. we have to do this because we may 
						// have discrepancies between sites and between individual xml configurations and products.
						List<SiteCriteriaData> sites = GetAllSiteCriteriaFromDB(LanguageCode);

						// Flattens policies from every site and keeps only those with at least one
						// agent.
						List<PolicyCriteriaData> policies = sites.SelectMany(x => x.Policies).Where(y => y.Agents.Count > 0).ToList();
						if (!Criteria.AllSites)
						{
							// Narrows the list to policies that hold at least one agent from the
							// criteria's selection.
							policies = policies.Where(x => x.Agents.Any(y => Criteria.AgentGuids.Contains(y.AgentGuid))).ToList();
						}

						List<PolicyXmlData> policyXml = new List<PolicyXmlData>();
						foreach (PolicyCriteriaData pcd in policies)
						{
							// Loads each policy's XML with a separate GetPolicyByGuid call per
							// policy.
							policyXml.Add(GetPolicyByGuid(pcd.PolicyGuid));
						}

						// Each policy adds exactly one count to every record, in Manual, Automatic
						// or NotManaged. For any product, those three counts therefore sum to the
						// number of policies. For example, with three policies (one manual, one
						// approving product X, one not listing X), X ends with Manual 1, Automatic
						// 1 and NotManaged 1.
						foreach (PolicyXmlData pxd in policyXml)
						{
							if (pxd.PatchManagement.ManageBy == 1) // manual approval
							{
								// they are manually approving anything
								foreach (ManagedProductsReportData mprd in reportData)
								{
									// Manual counts ignore the policy's product list entirely.
									mprd.Manual += 1;
								}
							}
							else
							{
								foreach (ManagedProductsReportData mprd in reportData)
								{
									// Matches on both manufacturer and product ID; a product
									// missing from the policy and one listed but not approved are
									// both counted as NotManaged.
									var dw = pxd.PatchManagement.Products.Where(p => p.ManufacturerID == mprd.ManufacturerID && p.ProductID == mprd.ProductID).FirstOrDefault();
									if (dw != null && dw.IsApproved)
										mprd.Automatic += 1;
									else
										mprd.NotManaged += 1;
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
