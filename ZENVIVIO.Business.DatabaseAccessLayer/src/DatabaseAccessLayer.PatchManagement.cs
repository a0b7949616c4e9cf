/*
 * Reads and writes patch-management rows for the data-access class: patches, per-agent patch
 * states, manufacturers, products, severity and status lookups, and alerts. The other parts of the
 * class supply ConnectionBuilder, SanitizeLanguageCode, the _commands text cache and the summary
 * helpers. Most reads build SQL text, pass it with an anonymous parameter object to
 * ConnectionBuilder and map the rows to data objects; a few methods open their own impersonated
 * connection instead. Lists of policy GUIDs are inlined as quoted literals, while single values
 * travel as parameters. An agent-patch row counts as installed when its PATCHSTATUS equals
 * InstalledPatchStatus and as missing otherwise, and that split runs through the counts and lists
 * below.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data;

using Arsenal = Enterprise.Arsenal;
using DataAccessLayer = Enterprise.Arsenal.DatabaseAccessLayer;
using Logging = Enterprise.Logging;
using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer;
using GuidList = System.Collections.Generic.List<string>;
using Dapper;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : Arsenal.DatabaseAccessLayer.IDBAL, Arsenal.DatabaseAccessLayer.IPatchManagementDBAL
    {
        /// <summary>
        /// Status value that marks an AGENT_PATCH row as installed; every query here compares
        /// PATCHSTATUS against it, so equal means installed and any other value means missing.
        /// </summary>
        private const int InstalledPatchStatus = 5;

        #region IPatchManagementadbal Methods

        /// <summary>
        /// Returns one row per supported patch that has agent-patch rows in the given policies,
        /// with installed, missing and not-needed counts, and with title, URL and severity in the
        /// requested language. Any failure is logged and the method returns whatever was collected
        /// so far, which is an empty list if it failed before the first row.
        /// </summary>
        public List<Arsenal.Data.PatchData> GetLocalizedPatchesByPolicies(List<string> policyGuids, string languageCode)
        {
            List<Arsenal.Data.PatchData> list = new List<Arsenal.Data.PatchData>();
            try
            {
                // The two "1=1" tokens are placeholders for the policy GUID list, {0} takes the
                // statuses from GetProtectedStatusesForSQLQuery, and {1} takes the installed
                // status. The AGENTS_COUNT subquery has no link to the outer row, so it gives the
                // same total for every patch.
                string query = string.Format(@"SELECT PA.PATCHID AS PATCHID,PP.PRODUCTID AS PRODUCTID,PM.MANUFACTURERID AS MANUFACTURERID,PA.PATCHFILEDIGEST AS PATCHFILEDIGEST,PM.MANUFACTURERNAME AS MANUFACTURERNAME,PP.PRODUCTNAME AS PRODUCTNAME,PA.PATCHTITLE_EN AS PATCHTITLE,PA.PATCHURL_EN AS PATCHURL,PA.RELEASEDAT AS RELEASEDAT,PSEVL.PATCH_SEVERITY_EN AS PATCHSEVERITY,(SELECT COUNT(*) FROM ZENVIVIO.AGENT WHERE POLICYGUID IN (1=1) AND AGENTSTATUS IN {0}) AS AGENTS_COUNT,SUM(CASE WHEN AP.PATCHSTATUS <> {1} THEN 1 ELSE 0 END) AS MISSING_COUNT,SUM(CASE WHEN AP.PATCHSTATUS = {1} THEN 1 ELSE 0 END) AS INSTALLED_COUNT FROM ZENVIVIO.PATCH AS PA JOIN ZENVIVIO.AGENT_PATCH AS AP ON AP.PATCHID = PA.PATCHID JOIN ZENVIVIO.PATCH_MANUFACTURER AS PM ON PM.MANUFACTURERID = PA.MANUFACTURERID JOIN ZENVIVIO.PATCH_PRODUCT AS PP ON PP.PRODUCTID = PA.PRODUCTID JOIN ZENVIVIO.PATCH_SEVERITY_LOOKUP AS PSEVL ON PSEVL.PATCH_SEVERITYID = PA.PATCHSEVERITY JOIN ZENVIVIO.PATCH_STATUS_LOOKUP AS PSTAL ON PSTAL.PATCH_STATUSID = AP.PATCHSTATUS WHERE PM.NOTSUPPORTED = 0 AND PP.NOTSUPPORTED = 0 AND AP.POLICYGUID IN (1=1) GROUP BY PA.PATCHID,PP.PRODUCTID,PM.MANUFACTURERID,PA.PATCHFILEDIGEST,PM.MANUFACTURERNAME,PP.PRODUCTNAME,PA.PATCHTITLE_EN,PA.PATCHURL_EN,PA.RELEASEDAT,PSEVL.PATCH_SEVERITY_EN", ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery(), InstalledPatchStatus);

                //update dynamic where clause
                StringBuilder sb = new StringBuilder();
                // Builds a comma list of quoted GUIDs, doubling any single quote and turning a
                // null entry into an empty literal; for example ["a", "b'c", null] becomes
                // 'a','b''c',''.
                for (int i = 0; i < policyGuids.Count; i++)
                {
                    sb.AppendFormat("{0}'{1}'", i > 0 ? "," : string.Empty, (policyGuids[i] ?? string.Empty).Replace("'", "''"));
                }
                // Both placeholders receive the same list: the one in the agents subquery and the
                // one in the AP.POLICYGUID filter.
                query = query.Replace("1=1", sb.ToString());
                //update to language code
                query = query.Replace("_EN", "_" + SanitizeLanguageCode(languageCode)).ToUpper();

                // The impersonation scope is opened before the connection and disposed after it,
                // so the connection is built and used under it.
                using (ConnectionBuilder.CreateImpersonator())
                using (IDbConnection conn = ConnectionBuilder.BuildConnection())
                {
                    conn.Open();

                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = ConnectionBuilder.FormatSQLString(query);
                        Logging.Logger.Instance.Debug("Get GetLocalizedPatchesByPolicies - " + cmd.CommandText);

                        using (IDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                        {
                            //save policy agent count
                            var policyTotalAgentsCount = -1;

                            // Each row is one patch group, and columns are read by alias and
                            // parsed from their string form. A NULL id or count column therefore
                            // makes the parse throw, which ends the read through the catch below.
                            while (reader.Read())
                            {
                                Arsenal.Data.PatchData pd = new Arsenal.Data.PatchData();

                                pd.PatchID = long.Parse(reader["PATCHID"].ToString());
                                pd.ProductID = int.Parse(reader["PRODUCTID"].ToString());
                                pd.ManufacturerID = int.Parse(reader["MANUFACTURERID"].ToString());
                                pd.PatchDigest = reader["PATCHFILEDIGEST"].ToString();
                                pd.Manufacturer = reader["MANUFACTURERNAME"].ToString();
                                pd.Product = reader["PRODUCTNAME"].ToString();

                                //update policy agents count if required
                                if (policyTotalAgentsCount == -1)
                                {
                                    // AGENTS_COUNT is identical on every row, so it is parsed once
                                    // from the first row and reused; the value -1 only means it
                                    // has not been read yet.
                                    policyTotalAgentsCount = int.Parse(reader["AGENTS_COUNT"].ToString());
                                }

                                //calculate not installed + missing counts
                                pd.InstalledCount = int.Parse(reader["INSTALLED_COUNT"].ToString());
                                pd.MissingCount = int.Parse(reader["MISSING_COUNT"].ToString());
                                // Counts agents in the policies that have neither an installed nor
                                // a missing row for this patch; for example, 10 agents with 3
                                // installed and 4 missing leave 3 not needed.
                                pd.NotNeededCount = policyTotalAgentsCount - pd.InstalledCount - pd.MissingCount;

                                pd.ReleasedAt = reader["RELEASEDAT"].ToString();
                                pd.PatchName = reader["PATCHTITLE"].ToString();
                                pd.SeverityDesc = reader["PATCHSEVERITY"].ToString(); //resource String key
                                pd.Url = reader["PATCHURL"].ToString();
                                list.Add(pd);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers cannot tell a failure apart from a
                // policy set that has no patches.
                Logging.Logger.Instance.Error(ex, "Failed to get a list of patches.");
            }

            return list;
        }

        /// <summary>
        /// GetComputersWherePatchMissing
        /// </summary>
        /// <param name="patchID"></param>
        /// <param name="windowsPolicyGuids"></param>
        /// <returns></returns>
        public List<Arsenal.Data.ComputerByPatchData> GetComputersWherePatchMissing(long patchID, GuidList windowsPolicyGuids)
        {
            List<Arsenal.Data.ComputerByPatchData> list = new List<Arsenal.Data.ComputerByPatchData>();

            // Lists agents that have an AGENT_PATCH row for the patch whose status is anything but
            // installed. The status is concatenated in as a number, while the patch id goes in as
            // @PATCHID.
            string query = @"SELECT A.AGENTGUID AS GUID, A.AGENTNAME AS NAME, A.NOTE, AP.PATCHSTATUS FROM ZENVIVIO.AGENT A
				INNER JOIN ZENVIVIO.AGENT_PATCH AP ON A.AGENTGUID = AP.AGENTGUID WHERE AP.PATCHID = @PATCHID AND AP.PATCHSTATUS != " + 
                InstalledPatchStatus.ToString();
            object parameters = new { PATCHID = patchID };

            //For now, filter by windows policy
            if (windowsPolicyGuids.Count == 1)
            {
                // The policy filter is added only when exactly one GUID is given; with none or
                // with several, matching agents from every policy are returned.
                query += " AND AP.POLICYGUID = @POLICYGUID";
                // The parameter object is replaced whole, so it carries both names that the
                // extended query now uses.
                parameters = new { PATCHID = patchID, POLICYGUID = windowsPolicyGuids[0] };
            }
            list = ConnectionBuilder.GetQueryList<Arsenal.Data.ComputerByPatchData>(query, parameters);

            return list;
        }
        
        /// <summary>
        /// GetComputersWherePatchInstalled
        /// </summary>
        /// <param name="patchID"></param>
        /// <param name="windowsPolicyGuids"></param>
        /// <returns></returns>
        public List<Arsenal.Data.ComputerByPatchData> GetComputersWherePatchInstalled(long patchID, GuidList windowsPolicyGuids)
        {
            List<Arsenal.Data.ComputerByPatchData> list = new List<Arsenal.Data.ComputerByPatchData>();

            // Same query as the missing-patch list with the status test inverted, so for one patch
            // and one policy the two methods split the agent-patch rows between them.
            string query = @"SELECT A.AGENTGUID AS GUID, A.AGENTNAME AS NAME, A.NOTE, AP.PATCHSTATUS FROM ZENVIVIO.AGENT A
				INNER JOIN ZENVIVIO.AGENT_PATCH AP ON A.AGENTGUID = AP.AGENTGUID WHERE AP.PATCHID = @PATCHID AND AP.PATCHSTATUS = " +
                InstalledPatchStatus.ToString();

            object parameters = new { PATCHID = patchID };

            //For now, filter by windows policy
            if (windowsPolicyGuids.Count == 1)
            {
                // Same single-GUID rule as the missing-patch list: any other count leaves the
                // policy unfiltered.
                query += " AND AP.POLICYGUID = @POLICYGUID";
                parameters = new { PATCHID = patchID, POLICYGUID = windowsPolicyGuids[0] };
            }

            list = ConnectionBuilder.GetQueryList<Arsenal.Data.ComputerByPatchData>(query, parameters);

            return list;
        }

        /// <summary>
        /// GetComputersWherePatchNotNeeded
        /// </summary>
        /// <returns></returns>
        public List<Arsenal.Data.ComputerByPatchData> GetComputersWherePatchNotNeeded(long patchID, GuidList windowsPolicyGuids)
        {
            List<Arsenal.Data.ComputerByPatchData> list = new List<Arsenal.Data.ComputerByPatchData>();

            StringBuilder sb = new StringBuilder();
            // Same quoted, quote-doubled GUID list as in GetLocalizedPatchesByPolicies; it is used
            // twice in the query below.
            for (int i = 0; i < windowsPolicyGuids.Count; i++)
            {
                sb.AppendFormat("{0}'{1}'", i > 0 ? "," : string.Empty, (windowsPolicyGuids[i] ?? string.Empty).Replace("'", "''"));
            }

            // Selects agents in the listed policies, with a status from
            // GetProtectedStatusesForSQLQuery, that have no AGENT_PATCH row for this patch in
            // those policies. Unlike the installed and missing lists, every GUID given is applied
            // here.
            string query = @"SELECT A.AGENTNAME AS NAME, A.AGENTGUID AS GUID, A.NOTE FROM ZENVIVIO.AGENT AS A
				WHERE A.POLICYGUID IN (" + sb.ToString() + ") AND AGENTSTATUS IN " + ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery() + " AND A.AGENTGUID NOT IN \r\n\t\t\t\t" +
                "(SELECT AA.AGENTGUID FROM ZENVIVIO.AGENT AS AA JOIN ZENVIVIO.AGENT_PATCH AS AP ON AP.AGENTGUID = AA.AGENTGUID\r\n\t\t\t\t" +
                "AND AP.POLICYGUID IN (" + sb.ToString() + ") AND AP.PATCHID = @PATCHID)";

            // Only @PATCHID is a parameter; the GUIDs and statuses are already literal text.
            list = ConnectionBuilder.GetQueryList<Arsenal.Data.ComputerByPatchData>(query, new { PATCHID = patchID });
            
            return list;
        }

    /// <summary>
    /// SavePatch
    /// </summary>
    /// <param name="patch"></param>
    public void SavePatch(DataAccessLayer.PatchDAO patch)
    {
        // The lookup select and a lambda that projects the DAO's PATCHID into @PATCHID are passed,
        // with the DAO, to ConnectionBuilder.UpdateOrInsert.
        ConnectionBuilder.UpdateOrInsert(@"SELECT PATCHID FROM ZENVIVIO.PATCH WHERE PATCHID = @PATCHID",
p => new { PATCHID = p.PATCHID }, patch);
    }

    /// <summary>
    /// SavePatches
    /// </summary>
    /// <param name="patches"></param>
    public void SavePatches(List<DataAccessLayer.PatchDAO> patches)
    {
        // Uses the same PATCHID lookup and key projection as SavePatch, applied to a list through
        // UpdateOrInsertList.
        ConnectionBuilder.UpdateOrInsertList(@"SELECT PATCHID FROM ZENVIVIO.PATCH WHERE PATCHID = @PATCHID", p => new { PATCHID = p.PATCHID }, patches);
    }

    /// <summary>
    /// SaveAgent_Patch
    /// </summary>
    /// <param name="agentPatch"></param>
    public void SaveAgent_Patch(DataAccessLayer.Agent_PatchDAO agentPatch)
    {
        // Agent-patch rows are keyed on MISSINGPATCHID rather than on the agent and patch id pair.
        ConnectionBuilder.UpdateOrInsert(@"SELECT MISSINGPATCHID FROM ZENVIVIO.AGENT_PATCH WHERE MISSINGPATCHID = @MISSINGPATCHID",
ap => new { MISSINGPATCHID = ap.MISSINGPATCHID }, agentPatch);
    }

    /// <summary>
    /// SaveAgent_Patches
    /// </summary>
    /// <param name="agentPatches"></param>
    public void SaveAgent_Patches(List<DataAccessLayer.Agent_PatchDAO> agentPatches)
    {
        // Uses the same MISSINGPATCHID key as SaveAgent_Patch, applied to a list.
        ConnectionBuilder.UpdateOrInsertList(@"SELECT MISSINGPATCHID FROM ZENVIVIO.AGENT_PATCH WHERE MISSINGPATCHID = @MISSINGPATCHID",
a => new { MISSINGPATCHID = a.MISSINGPATCHID }, agentPatches);
    }

    /// <summary>
    /// DeleteAgentPatch
    /// </summary>
    /// <param name="agentGUID"></param>
    /// <param name="fileDigest"></param>
    public void DeleteAgentPatch(string agentGUID, string fileDigest)
    {
        // Resolves the digest to a patch id first, because both tables below are matched by
        // PATCHID rather than by digest.
        long patchID = ConnectionBuilder.GetQuery<long>(
            "SELECT PATCHID FROM ZENVIVIO.PATCH WHERE PATCHFILEDIGEST = @FILEDIGEST", new { FILEDIGEST = fileDigest });

        // Zero is taken to mean there is no patch with that digest, in which case nothing is
        // deleted.
        if (patchID != 0)
        {
            string query = @"DELETE FROM ZENVIVIO.AGENT_PATCH WHERE AGENTGUID = @AGENTGUID AND PATCHID = @PATCHID";
            string alertQuery = @"DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID AND PATCHID = @PATCHID";
            object parameters = new { AGENTGUID = agentGUID, PATCHID = patchID };
            // The agent's patch row and its alerts for the same patch go in one DeleteFrom call,
            // and each statement gets the same parameter object.
            ConnectionBuilder.DeleteFrom(new string[] { query, alertQuery }, parameters, parameters);
        }
    }

    /// <summary>
    /// SaveAlert
    /// </summary>
    /// <param name="alert"></param>
    public void SaveAlert(DataAccessLayer.AlertDAO alert)
    {
        // Unlike the other upserts here, the lookup text is passed through FormatSQLString before
        // use; the key is ALERTID.
        ConnectionBuilder.UpdateOrInsert(
            ConnectionBuilder.FormatSQLString ("SELECT ALERTID FROM ZENVIVIO.ALERT WHERE ALERTID = @ALERTID"), a => new { ALERTID = a.ALERTID }, alert);
    }

        /// <summary>
        /// GetMissingPatchesForAgent
        /// </summary>
        /// <param name="agentGUID"></param>
        /// <returns></returns>
        public List<string> GetMissingPatchesForAgent(string agentGUID)
        {
            string commandText;
            // _commands caches built statement text by name, so the text is assembled once and
            // later calls reuse it; only the parameters change between calls.
            if (!_commands.TryGetValue("GetMissingPatchesForAgent", out commandText))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT P.PATCHFILEDIGEST FROM ZENVIVIO.PATCH P");
                sb.AppendLine("INNER JOIN ZENVIVIO.AGENT_PATCH AP");
                sb.AppendLine("ON P.PATCHID = AP.PATCHID");
                sb.AppendLine("WHERE AP.AGENTGUID = @AGENTGUID");
                // Returns file digests, not ids, of the agent's patches whose status is not
                // installed.
                sb.AppendLine("AND AP.PATCHSTATUS != @PATCHSTATUS");

                commandText = sb.ToString();
                _commands.Add("GetMissingPatchesForAgent", commandText);
            }

            // The status travels here as @PATCHSTATUS rather than being concatenated in, as it is
            // in the per-patch agent lists.
            return ConnectionBuilder.GetQueryList<string>(commandText, new { AGENTGUID = agentGUID, PATCHSTATUS = InstalledPatchStatus });
        }

        /// <summary>
        /// GetInstalledPatchesForAgent
        /// </summary>
        /// <param name="agentGUID"></param>
        /// <returns></returns>
        public List<string> GetInstalledPatchesForAgent(string agentGUID)
        {
            string commandText;
            if (!_commands.TryGetValue("GetInstalledPatchesForAgent", out commandText))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT P.PATCHFILEDIGEST FROM ZENVIVIO.PATCH P");
                sb.AppendLine("INNER JOIN ZENVIVIO.AGENT_PATCH AP");
                sb.AppendLine("ON P.PATCHID = AP.PATCHID");
                sb.AppendLine("WHERE AP.AGENTGUID = @AGENTGUID");
                // Same statement as the missing list with "=" in place of "!=", so it returns
                // digests of installed patches.
                sb.AppendLine("AND AP.PATCHSTATUS = @PATCHSTATUS");

                commandText = sb.ToString();
                _commands.Add("GetInstalledPatchesForAgent", commandText);
            }

            return ConnectionBuilder.GetQueryList<string>(commandText, new { AGENTGUID = agentGUID, PATCHSTATUS = InstalledPatchStatus });
        }

        /// <summary>
        /// GetPatchesForAgent
        /// </summary>
        /// <param name="agentGUID"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public List<Arsenal.Data.AgentPatchData> GetPatchesForAgent(string agentGUID, string languageCode)
        {
            List<Arsenal.Data.AgentPatchData> list = new List<Arsenal.Data.AgentPatchData>();

            string commandText;
            // The cache key includes the raw language code because the cached text differs per
            // language; two codes that sanitize to the same value get separate entries with
            // identical text.
            if (!_commands.TryGetValue("GetPatchesForAgent" + languageCode, out commandText))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT P.PATCHID, PM.MANUFACTURERNAME MANUFACTURER, PP.PRODUCTNAME PRODUCT,");
                sb.AppendLine("	P.RELEASEDAT, P.PATCHTITLE_EN PATCHNAME, PSEVL.PATCH_SEVERITY_EN SEVERITYDESC,");
                sb.AppendLine("	P.PATCHURL_EN URL, PSTSL.PATCH_STATUS_EN PATCHSTATUSDESC, AP.PATCHSTATUS PATCHSTATUS,");
                sb.AppendLine("	AP.ISHIDDEN ISHIDDEN");
                sb.AppendLine("FROM ZENVIVIO.AGENT_PATCH AS AP");
                sb.AppendLine("JOIN ZENVIVIO.PATCH AS P ON P.PATCHID = AP.PATCHID");
                sb.AppendLine("JOIN ZENVIVIO.PATCH_MANUFACTURER AS PM ON PM.MANUFACTURERID = P.MANUFACTURERID");
                sb.AppendLine("JOIN ZENVIVIO.PATCH_PRODUCT AS PP ON PP.PRODUCTID = P.PRODUCTID");
                sb.AppendLine("JOIN ZENVIVIO.PATCH_SEVERITY_LOOKUP AS PSEVL ON PSEVL.PATCH_SEVERITYID = P.PATCHSEVERITY");
                sb.AppendLine("JOIN ZENVIVIO.PATCH_STATUS_LOOKUP AS PSTSL ON PSTSL.PATCH_STATUSID = AP.PATCHSTATUS");
                sb.AppendLine("WHERE ");
                // Only the product's NOTSUPPORTED flag filters rows here; hidden rows are still
                // returned, flagged by ISHIDDEN.
                sb.AppendLine("	PP.NOTSUPPORTED = 0 AND AP.AGENTGUID = @AGENTGUID");

                // The column aliases stay fixed, while the "_EN" source columns for title,
                // severity, URL and status are switched to the requested language.
                commandText = sb.Replace("_EN", "_" + SanitizeLanguageCode(languageCode)).ToString();
                _commands.Add("GetPatchesForAgent" + languageCode, commandText);
            }

            list = ConnectionBuilder.GetQueryList<Arsenal.Data.AgentPatchData>(commandText, new { AGENTGUID = agentGUID });

            //clean up date format
            list.ForEach(apd =>
            {
                // Rewrites each release date into the current culture's short date form. A value
                // DateTime.Parse cannot read throws out of the method, since nothing here catches
                // it.
                apd.ReleasedAt = DateTime.Parse(apd.ReleasedAt).ToShortDateString();
            });

            return list;
        }

        /// <summary>
        /// Returns manufacturer rows, either all of them or only the supported ones.
        /// </summary>
        public List<DataAccessLayer.PatchManufacturerDAO> GetAllPatchManufacturers(bool includingNotSupported)
        {
            // With includingNotSupported false, the clause keeps rows whose NOTSUPPORTED equals
            // the passed false; with true, no clause is added and the parameter goes unused.
            var whereClause = includingNotSupported ? string.Empty : "WHERE NOTSUPPORTED = @NOTSUPPORTED";

            return ConnectionBuilder.GetQueryList<DataAccessLayer.PatchManufacturerDAO>
                ("ZENVIVIO.PATCH_MANUFACTURER", whereClause, new { NOTSUPPORTED = includingNotSupported });
        }

        public List<DataAccessLayer.PatchProductDAO> GetAllPatchProducts(bool includingNotSupported)
        {
            // Same rule as GetAllPatchManufacturers, applied to products.
            var whereClause = includingNotSupported ? string.Empty : "WHERE NOTSUPPORTED = @NOTSUPPORTED";

            return ConnectionBuilder.GetQueryList<DataAccessLayer.PatchProductDAO>
                ("ZENVIVIO.PATCH_PRODUCT", whereClause, new { NOTSUPPORTED = includingNotSupported });
        }

        /// <summary>
        /// UpdatePatchManufacturersAndProducts
        /// </summary>
        /// <param name="manufacturersList"></param>
        /// <param name="productList"></param>
        /// <returns></returns>
        public bool UpdatePatchManufacturersAndProducts(List<DataAccessLayer.PatchManufacturerDAO> manufacturersList, List<DataAccessLayer.PatchProductDAO> productList)
        {
            // Holds the sum of the counts returned by the two UpdateOrInsertList calls, which is
            // compared at the end with the number of items given.
            var result = 0;
            // One UTC timestamp is passed to both list writes, so manufacturers and products saved
            // together carry the same time.
            var datetime = DateTime.UtcNow;

            try
            {
                // After the products are saved, every patch of each product is re-pointed to that
                // product's manufacturer, which keeps PATCH in line with PATCH_PRODUCT.
                string query = @"UPDATE ZENVIVIO.PATCH SET MANUFACTURERID = @MANUFACTURERID WHERE PRODUCTID = @PRODUCTID";
                query = ConnectionBuilder.FormatSQLString(query);

                using (ConnectionBuilder.CreateImpersonator())
                using (IDbConnection conn = ConnectionBuilder.BuildConnection())
                {
                    conn.Open();
                    // All writes share one transaction, so a failure in any of them rolls back the
                    // manufacturers, products and patch updates together.
                    using (IDbTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            result = ConnectionBuilder.UpdateOrInsertList(conn, transaction, @"SELECT MANUFACTURERID FROM ZENVIVIO.PATCH_MANUFACTURER WHERE MANUFACTURERID = @MANUFACTURERID",
m => new { MANUFACTURERID = m.MANUFACTURERID },
manufacturersList, datetime);

                            // Products are optional; with none, only manufacturers are written and
                            // the patch update loop is skipped.
                            if (productList != null && productList.Count > 0)
                            {
                                result += ConnectionBuilder.UpdateOrInsertList(conn, transaction, @"SELECT PRODUCTID FROM ZENVIVIO.PATCH_PRODUCT WHERE PRODUCTID = @PRODUCTID",
p => new { PRODUCTID = p.PRODUCTID },
productList, datetime);


                                foreach (var pm in productList)
                                {
                                    // Runs through Dapper on the same connection and transaction,
                                    // one statement per product.
                                    conn.Execute(query, new { MANUFACTURERID = pm.ManufacturerID, PRODUCTID = pm.PRODUCTID }, transaction);
                                }
                            }
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.Instance.Error(ex, "Failed to commit transaction in UpdatePatchManufacturersAndProducts");
                            // Resetting the count makes the final comparison fail for any
                            // non-empty input after a rollback.
                            result = 0;
                            transaction.Rollback();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches failures that happen before the transaction starts, such as opening the
                // connection; result stays 0.
                Logging.Logger.Instance.Error(e, "Failed to update PM Manufacturers and Products records in db.");
            }

            // Returns true only when every item was counted; for example, 3 manufacturers and 5
            // products need a result of 8, and a null list counts as 0 items.
            return result == (manufacturersList != null ? manufacturersList.Count : 0) + (productList != null ? productList.Count : 0);
        }

        /// <summary>
        /// GetAllPatchSeverities
        /// </summary>
        /// <returns></returns>
        public List<DataAccessLayer.PatchSeverityLookupDAO> GetAllPatchSeverities()
        {
            var whereClause = string.Empty;

            // No row filter is applied; the null second argument and the empty clause are passed
            // as they stand to the GetQueryList overload.
            return ConnectionBuilder.GetQueryList<DataAccessLayer.PatchSeverityLookupDAO>("ZENVIVIO.PATCH_SEVERITY_LOOKUP", null, whereClause, new object());
        }

        /// <summary>
        /// GetAllPatches
        /// </summary>
        /// <returns></returns>
        public List<DataAccessLayer.PatchDAO> GetAllPatches()
        {
            var whereClause = string.Empty;

            // Loads every patch row, using the same unfiltered overload as GetAllPatchSeverities.
            return ConnectionBuilder.GetQueryList<DataAccessLayer.PatchDAO>("ZENVIVIO.PATCH", null, whereClause, new object());
        }

        /// <summary>
        /// GetAllPatchStatuses
        /// </summary>
        /// <returns></returns>
        public List<DataAccessLayer.PatchStatusLookupDAO> GetAllPatchStatuses()
        {
            var whereClause = string.Empty;

            // Loads every status lookup row, with no filter.
            return ConnectionBuilder.GetQueryList<DataAccessLayer.PatchStatusLookupDAO>("ZENVIVIO.PATCH_STATUS_LOOKUP", null, whereClause, new object());
        }

        /// <summary>
        /// GetPatchManagementSummaryData
        /// </summary>
        /// <param name="policyGuids"></param>
        /// <param name="summaryDataset"></param>
        public void GetPatchManagementSummaryData(List<string> policyGuids, ref Arsenal.Data.PatchManagementSummaryData summaryDataset)
        {
            // Fills summaryDataset in place; errors are logged and swallowed, so it may come back
            // partly filled or untouched.
            try
            {
                using (ConnectionBuilder.CreateImpersonator())
                using (IDbConnection conn = ConnectionBuilder.BuildConnection())
                {
                    conn.Open(); //open

                    //build criteria as policy guid based (for current logic it is 1 domain with all policyGuids filter) 
                    Arsenal.Reporting.UI.ReportCriteria criteria = new Arsenal.Reporting.UI.ReportCriteria
                    {
                        AllSites = false,
                        Sites = new List<Arsenal.Reporting.UI.SiteCriteria> {
                           new Arsenal.Reporting.UI.SiteCriteria {
                               // All policy GUIDs go into a single site entry of the criteria that
                               // is passed to both helpers.
                               PolicyGuids = policyGuids
                            }
                        }
                    };

                    //get computers count for level of patch management (patched, unpatched, +ignored)
                    GetComputersCountForPatchLevel(conn, criteria, ref summaryDataset);
                    // The severity query runs only when UnpatchedVsPatched has at least two rows
                    // and the one at index 1 has a non-zero ComputersCount.
                    if (summaryDataset.UnpatchedVsPatched.Rows.Count > 1 && summaryDataset.UnpatchedVsPatched[1].ComputersCount > 0)
                    {
                        //get patch count by severity - if there are unpatched computers only
                        GetPatchCountBySeverityForMissingPatches(conn, criteria, ref summaryDataset);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.Instance.Error(ex, "Failed to get a PatchManagementSummaryData.");
            }
        }

        #endregion
        
        /// <summary>
        /// Returns alert texts from the column named ALERT_ plus the sanitized, upper-cased code,
        /// newest first, filtered by policy unless policyGUID is null or empty.
        /// </summary>
        public List<string> GetAlerts(string policyGUID, string languageCode)
        {
            var whereClause = string.IsNullOrEmpty(policyGUID) ? "ORDER BY UPDATEDAT DESC" : "WHERE POLICYGUID = @POLICYGUID ORDER BY UPDATEDAT DESC";

            return ConnectionBuilder.GetQueryList<string>("ZENVIVIO.ALERT",
                                                                      "ALERT_" + SanitizeLanguageCode(languageCode).ToUpper(),
                                                                      whereClause, new { POLICYGUID = policyGUID });
        }

        /// <summary>
        /// GetAlertDAOs
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="guid"></param>
        /// <param name="qualifiedAlertTypes"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public List<Arsenal.DatabaseAccessLayer.AlertDAO> GetAlertDAOs(Arsenal.Data.ScopeEnum scope, string guid,
            Arsenal.Data.AlertTypeEnum[] qualifiedAlertTypes, string languageCode)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@"SELECT * FROM ZENVIVIO.ALERT", languageCode.Substring(0, 2).ToUpper());

            //build in clause
            string alertTypes = string.Join(",", qualifiedAlertTypes.Select(at => ((int)at).ToString()).ToArray());

            // Alert types are inlined as integers, so types with values 3 and 7 give IN (3,7). The
            // scope decides whether @GUID is matched against POLICYGUID, against AGENTGUID, or not
            // used at all.
            switch (scope)
            {
                case Arsenal.Data.ScopeEnum.Policy:
                    sb.AppendFormat(" WHERE POLICYGUID = @GUID AND ALERTTYPELOOKUPID IN ({0})", alertTypes);
                    break;
                case Arsenal.Data.ScopeEnum.Agent:
                    sb.AppendFormat(" WHERE AGENTGUID = @GUID AND ALERTTYPELOOKUPID IN ({0})", alertTypes);
                    break;
                // Any other scope ignores guid and filters by alert type only.
                default:
                    sb.AppendFormat(" WHERE ALERTTYPELOOKUPID IN ({0})", alertTypes);
                    break;
            }

            // Orders alerts newest first, as in GetAlerts.
            sb.Append(" ORDER BY UPDATEDAT DESC");
            string query = sb.ToString();

            Logging.Logger.Instance.Debug("Get GetAlertDAOs - {0}", query);

            // guid is always passed, even when the statement contains no @GUID.
            return ConnectionBuilder.GetQueryList<Arsenal.DatabaseAccessLayer.AlertDAO>(query, new { GUID = guid });
        }
    }
}
