/*
 * Upgrades a policy to version 7.5. Convert turns an intrusion action of 4 into 1 at each of the
 * high, medium and low priority levels. It then rebuilds the device control categories of Windows
 * policies and empties them for every other policy type. The static helper upgrades the policies'
 * patch definitions through the definitions updater. If the updater's first attempt reports
 * failure, it falls back to a vendor/product mapping document that is embedded in the assembly.
 */
namespace Enterprise.VssUpgradeUtility.PolicyConversion.To75
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Data;
    using Enterprise.Logging;
    using ZENVIVIO.Business.CommonSDK.Enums;
    using ZENVIVIO.Business.CommonSDK;
    using Enterprise.VssUpgradeUtility;
    using Enterprise.Arsenal.DatabaseAccessLayer;
    using System.Collections.Generic;
    using ZENVIVIO.Business.ServiceLibrary.UpdateService;
    using Enterprise.Arsenal.Configuration;
    
    /// <summary>
    /// ToVersion returns 7.5, the version this converter produces.
    /// </summary>
    public class PolicyConverterTo75 : IUpgradePolicyConverter
    {
        public System.Version ToVersion
        {
            get { return new System.Version(7, 5); }
        }

        /// <summary>
        /// Make the following changes to the XML:
        /// 
        /// PolicyConverter.75.0.0.0.xml:
        /// - Change any HighPriorityIntrusionAction values of 4 to 1
        /// - Change any MediumPriorityIntrusionAction values of 4 to 1
        /// - Change any LowPriorityIntrusionAction values of 4 to 1
        /// </summary>
        public void Convert(System.Version fromVersion,
            string toBeUpgradedPolicyXML, PolicyXmlData policy, IDBAL databaseAccessLayer,
            ProductCodeEnum fromSKU, ProductCodeEnum toSKU)
        {

            // Update any settings of 4 to 1
            if (policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction == 4)
            {
                Logger.Instance.Debug("HighPriorityIntrusionAction changed to AllowWithNotify - {0}", policy.DisplayName);
                // Each level is checked on its own, and only the value 4 is rewritten: high 4,
                // medium 2 and low 4 end as 1, 2 and 1.
                policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.HighPriorityIntrusionAction = 1;
            }

            if (policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction == 4)
            {
                Logger.Instance.Debug("MediumPriorityIntrusionAction changed to AllowWithNotify - {0}", policy.DisplayName);
                policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.MediumPriorityIntrusionAction = 1;
            }

            if (policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction == 4)
            {
                Logger.Instance.Debug("LowPriorityIntrusionAction changed to AllowWithNotify - {0}", policy.DisplayName);
                policy.FirewallSettings.AdvancedFirewallSettings.NetworkTrafficProtectionSettings.LowPriorityIntrusionAction = 1;
            }

            //Device Control V1
            if (policy.PolicyType == (int)PolicyTypeEnum.Windows)
            {
                // Windows policies get their device control categories initialized, and any other
                // policy type ends with an empty category list.
                policy.DeviceControl.InitializeCategories();
            }
            else
            {
                policy.DeviceControl.Categories.Clear();
            }
        }

        /// <summary>
        /// The first updater call uses the configuration. Only when it returns false are the
        /// embedded mappings loaded and passed to the second overload. DBAL must implement
        /// IPatchManagementDBAL, or the cast throws InvalidCastException.
        /// </summary>
        public static void UpgradePoliciesToLumension(IDBAL DBAL, IVssConfig config, List<PolicyXmlData> policies)
        {
            if (!LumensionDefinitionsUpdater.UpgradePoliciesToLumension(
                ((IPatchManagementDBAL)DBAL), config, policies))
            {
                XDocument customMappings = null;
                // The resource name must match the embedded file's namespace-qualified name. An
                // unknown name makes GetManifestResourceStream return null, and then the
                // StreamReader constructor throws ArgumentNullException.
                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Enterprise.VssUpgradeUtility.PolicyConversion.To75.vendors-products.xml"));

                // With Namespaces set to false, the reader does no namespace processing, so
                // prefixed names are kept literally as element and attribute names.
                using (XmlTextReader reader = new XmlTextReader(sr)
                {
                    Namespaces = false
                })
                {
                    customMappings = XDocument.Load(reader);
                }
                // The result of this second attempt is not checked.
                LumensionDefinitionsUpdater.UpgradePoliciesToLumension(
                   ((IPatchManagementDBAL)DBAL), customMappings, policies);
            }
        }
    }
}
