/*
 * Turns an XML deploy manifest into a zip package, optionally self-extracting, plus an info file
 * holding the package's hash and version. Build reads the fixed SBEMIDeployManifest.xml and passes
 * its text to BuildXml, which stages a customized SBEMI.msi in the temp folder.
 * BuildPackage(string) then checks the manifest against an embedded schema, copies its settings
 * into the protected fields, checks the referenced files, zips them and writes the info file.
 * Errors from these steps collect in errorDescription instead of stopping at the first one, and a
 * non-empty buffer at the end becomes a PackageBuilderException. The fields hold the state of the
 * current run and each run overwrites them.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Xml;

using Xceed.Zip;
using Xceed.FileSystem;
using Xceed.Zip.Sfx;
using Enterprise.Arsenal.Xml;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal.Packaging
{
    /// <summary>
    /// Builds up (zips) package files based on manifest
    /// </summary>
    public class PackageBuilder
    {
        #region Protected Instance Data

        /// <summary>
        /// Collects the error messages of a run, most ending in \r\n; a non-zero Length is what
        /// skips the zip and info-file steps and makes BuildPackage(string) throw.
        /// </summary>
        protected StringBuilder		errorDescription;

        protected string			packageName = string.Empty;
        /// <summary>
        /// Extra source files zipped after the fixed entries; it is cleared at the start of each
        /// BuildPackage(string) run, and ValidateManifestValues checks that each entry exists.
        /// </summary>
        protected ArrayList         filesList;                
        protected string			packageOutputFolder = string.Empty;

        /// <summary>
        /// ParseXml sets these paths from the manifest and makes them absolute against the packages
        /// folders; BuildXml instead sets sbemiFilePath to the temp copy of the MSI.
        /// </summary>
        protected string			actionFilePath = string.Empty;
        protected string			packageRuntimePath = string.Empty;
        protected string			sbemiFilePath = string.Empty;
        protected string            xceedBin = string.Empty;
        protected Version           packageVersion = new Version("0.0.0.0");

        /// <summary>
        /// Set from the manifest's SelfExtracting attribute; it decides whether the three fixed
        /// files and the Xceed prefix go into the package.
        /// </summary>
        protected bool              buildSelfExtractor;
        /// <summary>
        /// Passed to the self-extractor as its DeleteUnzippedFiles setting.
        /// </summary>
        protected bool				autoDelete;

        #endregion
        
        #region Private Instance Data

        private string              _languagecode;
        private string              _agentsku;
        private bool                _isagentbeta;

        /// <summary>
        /// When null, BuildXml skips copying and customizing the MSI.
        /// </summary>
        private MstParameters       mstParameters;

        private string              manifestPathToMsiFile;
        private string              manifestXml;

        #endregion

        #region Constructors

        public PackageBuilder()
        {
            errorDescription = new StringBuilder();
            filesList = new ArrayList();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Passed to Utility.GetSbemiFilePath to choose which MSI BuildXml copies.
        /// </summary>
        public string LanguageCode
        {
            get
            {
                return _languagecode;
            }
            set
            {
                _languagecode = value;
            }
        }

        public string AgentSKU
        {
            get
            {
                return _agentsku;
            }
            set
            {
                _agentsku = value;
            }
        }

        public bool IsAgentBeta
        {
            get
            {
                return _isagentbeta;
            }
            set
            {
                _isagentbeta = value;
            }
        }

        public MstParameters MstParameters
        {
            get
            {
                return mstParameters;
            }
            set
            {
                mstParameters = value;
            }
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Hashes the finished package at output folder plus package name with SHA-512 and saves
        /// the name, hash and version next to it as &lt;name&gt;.manifest.xml; it must run after
        /// BuildPackage() has written the zip.
        /// </summary>
        protected virtual void BuildPackageInfoFile()
        {
            PackageInfo info = new PackageInfo();
            info.PackageVersion = packageVersion;
            info.PackageName = packageName;
            info.PackageHash = info.ComputeHash(Path.Combine(packageOutputFolder, packageName));
            info.Save(packageOutputFolder);
        }

        /// <summary>
        /// Zips the files from GetAllPackageFiles into the output folder under packageName; any
        /// exception is appended to errorDescription rather than thrown, so the caller checks its
        /// length afterwards.
        /// </summary>
        protected virtual void BuildPackage()
        {
            try
            {
                // load the Xceed license key
                Licenser.LicenseKey = "<XCEED_LICENSE_KEY>";

                // gather all the files to be package
                string [] files = GetAllPackageFiles();
                
                if (buildSelfExtractor)
                {
                    // surgery - perform a stitch of a runtime file with a package
                    XceedSfxPrefix sfx = BuildSelfExtractor();

                    string pathToOutputFile = Path.Combine(packageOutputFolder, packageName);
                    if (File.Exists(pathToOutputFile))
                        File.Delete(pathToOutputFile);

                    // build a zip package
                    QuickZip.Zip(pathToOutputFile, string.Empty, true, false, false, sfx, files);
                }
                else
                {
                    // build a zip package
                    QuickZip.Zip(Path.Combine(packageOutputFolder, packageName), string.Empty, true, false, false, files);
                }
            }
            catch (Exception e)
            {
                errorDescription.Append(e.Message + "\r\n");
            }
        }

        /// <summary>
        /// Relative manifest paths are joined to the install or packages folders; since
        /// Path.Combine returns the second argument when it is rooted, absolute paths pass through
        /// unchanged. A missing element makes SelectSingleNode return null and InnerText throw,
        /// which propagates past BuildPackage(string).
        /// </summary>
        private void ParseXml(XmlDocument manifest)
        {
            packageName = manifest.SelectSingleNode("//PackageName").InnerText;
            
            actionFilePath = manifest.SelectSingleNode("//ActionFilePath").InnerText;
            actionFilePath = Path.Combine(Utility.GetInstallDirPackagesPath(), actionFilePath);

            packageRuntimePath = manifest.SelectSingleNode("//PackageRuntimePath").InnerText;
            packageRuntimePath = Path.Combine(Utility.GetPackagesPath(), packageRuntimePath);

            // Only the text "true", in any letter case, turns self-extraction on: "True" does,
            // "yes" does not.
            buildSelfExtractor = (manifest.SelectSingleNode("//SelfExtracting").Attributes["buildSelfExtracting"].InnerText.ToLower() == "true");
            
            xceedBin = Path.Combine(Utility.GetInstallDirPackagesPath(), manifest.SelectSingleNode("//XceedBinPath").InnerText);
            
            packageOutputFolder = manifest.SelectSingleNode("//PackageOutputFolder").InnerText;
            packageOutputFolder = Path.Combine(Utility.GetPackagesPath(), packageOutputFolder);
            
            autoDelete = (manifest.SelectSingleNode("//AutoDeleteFiles").InnerText.ToLower() == "true");
        }

        /// <summary>
        /// Appends one message per problem instead of stopping, so a run reports every missing
        /// file; the runtime, action and Xceed files are required only for self-extracting
        /// packages, and the output folder must already exist.
        /// </summary>
        private void ValidateManifestValues()
        {
            if (packageName == null || packageName == string.Empty)
                errorDescription.Append(StringResources.RES_PackageNameNotSpecified + "\r\n");

            if (buildSelfExtractor)
            {
                if (actionFilePath != null && actionFilePath != string.Empty
                        && !File.Exists(actionFilePath))
                    errorDescription.Append(string.Format(StringResources.RES_PackageActionFileNotFound, actionFilePath) + "\r\n");

                if (packageRuntimePath != null && packageRuntimePath != string.Empty
                        && !File.Exists(packageRuntimePath))
                    errorDescription.Append(string.Format(StringResources.RES_PackageRuntimeFileNotFound, packageRuntimePath) + "\r\n");

                if (!File.Exists(xceedBin))
                    errorDescription.Append(string.Format(StringResources.RES_PackageXceedFileNotFound, xceedBin) + "\r\n");
            }

            foreach (string sourceFile in filesList)
                if (!File.Exists(sourceFile))
                    errorDescription.Append(string.Format(StringResources.RES_PackageFileNotFound, sourceFile) + "\r\n");
                                            
            if (!Directory.Exists(packageOutputFolder))
                errorDescription.Append(string.Format(StringResources.RES_PackageOutputFolderNotFound, packageOutputFolder) + "\r\n");
        }

        /// <summary>
        /// Configures the Xceed prefix that makes the zip self-extracting: it overwrites existing
        /// files, shows no dialogs or button captions, extracts into the current folder, then runs
        /// the runtime entry with the action file name.
        /// </summary>
        private XceedSfxPrefix BuildSelfExtractor()
        {
            XceedSfxPrefix sfx = new XceedSfxPrefix(new DiskFile(xceedBin));

            sfx.ExistingFileBehavior = ExistingFileBehavior.OverwriteAny;
            sfx.DeleteUnzippedFiles = autoDelete;

            // no output dialogs
            sfx.DialogMessages.Clear();

            // no ok button label
            sfx.ButtonCaptions.Clear();

            // Since the package exe isn't specified in an absolute path, set to local
            sfx.DefaultDestinationFolder = ".";

            // runtime path and program name isn't necessarily relative to package.  need to specify file name
            string runtimeFilename = Path.GetFileName(packageRuntimePath);
            // For example, runtime C:\Pkgs\Runtime.exe and action D:\Install\Pkgs\Setup.xml give
            // the entry Runtime.exe|Setup.xml.
            string actionFilename = Path.GetFileName(actionFilePath);

            // specify the runtime package exe and the action file
            sfx.ExecuteAfter.Add(runtimeFilename + "|" + actionFilename);

            return sfx;
        }

        /// <summary>
        /// When self-extracting, puts the action file, runtime and MSI at indexes 0 to 2 and then
        /// the extra files, so two extra files give five entries; without self-extraction the same
        /// two give two.
        /// </summary>
        private string [] GetAllPackageFiles()
        {
            string [] files;

            // should we track the self-extractor?
            if (buildSelfExtractor)
            {
                files = new string [filesList.Count + 3];
                files[0] = actionFilePath;
                files[1] = packageRuntimePath;
                files[2] = sbemiFilePath;
                filesList.CopyTo(files, 3);
            }
            else
            {
                files = new string [filesList.Count];
                filesList.CopyTo(files, 0);
            }

            return files;
        }

        #endregion

        #region Public Properties (continued)

        public virtual string ErrorDescription
        {
            get { return errorDescription.ToString(); }
        }

        public string PackageName
        {
            get { return packageName; }
        }

        public string PackageOutputFolder
        {
            get { return packageOutputFolder; }
        }

        #endregion

        #region Public Methods (continued)

        /// <summary>
        /// Loads the fixed deploy manifest from the install path's Packages folder and passes its
        /// text to BuildXml. A missing file throws FileNotFoundException, and load and build
        /// failures are rethrown as PackageBuilderException with the original as inner exception.
        /// </summary>
        public virtual void Build()
        {
            // get the deploy manifest containing infomation on how to package up SBE
            // the deploy manifest also contains the manifest names that the installer service will need to deploy SBE

            string configPath = Path.Combine(Utility.GetInstallPath(), "Packages");
            configPath = Path.Combine(configPath, "SBEMIDeployManifest.xml");

            if (!File.Exists(configPath))
                throw new FileNotFoundException(String.Format("Manifest file not found: {0}", configPath));

            XmlDocument doc;            

            try
            {
                doc = new XmlDocument();
                doc.Load(configPath);
            }            
            catch (Exception e)
            {
                Enterprise.Logging.Logger.Instance.Debug("PackageBuilder.Build: Unable to load " + configPath);

                throw new PackageBuilderException(String.Format("PackageBuilder error. Unable to load {0}", configPath), e);
            }

            try
            {
                // build the zip
                BuildXml(doc.OuterXml);
            }
            catch (PackageBuilderException pbe)
            {
                throw new PackageBuilderException(String.Format("Errors validating XML data for {0}", configPath), pbe);
            }
            catch(Exception ex)
            {
                // Other exceptions, such as a null node in ParseXml or a failed MSI copy, are
                // appended to the run's messages so the thrown message includes them.
                errorDescription.Append(ex.Message);

                Enterprise.Logging.Logger.Instance.Debug(String.Format("Error building package: {0}", errorDescription.ToString()));

                throw new PackageBuilderException(errorDescription.ToString(), ex);
            }
        }


        /// <summary>
        /// Stages SBEMI.msi in the temp folder for GetAllPackageFiles, applies mstParameters, reads
        /// its version, then builds the package; the finally block removes the temp copy once the
        /// zip holds it, whether or not the build succeeded.
        /// </summary>
        public void BuildXml(string manifestXml)
        {
            string tempPath;

            string sbemiFileName = PackageInstallerConstants.SBEMicroInstallerMsiFileName;

            try
            {

                // put SBEMI.msi into the zipped file.  need this for the package runtime
                tempPath = Path.GetTempPath();

                sbemiFilePath = Path.Combine(tempPath, sbemiFileName);

                this.manifestXml = manifestXml;

                // copy the MSI
                if (mstParameters != null)
                {
                    manifestPathToMsiFile = Utility.GetSbemiFilePath(_languagecode);

                    if (manifestPathToMsiFile != null && manifestPathToMsiFile != string.Empty)
                    {
                        if (File.Exists(sbemiFilePath))
                        {
                            // Clearing attributes first lets a read-only leftover be deleted;
                            // doing it again after the copy keeps the copy writable for
                            // UpdateMsiProperties and deletable in the finally block.
                            File.SetAttributes(sbemiFilePath, FileAttributes.Normal);
                            File.Delete(sbemiFilePath);
                        }

                        File.Copy(manifestPathToMsiFile, sbemiFilePath, true);
                        File.SetAttributes(sbemiFilePath, FileAttributes.Normal);

                        MstUtility.UpdateMsiProperties(sbemiFilePath, mstParameters);

                        // The version read from the customized MSI becomes packageVersion, which
                        // BuildPackageInfoFile writes out.
                        packageVersion = MstUtility.MSIGetVersion(tempPath, sbemiFileName);
                    }
                }

                BuildPackage(this.manifestXml);
            }
            finally
            {
                if (File.Exists(sbemiFilePath))
                    File.Delete(sbemiFilePath);
            }
        }

        /// <summary>
        /// Runs one full build from manifest text after resetting the previous run's messages and
        /// file list. The steps run in order: schema check, ParseXml, file checks, zip, info file;
        /// the zip and info steps are skipped once any error is recorded.
        /// </summary>
        public void BuildPackage(string manifestXml)
        {
            // reset the state
            errorDescription.Length = 0;
            filesList.Clear();

            // load package config data
            XmlDocument package;

            try
            {
                package = new XmlDocument();
                package.LoadXml(manifestXml);
            }
            catch (Exception e)
            {
                Enterprise.Logging.Logger.Instance.Debug("Unable to load package data: " + manifestXml);
                throw new PackageBuilderException("Unable to load package data", e);
            }


            string schemaVersion = "0";
            string manifestSchema;

            // load the manifest
            try
            {
                // get the manifest version from the document            
                schemaVersion = package.SelectSingleNode("//PackageManifest").Attributes["schemaVersion"].InnerText;

                // Picks the embedded schema by version; for example schemaVersion "2" loads
                // resource Enterprise.Arsenal.Packaging.Manifest.2.xsd. A missing PackageManifest
                // element or attribute throws here and is reported with the default "0".
                manifestSchema = "Manifest." + schemaVersion + ".xsd";
            }
            catch (Exception e)
            {
                Enterprise.Logging.Logger.Instance.Debug("Unknown manifest version: " + schemaVersion);
                throw new PackageBuilderException(String.Format(StringResources.RES_PackageManifestVersionError, schemaVersion), e);
            }

            try
            {
                // validate the package
                XmlDocument schema = new XmlDocument();
                schema.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Enterprise.Arsenal.Packaging." + manifestSchema));

                XmlValidator validator = new XmlValidator();
                validator.Validate(package, schema);

                // validate the manifest and the package
                ParseXml(package);
                ValidateManifestValues();

                // build the package
                if (errorDescription.Length == 0)
                    BuildPackage();

                // let's build a zipped package version information file
                if (errorDescription.Length == 0)
                    BuildPackageInfoFile();
            }
            catch (XmlValidatorException e)
            {
                // Schema failures are recorded like other errors so they reach the single throw
                // below; ParseXml and the file checks do not run in that case.
                errorDescription.Append(e.Message);
            }

            // if an error is reported, stop here and don't create the package
            if (errorDescription.Length != 0)
            {
                // The whole manifest text is logged along with the messages.
                Enterprise.Logging.Logger.Instance.Error("Errors validating package data: {0} \r\n data: {1} ", errorDescription.ToString(), manifestXml);
                throw new PackageBuilderException(errorDescription.ToString());
            }
        }

        #endregion
    }
}
