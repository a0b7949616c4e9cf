using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using Enterprise.VssUpgradeUtility.DataMigration10;
using Enterprise.VssUpgradeUtility.DataMigration101;
using Enterprise.VssUpgradeUtility.DataMigration70;
using Enterprise.VssUpgradeUtility.DataMigration75;
using Enterprise.VssUpgradeUtility.DataMigration95;
using Enterprise.VssUpgradeUtility.PolicyConversion.To10;
using Enterprise.VssUpgradeUtility.PolicyConversion.To1003;
using Enterprise.VssUpgradeUtility.PolicyConversion.To70;
using Enterprise.VssUpgradeUtility.PolicyConversion.To75;
using Enterprise.VssUpgradeUtility.PolicyConversion.To95;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Configuration;

namespace Enterprise.VssUpgradeUtility.Data
{
    /// <summary>
    /// The upgrade chain: every upgrader from the database's version on runs in order, then the
    /// stored policies go through every policy converter above that version.
    /// </summary>
    public static class SiteDataUpgrader
    {
        /// <summary>
        /// Order here does not matter: Upgrade sorts the upgraders by UpgradingFrom before running
        /// them.
        /// </summary>
        public static readonly MSSQLAndSQLiteUpgrader[] Upgraders = new MSSQLAndSQLiteUpgrader[]
            {
                new UpgraderFrom70Beta1(),
                new UpgraderFrom70Rtm(),
                new UpgraderFrom93(),
                new UpgraderFrom95(),
                new UpgraderFrom1001()
            };

        /// <summary>
        /// Order here does not matter: ConvertPolicies sorts the converters by ToVersion.
        /// </summary>
        public static readonly IUpgradePolicyConverter[] PolicyConverters = new IUpgradePolicyConverter[]
            {
                new PolicyConverterTo70(),
                new PolicyConverterTo75(),
                new PolicyConverterTo95(),
                new PolicyConverterTo10(),
                new PolicyConverterTo1003()
            };

        /// <summary>
        /// Brings the database to the current version; a current database is left alone.
        /// Returns true when the database is at the current version afterwards.
        /// </summary>
        public static bool Upgrade(IDBAL dbal, DBConnectionXmlData dbConnectionData, string sqliteDatabasePath, string scriptsFolderPath)
        {
            Version fromVersion = dbal.GetDatabaseVersion();
            Logger.Instance.Verbose("Database version is {0}, current version is {1}", fromVersion, DatabaseManagement.CURRENT_ZENVIVIO_VERSION);

            // A database newer than the current version is left untouched and reported as not
            // upgraded; only an exact match returns true.
            if (fromVersion >= DatabaseManagement.CURRENT_ZENVIVIO_VERSION)
            {
                return fromVersion == DatabaseManagement.CURRENT_ZENVIVIO_VERSION;
            }

            // The comparison is >=, so the upgrader whose UpgradingFrom equals the database's own
            // version also runs.
            foreach (MSSQLAndSQLiteUpgrader upgrader in Upgraders.Where(u => u.UpgradingFrom >= fromVersion).OrderBy(u => u.UpgradingFrom))
            {
                upgrader.Upgrade(dbConnectionData, sqliteDatabasePath, scriptsFolderPath);
            }

            // This uses the version read before the upgrade. Reading the version again here would
            // return the current version and skip every converter.
            ConvertPolicies(dbal, fromVersion);

            return dbal.GetDatabaseVersion() == DatabaseManagement.CURRENT_ZENVIVIO_VERSION;
        }

        private static void ConvertPolicies(IDBAL dbal, Version fromVersion)
        {
            // Only converters strictly above the starting version apply, applied in ascending
            // order.
            List<IUpgradePolicyConverter> converters = PolicyConverters.Where(c => c.ToVersion > fromVersion).OrderBy(c => c.ToVersion).ToList();
            if (converters.Count == 0)
            {
                return;
            }

            List<PolicyXmlData> policies = new List<PolicyXmlData>();
            using (IDbConnection conn = dbal.ConnectionBuilder.BuildConnection())
            {
                conn.Open();
                // Policies are read site by site on one open connection, and each parsed policy is
                // stamped with the GUID of its site.
                List<string> siteGuids = conn.Query<string>(dbal.ConnectionBuilder.FormatSQLString("SELECT SITEGUID FROM ZENVIVIO.SITE")).ToList();
                foreach (string siteGuid in siteGuids)
                {
                    foreach (string policyXml in conn.Query<string>(dbal.ConnectionBuilder.FormatSQLString("SELECT POLICYXML FROM ZENVIVIO.POLICY WHERE SITEGUID = @SITEGUID"), new { SITEGUID = siteGuid }))
                    {
                        PolicyXmlData policy = PolicyXmlData.FromXmlString(policyXml);
                        policy.SiteGUID = siteGuid;
                        // The policy keeps its own edition.
                        ProductCodeEnum sku = (ProductCodeEnum)policy.ProductCode;
                        foreach (IUpgradePolicyConverter converter in converters)
                        {
                            Logger.Instance.Verbose("Converting policy {0} to {1}", policy.DisplayName, converter.ToVersion);
                            // Every converter receives the XML as stored and mutates the same
                            // parsed object. The XML string is not refreshed between converters.
                            converter.Convert(fromVersion, policyXml, policy, dbal, sku, sku);
                        }
                        policies.Add(policy);
                    }
                }
            }

            // This runs once over the full set of policies, after every converter has run, and
            // only for databases older than 7.5.
            if (fromVersion < new Version(7, 5))
            {
                PolicyConverterTo75.UpgradePoliciesToLumension(dbal, VssConfigCache.Config, policies);
            }

            // Saving starts after the connection is closed. If any parse or conversion throws, no
            // policy is saved.
            foreach (PolicyXmlData policy in policies)
            {
                dbal.SavePolicy(policy);
            }
        }
    }
}
