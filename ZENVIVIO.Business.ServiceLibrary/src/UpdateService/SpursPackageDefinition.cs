using Enterprise;
using Enterprise.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Foundation.Helpers.Cryptography;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Base class to define install & cleanup strategies for spurs packages.
    /// </summary>
    public abstract class SpursPackageDefinition
    {
        /// <summary>
        /// Gets Spurs package type.
        /// </summary>
        public abstract SpursPackageDefinitionType Type { get; }

        /// <summary>
        /// Gets a value indicating whether spurs package is incremental. 
        /// </summary>
        public abstract bool IsIncremental { get; }

        /// <summary>
        /// Gets a value indicating whether spurs package is applicable to all SKU.        
        /// </summary>
        public abstract bool IsApplicableToAllSKU { get; }
        
        /// <summary>
        /// Gets spurs package name. 
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets spurs package kind.
        /// </summary>
        public abstract PackageKindEnum Kind { get; }

        /// <summary>
        /// Gets spurs package destination folder name.
        /// </summary>
        public abstract string DestinationFolderName { get; }

        /// <summary>
        /// Gets a value indicating whether spurs package is installable. 
        /// </summary>
        public virtual bool IsInstallable
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether package is designated for legacy versions of agent.        
        /// </summary>
        /// <param name="code">The sku code.</param>
        /// <param name="agentVersion">The agent version.</param>
        /// <returns>True if package should be used for legacy version of agent, false otherwise.</returns>
        public virtual bool IsSupportedBy(ProductCodeEnum code, Version agentVersion)
        {
            return false;
        }

        /// <summary>
        /// Gets spurs package file name for the given information.
        /// For legacysupport, file name will be from packageData.
        /// Example of packageData: AgentVersion=1.0.0.2;UpToAgentVersion=1.0.0.6. Only value for AgentVersion is returned. For incremental packages(with Preupdate.xml), package data is not required.
        /// </summary>        
        /// <param name="skuCode">The SKU code.</param>        
        /// <param name="packageVersion">package version.</param>
        /// <param name="packageData">package data(xml) containing incremental support information.</param>
        /// <returns>File name for the given spurs package information.</returns>
        public abstract string GetFileName(int skuCode, int packageVersion, string packageData);

        /// <summary>
        /// Gets a value indicating whether current spurs package creates one file in destination folder.
        /// </summary>
        public virtual bool IsCorrespondToOneFile
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating search pattern regular expression for files. 
        /// </summary>
        public virtual string SearchPattern
        {
            get { return @"^[^_]+_(?<version>\d+)\.zip$"; }
        }

        /// <summary>
        /// Gets spurs package search pattern.
        /// </summary>
        /// <returns>Spurs pacakge search pattern.</returns>
        public abstract string GetPattern();

        /// <summary>
        /// Delete obsolete files.
        /// </summary>
        /// <param name="folderPathToCleanUp">folder path to clean up.</param>
        /// <param name="exceptFunc">A function to test each element for a condition.</param>
        /// <param name="deleteFileFunc">A function to delete files.</param>
        public static void DeleteObsoleteFiles(string folderPathToCleanUp, Func<string, bool> exceptFunc, Action<string> deleteFileFunc)
        {
            var files = Directory.GetFiles(folderPathToCleanUp);
            foreach (var item in files)
            {
                try
                {
                    if (null != exceptFunc && exceptFunc(item))
                    {
                        continue;
                    }

                    deleteFileFunc(item);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to deprecate file. FilePath: {0}", item);
                }
            }
        }

        /// <summary>
        /// Install package.
        /// </summary>
        /// <param name="packageZipFileName">package zip file name.</param>
        /// <param name="packageDirectoryPath">package directory path.</param>
        /// <param name="deleteFileFunc">delete file function.</param>
        public void Install(string packageZipFileName, string packageDirectoryPath, Action<string> deleteFileFunc)
        {
            try
            {
                Logger.Instance.Verbose("Installing package <{0}> ...", Name);
                DeleteObsoleteFiles(packageDirectoryPath, filePath => filePath.ToUpper().EndsWith(packageZipFileName.ToUpper()), deleteFileFunc);
                string filePath = Path.Combine(packageDirectoryPath, packageZipFileName);
                if (File.Exists(filePath))
                {
                    Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";
                    Xceed.Zip.QuickZip.Unzip(filePath, packageDirectoryPath, "*");
                    Logger.Instance.Verbose("Package <{0}> installed successfully, file {1}", Name, filePath);
                }
                else
                {
                    Logger.Instance.Trace("Archive {0} is missing.", packageZipFileName);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to install package {0}.", Name);
            }
        }

        /// <summary>
        /// Returns if any files are missing in final directory or if any of the files in final directory are not consistent with the ones in zip file.
        /// </summary>
        /// <param name="packageZipFileName">zip file name containing final absolute and relative files.</param>
        /// <param name="packageDirectoryPath">directory containing final files.</param>
        /// <returns>A value if final directory is consistent with zip file or not.</returns>        
        public static bool AnyFilesAreMissing(string packageZipFileName, string packageDirectoryPath)
        {
            bool areMissingOrNotConsistent = true;
            try
            {
                string filePath = Path.Combine(packageDirectoryPath, packageZipFileName);
                if (File.Exists(filePath))
                {
                    Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";
                    var zipContents = Xceed.Zip.QuickZip.GetZipContents(filePath, "*");
                    areMissingOrNotConsistent = zipContents.Any(zp => !IsArchiveItemConsistent(packageDirectoryPath, zp));
                    if (areMissingOrNotConsistent)
                    {
                        //Check how many are missing
                        IEnumerable<Xceed.Zip.QuickZipItem> missingItems = zipContents.Where(zp => !IsArchiveItemConsistent(packageDirectoryPath, zp));
                        foreach (var missingItem in missingItems)
                        {
                            Logger.Instance.Trace("<{0}> is missing or has wrong size.", missingItem.Name);
                        }
                    }
                }
                else
                {
                    Logger.Instance.Trace("Archive {0} is missing.", packageZipFileName);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to check {0} file.", packageZipFileName);
            }

            return areMissingOrNotConsistent;
        }
        
        private static bool IsArchiveItemConsistent(string packageDirectoryPath, Xceed.Zip.QuickZipItem zp)
        {
            //Check if the item in the package is missing, if it has same size as in final directory
            string fileFullPath = packageDirectoryPath + zp.FullName;
            var isMissing = !File.Exists(fileFullPath);

            bool isConsistentLength = true;
            if (!isMissing)
            {
                FileInfo fileInfo = new FileInfo(fileFullPath);
                isConsistentLength = fileInfo.Length == zp.Size;
            }

            if (isMissing) return false;
            return isConsistentLength;
        }

        /// <summary>
        /// Clean obsolete packages.
        /// </summary>
        /// <param name="destinationFolderPath">Pacakge root folder.</param>
        /// <param name="currentlyDownloadedFile">Currently downloaded spurs pacakge. This parameter only used when it's bulk run. It's unnecessary and risky to delete other packages during individual pacakge run.</param>
        /// <param name="deleteFileFunc">Function used to deletes a file.</param>
        internal virtual void CleanObsoletePackages(string destinationFolderPath, string currentlyDownloadedFile, Action<string> deleteFileFunc)
        {
            // Usually no need to cleanup obsolete files, so disabled by default.
        }

        /// <summary>
        /// Create SpursPackageXmlData which will be used to represent or generate Manifest/SoftwareUpdate.xml far update/upgrade process workflow.
        /// </summary>
        /// <param name="fi">FileInfo class instance simulating a file, containing information on the file's full path.</param>
        /// <param name="fileMD5">file MD5 hash.</param>
        /// <param name="now">Current Datetime.</param>
        public virtual SpursPackageXmlData GenerateManifestPackageData(FileInfo fi, string fileMD5, DateTime now)
        {
            Match match = Regex.Match(fi.Name, SearchPattern);
            if (match.Success)
            {
                var skuGroup = match.Groups["sku"];
                int sku = skuGroup.Success ? Int32.Parse(skuGroup.Value) : SKU.CodeAsInt;
                var version = String.Empty;
                var packageTypeData = String.Empty;
                var versionGroup = match.Groups["version"];
                if (versionGroup.Success)
                {
                    version = versionGroup.Value;
                }
                else
                {
                    if (fi.Extension == ".msi")
                    {
                        try
                        {
                            var versionNumber = Enterprise.Arsenal.MstUtility.MSIGetVersion(fi.DirectoryName, fi.Name);
                            version = versionNumber.ToString();
                            var upGroup = match.Groups["upto"];
                            var descGroup = match.Groups["desc"];
                            if (upGroup.Success && descGroup.Success)
                            {
                                var jObj = new JObject();
                                jObj["upto"] = upGroup.Value;
                                jObj["desc"] = descGroup.Value.Replace(" or ", ",");
                                packageTypeData = jObj.ToString(Formatting.None);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Verbose("Unable to retrieve version from {0}.Ex:{1}", fi.FullName, ex);
                        }
                    }
                }

                packageTypeData = sku == ((int)ProductCodeEnum.VES) ? String.Format("version={0}", (new Version(version)).ToString(2)) : packageTypeData;
                SpursPackageXmlData manContentData = new SpursPackageXmlData()
                {
                    FileSize = Convert.ToInt32(fi.Length),
                    IsIncrementalPackage = this.IsIncremental, //Incremental is not applicable and so set to default by system.
                    LocalFileName = fi.Name,
                    MD5 = String.IsNullOrEmpty(fileMD5) ? MD5Helper.CalculateHashForFile(fi.FullName) : fileMD5, //Calculate MD5 for package file.
                    SKU = sku,
                    VersionAsString = version,
                    ReleaseDate = now.ToLocalTime(),
                    URL = fi.FullName,
                    SpursPackageType = new SpursPackageType()
                    {
                        Language = "EN", //SpursSystem uses this current static language for now.
                        PackageType = this.Name,
                        PackageTypeData = packageTypeData
                    }
                };

                return manContentData;
            }
            else
            {
                //Bail if we didn't find the version number 
                throw new ApplicationException(String.Format("Unable to get version for {0} package.", this.Name));
            }
        }
    }
}
