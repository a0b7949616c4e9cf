/*
 * Keeps an in-memory cache of one site's policies, keyed by GUID, together with the agent-ready
 * XML built from each policy, and writes changes through the database layer. Initialize must run
 * before anything else. It loads the site's policies, creates any missing Windows, Mac, Android,
 * iOS and HyperV default, imports template policy files and builds the agent XML. It then patches
 * stored policies with firewall exceptions, device control order and URL categories. SavePolicy
 * and DeletePolicy keep the cache, GUID list, agent XML, database, audits, pending agent commands
 * and firewall template assignments in step. A software update event rebuilds all agent XML when
 * component packages change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using System.Diagnostics;
using System.Xml.Serialization;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.CommonSDK.Enums;
using System.Web;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using Data = Enterprise.Arsenal.Data;

namespace ZENVIVIO.Business.ServiceLibrary.Policy
{
    /// <summary>
    /// Represents a list of <see cref="PolicyXmlData"/> objects.
    /// </summary>
    public class PolicyList : IPolicyList
    {
        #region private fields
        /// <summary>
        /// Lock object taken by the members that read or change _policies, _agentPolicies and
        /// _GUIDs for callers, such as GUIDs, GetPolicy, SavePolicy, DeletePolicy and
        /// SoftwareUpdateDownloaded.
        /// </summary>
        object _syncRoot = new object();
        /// <summary>
        /// Snapshot of the cache keys. Initialize and SavePolicy replace it with a fresh key list,
        /// and DeletePolicy removes a single entry, so its order follows the dictionary's
        /// enumeration at the last rebuild.
        /// </summary>
        List<string> _GUIDs = new List<string>();
        /// <summary>
        /// Site whose policies Initialize loads and reloads. The default-policy creators and the
        /// agent XML builder also pass it on.
        /// </summary>
        string _siteGuid = string.Empty;
        /// <summary>
        /// Database layer set by Initialize. Every member that dereferences it throws
        /// NullReferenceException if called before Initialize.
        /// </summary>
        IDBAL _dbal;
        /// <summary>
        /// Package repository filled during Initialize from the callback's list and updated by
        /// SoftwareUpdateDownloaded. ComponentsJSON reads its component data.
        /// </summary>
        PackageJSONRepository _jsonPackageRepo = new PackageJSONRepository();
        /// <summary>
        /// Contains the giving policy.
        /// The key is policy GUID and the value is the policy.
        /// </summary>
        Dictionary<string, PolicyXmlData> _policies = new Dictionary<string, PolicyXmlData>();
        /// <summary>
        /// Contains the string represent the policy for agents.
        /// The key is policy GUID and the value is the agent policy.
        /// </summary>
        Dictionary<string, string> _agentPolicies = new Dictionary<string, string>();
        /// <summary>
        /// Configuration read for the installed language when threat data is loaded, for the
        /// service IPv4 and IPv6 addresses added as trusted zones, and for agent XML conversion.
        /// </summary>
        IVssConfig _config;
        /// <summary>
        /// Receives the audit records that SavePolicy and DeletePolicy produce.
        /// </summary>
        IAudit _audit;
        ICseLicense _license;
        /// <summary>
        /// Cached components JSON. An empty value means it has not been computed yet, which both
        /// ComponentsJSON and SoftwareUpdateDownloaded rely on.
        /// </summary>
        string _componentsJSON = string.Empty;
        /// <summary>
        /// Queues the update-policy command that SavePolicy issues after a changed existing policy
        /// is stored.
        /// </summary>
        IDeferredWorkAgentPinger _deferredWorkAgentPinger;
        #endregion

        #region public properties

        /// <summary>
        /// Set by Initialize to the Windows default policy's GUID. GetPoliciesForNonVSS marks that
        /// copy as default, and DeletePolicy reassigns agents of deleted Windows policies to it.
        /// </summary>
        public string DefaultPolicyGUID { get; private set; }
        /// <summary>
        /// Set by Initialize to the GUID found or created by GetMacintoshDefaultPolicy.
        /// </summary>
        public string DefaultMacPolicyGUID { get; private set; }
        /// <summary>
        /// Set by Initialize from GetAndroidDefaultPolicy. Like the iOS and HyperV GUIDs below, its
        /// setter is public, unlike the Windows and Mac ones.
        /// </summary>
        public string DefaultAndroidPolicyGUID { get; set; }
        public string DefaultiOSPolicyGUID { get; set; }
        public string DefaultHyperVPolicyGUID { get; set; }

        /// <summary>
        /// True when at least one cached policy has roaming access enabled in its agent settings;
        /// false for an empty cache.
        /// </summary>
        public bool IsRoamingEnabledOnAnyPolicy
        {
            get
            {
                return this._policies.Values.Any(p => p.AgentSettings.RoamingAccessEnabled);
            }
        }

        /// <summary>
        /// Gets all the policies' GUIDs in the list.
        /// </summary>
        public List<string> GUIDs
        {
            get
            {
                // The copy is taken under the lock, so callers such as UpdateFwRulesFromDB can
                // loop over it while SavePolicy swaps in a new key list.
                lock (_syncRoot)
                {
                    return _GUIDs.ToList();                    
                }
            }
        }

        /// <summary>
        /// Gets a dictionary of all memebers of this object. The dictionary key is <see cref="PolicyXmlData.GUID"/> and the value is the <see cref="PolicyXmlData"/> object.
        /// </summary>
        public Dictionary<string, PolicyXmlData> GetPoliciesForNonVSS
        {
            get
            {
				// Throws ApplicationException when running inside the service process
				// (Utility.IsService true), so only other processes get these copies.
				if (Enterprise.Arsenal.Utility.IsService)
                {
                    throw new System.ApplicationException("GetPoliciesForNonVSS should not be called from the VSS.");
                }
                lock (_syncRoot)
                {
                    var policies = new Dictionary<string, PolicyXmlData>();
                    // Each value is a Clone(false) copy keyed by its GUID, so callers can edit the
                    // result without touching the cache.
                    policies = _policies.Values.Select(p => p.Clone(false)).ToDictionary(p => p.GUID, p => p);
                    // Flags the Windows default in the copies only. The indexer throws unless
                    // DefaultPolicyGUID, set by Initialize, is a key in the cache.
                    policies[DefaultPolicyGUID].IsDefault = true;
                    return policies;
                }
            }
        }

        /// <summary>
        /// Gets a dictionary of all agent policies of this object. The dictionary key is <see cref="PolicyXmlData.GUID"/> and the value is the XML string that represent the <see cref="PolicyXmlData"/> object.
        /// </summary>
        public Dictionary<string,string> AgentPolicies
        {
            get
            {
                lock (_syncRoot)
                {
                    // Returns a new dictionary with the same keys and XML strings, so later
                    // rebuilds of _agentPolicies don't alter what the caller holds.
                    return _agentPolicies.ToDictionary(a => a.Key, a => a.Value);
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Imports template policies that are present in folder PolicyTemplatesPath and Sites SiteGuid to database.
        /// </summary>
        private void ImportTemplatePolicies(IDBAL dbal, PolicyXmlData defaultPolicy, string policyTemplatesPath)
        {
            // Passes the live cache so files whose policy GUID is already stored are skipped. The
            // current culture string becomes each imported policy's agent language.
            bool anyTemplateWasImported = ImportTemplatePoliciesFromFiles(dbal, _config, _policies, defaultPolicy, policyTemplatesPath, Utility.CultureInfoString());
            if (anyTemplateWasImported)
            {
                // Reloads from the database so the cache includes the newly saved templates.
                // Initialize takes its _GUIDs snapshot after this call.
                _policies = dbal.GetPolicies(defaultPolicy.SiteGUID); // policies have been changed and need to be re-fetched.
            }
        }

        /// <summary>
        /// Loads every *.xml file in policyTemplatesPath as an exported policy. For each GUID not
        /// already in allPolicies, it rewrites the policy as a Windows policy of the current SKU on
        /// the default policy's site and servers, rebuilds its threat actions from the database and
        /// saves it. A failure on one file is logged and the loop goes on. A failure listing the
        /// folder, such as a missing directory, is logged and ends the import. Returns true when at
        /// least one save completed.
        /// </summary>
        public static bool ImportTemplatePoliciesFromFiles(IDBAL dbal, IVssConfig config, Dictionary<string, PolicyXmlData> allPolicies, PolicyXmlData defaultPolicy, string policyTemplatesPath, string cultureInfoString)
        {
            bool anyTemplateWasImported = false;
            try
            {
                // Filled from the database for the first new template and reused for the rest. A
                // folder whose templates are all imported already causes no threat type query.
                Dictionary<Int32, string> threatTypes = null;

                string[] policyFiles = System.IO.Directory.GetFiles(policyTemplatesPath, "*.xml");
                Logger.Instance.Verbose("Import template policies from <{0}> culture {1}. Have {2} files to process", policyTemplatesPath, cultureInfoString, policyFiles.Length);
                foreach (string policyFileName in policyFiles)
                {
                    Logger.Instance.Verbose("Processing <{0}> file ...", policyFileName);
                    try
                    {
                        Data.ExportedPolicyXmlData policyData = Data.ExportedPolicyXmlData.Load(policyFileName);
                        PolicyXmlData policyXml = policyData.Policy;

                        // Only GUIDs known to the caller are checked; policies saved earlier in
                        // this loop are not added to allPolicies.
                        if (!allPolicies.Keys.Contains(policyXml.GUID))
                        {
                            policyXml.IsMacDefault = false; //prevent template policies from being the Mac default policy
                            policyXml.PolicyType = (int)Data.PolicyTypeEnum.Windows;  //prevent Mac Template policies from mac policies

                            // Servers and site are copied from the default policy, so every
                            // imported template points at the same servers and belongs to the same
                            // site.
                            policyXml.Servers = defaultPolicy.Servers;
                            policyXml.SiteGUID = defaultPolicy.SiteGUID;
                            Logger.Instance.Verbose("Assigning policy to <{0}> site", defaultPolicy.SiteGUID);

                            //Resetting the policy Product code to current SKU
                            policyXml.ProductCode = SKU.CodeAsInt; 

                            //Resetting the agent type to the current SKU
                            policyXml.AgentSettings.AgentType = policyXml.ProductCode; 

                            policyXml.AgentSettings.LanguageCode = cultureInfoString; 

                            // set the left and right web filter ports to the default ports
                            policyXml.SetDefaultWebFilterPorts();

                            // Active protection settings are reset on every template except those
                            // flagged as the server default.
                            if (!policyXml.IsDefaultForServers)
                            {
                                policyXml = PolicyXmlData.SetActiveProtectionSettingsOnPolicy(policyXml);
                            }
                            policyXml.DeploymentSettings.DoCARTReboot = false;

                            // load the threat actions for the policy
                            policyXml.ThreatActions.List.Clear();
                            // The list starts with a "default" entry of threat type Default set to
                            // ReportOnly; the per-type and per-category entries below follow it.
                            policyXml.ThreatActions.Add("default", true, (int)PolicyCategoryTypeActionsEnum.ReportOnly, (int)Data.ThreatTypeEnum.Default);
                            policyXml.AgentSettings.RebootMessage = String.Format(StringResources.AgentRebootMessage, SKU.Description);

                            if (threatTypes == null)
                            {
                                threatTypes = dbal.GetThreatTypes(config.InstalledLanguage);
                            }
                            
                            foreach (KeyValuePair<int, string> threatType in threatTypes)
                            {
                                int action = (int)PolicyCategoryTypeActionsEnum.ReportOnly;
                                // Action per threat type: PUP_PushPackage gets Quarantine,
                                // CRYPT4_TROJAN gets Delete, and all others get ReportOnly. The
                                // chosen action is also the one the type's categories inherit
                                // below.
                                if(threatType.Key == (int)Data.ThreatTypeEnum.PUP_PushPackage)
                                    action = (int)PolicyCategoryTypeActionsEnum.Quarantine;
                                else if(threatType.Key == (int)Data.ThreatTypeEnum.CRYPT4_TROJAN)
                                    action = (int)PolicyCategoryTypeActionsEnum.Delete;
                                
                                // The second constructor argument is true for threat type entries
                                // here and false for the category entries added below.
                                policyXml.ThreatActions.List.Add(new ThreatActionXmlData(threatType.Value, true, action, threatType.Key));
                                List<ThreatCategoryDAO> categories = dbal.GetThreatCategories(threatType.Key, config.InstalledLanguage);

                                if (categories.Count() > 0)
                                {
                                    foreach (ThreatCategoryDAO category in categories)
                                    {
                                        // ActiveSetup and SpyShell categories are set to Delete
                                        // whatever their type's action. Every other category
                                        // inherits the type's action, so a category under
                                        // PUP_PushPackage becomes Quarantine.
                                        if(category.CategoryID == (int)Data.ThreatCategoryEnum.ActiveSetup || category.CategoryID == (int)Data.ThreatCategoryEnum.SpyShell)
                                            policyXml.ThreatActions.List.Add(new ThreatActionXmlData(category.CategoryName, false, (int)PolicyCategoryTypeActionsEnum.Delete, category.CategoryID));
                                        else
                                            policyXml.ThreatActions.List.Add(new ThreatActionXmlData(category.CategoryName, false, action, category.CategoryID));
                                    }
                                } // end if                        
                            } // end foreach

                            // Device control categories are initialised before the first save, as
                            // GetWindowsDefaultPolicy also does for the default.
                            policyXml.DeviceControl.InitializeCategories();

                            dbal.SavePolicy(policyXml);
                            // Set only after the save returns, so a file that fails before saving
                            // leaves the result unchanged.
                            anyTemplateWasImported = true;
                        }
                        else
                        {
                            Logger.Instance.Verbose("Policy from {0} was imported before.", policyFileName);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to import policy from: {0}", policyFileName);
                    }
                } // end foreach
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to import default policies.");
            }
            return anyTemplateWasImported;
        }

        /// <summary>
        /// Create the policy with having "IsMacDefault" property set to true and adds it to database, if it is not already exists.
        /// </summary>
        public PolicyXmlData GetMacintoshDefaultPolicy()
        {
            // Uses the first cached policy flagged IsMacDefault. When none exists, a new one is
            // created for the site, saved with names for EN, DE and IT, and the cache is reloaded.
            // In that case the returned object is the freshly created one, not the instance the
            // reload put in the cache; Initialize uses only its GUID.
            PolicyXmlData macPolicyX = _policies.Values.Where(x => x.IsMacDefault).FirstOrDefault();

            if (macPolicyX == null)
            {                
                macPolicyX = PolicyXmlData.CreateDefaultMacPolicyXml(_config, _siteGuid, _dbal);

                _dbal.SavePolicy(macPolicyX);
                _dbal.SavePolicyNameForLanguageCode(macPolicyX.GUID, GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.Mac), "EN");
                _dbal.SavePolicyNameForLanguageCode(macPolicyX.GUID, GetDefaultPolicyNameForLanguage("DE", Data.PolicyTypeEnum.Mac), "DE");
                _dbal.SavePolicyNameForLanguageCode(macPolicyX.GUID, GetDefaultPolicyNameForLanguage("IT", Data.PolicyTypeEnum.Mac), "IT");  
                _policies = _dbal.GetPolicies(_siteGuid); // policies have been changed and need to be re-fetched.
            }

            return macPolicyX;
        }

        /// <summary>
        /// Looks up the localized default policy name from the resources for the given two-letter
        /// code. Constructing the CultureInfo throws CultureNotFoundException for a code the
        /// platform doesn't know.
        /// </summary>
        public static string GetDefaultPolicyNameForLanguage(string languageCode, Data.PolicyTypeEnum policyType)
        {
            var culture = new System.Globalization.CultureInfo(languageCode);
            switch(policyType)
            {
                case Data.PolicyTypeEnum.Windows:
                    return Resource.ResourceManager.GetStringForCulture("DefaultPolicyLabel", culture);
                case Data.PolicyTypeEnum.Mac:
                    return Resource.ResourceManager.GetStringForCulture("DefaultMacPolicyName", culture);
                case Data.PolicyTypeEnum.Android:
                    return Resource.ResourceManager.GetStringForCulture("DefaultAndroidPolicyName", culture);
                // Every type other than Windows, Mac and Android lands here, including the iOS and
                // HyperV types that their default-policy methods pass in, so those saved names are
                // String.Empty.
                default:
                    return String.Empty;
            }
        }
  
        /// <summary>
        /// Replaces the whole cache with the given dictionary. _GUIDs and the agent XML are not
        /// rebuilt, so only members that read _policies directly see the change.
        /// </summary>
        public void addTestPoliciesForMSTest(Dictionary<string, PolicyXmlData> policysToAdd)
        {
            _policies = policysToAdd;
        }

        /// <summary>
        /// Get Windows default Policy
        /// </summary>
        public PolicyXmlData GetWindowsDefaultPolicy()
        {
            // Same find-or-create pattern as the Mac default. The difference is that the Windows
            // default is created with its English name and has its device control categories
            // initialised before saving.
            PolicyXmlData policyX = _policies.Values.Where(x => x.IsDefault).FirstOrDefault();
            if (policyX == null)
            {
                string policyName = GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.Windows);

                policyX = PolicyXmlData.CreateDefaultPolicyXml(_config, policyName, _siteGuid, _dbal);
                policyX.DeviceControl.InitializeCategories();

                _dbal.SavePolicy(policyX);
                _dbal.SavePolicyNameForLanguageCode(policyX.GUID, GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.Windows), "EN");
                _dbal.SavePolicyNameForLanguageCode(policyX.GUID, GetDefaultPolicyNameForLanguage("DE", Data.PolicyTypeEnum.Windows), "DE");
                _dbal.SavePolicyNameForLanguageCode(policyX.GUID, GetDefaultPolicyNameForLanguage("IT", Data.PolicyTypeEnum.Windows), "IT");  
                _policies = _dbal.GetPolicies(_siteGuid); // policies have been changed and need to be re-fetched.
            }
            return policyX;
        }
        #endregion

        #region public methods

        public void Initialize(string siteGuid, IDBAL dbal, IVssConfig config, IAudit audit, ICseLicense license, IDeferredWorkAgentPinger deferredWorkAgentPinger, string policyTemplatesPath, Action<List<ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData>> GetSoftwarePackagesFunc)
        {
            // Dependencies are assigned first because the default-policy lookups below read
            // _config, _siteGuid and _dbal.
            _dbal = dbal;
            _siteGuid = siteGuid;
            _config = config;
            _audit = audit;
            _license = license;
            _policies = _dbal.GetPolicies(_siteGuid);
            _deferredWorkAgentPinger = deferredWorkAgentPinger;

            // Each lookup may create and save a missing default and reload _policies, so later
            // lookups and the import see the earlier creations.
            PolicyXmlData windowsDefaultPolicy = GetWindowsDefaultPolicy();
            PolicyXmlData macDefaultPolicy = GetMacintoshDefaultPolicy();
            PolicyXmlData androidDefaultPolicy = GetAndroidDefaultPolicy();
            PolicyXmlData iOSDefaultPolicy = GetiOSDefaultPolicy();
            PolicyXmlData hyperVDefaultPolicy = GetHyperVDefaultPolicy();

            // Only the GUIDs are kept, because a returned object may not be the instance now
            // cached.
            DefaultPolicyGUID = windowsDefaultPolicy.GUID;
            DefaultMacPolicyGUID = macDefaultPolicy.GUID;
            DefaultAndroidPolicyGUID = androidDefaultPolicy.GUID;
            DefaultiOSPolicyGUID = iOSDefaultPolicy.GUID;
            DefaultHyperVPolicyGUID = hyperVDefaultPolicy.GUID;

            // The Windows default supplies the site and servers that are copied into each imported
            // template.
            ImportTemplatePolicies(_dbal, windowsDefaultPolicy, policyTemplatesPath);
            // Taken after the import so template GUIDs are included.
            _GUIDs = _policies.Keys.ToList();

            List<Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData> allSoftwarePackages = new List<Business.ServiceLibrary.UpdateService.CacheHandlers.SpursPackageXmlData>();
            // The list starts empty and is read after the call, so the callback must add the
            // packages to it.
            GetSoftwarePackagesFunc(allSoftwarePackages);
            _jsonPackageRepo.Initialize(allSoftwarePackages);

            // Needs the package repository ready, since each agent XML is built with
            // ComponentsJSON.
            createAgentPolicies();

            // These updates run after the agent XML exists, because UpdateFwRulesFromDB and the
            // device control reorder save through SavePolicy. SavePolicy rebuilds agent XML and
            // queues agent commands. UpdatePoliciesUrlContentCategories saves straight to the
            // database instead, so its changes reach the cached policies but not the agent XML
            // built above.
            UpdateFwRulesFromDB();
            UpdatePoliciesDeviceControlCategoryOrder(_policies);
            UpdatePoliciesUrlContentCategories(_dbal, _policies);
        }

        /// <summary>
        /// Load url filtering categories from database to policies.
        /// </summary>
        private void UpdatePoliciesUrlContentCategories(IDBAL dbal, Dictionary<string, PolicyXmlData> policies)
        {
            // Runs only for the endpoint security SKU, and fills only Windows policies whose URL
            // content filtering list is empty.
            if (SKU.IsEndpointSecurity)
            {
                if (policies != null && policies.Count > 0)
                {
                    List<URLCategoryXmlData> filteringCatList = null;
                    foreach (PolicyXmlData policy in policies.Values)
                    {
                        try
                        {
                            if (policy.PolicyType == (int)Data.PolicyTypeEnum.Windows &&
                                policy.FirewallSettings.WebFilterSettings.URLContentFiltering.List.Count == 0)
                            { 
                                // The category list is loaded once, and the same list instance is
                                // assigned to every policy that needs it.
                                if (filteringCatList == null)
                                {
                                    filteringCatList = _dbal.GetURLFilteringCategories();
                                }
                                    policy.FirewallSettings.WebFilterSettings.URLContentFiltering.List = filteringCatList;
                                    // Saves through the passed database layer rather than
                                    // SavePolicy, so no revision bump, audit or agent command
                                    // follows.
                                    dbal.SavePolicy(policy);
                                    Logger.Instance.Trace("Updated URL filtering categories for policy {0}", policy.Name);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure on one policy is logged, and the remaining policies are
                            // still processed.
                            Logger.Instance.Error(e, "Failed to URL filtering categoriesfor policy {0}", policy.Name);
                        }
                    }
                }
            }
        }

        void UpdatePoliciesDeviceControlCategoryOrder(Dictionary<string, PolicyXmlData> policies)
        {
            if (policies != null && policies.Count > 0)
            {
                foreach (PolicyXmlData policy in policies.Values)
                {
                    try
                    {
                        // Reorders only Windows policies whose first device category is not PS2.
                        // After a reorder, a present PS2 category is first, so a later run skips
                        // that policy. Example: [USB, PS2, CD] becomes [PS2, CD, USB].
                        if ((policy.PolicyType == (int)Data.PolicyTypeEnum.Windows) &&
                            (policy.DeviceControl.Categories != null) &&
                            (policy.DeviceControl.Categories.Count > 0) &&
                            (policy.DeviceControl.Categories[0].TypeAsEnum != DeviceTypeEnum.SXS_DEV_CAT_PS2))
                        {
                            List<Enterprise.Arsenal.Policy.DeviceControl.CategoryXmlData> newOrder = new List<Enterprise.Arsenal.Policy.DeviceControl.CategoryXmlData>();
                            // Each FirstOrDefault adds the first matching category or null, so
                            // newOrder holds one slot per named type in this fixed order before
                            // the rest is appended.
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_PS2).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_CD).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_FLOPPY).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.ZipDrive).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_USB).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.PersistentMemoryDisk).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.ITunesDevice).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.AutorunDevice).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_USB_PRINTER).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_LPT).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_COM).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_1394).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SCSI).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_BLUETOOTH).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_WIRELESS).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_MODEM).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_SCANNER_PDO).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_IRDA).FirstOrDefault());
                            newOrder.Add(policy.DeviceControl.Categories.Where(c => c.TypeAsEnum == DeviceTypeEnum.SXS_DEV_CAT_SCANNER).FirstOrDefault());

                            // Categories the order does not name follow the named ones, and the
                            // null entries are left out: a null category breaks every Clone.
                            newOrder.AddRange(policy.DeviceControl.Categories.Except(newOrder));
                            // newOrder was built from the old list before this Clear, so no entry
                            // is lost. Except returns distinct items only, so a repeated unnamed
                            // category appears once.
                            policy.DeviceControl.Categories.Clear();
                            policy.DeviceControl.Categories.AddRange(newOrder.Where(c => c != null));

                            // Saved as user "VSS" through SavePolicy, which merges into the cached
                            // entry and stores it only if Update reports changes.
                            SavePolicy(policy, false, "VSS");
                            Logger.Instance.Trace("Updated device control policy categories for policy {0}", policy.Name);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to reorder device control policy categories for policy {0}", policy.Name);
                    }
                }
            }
        }

        private PolicyXmlData GetiOSDefaultPolicy()
        {
            // iOS counterpart of the Mac lookup: the first cached policy flagged IsiOSDefault,
            // otherwise create it, save it with three language names and reload the cache.
            PolicyXmlData iOSPolicyX = _policies.Values.Where(x => x.IsiOSDefault).FirstOrDefault();

            if (iOSPolicyX == null)
            {                
                iOSPolicyX = PolicyXmlData.CreateDefaultiOSPolicyXml(_config, _siteGuid, _dbal);

				_dbal.SavePolicy(iOSPolicyX);
                _dbal.SavePolicyNameForLanguageCode(iOSPolicyX.GUID, GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.iOS), "EN");
                _dbal.SavePolicyNameForLanguageCode(iOSPolicyX.GUID, GetDefaultPolicyNameForLanguage("DE", Data.PolicyTypeEnum.iOS), "DE");
                _dbal.SavePolicyNameForLanguageCode(iOSPolicyX.GUID, GetDefaultPolicyNameForLanguage("IT", Data.PolicyTypeEnum.iOS), "IT");  
                _policies = _dbal.GetPolicies(_siteGuid); // policies have been changed and need to be re-fetched.
            }

            return iOSPolicyX;
        }

        private PolicyXmlData GetAndroidDefaultPolicy()
        {
            // Android counterpart of the same find-or-create pattern, keyed on IsAndroidDefault.
            PolicyXmlData androidPolicyX = _policies.Values.Where(x => x.IsAndroidDefault).FirstOrDefault();

            if (androidPolicyX == null)
            {                
                androidPolicyX = PolicyXmlData.CreateDefaultAndroidPolicyXml(_config, _siteGuid, _dbal);

                _dbal.SavePolicy(androidPolicyX);
                _dbal.SavePolicyNameForLanguageCode(androidPolicyX.GUID, GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.Android), "EN");
                _dbal.SavePolicyNameForLanguageCode(androidPolicyX.GUID, GetDefaultPolicyNameForLanguage("DE", Data.PolicyTypeEnum.Android), "DE");
                _dbal.SavePolicyNameForLanguageCode(androidPolicyX.GUID, GetDefaultPolicyNameForLanguage("IT", Data.PolicyTypeEnum.Android), "IT");  
                _policies = _dbal.GetPolicies(_siteGuid); // policies have been changed and need to be re-fetched.
            }

            return androidPolicyX;
        }
        
        private PolicyXmlData GetHyperVDefaultPolicy()
        {
            // HyperV counterpart of the same find-or-create pattern, keyed on IsHyperVDefault.
            PolicyXmlData hyperVPolicyX = _policies.Values.Where(x => x.IsHyperVDefault).FirstOrDefault();

            if (hyperVPolicyX == null)
            {                
                hyperVPolicyX = PolicyXmlData.CreateDefaultHyperVPolicyXml(_config, _siteGuid, _dbal);

				_dbal.SavePolicy(hyperVPolicyX);
                _dbal.SavePolicyNameForLanguageCode(hyperVPolicyX.GUID, GetDefaultPolicyNameForLanguage("EN", Data.PolicyTypeEnum.HyperV), "EN");
                _dbal.SavePolicyNameForLanguageCode(hyperVPolicyX.GUID, GetDefaultPolicyNameForLanguage("DE", Data.PolicyTypeEnum.HyperV), "DE");
                _dbal.SavePolicyNameForLanguageCode(hyperVPolicyX.GUID, GetDefaultPolicyNameForLanguage("IT", Data.PolicyTypeEnum.HyperV), "IT");  
                _policies = _dbal.GetPolicies(_siteGuid); // policies have been changed and need to be re-fetched.
            }

            return hyperVPolicyX;
        }
        
        public string ComponentsJSON
        {
            get
            {
                // Computed on first access and cached until SoftwareUpdateDownloaded empties it.
                // An empty result is recomputed on every access.
                if (_jsonPackageRepo != null && string.IsNullOrEmpty(_componentsJSON))
                {
                    _componentsJSON = _jsonPackageRepo.GetComponentsForSKU(443, "9999.9999");
                }
                return _componentsJSON;
            }
        }

        /// <summary>
        /// Rebuilds the agent XML for one cached policy; the GUID must be cached or the indexer
        /// throws. Its only caller, SavePolicy, holds _syncRoot.
        /// </summary>
        void updateAgentPolicy(string policyGuid)
        {            
            // make a copy to change parameters like for 4 digit version
            PolicyXmlData policyData = _policies[policyGuid].Clone(false);
            // ToAgentPolicy is applied to the clone, so the cached policy keeps its own values.
            policyData.ToAgentPolicy(_config, _siteGuid, ComponentsJSON);
            _agentPolicies[policyGuid] = policyData.ToXmlString();
        }

        /// <summary>
        /// Discards and rebuilds every agent XML from the current cache. Initialize calls it, and
        /// SoftwareUpdateDownloaded calls it under the lock.
        /// </summary>
        void createAgentPolicies()
        {
            _agentPolicies.Clear();
            foreach (var p in _policies.Values)
            {
                // make a copy to change parameters like for 4 digit version
                PolicyXmlData policyData = p.Clone(false);
                policyData.ToAgentPolicy(_config, _siteGuid,ComponentsJSON);
                // Add cannot collide, since after the Clear the keys come from the cache's own
                // unique keys.
                _agentPolicies.Add(p.GUID, policyData.ToXmlString());
            }
        }

        /// <summary>
        /// Returns a copy of specific <see cref="PolicyXmlData"/>.
        /// </summary>
        public PolicyXmlData GetPolicy(string policyGuid)
        {
            lock (_syncRoot)
            {
                // Returns a Clone(false) copy, so the caller's edits stay out of the cache until
                // passed to SavePolicy. Returns null for an unknown GUID.
                return _policies.ContainsKey(policyGuid) ? _policies[policyGuid].Clone(false) : null;
            }
        }

        public Data.PolicyTypeEnum GetPolicyType(string policyGUID)
        {
            lock (_syncRoot)
            {
                if (_policies.ContainsKey(policyGUID))
                {
                    return (Data.PolicyTypeEnum)_policies[policyGUID].PolicyType;
                }
            }
            // Undefined is returned for a GUID that is not cached.
            return Data.PolicyTypeEnum.Undefined;
        }
        /// <summary>
        /// Saves <see cref="PolicyXmlData"/> in storage.
        /// </summary>
        /// <param name="policy">Policy to be saved.</param>
        /// <param name="updateAssignedFirewallTemplates">Indicates if associated firewal templates should be updated.</param>
        public void SavePolicy(PolicyXmlData policy, bool updateAssignedFirewallTemplates, string userID)
        {
            // need to clear this out because our new flag doesn't have an entry
            // in the database and will therefore not be there on a cancel.
            // the other two flags are odd because they are there, and don't have
            // defs to go from, so we just don't load them -- can't because we keep
            // moving them arround because they are DNS names at the STAware.
            policy.AllowedThreats.List.RemoveAll(t => t.ThreatId == 44239 || t.ThreatId == 4150696);

            // The incoming policy is normalised before the merge: firewall template rules are
            // refreshed from the cached templates listed in its AssignedTemplates, and product
            // code and policy version are forced. Agent type then follows the SKU except for the
            // three types listed below, Standard SKU firewall settings are reset, and the service
            // addresses become trusted zones.
            policy.UpdateFirewallTemplateRulesFromTemplates(ZENVIVIO.Business.ServiceLibrary.FirewallTemplate.FirewallTemplateListCache.Instance
                .GetFirewallTemplates()
                .Where(t => policy.FirewallSettings.AssignedTemplates.Contains(t.Key))
                .Select(t => t.Value)
            .ToList());

            policy.ProductCode = SKU.CodeAsInt; // in case policy is downgraded from VEP to VE, VSS will set VE policy as VEP        
            // Every saved policy is stamped with this version string, whatever it held before.
            policy.PolicyVersion = "6.0.1";
            if (policy.AgentSettings.AgentType != 401 && //Mac
                policy.AgentSettings.AgentType != 402 && //Android
                policy.AgentSettings.AgentType != 443)  //iOS
            {
                policy.AgentSettings.AgentType = policy.ProductCode;
            }

            // For the Standard SKU this replaces FirewallSettings wholesale, so firewall edits in
            // the incoming policy are dropped except the web filter site exceptions.
            DisableFirewallForNonVEP(ref policy);

            // Both the IPv4 and the IPv6 service address are applied.
            policy.UpdateTrustedVSSZone(_config.ServiceIp, System.Net.Sockets.AddressFamily.InterNetwork);
            policy.UpdateTrustedVSSZone(_config.ServiceIPv6, System.Net.Sockets.AddressFamily.InterNetworkV6);

            List<AuditXmlData> audits;

            lock (_syncRoot)
            {
                // An existing GUID is merged: Update applies the incoming values to the cached
                // instance and returns audit records. With none returned, nothing is saved,
                // rebuilt or queued. Example: a policy at revision 3 whose Update returns two
                // audits is stored at revision 4, and both audits are added.
                if (_policies.ContainsKey(policy.GUID))
                {
                    audits = _policies[policy.GUID].Update(policy, userID);
                    if (audits.Count > 0)
                    {
                        _policies[policy.GUID].Revision++;
                        _dbal.SavePolicy(_policies[policy.GUID]);
                        updateAgentPolicy(policy.GUID);
                        // Queues a policy command of type UpdatePolicy for this GUID with
                        // PingAgents set.
                        _deferredWorkAgentPinger.AddPendingAgentCommand(new Enterprise.Arsenal.DeferredWorkQueue.PendingAgentCommand()
                        {
                            CommandType = Data.PendingAgentCommandTypeEnum.Policy,
                            CommonData = string.Empty,
                            DeferredWorkType = DeferredWorkItemTypeEnum.UpdatePolicy,
                            PingAgents = true,
                            PolicyGuid = policy.GUID                            
                        });
                        _audit.AddAudits(audits);
                    }
                }
                else
                {
                    // A new GUID starts at revision 1. UpdatedAt and UpdatedBy are stamped only
                    // for a user other than "VSS", the ID this class passes for its own saves.
                    policy.Revision = 1;
                    if (userID != "VSS")
                    {
                        policy.UpdatedAt = DateTime.UtcNow;
                        policy.UpdatedBy = userID;
                    }
                    _dbal.SavePolicy(policy);
                    // A clone is cached, so later changes to the caller's object don't reach the
                    // cache.
                    _policies.Add(policy.GUID, policy.Clone(false));
                    // Rebuilt from the keys so the snapshot includes the new GUID.
                    _GUIDs = _policies.Keys.ToList();
                    updateAgentPolicy(policy.GUID);

                    // A new policy gets a single "added" audit carrying its name, instead of the
                    // per-change audits of a merge.
                    _audit.AddAudit(new AuditXmlData()
                    {
                        ChangedAt = DateTime.UtcNow,
                        FieldID = (int)Data.PropertyNameEnum.PolicyXmlData_Added,
                        NewValue = policy.Name,
                        ObjectGuid = policy.GUID,
                        ObjectTypeID = (int)Data.ObjectTypeEnum.Policy,
                        OldValue = string.Empty,
                        Target = string.Empty,
                        UserID = userID
                    });
                }
            }

            // Runs outside the lock. Makes every cached firewall template's AssignedPolicies agree
            // with this policy's AssignedTemplates by adding the GUID where assigned and missing,
            // and removing every occurrence elsewhere. All templates, changed or not, are passed
            // to SaveTemplates.
            if (updateAssignedFirewallTemplates)
            {
                List<Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow> changedTemplates = new List<Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow>();

                foreach (KeyValuePair<string, Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow> kvp in ZENVIVIO.Business.ServiceLibrary.FirewallTemplate.FirewallTemplateListCache.Instance.GetFirewallTemplates())
                {
                    Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow template = kvp.Value;

                    if (policy.FirewallSettings.AssignedTemplates.Contains(template.TemplateGuid))
                    {
                        if (!template.AssignedPolicies.Contains(policy.GUID))
                        {
                            template.AssignedPolicies.Add(policy.GUID);
                        }
                    }
                    else
                    {
                        // A loop rather than one Remove, so repeated occurrences of the GUID are
                        // all cleared.
                        while (template.AssignedPolicies.Contains(policy.GUID))
                        {
                            template.AssignedPolicies.Remove(policy.GUID);
                        }
                    }
                    changedTemplates.Add(template);
                }
                ZENVIVIO.Business.ServiceLibrary.FirewallTemplate.FirewallTemplateListCache.Instance.SaveTemplates(changedTemplates, false, userID);
            }
        }

        private static void DisableFirewallForNonVEP(ref PolicyXmlData policy)
        {
            // Only the Standard SKU is affected; other SKUs leave the policy unchanged.
            if(SKU.IsStandard)
            {
                // Site exceptions are taken before the reset and put back afterwards, the only
                // firewall data kept.
                SiteExceptionsXmlData siteExceptions = policy.FirewallSettings.WebFilterSettings.SiteExceptions;
                policy.FirewallSettings = new FirewallSettingsXmlData();
                policy.FirewallSettings.FirewallEnabled = false;
                policy.FirewallSettings.AllowUsersToConfigureFirewall = false;
                policy.FirewallSettings.AllowUsersToDisableFirewall = false;
                policy.FirewallSettings.AllowUsersToStopAllFirewallTraffic = false;
                policy.FirewallSettings.WebFilterSettings.SiteExceptions = siteExceptions;
                policy.ActiveProtectionSettings.EmailAV_EnableAntiPhishing = false;
            }
        }

        /// <summary>
        /// Creates <see cref="PoliciesXmlData"/> object that will be used to create license.
        /// </summary>
        public PoliciesXmlData GetPoliciesForCARL()
        {
            // Every sensitive text that is cleared but was set is replaced by this marker, so the
            // result shows that a value existed without carrying it.
            string valueCleared = "Configured"; // must be "Configured" to indicate that value is not empty.
            lock (_syncRoot)
            {
                // The Take below reads the dictionary's enumeration order, which Dictionary does
                // not define, so which 50 policies are kept is unspecified when there are more.
                PoliciesXmlData policies = new PoliciesXmlData();

                // number of policies in carl should not be more than 50                
                foreach (var p in _policies.Values.Take(50))
                {
                    // Each entry is a clone, so clearing fields below leaves the cache untouched.
                    PolicyXmlData policy = p.Clone(false);

                    policy.AgentSettings.RebootMessage = string.Empty;
                    policy.Servers.UpdateServiceName = string.Empty;
                    policy.Servers.PolicyServiceName = string.Empty;
                    policy.Servers.ReportingServiceName = string.Empty;

                    // Proxy address and domain become the marker when set and empty otherwise.
                    // Password and user name are always emptied.
                    policy.ProxySettings.Address = (p.ProxySettings.Address.Length > 0 ? valueCleared : string.Empty);
                    policy.ProxySettings.Domain = (p.ProxySettings.Domain.Length > 0 ? valueCleared : string.Empty);
                    policy.ProxySettings.PasswordClearText = string.Empty;
                    policy.ProxySettings.UserName = string.Empty;

                    // Notification, active protection and email AV notification addresses are all
                    // replaced by the marker, empty or not.
                    foreach (NotificationXmlData n in policy.Notifications.List)
                    {
                        n.EmailAddress = valueCleared;
                    }
                    foreach (APEmailNotificationXmlData a in policy.ActiveProtectionSettings.APEmailNotifications.List)
                    {
                        a.EmailAddress = valueCleared;
                    }
                    foreach (EmailAVNotificationXmlData e in policy.ActiveProtectionSettings.EmailAVNotifications.List)
                    {
                        e.EmailAddress = valueCleared;
                    }

                    // Trusted zones are cleared entirely.
                    policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.TrustedZones.List.Clear();
                    // Deployment settings are cloned again from the cached source before being
                    // edited.
                    policy.DeploymentSettings = p.DeploymentSettings.Clone(false);
                    policy.DeploymentSettings.CARTRebootMessage = string.Empty;
                    // For each scope kind that has entries in the source, one fixed entry is added
                    // to the copy. Directory, exclusion and machine scopes get the marker; IP
                    // range and subnet scopes get a fixed address pair.
                    if (p.DeploymentSettings.Scopes.ActiveDirectoryScopes.Scopes.Count() > 0)
                    {
                        policy.DeploymentSettings.Scopes.ActiveDirectoryScopes.AddScope(valueCleared);
                    }
                    if (p.DeploymentSettings.Scopes.ExclusionScopes.Scopes.Count() > 0)
                    {
                        policy.DeploymentSettings.Scopes.ExclusionScopes.AddScope(valueCleared);
                    }
                    if (p.DeploymentSettings.Scopes.IpRangeScopes.Scopes.Count() > 0)
                    {
                        policy.DeploymentSettings.Scopes.IpRangeScopes.AddScope("10.10.10.10", "10.10.10.10");
                    }
                    if (p.DeploymentSettings.Scopes.MachineListScopes.Scopes.Count() > 0)
                    {
                        policy.DeploymentSettings.Scopes.MachineListScopes.AddScope(valueCleared);
                    }
                    if (p.DeploymentSettings.Scopes.SubnetScopes.Scopes.Count() > 0)
                    {
                        policy.DeploymentSettings.Scopes.SubnetScopes.AddScope("10.10.10.10", "255.0.0.0");
                    }

                    policies.Add(policy);
                }
                return policies;
            }
        }
      
        /// <summary>
        /// Considers default Network Exceptions and Application Exceptions in database and makes sure it is applied to all policies
        /// </summary>
        public void UpdateFwRulesFromDB()
        {
            // Iterates a copy of the GUID list, and each policy is a clone, so SavePolicy can
            // change the cache during the loop. Only Windows policies are patched, and only
            // changed ones are saved, as "VSS".
            foreach (string guid in this.GUIDs)
            {
                PolicyXmlData policyXml = GetPolicy(guid);
                if (policyXml != null &&
                    policyXml.PolicyType == (int)Data.PolicyTypeEnum.Windows)
                {
                    bool updated = false;

                    // app exceptions
                    updated = UpdatePolicyFirewallApplicationExceptionsList(policyXml) ? true : updated;

                    // network exceptions
                    updated = UpdatePolicyFirewallNetworkExceptionsList(policyXml) ? true : updated;

                    // updated is true when either helper added an entry.
                    if (updated)
                    {
                        SavePolicy(policyXml, false, "VSS");
                    }
                }
            }
        }

        /// <summary>
        /// Brings every cached policy's threat actions up to date with the database's threat types
        /// and categories. It edits the cached objects in place, without saving them or rebuilding
        /// agent XML. The default action comes from the existing default entry (a type entry with
        /// ID 0). When that entry is missing, ReportOnly is used and a new default entry is added.
        /// </summary>
        public void UpdatePolicyThreatActionsList()
        {
            foreach (PolicyXmlData policyXml in _policies.Values)
            {
                int defaultAction = (int)PolicyCategoryTypeActionsEnum.ReportOnly;
                ThreatActionXmlData threatActionDefault = policyXml.ThreatActions.List.Where(a => (a.IsThreatType) && (a.ThreatCategoryID == 0)).FirstOrDefault();
                if (threatActionDefault == null)
                {
                    policyXml.ThreatActions.List.Add(new ThreatActionXmlData() { Action = defaultAction, IsThreatType = true, ThreatDescription = "default", ThreatCategoryID = 0 });
                }
                else
                {
                    defaultAction = threatActionDefault.Action;
                }


                // Uses the first two characters of InstalledLanguage, so Substring throws for a
                // shorter value. Categories are queried once per threat type per policy.
                foreach (KeyValuePair<int, string> threatType in _dbal.GetThreatTypes(_config.InstalledLanguage.Substring(0, 2)))
                {
                    //Checking if a threat type was added
                    ThreatActionXmlData threatActionType = policyXml.ThreatActions.List.Where(a => (a.IsThreatType) && (a.ThreatCategoryID == threatType.Key)).FirstOrDefault();
                    // New types get the policy's default action. Existing ones only have their
                    // description refreshed, so actions already chosen stay as they are.
                    if (threatActionType == null)
                    {
                        threatActionType = new ThreatActionXmlData();
                        threatActionType.Action = defaultAction;
                        threatActionType.IsThreatType = true;
                        threatActionType.ThreatDescription = threatType.Value;
                        threatActionType.ThreatCategoryID = threatType.Key;
                        policyXml.ThreatActions.List.Add(threatActionType);
                    }
                    else
                    {
                        //Checking description changes
                        if (threatActionType.ThreatDescription != threatType.Value)
                        {
                            threatActionType.ThreatDescription = threatType.Value;
                        }
                    }

                    //Checking if a threat category was added or edited
                    foreach (ThreatCategoryDAO threatCategoryRow in _dbal.GetThreatCategories(threatType.Key, _config.InstalledLanguage.Substring(0, 2)))
                    {
                        // A category is added only when no category entry has its ID, and it
                        // inherits its type's action. Example: with default action Quarantine, a
                        // new type with two new categories adds three entries, all Quarantine.
                        if (policyXml.ThreatActions.List.Where(c => (!c.IsThreatType) && (c.ThreatCategoryID == threatCategoryRow.CategoryID)).Count() == 0)
                        {
                            policyXml.ThreatActions.List.Add(new ThreatActionXmlData() { Action = threatActionType.Action, IsThreatType = false, ThreatDescription = threatCategoryRow.CategoryName, ThreatCategoryID = threatCategoryRow.CategoryID });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the database's default application exceptions that the policy lacks and returns
        /// true if any was added. "Any other application" is added as a default rule only when the
        /// policy has none. Others are matched by path, case-insensitively, against rules flagged
        /// as from definitions.
        /// </summary>
        private bool UpdatePolicyFirewallApplicationExceptionsList(PolicyXmlData policyXml)
        {
            bool updated = false;
            foreach (ApplicationExceptionXmlData defaultException in _dbal.GetDefaultApplicationExceptions())
            {
                if (defaultException.ApplicationPath == "Any other application")
                {
                    // the Any other ap has no path and we need to dynamically fill the path when switching to a user.
                    if (policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Where(e => e.IsDefaultRule).Count() == 0)
                    {
                        policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(new ApplicationExceptionXmlData()
                        {
                            ApplicationName = defaultException.ApplicationPath,
                            ApplicationPath = defaultException.ApplicationPath,
                            Description = defaultException.ApplicationPath,
                            IsDefaultRule = true,
                            IsRuleFromDefs = false,
                            NotTrustedInboundAction = 0,
                            NotTrustedOutboundAction = 0,
                            TemplateName = string.Empty,
                            TrustedInboundAction = 0,
                            TrustedOutboundAction = 0
                        });
                        updated = true;
                    }
                }
                else if (policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List
                    .Where(e => (e.IsRuleFromDefs) && (e.ApplicationPath.ToUpper() == defaultException.ApplicationPath.ToUpper())).Count() == 0)
                {
                    // The exception object from the database layer is added as-is, without a
                    // clone.
                    policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List.Add(defaultException);
                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>
        /// Adds each database network exception whose ID is not already in the policy, and returns
        /// true if any was added.
        /// </summary>
        private bool UpdatePolicyFirewallNetworkExceptionsList(PolicyXmlData policyXml)
        {
            bool updated = false;
            foreach (NetworkExceptionXmlData ne in _dbal.GetNetworkExceptions())
            {
                if (policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List.Where(e => e.ID == ne.ID).Count() == 0)
                {
                    policyXml.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List.Add(ne);
                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>
        /// Removes policy with provided <paramref name="policyGUID"/> and updates database by saving, reloading from database and adding audit
        /// </summary>
        /// <param name="policyGUID">Policy to be removed from <see cref="PolicyList"/>.</param>
        public void DeletePolicy(string policyGUID, string userID)
        {
            // The GUID must be cached: the audit's OldValue reads the indexer first, so an unknown
            // GUID throws KeyNotFoundException before anything is recorded or deleted.
            lock (_syncRoot)
            {
                _audit.AddAudit(new AuditXmlData()
                {
                    ChangedAt = DateTime.UtcNow,
                    FieldID = (int)Data.PropertyNameEnum.PolicyXmlData_Deleted,
                    NewValue = string.Empty,
                    ObjectGuid = policyGUID,
                    ObjectTypeID = (int)Data.ObjectTypeEnum.Policy,
                    OldValue = _policies[policyGUID].Name,
                    Target = string.Empty,
                    UserID = userID
                });

                // Agents on a deleted Windows policy are moved to the Windows default policy.
                // Other policy types skip this step.
                if (_policies[policyGUID].PolicyType == (int)Data.PolicyTypeEnum.Windows)
                {
                    _dbal.ReassignUprotectedAgentsToDefaultPolicy(_policies[policyGUID].GUID, DefaultPolicyGUID);
                }

                // The database row is deleted first, then the three in-memory collections, all
                // under the lock.
                _dbal.DeletePolicy(policyGUID);
                _policies.Remove(policyGUID);
                _agentPolicies.Remove(policyGUID);
                _GUIDs.Remove(policyGUID);
            }

            // Outside the lock, the deleted GUID is stripped from every cached firewall template.
            // SaveTemplates runs only when some template held it, though it then receives all
            // templates.
            bool templateAssignemntsChanged = false;
            {
                List<Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow> changedTemplates = new List<Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow>();

                foreach (KeyValuePair<string, Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow> kvp in ZENVIVIO.Business.ServiceLibrary.FirewallTemplate.FirewallTemplateListCache.Instance.GetFirewallTemplates())
                {
                    Enterprise.Arsenal.FirewallTemplate.FirewallTemplateDataRow template = kvp.Value;
                    while (template.AssignedPolicies.Contains(policyGUID))
                    {
                        template.AssignedPolicies.Remove(policyGUID);
                        templateAssignemntsChanged = true;
                    }

                    changedTemplates.Add(template);
                }
                if (templateAssignemntsChanged)
                {
                    ZENVIVIO.Business.ServiceLibrary.FirewallTemplate.FirewallTemplateListCache.Instance.SaveTemplates(changedTemplates, false, userID);
                }
            }
        }

        /// <summary>
        /// Returns the GUIDs of cached policies of the given type, in dictionary order, or an empty
        /// list when none match.
        /// </summary>
        public List<string> GetPolicyGuidsOfType(Data.PolicyTypeEnum policyTypeEnum)
        {
            return _policies.Values.Where(p => p.PolicyType == (int)policyTypeEnum).Select(p => p.GUID).ToList();
        }

        #endregion

        #region Software Update
        /// <summary>
        /// Ignores null or empty package lists. Only when the repository reports a component among
        /// the updated packages does it clear the cached JSON, update the repository and rebuild
        /// all agent XML under the lock. Exceptions are logged and not rethrown to the event
        /// source.
        /// </summary>
        public void SoftwareUpdateDownloaded(object sender, UpdateDownloadedEventArgs e)
        {
            try
            {
                if (e != null && e.UpdatedPackages != null && e.UpdatedPackages.Count > 0)
                {
                    lock (_syncRoot)
                    {
                        if(_jsonPackageRepo.IsAnyComponents(e.UpdatedPackages))
                        {
                            // Cleared before the rebuild so that createAgentPolicies, through
                            // ComponentsJSON, recomputes from the repository once UpdatePackages
                            // has run.
                            _componentsJSON = string.Empty;
                            _jsonPackageRepo.UpdatePackages(e.UpdatedPackages);
                            createAgentPolicies();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Instance.Error(exception, "Failed to process SoftwareUpdateDownloaded event.");
            }
        }

        #endregion
    }        
}
