/*
 * Describes the 64-bit device-control package: a SKU-specific, non-installable software zip kept
 * in the "DeviceControl" folder. It is offered only for product code 443 when the agent version is
 * above 9.6. Files are named by package version alone. Cleanup filters the shared folder by
 * file-name prefix.
 */
using System;
using System.IO;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    public sealed class DeviceControlX64Package : SpursPackageDefinition
    {
        public override SpursPackageDefinitionType Type { get { return SpursPackageDefinitionType.DeviceControlX64; } }
        public override bool IsInstallable { get { return false; } }
        public override bool IsIncremental { get { return false; } }
        public override bool IsApplicableToAllSKU { get { return false; } }

        private readonly Version _updatableStartingFromVersion;

        public DeviceControlX64Package() : base()
        {
            // The comparison in IsSupportedBy is strict, so 9.6 itself fails. Version(9,6,0)
            // passes, because a defined build number ranks above an undefined one.
            _updatableStartingFromVersion = new Version(9, 6);
        }

        public override bool IsSupportedBy(ProductCodeEnum code, Version agentVersion)
        {
            return (int)code == 443 && (agentVersion > _updatableStartingFromVersion);
        }

        public const string DESTINATION_DIRECTORY_NAME = "DeviceControl";
        public const string PACKAGE_NAME_TYPE = "DeviceControlX64";
        public const string PACKAGE_FILE_PATTERN = "DeviceControlX64_{0}.zip";

        public override PackageKindEnum Kind { get { return PackageKindEnum.Software; } }
        public override string Name { get { return PACKAGE_NAME_TYPE; } }
        public override string DestinationFolderName { get { return DESTINATION_DIRECTORY_NAME; } }

        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            // skuCode and packageData are ignored: version 12 gives "DeviceControlX64_12.zip".
            return string.Format(PACKAGE_FILE_PATTERN, packageVersion);
        }

        internal override void CleanObsoletePackages(string destinationFolderPath, string currentlyDownloadedFile, Action<string> deleteFileFunc)
        {
            // The predicate works on the bare file name. In a folder holding
            // DeviceControlX64_3.zip, DeviceControlX64_4.zip (the current download) and
            // DeviceControlX86_4.zip, it is false for the first file and true for the other two.
            DeleteObsoleteFiles(destinationFolderPath,
                                x =>
                                {
                                    var fileName = new FileInfo(x).Name;
                                    return fileName.StartsWith(DESTINATION_DIRECTORY_NAME)
                                        && (!fileName.StartsWith(Name) || fileName == currentlyDownloadedFile); //second condition is for case when two packages are stored in one destination
                                },
                                deleteFileFunc);
        }

        /// <summary>
        /// Gives "DeviceControlX64_*.zip", which matches any version.
        /// </summary>
        public override string GetPattern() => string.Format(PACKAGE_FILE_PATTERN, "*");
    }
}
