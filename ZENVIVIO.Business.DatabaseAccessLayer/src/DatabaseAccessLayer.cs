/*
 * Reads and writes site policies and firewall templates through the injected connection builder,
 * which supplies connections, impersonation and the query, upsert and delete helpers that each
 * method here uses. Policies are stored as XML rows tied to a site, and the site row records which
 * policy is its default, so reading and saving a policy both consult the site table to derive or
 * persist that flag. Saving a policy also writes firewall template assignments to a
 * cross-reference table; deleting a policy clears those rows first, and template reads rebuild
 * each template's assigned policy list from the same table. GetPolicies, SavePolicy and
 * GetFirewallTemplates log failures instead of throwing.
 */
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZENVIVIO.Business.Common.Entities;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Business.DatabaseAccessLayer.Extensions;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Data;
using IDbConnectionBuilder = ZENVIVIO.Foundation.Data.IDbConnectionBuilder;
using ZENVIVIO.Foundation.Enums;
using DatabaseTypeEnum = ZENVIVIO.Foundation.Enums.DatabaseTypeEnum;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public partial class DatabaseAccessLayer : IDBAL, IPatchManagementDBAL
    {
        /// <summary>
        /// Set once in the constructor and read through the ConnectionBuilder property by every
        /// method below, so the builder decides the database type, connection string and SQL
        /// dialect for all of them.
        /// </summary>
        private readonly IDbConnectionBuilder _connectionBuilder;


        public IDbConnectionBuilder ConnectionBuilder { get { return _connectionBuilder; } }

        private Dictionary<string, string> _commands = new Dictionary<string, string>();

        public DatabaseAccessLayer(IDbConnectionBuilder connectionBuilder)
        {
            _connectionBuilder = connectionBuilder;
        }

        /// <summary>
        /// get the database version.
        /// if this method throws an exception then there are no databases.
        /// </summary>
        public Version GetDatabaseVersion()
        {
            string versionString = ConnectionBuilder.GetQuery<string>("SELECT VERSION FROM ZENVIVIO.VERSION", parameter: new { });
            return new Version(versionString);
        }

        public DatabaseTypeEnum GetDatabaseType()
        {
            return ConnectionBuilder.GetDatabaseType;
        }

        public void ResetConnectionString(string newDataSource)
        {
            //reset for in memory db only option.
            if(ConnectionBuilder.GetDatabaseType == DatabaseTypeEnum.SQLite)
            {
                // For any database type other than SQLite the call does nothing, so it cannot be
                // used to redirect other backends.
                ConnectionBuilder.ResetConnectionString(newDataSource);
            }
        }
        #region Policies

        /// <summary>
        /// Returns all policies
        /// </summary>
        public Dictionary<string, PolicyXmlData> GetPolicies(string siteGuid)
        {
            Dictionary<string, PolicyXmlData> policies = new Dictionary<string, PolicyXmlData>();

            // Any exception, including a site with no row in ZENVIVIO.SITE (First() throws), is
            // logged and swallowed, so callers get an empty or partly filled dictionary rather
            // than an error.
            try
            {
                //use impersonation context here b/c we have to query 2 different tables. 
                using (ConnectionBuilder.CreateImpersonator())
                {
                    using (IDbConnection conn = ConnectionBuilder.BuildConnection())
                    {
                        // The inner join returns only policies whose SITEGUID matches an existing
                        // site row.
                        string statement = string.Format("SELECT P.POLICYXML FROM ZENVIVIO.POLICY AS P{0}" +
                            "INNER JOIN ZENVIVIO.SITE AS S ON S.SITEGUID = P.SITEGUID{0}" +
                            "WHERE S.SITEGUID = @GUID", Environment.NewLine);

                        // Both queries below run on this one opened connection, inside the
                        // impersonation scope.
                        conn.Open();
                        // The site's default GUID is read before the policies so that each parsed
                        // policy can be flagged by comparing its GUID against it.
                        string defaultPolicyGuid = conn.Query<string>(ConnectionBuilder.FormatSQLString("SELECT DEFAULTPOLICYGUID FROM ZENVIVIO.SITE WHERE SITEGUID = @GUID"),
                            new { GUID = siteGuid }).First();

                        IEnumerable<string> xmlData = conn.Query<string>(ConnectionBuilder.FormatSQLString(statement), new { GUID = siteGuid });
                        foreach (string xml in xmlData)
                        {
                            PolicyXmlData policy = PolicyXmlData.FromXmlString(xml);
                            policy.SiteGUID = siteGuid;
                            // For example, if the site's DEFAULTPOLICYGUID is "A", only the policy
                            // whose parsed GUID is "A" gets IsDefault true and every other one
                            // gets false.
                            policy.IsDefault = policy.GUID == defaultPolicyGuid;
                            // Add throws on a duplicate GUID; the catch then leaves the policies
                            // added before the duplicate and drops the rest.
                            policies.Add(policy.GUID, policy);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to read policies.");
            }

            return policies;
        }

        public PolicyXmlData GetPolicyByGuid(string policyGuid)
        {
            // Unlike GetPolicies there is no catch here, so a failed query, a missing row or
            // unparseable XML surfaces to the caller as an exception.
            var policy = ConnectionBuilder.GetQuery<PolicyDTO>(tableName: "ZENVIVIO.POLICY", condition: "WHERE POLICYGUID = @POLICYGUID",
                parameter: new { POLICYGUID = policyGuid });

            PolicyXmlData returnPolicy = PolicyXmlData.FromXmlString(policy.PolicyXML);

            // The owning site is read only to decide IsDefault by comparing its default policy
            // GUID with this policy's GUID.
            var site = ConnectionBuilder.GetQuery<SiteData>(tableName: "ZENVIVIO.SITE", condition: "WHERE SITEGUID = @SITEGUID",
                parameter: new { SITEGUID = policy.SITEGUID });

            returnPolicy.IsDefault = site.DEFAULTPOLICYGUID == policy.POLICYGUID;

            return returnPolicy;
        }

        /// <summary>
        /// this method handles updating/inserting the policy xml into the policy table
        /// </summary>
        public void SavePolicy(PolicyXmlData savePolicy)
        {
            try
            {
                // Remove any test threats from the XML
                savePolicy.AllowedThreats.List.RemoveAll(t => t.ThreatId == 44239 || t.ThreatId == 4150696);

                // The existing row, looked up by the incoming GUID, decides between the insert
                // branch and the update branch below.
                var policy = ConnectionBuilder.GetQuery<PolicyDTO>(tableName: "ZENVIVIO.POLICY", condition: "WHERE POLICYGUID = @POLICYGUID",
                parameter: new { POLICYGUID = savePolicy.GUID });

                var site = ConnectionBuilder.GetQuery<SiteDTO>(tableName: "ZENVIVIO.SITE", condition: "WHERE SITEGUID = @SITEGUID",
                    parameter: new { SITEGUID = savePolicy.SiteGUID });

                // if no policy exists then create one
                if (policy == null)
                {
                    // A new row stores the one name in all three language columns, stamps
                    // CREATEDAT with the current UTC time and takes UPDATEDAT from the incoming
                    // data; if the site lookup found nothing, reading site.SITEGUID throws and the
                    // catch ends the save before anything is written.
                    policy = new PolicyDTO
                    {
                        CREATEDAT = DateTime.UtcNow,
                        UPDATEDAT = savePolicy.UpdatedAt,
                        POLICYGUID = savePolicy.GUID,
                        PolicyName_DE = savePolicy.Name,
                        PolicyName_EN = savePolicy.Name,
                        PolicyName_IT = savePolicy.Name,
                        SITEGUID = site.SITEGUID,
                        PolicyXML = savePolicy.ToXmlString()
                    };
                }
                else
                {
                    policy.PolicyXML = savePolicy.ToXmlString();
                    // Names are replaced only when the incoming name matches none of the three
                    // columns: with EN "Alpha" and DE "Beta", saving "Beta" keeps all three as
                    // they are, while saving "Gamma" sets all three to "Gamma".
                    if (!(policy.PolicyName_EN == savePolicy.Name || policy.PolicyName_DE == savePolicy.Name || policy.PolicyName_IT == savePolicy.Name))
                    {
                        policy.PolicyName_EN = savePolicy.Name;
                        policy.PolicyName_DE = savePolicy.Name;
                        policy.PolicyName_IT = savePolicy.Name;
                    }
                }

                // The site row is rewritten only when this policy is flagged default and the site
                // does not already point at it; saving with IsDefault false never clears the
                // site's default.
                if (savePolicy.IsDefault && site.DEFAULTPOLICYGUID != savePolicy.GUID)
                {
                    site.DEFAULTPOLICYGUID = savePolicy.GUID;
                    ConnectionBuilder.UpdateOrInsert(command: "SELECT SITEGUID FROM ZENVIVIO.SITE WHERE SITEGUID = @SITEGUID",
                    query: x => new
                    {
                        SITEGUID = x.SITEGUID
                    }, entityToUpdate: site);
                }
                // The policy row is upserted after any site change, keyed on POLICYGUID through
                // the command and the projection of the DTO.
                ConnectionBuilder.UpdateOrInsert(command: "SELECT POLICYGUID FROM ZENVIVIO.POLICY WHERE POLICYGUID = @POLICYGUID",
                     query: x => new
                     {
                         POLICYGUID = x.POLICYGUID
                     }, entityToUpdate: policy);

                // Rows are only added or refreshed for templates currently assigned; a template
                // removed from the assignment keeps its existing cross-reference row, since
                // nothing here deletes it.
                foreach (string fw in savePolicy.FirewallSettings.AssignedTemplates)
                {
                    //create the fw temp xref record.
                    FirewallTemplatePolicyXRefDTO dto = new FirewallTemplatePolicyXRefDTO
                    {
                        POLICYGUID = savePolicy.GUID,
                        FWTEMPLATEGUID = fw
                    };

                    // The lookup uses both GUIDs, so each policy and template pair is matched as
                    // its own row.
                    ConnectionBuilder.UpdateOrInsert(command: "SELECT POLICYGUID FROM ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF WHERE POLICYGUID = @POLICYGUID"
                    + " AND FWTEMPLATEGUID = @FWTEMPLATEGUID",
                     query: x => new
                     {
                         POLICYGUID = x.POLICYGUID,
                         FWTEMPLATEGUID = x.FWTEMPLATEGUID
                     }, entityToUpdate: dto);


                }

            }
            catch (Exception e)
            {
                // The caller gets no sign that the save failed, and writes already made earlier in
                // this method are not undone here.
                Logger.Instance.Error(e, "Failed to Save Policies.");
            }
        }

        public void SavePolicyNameForLanguageCode(string guid, string name, string languageCode)
        {
            ConnectionBuilder.GetQuery<PolicyDTO>("ZENVIVIO.POLICY", "POLICYNAME_EN,POLICYNAME_DE,POLICYNAME_IT", "WHERE POLICYGUID = @GUID", parameter: new { GUID = guid });
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("UPDATE ZENVIVIO.POLICY");
            // Codes are matched exactly and case-sensitively, so "en" throws ArgumentException
            // before any update runs.
            switch (languageCode)
            {
                case "EN":
                    sb.AppendLine("SET POLICYNAME_EN = @NAME");
                    break;
                case "DE":
                    sb.AppendLine("SET POLICYNAME_DE = @NAME");
                    break;
                case "IT":
                    sb.AppendLine("SET POLICYNAME_IT = @NAME");
                    break;
                default:
                    throw new ArgumentException("languageCode");
            }
            sb.AppendLine("WHERE POLICYGUID = @POLICYGUID");

            // One anonymous object supplies both @NAME and @POLICYGUID for the single UPDATE
            // statement.
            ConnectionBuilder.UpdateInTransaction(sb.ToString(), new object[]
            {
                new
                {
                    NAME = name,
                    POLICYGUID = guid
                }
            });
        }

        /// <summary>
        /// deletes one policy. this method will not delete the policy if any agents are still currently using the policy. 
        /// </summary>
        public void DeletePolicy(string policyGuid)
        {
            // Only POLICYGUID is selected; a null result is taken to mean no agent uses the
            // policy.
            AgentData agentReturned = ConnectionBuilder.GetQuery<AgentData>(tableName: "ZENVIVIO.AGENT", columns: "POLICYGUID", condition: "WHERE POLICYGUID = @POLICYGUID",
                    parameter: new { POLICYGUID = policyGuid });


            // When an agent still uses the policy the method returns without deleting anything and
            // without telling the caller.
            if (agentReturned == null)
            {
                // Cross-reference rows are removed before the policy row so that none is left
                // pointing at a deleted policy; the bool result is ignored.
                this.DeleteOrphanedFirewallXrefRecords(policyGuid);
                ConnectionBuilder.DeleteFromTable("ZENVIVIO.POLICY", "WHERE POLICYGUID = @POLICYGUID", new { POLICYGUID = policyGuid });
            }
        }

        /// <summary>
        /// deletes the FW - Policy xref records based on a policy. 
        /// </summary>
        private bool DeleteOrphanedFirewallXrefRecords(string policyGuid)
        {
            return ConnectionBuilder.DeleteFromTable(tableName: "ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF", condition: "WHERE POLICYGUID = @POLICYGUID",
                param: new { POLICYGUID = policyGuid });
        }

        #endregion

        #region Firewall Templates

        /// <summary>
        /// Retrieves all templates and the policies assigned to the templates in the database.
        /// </summary>
        public Dictionary<string, FirewallTemplateDataRow> GetFirewallTemplates()
        {
            Dictionary<string, FirewallTemplateDataRow> templateDataTable = new Dictionary<string, FirewallTemplateDataRow>();

            try
            {
                // Both tables are read in full once, with no condition and no parameters, and
                // templates are paired with policies in memory instead of querying per template.
                List<FirewallTemplateDTO> returnedTemplates = ConnectionBuilder.GetQueryList<FirewallTemplateDTO>(tableName: "ZENVIVIO.FIREWALL_TEMPLATE",
                    condition: string.Empty, parameter: null);

                List<FirewallTemplatePolicyXRefDTO> templatePolicyXRefRecords = ConnectionBuilder.GetQueryList<FirewallTemplatePolicyXRefDTO>(tableName: "ZENVIVIO.FIREWALL_TEMPLATE_POLICY_XREF",
                    condition: string.Empty, parameter: null);

                foreach (FirewallTemplateDTO crntTemplate in returnedTemplates)
                {
                    FirewallSettingsXmlData template = FirewallSettingsXmlData.FromXmlString(crntTemplate.FWTEMPLATEXML);

                    // For example, cross-reference rows (T1,P1), (T1,P2) and (T2,P3) give T1 the
                    // list [P1, P2]; a template with no rows gets an empty list, replacing
                    // whatever the parsed XML held.
                    template.AssignedPolicies = templatePolicyXRefRecords.Where(q => q.FWTEMPLATEGUID == crntTemplate.FWTEMPLATEGUID).
                        Select(q => q.POLICYGUID).ToList();

                    // BuiltIn comes from the parsed XML, not from a column; a duplicate template
                    // GUID makes Add throw, and the catch drops that template and the ones after
                    // it.
                    templateDataTable.Add(crntTemplate.FWTEMPLATEGUID, new FirewallTemplateDataRow()
                    {
                        BuiltIn = template.IsBuiltInTemplate,
                        CreatedAt = crntTemplate.CREATEDAT,
                        FirewallXml = template,
                        TemplateGuid = crntTemplate.FWTEMPLATEGUID,
                        UpdatedAt = crntTemplate.UPDATEDAT
                    });
                }
            }
            catch (Exception e)
            {
                // The dictionary returned below then holds only the templates added before the
                // failure, possibly none.
                Logger.Instance.Error(e, "Failed to read firewall templates.");
            }

            return templateDataTable;
        }
        #endregion
    }
}
