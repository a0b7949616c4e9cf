
namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Agent Upgrader spurs package.
    /// </summary>
    public sealed class AgentUpgraderPackage : SpursPackageDefinition
    {
        /// <summary>
        /// Name of agent upgrader package.
        /// </summary>
        public const string PACKAGE_NAME_TYPE = "AgentUpgrader";

        /// <summary>
        /// Name of agent upgrader executable.
        /// </summary>
        public const string AGENT_UPGRADER_EXE_NAME = "BELBEDORAgentUpgrader.exe";

        /// <summary>
        /// Pattern of agent upgrader package file.
        /// </summary>
        public const string PACKAGE_FILE_PATTERN = "BELBEDORAgentUpgrader_{0}.zip";

        /// <summary>
        /// Gets Spurs package type.
        /// </summary>
        public override SpursPackageDefinitionType Type
        {
            get { return SpursPackageDefinitionType.AgentUpgrader; }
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
            get { return PackageKindEnum.Definitions; }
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
            get { return PACKAGE_NAME_TYPE; }
        }

        /// <summary>
        /// Gets spurs package file name for the given information.
        /// packageData string is not needed for this package type as there is no incremental.
        /// </summary>        
        /// <param name="skuCode">The SKU code.</param>        
        /// <param name="packageVersion">package version.</param>
        /// <param name="packageData">package data(xml) containing incremental support information.</param>
        /// <returns>File name for the given spurs package information.</returns>
        public override string GetFileName(int skuCode, int packageVersion, string packageData)
        {
            return string.Format(AgentUpgraderPackage.PACKAGE_FILE_PATTERN, packageVersion);
        }

        /// <summary>
        /// Gets spurs package search pattern.
        /// </summary>
        /// <returns>Spurs pacakge search pattern.</returns>
        public override string GetPattern()
        {
            return string.Format(AgentUpgraderPackage.PACKAGE_FILE_PATTERN, "*");
        }
    }
}
