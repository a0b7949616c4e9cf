/*
 * Runs the database reads and writes for agents, installers, device-control and web-content audit
 * history, threat details and threat categories, mostly through ConnectionBuilder with
 * Dapper-style anonymous parameter objects. Changes that touch several tables, such as reassigning
 * agents to a policy, purging a dead agent or removing an installer, are built as lists of
 * statements and passed together to UpdatesInTransaction. A few queries build IN lists by joining
 * quote-doubled strings into the SQL text instead of binding parameters. GetAllInstallers saves
 * back through SaveInstaller any installer its own check marks inactive, and
 * GetAgentsWhichStoppedToRoam caches its SQL in the shared _commands dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.DatabaseAccessLayer.Types;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;
using Enterprise.Arsenal;
using Enterprise.Logging;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    /// <summary>
    /// DatabaseAccessLayer Class for Database Interaction
    /// </summary>
    public partial class DatabaseAccessLayer : Enterprise.Arsenal.DatabaseAccessLayer.IDBAL, IPatchManagementDBAL
    {
        /// <summary>
        /// Moves the given agents, their patch rows and their alerts to one policy, then optionally
        /// queues an UpdatePolicy deferred work item for the affected agents that qualify.
        /// </summary>
        public void ReassignAgentsToPolicy(List<string> agentGuids, string policyGuidToBeAssigned, bool generateUpdatePolicyDeferredWork)
        {
            // Each GUID is put in single quotes with any embedded quote doubled, so ["a", "b'c"]
            // becomes 'a','b''c'. A null GUID becomes '' because the null-conditional yields null,
            // which interpolates as nothing. Callers must pass at least one GUID, because an empty
            // list leaves the SQL as IN ().
            string inClause = string.Join(",", agentGuids.Select(g => $"'{g?.Replace("'", "''")}'").ToArray());
            // The same inClause is reused for the agent, patch and alert tables, so all three are
            // filtered on the same set of agents.
            string sqlUpdateAgent =         $"UPDATE ZENVIVIO.AGENT SET POLICYGUID = @POLICYGUID, UPDATEDAT = @UTCNOW WHERE AGENTGUID IN ({inClause})";
            string sqlUpdateAgentsPatches = $"UPDATE ZENVIVIO.AGENT_PATCH SET POLICYGUID = @POLICYGUID, UPDATEDAT = @UTCNOW WHERE AGENTGUID IN ({inClause})";
            string sqlUpdateServerAlerts =  $"UPDATE ZENVIVIO.ALERT       SET POLICYGUID = @POLICYGUID, UPDATEDAT = @UTCNOW WHERE AGENTGUID IN ({inClause})";
            // One parameter object serves all three statements, so every updated row gets the same
            // UTCNOW timestamp and the same policy GUID.
            var parameter = new { POLICYGUID = policyGuidToBeAssigned, UTCNOW = DateTime.UtcNow };
            var statements = new List<DapperSqlStatement>()
            {
                new DapperSqlStatement(){ Command = sqlUpdateAgent, Parameter = parameter },
                new DapperSqlStatement(){ Command = sqlUpdateAgentsPatches, Parameter = parameter },
                new DapperSqlStatement(){ Command = sqlUpdateServerAlerts, Parameter = parameter }
            };

            // The check below treats any positive count returned for the batch as success.
            int rowsAffected = this.ConnectionBuilder.UpdatesInTransaction(statements);

            if (rowsAffected > 0)  // Only create the deferred work item if we were able to update 1 or more agents in the above ( OR statement )
            {
                if (generateUpdatePolicyDeferredWork)
                {
                    // The returned string is placed directly after IN with no added parentheses,
                    // so it must already supply its own list syntax.
                    var protectedStatuses = AgentStatusEnumExtensions.GetProtectedStatusesForSQLQuery();
                    // An agent qualifies if its status is in the protected set or its SKU equals
                    // the integer value of the MAV product code. Agents that were just reassigned
                    // but match neither condition get no deferred item.
                    string sqlGetProtectedAgents = $"SELECT AGENTGUID FROM ZENVIVIO.AGENT WHERE AGENTGUID IN ({inClause}) AND (AGENTSTATUS IN {protectedStatuses} OR AGENTSKU = {(int)ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum.MAV})";
                    var ags = ConnectionBuilder.GetQueryList<string>(sqlGetProtectedAgents, new { });

                    var dwItems = new List<DeferredWorkItemDTO>();
                    if (ags.Count > 0)
                    {
                        foreach (var guid in ags)
                        {
                            // Each item carries empty DATA and starts with both ping and notify
                            // flags false.
                            dwItems.Add(new DeferredWorkItemDTO() { DEFERREDWORKITEMTYPEID = (int)DeferredWorkItemTypeEnum.UpdatePolicy, AGENTGUID = guid, DATA = string.Empty, PINGATTEMPTED = false, AGENTNOTIFYSUCCESS = false });
                        }

                        // The lookup is keyed by agent GUID and work item type. That pair is what
                        // UpdateOrInsertList uses to find an existing item for the agent before it
                        // writes.
                        ConnectionBuilder.UpdateOrInsertList<DeferredWorkItemDTO>("SELECT DEFERREDWORKITEMID FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE AGENTGUID = @AGUID AND DEFERREDWORKITEMTYPEID = @DEFERREDTYPEID", (dwi) => new { 
                            AGUID = dwi.AGENTGUID, 
                            DEFERREDTYPEID = dwi.DEFERREDWORKITEMTYPEID 
                        }, dwItems);
                    }
                }
            }
        }
        /// <summary>
        /// Removes an agent's event data in chunks, deletes its other agent-level rows, and
        /// rewrites its AGENT row with status ComputerDead.
        /// </summary>
        public void PurgeAgentDataAndMarkAsDead(AgentData agent, int chunkSizeToPurge)
        {
            Logger.Instance.Verbose("PurgeAgentDataAndMarkAsDead for agent '{0}'", agent.AGENTGUID);
            try
            {
                // The impersonator is created before the connection and disposed after it, so the
                // connection is opened and closed while the impersonator is still alive.
                using (var c = this.ConnectionBuilder.CreateImpersonator())
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    // The loop body only logs. All purging happens inside PurgeAgentEvents, which
                    // receives the open connection and chunkSizeToPurge on every call and is
                    // called again until it returns false.
                    while (this.PurgeAgentEvents(connection, chunkSizeToPurge, agent.AGENTGUID))
                    {
                        Logger.Instance.Verbose("More data is available for purging ...");
                    }

                    //Delete other data at the agent level
                    var parameter = new { AGENTGUID = agent.AGENTGUID };
                    // These deletes, and the AGENT update added later, go through
                    // UpdatesInTransaction rather than the connection opened above.
                    var statements = new List<DapperSqlStatement>()
                    {
                        new DapperSqlStatement(){ Command = "DELETE FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE AGENTGUID = @AGENTGUID", Parameter = parameter },
                        new DapperSqlStatement(){ Command = "DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM WHERE AGENTGUID = @AGENTGUID", Parameter = parameter },
                        new DapperSqlStatement(){ Command = "DELETE FROM ZENVIVIO.ALERT WHERE AGENTGUID = @AGENTGUID", Parameter = parameter },
                        new DapperSqlStatement(){ Command = "DELETE FROM ZENVIVIO.AGENT_PATCH WHERE AGENTGUID = @AGENTGUID", Parameter = parameter }
                    };

                    // Only these ten values are copied from the incoming agent, plus the
                    // ComputerDead status. Every other column named in the UPDATE below gets
                    // whatever a freshly built AgentData holds, so counters, detection dates and
                    // address fields on the dead record are overwritten.
                    var _agentData = new AgentData()
                    {
                        AGENTGUID = agent.AGENTGUID,
                        AGENTDOMAIN = agent.AGENTDOMAIN,
                        AGENTMAGICNUMBER = agent.AGENTMAGICNUMBER,
                        AGENTNAME = agent.AGENTNAME,
                        POLICYGUID = agent.POLICYGUID,
                        AGENTOS = agent.AGENTOS,
                        AGENTSTATUSENUM = AgentStatusEnum.ComputerDead,
                        CREATEDAT = agent.CREATEDAT,
                        FOREIGNAGENTGUID = agent.FOREIGNAGENTGUID,
                        MACADDRESS = agent.MACADDRESS
                    };

                    // Every listed column is set from _agentData, and the row is matched on
                    // AGENTGUID.
                    string updateCommand = @"UPDATE ZENVIVIO.AGENT SET
						AGENTNAME = @AGENTNAME
						,AGENTDOMAIN = @AGENTDOMAIN
						,AGENTIP = @AGENTIP
						,AGENTPORT = @AGENTPORT
						,AGENTMAGICNUMBER = @AGENTMAGICNUMBER
						,AGENTDWQSTATUS = @AGENTDWQSTATUS
						,AGENTSTATUS = @AGENTSTATUS
						,SCANPERCENT = @SCANPERCENT
						,DISPOSITIONING_NEEDED = @DISPOSITIONING_NEEDED
						,NEEDSREBOOT = @NEEDSREBOOT
						,POLICYGUID = @POLICYGUID
						,AGENTVERSION = @AGENTVERSION
						,LASTAGENTVERSIONCHECKAT = @LASTAGENTVERSIONCHECKAT
						,SOFTWAREAVAILABLE = @SOFTWAREAVAILABLE
						,THREATDEFVERSION = @THREATDEFVERSION
						,BEETLE_THREATDEFVERSION = @BEETLE_THREATDEFVERSION
						,LASTTHREATDEFVERSIONCHECKAT = @LASTTHREATDEFVERSIONCHECKAT
						,THREATDEFAVAILABLE = @THREATDEFAVAILABLE
						,LASTCONTACTAT = @LASTCONTACTAT
						,LASTSCANCOMPLETEAT = @LASTSCANCOMPLETEAT
						,LASTDETECTIONAT = @LASTDETECTIONAT
						,LASTSEVEREDETECTIONAT = @LASTSEVEREDETECTIONAT
						,LASTHIGHDETECTIONAT = @LASTHIGHDETECTIONAT
						,LASTELEVATEDDETECTIONAT = @LASTELEVATEDDETECTIONAT
						,LASTMODERATEDETECTIONAT = @LASTMODERATEDETECTIONAT
						,LASTLOWDETECTIONAT = @LASTLOWDETECTIONAT
						,THREATSFOUNDLASTSCAN = @THREATSFOUNDLASTSCAN
						,MOSTSEVERELEVELFOUND = @MOSTSEVERELEVELFOUND
						,SEVERETHREATSFOUND = @SEVERETHREATSFOUND
						,HIGHTHREATSFOUND = @HIGHTHREATSFOUND
						,ELEVATEDTHREATSFOUND = @ELEVATEDTHREATSFOUND
						,MODERATETHREATSFOUND = @MODERATETHREATSFOUND
						,LOWTHREATSFOUND = @LOWTHREATSFOUND
						,REGISTRYSCANNED = @REGISTRYSCANNED
						,COOKIESSCANNED = @COOKIESSCANNED
						,FILESSCANNED = @FILESSCANNED
						,PROCESSESSCANNED = @PROCESSESSCANNED
						,TOTALSCANNED = @TOTALSCANNED
						,REGISTRYFOUND = @REGISTRYFOUND
						,COOKIESFOUND = @COOKIESFOUND
						,FILESFOUND = @FILESFOUND
						,PROCESSESFOUND = @PROCESSESFOUND
						,TOTALFOUND = @TOTALFOUND
						,SCANELAPSEDSECONDS = @SCANELAPSEDSECONDS
						,AGENTOS = @AGENTOS
						,AGENTOSCODE = @AGENTOSCODE
						,LANGUAGECODE = @LANGUAGECODE
						,ARCHIVESSCANNED = @ARCHIVESSCANNED
						,ARCHIVESFOUND = @ARCHIVESFOUND
						,ROOTKITSSCANNED = @ROOTKITSSCANNED
						,ROOTKITSFOUND = @ROOTKITSFOUND
						,LOGGEDINUSER = @LOGGEDINUSER
						,NOTE = @NOTE
						,UPDATEDAT = @UPDATEDAT
						,AGENTSKU = @AGENTSKU
						,MACADDRESS = @MACADDRESS
						,LASTPATCHDETECTEDAT = @LASTPATCHDETECTEDAT
						,HIGHESTSEVERITYPATCHMISSING = @HIGHESTSEVERITYPATCHMISSING
						,NUMBERMISSINGPATCHES = @NUMBERMISSINGPATCHES
						,COUNTOFPATCHESAPPLIED = @COUNTOFPATCHESAPPLIED
						,DEVICETYPE = @DEVICETYPE
						,CREDENTIALID = @CREDENTIALID
						,NOTFOUNDAT = @NOTFOUNDAT
						,WUASTATUS = @WUASTATUS
						,DISCOVERYTYPE = @DISCOVERYTYPE
						,DEVICEID = @DEVICEID
						,DEVICEMODEL = @DEVICEMODEL
						,OAT = @OAT
						,HIDDEN = @HIDDEN
						,PARENTAGENTGUID = @PARENTAGENTGUID
						,VMROLE = @VMROLE
						,FOREIGNAGENTGUID = @FOREIGNAGENTGUID
						,FOREIGNPARENTAGENTGUID = @FOREIGNPARENTAGENTGUID
						,VMENABLEDSTATE = @VMENABLEDSTATE
						,COMPUTERTYPE = @COMPUTERTYPE
						,CRITICAL_ALERT = @CRITICAL_ALERT
						,INFORMATIONAL_ALERT = @INFORMATIONAL_ALERT
						,HIGHESTNETVERSIONDETECTED = @HIGHESTNETVERSIONDETECTED
						,INSTALLATTEMPTS = @INSTALLATTEMPTS
						,ISROAMING = @ISROAMING
						,INSTALLERGUID = @INSTALLERGUID
						,STOPPED_TO_ROAM = @STOPPED_TO_ROAM
					WHERE AGENTGUID = @AGENTGUID";

                    // The update is appended after the four deletes, so it comes last in the
                    // batch.
                    statements.Add(new DapperSqlStatement() { Command = updateCommand, Parameter = _agentData });
                    this.ConnectionBuilder.UpdatesInTransaction(statements);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the purge loop, opening the connection or the batch, is
                // logged here and not rethrown, so the caller gets no indication of it.
                Logger.Instance.Error(ex, "Failed to PurgeAgentDataAndMarkAsDead");
            }
        }
        /// <summary>
        /// Updates or inserts an installer. The lookup by INSTALLERGUID decides which of the two
        /// happens.
        /// </summary>
        public void SaveInstaller(InstallerDAO installerData)
        {
            ConnectionBuilder.UpdateOrInsert<InstallerDAO>("SELECT INSTALLERGUID FROM ZENVIVIO.INSTALLER WHERE INSTALLERGUID = @INSTALLERGUID", (inst) => new { INSTALLERGUID = inst.INSTALLERGUID }, installerData);
        }

        public InstallerDAO GetInstallerByGUID(string guid)
        {
            // The table name and the WHERE clause are passed separately to GetQuery.
            return ConnectionBuilder.GetQuery<InstallerDAO>("ZENVIVIO.INSTALLER", "WHERE INSTALLERGUID = @INSTALLERGUID", new { INSTALLERGUID = guid });
        }

        public int GetInstallsCount(string installerGuid)
        {
            // Counts the agents recorded against an installer. GetAllInstallers derives the same
            // number per installer through its join.
            return ConnectionBuilder.ExecuteScalar("SELECT COUNT(*) FROM ZENVIVIO.AGENT WHERE INSTALLERGUID = @INSTALLERGUID", new { INSTALLERGUID = installerGuid });
        }

        /// <summary>
        /// Deletes the installer row and marks its deploy-status rows as Uninstall_Successful and
        /// unprocessed, in one batch.
        /// </summary>
        public void DeactivateRoamingInstallers(string installerGUID)
        {
            string sqlSetUninstalled = @"DELETE FROM ZENVIVIO.INSTALLER WHERE INSTALLERGUID = @INSTALLERGUID";

            // Deploy-status rows are matched on their own INSTALLERGUID column, so deleting the
            // installer first does not change which rows this update finds.
            string sqlSetAgentDeployStatus = @"UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET UNPROCESSED = @UNPROCESSED, LASTDEPLOYSTATUSID = @LASTDEPLOYSTATUSID,
						UPDATEDAT = @UTCNOW WHERE INSTALLERGUID = @INSTALLERGUID";

            // The same object is bound to both statements. The DELETE uses only INSTALLERGUID and
            // ignores the other members.
            var parameter = new { INSTALLERGUID = installerGUID, UNPROCESSED = true, LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Uninstall_Successful, UTCNOW = DateTime.UtcNow };

            this.ConnectionBuilder.UpdatesInTransaction(new string[] { sqlSetUninstalled, sqlSetAgentDeployStatus }, new object[] { parameter, parameter });
        }

        public List<AgentDeployStatusDAO> GetIgnoredRemoteInstallations()
        {
            // Selects deploy rows whose last status is one of four values: the AD and PSEXEC
            // send-only statuses and their resend statuses.
            var command = $"SELECT * FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE LASTDEPLOYSTATUSID IN ({(int)DeployStatusEnum.AD_Install_Send_Only}," +
                    $"{(int)DeployStatusEnum.AD_Install_Resend},{(int)DeployStatusEnum.PSEXEC_Install_Send_Only},{(int)DeployStatusEnum.PSEXEC_Install_Resend})";
            return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>(command, new {});
        }

        public List<InstallerDAO> GetAllInstallers()
        {
            // The LEFT JOIN keeps installers that have no agents. COUNT on A.INSTALLERGUID skips
            // the null side of the join, so such an installer gets 0 rather than 1, and one with
            // three agents gets 3.
            var sql = "SELECT COUNT(A.INSTALLERGUID) AS SUCCESSFULL_INSTALLS_COUNT, I.INSTALLERGUID, I.INACTIVE, I.MAX_INSTALLS_ALLOWED, I.EXPIRES_AT, I.CREATED_BY, I.POLICYNAME, I.IGNORED_COUNT, I.SKU, I.VERSION, I.CREATEDAT, I.UPDATEDAT " +
                  "FROM ZENVIVIO.INSTALLER AS I LEFT JOIN ZENVIVIO.AGENT AS A ON A.INSTALLERGUID = I.INSTALLERGUID " +
                  "GROUP BY I.INSTALLERGUID, I.INACTIVE, I.MAX_INSTALLS_ALLOWED, I.EXPIRES_AT, I.CREATED_BY, I.POLICYNAME," +
                  "I.IGNORED_COUNT, I.SKU, I.VERSION, I.CREATEDAT, I.UPDATEDAT";
            var list = this.ConnectionBuilder.GetQueryList<InstallerDAO>(sql, new { });
            foreach (var inst in list)
            {
                // The installer is saved back only when the check reports that it changed the
                // installer to inactive.
                if (inst.SetInactiveIfExpiredOrExceedsInstalls())
                    this.SaveInstaller(inst);
            }
            return list;
        }

        public List<string> GetAgentsWhichStoppedToRoam(string siteGuid)
        {
            // The SQL text is built once per _commands dictionary and reused on later calls.
            if (!_commands.TryGetValue("GetAgentsWhichStoppedToRoam", out string sql))
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("SELECT A.AGENTGUID FROM ZENVIVIO.AGENT AS A");
                sb.AppendLine("INNER JOIN ZENVIVIO.POLICY AS P ON P.POLICYGUID = A.POLICYGUID");
                sb.AppendLine("INNER JOIN ZENVIVIO.SITE AS S ON S.SITEGUID = P.SITEGUID");
                // STOPPED is bound to true below, so only agents flagged as having stopped roaming
                // are returned.
                sb.AppendLine("WHERE S.SITEGUID = @SITEGUID AND A.STOPPED_TO_ROAM = @STOPPED");

                sql = sb.ToString();
                _commands.Add("GetAgentsWhichStoppedToRoam", sql);
            }

            // Returns only AGENTGUID values, for agents whose policy belongs to the given site.
            return ConnectionBuilder.GetQueryList<string>(sql, new { SITEGUID = siteGuid, STOPPED = true });
        }

        public bool IsForeignAgentGuidUsed(string foreignAgentGUID)
        {
            var sql = "SELECT COUNT(FOREIGNAGENTGUID) FROM ZENVIVIO.AGENT WHERE FOREIGNAGENTGUID = @FOREIGNAGENTGUID";
            // COUNT on the column ignores nulls, so the method returns true only when at least one
            // agent row has exactly this foreign GUID.
            return 0 < ConnectionBuilder.ExecuteScalar(sql, new { FOREIGNAGENTGUID = foreignAgentGUID });
        }

        public List<DeviceControlAuditData> GetDeviceControlSiteHistory(string siteGuid)
        {
            // Walks from audit rows through agent events, agents and policies to the site. An
            // audit row appears only if its agent's policy belongs to the site.
            string sql = @"
SELECT P.POLICYNAME_EN AS Policy, P.POLICYGUID, DC.SCANAT AS Time, DC.EVENTTYPE , DC.USERNAME, DC.USERSID,
	DC.DEVICETYPE, DC.DEVICENAME, DC.MODELID, DC.UNIQUEID, A.AGENTNAME, A.AGENTGUID
FROM ZENVIVIO.DEVICE_CONTROL_AUDIT AS DC
INNER JOIN ZENVIVIO.AGENT_EVENT AS AE on AE.AGENTEVENTGUID = DC.AGENTEVENTGUID
INNER JOIN ZENVIVIO.AGENT AS A ON A.AGENTGUID = AE.AGENTGUID
INNER JOIN ZENVIVIO.POLICY AS P ON P.POLICYGUID = A.POLICYGUID
INNER JOIN ZENVIVIO.SITE AS S ON S.SITEGUID = P.SITEGUID
WHERE S.SITEGUID = @SITEGUID;";
            return this.ConnectionBuilder.GetQueryList<DeviceControlAuditData>(sql, new { SITEGUID = siteGuid });
        }
        public List<Enterprise.Arsenal.Data.DeviceControlAuditData> GetDeviceControlPolicyHistory(List<string> policyGUIDs)
        {
            // Policy GUIDs are quoted inline with embedded quotes doubled, so ["p1", "p2"] gives
            // IN ('p1','p2'). An empty list gives IN (''), which is valid SQL, so there is no
            // syntax error.
            string sql = $@"
SELECT P.POLICYNAME_EN AS Policy, P.POLICYGUID, DC.SCANAT AS Time, DC.EVENTTYPE , DC.USERNAME, DC.USERSID,
	DC.DEVICETYPE, DC.DEVICENAME, DC.MODELID, DC.UNIQUEID, A.AGENTNAME, A.AGENTGUID
FROM ZENVIVIO.DEVICE_CONTROL_AUDIT AS DC
INNER JOIN ZENVIVIO.AGENT_EVENT AS AE on AE.AGENTEVENTGUID = DC.AGENTEVENTGUID
INNER JOIN ZENVIVIO.AGENT AS A ON A.AGENTGUID = AE.AGENTGUID
INNER JOIN ZENVIVIO.POLICY AS P ON P.POLICYGUID = A.POLICYGUID
WHERE P.POLICYGUID IN ('{string.Join("','", policyGUIDs.Select(p => p?.Replace("'", "''")).ToArray())}');";
            return this.ConnectionBuilder.GetQueryList<DeviceControlAuditData>(sql, new {});
        }

        public List<Enterprise.Arsenal.Data.DeviceControlAuditData> GetDeviceControlAgentHistory(string agentGuid)
        {
            // Same joins as the policy history, filtered by agent. This query selects no
            // POLICYGUID column.
            string sql = @"
SELECT P.POLICYNAME_EN AS Policy, DC.SCANAT AS Time, DC.EVENTTYPE , DC.USERNAME, DC.USERSID,
	DC.DEVICETYPE, DC.DEVICENAME, DC.MODELID, DC.UNIQUEID, A.AGENTNAME, A.AGENTGUID
FROM ZENVIVIO.DEVICE_CONTROL_AUDIT AS DC
INNER JOIN ZENVIVIO.AGENT_EVENT AS AE on AE.AGENTEVENTGUID = DC.AGENTEVENTGUID
INNER JOIN ZENVIVIO.AGENT AS A ON A.AGENTGUID = AE.AGENTGUID
INNER JOIN ZENVIVIO.POLICY AS P ON P.POLICYGUID = A.POLICYGUID
WHERE A.AGENTGUID = @AGENTGUID;";
            return this.ConnectionBuilder.GetQueryList<DeviceControlAuditData>(sql, new { AGENTGUID = agentGuid });
        }

        public string GetDeviceControlOtherBlob(string encryptedMediumID)
        {
            // Reads the OTHER column for a row matching both the STRONGID and event type 12.
            string sql = "SELECT OTHER FROM ZENVIVIO.DEVICE_CONTROL_AUDIT WHERE STRONGID = @STRONGID AND EVENTTYPE = 12";
            var blobValue = this.ConnectionBuilder.GetQuery<string>(sql, new { STRONGID = encryptedMediumID });
            return blobValue;
        }

        public ThreatDetailDAO GetBeetleThreatByName(string threatName)
        {
            var sql = @"SELECT * FROM ZENVIVIO.THREAT_DETAIL 
										WHERE THREATID > @BEETLE_THREADID_OFFSET AND THREATNAME = @THREATNAME";

            // Searches only threat rows whose ID is above 20000000, by exact name.
            var threatDetail = ConnectionBuilder.GetQuery<ThreatDetailDTO>(sql, new { BEETLE_THREADID_OFFSET = 20000000, THREATNAME = threatName });
            // Maps the DTO's columns onto the DAO. Returns null when no row matches.
            if (threatDetail != null)
                return new ThreatDetailDAO {
                    ID = threatDetail.THREATID,
                    Name = threatDetail.THREATNAME,
                    CategoryID = threatDetail.CATEGORYID,
                    ThreatLevel = threatDetail.THREATLEVEL
                };

            return null;
        }

        public long SaveThreatDetail(ThreatDetailDAO threatDetail)
        {
            long lngRes = -1;
            // COALESCE returns the offset itself when no row lies above it, so the first new ID is
            // 20000001. If the highest existing ID is 20000005, the next one is 20000006.
            var sql = @"SELECT COALESCE (MAX(THREATID), @BEETLE_OFFSET) FROM ZENVIVIO.THREAT_DETAIL 
										WHERE THREATID > @BEETLE_OFFSET";

            var maxThreatID = ConnectionBuilder.GetQuery<long>(sql, new { BEETLE_OFFSET = 20000000 });
            if (maxThreatID >= 20000000)
            {
                var model = new ThreatDetailDTO()
                {
                    THREATID = (int)(++maxThreatID),
                    THREATNAME = threatDetail.Name,
                    CATEGORYID = threatDetail.CategoryID,
                    THREATLEVEL = threatDetail.ThreatLevel
                };

                // UpdateOrInsert gets an empty lookup query and null parameters. A positive result
                // returns the new ID, and anything else returns -1.
                lngRes = ConnectionBuilder.UpdateOrInsert<ThreatDetailDTO>(string.Empty, null, model) > 0 ? maxThreatID : -1;
            }

            return lngRes;
        }

        public List<URLCategoryXmlData> GetURLFilteringCategories()
        {
            // The aliases rename the columns to ID and NAME for URLCategoryXmlData.
            return ConnectionBuilder.GetQueryList<URLCategoryXmlData>("SELECT URL_STATUS_API_ID AS ID, URL_CATEGORY_NAME_EN AS NAME FROM ZENVIVIO.WEB_CATEGORY_LOOKUP", new { });
        }

        public List<URLContentFilteringData> GetURLContentFilteringAgentHistory(string agentGUID)
        {
			// Lists blocked web content for one agent, with the policy name taken from the agent's
			// current policy.
			string sql = @"SELECT P.POLICYNAME_EN PolicyName, WEB.BLOCKEDAT, WEB.URL, WEB.BLOCKEDBYCATEGORY, WEB.CATEGORIES,
					A.AGENTNAME, A.AGENTGUID
				FROM ZENVIVIO.WEB_CONTENT WEB
				INNER JOIN ZENVIVIO.AGENT_EVENT AE on AE.AGENTEVENTGUID = WEB.AGENTEVENTGUID
				INNER JOIN ZENVIVIO.AGENT A ON A.AGENTGUID = AE.AGENTGUID
				INNER JOIN ZENVIVIO.POLICY P ON P.POLICYGUID = A.POLICYGUID
				WHERE A.AGENTGUID = @AGENTGUID;";

            return this.ConnectionBuilder.GetQueryList<URLContentFilteringData>(sql, new { AGENTGUID = agentGUID });
        }

        /// <summary>
        /// Builds a lookup from the English, German and Italian category names to the category ID,
        /// so a name in any of the three languages resolves to its ID.
        /// </summary>
        public Dictionary<string, int> GetThreatCategoryIDs()
        {
            var rv = new Dictionary<string, int>();

            using (var connection = this.ConnectionBuilder.BuildConnection())
            {
                // The table name is built from DatabasePrefix rather than a fixed schema name, and
                // the query is run through a raw data reader.
                var sql = "SELECT THREATCATEGORYID, THREATCATEGORYNAME_EN, THREATCATEGORYNAME_DE, THREATCATEGORYNAME_IT FROM " + this.ConnectionBuilder.DatabasePrefix + "THREAT_CATEGORY";
                connection.Open();
                using (IDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (var dataReader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                    {
                        while (dataReader.Read())
                        {
                            string name_en = dataReader["THREATCATEGORYNAME_EN"].ToString();
                            // A row is used only if its English name has not already been added.
                            // Its German and Italian names are added only if those keys are also
                            // free. For example, if a German name matches an English name from an
                            // earlier row, the German name keeps the earlier row's ID, and the
                            // checks avoid a duplicate-key exception from Add.
                            if (!rv.ContainsKey(name_en))
                            {
                                int id = dataReader.GetInt32(dataReader.GetOrdinal("THREATCATEGORYID"));
                                rv.Add(name_en, id);

                                string name_de = dataReader["THREATCATEGORYNAME_DE"].ToString();
                                if (!rv.ContainsKey(name_de))
                                    rv.Add(name_de, id);

                                string name_it = dataReader["THREATCATEGORYNAME_IT"].ToString();
                                if (!rv.ContainsKey(name_it))
                                    rv.Add(name_it, id);
                            }
                        }
                    }
                }
            }

            return rv;
        }
    }
}
