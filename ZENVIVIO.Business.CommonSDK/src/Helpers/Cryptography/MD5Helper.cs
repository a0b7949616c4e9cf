/*
 * Reads a file's bytes, computes their MD5 digest and returns it as an uppercase hexadecimal
 * string.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZENVIVIO.Business.CommonSDK.Helpers.Cryptography
{
    public static class MD5Helper
    {
        public static string CalculateHashForFile(string fullFilePath)
        {
            var hash = string.Empty;
            // FileMode.Open throws if the file does not exist, and the exception reaches the
            // caller.
            using (var vFileStream = new FileStream(fullFilePath, FileMode.Open, FileAccess.Read))
            {
                var md5 = new MD5CryptoServiceProvider();
                var result = md5.ComputeHash(vFileStream);
                vFileStream.Close();

                var sb = new StringBuilder();
                foreach (var t in result)
                {
                    // X2 writes each byte as two uppercase hex digits (byte 10 becomes "0A"), so
                    // the 16-byte digest gives 32 characters.
                    sb.Append(t.ToString("X2"));
                }

                hash = sb.ToString();
            }

            return hash;
        }
    }
}
