/*
 * Keeps the running executable up to date. The constructor hashes the executable.
 * CheckVersionAndUpdate then fetches an XML manifest and reads the MD5 hash, URL and size from its
 * first SpursPackage element. If the server hash differs from the local one, it downloads the new
 * file, checks its hash, saves it under application data and relaunches through a batch file. If
 * the manifest cannot be fetched or parsed, ServerMD5Hash stays null and no update happens.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

namespace Gatherer
{
    public class VersionControl
    {
        protected IGathererController _controller;
        private string _currentMD5Hash;
        public string ServerMD5Hash { get; set; }
        public string FileName { get; set; } 
        public string Product { get; set; }
        public string DownloadURL { get; set; }
        public int FileSize { get; set; }
        /// <summary>
        /// DownloadNewVersion writes the downloaded file here, and the relaunch batch copies it
        /// from here over the running executable.
        /// </summary>
        private string _tempFileLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GathererVB.exe");

        public VersionControl(IGathererController controller)
        {
            _controller = controller;
            // The full path of the running executable. It is hashed now and replaced later by the
            // batch file.
            FileName = Process.GetCurrentProcess().MainModule.FileName;
            Program.LogEvent("Initializing VersionControl for controller: {0}, Process:{1}", controller.ToString(), FileName);

            Product = "ZENVIVIO_BUSINESS";

            using (MD5 md5Hash = MD5.Create())
            {
                _currentMD5Hash = GetMd5Hash(md5Hash, FileName);
            }
        }
        public void CheckVersionAndUpdate()
        {
            Program.LogEvent("Running CheckVersionAndUpdate in thread");
            GetVersionControlData();
            Program.LogEvent("Camparing original hash:{0} to server hash:{1}", _currentMD5Hash, ServerMD5Hash);
            // An update runs only when the server hash is present and differs from the local one.
            // The comparison is case-sensitive against the uppercase local hash.
            if (!(string.IsNullOrEmpty(ServerMD5Hash) || ServerMD5Hash == _currentMD5Hash))
            {
                if (DownloadNewVersion())
                {
                    Relaunch();
                }
            }
        }

        /// <summary>
        /// Each byte becomes two hex digits and the result is uppercased. For example, bytes 0x0A
        /// and 0xFF give "0AFF", and a 16-byte MD5 digest gives 32 characters.
        /// </summary>
        public string GetMd5Hash(MD5 md5Hash, string FilePath)
        {
            Program.LogEvent("Obtaining MD5 hash for {0}", FilePath);
            byte[] data = md5Hash.ComputeHash(File.ReadAllBytes(FilePath));
                        
            StringBuilder sBuilder = new StringBuilder();
            foreach (byte t in data)
            {
                sBuilder.Append(t.ToString("x2"));
            }

            string hash = sBuilder.ToString().ToUpper();
            Program.LogEvent("MD5 hash for {0} is: {1}", FilePath, hash);

            return sBuilder.ToString().ToUpper();
        }
        public bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // The input is read as a file path, because GetMd5Hash hashes the contents of that
            // file.
            string hashOfInput = GetMd5Hash(md5Hash, input);

            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }

            return false;
        }
        public string DownloadManifest()
        {
            // Any failure to download shows a message box on the calling thread and returns null,
            // which GetVersionControlData treats as having no manifest.
            try
            {
                WebClient myWebClient = new WebClient();
                string XMLPackage = myWebClient.DownloadString(StringResources.SPURSURL);
                return XMLPackage;
            }
            catch
            {
                MessageBox.Show("Could not contact GaldeRel Security, Inc. to download latest version. Using latest version locally available.");
                return null;
            }
        }
        public void GetVersionControlData()
        {
            // Only the first SpursPackage element is used. Any exception while loading or parsing
            // is swallowed, so the properties keep their previous values.
            try
            {
                string xmlPackage = DownloadManifest();

                if (!string.IsNullOrEmpty(xmlPackage))
                {
                    XmlDocument xDoc = new XmlDocument();

                    xDoc.LoadXml(xmlPackage);

                    XmlNodeList xList = xDoc.GetElementsByTagName("SpursPackage");

                    if (xList != null)
                    {
                        if (xList.Count > 0)
                        {
                            GathererPackage package = new GathererPackage(xList[0]);

                            if (package != null)
                            {
                                ServerMD5Hash = package.MD5;
                                DownloadURL = package.URL;
                                FileSize = package.Size;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private bool DownloadNewVersion()
        {
            try
            {
                Program.LogEvent("Attempting communication for version download to:{0}", DownloadURL);
                WebClient myWebClient = new WebClient();
                byte[] data = myWebClient.DownloadData(DownloadURL);

                string downloadedHash;
                using (MD5 md5Hash = MD5.Create())
                {
                    // BitConverter gives uppercase pairs separated by dashes, such as "0A-FF".
                    // Removing the dashes gives the same form as GetMd5Hash, and the comparison
                    // below ignores case.
                    downloadedHash = BitConverter.ToString(md5Hash.ComputeHash(data)).Replace("-", string.Empty);
                }

                if (string.IsNullOrEmpty(ServerMD5Hash) || !string.Equals(downloadedHash, ServerMD5Hash, StringComparison.OrdinalIgnoreCase))
                {
                    Program.LogEvent("Downloaded file hash:{0} does not match server hash:{1}", downloadedHash, ServerMD5Hash);
                    return false;
                }

                // The file is written only after its hash has matched, so a download that fails
                // the check never reaches the temp location.
                File.WriteAllBytes(_tempFileLocation, data);

                return true;
            }
            catch (Exception e)
            {
                Program.LogEvent("Error communicating with {0} : {1}", DownloadURL, e.Message);
                return false;
            }
        }
        private void Relaunch()
        {
            // The batch file is written to the current directory under a relative name. It loops,
            // killing the running executable by image name and deleting it until the delete
            // succeeds. It then copies the new file over it, starts it, and deletes itself.
            Program.LogEvent("Starting Gatherer relaunch", null);
            //write a batch file that:

            // waits for me to close
            // overwrites me
            // starts a new me
            // erase itself
            string exeFileName = Path.GetFileName(FileName);
            string batfile = "deleteme.bat";

            //write batch file to folder
            Program.LogEvent("Writing to batch file: {0}; contents: {1}", batfile, 
                string.Format(":remove\r\ntaskkill /IM \"{3}\"\r\ndel /f /q \"{0}\"\r\nif exist {0} goto :remove\r\ncopy \"{1}\" \"{0}\"\r\n\"{0}\"\r\ndel /f /q \"{2}\"\r\n", FileName, _tempFileLocation, batfile, exeFileName));

            File.WriteAllText(batfile, String.Format(":remove\r\ntaskkill /IM \"{3}\"\r\ndel /f /q \"{0}\"\r\nif exist {0} goto :remove\r\ncopy \"{1}\" \"{0}\"\r\n\"{0}\"\r\ndel /f /q \"{2}\"\r\n", FileName, _tempFileLocation, batfile, exeFileName));
            ProcessStartInfo proc = new ProcessStartInfo();

            proc.FileName = "deleteme.bat";
            proc.Arguments = "> c:\\log1.txt";
            proc.CreateNoWindow = true;
            proc.UseShellExecute = false;
            // The process exits right after starting the batch file, which releases the executable
            // so the batch loop can delete and replace it.
            Process.Start(proc); // start batch file

            // ... kill ourselves off ...
            Environment.Exit(1);
        }

        
    }
}
