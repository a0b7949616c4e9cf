using System;
using System.IO;
using System.Xml;

using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Packaging
{
    /// <summary>
    /// Holds the name, validity flag, SHA-512 hash and version of a built package, and reads or
    /// writes them as XML.
    /// </summary>
    [Serializable]
    public class PackageInfo
    {
        #region Private Instance Data

        private string                  packageName = string.Empty;
        private bool                    isPackageValid = true;

        private string                  packageHash = string.Empty;
        private Version                 packageVersion = new Version(0, 0, 0, 0);

        private string                  filePath = string.Empty;
        #endregion

        #region Constructors

        public PackageInfo()
        {

        }

        public PackageInfo(string filePath)
        {
            Load(filePath);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method.     Computes the current package to see if it has been compromised
        /// Use         In an app to see if the current package came in where the hash matches
        /// </summary>
        /// <returns>
        /// The hash of the package file.
        /// </returns>
        public string ComputeHash()
        {
            // filePath is set only by Load or Save, so a PackageInfo built from LoadXml alone has
            // no folder to hash from.
            if (filePath == null || filePath == string.Empty)
                throw new InvalidOperationException(StringResources.RES_PackageInfoPathError);

            string packagePath = Path.Combine(filePath, packageName);

            return ComputeHash(packagePath);
        }

        /// <summary>
        /// Method.     Computes the current package to see if it has been compromised
        /// Use         In an app to see if the current package came in where the hash matches
        /// </summary>
        /// <param name="packagePath">Path to the core zipped runtime</param>
        /// <returns>
        /// The hash of the package file.
        /// </returns>
        public string ComputeHash(string packagePath)
        {
            if (packagePath == null || packagePath == string.Empty)
                throw new ArgumentNullException("packagePath", StringResources.RES_PackagePathError);

            // compute package hash
            byte [] packageBytes = GetFileBytes(packagePath);
            return Hashing.Hash(packageBytes, Hashing.HashingTypes.SHA512);
        }

        public void Load(string filePath)
        {
            // if the full path to the file wasn't given, let's make sure we have everything we need
            this.filePath = Path.GetDirectoryName(filePath);

            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            ParseXml(doc);
        }

        public void LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ParseXml(doc);
        }

        public void Save(string folder)
        {
            // The file name is built the same way as ManifestFileExtension, for example
            // "Agent.zip" becomes "Agent.zip.manifest.xml".
            string fileName = packageName + ".manifest.xml";
            
            // Once a folder is known from Load or an earlier Save, the folder argument is ignored
            // and the file is rewritten in place.
            if (filePath == null || filePath == string.Empty)
            {
                filePath = folder;
            }                

            XmlDocument doc = new XmlDocument();
            XmlNode rootNode = doc.CreateElement("PackageInfo");
            doc.AppendChild(rootNode);

            if (rootNode != null)
            {
                // The name is written under a "PackageName" element, which ParseXml reads
                // as "//PackageName".
                XmlNode node = doc.CreateElement("PackageName");
                node.InnerText = packageName;
                rootNode.AppendChild(node);

                node = doc.CreateElement("IsPackageValid");
                node.InnerText = isPackageValid.ToString().ToLower();
                rootNode.AppendChild(node);

                node = doc.CreateElement("PackageHash");
                node.InnerText = packageHash;
                rootNode.AppendChild(node);

                node = doc.CreateElement("PackageVersion");
                node.InnerText = packageVersion.ToString();
                rootNode.AppendChild(node);

                doc.Save(Path.Combine(filePath, fileName));
            }
        }
        #endregion

        #region Public Properties

        public string PackageName
        {
            get { return packageName; }
            set { packageName = value; }
        }

        public string PackageHash
        {
            get { return packageHash; }
            set { packageHash = value; }
        }

        public Version PackageVersion
        {
            get { return packageVersion; }
            set { packageVersion = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the whole file into memory in one buffer, so the package size must fit in a single
        /// byte array.
        /// </summary>
        private byte [] GetFileBytes(string pathToFile)
        {
            byte [] buf = null;

            using (Stream file = new FileStream(pathToFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                buf = new byte [file.Length];
                file.Read(buf, 0, buf.Length);
            }

            return buf;
        }

        private void ParseXml(XmlDocument doc)
        {
            packageName = doc.SelectSingleNode("//PackageName").InnerText;
            isPackageValid = (doc.SelectSingleNode("//IsPackageValid").InnerText.ToLower() == "true");
            packageHash = doc.SelectSingleNode("//PackageHash").InnerText;
            packageVersion = new Version(doc.SelectSingleNode("//PackageVersion").InnerText);          
        }
        #endregion
    }
}
