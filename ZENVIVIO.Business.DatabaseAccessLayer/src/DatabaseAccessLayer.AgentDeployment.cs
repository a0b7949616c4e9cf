/*
 * Reads and writes the ZENVIVIO.AGENT_DEPLOY_STATUS table that tracks agent deployments, builds
 * usage telemetry from agent and patch rows, and supplies helpers that wipe and seed test data and
 * read localized threat lookups. Most methods hand SQL text and an anonymous parameter object to
 * ConnectionBuilder helpers. Two telemetry queries are built once and then cached in the shared
 * _commands dictionary under a fixed key. Deploy states come from AgentDeployStatusEnum, and
 * several methods move rows between DeployPending, Missing, StopDeployment and other states.
 * Upgrade scheduling and the threat lookups open their own connection inside an impersonation
 * scope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZENVIVIO.DatabaseAccessLayer.Extensions;

using ZENVIVIO.Business.CommonSDK.Enums;

using Dapper;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Telemetry.Agent;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
	{
		/// <summary>
		/// Returns deploy rows for the given policies whose last status is DeployRejected or
		/// RoamingAwaitingApproval. A null or empty list returns an empty list without querying.
		/// </summary>
		public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallations(List<string> policyGUIDs)
		{
			if(policyGUIDs == null || policyGUIDs.Count == 0)
			{
				return new List<AgentDeployStatusDAO>();
			}

			// The two enum values are written into the SQL as integer literals, so only the policy
			// list is bound as a parameter.
			string query = string.Format(
					"SELECT * FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE LASTDEPLOYSTATUSID IN ({0}, {1}) AND POLICYGUID IN @POLICYGUIDS",
					(int)ZENVIVIO.Business.CommonSDK.Enums.AgentDeployStatusEnum.DeployRejected, (int)ZENVIVIO.Business.CommonSDK.Enums.AgentDeployStatusEnum.RoamingAwaitingApproval);

            return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>(query, new { POLICYGUIDS = policyGUIDs });
		}

		/// <summary>
		/// Same filter as the per-policy query, but for one installer GUID. A null or empty GUID
		/// returns an empty list.
		/// </summary>
		public List<AgentDeployStatusDAO> GetPendingAndRejectedRoamingInstallationsPerInstaller(string installerGUID)
		{
			if(installerGUID == "" || installerGUID == null)
			{
				return new List<AgentDeployStatusDAO>();
			}

			string query = string.Format(
					"SELECT * FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE LASTDEPLOYSTATUSID IN ({0}, {1}) AND INSTALLERGUID = @INSTALLERGUID",
					(int)ZENVIVIO.Business.CommonSDK.Enums.AgentDeployStatusEnum.DeployRejected, (int)ZENVIVIO.Business.CommonSDK.Enums.AgentDeployStatusEnum.RoamingAwaitingApproval);
            return ConnectionBuilder.GetQueryList<AgentDeployStatusDAO>(query, new { INSTALLERGUID = installerGUID });
		}

		/// <summary>
		/// Builds removal telemetry for successful deployments since the given time: one entry per
		/// competing product per day, SKU, language and OS, with a count of occurrences.
		/// </summary>
		public List<CARTXmlData> GetAgentDeployStatusCARTTelemetrySince(DateTime cartLastReportedAt)
		{
			string query;

			// The first call builds the SQL and stores it in _commands under this key, and later
			// calls reuse the cached text.
			if (!this._commands.TryGetValue("GetAgentDeployStatusCARTTelemetrySince", out query))
			{
				StringBuilder queryBuilder = new StringBuilder();
				queryBuilder.AppendLine("SELECT ADS.COMPETITIVESOFTWARE, ADS.LASTDEPLOYATTEMPTEDAT, A.AGENTSKU, A.AGENTOS, A.LANGUAGECODE");
				queryBuilder.AppendLine("FROM ZENVIVIO.AGENT_DEPLOY_STATUS ADS");
				queryBuilder.AppendLine("INNER JOIN ZENVIVIO.AGENT a");
				queryBuilder.AppendLine("ON ADS.AGENTGUID = A.AGENTGUID");
				// Only rows whose last status is Success are counted. The enum is inlined as an
				// integer, so the cached text stays valid.
				queryBuilder.AppendLine("WHERE ADS.LASTDEPLOYSTATUSID = " + (int)(Business.CommonSDK.Enums.AgentDeployStatusEnum.Success));
				queryBuilder.AppendLine("AND ADS.LASTDEPLOYATTEMPTEDAT >= @LASTDEPLOYATTEMPTEDAT");

				query = queryBuilder.ToString();

				this._commands.Add("GetAgentDeployStatusCARTTelemetrySince", query);
			}

			List<Business.DatabaseAccessLayer.DTOs.CARTTelemetryDTO> cartAgents = ConnectionBuilder.GetQueryList<Business.DatabaseAccessLayer.DTOs.CARTTelemetryDTO>(query,
                                                                                new { LASTDEPLOYATTEMPTEDAT = cartLastReportedAt });
			List<CARTXmlData> cartData = new List<CARTXmlData>();

			foreach (Business.DatabaseAccessLayer.DTOs.CARTTelemetryDTO cartAgent in cartAgents)
			{
				// COMPETITIVESOFTWARE holds a comma-separated list. Each entry becomes a separate
				// row with Occurrences set to 1, and the grouping below sums those rows.
				string[] competitiveSoftware = cartAgent.CompetitiveSoftware.Split(',');

				foreach (string competitor in competitiveSoftware)
				{
					cartData.Add(new CARTXmlData()
					{
						ProductRemoved = competitor,
                        RemovedOn = cartAgent.LastDeployAttemptedAt.Date,
						Occurrences = 1,
						AgentLanguage = cartAgent.LanguageCode,
						AgentOS = cartAgent.AgentOS,
						Sku = cartAgent.AgentSKU
					});
				}
			}

			// Example: two agents with the same SKU, language and OS, both deployed on the same
			// day, each listing "A,B", give four rows. These collapse into two results, A and B,
			// each with Occurrences 2.
			List<CARTXmlData> groupedData =
						  (from c in cartData
						   group c by new
						   {
							   c.ProductRemoved,
							   c.RemovedOn,
							   c.Sku,
							   c.AgentLanguage,
							   c.AgentOS
						   } into g
						   select new CARTXmlData()
						   {
							   ProductRemoved = g.Key.ProductRemoved,
							   RemovedOn = g.Key.RemovedOn,
							   Occurrences = (g.Sum(c => c.Occurrences)),
							   AgentLanguage = g.Key.AgentLanguage,
							   AgentOS = g.Key.AgentOS,
							   Sku = g.Key.Sku,
						   }).ToList();

			return groupedData;
		}

		/// <summary>
		/// Counts agents per distinct HIGHESTNETVERSIONDETECTED value. Unlike the other telemetry
		/// queries, this SQL is rebuilt on each call and is not cached.
		/// </summary>
		public List<AgentsNETVersionDTO> GetAgentNETVersionsTelemetryForCARL()
		{
			StringBuilder queryBuilder = new StringBuilder();
			queryBuilder.AppendLine("SELECT COUNT(HIGHESTNETVERSIONDETECTED) AgentCount, HIGHESTNETVERSIONDETECTED NETVersion");
			// Rows with an empty version are excluded. Rows with a NULL version also drop out,
			// because a comparison with NULL is never true in SQL.
			queryBuilder.AppendLine("FROM ZENVIVIO.AGENT WHERE HIGHESTNETVERSIONDETECTED != ''");
			queryBuilder.AppendLine("GROUP BY HIGHESTNETVERSIONDETECTED");            
            return  ConnectionBuilder.GetQueryList<AgentsNETVersionDTO>(queryBuilder.ToString(), new { });
        }

		/// <summary>
		/// Counts agents per patch and patch status among AGENT_PATCH rows updated since the given
		/// time, highest count first.
		/// </summary>
		public List<PatchTelemetryXmlData> GetPatchTelemetry(DateTime patchesLastReportedAt)
		{
			string query;

			// The SQL is cached in _commands under "GetPatchInstallationsTelemetry", a key that
			// differs from the method name.
			if (!this._commands.TryGetValue("GetPatchInstallationsTelemetry", out query))
			{
				StringBuilder queryBuilder = new StringBuilder();
				queryBuilder.AppendLine("SELECT AP.PATCHID PatchID, P.PATCHTITLE_EN PatchName, AP.PATCHSTATUS PatchStatus, COUNT(AGENTGUID) AgentCount");
				queryBuilder.AppendLine("FROM ZENVIVIO.AGENT_PATCH AP");
				queryBuilder.AppendLine("INNER JOIN ZENVIVIO.PATCH P");
				queryBuilder.AppendLine("ON AP.PATCHID = P.PATCHID");
				queryBuilder.AppendLine("WHERE AP.UPDATEDAT >= @UPDATEDAT");
				queryBuilder.AppendLine("GROUP BY AP.PATCHID, P.PATCHTITLE_EN, AP.PATCHSTATUS");
				queryBuilder.AppendLine("ORDER BY AgentCount DESC");

				query = queryBuilder.ToString();

				this._commands.Add("GetPatchInstallationsTelemetry", query);
			}
		    
            return ConnectionBuilder.GetQueryList<PatchTelemetryXmlData>(query, new { UPDATEDAT = patchesLastReportedAt});
		}

		/// <summary>
		/// Picks the next pending deployment whose DEPLOYAT time has passed. Manual pushes sort
		/// first, then the earliest DEPLOYAT, then the earliest UPDATEDAT.
		/// </summary>
		public AgentDeployStatusDAO GetAgentDeployStatusNextAgentToDeploy()
		{
		    return ConnectionBuilder.GetQuery<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS",
		                                                            "WHERE LASTDEPLOYSTATUSID = @STATUS AND DEPLOYAT < @UTCNOW ORDER BY MANUALPUSH DESC, DEPLOYAT, UPDATEDAT",
		                                                            new { STATUS = (int)AgentDeployStatusEnum.DeployPending,
                                                                          UTCNOW = DateTime.UtcNow
		                                                            });
		   }

		/// <summary>
		/// Looks up a deploy row by agent GUID.
		/// </summary>
		public AgentDeployStatusDAO GetAgentDeployStatusDataByAgentGuid(string AgentGuid)
		{
			return ConnectionBuilder.GetQuery<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS", "WHERE AGENTGUID = @GUID", new { GUID = AgentGuid });		
		}

		/// <summary>
		/// Looks up a deploy row by the stored agent name or IP text, which must match exactly.
		/// </summary>
		public AgentDeployStatusDAO GetAgentDeployStatusDataByAgentNameOrIP(string agentNameOrIP)
		{
			return ConnectionBuilder.GetQuery<AgentDeployStatusDAO>("ZENVIVIO.AGENT_DEPLOY_STATUS", "WHERE AGENTNAMEORIP = @AGENTNAMEORIP", new { AGENTNAMEORIP = agentNameOrIP });
		}

		/// <summary>
		/// Moves every DeployPending row to Missing, then sets AGENT.AGENTSTATUS to Installed for
		/// the agents behind any Missing row, including rows that were already Missing before this
		/// call.
		/// </summary>
		public void UpdateAgentDeployStatus_MissingCredentials()
		{
			const string UPDATE_AGENTDEPLOYSTATUS = "UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET LASTDEPLOYSTATUSID = @DEPLOYSTATUSID WHERE LASTDEPLOYSTATUSID = @LASTSTATUSID";
            // Agents whose status is ManuallyDeleted are skipped, so this update never changes a
            // manual deletion.
            string UPDATE_AGENTSTATUS = "UPDATE ZENVIVIO.AGENT SET AGENTSTATUS = @AGENTSTATUSID WHERE AGENTSTATUS != " + (int)AgentStatusEnum.ManuallyDeleted + " AND AGENTGUID IN (SELECT AGENTGUID FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE LASTDEPLOYSTATUSID = @DEPLOYSTATUSID)";

            // Both statements run in one transaction. The first flags the pending rows as Missing,
            // and the second selects agents by that status.
            ConnectionBuilder.UpdatesInTransaction(new[] { UPDATE_AGENTDEPLOYSTATUS, UPDATE_AGENTSTATUS },
													new object[] 
													{
														new { DEPLOYSTATUSID = (int)AgentDeployStatusEnum.Missing, LASTSTATUSID = (int)AgentDeployStatusEnum.DeployPending },
														new { AGENTSTATUSID = (int)AgentStatusEnum.Installed, DEPLOYSTATUSID = (int)AgentDeployStatusEnum.Missing}
													}
                                                    );
		}

		/// <summary>
		/// Moves pending deployments to StopDeployment, but only where MANUALPUSH is 0, so manually
		/// pushed rows stay pending.
		/// </summary>
		public void UpdateAgentDeployStatus_LastDeployStatus_Stop()
		{
			const string UPDATE_AGENTDEPLOYSTATUS = "UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET LASTDEPLOYSTATUSID = @DEPLOYSTATUSID WHERE LASTDEPLOYSTATUSID = @LASTSTATUSID AND MANUALPUSH = 0";

			ConnectionBuilder.UpdatesInTransaction(new string[] { UPDATE_AGENTDEPLOYSTATUS },
													new[] 
													{
														new { DEPLOYSTATUSID = (int)AgentDeployStatusEnum.StopDeployment, LASTSTATUSID = (int)AgentDeployStatusEnum.DeployPending }
                                                    }
                                                    );
		}

		/// <summary>
		/// Upserts a deploy row. A nonzero AGENTDEPLOYSTATUSID is used directly. Otherwise an
		/// existing row is searched for by agent GUID or by name/IP.
		/// </summary>
		public void UpdateAgentDeployStatus(AgentDeployStatusDAO agentDeployStatusData)
		{
			if(agentDeployStatusData.AGENTDEPLOYSTATUSID != 0)
			{
                ConnectionBuilder.UpdateOrInsert<AgentDeployStatusDAO>("SELECT AGENTDEPLOYSTATUSID FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE AGENTDEPLOYSTATUSID = @ID",
                                                                        ads=>new { ID = ads.AGENTDEPLOYSTATUSID}, agentDeployStatusData);
               return;
			}

			// With a non-empty AGENTGUID the clause becomes "WHERE AGENTGUID = @AGENTGUID OR
			// AGENTNAMEORIP = @NAMEORIP". With an empty or null AGENTGUID it is only the name/IP
			// comparison.
			string query = string.Format("SELECT AGENTDEPLOYSTATUSID FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE {0} AGENTNAMEORIP = @NAMEORIP",
												string.IsNullOrEmpty(agentDeployStatusData.AGENTGUID) ? "" : "AGENTGUID = @AGENTGUID OR ");
		    long ID = ConnectionBuilder.GetQuery<long>(query,
		                                               new
		                                               { 
                                                            AGENTGUID = agentDeployStatusData.AGENTGUID,
                                                            NAMEORIP = agentDeployStatusData.AGENTNAMEORIP
                                                       });

		    // A found ID is copied onto the object, so the UpdateOrInsert lookup below matches
		    // that existing row. If no row matched, the ID stays 0.
		    if (ID != 0)
		        agentDeployStatusData.AGENTDEPLOYSTATUSID = ID; 
            
            ConnectionBuilder.UpdateOrInsert<AgentDeployStatusDAO>("SELECT AGENTDEPLOYSTATUSID FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE AGENTDEPLOYSTATUSID = @ID",
                                                                        ads=>new { ID = ads.AGENTDEPLOYSTATUSID}, agentDeployStatusData);
		}

		/// <summary>
		/// Sets a new DEPLOYAT on every deploy row of the agent and stamps UPDATEDAT with the
		/// current UTC time. deployAt is stored as passed, without conversion to UTC.
		/// </summary>
		public void RescheduleDeploy(string agentGuid, DateTime deployAt)
		{
			ConnectionBuilder.UpdatesInTransaction(new[] { "UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET DEPLOYAT = @DEPLOYAT, UPDATEDAT = @UPDATEDAT WHERE AGENTGUID = @AGENTGUID" },
															new[] { new { AGENTGUID = agentGuid, DEPLOYAT = deployAt, UPDATEDAT = DateTime.UtcNow } });
		}

		/// <summary>
		/// Deletes a row only when both the ID and the policy GUID match.
		/// </summary>
		public void DeleteAgentDeployStatusByID(long agentDeployStatusID, string policyGuid)
		{
			ConnectionBuilder.DeleteFromTable("ZENVIVIO.AGENT_DEPLOY_STATUS", "WHERE AGENTDEPLOYSTATUSID = @ID AND POLICYGUID = @POLICYGUID",
			                                  new { ID = agentDeployStatusID,
                                                    POLICYGUID = policyGuid});
		}

        /// <summary>
        /// Removes every deploy row for the given agent GUID.
        /// </summary>
        public void DeleteAgentDeployStatus(string agentGuid)
        {
            ConnectionBuilder.DeleteFromTable("ZENVIVIO.AGENT_DEPLOY_STATUS", "WHERE AGENTGUID = @GUID", new { GUID = agentGuid });
        }

        /// <summary>
        /// Passes an empty WHERE clause, so the delete is not limited to any agent or policy.
        /// </summary>
        public void PurgeAgentDeployStatus()
        {
            ConnectionBuilder.DeleteFromTable("ZENVIVIO.AGENT_DEPLOY_STATUS", string.Empty, new{ });
        }

		/// <summary>
		/// An upgrade SKU of 0 means each agent keeps its current SKU.
		/// </summary>
		public void ScheduleAgentUpgrades(List<string> agentGuids, DateTime date)
		{
			ScheduleAgentsUpgradeToSKU(agentGuids, 0, date);
		}

		/// <summary>
		/// For each agent, creates a deploy row scheduled at the given date, or resets its existing
		/// row to DeployPending. Any exception is logged and not rethrown, and the agents after the
		/// failing one in the list are not processed.
		/// </summary>
		public void ScheduleAgentsUpgradeToSKU(List<string> agentGuids, int upgradeSKU, DateTime date)
		{
			try
			{
				// One connection opened inside the impersonation scope serves every query and
				// statement in the loop.
				using(ConnectionBuilder.CreateImpersonator()) 
				{
					using (IDbConnection connection = ConnectionBuilder.BuildConnection())
					{
						connection.Open();

						// Holds the last parsed policy across loop iterations, so consecutive
						// agents with the same policy reuse it.
						PolicyXmlData policy = null;

						foreach (string guid in agentGuids)
						{
							string statusQuery = "SELECT * FROM ZENVIVIO.AGENT_DEPLOY_STATUS WHERE AGENTGUID = @AGENTGUID";
							// A missing deploy row leads to the insert branch. An existing one
							// leads to the update branch.
							var agentStatus = connection.Query<AgentDeployStatusDAO>(ConnectionBuilder.FormatSQLString(statusQuery), new { AGENTGUID = guid }).FirstOrDefault();

							if (agentStatus == null)
							{
								string agentQuery = "SELECT * FROM ZENVIVIO.AGENT WHERE AGENTGUID = @AGENTGUID";
								// First() throws when no AGENT row has this GUID. The catch block
								// below then ends the whole batch.
								AgentData agent = connection.Query<AgentData>(ConnectionBuilder.FormatSQLString(agentQuery), new { AGENTGUID = guid }).First();

								//Only retreive the policy if it has not been retreived or is different.
								if (policy == null || policy.GUID != agent.POLICYGUID)
								{
									// Loads the POLICY row by the agent's policy GUID and parses
									// its XML to get the display name stored on the new row.
									string policyXml = ConnectionBuilder.GetQuery<DTOs.PolicyDTO>("ZENVIVIO.POLICY", "WHERE POLICYGUID = @POLICYGUID", new { POLICYGUID = agent.POLICYGUID }).PolicyXML;
									policy = PolicyXmlData.FromXmlString(policyXml);
								}

								// A nonzero upgradeSKU replaces the agent's SKU, and the local
								// date is converted to UTC for DEPLOYAT.
								var newStatusRecord = new AgentDeployStatusDAO()
								{
									AGENTNAMEORIP = agent.AGENTNAME,
									AGENTDOMAIN = agent.AGENTDOMAIN,
									AGENTGUID = agent.AGENTGUID,
									AGENTLANGUAGE = agent.LANGUAGECODE,
									AGENTSKU = upgradeSKU == 0 ? agent.AGENTSKU : upgradeSKU,
									CREATEDAT = DateTime.UtcNow,
									DEPLOYAT = date.ToUniversalTime(),
									LASTDEPLOYREASONID = 0, //none
									MANUALPUSH = false,
									POLICYGUID = agent.POLICYGUID,
									UPDATEDAT = DateTime.UtcNow,
									POLICYNAME = policy.DisplayName
								};

								// Names every column. Columns that newStatusRecord does not set
								// are written with whatever default its properties hold.
								string insertQuery = @"INSERT INTO ZENVIVIO.AGENT_DEPLOY_STATUS 
				(POLICYNAME,AGENTNAMEORIP,AGENTGUID,LASTDEPLOYATTEMPTEDAT,LASTSTATUSCHECKAT,LASTDEPLOYSTATUSID,
				LASTDEPLOYREASONID,MANUALPUSH,PACKAGERUNTIMELOG,PACKAGEMSILOG,CREATEDAT,UPDATEDAT,DEPLOYAT,POLICYGUID,
				AGENTDOMAIN,WIN32LASTDEPLOYSTATUSID,AGENTSKU,AGENTLANGUAGE,ISBETA,COMPETITIVESOFTWARE,
				INSTALLERGUID,HELLOXML,UNPROCESSED)
			VALUES 
				(@POLICYNAME,@AGENTNAMEORIP,@AGENTGUID,@LASTDEPLOYATTEMPTEDAT,@LASTSTATUSCHECKAT,@LASTDEPLOYSTATUSID,
				@LASTDEPLOYREASONID,@MANUALPUSH,@PACKAGERUNTIMELOG,@PACKAGEMSILOG,@CREATEDAT,@UPDATEDAT,@DEPLOYAT,@POLICYGUID,
				@AGENTDOMAIN,@WIN32LASTDEPLOYSTATUSID,@AGENTSKU,@AGENTLANGUAGE,@ISBETA,@COMPETITIVESOFTWARE,
				@INSTALLERGUID,@HELLOXML,@UNPROCESSED)";


                                ConnectionBuilder.Execute(connection, new[] { insertQuery }, new object[] {  newStatusRecord }
														);
							}
							else
							{
								// The SKU assignment is added only for a nonzero upgradeSKU.
								// Example: with 0 the SET list has no AGENTSKU, so the stored SKU
								// stays unchanged even though the parameter is still passed.
								string deployAgentQuery = string.Format(@"UPDATE ZENVIVIO.AGENT_DEPLOY_STATUS SET LASTDEPLOYREASONID = @LASTDEPLOYREASONID,
								LASTDEPLOYSTATUSID = @LASTDEPLOYSTATUSID, WIN32LASTDEPLOYSTATUSID = @WIN32LASTDEPLOYSTATUSID,
								{0} DEPLOYAT = @DEPLOYAT, UPDATEDAT = @UPDATEDAT WHERE AGENTDEPLOYSTATUSID = @AGENTDEPLOYSTATUSID",
								                                                upgradeSKU != 0 ? "AGENTSKU = @AGENTSKU," : string.Empty);

                                ConnectionBuilder.Execute(connection, new[] { deployAgentQuery }, new object[] {  
															new {
																// Both status columns go back to DeployPending and
																// the reason goes to 0, so the row is again eligible
																// for the next-agent query once DEPLOYAT has passed.
																AGENTDEPLOYSTATUSID = agentStatus.AGENTDEPLOYSTATUSID, 
																LASTDEPLOYREASONID = 0, 
																LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.DeployPending, 
																WIN32LASTDEPLOYSTATUSID = (int)AgentDeployStatusEnum.DeployPending,
																AGENTSKU = upgradeSKU,
                                                                DEPLOYAT = date.ToUniversalTime(),
																UPDATEDAT = DateTime.UtcNow
															}
														}
														);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Enterprise.Logging.Logger.Instance.Error(ex, "Failed to schedule agent upgrades.");
			}
		}

		/// <summary>
		/// Empties a fixed set of tables, then deletes every policy that is not one of the default
		/// policies.
		/// </summary>
		public void DBGeneratorCleanTables()
		{
			// AGENT comes last in this list, after the tables listed before it.
			string[] Commands = {
						"DELETE FROM ZENVIVIO.APEVENT", "DELETE FROM ZENVIVIO.HIPS_STATS", "DELETE FROM ZENVIVIO.FW_WEBFILTER_STATS", 
						"DELETE FROM ZENVIVIO.FW_FILTER_STATS", "DELETE FROM ZENVIVIO.FW_NETWORK_STATS", "DELETE FROM ZENVIVIO.FW_IDS_STATS",
						"DELETE FROM ZENVIVIO.FOUND_TRACE", "DELETE FROM ZENVIVIO.FOUND_THREAT", "DELETE FROM ZENVIVIO.QUARANTINED_TRACE",
						"DELETE FROM ZENVIVIO.QUARANTINED_THREAT", "DELETE FROM ZENVIVIO.SCAN", 
						"DELETE FROM ZENVIVIO.AGENT_PATCH","DELETE FROM ZENVIVIO.AGENT_EVENT",
						"DELETE FROM ZENVIVIO.PATCH", "DELETE FROM ZENVIVIO.ALERT", "DELETE FROM ZENVIVIO.DEFERRED_WORK_ITEM", "DELETE FROM ZENVIVIO.AGENT"
			};

            // There are 17 statements and 17 empty parameter objects, one for each statement.
            ConnectionBuilder.DeleteFrom(Commands, new object[] { new {}, new {}, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { }, new { } });

			//now go through list of policies and delete all non-default policies
			List<Business.DatabaseAccessLayer.DTOs.PolicyDTO> policies = ConnectionBuilder.GetQueryList<Business.DatabaseAccessLayer.DTOs.PolicyDTO>("SELECT * FROM ZENVIVIO.POLICY", new { });
			foreach (Business.DatabaseAccessLayer.DTOs.PolicyDTO policy in policies)
			{
				var policyData = PolicyXmlData.FromXmlString(policy.PolicyXML);
				// A policy is kept if it is flagged as any of the four default kinds: generic,
				// Mac, Android or iOS.
				if(!policyData.IsDefault && !policyData.IsMacDefault && !policyData.IsAndroidDefault && !policyData.IsiOSDefault)
				{
					this.DeletePolicy(policyData.GUID); //we don't care if we own this policy or not, delete for all
				}
			}
		}
		
		/// <summary>
		/// Collects up to uniqueThreatsPerSeverity threats for each severity value, then attaches
		/// between 0 and 9 random traces to each one.
		/// </summary>
		public List<ThreatDetailDAO> GetRandomThreats(int uniqueThreatsPerSeverity)
		{
			 int j = 0;
			List<ThreatDetailDAO> threatsToAdd = new List<ThreatDetailDAO>();

			// The seed is the current tick count cast to int, so calls at different moments
			// produce different trace sets.
			System.Random rand = new Random((int)System.DateTime.Now.Ticks);

			// All trace types are loaded once and shared by every threat below.
			List<Business.DatabaseAccessLayer.DTOs.TraceTypeLookupDTO> traceTypes = ConnectionBuilder.GetQueryList<Business.DatabaseAccessLayer.DTOs.TraceTypeLookupDTO>("ZENVIVIO.TRACETYPE_LOOKUP", string.Empty, new {});

			foreach(ThreatSeverityEnum severity in Enum.GetValues(typeof(ThreatSeverityEnum)))
			{
				int severityID = (int)severity;
			    List<Business.DatabaseAccessLayer.DTOs.ThreatDetailDTO> threatDetailsPerSeverity = ConnectionBuilder.GetQueryList<Business.DatabaseAccessLayer.DTOs.ThreatDetailDTO>("ZENVIVIO.THREAT_DETAIL",
			                                                                                                                                                                          "WHERE THREATLEVEL = @THREATLEVEL",
			                                                                                                                                                                          new { THREATLEVEL = severityID});
			    j = 0;
				// Takes the first rows as returned, not a random pick. Example: with a limit of 3
				// and only 2 threats of a given severity, 2 threats are added for it.
				for(j = 0; j < uniqueThreatsPerSeverity && j < threatDetailsPerSeverity.Count; j++)
				{
				    threatsToAdd.Add(new ThreatDetailDAO()
				        {
				            CategoryID = threatDetailsPerSeverity[j].CATEGORYID,
				            ID = threatDetailsPerSeverity[j].THREATID,
				            SeverityID = severityID,
				            Name = threatDetailsPerSeverity[j].THREATNAME
				        });
				}

			}

			//now update the traces for each threat
			foreach(ThreatDetailDAO threat in threatsToAdd)
			{
				// Next(10) returns 0 to 9, so some threats get no traces.
				int randomTraces = rand.Next(10);

				for(int i = 0; i < randomTraces; i++)
				{
					int randomTraceTypeIndex = rand.Next(traceTypes.Count);
					Trace newTrace = new Trace()
					                     {
					                         Data = traceTypes[randomTraceTypeIndex].TRACETYPEDESC_EN + i.ToString(),
					                         TypeID = (int) traceTypes[randomTraceTypeIndex].TRACETYPELOOKUPID
					                     };

					threat.Traces.Add(newTrace);
				}

			}

			return threatsToAdd;

		}

		/// <summary>
		/// Reads the categories of one threat type, with name and description taken from the
		/// columns for the given language.
		/// </summary>
		public List<ThreatCategoryDAO> GetThreatCategories(int threatTypeID, string languageCode)
		{
			using(ConnectionBuilder.CreateImpersonator()) 
			{
				List<ThreatCategoryDAO> threatCategoryList = new List<ThreatCategoryDAO>();
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open(); 
					string threatCategoryQuery = @"SELECT ThreatCategoryName_EN as ThreatCategoryName, ThreatCategoryDescription_EN as ThreatCategoryDesc, ThreatCategoryID
												  from ZENVIVIO.Threat_Category
												  where THREATTYPEID  = " + threatTypeID;
					// Keeps only letters, digits and underscores from the language code, so only
					// those reach the column names. A null or empty code becomes "EN".
					string safeLanguageCode = SanitizeLanguageCode(languageCode);
					// The "_EN" column suffixes are replaced by the language suffix and the whole
					// query is upper-cased. Example: code "de" turns THREATCATEGORYNAME_EN into
					// THREATCATEGORYNAME_DE, while the aliases stay the same.
					threatCategoryQuery = threatCategoryQuery.Replace("_EN", "_" + safeLanguageCode).ToUpper();
					using (IDbCommand databaseCommand = connection.CreateCommand())
					{
						databaseCommand.CommandText = ConnectionBuilder.FormatSQLString(threatCategoryQuery);
						using (IDataReader threatCategoryReader = databaseCommand.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (threatCategoryReader.Read())
							{
								var cat = new ThreatCategoryDAO
								{
									CategoryID = int.Parse(threatCategoryReader["ThreatCategoryID"].ToString()),
									CategoryDescription = threatCategoryReader["ThreatCategoryDesc"].ToString(),
									CategoryName = threatCategoryReader["ThreatCategoryName"].ToString()

								};
								threatCategoryList.Add(cat);
							}
						}
					}
				}
				return threatCategoryList;
			}
		}

		/// <summary>
		/// Returns each threat type ID mapped to its name in the given language, using the same
		/// "_EN" suffix swap as the category query.
		/// </summary>
		public Dictionary<int, string> GetThreatTypes(string languageCode)
		{
			using(ConnectionBuilder.CreateImpersonator()) 
			{
				Dictionary<int, string> threatTypes = new Dictionary<int, string>();
				using (IDbConnection connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open(); 
					// DISTINCT acts on the ID and name pair, so one ID must have a single name in
					// this language.
					string threatTypeQuery = @"SELECT DISTINCT THREATTYPEID, THREATTYPE_EN as THREATTYPE
												from ZENVIVIO.THREAT_CATEGORY";

					string safeLanguageCode = SanitizeLanguageCode(languageCode);
					threatTypeQuery = threatTypeQuery.Replace("_EN", "_" + safeLanguageCode).ToUpper();
					using (IDbCommand databaseCommand = connection.CreateCommand())
					{
						databaseCommand.CommandText = ConnectionBuilder.FormatSQLString(threatTypeQuery);
						using (IDataReader reader = databaseCommand.ExecuteReader(CommandBehavior.SingleResult))
						{
							while (reader.Read())
							{
								// Dictionary.Add throws on a repeated key, so two different names
								// for the same THREATTYPEID fail the whole call.
								threatTypes.Add(int.Parse(reader["THREATTYPEID"].ToString()), reader["THREATTYPE"].ToString());
							}
						}
					}
				}
				return threatTypes;
			}
		}
	}
}
