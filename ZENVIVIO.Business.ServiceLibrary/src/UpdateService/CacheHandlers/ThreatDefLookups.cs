using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using Xceed.Zip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    public static class ThreatDefLookups
    {
        private static object syncObject = new object();

        private const string PATCH_MANUFACTURER_XML_FILENAME = "Patch_Manufacturer.xml";
        private const string PATCH_PRODUCT_XML_FILENAME = "Patch_Product.xml";
        private static bool runFromForceThreatLookupUpdate = false;

        /// <summary>
        /// Forces an update of the threat lookup tables.  
        /// </summary>
        /// <remarks>Run this right after a new database is installed</remarks>
        public static void ForceThreatLookupUpdate()
        {
            //create a thread for this but be healthy about it otherwise the main thread that is calling this code may take to long and cause startup failure.
            Thread forceUpdateThread = new Thread(ApplyLookupZipFile);
            // The apartment state must be set before Start; setting it afterwards throws.
            forceUpdateThread.SetApartmentState(ApartmentState.STA);
            // As a background thread it will not keep the process alive at shutdown.
            forceUpdateThread.IsBackground = true;
            forceUpdateThread.Name = "FRCTHUPD";
            try
            {
                // A failure here is only logged; the thread still starts with the default culture.
                var culture = new CultureInfo(Enterprise.Arsenal.Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                forceUpdateThread.CurrentCulture = culture;
                forceUpdateThread.CurrentUICulture = culture;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on {0} thread: {1}", forceUpdateThread.Name, ex.Message);
            }

            // Set before Start so the new thread sees it and reports its progress through
            // ServiceStatusCache.
            runFromForceThreatLookupUpdate = true;

            forceUpdateThread.Start();
            Logger.Instance.Verbose("Thread Started: {0}", forceUpdateThread.Name);
        }

        /// <summary>
        /// Returns an empty list when the manifest file is absent, so the caller applies nothing.
        /// </summary>
        private static List<SpursPackageXmlData> GetThreatLookupPackagesForYourLanguages()
        {
            List<SpursPackageXmlData> thisLanguagesPackages = new List<SpursPackageXmlData>();

            //Enterprise.Arsenal.Utility.GetThreatDefsManifestFilePath is the standard path of the manifest
            if (File.Exists(Enterprise.Arsenal.Utility.GetThreatDefsManifestFilePath()))
            {
                string manifestXMLstring = File.ReadAllText(Enterprise.Arsenal.Utility.GetThreatDefsManifestFilePath());
                SpursManifestXmlData loadedManifest = SpursManifestXmlData.FromXmlString(manifestXMLstring);

                foreach (SpursPackageXmlData package in loadedManifest.SpursPackage)
                {
                    // This is a case-insensitive substring test against the whole ActiveLanguages
                    // string, not an exact match on a list item.
                    if (package.SpursPackageType.PackageType == "ThreatDefXML" && VssConfigCache.Config.ActiveLanguages.ToUpper().Contains(package.SpursPackageType.Language.ToUpper()))
                    {
                        thisLanguagesPackages.Add(package);
                    }
                }

            }

            return thisLanguagesPackages;

        }

        /// <summary>
        /// This will load a lookup table XML file that has been extracted from the full zip file and copied to the databse path.  This method will import
        /// then into the database lookup tables intelligently.
        /// The full zip file should be placed in the database path.  This is considered the updates directory
        /// </summary>
        public static void ApplyLookupZipFile()
        {
            // Serializes applies, so a forced run and a scheduled run never unzip into or delete
            // from the same folder at once.
            lock (syncObject)
            {
                // The reconciler status is only driven when the run was started by
                // ForceThreatLookupUpdate; ordinary calls leave it alone.
                if (runFromForceThreatLookupUpdate)
                {
                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.InProgress;
                }
                try
                {
                    int appliedPackageVersion = 0;

                    //Applies to the ThreatDb Path
                    string ThreatDefPackageFolder = Enterprise.Arsenal.Utility.GetThreatDbPath();

                    List<SpursPackageXmlData> packages = GetThreatLookupPackagesForYourLanguages();

                    //First we cycle through all packages to apply and we need to determine if...
                    //1. we have applied previously
                    //2. if the file(s) exists
                    //Then we need to unpack, pull file out, and then SHOULD we apply it...
                    //3. Should we apply it?  Determine just this languages threat DB.  We haven't used the language specified in the package.  Weird
                    foreach (SpursPackageXmlData package in packages)
                    {
                        if (package.SpursPackageType.PackageType == "ThreatDefXML")
                        {
                            // A package whose version equals the last recorded version is skipped.
                            // This lets repeated calls be cheap once a version has been applied.
                            if (VssConfigCache.Config.LastLookupVersionApplied == package.PackageVersion)
                            {
                                Logger.Instance.Verbose("Leaving ApplyLookupZipFiles(). Package version {0} has already been applied.", package.PackageVersion);
                                if (runFromForceThreatLookupUpdate)
                                {
                                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Idle;
                                    runFromForceThreatLookupUpdate = false;
                                }
                                continue;
                            }

                            if (File.Exists(Path.Combine(ThreatDefPackageFolder, package.GetFileName())) == false)
                            {
                                Logger.Instance.Verbose("Leaving ApplyLookupZipFiles(). The file {0} has not been downloaded yet.", package.GetFileName());
                                if (runFromForceThreatLookupUpdate)
                                {
                                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Idle;
                                    runFromForceThreatLookupUpdate = false;
                                }
                                continue;
                            }

                            string ThreatDefPackage = Path.Combine(ThreatDefPackageFolder, package.GetFileName());

                            Logger.Instance.Trace("Unzipping Threat Details and ThreatCategoryGlossary xml files");
                            string threatDefsUnzippedFolder = ThreatDefPackageFolder;

                            Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";

                            //Partners my not have internet or a global catalog so we will insert a local global catalog from the threatdef
                            Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "ThreatCategoryGlossary.xml");
                            Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "ThreatCategoryGlossary.xsd");

                            //Always apply the Threat, regardless of the current language
                            Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "ThreatDetail.xml");
                            Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "ThreatDetail.xsd");
                            Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "apincl.txt");

                            // The glossary is unzipped and applied for every matching package, so
                            // each active language gets its categories.
                            UpdateThreatCategoryTables(ThreatDefPackageFolder, package.SpursPackageType.Language);

                            // Only the package matching the installed language sets
                            // appliedPackageVersion and applies rules, policies and threat
                            // details. Packages for other active languages update only the
                            // category tables.
                            if (package.SpursPackageType.Language == VssConfigCache.Config.InstalledLanguage)
                            {
                                appliedPackageVersion = package.PackageVersion;

                                //These should only be in english so only apply them for the localized version
                                Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "AdsRules.dat");
                                Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "IDSRules.dat");
                                Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "NetworkRules.dat");
                                Xceed.Zip.QuickZip.Unzip(ThreatDefPackage, threatDefsUnzippedFolder, "AppRules.dat");

                                UpdatesAdsRules(threatDefsUnzippedFolder);
                                UpdateIDSRules(threatDefsUnzippedFolder);
                                UpdateNetworkRules(threatDefsUnzippedFolder);
                                UpdateApplicationRules(threatDefsUnzippedFolder);

                                UpdateAllPoliciesWithApincl(threatDefsUnzippedFolder);
                                // Reloaded after the rule tables are rewritten so the cached
                                // policies pick up the new rules.
                                PolicyListCache.Instance.UpdateFwRulesFromDB();
                                UpdateThreatDetails(ThreatDefPackageFolder);
                                // Refreshed after UpdateThreatDetails so policy threat actions see
                                // the new threat rows.
                                PolicyListCache.Instance.UpdatePolicyThreatActionsList();
                            }
                        }
                    }

                    // Zero means no installed-language package was applied. The recorded version
                    // is then left unchanged, so the next run tries again.
                    if (appliedPackageVersion == 0)
                    {
                        Logger.Instance.Verbose("Leaving ApplyLookupZipFiles(). No suitable package was located in the manifest. InstalledLanguage: {0}", VssConfigCache.Config.InstalledLanguage);
                        if (runFromForceThreatLookupUpdate)
                        {
                            ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Idle;
                            runFromForceThreatLookupUpdate = false;
                        }
                        return;
                    }

                    //now update config
                    VssConfigCache.Config.LastLookupVersionApplied = appliedPackageVersion;

                    Logger.Instance.Trace("Finished appling lookup zip files.");
                    
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to apply lookup zip files.");
                    if (runFromForceThreatLookupUpdate)
                    {
                        ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Idle;
                        runFromForceThreatLookupUpdate = false;
                    }
                }
            }
                // Runs after the lock is released, so the status returns to Normal and the flag is
                // cleared on every path out of the try.
                if (runFromForceThreatLookupUpdate)
                {
                    ServiceStatusCache.Status.ThreatDefUpdateReconciler = VssSubSystemStatusEnum.Idle;
                    runFromForceThreatLookupUpdate = false;
                }
        }

        /// <summary>
        /// if the AdsRules.dat file exists, will take the list from the file and apply them to the 
        /// advertising_sites table in the vsiadldr database.
        /// </summary>
        static void UpdatesAdsRules(string threatPath)
        {
            string adsRulesFilePath = Path.Combine(threatPath, "AdsRules.Dat");
            if (File.Exists(adsRulesFilePath) == false)
            {
                return;
            }
            var adsRules = File.ReadAllLines(adsRulesFilePath);
            DBALCache.DBAL.UpdateAdvertisingSitesRules(adsRules);
            // The file is deleted only after the database update returns, so if that throws, the
            // file stays for the next attempt. A missing file simply means nothing to apply.
            Enterprise.Arsenal.Utility.DeleteFile(adsRulesFilePath);
        }

        /// <summary>
        /// will apply the IDS rules from the ThreatDB directory to the .db file.
        /// </summary>
        static void UpdateIDSRules(string threatPath)
        {
            string idsRulesFilePath = Path.Combine(threatPath, "IdsRules.Dat");
            if (File.Exists(idsRulesFilePath) == false)
            {
                return;
            }
            var idsRules = File.ReadAllLines(idsRulesFilePath);
            DBALCache.DBAL.UpdateIDSRules(idsRules);
            Enterprise.Arsenal.Utility.DeleteFile(idsRulesFilePath);
        }

        /// <summary>
        /// will apply the network rules from the download to the .db
        /// </summary>
        static void UpdateNetworkRules(string threatPath)
        {
            string networkRulesFilePath = Path.Combine(threatPath, "networkrules.dat");
            if (File.Exists(networkRulesFilePath) == false)
            {
                return;
            }
            var networkRules = File.ReadAllLines(networkRulesFilePath);
            DBALCache.DBAL.UpdateNetworkRules(networkRules);
            Enterprise.Arsenal.Utility.DeleteFile(networkRulesFilePath);
        }

        /// <summary>
        /// will apply the application rules from the downloaded copy to the .db
        /// </summary>
        static void UpdateApplicationRules(string threatPath)
        {
            string applicationRulesFilePath = Path.Combine(threatPath, "apprules.dat");
            if (File.Exists(applicationRulesFilePath) == false)
            {
                return;
            }
            var appRules = File.ReadAllLines(applicationRulesFilePath);
            DBALCache.DBAL.UpdateApplicationRules(appRules);
            Enterprise.Arsenal.Utility.DeleteFile(applicationRulesFilePath);
        }

        /// <summary>
        /// updates all policies with the apincl.txt file
        /// </summary>
        static void UpdateAllPoliciesWithApincl(string threatPath)
        {
            if (File.Exists(Path.Combine(threatPath, "apincl.txt")) == false)
            {
                return;
            }
            var apinclList = File.ReadAllLines(Path.Combine(threatPath, "apincl.txt"));

            foreach (var guid in PolicyListCache.Instance.GUIDs)
            {
                var policy = PolicyListCache.Instance.GetPolicy(guid);
                var newApInclExtensions = new OnAccessExtensionsXmlData();
                foreach (var inclExtension in apinclList)
                {
                    // Extensions new to the file default to enabled, while ones already in the
                    // policy keep their enabled flag. Extensions absent from the file are dropped
                    // from the policy.
                    var enabled = true;
                    //check and see if the extension is already in the policy.  If so make sure we update the 
                    //enabled/disabled setting
                    foreach (var existingInclExtension in policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List)
                    {
                        if (inclExtension == existingInclExtension.Extension)
                        {
                            enabled = existingInclExtension.Enabled;
                            break;
                        }
                    }
                    newApInclExtensions.Add(enabled, inclExtension);
                }

                //Only apply the extensions when they're different
                bool shouldApplyExtensions = false;
                // A count difference alone is enough to replace the list, so the per-item loop is
                // skipped.
                if (policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.Count != newApInclExtensions.List.Count)
                {
                    shouldApplyExtensions = true;
                }
                if (shouldApplyExtensions == false)
                {
                    // The counts are equal here, so indexing both lists is in range. The
                    // comparison is by position, so the same extensions in a different order still
                    // trigger a save.
                    for (int fileExtensions = 0; fileExtensions < policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.Count; fileExtensions++)
                    {
                        var policyFileExtension = policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List[fileExtensions];
                        var newFileExtension = newApInclExtensions.List[fileExtensions];
                        //What a terrible way to compare, but for this bit of data I can live with it
                        if (policyFileExtension.Extension != newFileExtension.Extension || policyFileExtension.Enabled != newFileExtension.Enabled)
                        {
                            shouldApplyExtensions = true;
                            break;
                        }
                    }
                }

                if (shouldApplyExtensions)
                {
                    policy.ActiveProtectionSettings.ZenvivioKnownExtensions = newApInclExtensions;
                    Logger.Instance.Verbose("Updating ZENVIVIO Known Extensions, policy - " + policy.Name);
                    // Policies are saved only when something differs, which avoids a save for
                    // every policy on every package.
                    PolicyListCache.Instance.SavePolicy(policy, false, AuditCache.Instance.GetCurrentUserID());
                }
               
            }

            Enterprise.Arsenal.Utility.DeleteFile(Path.Combine(threatPath, "apincl.txt"));
        }

        /// <summary>
        /// This will load the Threat Detail file and apply it to the database.  The files are deleted upon successful load
        /// </summary>
        static void UpdateThreatDetails(string updateFolderPath)
        {
            const string xmlFileName = "ThreatDetail.xml";
            const string xsdFileName = "ThreatDetail.xsd";
            const string strippedXmlFileName = "ThreatDetailNoNS.xml";

            string xmlFilePath = Path.Combine(updateFolderPath, xmlFileName);
            string xsdFilePath = Path.Combine(updateFolderPath, xsdFileName);
            string strippedXmlFilePath = Path.Combine(updateFolderPath, strippedXmlFileName);

            RemoveXmlns(xmlFilePath, strippedXmlFilePath);

            // The stripped copy is loaded so element names carry no default namespace and can be
            // matched by plain local names.
            XElement xelementList = XElement.Load(strippedXmlFilePath);

            DBALCache.DBAL.UpdateThreatDetails(xelementList);
            // Deletes happen only after the database call succeeds; on an exception, the extracted
            // files remain in the folder.
            Enterprise.Arsenal.Utility.DeleteFile(strippedXmlFilePath);
            Enterprise.Arsenal.Utility.DeleteFile(xmlFilePath);
            Enterprise.Arsenal.Utility.DeleteFile(xsdFilePath);
        }


        static void UpdateThreatCategoryTables(string updateFolderPath, string languageCode)
        {
            const string xmlFileName = "ThreatCategoryGlossary.xml";
            const string xsdFileName = "ThreatCategoryGlossary.xsd";
            const string strippedXmlFileName = "ThreatCategoryGlossaryNoNS.xml";

            string xmlFilePath = Path.Combine(updateFolderPath, xmlFileName);
            string xsdFilePath = Path.Combine(updateFolderPath, xsdFileName);
            string strippedXmlFilePath = Path.Combine(updateFolderPath, strippedXmlFileName);

            RemoveXmlns(xmlFilePath, strippedXmlFilePath);
            XElement xelementList = XElement.Load(strippedXmlFilePath);

            // The language code passed here tags the category rows, because several packages may
            // each load their own glossary.
            DBALCache.DBAL.UpdateThreatCategories(xelementList, languageCode);
            Enterprise.Arsenal.Utility.DeleteFile(strippedXmlFilePath);
            Enterprise.Arsenal.Utility.DeleteFile(xmlFilePath);
            Enterprise.Arsenal.Utility.DeleteFile(xsdFilePath);
        }

        static void RemoveXmlns(string SourcePath, string DestinationPath)
        {
            // File.OpenWrite does not truncate an existing file. Deleting the destination first
            // stops a longer leftover file from leaving stale bytes after the new content.
            Enterprise.Arsenal.Utility.DeleteFile(DestinationPath);

            using (var reader = new StreamReader(File.OpenRead(SourcePath)))
            using (var writer = new StreamWriter(File.OpenWrite(DestinationPath)))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    var xmlnsIndex = line.IndexOf(" xmlns=");
                    // Only the first line containing " xmlns=" is rewritten, and only when the
                    // match is past column 0. Everything from the xmlns attribute to the end of
                    // that line is replaced by ">", so any attributes after it are dropped. For
                    // example, `<Root xmlns="u" v="1">` becomes `<Root>`. The second loop then
                    // copies the remaining lines unchanged.
                    if (0 < xmlnsIndex)
                    {
                        writer.WriteLine(line.Substring(0, xmlnsIndex) + ">");
                        break;
                    }
                    writer.WriteLine(line);
                }

                while (!reader.EndOfStream)
                {
                    writer.WriteLine(reader.ReadLine());
                }
            }
        }
    }
}
