/*
 * Stores and reads firewall templates, audit rows, sites, rule feeds, threat categories and agents
 * through the shared ConnectionBuilder helpers. Most writes are upserts:
 * ConnectionBuilder.UpdateOrInsert gets a SELECT that probes the key plus a key selector, and the
 * rule feeds first empty their table and then upsert each parsed comma-separated line on its own.
 * A bad line is logged and skipped so the rest of the feed still loads. AddAudits instead writes
 * its whole batch in one explicit transaction. GetAgents and GetActiveAgents build their SQL once
 * and keep it in the shared _commands dictionary under a fixed name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Dapper;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.DatabaseAccessLayer;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
	public partial class DatabaseAccessLayer :IDBAL, IPatchManagementDBAL
	{
		/// <summary>
		/// Loads any stored row for the template GUID first. A new row gets BUILTIN false and both
		/// timestamps. An existing row only has its XML and UPDATEDAT replaced, so its CREATEDAT
		/// and BUILTIN survive. Any exception is logged and reported as false instead of being
		/// thrown.
		/// </summary>
		public bool SaveFirewallTemplate(FirewallTemplateDataRow template)
		{
			try
			{
				FirewallTemplateDTO existingtemplate = ConnectionBuilder.GetQuery<FirewallTemplateDTO>("SELECT * FROM ZENVIVIO.FIREWALL_TEMPLATE WHERE FWTEMPLATEGUID = @GUID",
					new { GUID = template.TemplateGuid });

				if (existingtemplate == null)
				{
					existingtemplate = new FirewallTemplateDTO()
					{
						BUILTIN = false,
						CREATEDAT = DateTime.UtcNow,
						FWTEMPLATEXML = template.FirewallXml.ToXmlString(),
						FWTEMPLATEGUID = template.TemplateGuid,
						UPDATEDAT = DateTime.UtcNow
					};
				}
				else
				{
					existingtemplate.FWTEMPLATEXML = template.FirewallXml.ToXmlString();
					existingtemplate.UPDATEDAT = DateTime.UtcNow;
				}

				// The probe SELECT and key selector both use FWTEMPLATEGUID; a row count above
				// zero from UpdateOrInsert is reported as success.
				return ConnectionBuilder.UpdateOrInsert<FirewallTemplateDTO>("SELECT FWTEMPLATEGUID FROM ZENVIVIO.FIREWALL_TEMPLATE WHERE FWTEMPLATEGUID = @GUID",
					x => new { GUID = x.FWTEMPLATEGUID }, existingtemplate) > 0;
			}

			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to save firewall templates to database.");
				return false;
			}
		}

		/// <summary>
		/// There is no try/catch here, so a failing delete reaches the caller, unlike
		/// SaveFirewallTemplate.
		/// </summary>
		public void DeleteFirewallTemplate(string keyToRemove)
		{
			ConnectionBuilder.DeleteFromTable("ZENVIVIO.FIREWALL_TEMPLATE", "WHERE FWTEMPLATEGUID = @FWTEMPLATEGUID", new {FWTEMPLATEGUID = keyToRemove});
		}

		public List<AuditXmlData> GetAuditsAfterDateTime(DateTime cutoffDate)
		{
			// The comparison is strict, so an audit whose CHANGEDAT equals the cutoff is not
			// returned.
			return ConnectionBuilder.GetQueryList<AuditXmlData>("ZENVIVIO.AUDIT", "WHERE CHANGEDAT > @CUTOFFDATE", new { CUTOFFDATE = cutoffDate });
		}

		public void AddAudits(List<AuditXmlData> audits)
		{
			try
			{
				// The impersonation scope encloses the connection, so it is disposed only after
				// the connection is closed.
				using (ConnectionBuilder.CreateImpersonator())
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					using (var transactionObj = connection.BeginTransaction())
					{
						try
						{
							string auditInsertStatement =
								"INSERT INTO  ZENVIVIO.AUDIT (OBJECTGUID, OBJECTTYPEID, TARGET, FIELDID, OLDVALUE, " +
								"NEWVALUE, USERID, CHANGEDAT)" +
								"VALUES (@OBJECTGUID, @OBJECTTYPEID, @TARGET, @FIELDID, @OLDVALUE, @NEWVALUE, @USERID, @CHANGEDAT)";

							// Audits with a null or empty UserID, or with UserID "VSS", are
							// dropped without being inserted or logged.
							foreach (AuditXmlData audit in audits.Where(a => !string.IsNullOrEmpty(a.UserID) && a.UserID != "VSS"))
							{
								connection.Execute(ConnectionBuilder.FormatSQLString(auditInsertStatement), audit, transaction: transactionObj);
							}

							// Commit runs only after every insert succeeded; one failing insert
							// jumps to the catch and rolls back the whole batch, so it is all or
							// nothing.
							transactionObj.Commit();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to insert audits in AUDIT table.");

							// Neither a failed insert nor a failed rollback is rethrown; both are
							// only logged, so the caller cannot tell the batch was lost.
							try
							{
								transactionObj.Rollback();
							}
							catch (Exception ex2)
							{
								Logger.Instance.Error(ex2, "Failed to rollback.");
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to add audits.");
			}
		}


		/// <summary>
		/// Resolves which SITEGUID to use for a host. Found by GUID with another hostname: the
		/// hostname is updated and the GUID returned. Found by GUID with the same hostname: that
		/// GUID is returned unchanged. Not found by GUID: a site holding the hostname is looked up,
		/// and its GUID is returned if it exists. Only when neither lookup finds a site is a new
		/// one created with the given GUID. Example: siteGuid "B" is absent but host "h1" belongs
		/// to site "A", so "A" is returned, not "B".
		/// </summary>
		public string UpdateSiteGuid(string siteHost, string siteGuid)
		{
			DTOs.SiteDTO existingSite = ConnectionBuilder.GetQuery<DTOs.SiteDTO>("SELECT HOSTNAME, SITEGUID FROM ZENVIVIO.SITE WHERE SITEGUID = @GUID", 
				new { GUID = siteGuid });

			if (existingSite != null)
			{

				//check hostname
				if (!existingSite.HOSTNAME.Equals(siteHost))
				{
					existingSite.HOSTNAME = siteHost;

					string updateSql = "UPDATE ZENVIVIO.SITE SET HOSTNAME = @HOSTNAME WHERE SITEGUID = @GUID";
					ConnectionBuilder.UpdateInTransaction(updateSql, new { HOSTNAME = siteHost, GUID = siteGuid });
					return existingSite.SITEGUID;	// Since site was updated, return current site GUID.
				}
			}
			else //site not found, see if there is another site with the hostname we are looking for
			{
				existingSite = ConnectionBuilder.GetQuery<DTOs.SiteDTO>("SELECT HOSTNAME, SITEGUID FROM ZENVIVIO.SITE WHERE HOSTNAME = @HOSTNAME", new { HOSTNAME = siteHost });
			}

			if (existingSite == null) //create a new site dto
			{
				// A new site uses the hostname as its name and gets a fresh uppercase GUID as
				// DEFAULTPOLICYGUID.
				existingSite = new DTOs.SiteDTO()
				{
					CREATEAT = DateTime.UtcNow,
					DEFAULTPOLICYGUID = Guid.NewGuid().ToString().ToUpper(),
					HOSTNAME = siteHost,
					SITENAME = siteHost,
					SITEGUID = siteGuid,
					UPDATEDAT = DateTime.UtcNow
				};

				// This upsert is keyed on HOSTNAME, not on SITEGUID.
				ConnectionBuilder.UpdateOrInsert<DTOs.SiteDTO>("SELECT HOSTNAME FROM ZENVIVIO.SITE WHERE HOSTNAME = @HOSTNAME",
					x => new { HOSTNAME = x.HOSTNAME }, existingSite);
			}
			return existingSite.SITEGUID;	// Since else condition above could retrieve old site which is using given hostname,
											// might need to return actual site guid, in case the site that was retrieved is not the same site that
											// we just search for using siteGuid.
		}

		public SiteData GetSite(string siteGuid)
		{
			return ConnectionBuilder.GetQuery<SiteData>("ZENVIVIO.SITE", "WHERE SITEGUID = @GUID", new { GUID = siteGuid });
		}

		public List<SiteData> GetAllSitesFromDB()
		{
			// Passes no parameters; the rows are sorted by SITENAME.
			return ConnectionBuilder.GetQueryList<SiteData>("ZENVIVIO.SITE", "ORDER BY SITENAME", null);
		}

		/// <summary>
		/// Upserts the whole SiteData row keyed on SITEGUID.
		/// </summary>
		public void SaveSite(SiteData siteData)
		{
			//update site at arsDB
			ConnectionBuilder.UpdateOrInsert(
				ConnectionBuilder.FormatSQLString("SELECT SITEGUID FROM ZENVIVIO.SITE WHERE SITEGUID = @SITEGUID"),
				(SiteData s) => new { SITEGUID = s.SITEGUID }, siteData);
		}

		/// <summary>
		/// The table is emptied first. If that delete fails, the method logs and returns before
		/// inserting, so the old rows stay in place.
		/// </summary>
		public void UpdateAdvertisingSitesRules(string[] adsRules)
		{
			//clear table first
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					string commandStr = ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.WEBFILTER_ADVERTISEMENT");
					connection.Execute(commandStr);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to Update AdvertisingSitesRules");
				return;
			}

			// One timestamp is shared as both CREATEDAT and UPDATEDAT by every row of this load.
			DateTime updatedAt = DateTime.UtcNow;
			foreach (string adsRule in adsRules)
			{
				try
				{
					// Expects "id,matchType,url". For example "12,1,\"host\"" gives ID 12,
					// MATCHTYPE 1 and the URL passed through Utility.RemoveQuotes. Fields after
					// the third are ignored, and a missing or non-integer field throws and is
					// logged for that line alone.
					string [] ramMatches = adsRule.Split(',');
					var dto = new WebfilterAdvertisementDTO()
					{
						WEBFILTERADVERTISEMENTID = int.Parse(ramMatches[0]),
						MATCHTYPE = int.Parse(ramMatches[1]),
						URL = Utility.RemoveQuotes(ramMatches[2]),
						UPDATEDAT = updatedAt,
						CREATEDAT = updatedAt
					};

					ConnectionBuilder.UpdateOrInsert(@"SELECT WEBFILTERADVERTISEMENTID 
						FROM ZENVIVIO.WEBFILTER_ADVERTISEMENT
						WHERE WEBFILTERADVERTISEMENTID = @ID", x => new { ID = x.WEBFILTERADVERTISEMENTID }, dto);
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Bad AdsRule {0}", adsRule);
				}
			}
		}

		/// <summary>
		/// Builds one DTO per IDS line. SNORTRULE keeps the full original line, and the other
		/// fields come from "key:value" tokens split on ';' after the first "(". Example: "alert
		/// tcp any any -&gt; any any (msg:\"x\"; sbruleid:1001; sbrisklevel:3;
		/// sbcategory:\"Trojan\";)" gives SNORTRULEID 1001, LEVEL 3 and CATEGORY Trojan with quotes
		/// removed. The trailing ")" token matches no key and is ignored.
		/// </summary>
		private List<SnortRuleDTO> ParseSnortRules(string[] idsRules)
		{
			var rules = new List<SnortRuleDTO>();
			foreach (string idsRule in idsRules)
			{
				try
				{
					var dtoRule = new SnortRuleDTO()
					{
						SNORTRULEID = 0,
						CATEGORY = string.Empty,
						LEVEL = 0,
						SNORTRULE = idsRule
					};

					string[] tokens;
					string key;
					string[] keypair;

					string data = idsRule;

					// Without a "(" the whole line is tokenized as it stands.
					if (idsRule.IndexOf("(") >= 0)
					{
						data = idsRule.Substring(idsRule.IndexOf("(") + 1);
					}

					tokens = data.Split(';');
					foreach (string token in tokens)
					{
						// Only the text between the first and second ':' is used as the value, so
						// a value containing ':' is cut short.
						keypair = token.Split(':');
						// Keys are uppercased and trimmed, so " sbRuleId" matches. int.Parse
						// accepts the space left after the ':' by default.
						key = keypair[0].ToUpper().Trim();
						switch (key)
						{
							case "SBRULEID":
								dtoRule.SNORTRULEID = int.Parse(keypair[1]);
								break;
							case "SBRISKLEVEL":
								dtoRule.LEVEL = int.Parse(keypair[1]);
								break;
							case "SBCATEGORY":
								dtoRule.CATEGORY = Utility.RemoveQuotes(keypair[1]);
								break;
							default:
								break;
						}
					}

					//if sbrule id is not found, don't add the rule
					if (dtoRule.SNORTRULEID != 0)
					{
						// A rule that never set SBRULEID keeps ID 0 and is left out, so 0 marks
						// "no id".
						rules.Add(dtoRule);
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Bad IDS Rule {0}", idsRule);
				}
			}

			return rules;
		}

		public void UpdateIDSRules(string[] idsRules)
		{
			// Parsing and inserting run only when DeleteFrom reports success, so a failed clear
			// leaves the old rules untouched.
			if (ConnectionBuilder.DeleteFrom("DELETE FROM ZENVIVIO.SNORT_RULE", new { }))
			{
				List<SnortRuleDTO> rules = ParseSnortRules(idsRules);

				ConnectionBuilder.UpdateOrInsertList<SnortRuleDTO>("SELECT SNORTRULEID FROM ZENVIVIO.SNORT_RULE WHERE SNORTRULEID = @SNORTRULEID",
					x => new { SNORTRULEID = x.SNORTRULEID },
					rules);
			}
		}

		/// <summary>
		/// Same clear-then-upsert pattern, but a failed delete is only logged and loading continues
		/// on top of the existing rows.
		/// </summary>
		public void UpdateNetworkRules(string[] networkRules)
		{
			//clear table first
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					string commandStr = ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.NETWORK_EXCEPTION");
					connection.Execute(commandStr);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Update NetworkExceptionC Error");
			}

			DateTime updatedAt = DateTime.UtcNow;
			foreach (string networkRule in networkRules)
			{
				try
				{
					// Expects "id,name,description" followed by up to eight optional fields: an
					// action and a rule for trusted inbound, trusted outbound, not trusted inbound
					// and not trusted outbound, in that order.
					string [] toks = networkRule.Split(',');

					int networkExceptionId = 0;
					string name = string.Empty;
					string description = string.Empty;

					int trustedInAction = 0;
					string trustedInRule = string.Empty;
					int trustedOutAction = 0;
					string trustedOutRule = string.Empty;

					int notTrustedInAction = 0;
					string notTrustedInRule = string.Empty;
					int notTrustedOutAction = 0;
					string notTrustedOutRule = string.Empty;

					networkExceptionId = int.Parse(toks[0]);
					name = Utility.RemoveQuotes(toks[1]);
					description = Utility.RemoveQuotes(toks[2]);

					// Only tokens that are present are read; missing ones keep 0 or empty, and
					// tokens past index 10 are ignored. Example: "5,\"N\",\"D\",7,\"r\"" gives
					// trusted inbound action 7, reset to 0 below, and rule r, and the rest stay at
					// their defaults.
					for (int i = 3; i < toks.GetLength(0); i++)
					{
						switch (i)
						{
							case 3:
								trustedInAction = int.Parse(toks[i]);
								// Any action above 3 is replaced with 0; negative values are kept
								// as parsed.
								if (trustedInAction > 3)
								{
									trustedInAction = 0;
								}
								break;
							case 4:
								trustedInRule = Utility.RemoveQuotes(toks[i]);
								break;
							case 5:
								trustedOutAction = int.Parse(toks[i]);
								if (trustedOutAction > 3)
								{
									trustedOutAction = 0;
								}
								break;
							case 6:
								trustedOutRule = Utility.RemoveQuotes(toks[i]);
								break;
							case 7:
								notTrustedInAction = int.Parse(toks[i]);
								if (notTrustedInAction > 3)
								{
									notTrustedInAction = 0;
								}
								break;
							case 8:
								notTrustedInRule = Utility.RemoveQuotes(toks[i]);
								break;
							case 9:
								notTrustedOutAction = int.Parse(toks[i]);
								if (notTrustedOutAction > 3)
								{
									notTrustedOutAction = 0;
								}
								break;
							case 10:
								notTrustedOutRule = Utility.RemoveQuotes(toks[i]);
								break;
							default:
								break;
						}
					}

					// An entry with id 0 is skipped silently instead of being logged as bad.
					if (networkExceptionId != 0)
					{
						var networkDTO = new NetworkExceptionDTO()
						{
							NETWORKEXCEPTIONID = networkExceptionId,
							NAME = name,
							DESCRIPTION = description,
							TRUSTEDINBOUNDACTION = trustedInAction,
							TRUSTEDINBOUNDRULE = trustedInRule,
							TURSTEDOUTBOUNDACTION = trustedOutAction,
							TRUSTEDOUTBOUNDRULE = trustedOutRule,
							NOTTRUSTEDINBOUNDACTION = notTrustedInAction,
							NOTTRUSTEDINBOUNDRULE = notTrustedInRule,
							NOTTRUSTEDOUTBOUNDACTION = notTrustedOutAction,
							NOTTRUSTEDOUTBOUNDRULE = notTrustedOutRule,
							UPDATEDAT = updatedAt,
							CREATEDAT = updatedAt,
						};

						ConnectionBuilder.UpdateOrInsert(@"SELECT NETWORKEXCEPTIONID 
						FROM ZENVIVIO.NETWORK_EXCEPTION
						WHERE NETWORKEXCEPTIONID = @ID", x => new { ID = x.NETWORKEXCEPTIONID }, networkDTO);
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Bad NetworkRule {0}", networkRule);
				}
			}
		}

		/// <summary>
		/// Clear-then-upsert again; as in UpdateNetworkRules, a failed delete is logged and loading
		/// continues.
		/// </summary>
		public void UpdateApplicationRules(string[] appRules)
		{
			//clear table first
			try
			{
				using (ConnectionBuilder.CreateImpersonator())
				using (var connection = ConnectionBuilder.BuildConnection())
				{
					connection.Open();
					string commandStr = ConnectionBuilder.FormatSQLString("DELETE FROM ZENVIVIO.APPLICATION_EXCEPTION");
					connection.Execute(commandStr);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to Update UpdateApplicationRules");
			}

			DateTime updateAt = DateTime.UtcNow;
			foreach (string appRule in appRules)
			{
				try
				{
					// Expects exactly
					// "id,appName,trustedIn,trustedOut,notTrustedIn,notTrustedOut". Fewer than six
					// fields throws and the line is logged as bad.
					string[] ramMatches = appRule.Split(',');
					// Only the exact text "0" is skipped; the test is on the raw string, before
					// parsing.
					if (ramMatches[0] != "0")
					{
						var dto = new ApplicationExceptionDTO()
						{
							APPLICATIONEXCEPTIONID = int.Parse(ramMatches[0]),
							APPNAME = Utility.RemoveQuotes(ramMatches[1]),
							TRUSTEDINBOUNDACTION = int.Parse(ramMatches[2]),
							TRUSTEDOUTBOUNDACTION = int.Parse(ramMatches[3]),
							NOTTRUSTEDINBOUNDACTION = int.Parse(ramMatches[4]),
							NOTTRUSTEDOUTBOUNDACTION = int.Parse(ramMatches[5]),
							UPDATEDAT = updateAt,
							CREATEDAT = updateAt
						};

						// Each action above 3 falls back to 0, as in UpdateNetworkRules.
						if (dto.TRUSTEDINBOUNDACTION > 3)
						{
							dto.TRUSTEDINBOUNDACTION = 0;
						}

						if (dto.TRUSTEDOUTBOUNDACTION > 3)
						{
							dto.TRUSTEDOUTBOUNDACTION = 0;
						}

						if (dto.NOTTRUSTEDINBOUNDACTION > 3)
						{
							dto.NOTTRUSTEDINBOUNDACTION = 0;
						}

						if (dto.NOTTRUSTEDOUTBOUNDACTION > 3)
						{
							dto.NOTTRUSTEDOUTBOUNDACTION = 0;
						}

						ConnectionBuilder.UpdateOrInsert(@"SELECT APPLICATIONEXCEPTIONID 
						FROM ZENVIVIO.APPLICATION_EXCEPTION
						WHERE APPLICATIONEXCEPTIONID = @ID", x => new { ID = x.APPLICATIONEXCEPTIONID }, dto);
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Bad Application Exception {0}", appRule);
				}
			}
		}

		/// <summary>
		/// Upserts one THREAT_CATEGORY row per ThreatCategoryGlossary child, keyed on CategoryID. A
		/// missing CategoryID, IsVirus or ThreatTypeID element makes its XElement cast throw, while
		/// a missing string element becomes null.
		/// </summary>
		public void UpdateThreatCategories(XElement categories, string languageCode)
		{
			XElement categoryGlossaryElem;
			int categoryID;

			foreach (XElement categoryGlossary in categories.Elements("ThreatCategoryGlossary"))
			{
				categoryGlossaryElem = categoryGlossary;
				categoryID = (int) categoryGlossaryElem.Element("CategoryID");

				ThreatCategoryDTO existingThreatCategory = ConnectionBuilder.GetQuery<ThreatCategoryDTO>(
					"SELECT * FROM ZENVIVIO.THREAT_CATEGORY WHERE THREATCATEGORYID = @ID", new {ID = categoryID});
				
				if (existingThreatCategory == null)
				{
					// A new category gets the same text in its DE, EN and IT columns whatever
					// languageCode is, so an unsupported code does not fail here.
					existingThreatCategory = new ThreatCategoryDTO()
					{
						THREATCATEGORYDESCRIPTION_DE = (string) categoryGlossaryElem.Element("CategoryDescription"),
						THREATCATEGORYDESCRIPTION_EN = (string) categoryGlossaryElem.Element("CategoryDescription"),
						THREATCATEGORYDESCRIPTION_IT = (string) categoryGlossaryElem.Element("CategoryDescription"),
						THREATCATEGORYID = categoryID,

						THREATCATEGORYNAME_DE = (string) categoryGlossaryElem.Element("CategoryName"),
						THREATCATEGORYNAME_EN = (string) categoryGlossaryElem.Element("CategoryName"),
						THREATCATEGORYNAME_IT = (string) categoryGlossaryElem.Element("CategoryName"),

						ISVIRUS = (bool) categoryGlossaryElem.Element("IsVirus"),

						THREATTYPE_DE = (string) categoryGlossaryElem.Element("ThreatType"),
						THREATTYPE_EN = (string) categoryGlossaryElem.Element("ThreatType"),
						THREATTYPE_IT = (string) categoryGlossaryElem.Element("ThreatType"),

						THREATTYPEID = (int) categoryGlossaryElem.Element("ThreatTypeID"),
					};

				}
				else
				{
					// Only an existing row updates just the columns of the given language; the
					// match ignores case. An unsupported code throws after earlier elements were
					// already upserted, so the load stops part way.
					switch (languageCode.ToUpper())
					{
						case "DE":
							existingThreatCategory.THREATCATEGORYDESCRIPTION_DE = (string)categoryGlossaryElem.Element("CategoryDescription");
							existingThreatCategory.THREATCATEGORYNAME_DE = (string)categoryGlossaryElem.Element("CategoryName");
							existingThreatCategory.THREATTYPE_DE = (string)categoryGlossaryElem.Element("ThreatType");
							break;
						case "EN":
							existingThreatCategory.THREATCATEGORYDESCRIPTION_EN = (string) categoryGlossaryElem.Element("CategoryDescription");
							existingThreatCategory.THREATCATEGORYNAME_EN = (string) categoryGlossaryElem.Element("CategoryName");
							existingThreatCategory.THREATTYPE_EN = (string) categoryGlossaryElem.Element("ThreatType");
							break;
						case "IT":
							existingThreatCategory.THREATCATEGORYDESCRIPTION_IT = (string)categoryGlossaryElem.Element("CategoryDescription");
							existingThreatCategory.THREATCATEGORYNAME_IT = (string)categoryGlossaryElem.Element("CategoryName");
							existingThreatCategory.THREATTYPE_IT = (string)categoryGlossaryElem.Element("ThreatType");
							break;
						default:
							throw new NotSupportedException(string.Format("Language not available to update: {0}", languageCode));
					}

					// IsVirus and ThreatTypeID are overwritten no matter which language is being
					// loaded.
					existingThreatCategory.ISVIRUS = (bool) categoryGlossaryElem.Element("IsVirus");

					existingThreatCategory.THREATTYPEID = (int) categoryGlossaryElem.Element("ThreatTypeID");
				}
				ConnectionBuilder.UpdateOrInsert(@"SELECT THREATCATEGORYID 
						FROM ZENVIVIO.THREAT_CATEGORY
						WHERE THREATCATEGORYID = @ID", x => new { ID = x.THREATCATEGORYID }, existingThreatCategory);
			}
		}

		public Dictionary<string, AgentData> GetAgents(string siteGuid)
		{
			string query;
			// The SQL is built on the first call and reused from _commands afterwards.
			if (!_commands.TryGetValue("GetAgents", out query)) {
				var sb = new System.Text.StringBuilder();
				sb.AppendLine("SELECT * FROM ZENVIVIO.AGENT AS A");
				sb.AppendLine("INNER JOIN ZENVIVIO.POLICY AS P ON P.POLICYGUID = A.POLICYGUID");
				sb.AppendLine("INNER JOIN ZENVIVIO.SITE AS S ON S.SITEGUID = P.SITEGUID");
				sb.AppendLine("WHERE S.SITEGUID = @SITEGUID");
				query = sb.ToString();
				_commands.Add("GetAgents", query);
			}

			// The result is keyed by AGENTGUID; a duplicate AGENTGUID in the rows makes
			// ToDictionary throw.
			return ConnectionBuilder.GetQueryList<AgentData>(query, new { SITEGUID = siteGuid }).ToDictionary(a => a.AGENTGUID);
		}

		public Dictionary<string, AgentData> GetActiveAgents(string siteGuid)
		{
			string query;
			// Unlike GetAgents, this filters on P.SITEGUID directly without joining SITE.
			if (!_commands.TryGetValue("GetActiveAgents", out query)) {
				var sb = new System.Text.StringBuilder();
				sb.AppendLine("SELECT * FROM ZENVIVIO.AGENT A");
				sb.AppendLine("INNER JOIN ZENVIVIO.POLICY P");
				sb.AppendLine("ON P.POLICYGUID = A.POLICYGUID");
				sb.AppendLine("WHERE P.SITEGUID = @SITEGUID");
				sb.AppendLine("AND A.AGENTSTATUS NOT IN ");
				// The excluded status list is pasted into the SQL text rather than bound as a
				// parameter. Because the text is cached, the list is read only once for the
				// lifetime of _commands.
				sb.AppendLine(AgentStatusEnumExtensions.GetNotActiveAgentStatuses());
				query = sb.ToString();
				_commands.Add("GetActiveAgents", query);
			}

			return ConnectionBuilder.GetQueryList<AgentData>(query, new { SITEGUID = siteGuid }).ToDictionary(a => a.AGENTGUID);
		}

		public List<String> GetProtectedHyperVHostGUIDs(String siteGUID)
		{
			// Returns each distinct FOREIGNPARENTAGENTGUID among the site's agents whose AGENTSKU
			// equals the fixed value bound below.
			return ConnectionBuilder.GetQueryList<String>(@"SELECT DISTINCT FOREIGNPARENTAGENTGUID FROM ZENVIVIO.AGENT A 
					JOIN ZENVIVIO.POLICY AS P ON A.POLICYGUID = P.POLICYGUID WHERE P.SITEGUID = @SITEGUID AND AGENTSKU = @AGENTSKU",
				new { SITEGUID = siteGUID, AGENTSKU = 435 });
		}

		public AgentData GetAgentByGuid(string AgentGuid)
		{
			// Returns the single agent row matching the GUID.
			return ConnectionBuilder.GetQuery<AgentData>("ZENVIVIO.AGENT", "WHERE AGENTGUID = @AGENTGUID", new { AGENTGUID = AgentGuid });
		}

		public List<String> GetHyperVHostNamesByForeignAgentGUID(List<String> foreignParentAgentGUIDs)
		{
			// A null or empty list returns an empty result without querying, since an empty IN ()
			// list would not be valid SQL.
			if (foreignParentAgentGUIDs != null && foreignParentAgentGUIDs.Count > 0)
			{
				var parameters = new DynamicParameters();
				var parameterNames = new List<string>();
				// One named parameter is bound per GUID, so the values never enter the SQL text.
				// Example: three GUIDs give "IN (@GUID0,@GUID1,@GUID2)".
				for (int i = 0; i < foreignParentAgentGUIDs.Count; i++)
				{
					parameterNames.Add("@GUID" + i);
					parameters.Add("GUID" + i, foreignParentAgentGUIDs[i]);
				}
				var sql = string.Format("SELECT DISTINCT AGENTNAME FROM ZENVIVIO.AGENT WHERE FOREIGNAGENTGUID IN ({0})", string.Join(",", parameterNames));
				return ConnectionBuilder.GetQueryList<String>(sql, parameters);
			}
			return new List<String>();
		}
	}
}
