/*
 * Computes MD5 checksums of files and inflates gzip archives, then combines the two to test
 * whether an archive's decompressed content matches an expected checksum.
 * IsMD5OfUncompressedFileDifferent decompresses into a sibling temporary file through Decompress,
 * hashes that file with CalculateHashForFile, and then removes it. The class holds no state apart
 * from its logger.
 */
namespace ZENVIVIO.Business.Mirroring
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;

    internal static class MD5Helper
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns 32 upper-case hex characters; bytes 0x0A, 0xFF give "0AFF". The file is opened
        /// read-only and may be open elsewhere. Errors are not caught.
        /// </summary>
        public static string CalculateHashForFile(string fullFilePath)
        {
            string md5Sum = string.Empty;
            using (var stream = new FileStream(fullFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] checkSum = md5.ComputeHash(stream);
                stream.Close();

                StringBuilder result = new StringBuilder();
                foreach (byte b in checkSum)
                {
                    result.Append(b.ToString("X2"));
                }
                md5Sum = result.ToString();
            }

            return md5Sum;
        }

        /// <summary>
        /// Streams the gzip archive into the target file in 4096-byte chunks. It returns true only
        /// when the whole copy finishes. On any failure it logs the error, deletes whatever part of
        /// the target was written, and returns false instead of throwing.
        /// </summary>
        public static bool Decompress(string archivePath, string uncompressedFilePath)
        {
            bool result = false;
            try
            {
                FileInfo updateFile = new FileInfo(archivePath);

                using (FileStream originalFileStream = updateFile.OpenRead())
                {
                    // File.Create overwrites an existing target, so a stale file from an earlier
                    // run is replaced rather than appended to.
                    using (FileStream targetFileStream = File.Create(uncompressedFilePath))
                    {
                        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                            byte[] buffer = new byte[4096];
                            int nRead;
                            while ((nRead = decompressionStream.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                targetFileStream.Write(buffer, 0, nRead);
                            }
                        }
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to decompress file {0}, ex {1}.", archivePath, ex.ToString());
                // Removing the partial output keeps a half-written file from being taken for a
                // valid decompressed copy.
                if (File.Exists(uncompressedFilePath))
                {
                    File.Delete(uncompressedFilePath);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when the content differs and also when the archive cannot be decompressed,
        /// so callers treat an unreadable archive the same as a mismatch.
        /// </summary>
        public static bool IsMD5OfUncompressedFileDifferent(string destinationPath, string expectedMD5)
        {
            bool result = true;
            // The temporary file sits beside the archive with ".tmp" appended: "a.gz" becomes
            // "a.gz.tmp".
            var uncompressedFilePath = destinationPath + ".tmp";
            if (Decompress(destinationPath, uncompressedFilePath))
            {
                var md5 = CalculateHashForFile(uncompressedFilePath);
                // Both sides are upper case, since CalculateHashForFile emits upper-case hex, so
                // an expected value of "0aff…" still matches "0AFF…".
                result = expectedMD5.ToUpper() != md5;
                if (File.Exists(uncompressedFilePath))
                {
                    File.Delete(uncompressedFilePath);
                }
            }
            return result;
        }
    }
}
