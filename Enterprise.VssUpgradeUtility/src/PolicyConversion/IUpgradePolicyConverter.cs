using System;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.VssUpgradeUtility
{
    /// <summary>
    /// Converts a stored policy to the format of ToVersion; policies from an older version run
    /// through every converter above their version, in ToVersion order.
    /// </summary>
    public interface IUpgradePolicyConverter
    {
        Version ToVersion { get; }

        void Convert(Version fromVersion, string toBeUpgradedPolicyXML, PolicyXmlData policy, IDBAL databaseAccessLayer, ProductCodeEnum fromSKU, ProductCodeEnum toSKU);
    }
}
