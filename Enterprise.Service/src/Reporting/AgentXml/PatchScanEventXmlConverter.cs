/*
 * Reconciles one agent's patch scan results with the patch records stored in the database. Convert
 * first runs the base conversion and loads manufacturer, product and severity lookups. It then
 * keeps only hotfixes whose manufacturer and product are known, and collects their file digests.
 * These digests are diffed against the agent's saved missing and installed patches to delete,
 * insert or update agent patch rows. Patches unknown to the database are created before any agent
 * rows that refer to them, and the agent's alert and counter fields are updated last.
 */
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using ZENVIVIO.Business.EventTypes;

namespace Enterprise.Service.Reporting.AgentXml
{
    /// <summary>
    /// Turns a scan's missing_hotfixes and hotfixes sections into patch, agent-patch and agent
    /// counter records, using the lookups loaded in Convert.
    /// </summary>
    public class PatchScanEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        private List<PatchManufacturerDAO> _manufacturers;
        private List<PatchProductDAO> _Products;
        private List<PatchSeverityLookupDAO> _Severities;
        private List<PatchStatusLookupDAO> _Statuses;
        /// <summary>
        /// Dates from the scan and from hotfix entries are parsed with this fixed culture, so the
        /// result does not depend on the server's regional settings.
        /// </summary>
        private CultureInfo _DateParseCulture = CultureInfo.CreateSpecificCulture("en-US");
        /// <summary>
        /// Lazy cache behind AllDiscoveredPatches; null means not loaded yet, and Convert sets it
        /// back to null after saving new patches.
        /// </summary>
        private List<PatchDAO> _allDiscoveredPatches;

        /// <summary>
        /// Pairs a hotfix with the product and manufacturer names of the scan node it came from,
        /// because the hotfix type carries only date, digest, severity, title and url.
        /// </summary>
        private class PatchInformationSet
        {
            public DataScanHostsHostProductHotfix Hotfix { get; set; }
            public string Product { get; set; }
            public string Manufacturer { get; set; }
        }

        /// <summary>
        /// Loads every patch from the database on first access and reuses that list until the field
        /// is reset.
        /// </summary>
        public List<PatchDAO> AllDiscoveredPatches
        {
            get
            {
                if (_allDiscoveredPatches == null)
                {
                    _allDiscoveredPatches = _dbal.GetAllPatches();
                }
                return _allDiscoveredPatches;
            }
        }

        public override void Convert()
        {
            base.Convert();

            var timer = Stopwatch.StartNew();

            var scanMissingPatchIDs = new List<string>();
            var scanInstalledPatches = new List<string>();
            var patchInformationSets = new List<PatchInformationSet>();
            // Written to HIGHESTSEVERITYPATCHMISSING; it stays 10 when the scan has no
            // missing_hotfixes section or every missing hotfix was filtered out.
            var highestSeverityForMissingPatch = 10;

            // These lookups are loaded on every Convert call and are shared by the filters below
            // and by CreateNewPatch.
            _manufacturers = _dbal.GetAllPatchManufacturers(false);
            _Products = _dbal.GetAllPatchProducts(false);
            _Severities = _dbal.GetAllPatchSeverities();

            if (XmlData.LanGuardResults.Scan.hosts.host.alerts.missing_hotfixes != null)
            {
                foreach (var crntProduct in XmlData.LanGuardResults.Scan.hosts.host.alerts.missing_hotfixes)
                {
                    // An empty manufacturer skips the manufacturer check, but the product name
                    // must still match a known product.
                    if (!string.IsNullOrEmpty(crntProduct.manufacturer))
                    {
                        if (!_manufacturers.Any(m => m.ManufacturerName == crntProduct.manufacturer))
                        {
                            Logger.Instance.Debug("Ignore missing patches for manufacturer {0}", crntProduct.manufacturer);
                            continue;
                        }
                    }
                    // The product is matched by name only, whatever its manufacturer.
                    if (!_Products.Any(pr => pr.ProductName == crntProduct.name))
                    {
                        Logger.Instance.Debug("Ignore missing patches for {0} product", crntProduct.name);
                        continue;
                    }
                    foreach (var hotFix in crntProduct.hotfix)
                    {
                        // Missing hotfixes are converted to the installed hotfix type, so both
                        // sections can share PatchInformationSet.Hotfix.
                        scanMissingPatchIDs.Add(hotFix.filedigest);
                        patchInformationSets.Add(new PatchInformationSet
                        {
                            Hotfix = ConvertToInstalledPatchData(hotFix),
                            Product = crntProduct.name,
                            Manufacturer = crntProduct.manufacturer
                        });
                    }
                }
                // find highest severity of missing patch for agent
                if (patchInformationSets.Count() > 0)
                {
                    // Each distinct severity string is mapped to its severity id, and the
                    // numerically largest id is kept. A severity string with no lookup row maps to
                    // 0. For example, if the missing severities map to ids 2 and 4, the result is
                    // 4.
                    var distinctSeverities = patchInformationSets.Select(p => p.Hotfix.severity).Distinct();
                    Func<string, int> selectSingleConvert = s =>
                      _Severities.Where(p => p.Patch_Severity_EN == s).Select(p => p.PATCH_SEVERITYID)
                          .FirstOrDefault();
                    highestSeverityForMissingPatch = distinctSeverities.Max(selectSingleConvert);
                }
            }


            if (XmlData.LanGuardResults.Scan.hosts.host.hotfixes != null)
            {
                foreach (var crntProduct in XmlData.LanGuardResults.Scan.hosts.host.hotfixes)
                {
                    if (!string.IsNullOrEmpty(crntProduct.manufacturer))
                    {
                        if (!_manufacturers.Any(m => m.ManufacturerName == crntProduct.manufacturer))
                        {
                            Logger.Instance.Debug("Ignore installed patches for manufacturer {0}", crntProduct.manufacturer);
                            continue;
                        }
                    }
                    if (!_Products.Any(pr => pr.ProductName == crntProduct.name))
                    {
                        Logger.Instance.Debug("Ignore installed patches for product {0}", crntProduct.name);
                        continue;
                    }
                    foreach (var hf in crntProduct.hotfix)
                    {
                        scanInstalledPatches.Add(hf.filedigest);
                        patchInformationSets.Add(new PatchInformationSet
                        {
                            Hotfix = hf,
                            Product = crntProduct.name,
                            Manufacturer = crntProduct.manufacturer
                        });
                    }
                }
            }

            // These are the agent's saved digests from before this scan. They are read once and
            // used for every diff below.
            var savedMissingPatchIDs = _dbal.GetMissingPatchesForAgent(AgentGuid);
            var savedInstalledPatchIDs = _dbal.GetInstalledPatchesForAgent(AgentGuid);

            // Except works on sets and removes duplicates. For example, saved missing {A,B} and
            // scanned missing {B,C} give new missing {C}.
            var newMissingPatches = scanMissingPatchIDs.Except(savedMissingPatchIDs).ToList();
            var newInstalledPatches = scanInstalledPatches.Except(savedInstalledPatchIDs).ToList();
            // Installed digests that are saved but absent from this scan are deleted from the
            // agent's records.
            var deletedPatchFileDigests = savedInstalledPatchIDs.Except(scanInstalledPatches).ToList();

            deletedPatchFileDigests.ForEach(deletePatchDigest =>
            {
                _dbal.DeleteAgentPatch(AgentGuid, deletePatchDigest);
            });

            // A previously missing digest is deleted only if this scan reports it neither as
            // missing nor as installed. Digests that moved to installed keep their row, so the
            // installed loop can update it in place.
            var previouslyMissingPatches = savedMissingPatchIDs.Except(scanMissingPatchIDs)
                .Where(d => !scanInstalledPatches.Contains(d)).ToList();

            previouslyMissingPatches.ForEach(deletePatchDigest =>
            {
                _dbal.DeleteAgentPatch(AgentGuid, deletePatchDigest);
            });

            // Union also removes duplicates. The result holds the scan digests that
            // AllDiscoveredPatches does not contain, so those patches need to be created.
            var backendPatches = scanMissingPatchIDs.Union(scanInstalledPatches).ToList();
            var allKnownPatches = AllDiscoveredPatches.Select(p => p.PatchFileDigest).ToList();
            var patchesThatAlreadyExistInBackend = backendPatches.Except(allKnownPatches).ToList();

            // Read before any status change below, with the "en" language argument.
            var agentPatchData = _dbal.GetPatchesForAgent(AgentGuid, "en");

            // For each saved missing digest, any agent row for that patch whose status is Failed
            // is set back to Pending, stamped with the scan's CreatedOn. This costs one
            // digest-to-id query per digest.
            foreach (var patch in savedMissingPatchIDs)
            {
                var patchId = _dbal.GetPatchIdFromFileDigest(patch);
                foreach (var agentPatch in agentPatchData)
                {
                    if (agentPatch.PatchID == patchId && agentPatch.PatchStatus == PatchStatusEnum.Failed)
                    {
                        _dbal.UpdateAgentPatchStatus(AgentGuid, patchId, (int)PatchStatusEnum.Pending, DateTime.Parse(XmlData.LanGuardResults.Scan.CreatedOn.ToString(), _DateParseCulture));
                    }
                }
            }

            // save any info about patches that wasn't previously known
            if (patchesThatAlreadyExistInBackend.Count > 0)
            {
                // Clearing the cache makes the later AllDiscoveredPatches lookups reload, so they
                // can see the patches created in this loop.
                _allDiscoveredPatches = null;
                foreach (var newPatchDigest in patchesThatAlreadyExistInBackend)
                {
                    // Missing entries were added before installed ones, so the missing entry is
                    // taken when a digest appears in both sections.
                    var theHotfixInfo = patchInformationSets.Where(p => p.Hotfix.filedigest == newPatchDigest).FirstOrDefault();
                    if (theHotfixInfo != null)
                    {
                        // CreateNewPatch logs an error and saves nothing if the manufacturer or
                        // product cannot be resolved.
                        CreateNewPatch(theHotfixInfo);
                    }
                }
            }

            // save missing patches that weren't previously recorded for the agent
            if (newMissingPatches.Count > 0)
            {
                foreach (var newPatchDigest in newMissingPatches)
                {
                    var theHotfixInfo = patchInformationSets.Where(p => p.Hotfix.filedigest == newPatchDigest).FirstOrDefault();
                    if (theHotfixInfo != null)
                    {
                        PatchProductDAO productInDB;
                        // Available is used unless the policy approves the patch. A ManageBy value
                        // other than Product or Patch also leaves it Available.
                        var statusId = (int)PatchStatusEnum.Available;
                        switch (PolicyXml.PatchManagement.ManageBy)
                        {
                            // In Product mode, the patch becomes Pending only if the policy lists
                            // its product and marks that product approved.
                            case (int)ManagePatchesByEnum.Product:
                                productInDB = _Products.Where(p => p.ProductName == theHotfixInfo.Product).FirstOrDefault();
                                if (productInDB != null)
                                {
                                    var potentialProduct = PolicyXml.PatchManagement.Products.Where(p => p.ProductID == productInDB.PRODUCTID)
                                        .FirstOrDefault();
                                    if (potentialProduct != null && potentialProduct.IsApproved)
                                    {
                                        statusId = (int)PatchStatusEnum.Pending;
                                    }
                                }
                                break;
                            // In Patch mode, the policy only has to list the digest; no approval
                            // flag is checked.
                            case (int)ManagePatchesByEnum.Patch:
                                var digestToApprovalState = PolicyXml.PatchManagement.Patches.Where(p => p.PatchDigest == theHotfixInfo.Hotfix.filedigest)
                                    .FirstOrDefault();
                                if (digestToApprovalState != null)
                                {
                                    statusId = (int)PatchStatusEnum.Pending;
                                }
                                break;
                        }
                        // FirstOrDefault gives 0 when the cached list has no patch with this
                        // digest.
                        var patchId = AllDiscoveredPatches.Where(p => p.PatchFileDigest == theHotfixInfo.Hotfix.filedigest)
                            .Select(p => p.PATCHID).FirstOrDefault();

                        // If the patch already exists in our database, we don't need to save it again.
                        // This situation can happen during parallel scans between multiple devices, and can also 
                        // happen if the patch is detected as "installed" when already known as "missing".
                        if (patchId == default(Int64))
                        {
                            patchId = _dbal.GetPatchIdFromFileDigest(theHotfixInfo.Hotfix.filedigest);
                        }
                        var newMissingPatch = new Agent_PatchDAO
                        {
                            PatchID = patchId,
                            AgentGuid = AgentGuid,
                            PolicyGuid = PolicyXml.GUID,
                            PatchStatus = statusId,
                            ScannedAt = DateTime.Parse(XmlData.LanGuardResults.Scan.CreatedOn.ToString(), _DateParseCulture)
                        };
                        _dbal.SaveAgent_Patch(newMissingPatch);
                    }
                }
            }


            if (newInstalledPatches.Count > 0)
            {
                // Statuses are loaded only when there are new installed patches to record.
                _Statuses = _dbal.GetAllPatchStatuses();

                foreach (var newPatchDigest in newInstalledPatches)
                {
                    var theHotfixInfo = patchInformationSets.Where(p => p.Hotfix.filedigest == newPatchDigest).FirstOrDefault();
                    if (theHotfixInfo != null)
                    {
                        var patchId = AllDiscoveredPatches.Where(p => p.PatchFileDigest == theHotfixInfo.Hotfix.filedigest)
                            .Select(p => p.PATCHID).FirstOrDefault();

                        // If the patch already exists in our database, we don't need to save it again.
                        // This situation can happen during parallel scans between multiple devices.
                        if (patchId == default(Int64))
                        {
                            patchId = _dbal.GetPatchIdFromFileDigest(theHotfixInfo.Hotfix.filedigest);
                        }

                        // The status id is found by its English name "Installed". It is 0 if the
                        // lookup has no such row.
                        var statusID = _Statuses.Where(p => p.Patch_Status_EN == "Installed").Select(p => p.PATCH_STATUSID).FirstOrDefault();
                        var patchStatusDateUtc = DateTime.Parse(XmlData.LanGuardResults.Scan.CreatedOn.ToString(), _DateParseCulture);

                        // A digest saved as missing before this scan already has an agent row, so
                        // that row is updated. Otherwise a new installed row is inserted.
                        if (savedMissingPatchIDs.Contains(theHotfixInfo.Hotfix.filedigest))
                        {
                            //update Agent_Patch to installed                      
                            _dbal.UpdateAgentPatchStatus(AgentGuid, patchId, statusID, patchStatusDateUtc);
                        }
                        else
                        {
                            var newInstalledPatch = new Agent_PatchDAO
                            {
                                PatchID = patchId,
                                AgentGuid = AgentGuid,
                                PolicyGuid = PolicyXml.GUID,
                                PatchStatus = statusID,
                                ScannedAt = patchStatusDateUtc
                            };
                            _dbal.SaveAgent_Patch(newInstalledPatch);
                        }
                    }
                }
            }

            // Runs after all patch rows are written. Its count is the size of the scan's missing
            // list, which counts a repeated digest more than once.
            _dbal.UpdateInfectedMissingPatchAlerts(PolicyXml.GUID, AgentGuid, XmlData.AgentIdentity.MachineName, -1, scanMissingPatchIDs.Count);
            // Counters come from this scan's lists, not from the rows now in the database.
            UpdateAgentPatchManagementCounters(scanMissingPatchIDs.Count, scanInstalledPatches.Count, highestSeverityForMissingPatch);
            Logger.Instance.Debug("Processing patch scan results took {0} ms.", timer.ElapsedMilliseconds);
        }

        /// <summary>
        /// Updates agent table counters from DB values saved from last scan
        /// </summary>
        /// <param name="scanMissingPatchesCount">total missing patches on agent from last scan</param>
        /// <param name="scanInstalledPatchesCount">total installed patches on agent as of last scan</param>
        /// <param name="highestSeverityForMissingPatch">highest severity of missing patch on agent</param>
        private void UpdateAgentPatchManagementCounters(int scanMissingPatchesCount, int scanInstalledPatchesCount, int highestSeverityForMissingPatch)
        {
            _configAgent.NUMBERMISSINGPATCHES = scanMissingPatchesCount;
            _configAgent.COUNTOFPATCHESAPPLIED = scanInstalledPatchesCount;
            _configAgent.LASTPATCHDETECTEDAT = XmlData.ScanDate;
            _configAgent.HIGHESTSEVERITYPATCHMISSING = highestSeverityForMissingPatch;
            _configAgent.UPDATEDAT = DateTime.UtcNow;
            // All four counters and UPDATEDAT (in UTC) are written with one SaveAgent call.
            // LASTPATCHDETECTEDAT takes XmlData.ScanDate, while the patch rows use the scan's
            // CreatedOn.
            _dbal.SaveAgent(_configAgent);
        }

        /// <summary>
        /// Needs an exact manufacturer name match and a product matching both that manufacturer's
        /// id and the product name. This is stricter than the name-only filter in Convert, so a
        /// hotfix that passed that filter can still be logged and skipped here.
        /// </summary>
        private void CreateNewPatch(PatchInformationSet theHotfixInfo)
        {
            var manufacturer = _manufacturers.Where(m => m.ManufacturerName == theHotfixInfo.Manufacturer).FirstOrDefault();
            if (manufacturer != null)
            {
                var product = _Products.Where(p => p.ManufacturerID == manufacturer.MANUFACTURERID && p.ProductName == theHotfixInfo.Product).FirstOrDefault();
                if (product != null)
                {
                    var newPatch = new PatchDAO();
                    newPatch.ProductID = product.PRODUCTID;
                    newPatch.ManufacturerID = manufacturer.MANUFACTURERID;
                    newPatch.PatchFileDigest = theHotfixInfo.Hotfix.filedigest;
                    // DateTime.Parse throws on a date string it cannot read, and the exception
                    // leaves Convert before the remaining patches and the counters are saved.
                    newPatch.ReleasedAt = DateTime.Parse(theHotfixInfo.Hotfix.date, _DateParseCulture);
                    newPatch.PatchTitle_EN = theHotfixInfo.Hotfix.title;
                    newPatch.PatchUrl_EN = theHotfixInfo.Hotfix.url;
                    // The German and Italian fields receive the same title and url as the English
                    // ones.
                    newPatch.PatchTitle_DE = theHotfixInfo.Hotfix.title;
                    newPatch.PatchUrl_DE = theHotfixInfo.Hotfix.url;
                    newPatch.PatchTitle_IT = theHotfixInfo.Hotfix.title;
                    newPatch.PatchUrl_IT = theHotfixInfo.Hotfix.url;
                    // With no severity the field keeps its default value. A severity with no
                    // lookup row stores 0.
                    if (!string.IsNullOrEmpty(theHotfixInfo.Hotfix.severity))
                    {
                        newPatch.PatchSeverity = _Severities
                            .Where(p => p.Patch_Severity_EN == theHotfixInfo.Hotfix.severity).Select(p => p.PATCH_SEVERITYID).FirstOrDefault();
                    }
                    _dbal.SavePatch(newPatch);
                }
                else
                {
                    Logger.Instance.Error("A product that is not in the PATCH_PRODUCTS table has been detected: {0}", theHotfixInfo.Hotfix.title);
                }
            }
            else
            {
                Logger.Instance.Error("A manufacturer that is not in the PATCH_MANUFACTURER table has been detected: {0}", theHotfixInfo.Manufacturer);
            }
        }

        /// <summary>
        /// Copies the five fields of a missing hotfix into a new installed hotfix object, so both
        /// kinds can be stored in PatchInformationSet.
        /// </summary>
        private DataScanHostsHostProductHotfix ConvertToInstalledPatchData(DataScanHostsHostAlertsProductHotfix crntHotFix)
        {
            var hotFix = new DataScanHostsHostProductHotfix();
            hotFix.date = crntHotFix.date;
            hotFix.filedigest = crntHotFix.filedigest;
            hotFix.severity = crntHotFix.severity;
            hotFix.title = crntHotFix.title;
            hotFix.url = crntHotFix.url;

            return hotFix;
        }
    }
}
