/*
 * Reads threat categories, firewall, web-filter and intrusion-rule definitions from the database
 * and maps each row into the objects the rest of the program consumes, and also maintains agent,
 * Android device and patch rows. Localized queries are written against the English columns, and
 * the "_EN" or "_en" suffix is then swapped for a sanitized language code, so one SQL text serves
 * every language. Most reads and writes go through ConnectionBuilder helpers. A few methods
 * instead open their own connection inside an impersonation scope and read the rows by hand.
 * Multi-statement writes pass index-aligned arrays of SQL and parameter objects, so the order of
 * the statements matters.
 */
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.DatabaseAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonSDK.Helpers;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.ServiceLibrary.MDMCommunications;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        #region Methods
        public List<ThreatCategoryDAO> GetThreatCategoriesWithDescriptions(string languageCode)
        {
            // The CASE expressions pick a column per row: for category IDs 1, 7, 34 and 36, and
            // for any ID of 72 or more, the threat type ID and name replace the category ID and
            // name. The WHERE clause keeps only those rows plus 15, 23 and 38, so each result row
            // is either a type-level or a category-level entry.
            string sql =
                            @"select
								case when threatcategoryid in (1,7,34,36) or threatcategoryid >= 72
									then threattypeid else threatcategoryid end categoryid,
								case when threatcategoryid in (1,7,34,36) or threatcategoryid >= 72
									then threattype_en else threatcategoryname_en end categoryname,
								threatcategorydescription_en categorydescription
							from zenvivio.threat_category
							where threatcategoryid in (1,7,15,23,34,36,38) or threatcategoryid >= 72
							order by threatcategoryid";
            // String.Replace is case-sensitive, so the lowercase SQL needs the lowercase "_en".
            // For "de", threatcategoryname_en becomes threatcategoryname_de, and the whole text is
            // then uppercased, giving THREATCATEGORYNAME_DE.
            sql = sql.Replace("_en", "_" + SanitizeLanguageCode(languageCode));
            return this.ConnectionBuilder.GetQueryList<ThreatCategoryDAO>(sql.ToUpper(), new { });
        }

        public List<AdvertisementBlockingData> GetWebFilterAdvertisementRules()
        {
            var ResultList = new List<AdvertisementBlockingData>();
            // Each row becomes an enabled rule, and only a MATCHTYPE of exactly 3 turns on
            // UseRegex. Every other value treats the URL as a plain match.
            var DTOList = this.ConnectionBuilder.GetQueryList<WebfilterAdvertisementDTO>("ZENVIVIO.WEBFILTER_ADVERTISEMENT", string.Empty, new object());
            foreach(var adverisementDTO in DTOList)
            {
                ResultList.Add(new AdvertisementBlockingData() { AdRuleEnabled = true, URL = adverisementDTO.URL, RuleID = adverisementDTO.WEBFILTERADVERTISEMENTID, UseRegex = adverisementDTO.MATCHTYPE == 3});
            }

            return ResultList;
        }

        public List<ApplicationExceptionXmlData> GetDefaultApplicationExceptions()
        {
            var resultList = new List<ApplicationExceptionXmlData>();
            // Rows are flagged as coming from the definitions (IsRuleFromDefs true, IsDefaultRule
            // false) and get no template. The display name is taken from the stored path, so
            // "C:\Apps\tool.exe" yields the name "tool" while ApplicationPath keeps the full
            // value.
            var daoList = this.ConnectionBuilder.GetQueryList<ApplicationExceptionDTO>("ZENVIVIO.APPLICATION_EXCEPTION", string.Empty, new object());
            foreach (var appExceptionDto in daoList)
            {
                resultList.Add(new ApplicationExceptionXmlData()
                {
                    ApplicationName = Path.GetFileNameWithoutExtension(appExceptionDto.APPNAME),
                    ApplicationPath = appExceptionDto.APPNAME,
                    Description = string.Empty,
                    IsDefaultRule = false,
                    IsRuleFromDefs = true,
                    NotTrustedInboundAction = appExceptionDto.NOTTRUSTEDINBOUNDACTION,
                    NotTrustedOutboundAction = appExceptionDto.NOTTRUSTEDOUTBOUNDACTION,
                    TemplateName = string.Empty,
                    TrustedInboundAction = appExceptionDto.TRUSTEDINBOUNDACTION,
                    TrustedOutboundAction = appExceptionDto.TRUSTEDOUTBOUNDACTION
                });
            }
            return resultList;
        }

        public List<NetworkExceptionXmlData> GetNetworkExceptions()
        {
            var resultList = new List<NetworkExceptionXmlData>();
            // The properties are copied one to one, with no filtering, so the result has one entry
            // per NETWORK_EXCEPTION row in the order the query returns them.
            var daoList = this.ConnectionBuilder.GetQueryList<NetworkExceptionDTO>("ZENVIVIO.NETWORK_EXCEPTION", string.Empty, new object());
            foreach (var netExceptionLoopDao in daoList)
            {
                resultList.Add(new NetworkExceptionXmlData()
                {
                    Description = netExceptionLoopDao.DESCRIPTION,
                    ID = netExceptionLoopDao.NETWORKEXCEPTIONID,
                    Name = netExceptionLoopDao.NAME,
                    NotTrustedInboundAction = netExceptionLoopDao.NOTTRUSTEDINBOUNDACTION,
                    NotTrustedInboundRule = netExceptionLoopDao.NOTTRUSTEDINBOUNDRULE,
                    NotTrustedOutboundAction = netExceptionLoopDao.NOTTRUSTEDOUTBOUNDACTION,
                    NotTrustedOutboundRule = netExceptionLoopDao.NOTTRUSTEDOUTBOUNDRULE,
                    TrustedInboundAction = netExceptionLoopDao.TRUSTEDINBOUNDACTION,
                    TrustedInboundRule = netExceptionLoopDao.TRUSTEDINBOUNDRULE,
                    TrustedOutboundAction = netExceptionLoopDao.TURSTEDOUTBOUNDACTION,
                    TrustedOutboundRule = netExceptionLoopDao.TRUSTEDOUTBOUNDRULE
                });
            }
            return resultList;
        }

        public List<SnortRule> GetSnortRules()
        {
            // Every definition rule comes back enabled and not admin-created, with SNORTRULEID
            // kept as DefsRuleID. This lets callers tell these rules apart from rules an
            // administrator adds.
            var daoList = this.ConnectionBuilder.GetQueryList<SnortRuleDTO>(@"SELECT * FROM ZENVIVIO.SNORT_RULE", new { });
            var ruleList = daoList.Select(r => new SnortRule
            {
                AdminCreated = false,
                Category = r.CATEGORY,
                DefsRuleID = r.SNORTRULEID,
                LevelValue = r.LEVEL,
                Rule = r.SNORTRULE,
                RuleEnabled = true,
                TemplateName = string.Empty
            }).ToList();

            return ruleList;
        }

        public List<string> GetAddAllowedThreatCategoryNames(string languagecode)
        {
            var categoryNames = new List<string>();

            // The impersonation scope encloses the connection's whole lifetime, so the connection
            // is opened and read under that identity and released before the scope ends.
            using (ConnectionBuilder.CreateImpersonator())
            {
                string sql = @"SELECT DISTINCT THREATCATEGORYNAME_EN AS CATEGORYNAME FROM ZENVIVIO.THREAT_CATEGORY ORDER BY THREATCATEGORYNAME_EN";
                // This query is uppercase, so it replaces "_EN" rather than "_en". DISTINCT with
                // ORDER BY returns each localized category name once, in sorted order.
                sql = sql.Replace("_EN", "_" + SanitizeLanguageCode(languagecode));
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        // FormatSQLString runs on the already-localized text because this path
                        // skips the ConnectionBuilder query helpers.
                        cmd.CommandText = this.ConnectionBuilder.FormatSQLString(sql);
                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                categoryNames.Add(reader["CATEGORYNAME"].ToString());
                            }
                        }
                    }
                }
            }

            return categoryNames;

        }
   
        /// <summary>
        /// Returns the threats of one category, given by its localized name, that are not in
        /// exclusionList. For each threat it gives the agent count, the localized severity text
        /// and, only when some agent reports it, the last-found value.
        /// </summary>
        public List<AddAllowedThreatsDetailDAO> GetAddAllowThreatListByCategory(string categoryName, List<long> exclusionList, string languageCode)
        {
            var threats = new List<AddAllowedThreatsDetailDAO>();
            // The NOT IN fragment is built from numeric IDs only, so no caller text reaches the
            // SQL. For [12, 40] it becomes "AND T.THREATID NOT IN ( 12, 40)". The fragment is
            // appended only when the list is non-empty, which avoids an empty "NOT IN ( )".
            string whereClauseForExcludedThreatIDs = "AND T.THREATID NOT IN ( ";
            using (ConnectionBuilder.CreateImpersonator())
            {
                if (exclusionList.Count() > 0)
                {
                    foreach (int threatID in exclusionList)
                    {
                        whereClauseForExcludedThreatIDs += threatID.ToString();
                        // A separator is written after each ID except the one at the last index,
                        // so the list ends without a trailing comma before ")".
                        if ((exclusionList.IndexOf(threatID) < exclusionList.Count() - 1))
                        {
                            whereClauseForExcludedThreatIDs += ", ";
                        }
                    }
                    whereClauseForExcludedThreatIDs += ")";

                }
                string sql = @"SELECT T.AGENTCOUNT AS AGENTCOUNT, T.LASTFOUND AS LASTFOUND, T.THREATID AS THREATID , S.THREATSEVERITYDESC_EN AS THREATSEVERITY, T.THREATNAME AS THREATNAME, C.THREATCATEGORYNAME_EN AS THREATCATEGORYNAME 
												FROM ZENVIVIO.THREAT_DETAIL T, ZENVIVIO.THREAT_CATEGORY C, ZENVIVIO.THREAT_SEVERITY_LOOKUP S 
											   WHERE C.THREATCATEGORYNAME_EN = @CATEGORYNAME 
												 AND T.CATEGORYID = C.THREATCATEGORYID 
												 AND S.THREATSEVERITYLOOKUPID = T.THREATLEVEL ";
                if (exclusionList.Count() > 0)
                {
                    sql += whereClauseForExcludedThreatIDs;
                }
                sql += " ORDER BY T.THREATNAME";
                // The replacement runs after the exclusion clause and ORDER BY are appended. It
                // rewrites both the selected columns and the column in the @CATEGORYNAME
                // comparison, so the category name has to be given in the requested language.
                sql = sql.Replace("_EN", "_" + SanitizeLanguageCode(languageCode));
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = this.ConnectionBuilder.FormatSQLString(sql);
                        IDbDataParameter categoryNameParameter = cmd.CreateParameter();
                        categoryNameParameter.ParameterName = "@CATEGORYNAME";
                        categoryNameParameter.DbType = DbType.String;
                        // The category name is bound as a parameter, not concatenated, and it is
                        // compared against the localized name column.
                        categoryNameParameter.Value = categoryName;

                        cmd.Parameters.Add(categoryNameParameter);

                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                var threat = new AddAllowedThreatsDetailDAO();
                                threat.AgentCount = Int32.Parse(reader["AGENTCOUNT"].ToString());
                                // LastFound is set to an empty string when no agent reports the
                                // threat, so callers get "" and not whatever LASTFOUND holds for
                                // such rows.
                                threat.LastFound = "";
                                if (threat.AgentCount > 0)
                                {
                                    threat.LastFound = Convert.ToString(reader[("LASTFOUND")]);
                                }
                                threat.ThreatCategoryName = reader["THREATCATEGORYNAME"].ToString();
                                // THREATID is parsed through Int32 before it is widened to long,
                                // so a value outside the Int32 range throws OverflowException.
                                threat.ThreatID = (long)Int32.Parse(reader["THREATID"].ToString());
                                threat.ThreatLevel = reader["THREATSEVERITY"].ToString();
                                threat.ThreatName = reader["THREATNAME"].ToString();
                                threats.Add(threat);
                            }
                        }
                    }
                }
            }
            return threats;
        }


        /// <summary>
        /// Looks up one threat by ID. The object is created before the query, so an unknown ID
        /// returns an empty AddAllowedThreatsDetailDAO rather than null. If several rows match, the
        /// last one read wins.
        /// </summary>
        public AddAllowedThreatsDetailDAO GetThreatInfomationWithThreatID(long threatID, string languageCode)
        {
            var threat = new AddAllowedThreatsDetailDAO();
            using (ConnectionBuilder.CreateImpersonator())
            {
                // threatID is a long and is formatted straight into the SQL text. Unlike the list
                // query, this one does not select AGENTCOUNT or LASTFOUND, so those properties
                // keep their default values.
                string sql = string.Format(@"SELECT T.THREATID, S.THREATSEVERITYDESC_EN AS THREATSEVERITY, T.THREATNAME AS THREATNAME, C.THREATCATEGORYNAME_EN AS THREATCATEGORYNAME
												FROM ZENVIVIO.THREAT_DETAIL T, ZENVIVIO.THREAT_CATEGORY C, ZENVIVIO.THREAT_SEVERITY_LOOKUP S
											   WHERE T.THREATID = {0} 
												 AND T.CATEGORYID = C.THREATCATEGORYID
												 AND S.THREATSEVERITYLOOKUPID = T.THREATLEVEL", threatID);

                sql = sql.Replace("_EN", "_" + SanitizeLanguageCode(languageCode));
                using (IDbConnection connection = this.ConnectionBuilder.BuildConnection())
                {
                    connection.Open();
                    using (IDbCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = this.ConnectionBuilder.FormatSQLString(sql);

                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult))
                        {
                            while (reader.Read())
                            {
                                threat.ThreatID = (long)Int32.Parse(reader["THREATID"].ToString());
                                threat.ThreatCategoryName = reader["THREATCATEGORYNAME"].ToString();
                                threat.ThreatLevel = reader["THREATSEVERITY"].ToString();
                                threat.ThreatName = reader["THREATNAME"].ToString();
                            }
                        }
                    }
                }
            }
            return threat;
        }


        public int GetSeverityValueFromSeverityDescription(string severityString, string languageCode)
        {
            var sql = @"SELECT THREATSEVERITYLOOKUPID AS SEVERITYID FROM ZENVIVIO.THREAT_SEVERITY_LOOKUP WHERE THREATSEVERITYDESC_EN = @SEVERITY";

            // The match is on the localized description text, so the severity string must be in
            // the same language as languageCode. For example, "High" with "EN" matches
            // THREATSEVERITYDESC_EN.
            return this.ConnectionBuilder.GetQuery<int>(sql.Replace("_EN", "_" + SanitizeLanguageCode(languageCode)), new { SEVERITY = severityString });
        }

        public void UpdateIncompatibleList(List<string> incompatibleList)
        {
            // The SQL and parameter arrays are index-aligned: the DELETE at index 0 pairs with an
            // empty object, and each INSERT pairs with one name. For ["A", "B"] that gives three
            // statements and three parameter sets. An empty list sends only the DELETE, which
            // clears the table. The DELETE must come first, or it would remove the rows just
            // inserted.
            var insertItem = @"INSERT INTO ZENVIVIO.INCOMPATIBLESOFTWARE (SOFTWARENAME) VALUES (@SOFTWARENAME)";
            var sqlCommands = new List<string>();
            sqlCommands.Add(@"DELETE FROM ZENVIVIO.INCOMPATIBLESOFTWARE");
            sqlCommands.AddRange(incompatibleList.Select(i => insertItem));

            var parameters = new List<object>();
            parameters.Add(new object());
            parameters.AddRange(incompatibleList.Select(i => new { SOFTWARENAME = i }).ToArray());

            this.ConnectionBuilder.UpdatesInTransaction(sqlCommands.ToArray(), parameters.ToArray());
        }

        public List<string> GetIncompatibleSoftwareList()
        {
            return this.ConnectionBuilder.GetQueryList<string>(@"SELECT SOFTWARENAME FROM ZENVIVIO.INCOMPATIBLESOFTWARE ORDER BY SOFTWARENAME", new { });
        }

       
        /// <summary>
        /// For agents tied to the listed credential IDs, moves those that are Pending to
        /// ComputerNeedsCredentials, then sets CREDENTIALID to 0 on every agent that uses any of
        /// those IDs.
        /// </summary>
        public void UpdateAgentCredentials(string deletedCredentialsIDsForInClause)
        {
            // The incoming text is rebuilt from parsed numbers before it is concatenated into both
            // UPDATE statements.
            var credentialIdsInClause = FormatCredentialIdsForInClause(deletedCredentialsIDsForInClause);
            var agentsSql = @"UPDATE ZENVIVIO.AGENT SET AGENTSTATUS = @TOAGENTSTATUS WHERE AGENTSTATUS = @FROMAGENTSTATUS AND CREDENTIALID IN " + credentialIdsInClause;
            var credentialsSql = @"UPDATE ZENVIVIO.AGENT SET CREDENTIALID = 0 WHERE CREDENTIALID IN " + credentialIdsInClause;

            // The status update has to run first. Once the second statement sets CREDENTIALID to
            // 0, the IN filter of the first would match no agents.
            this.ConnectionBuilder.UpdatesInTransaction(new[] { agentsSql, credentialsSql }, 
                new object[] { new { TOAGENTSTATUS = Convert.ToInt32(AgentStatusEnum.ComputerNeedsCredentials), FROMAGENTSTATUS = Convert.ToInt32(AgentStatusEnum.Pending) }, new { } });
        }

        public List<string> GetInactiveAgentsToRemove(string policyGuid, DateTime inactiveSince)
        {
            // The Retired status is inlined as its integer value, while the policy and the date
            // are bound as parameters. The comparison is strict, so an agent whose last contact is
            // exactly inactiveSince is not returned.
            var sql = @"SELECT AGENTGUID FROM ZENVIVIO.AGENT 
				WHERE POLICYGUID = @POLICYGUID AND LASTCONTACTAT < @INACTIVEDATE AND AGENTSTATUS = " + Convert.ToInt32(AgentStatusEnum.Retired).ToString();
            return this.ConnectionBuilder.GetQueryList<string>(sql, new { POLICYGUID = policyGuid, INACTIVEDATE = inactiveSince });
        }

        public List<string> GetAgentsToRemoveByStatus(string policyGuid, DateTime noContactSince, AgentStatusEnum agentStatus)
        {
            // Works like GetInactiveAgentsToRemove but takes the status from the caller. The enum
            // is converted to its integer before it is concatenated, so only a number reaches the
            // SQL.
            var sql = @"SELECT AGENTGUID FROM ZENVIVIO.AGENT 
				WHERE POLICYGUID = @POLICYGUID AND LASTCONTACTAT < @NOCONTACTSINCEDATE AND AGENTSTATUS = " + Convert.ToInt32(agentStatus).ToString();
            return this.ConnectionBuilder.GetQueryList<string>(sql, new { POLICYGUID = policyGuid, NOCONTACTSINCEDATE = noContactSince });
        }

        public void ReassignUprotectedAgentsToDefaultPolicy(string policyGuid, string defaultPolicyGUID)
        {
            // Moves every agent on the given policy to the default policy, whatever its status,
            // and stamps UPDATEDAT with the current UTC time.
            var sql = @"UPDATE ZENVIVIO.AGENT SET POLICYGUID = @DEFAULTPOLICYGUID, UPDATEDAT=@UTCNOW WHERE POLICYGUID = @FROMPOLICYGUID";

            this.ConnectionBuilder.UpdateInTransaction(sql, new
            {
                DEFAULTPOLICYGUID = defaultPolicyGUID,
                FROMPOLICYGUID = policyGuid,
                UTCNOW = DateTime.UtcNow
            });
        }

        /// <summary>
        /// Returns null when the agent has no location row. Otherwise it maps the stored strings
        /// back to typed fields.
        /// </summary>
        public AndroidLocationDAO GetDeviceLocationByGuid(string agentGuid)
        {
            AndroidLocationDAO result = null;
            var query = @"SELECT * FROM ZENVIVIO.ANDROID_LOCATION WHERE AGENTGUID = @AGENTGUID";
            var location = ConnectionBuilder.GetQuery<AndroidLocationDTO>(query, new { AGENTGUID = agentGuid });
            if (location != null)
            {
                result = new AndroidLocationDAO
                {
                    AgentGuid = location.AGENTGUID,
                    country = location.COUNTRY,
                    country_code = location.COUNTRYCODE,
                    located_at = MDWebRequestRepository.ConvertToRubyStyleDateString(location.LOCATEDAT),
                    location_id = Int32.Parse(location.LOCATIONID),
                    latitude = location.LATITUDE,
                    longitude = location.LONGITUDE,
                    street = location.STREET,
                    city = location.CITY,
                    state = location.STATE,
                    state_code = location.STATECODE,
                    zip = location.ZIPCODE,
                    LocateInProgress = location.LOCATEINPROGRESS,
                    CreateAt = location.CREATEDAT,
                    accuracy = Int32.Parse(location.ACCURACY)
                };
            }
            return result;
        }

        public void SaveDeviceLocation(AndroidLocationDAO location)
        {
            // Null text fields are stored as empty strings, and the integer fields are written as
            // their string form, matching what GetDeviceLocationByGuid parses back. LOCATEDAT
            // comes from DateLocated, and CreateAt is not written.
            var locationDTO = new AndroidLocationDTO()
            {
                AGENTGUID = location.AgentGuid,
                ACCURACY = location.accuracy.ToString(),
                COUNTRY = location.country ?? string.Empty,
                COUNTRYCODE = location.country_code ?? string.Empty,
                LOCATEDAT = location.DateLocated,
                LOCATIONID = location.location_id.ToString(),
                LATITUDE = location.latitude ?? string.Empty,
                LONGITUDE = location.longitude ?? string.Empty,
                STREET = location.street ?? string.Empty,
                CITY = location.city ?? string.Empty,
                STATE = location.state ?? string.Empty,
                STATECODE = location.state_code ?? string.Empty,
                ZIPCODE = location.zip ?? string.Empty,
                LOCATEINPROGRESS = location.LocateInProgress
            };

            // UpdateOrInsert is keyed on AGENTGUID: the lambda supplies the lookup parameter, and
            // the SELECT tests whether a row exists for that agent.
            ConnectionBuilder.UpdateOrInsert("SELECT AGENTGUID FROM ZENVIVIO.ANDROID_LOCATION WHERE AGENTGUID = @AGENTGUID", al => new { AGENTGUID = al.AGENTGUID }, locationDTO);
        }

        public void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode)
        {
            var sql = @"INSERT INTO ZENVIVIO.ANDROID_ACCESSCODE (ACCESSCODE,POLICYGUID,EXPIREAT,CREATEDAT)
												VALUES (@ACCESSCODE,@POLICYGUID,@EXPIREAT,@CREATEDAT)";

            // The DAO itself is the parameter object, so its property names must match
            // @ACCESSCODE, @POLICYGUID, @EXPIREAT and @CREATEDAT.
            ConnectionBuilder.UpdateInTransaction(sql, accessCode);
        }

        public MobileDeviceAccessCodeDAO GetAndroidPolicyGuidBySignupKey(string signupKey)
        {
            var query = @"SELECT * FROM ZENVIVIO.ANDROID_ACCESSCODE WHERE ACCESSCODE = @ACCESSCODE";

            // SELECT * is mapped onto MobileDeviceAccessCodeDAO by column name. The lookup uses
            // the exact access code, with no expiry check here.
            return ConnectionBuilder.GetQuery<MobileDeviceAccessCodeDAO>(query, new { ACCESSCODE = signupKey });
        }

        public void DeleteMobileAgent(string mobileAgentGuid)
        {
            var query = @"DELETE FROM ZENVIVIO.AGENT WHERE AGENTGUID=@AGENTGUID";

            // Only the AGENT row is removed. The agent's ANDROID_LOCATION row is not touched by
            // this method.
            ConnectionBuilder.DeleteFrom(query, new { AGENTGUID = mobileAgentGuid });
        }

        public void UpdateAndroidLocationPolling(bool isPolling, string androidAgentGuid)
        {
            var query = @"UPDATE ZENVIVIO.ANDROID_LOCATION SET LOCATEINPROGRESS = @ISPOLLING WHERE AGENTGUID = @AGENTGUID";

            // Sets the locate-in-progress flag for one device. The statement updates existing rows
            // only, so an agent with no location row is unchanged.
            ConnectionBuilder.UpdateInTransaction(query, new { AGENTGUID = androidAgentGuid, ISPOLLING = isPolling });
        }

        public void ClearAllAndroidLocationPollingFlags()
        {
            // There is no WHERE clause, so every device's locate-in-progress flag is reset to
            // false.
            var query = @"UPDATE ZENVIVIO.ANDROID_LOCATION SET LOCATEINPROGRESS = @ISPOLLING";

            ConnectionBuilder.UpdateInTransaction(query, new { ISPOLLING = false });
        }

        private static string FormatCredentialIdsForInClause(string idsForInClause)
        {
            // Outer spaces, parentheses and per-item quotes are stripped, and each item is parsed
            // as a long and written back in invariant form. "('3', '17')" becomes "(3, 17)", and
            // null or empty input becomes "()". Non-numeric items throw FormatException, and
            // values beyond the long range throw OverflowException.
            var ids = (idsForInClause ?? string.Empty).Trim().TrimStart('(').TrimEnd(')')
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => long.Parse(id.Trim().Trim('\''), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            return "(" + string.Join(", ", ids) + ")";
        }

        /// <summary>
        /// Keeps only letters, digits and underscores, so "de-DE" becomes "deDE". Only these
        /// characters reach the column-name suffix. Null or nothing left falls back to "EN".
        /// </summary>
        private static string SanitizeLanguageCode(string languageCode)
        {
            string safeLanguageCode = new string((languageCode ?? string.Empty).Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
            return safeLanguageCode.Length > 0 ? safeLanguageCode : "EN";
        }
        #endregion

        #region Patch Management
        
        public long GetPatchIdFromFileDigest(string fileDigest)
        {
            // A result of 0 is reported as -1, so callers test for -1 rather than 0.
            long _patchId = this.ConnectionBuilder.GetQuery<long>(@"SELECT PATCHID FROM ZENVIVIO.PATCH WHERE PATCHFILEDIGEST = @FILEDIGEST", new { FILEDIGEST = fileDigest });
            if (_patchId != 0)
            {
                return _patchId;
            }
            else
            {
                return -1;
            }
        }

        public void UpdateAgentPatchStatus(string AgentGUID, long PatchId, int PatchStatus, DateTime statusUpdateAt)
        {
            // APPLIEDAT is written only when the new status is Installed; for any other status the
            // column keeps its value. The APPLIEDAT parameter is always passed, but the SQL uses
            // it only in that case. UPDATEDAT always takes the server's current UTC time, not
            // statusUpdateAt.
            string sql = string.Format(@"UPDATE ZENVIVIO.AGENT_PATCH SET PATCHSTATUS = @PATCHSTATUS, UPDATEDAT = @UTCNOW {0} WHERE AGENTGUID = @AGENTGUID AND PATCHID = @PATCHID", (PatchStatus == (int)PatchStatusEnum.Installed ? ", APPLIEDAT = @APPLIEDAT" : string.Empty));
            this.ConnectionBuilder.UpdateInTransaction(sql, new { AGENTGUID = AgentGUID, PATCHID = PatchId, PATCHSTATUS = PatchStatus, APPLIEDAT = statusUpdateAt, UTCNOW = DateTime.UtcNow });
        }

        #endregion
    }
}
