using System;
using System.IO;
using log4net;
using System.Security.Cryptography;
using ZENVIVIO.Business.Mirroring.Interfaces;
using ZENVIVIO.Business.Interfaces.Mirroring;

namespace ZENVIVIO.Business.Mirroring
{
    /// <summary>
    /// Establishes the configuration values for a VDC.
    /// </summary>
    public class Configuration : IConfiguration
    {
        /// <summary>
        /// Gets the type of VDC, specifying signatures, exclusions, or eSig definitions.
        /// </summary>
        public DefinitionTypeEnum DefinitionsType { get; private set; }
        /// <summary>
        /// Gets the base URL for this VDC when synching files.
        /// </summary>
        public String BaseURL { get; private set; }
        /// <summary>
        /// Gets the URL path to the versions.id of this VDC.
        /// </summary>
        public String VersionsIdURL { get; private set; }
        /// <summary>
        /// Gets the URL path to the versions.dat of this VDC.
        /// </summary>
        public String VersionsDatURL { get; private set; }

        /// <summary>
        /// Gets the file system directory path for this VDC.
        /// </summary>
        public String DirectoryPath { get; private set; }
        /// <summary>
        /// Gets the file system directory structure (DirectoryPath + other directories) more delineation for this VDC.
        /// </summary>
        public String DirectoryStructure { get; private set; }
        /// <summary>
        /// Gets the file system directory path for pending updates of this VDC.
        /// </summary>
        public String PendingDirectoryPath { get; private set; }
        /// <summary>
        /// Gets the file system directory structure for pending updates of this VDC.
        /// </summary>
        public String PendingDirectoryStructure { get; private set; }
        /// <summary>
        /// Gets the file system directory path of the v2 repository which stores the VDC files that clients download
        /// </summary>
        public String V2RepoDirectoryPath { get; private set; }
        /// <summary>
        /// Gets the file system directory path of the v1 patches repository
        /// </summary>
        public String V1PatchesDirectoryPath { get; private set; }
        /// <summary>
        /// Gets the file system directory path of the bd repository
        /// </summary>
        public String BdDirectoryPath { get; private set; }

        //----------------------------------------------
        /// <summary>
        /// Configuration constructor.
        /// </summary>
        /// <param name="type">Type of DefinitionsType to create.</param>
        /// <param name="baseHostingWebDirPath">Base IIS hosting directory path which determines where files will be stored.</param>
        /// <param name="defsURL">Destination URL path used to retrieve files.</param>
        public Configuration(DefinitionTypeEnum type, String baseHostingWebDirPath, String defsURL)
        {
            // Only null and empty are rejected; a whitespace-only path passes and the repository
            // paths below are then built relative to it.
            if (String.IsNullOrEmpty(baseHostingWebDirPath))
            {
                throw new ArgumentException("Hosting directory needs to be specified", "baseHostingWebDirPath");
            }

            // These three repository paths are set before the type switch, so they are filled in
            // even when the type turns out to be unsupported and the constructor throws.
            V1PatchesDirectoryPath = Path.Combine(baseHostingWebDirPath, Constants.V1_PATCHES_REPOSITORY_DIR);
            V2RepoDirectoryPath = Path.Combine(baseHostingWebDirPath, Constants.V2_REPOSITORY_DIR);
            BdDirectoryPath = Path.Combine(baseHostingWebDirPath, Constants.BD_DIR);

            this.DefinitionsType = type;
            this.BaseURL = defsURL;
            // defsURL is not checked, so a null or empty value still gives "/versions.id" here; a
            // trailing slash on defsURL gives a doubled slash.
            this.VersionsIdURL = (this.BaseURL + "/" + Constants.VERSIONS_ID_FILENAME);
            this.VersionsDatURL = (this.BaseURL + "/" + Constants.VERSIONS_DAT_FILENAME);
            // Each supported type keeps its live and pending folders side by side under the bd
            // directory, e.g. bd\av32bit and bd\av32bit-pending for signatures.
            switch (type)
            {
                case DefinitionTypeEnum.Signatures:
                    SetDirectories(this.BdDirectoryPath, Constants.AV32_DIR, Constants.AV32_PENDING_DIR, av32: true);
                    break;
                case DefinitionTypeEnum.Exclusions:
                    SetDirectories(this.BdDirectoryPath, Constants.AVC_EXCLUSIONS_DIR, Constants.AVC_EXCLUSIONS_PENDING_DIR);
                    break;
                case DefinitionTypeEnum.AdvancedPlugins:
                    SetDirectories(this.BdDirectoryPath, Constants.AVC_PLUGINS_DIR, Constants.AVC_PLUGINS_PENDING_DIR);
                    break;
                default:
                    // Any type without its own case fails here, so a new DefinitionTypeEnum value
                    // needs a case added before it can be constructed.
                    throw new NotSupportedException("Definitions type not supported.");
            }
        }

        /// <summary>
        /// Sets the live and pending paths as a pair so the pending structure always mirrors the
        /// live one under a sibling folder.
        /// </summary>
        private void SetDirectories(string bdDirectoryPath, string dirName, string pendingDirName, bool av32 = false)
        {
            this.DirectoryPath = Path.Combine(bdDirectoryPath, dirName);
            // Signatures nest one level deeper: with av32 set the structure is
            // av32bit\avx\Plugins, otherwise e.g. avc3_exc\avx.
            this.DirectoryStructure = Path.Combine(this.DirectoryPath, av32 ? Constants.PLUGINS_DIR : Constants.AVX_DIR);
            this.PendingDirectoryPath = Path.Combine(bdDirectoryPath, pendingDirName);
            this.PendingDirectoryStructure = Path.Combine(this.PendingDirectoryPath, av32 ? Constants.PLUGINS_DIR : Constants.AVX_DIR);
        }
    }
}
