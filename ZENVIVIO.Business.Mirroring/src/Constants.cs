namespace ZENVIVIO.Business.Mirroring
{
    /// <summary>
    /// Constants used by this library.
    /// </summary>
    public class Constants
    {
        /// <summary>Gzip extension</summary>
        public const string GZIP_EXT = "gzip";
        /// <summary>patches.dat</summary>
        public const string PATCHES_DAT_FILENAME = "patches.dat";
        /// <summary>patches.dat.gz</summary>
        public const string PATCHES_DAT_GZ_FILENAME = "patches.dat.gz";
        /// <summary>versions.id</summary>
        public const string VERSIONS_ID_FILENAME = "versions.id";
        /// <summary>versions.dat</summary>
        public const string VERSIONS_DAT_FILENAME = "versions.dat";
        /// <summary>versions.sig</summary>
        public const string VERSIONS_SIG_FILENAME = "versions.sig";
        /// <summary>pending suffix</summary>
        private const string PENDING_SUFFIX = "-pending";

        /// <summary>Av32bit sigs directory</summary>
        public const string AV32_DIR = "av32bit";
        /// <summary>Av32bit pending sigs directory</summary>
        public const string AV32_PENDING_DIR = AV32_DIR + Constants.PENDING_SUFFIX;

        /// <summary>Excl directory</summary>
        public const string AVC_EXCLUSIONS_DIR = "avc3_exc";
        /// <summary>Avc3 exclusions pending directory</summary>
        public const string AVC_EXCLUSIONS_PENDING_DIR = AVC_EXCLUSIONS_DIR + PENDING_SUFFIX;

        /// <summary>eSig's directory</summary>
        public const string AVC_PLUGINS_DIR = "avc3_sig";
        /// <summary>Avc3 plugins pending directory</summary>
        public const string AVC_PLUGINS_PENDING_DIR = AVC_PLUGINS_DIR + PENDING_SUFFIX;

        /// <summary>AVX Directory</summary>
        public const string AVX_DIR = "avx";
        /// <summary>Plugins Directory</summary>
        public const string PLUGINS_DIR = AVX_DIR + "\\Plugins";

        /// <summary>update.txt</summary>
        public const string UPDATE_TXT = "update.txt";
        /// <summary>update.txt.gzip</summary>
        public const string UPDATE_GZIP = UPDATE_TXT + "." + GZIP_EXT;
        /// <summary>Repository checked timestamp file</summary>
        public const string REPO_CHECKED_FILENAME = "checked_at.txt";

        /// <summary>bd directory</summary>
        internal const string BD_DIR = "bd";
        /// <summary>v2 repository directory</summary>
        internal const string V2_REPOSITORY_DIR = "v2\\repository";
        /// <summary>v1 patches repository directory</summary>
        internal const string V1_PATCHES_REPOSITORY_DIR = "v1\\patches";
        /// <summary>v1 patches URI directory</summary>
        internal const string V1_PATCHES_URI_DIR = "v1/patches/";
    }
}
