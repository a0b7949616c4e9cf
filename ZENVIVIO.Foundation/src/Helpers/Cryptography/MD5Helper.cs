/*
 * Hashes a file's contents with MD5 and returns the digest as an uppercase hex string.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;


namespace ZENVIVIO.Foundation.Helpers.Cryptography
{
    public static class MD5Helper
    {
        /// <summary>
        /// Calculate a simple MD5 hash value from a given path.
        /// </summary>
        /// <param name="fullFilePath"></param>
        /// <returns></returns>
        public static string CalculateHashForFile(string fullFilePath)
        {
            string md5Hash = string.Empty;

            // FileShare.ReadWrite lets the file be hashed even while other handles have it open
            // for reading or writing.
            using (var filestream = new FileStream(fullFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] hashBytes = md5.ComputeHash(filestream);
                filestream.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // X2 writes each byte as two uppercase hex digits, so the 16-byte MD5 digest
                    // gives 32 characters; for example, byte 10 becomes 0A.
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                md5Hash = sb.ToString();
            }//using

            return md5Hash;
        }//CalculateHashForFile
    }//MD5Helper
}//ns
