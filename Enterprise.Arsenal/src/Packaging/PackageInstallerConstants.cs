/*
 * Gathers shared string constants for the package installer: service and executable names, the
 * runtime log file name, MSI names, the manifest extension, runtime log status markers and deploy
 * manifest file names. Both classes are sealed with private constructors, so callers use only
 * their constants.
 */
namespace Enterprise.Arsenal.Packaging
{
    public sealed class PackageInstallerConstants
    {
        #region Constants        

        public const string BootStrapName = "PackageInstallService.exe";
        public const string BootStrapServiceName = "PackageInstallService";
        public const string RunTimeLogFileName = "PackageRuntime.log";

        public const string SBEAgentInstallMsiFileNameRoot = "SBVEA";
        /// <summary>
        /// Matches the suffix PackageInfo.Save appends to the package name.
        /// </summary>
        public const string ManifestFileExtension = ".manifest.xml";

        public const string SBEMicroInstallerServiceName = "SBEMI";
        /// <summary>
        /// PackageBuilder stages the MSI in the temp folder under exactly this name.
        /// </summary>
        public const string SBEMicroInstallerMsiFileName = "SBEMI.msi";
    
        public const string RuntimeLogStatusSuccess = "__SUCCESS__";
        public const string RuntimeLogStatusCompleteWithErrors = "__COMPLETE__";
        public const string RuntimeLogStatusAborted = "__ABORT__";
        public const string RuntimeLogStatusFatal = "__FATAL__";           
        #endregion

        #region Constructor
        private PackageInstallerConstants()
        {
            // should never construct this
        }
        #endregion
    }

    public sealed class PackageManifestNames
    {
        public const string AgentInstall = "SBEAgentDeployManifest.xml";
        public const string ManualAgentInstall = "SBEManualAgentDeployManifest.xml";
        public const string AgentUninstall = "SBEAgentUninstallManifest.xml";

        private PackageManifestNames() {}
    }
}
