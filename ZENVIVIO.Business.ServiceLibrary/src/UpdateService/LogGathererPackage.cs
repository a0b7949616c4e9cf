/*
 * Describes the log-gatherer package: a SKU-specific, non-incremental Definitions package kept in
 * the "LogGatherer" folder. IsInstallable is not overridden, so it keeps the base behaviour. File
 * names depend on the package version only.
 */
using System;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    public sealed class LogGathererPackage : SpursPackageDefinition
    {
        public override SpursPackageDefinitionType Type { get { return SpursPackageDefinitionType.Gatherer; } }
        public override bool IsIncremental { get { return false; } }
        public override bool IsApplicableToAllSKU { get { return false; } }

        public override PackageKindEnum Kind { get { return PackageKindEnum.Definitions; } }

        public const string PACKAGE_NAME_TYPE = "Gatherer";
        public override string Name { get { return PACKAGE_NAME_TYPE; } }

        public override string DestinationFolderName { get { return "LogGatherer"; } }

        public const string PACKAGE_FILE_PATTERN = "Gatherer_{0}.zip";
        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            // skuCode and packageData are ignored: version 3 gives "Gatherer_3.zip".
            return String.Format(PACKAGE_FILE_PATTERN, packageVersion);
        }

        public override string GetPattern()
        {
            // Gives "Gatherer_*.zip", which matches every version.
            return String.Format(PACKAGE_FILE_PATTERN, "*");
        }
    }
}
