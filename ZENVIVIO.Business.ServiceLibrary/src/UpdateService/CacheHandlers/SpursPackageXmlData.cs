using System;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// One package of a Spurs manifest: what it is, where it is downloaded from and its MD5.
    /// </summary>
    [Serializable]
    public class SpursPackageXmlData
    {
        public SpursPackageXmlData()
        {
            SpursPackageType = new SpursPackageType();
            LocalFileName = string.Empty;
            MD5 = string.Empty;
            URL = string.Empty;
            VersionAsString = string.Empty;
        }

        [XmlAttribute("SKU")]
        public int SKU { get; set; }

        [XmlAttribute("PackageVersion")]
        public int PackageVersion { get; set; }

        [XmlAttribute("Version")]
        public string VersionAsString { get; set; }

        [XmlAttribute("MD5")]
        public string MD5 { get; set; }

        [XmlAttribute("FileSize")]
        public int FileSize { get; set; }

        [XmlAttribute("IsIncremental")]
        public bool IsIncrementalPackage { get; set; }

        [XmlAttribute("ReleaseDate")]
        public DateTime ReleaseDate { get; set; }

        [XmlElement("URL")]
        public string URL { get; set; }

        [XmlElement("LocalFileName")]
        public string LocalFileName { get; set; }

        [XmlElement("SpursPackageType")]
        public SpursPackageType SpursPackageType { get; set; }

        public string GetFileName()
        {
            return GetFileName(SKU);
        }

        /// <summary>
        /// The name the package is stored under: the file name of its URL, or, where the URL names
        /// no file, one made of its type, SKU, version and language.
        /// </summary>
        public string GetFileName(int skuCode)
        {
            Uri uri;
            if (!string.IsNullOrEmpty(URL) && Uri.TryCreate(URL, UriKind.Absolute, out uri))
            {
                var fileName = Path.GetFileName(uri.LocalPath);
                if (!string.IsNullOrEmpty(fileName))
                {
                    return fileName;
                }
            }

            return string.Format("{0}_{1}_{2}_{3}.zip", SpursPackageType.PackageType, skuCode, PackageVersion, SpursPackageType.Language);
        }
    }

    /// <summary>
    /// Kind of a Spurs package, its language and its type-specific data.
    /// </summary>
    [Serializable]
    public class SpursPackageType
    {
        public SpursPackageType()
        {
            PackageType = string.Empty;
            Language = string.Empty;
            PackageTypeData = string.Empty;
        }

        [XmlAttribute("PackageType")]
        public string PackageType { get; set; }

        [XmlAttribute("Language")]
        public string Language { get; set; }

        [XmlText]
        public string PackageTypeData { get; set; }

        /// <summary>
        /// Reads the JSON package data {"upto": OS version, "desc": intended OS}. Returns false,
        /// leaving both values as they are, when the data holds neither.
        /// </summary>
        public static bool IsAbleToParsePackageData(string packageData, ref Version upto, ref string description)
        {
            if (string.IsNullOrEmpty(packageData) || !packageData.TrimStart().StartsWith("{"))
            {
                return false;
            }

            try
            {
                var jObj = JObject.Parse(packageData);
                var uptoToken = jObj["upto"];
                var descToken = jObj["desc"];
                Version parsedUpto;
                if (uptoToken == null || descToken == null || !Version.TryParse((string)uptoToken, out parsedUpto))
                {
                    return false;
                }

                upto = parsedUpto;
                description = (string)descToken;
                return true;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return false;
            }
        }
    }
}
