using System;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// The Patch Management agent zip, downloaded into the PatchManagementAgent folder and handed to
    /// agents of Premium sites and better.
    /// </summary>
    public sealed class PatchAgentPackage : SpursPackageDefinition
    {
        public override SpursPackageDefinitionType Type { get { return SpursPackageDefinitionType.PatchAgent; } }
        public override bool IsInstallable { get { return false; } }
        public override bool IsIncremental { get { return false; } }
        public override bool IsApplicableToAllSKU { get { return false; } }

        public const string DESTINATION_DIRECTORY_NAME = "PatchManagementAgent";
        public const string PACKAGE_NAME_TYPE = "PatchManagementAgent";
        public const string PACKAGE_FILE_PATTERN = "ZENVIVIO.PMAgent_{0}.zip";

        public override PackageKindEnum Kind { get { return PackageKindEnum.Software; } }
        public override string Name { get { return PACKAGE_NAME_TYPE; } }
        public override string DestinationFolderName { get { return DESTINATION_DIRECTORY_NAME; } }

        /// <summary>
        /// Only packageVersion goes into the name, and the SKU code and package data are ignored.
        /// For example, version 12 gives ZENVIVIO.PMAgent_12.zip.
        /// </summary>
        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            return string.Format(PACKAGE_FILE_PATTERN, packageVersion);
        }

        /// <summary>
        /// This is the same pattern with * in place of the version, so it matches the agent zip of
        /// every version: ZENVIVIO.PMAgent_*.zip.
        /// </summary>
        public override string GetPattern()
        {
            return string.Format(PACKAGE_FILE_PATTERN, "*");
        }
    }
}
