/*
 * Upgrades a policy to version 10.0.3 by setting its registration code to an empty string. The
 * other arguments play no part, so every policy passing through ends with the same blank code.
 */
using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal;


namespace Enterprise.VssUpgradeUtility.PolicyConversion.To1003
{
    class PolicyConverterTo1003 : IUpgradePolicyConverter
    {
        public Version ToVersion
        {
            get { return new Version(10, 0, 3); }
        }

        public void Convert(Version fromVersion, string toBeUpgradedPolicyXML, PolicyXmlData policy, IDBAL databaseAccessLayer, ProductCodeEnum fromSKU, ProductCodeEnum toSKU)
        {
            policy.RegistrationCode = string.Empty;
        }
    }
}
