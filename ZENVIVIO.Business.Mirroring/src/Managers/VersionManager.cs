/*
 * Unpacks the gzip-compressed update text file and reads version numbers out of id and update text
 * content with regular expressions. Every method is static and catches its own failures, logging
 * them and falling back instead of throwing: unpacking stops, and the parsers return 0 or
 * NO_DEFS_VERSION.
 */
namespace ZENVIVIO.Business.Mirroring.Managers
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using ZENVIVIO.Business.Mirroring.Interfaces;

    internal class VersionManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returned by GetVersionFromUpdateTxtFileContent whenever no version can be read.
        /// </summary>
        public const string NO_DEFS_VERSION = "0";

        /// <summary>
        /// Inflates updateGzipFilePath into updateTxtFilePath in 1024-byte chunks, overwriting the
        /// old text file. Nothing happens when the archive is missing.
        /// </summary>
        public static void UnpackNewDefVersion(IRepositoryManager fileManager, string updateGzipFilePath, string updateTxtFilePath)
        {
            try
            {
                log.Info("Unpacking new definitions version...");

                if (File.Exists(updateGzipFilePath))
                {
                    // The old text file is deleted first. If that deletion throws, DeleteFile
                    // returns false and unpacking is skipped.
                    if (fileManager.DeleteFile(updateTxtFilePath))
                    {
                        FileInfo updateFile = new FileInfo(updateGzipFilePath);
                        using (FileStream originalFileStream = updateFile.OpenRead())
                        {
                            using (FileStream targetFileStream = File.Create(updateTxtFilePath))
                            {
                                using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                                {
                                    byte[] buffer = new byte[1024];
                                    int nRead;
                                    while ((nRead = decompressionStream.Read(buffer, 0, buffer.Length)) != 0)
                                    {
                                        targetFileStream.Write(buffer, 0, nRead);
                                    }
                                }
                            }
                        }

                        log.Info("New definitions version successfully unpacked.");
                    }
                }
                else
                {
                    log.Info("Definitions update.tzt.gz file does not exist.");
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to get definitions version information.", ex);
            }
        }

        public static long GetVersionFromIdFileContent(string content)
        {
            long version = 0;
            try
            {
                // Without RegexOptions.Singleline, '.' does not cross newlines, so the <all>, <id>
                // and </all> parts must sit on one line. For example, <all><id value="42"/></all>
                // yields 42.
                Match m = Regex.Match(content, @"<all>.*<id\s+value=""(\d+)""\s*/>.*</all>", RegexOptions.IgnoreCase);
                if (m.Success && m.Groups.Count > 1)
                {
                    // A number too large for a long fails TryParse and leaves version at 0. Null
                    // content throws, and the catch below logs it and returns 0.
                    long.TryParse(m.Groups[1].Captures[0].Value, out version);
                }
                else
                {
                    log.ErrorFormat("Failed to get version from id file content: [{0}]", content);
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to get version info from id file content.", ex);
            }

            return version;
        }

        /// <summary>
        /// Returns the first non-whitespace run after "Version:", matched case-insensitively.
        /// "version: 2.1 beta" yields "2.1". Without a match, or for null content, it returns
        /// NO_DEFS_VERSION.
        /// </summary>
        public static string GetVersionFromUpdateTxtFileContent(string content)
        {
            string version = NO_DEFS_VERSION;
            try
            {
                Match m = Regex.Match(content, @"Version:\s*(\S+)", RegexOptions.IgnoreCase);
                if (m.Success && m.Groups.Count > 1)
                {
                    version = m.Groups[1].Captures[0].Value;
                }
                else
                {
                    log.ErrorFormat("Failed to get version from update file content: [{0}]", content);
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to get version info from update file content.", ex);
            }

            return version;
        }
    }
}
