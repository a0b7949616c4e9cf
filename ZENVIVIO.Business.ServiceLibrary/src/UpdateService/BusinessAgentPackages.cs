/*
 * Describes the Agent package kind: SKU-specific, non-installable, non-incremental software placed
 * in the "SoftwareUpdate" folder. GetFileName turns a SKU code, package version and package data
 * into a download file name. GetPattern gives the file wildcards for these names, and
 * SearchPattern gives a regex that reads the SKU and version back out of them.
 */
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Business.CommonSDK.Enums;
using System;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    public sealed class BusinessAgentPackages : SpursPackageDefinition
    {
        public override SpursPackageDefinitionType Type { get { return SpursPackageDefinitionType.Agent; } }
        public override bool IsInstallable { get { return false; } }
        public override bool IsIncremental { get { return false; } }
        public override bool IsApplicableToAllSKU { get { return false; } }
        public override PackageKindEnum Kind { get { return PackageKindEnum.Software; } }

        public const string PACKAGE_NAME_TYPE = "Agent";
        public override string Name { get { return PACKAGE_NAME_TYPE; } }

        public override string DestinationFolderName { get { return "SoftwareUpdate"; } }

        public override bool IsCorrespondToOneFile { get { return false; } }

        public const string AGENT_HYPER_V_PACKAGE_FILE_PATTERN = "ZENVIVIO Business Hyper-V Agent_{0}_EN.msi";

        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            // Both are passed by ref to the package-data parser, and their values are used only on
            // the branch where it returns true.
            Version upto = new Version();
            string description = String.Empty;

            if (skuCode == 500)
            {
                // packageData must hold at least one '=', or arr[1] throws; e.g. sku 500, version
                // 7, data "x=1.2" gives "ZENVIVIO Business Mac Agent_500_1.2.7.zip".
                string[] arr = packageData.Split('=');
                return string.Format("ZENVIVIO Business Mac Agent_{0}_{1}.{2}.zip", skuCode, arr[1], packageVersion);
            }

            if (skuCode == 435)
            {
                // The pattern has only {0}, so packageVersion and packageData are ignored: sku 435
                // gives "ZENVIVIO Business Hyper-V Agent_435_EN.msi".
                return string.Format(AGENT_HYPER_V_PACKAGE_FILE_PATTERN, skuCode);
            }

            // The SKU checks run first, so package data for SKUs 500 and 435 is never parsed.
            if (SpursPackageType.IsAbleToParsePackageData(packageData, ref upto, ref description))
            {
                return string.Format("SBVEA for {0}_{1}_{2}_EN.msi", description, upto, skuCode);
            }

            // Fallback when the data does not parse: sku 12 gives "SBVEA_12_EN.msi".
            return string.Format("SBVEA_{0}_EN.msi", skuCode);
        }

        public override string GetPattern()
        {
            return "SBVEA*.msi|ZENVIVIO*.msi|ZENVIVIO*.zip";
        }

        public override string SearchPattern
        {
            get
            {
                // Alternatives are tried left to right, so a "SBVEA for" name also yields desc and
                // upto. The Mac name above matches the zip alternative with sku 500 and version
                // "1.2.7".
                return @"SBVEA for (?<desc>[^_]+)_(?<upto>\d+\.\d+\.\d+)_(?<sku>\d+)_EN.msi|[^_]+_(?<sku>\d+)_EN.msi|[^_]+_(?<sku>\d+)_(?<version>[\d\.]+)\.zip";
            }
        }
    }
}
