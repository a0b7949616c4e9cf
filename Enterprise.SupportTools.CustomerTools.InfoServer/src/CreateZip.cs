using System;
using System.IO;
using System.IO.Compression;

namespace Enterprise.SupportTools.CustomerTools.InfoServer
{
    /// <summary>
    /// Builds the support zip. Create takes the zip path first and then the files or folders to
    /// put in it; entry names are the paths relative to ShortFilename.
    /// </summary>
    public class CreateZip
    {
        public string ShortFilename { get; set; }

        public void Create(string[] args)
        {
            using (ZipArchive archive = ZipFile.Open(args[0], ZipArchiveMode.Create))
            {
                for (int i = 1; i < args.Length; i++)
                {
                    Add(archive, args[i]);
                }
            }
        }

        private void Add(ZipArchive archive, string path)
        {
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path))
                    Add(archive, file);

                foreach (string directory in Directory.GetDirectories(path))
                    Add(archive, directory);
            }
            else if (File.Exists(path))
            {
                archive.CreateEntryFromFile(path, EntryName(path), CompressionLevel.Optimal);
            }
        }

        private string EntryName(string path)
        {
            string name = path;
            if (!string.IsNullOrEmpty(ShortFilename) && path.StartsWith(ShortFilename, StringComparison.OrdinalIgnoreCase))
            {
                name = path.Substring(ShortFilename.Length);
            }
            return name.Replace('\\', '/').TrimStart('/');
        }
    }

    /// <summary>
    /// One entry of a zip file, as read back from its central directory (see ZipDirectory).
    /// </summary>
    public class CompressedEntry
    {
    }
}
