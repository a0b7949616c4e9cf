using System;
using ZENVIVIO.Business.Mirroring.Interfaces;

namespace ZENVIVIO.Business.Mirroring
{
    /// <summary>
    /// An object used to store information about definition files to download and use.
    /// </summary>
    public class DefinitionFile
    {
        /// <summary>
        /// Gets the server name of the file.
        /// </summary>
        public String Name { get; private set; }
        /// <summary>
        /// Gets the local name of the file to use for download.
        /// </summary>
        public String LocalName { get; private set; }
        /// <summary>
        /// Gets the local name of the file with the file's MD5 contained.
        /// </summary>
        public String LocalNameWithMD5 { get; private set; }
        /// <summary>
        /// Gets the md5 of the file.
        /// </summary>
        public String MD5 { get; private set; }
        /// <summary>
        /// Gets the md5 of the patch.
        /// </summary>
        public String PatchMD5 { get; private set; }
        /// <summary>
        /// Gets or sets the relative path to download patch
        /// </summary>
        public String PatchURL { get; set; }
        /// <summary>
        /// Gets the file size of the file in bytes.
        /// </summary>
        public Int32 Size { get; private set; }
        /// <summary>
        /// Gets the flag for the file.
        /// </summary>
        public String Flag { get; private set; }
        /// <summary>
        /// Gets or sets the local file system path to download this file - used during the syncing process.
        /// </summary>
        public String DownloadDestinationPath { get; set; }
        /// <summary>
        /// Gets or sets the download status of a file being downloaded.
        /// </summary>
        public DownloadStatusEnum Status { get; set; }
        /// <summary>
        /// Gets or sets the number of attempts to download this file.
        /// </summary>
        public UInt32 DownloadAttempts { get; set; }
        /// <summary>
        /// Gets a value indicating whether this is a patch file
        /// </summary>
        public Boolean IsPatch { get; private set; }

        //----------------------------------------------
        /// <summary>
        /// Initializes this file with the given flag, md5, name of the file and size of the file
        /// </summary>
        /// <param name="flag">The flag that describes the file</param>
        /// <param name="md5">The md5 of the file</param>
        /// <param name="name">The name of the file</param>
        /// <param name="size">The size of the file in bytes</param>
		public DefinitionFile(string flag, string md5, string name, int size)
        {
            Init(false, flag, md5, name, size);
        }

        /// <summary>
        /// Initializes this file with the given flag, md5, name of the file and size of the file
        /// </summary>
        /// <param name="isPatch">Indicates if this file is a patch</param>
        /// <param name="flag">The flag that describes the file</param>
        /// <param name="md5">The md5 of the file</param>
        /// <param name="name">The name of the file</param>
        /// <param name="size">The size of the file in bytes</param>
        public DefinitionFile(bool isPatch, string flag, string md5, string name, int size)
        {
            Init(isPatch, flag, md5, name, size);
        }

        /// <summary>
        /// Initializes this definition file
        /// </summary>
        private void Init(bool isPatch, string flag, string md5, string name, int size)
        {
            IsPatch = isPatch;
            DownloadAttempts = 0;
            Status = DownloadStatusEnum.NotStarted;
            // The server name always carries the gzip suffix, e.g. "Plugins/a.dat" becomes
            // "Plugins/a.dat.gzip".
            Name = name + "." + Constants.GZIP_EXT;
            // Only the "Plugins/" prefix is turned into a backslash for the local path; other
            // forward slashes in the name are kept.
            LocalName = name.Replace("Plugins/", "Plugins\\") + "." + Constants.GZIP_EXT;
            if (!isPatch)
            {
                // For a full file the Plugins folder is dropped and the md5 is put before the
                // suffix, e.g. "Plugins/a.dat" with md5 "abc" becomes "a.dat.abc.gzip".
                LocalNameWithMD5 = name.Replace("Plugins/", String.Empty) + "." + md5 + "." + Constants.GZIP_EXT;
                PatchMD5 = String.Empty;
            }
            else
            {
                // A patch keeps its server name, forward slashes included, as its local name with
                // md5.
                LocalNameWithMD5 = Name;
                // The patch md5 is read as the 32 characters after the first dash; with no dash
                // IndexOf gives -1, so reading starts at index 0. A name shorter than the required
                // length throws ArgumentOutOfRangeException.
                int firstDash = name.IndexOf('-') + 1;
                PatchMD5 = name.Substring(firstDash, 32);
                // The first four md5 characters, upper-cased, become nested folders, e.g. md5
                // "ab12..." with name "x" gives "A/B/1/2/x.gzip".
                PatchURL = PatchMD5[0].ToString().ToUpper() + "/" + PatchMD5[1].ToString().ToUpper() + "/" + PatchMD5[2].ToString().ToUpper() +
                    "/" + PatchMD5[3].ToString().ToUpper() + "/" + Name;
            }
            MD5 = md5;
            Size = size;
            Flag = flag;
        }
    }
}
