/*
 * Upgrades a policy to version 9.5. Convert first stamps the policy with the target product code.
 * A standard Windows policy loses its firewall application exceptions and its patch management
 * products and patches. Other Windows policies get any database default application exceptions
 * they lack. Every non-Windows policy has its patch management lists and application exceptions
 * cleared.
 */
namespace Enterprise.VssUpgradeUtility.PolicyConversion.To95
{
    using System;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Data;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonSDK;
    using Enterprise.VssUpgradeUtility;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using System.Collections.Generic;
    
    public class PolicyConverterTo95 : IUpgradePolicyConverter
    {
        public System.Version ToVersion
        {
            get { return new System.Version(9, 5, 0); }
        }

        public void Convert(System.Version fromVersion,
            string toBeUpgradedPolicyXML, PolicyXmlData policy, IDBAL databaseAccessLayer,
            ProductCodeEnum fromSKU, ProductCodeEnum toSKU)
        {

            // The product code is set from toSKU for every policy type, before any branch runs.
            policy.ProductCode = (int)toSKU;

            if (policy.PolicyType == (int)PolicyTypeEnum.Windows)
            {
                if (policy.IsStandard)
                {
                    policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Clear();
                    policy.PatchManagement.Products.Clear();
                    policy.PatchManagement.Patches.Clear();
                }
                else
                {
                    List<ApplicationExceptionXmlData> defaultExceptions = databaseAccessLayer.GetDefaultApplicationExceptions();

                    foreach (var appException in defaultExceptions)
                    {
                        // Defaults are matched by ApplicationPath only, so an existing exception
                        // with the same path keeps its own settings, and only the defaults with
                        // new paths are added.
                        if (!policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Exists
                            (c => c.ApplicationPath == appException.ApplicationPath))
                        {
                            policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(appException);
                        }
                    }
                }
            }
            else
            {
                // A non-Windows policy ends with empty patch management lists and no application
                // exceptions, whatever it held before.
                policy.PatchManagement.Products.Clear();
                policy.PatchManagement.Patches.Clear();
                policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Clear();
            }
        }
    }
}
