using ZENVIVIO.Business.ServiceLibrary.UpdateService;


namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Beta Agent Spurs packages.
    /// </summary>
    public sealed class BetaAgentPackages : SpursPackageDefinition
    {
        /// <summary>
        /// Name of the package
        /// </summary>
        public const string PACKAGE_NAME_TYPE = "BetaAgent";

        /// <summary>
        /// Gets Spurs package type.
        /// </summary>
        public override SpursPackageDefinitionType Type
        {
            get { return SpursPackageDefinitionType.BetaAgent; }
        }

        /// <summary>
        /// Gets if the beta package is installable.
        /// </summary>
        public override bool IsInstallable
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether spurs package is incremental. 
        /// </summary>
        public override bool IsIncremental
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether spurs package is applicable to all SKU.        
        /// </summary>
        public override bool IsApplicableToAllSKU
        {
            get { return false; }
        }
        
        /// <summary>
        /// Gets spurs package kind.
        /// </summary>
        public override PackageKindEnum Kind
        {
            get { return PackageKindEnum.Software; }
        }

        /// <summary>
        /// Gets spurs package name. 
        /// </summary>
        public override string Name
        {
            get { return PACKAGE_NAME_TYPE; }
        }

        /// <summary>
        /// Gets spurs package destination folder name.
        /// </summary>
        public override string DestinationFolderName
        {
            get { return "SoftwareUpdate"; }
        }

        /// <summary>
        /// Gets spurs package file name for the given information.
        /// packageData string is not needed for this package as there is no incremental here.
        /// </summary>        
        /// <param name="skuCode">The SKU code.</param>        
        /// <param name="packageVersion">package version.</param>
        /// <param name="packageData">package data(xml) containing incremental support information.</param>
        /// <returns>File name for the given spurs package information.</returns>
        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            return string.Format("VELTARO_{0}_EN_Beta.msi", skuCode);
        }

        /// <summary>
        /// Gets spurs package search pattern.
        /// </summary>
        /// <returns>Spurs pacakge search pattern.</returns>
        public override string GetPattern()
        {
            return "VELTARO_*_EN_Beta.msi";
        }

        /// <summary>
        /// Gets spurs package search pattern for files.
        /// </summary>
        public override string SearchPattern
        {
            get { return @"[^_]+_(?<sku>\d+)_EN_Beta.msi"; }
        }
    }
}
