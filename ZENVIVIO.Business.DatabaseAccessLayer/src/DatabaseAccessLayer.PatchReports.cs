/*
 * Builds and runs the patch-management report queries: two summaries that count installed and
 * not-installed agent patches per manufacturer and product by severity, two detail listings of
 * single agent patches, and an alerts listing. Each method starts from a fixed SQL template. It
 * uses the ReportCriteria to swap in or remove placeholder conditions and to replace the order
 * clause and the language suffix, then passes the text through ConnectionBuilder.FormatSQLString.
 * It then binds the start and end dates as parameters and fills a new list returned through the
 * out parameter. Connections are opened and read inside a CreateImpersonator scope. The four patch
 * methods log read errors and keep what was gathered, while the alerts method logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Logging;
using ZENVIVIO.Foundation.Data;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	#region DatabaseAccessLayer class

	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		#region Patch Management Reports

		/// <summary>
		/// Returns one record per manufacturer and product, with installed-patch counts split by
		/// severity and totalled, for patches applied between the criteria dates.
		/// </summary>
		public void GetAppliedPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode)
		{
			// Creating the list first means the out parameter is assigned before anything can
			// fail, so the early return in the read loop still hands back a valid, possibly
			// partial, list.
			reportData = new List<AppliedPatchesSummaryReportData>();
			// Substring(0, 2) throws when the code is shorter than two characters, so such input
			// fails before any SQL is built.
			LanguageCode = LanguageCode.Substring(0, 2);
			// The three "n=n" conditions are placeholders for the site, manufacturer/product and
			// severity filters. Grouping by severity gives one row per manufacturer, product and
			// severity, and the ORDER BY keeps all rows of one product next to each other, which
			// the read loop depends on.
			string sqlCmd = @"SELECT PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHSEVERITY, " +
								"COUNT(*) as AMOUNT " +
								"FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.PATCH_MANUFACTURER AS PM, ZENVIVIO.PATCH_PRODUCT AS PP, ZENVIVIO.AGENT_PATCH AS AP, " +
								"ZENVIVIO.PATCH AS PA, ZENVIVIO.AGENT A " +
								"WHERE AP.APPLIEDAT BETWEEN @STARTDATE AND @ENDDATE " +
								"AND PM.MANUFACTURERID = PP.MANUFACTURERID AND PP.PRODUCTID = PA.PRODUCTID AND AP.PATCHID = PA.PATCHID " +
								"AND A.AGENTGUID = AP.AGENTGUID AND P.POLICYGUID = A.POLICYGUID AND VS.SITEGUID = P.SITEGUID " +
								"AND AP.PATCHSTATUS = " + ((int)(PatchStatusEnum.Installed)).ToString() + " " +
								"AND 1=1 AND 2=2 AND 3=3 " +
								"GROUP BY PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHSEVERITY " +
								"ORDER BY PM.MANUFACTURERNAME, PP.PRODUCTNAME";

			if (!Criteria.AllSites)
			{
				// Only the "1=1" text is swapped, so the returned clause is joined to the query by
				// the template's existing AND.
				sqlCmd = sqlCmd.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
			}
			else
			{
				// The removal text includes the leading AND and the trailing space so the
				// remaining conditions stay joined by single ANDs; it must match the template
				// spacing exactly or the placeholder is left in.
				sqlCmd = sqlCmd.Replace("AND 1=1 ", string.Empty);
			}

			if (!Criteria.AllManufacturerProducts)
			{
				sqlCmd = sqlCmd.Replace("2=2", Criteria.GetManufacturerProductWhereClause("PP"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 2=2 ", string.Empty);
			}

			if (!Criteria.AllPatchSeverity)
			{
				sqlCmd = sqlCmd.Replace("3=3", Criteria.GetPatchSeverityWhereClause("PA"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 3=3 ", string.Empty);
			}
			// The impersonation scope is opened before the connection and disposed last, after the
			// reader, command and connection are closed.
			using (this.ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (IDbCommand cmd = connection.CreateCommand())
					{
						// FormatSQLString runs only after every placeholder has been resolved, so
						// it sees the final text.
						cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCmd);

						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@STARTDATE";
						prm.DbType = DbType.DateTime;
						// BETWEEN includes both bounds, so patches applied exactly at the start or
						// end date are counted.
						prm.Value = Criteria.StartDate;
						cmd.Parameters.Add(prm);

						IDbDataParameter prm2 = cmd.CreateParameter();
						prm2.ParameterName = "@ENDDATE";
						prm2.DbType = DbType.DateTime;
						prm2.Value = Criteria.EndDate;
						// CommandTimeout is in seconds, so the query may run for up to ten
						// minutes.
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(prm2);

						Logger.Instance.Debug("get Applied Patches report - " + cmd.CommandText);

						// Placeholder record that rows are added to until the manufacturer or
						// product name changes; it is only added to the list through the
						// empty-name checks below.
						AppliedPatchesSummaryReportData appliedPatchesSummaryReportData = new AppliedPatchesSummaryReportData();

						// The reader is opened outside the try, so a failure executing the query
						// propagates to the caller instead of being logged here.
						using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							try
							{
								while (reader.Read())
								{
									// Control break on the names: rows (M1,P1,Low,3),
									// (M1,P1,Critical,2), (M1,P2,Low,1) produce M1/P1 with Low 3,
									// Critical 2, Total 5, then M1/P2 with Low 1, Total 1. Only
									// the names are compared, not the IDs.
									if (reader["MANUFACTURERNAME"].ToString() != appliedPatchesSummaryReportData.ManufacturerName ||
										reader["PRODUCTNAME"].ToString() != appliedPatchesSummaryReportData.ProductName)
									{
										// The finished group is added before a new one starts,
										// unless the current record has an empty manufacturer
										// name.
										if(appliedPatchesSummaryReportData.ManufacturerName != string.Empty)
											reportData.Add(appliedPatchesSummaryReportData);

										appliedPatchesSummaryReportData = new AppliedPatchesSummaryReportData()
										{
											ManufacturerName = reader["MANUFACTURERNAME"].ToString(),
											ManufacturerID = int.Parse(reader["MANUFACTURERID"].ToString()),
											ProductName = reader["PRODUCTNAME"].ToString(),
											ProductID = int.Parse(reader["PRODUCTID"].ToString())
										};
									}
									// Any integer is accepted by the cast, so a severity value
									// that matches no named member ends up in the default branch.
									PatchSeverityEnum patchseverity = (PatchSeverityEnum)int.Parse(reader["PATCHSEVERITY"].ToString());
									int amount = int.Parse(reader["AMOUNT"].ToString());

									switch (patchseverity)
									{
										case PatchSeverityEnum.Unknown:
											appliedPatchesSummaryReportData.Unknown += amount;
											break;
										case PatchSeverityEnum.Low:
											appliedPatchesSummaryReportData.Low += amount;
											break;
										case PatchSeverityEnum.Moderate:
											appliedPatchesSummaryReportData.Moderate += amount;
											break;
										case PatchSeverityEnum.Important:
											appliedPatchesSummaryReportData.Important += amount;
											break;
										case PatchSeverityEnum.Critical:
											appliedPatchesSummaryReportData.Critical += amount;
											break;
										// Unrecognised severities are counted as Unknown, so the
										// severity columns still add up to Total.
										default:
											appliedPatchesSummaryReportData.Unknown += amount;
											break;
									}
									// Total is raised for every row, whatever its severity.
									appliedPatchesSummaryReportData.Total += amount;
								}
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Error obtaining data from Applied Patches report");
								// Returning here skips the final add below, so the group being
								// filled when the error happened is lost, while groups added
								// earlier stay in the list.
								return;
							}
							// The last group is never followed by a name change, so it is added
							// here after the loop ends.
							if (appliedPatchesSummaryReportData.ManufacturerName != string.Empty)
								reportData.Add(appliedPatchesSummaryReportData);
						}
					}
				}
			}
		}


		/// <summary>
		/// Same grouping as the applied summary, but it counts agent patches whose status is
		/// anything other than Installed and filters on UPDATEDAT instead of APPLIEDAT.
		/// </summary>
		public void GetMissingPatchesSummaryReportData(ReportCriteria Criteria, out List<AppliedPatchesSummaryReportData> reportData, string LanguageCode)
		{
			reportData = new List<AppliedPatchesSummaryReportData>();
			LanguageCode = LanguageCode.Substring(0, 2);
			// The status test is "!=" and the date column is UPDATEDAT; the rest of the template,
			// and therefore the placeholder handling below, matches the applied summary.
			string sqlCmd = @"SELECT PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHSEVERITY, " +
								"COUNT(*) as AMOUNT " +
								"FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.PATCH_MANUFACTURER AS PM, ZENVIVIO.PATCH_PRODUCT AS PP, ZENVIVIO.AGENT_PATCH AS AP, " +
								"ZENVIVIO.PATCH AS PA, ZENVIVIO.AGENT A " +
								"WHERE AP.UPDATEDAT BETWEEN @STARTDATE AND @ENDDATE " +
								"AND PM.MANUFACTURERID = PP.MANUFACTURERID AND PP.PRODUCTID = PA.PRODUCTID AND AP.PATCHID = PA.PATCHID " +
								"AND A.AGENTGUID = AP.AGENTGUID AND P.POLICYGUID = A.POLICYGUID AND VS.SITEGUID = P.SITEGUID " +
								"AND AP.PATCHSTATUS != " + ((int)(PatchStatusEnum.Installed)).ToString() + " " +
								"AND 1=1 AND 2=2 AND 3=3 " +
								"GROUP BY PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHSEVERITY " +
								"ORDER BY PM.MANUFACTURERNAME, PP.PRODUCTNAME";

			if (!Criteria.AllSites)
			{
				sqlCmd = sqlCmd.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 1=1 ", string.Empty);
			}

			if (!Criteria.AllManufacturerProducts)
			{
				sqlCmd = sqlCmd.Replace("2=2", Criteria.GetManufacturerProductWhereClause("PP"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 2=2 ", string.Empty);
			}

			if (!Criteria.AllPatchSeverity)
			{
				sqlCmd = sqlCmd.Replace("3=3", Criteria.GetPatchSeverityWhereClause("PA"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 3=3 ", string.Empty);
			}

			using (this.ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (IDbCommand cmd = connection.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCmd);

						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@STARTDATE";
						prm.DbType = DbType.DateTime;
						prm.Value = Criteria.StartDate;
						cmd.Parameters.Add(prm);

						IDbDataParameter prm2 = cmd.CreateParameter();
						prm2.ParameterName = "@ENDDATE";
						prm2.DbType = DbType.DateTime;
						prm2.Value = Criteria.EndDate;
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(prm2);

						Logger.Instance.Debug("get Missing Patches Summary report - " + cmd.CommandText);

						AppliedPatchesSummaryReportData appliedPatchesSummaryReportData = new AppliedPatchesSummaryReportData();

						using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							try
							{
								while (reader.Read())
								{
									// Relies on the ORDER BY keeping each manufacturer and product
									// run together; a different order would split one product into
									// several records.
									if (reader["MANUFACTURERNAME"].ToString() != appliedPatchesSummaryReportData.ManufacturerName ||
										reader["PRODUCTNAME"].ToString() != appliedPatchesSummaryReportData.ProductName)
									{
										if (appliedPatchesSummaryReportData.ManufacturerName != string.Empty)
											reportData.Add(appliedPatchesSummaryReportData);

										appliedPatchesSummaryReportData = new AppliedPatchesSummaryReportData()
										{
											ManufacturerName = reader["MANUFACTURERNAME"].ToString(),
											ManufacturerID = int.Parse(reader["MANUFACTURERID"].ToString()),
											ProductName = reader["PRODUCTNAME"].ToString(),
											ProductID = int.Parse(reader["PRODUCTID"].ToString())
										};
									}
									PatchSeverityEnum patchseverity = (PatchSeverityEnum)int.Parse(reader["PATCHSEVERITY"].ToString());
									int amount = int.Parse(reader["AMOUNT"].ToString());

									switch (patchseverity)
									{
										case PatchSeverityEnum.Unknown:
											appliedPatchesSummaryReportData.Unknown += amount;
											break;
										case PatchSeverityEnum.Low:
											appliedPatchesSummaryReportData.Low += amount;
											break;
										case PatchSeverityEnum.Moderate:
											appliedPatchesSummaryReportData.Moderate += amount;
											break;
										case PatchSeverityEnum.Important:
											appliedPatchesSummaryReportData.Important += amount;
											break;
										case PatchSeverityEnum.Critical:
											appliedPatchesSummaryReportData.Critical += amount;
											break;
										default:
											appliedPatchesSummaryReportData.Unknown += amount;
											break;
									}
									appliedPatchesSummaryReportData.Total += amount;
								}
							}
							catch (Exception ex)
							{
								Logger.Instance.Error(ex, "Error obtaining data from Missing Patches report");
								// The in-progress group is dropped here as well, and the exception
								// does not reach the caller.
								return;
							}

							// Adds the final group, which no later name change would have added.
							if (appliedPatchesSummaryReportData.ManufacturerName != string.Empty)
								reportData.Add(appliedPatchesSummaryReportData);
						}
					}
				}
			}
		}



		/// <summary>
		/// Returns one row per agent patch installed on an agent and scanned within the date range,
		/// with localised title and severity description.
		/// </summary>
		public void GetAppliedPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode)
		{
			reportData = new List<PatchesDetailReportData>();
			LanguageCode = LanguageCode.Substring(0, 2);
			// Anything other than letters falls back to English: "de-DE" becomes "de" and is used,
			// while "12-34" becomes "12" and is replaced by "EN". The check is also what limits
			// the text spliced into the SQL below to letters.
			if (!LanguageCode.All(char.IsLetter))
				LanguageCode = "EN";
			// Joins the severity lookup for the description text and filters on SCANNEDAT.
			// Grouping by every selected column merges identical rows into one.
			string sqlCmd = @"SELECT A.AGENTNAME, PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHTITLE_EN AS PATCHTITLE, PA.PATCHSEVERITY, " +
								"PSEVL.PATCH_SEVERITY_EN AS PATCHSEVERITYDESCRIPTION, AP.SCANNEDAT, AP.APPLIEDAT " +
								"FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.PATCH_MANUFACTURER AS PM, ZENVIVIO.PATCH_PRODUCT AS PP, ZENVIVIO.AGENT_PATCH AS AP, " +
								"ZENVIVIO.PATCH AS PA, ZENVIVIO.AGENT A, ZENVIVIO.PATCH_SEVERITY_LOOKUP PSEVL " +
								"WHERE AP.SCANNEDAT BETWEEN @STARTDATE AND @ENDDATE " +
								"AND PM.MANUFACTURERID = PP.MANUFACTURERID AND PP.PRODUCTID = PA.PRODUCTID AND AP.PATCHID = PA.PATCHID " +
								"AND A.AGENTGUID = AP.AGENTGUID AND P.POLICYGUID = A.POLICYGUID AND VS.SITEGUID = P.SITEGUID " +
								"AND AP.PATCHSTATUS = " + ((int)(PatchStatusEnum.Installed)).ToString() + " " +
								"AND PSEVL.PATCH_SEVERITYID = PA.PATCHSEVERITY " +
								"AND 1=1 AND 2=2 AND 3=3 " +
								"GROUP BY A.AGENTNAME, PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHTITLE_EN, PA.PATCHSEVERITY, " +
								"PSEVL.PATCH_SEVERITY_EN, AP.SCANNEDAT, AP.APPLIEDAT " +
								"ORDER BY A.AGENTNAME, PM.MANUFACTURERNAME, PP.PRODUCTNAME, AP.APPLIEDAT DESC";

			if (!Criteria.AllSites)
			{
				sqlCmd = sqlCmd.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 1=1 ", string.Empty);
			}

			if (!Criteria.AllManufacturerProducts)
			{
				sqlCmd = sqlCmd.Replace("2=2", Criteria.GetManufacturerProductWhereClause("PP"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 2=2 ", string.Empty);
			}

			if (!Criteria.AllPatchSeverity)
			{
				sqlCmd = sqlCmd.Replace("3=3", Criteria.GetPatchSeverityWhereClause("PA"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 3=3 ", string.Empty);
			}

			// The search text must match the template's ORDER BY exactly; if it does not, the
			// default order stays in place.
			sqlCmd = sqlCmd.Replace("ORDER BY A.AGENTNAME, PM.MANUFACTURERNAME, PP.PRODUCTNAME, AP.APPLIEDAT DESC", Criteria.GetOrderByClause());
			// Every "_EN" suffix takes the language code, and the whole statement is then
			// uppercased, including the criteria clauses. For example, "de" gives PATCHTITLE_DE
			// and PATCH_SEVERITY_DE.
			sqlCmd = sqlCmd.Replace("_EN", "_" + LanguageCode).ToUpper();

			using (this.ConnectionBuilder.CreateImpersonator())
            {
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (IDbCommand cmd = connection.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCmd);

						
						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@STARTDATE";
						prm.DbType = DbType.DateTime;
						prm.Value = Criteria.StartDate;
						cmd.Parameters.Add(prm);

						IDbDataParameter prm2 = cmd.CreateParameter();
						prm2.ParameterName = "@ENDDATE";
						prm2.DbType = DbType.DateTime;
						prm2.Value = Criteria.EndDate;
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(prm2);

						Logger.Instance.Debug("get Applied Patches Detail Report - " + cmd.CommandText);

						// The catch has no return, so rows read before an error stay in the list
						// and the method ends normally.
						using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							try
							{
								while (reader.Read())
								{
									// AppliedAt keeps the provider's string form of the value,
									// while ScannedAt is turned back into a DateTime by parsing
									// that string with the current culture.
									reportData.Add(
										new PatchesDetailReportData()
										{
											AgentName = reader["AGENTNAME"].ToString(),
											ManufacturerName = reader["MANUFACTURERNAME"].ToString(),
											ManufacturerID = int.Parse(reader["MANUFACTURERID"].ToString()),
											ProductName = reader["PRODUCTNAME"].ToString(),
											ProductID = int.Parse(reader["PRODUCTID"].ToString()),
											PatchTitle = reader["PATCHTITLE"].ToString(),
											PatchSeverity = int.Parse(reader["PATCHSEVERITY"].ToString()),
											PatchSeverityDescription = reader["PATCHSEVERITYDESCRIPTION"].ToString(),
											AppliedAt = reader["APPLIEDAT"].ToString(),
											ScannedAt = DateTime.Parse(reader["SCANNEDAT"].ToString())
										}
									);
								}
							}
							catch (Exception ex)
							{
								// Only errors raised while reading or converting rows are caught
								// here; they are logged and not rethrown.
								Logger.Instance.Error(ex, "Error obtaining data from Applied Patches Detail Report");
							}
						}
					}
				}
			}
		}



		/// <summary>
		/// Returns one row per agent patch that is not installed and was scanned within the date
		/// range, with localised title, severity and status descriptions.
		/// </summary>
		public void GetMissingPatchesDetailReportData(ReportCriteria Criteria, out List<PatchesDetailReportData> reportData, string LanguageCode)
		{
			reportData = new List<PatchesDetailReportData>();
			LanguageCode = LanguageCode.Substring(0, 2);
			if (!LanguageCode.All(char.IsLetter))
				LanguageCode = "EN";
			// Adds the status lookup join so each row carries a status description. There is no
			// applied date, and the default order is by scan time, newest first.
			string sqlCmd = @"SELECT A.AGENTNAME, PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHTITLE_EN AS PATCHTITLE, PA.PATCHSEVERITY, " +
								"PSEVL.PATCH_SEVERITY_EN AS PATCHSEVERITYDESCRIPTION, PSTAL.PATCH_STATUS_EN AS PATCHSTATUSDESCRIPTION, AP.SCANNEDAT " +
								"FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.PATCH_MANUFACTURER AS PM, ZENVIVIO.PATCH_PRODUCT AS PP, ZENVIVIO.AGENT_PATCH AS AP, " +
								"ZENVIVIO.PATCH AS PA, ZENVIVIO.AGENT A, ZENVIVIO.PATCH_SEVERITY_LOOKUP PSEVL, ZENVIVIO.PATCH_STATUS_LOOKUP PSTAL " +
								"WHERE AP.SCANNEDAT BETWEEN @STARTDATE AND @ENDDATE " +
								"AND PM.MANUFACTURERID = PP.MANUFACTURERID AND PP.PRODUCTID = PA.PRODUCTID AND AP.PATCHID = PA.PATCHID " +
								"AND A.AGENTGUID = AP.AGENTGUID AND P.POLICYGUID = A.POLICYGUID AND VS.SITEGUID = P.SITEGUID " +
								"AND AP.PATCHSTATUS != " + ((int)(PatchStatusEnum.Installed)).ToString() + " " +
								"AND PSEVL.PATCH_SEVERITYID = PA.PATCHSEVERITY " +
								"AND PSTAL.PATCH_STATUSID = AP.PATCHSTATUS " +
								"AND 1=1 AND 2=2 AND 3=3 " +
								"GROUP BY A.AGENTNAME, PM.MANUFACTURERNAME, PM.MANUFACTURERID, PP.PRODUCTNAME, PP.PRODUCTID, PA.PATCHTITLE_EN, PA.PATCHSEVERITY, " +
								"PSEVL.PATCH_SEVERITY_EN, PSTAL.PATCH_STATUS_EN, AP.SCANNEDAT " +
								"ORDER BY A.AGENTNAME, PM.MANUFACTURERNAME, PP.PRODUCTNAME, AP.SCANNEDAT DESC";

			if (!Criteria.AllSites)
			{
				sqlCmd = sqlCmd.Replace("1=1", Criteria.GetAgentsWhereClause("A", "VS"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 1=1 ", string.Empty);
			}

			if (!Criteria.AllManufacturerProducts)
			{
				sqlCmd = sqlCmd.Replace("2=2", Criteria.GetManufacturerProductWhereClause("PP"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 2=2 ", string.Empty);
			}

			if (!Criteria.AllPatchSeverity)
			{
				sqlCmd = sqlCmd.Replace("3=3", Criteria.GetPatchSeverityWhereClause("PA"));
			}
			else
			{
				sqlCmd = sqlCmd.Replace("AND 3=3 ", string.Empty);
			}

			// As in the applied detail method, this replacement only works if the search text
			// matches the template's ORDER BY verbatim.
			sqlCmd = sqlCmd.Replace("ORDER BY A.AGENTNAME, PM.MANUFACTURERNAME, PP.PRODUCTNAME, AP.SCANNEDAT DESC", Criteria.GetOrderByClause());
			// Replaces PATCHTITLE_EN, PATCH_SEVERITY_EN and PATCH_STATUS_EN with the chosen
			// language column, then uppercases the statement.
			sqlCmd = sqlCmd.Replace("_EN", "_" + LanguageCode).ToUpper();
			using (this.ConnectionBuilder.CreateImpersonator())
			{
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (IDbCommand cmd = connection.CreateCommand())
					{
						cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCmd);

						IDbDataParameter prm = cmd.CreateParameter();
						prm.ParameterName = "@STARTDATE";
						prm.DbType = DbType.DateTime;
						prm.Value = Criteria.StartDate;
						cmd.Parameters.Add(prm);

						IDbDataParameter prm2 = cmd.CreateParameter();
						prm2.ParameterName = "@ENDDATE";
						prm2.DbType = DbType.DateTime;
						prm2.Value = Criteria.EndDate;
						cmd.CommandTimeout = 600;
						cmd.Parameters.Add(prm2);

						Logger.Instance.Debug("get Missing Patches Detail Report - " + cmd.CommandText);

						using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
						{
							try
							{
								while (reader.Read())
								{
									// Rows are added one by one, so after a read error the list
									// holds every row converted before it.
									reportData.Add(
										new PatchesDetailReportData()
										{
											AgentName = reader["AGENTNAME"].ToString(),
											ManufacturerName = reader["MANUFACTURERNAME"].ToString(),
											ManufacturerID = int.Parse(reader["MANUFACTURERID"].ToString()),
											ProductName = reader["PRODUCTNAME"].ToString(),
											ProductID = int.Parse(reader["PRODUCTID"].ToString()),
											PatchTitle = reader["PATCHTITLE"].ToString(),
											PatchSeverity = int.Parse(reader["PATCHSEVERITY"].ToString()),
											PatchSeverityDescription = reader["PATCHSEVERITYDESCRIPTION"].ToString(),
											PatchStatusDescription = reader["PATCHSTATUSDESCRIPTION"].ToString(),
											ScannedAt = DateTime.Parse(reader["SCANNEDAT"].ToString())
										}
									);
								}
							}
							catch (Exception ex)
							{
								// Logged and swallowed, so the caller gets a partial list without
								// an exception.
								Logger.Instance.Error(ex, "Error obtaining data from Applied Patches Detail Report");
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns site, policy, localised alert text and creation time for alerts created in the
		/// date range. Unlike the patch reports, any failure is rethrown.
		/// </summary>
		public void GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, string languageCode)
		{
			reportData = new List<PatchAlertsReportData>();

			// The try covers building the SQL, connecting and reading, so even a bad language code
			// is logged before it is rethrown.
			try
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("SELECT VS.SITENAME AS SiteName, P.POLICYNAME_EN AS PolicyName,");
				sb.AppendLine("	PA.ALERT_EN AS AlertTitle, PA.CREATEDAT AS CreatedAt ");

				sb.AppendLine("FROM ZENVIVIO.SITE VS, ZENVIVIO.POLICY P, ZENVIVIO.ALERT PA ");
				sb.AppendLine("WHERE PA.CREATEDAT BETWEEN @STARTDATE AND @ENDDATE ");
				sb.AppendLine("AND P.POLICYGUID = PA.POLICYGUID ");
				sb.AppendLine("AND VS.SITEGUID = P.SITEGUID ");
				// Only alerts whose type lookup id is in this fixed list are returned.
				sb.AppendLine("AND PA.ALERTTYPELOOKUPID in (0,1,2,3,4,5,6) ");
				
				if (!Criteria.AllSites)
				{
					// With no placeholder here, the site clause is appended with its own AND and
					// line break. The alert table alias PA is passed where the patch reports pass
					// the agent alias.
					sb.AppendFormat("AND {0}{1}", Criteria.GetAgentsWhereClause("PA", "VS"), Environment.NewLine);
				}

				sb.AppendLine("ORDER BY SiteName ASC, PolicyName ASC, CreatedAt DESC");

				string sqlCmd;

				string languagePrefix = languageCode.Substring(0, 2);
				// Same letters-only guard as the detail reports, so only letters can reach the SQL
				// text.
				if (!languagePrefix.All(char.IsLetter))
					languagePrefix = "EN";
				// The replacement runs on the builder before ToString. There is no ToUpper here,
				// so the mixed-case aliases the reader looks up stay unchanged.
				sqlCmd = sb.Replace("_EN", "_" + languagePrefix).ToString();
				// The search text matches the ORDER BY line without its trailing line break, which
				// stays after the replacement.
				sqlCmd = sqlCmd.Replace("ORDER BY SiteName ASC, PolicyName ASC, CreatedAt DESC", Criteria.GetOrderByClause());
				using (this.ConnectionBuilder.CreateImpersonator())
				{
					using (IDbConnection connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();

						using (IDbCommand cmd = connection.CreateCommand())
						{
							cmd.CommandText = ConnectionBuilder.FormatSQLString(sqlCmd);

							IDbDataParameter prmStartDate = cmd.CreateParameter();
							prmStartDate.DbType = DbType.DateTime;
							prmStartDate.ParameterName = "@STARTDATE";
							prmStartDate.Value = Criteria.StartDate;
							cmd.Parameters.Add(prmStartDate);

							IDbDataParameter prmEndDate = cmd.CreateParameter();
							prmEndDate.DbType = DbType.DateTime;
							prmEndDate.ParameterName = "@ENDDATE";
							prmEndDate.Value = Criteria.EndDate;
							// No CommandTimeout is set here, so the provider default applies,
							// unlike the ten minutes used by the patch reports.
							cmd.Parameters.Add(prmEndDate);

							Logger.Instance.Debug("Get patch management alerts report:{0}{1}", Environment.NewLine, cmd.CommandText);

							using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
							{
								// There is no local try around reading, so a conversion error goes
								// straight to the outer catch.
								while (reader.Read())
								{
									// DateTime.Parse of a string without an offset gives an
									// Unspecified kind, which ToLocalTime treats as UTC before
									// converting.
									reportData.Add(
										new PatchAlertsReportData()
										{
											SiteName = reader["SiteName"].ToString(),
											PolicyName = reader["PolicyName"].ToString(),
											Alert = reader["AlertTitle"].ToString(),
											CreateAt = DateTime.Parse(reader["CreatedAt"].ToString()).ToLocalTime(),//GMT to local conversion
										}
									);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// One catch covers building, connecting and reading; any failure is logged and
				// raised again to the caller.
				Logger.Instance.Error(ex, "Error obtaining data from patch management alerts report");
				// A bare throw rethrows the original exception with its stack trace intact.
				throw;
			}
		}
		#endregion
	}
	#endregion
}
