/*
 * Keeps the patch-management manufacturer and product tables, and the patch-management policies
 * built on them, in step with a vendor definitions XML document. Update checks a schedule first:
 * once the configured number of hours has passed since the stored timestamp, it fetches the
 * document through _downloadFunc, merges its SupportedVendors into the database and refreshes the
 * stored policies. The two UpgradePoliciesToLumension overloads send a downloaded or
 * caller-supplied document through the same steps, but they only change the given in-memory
 * policies and never save them. The merge loads all database rows first and edits those objects in
 * place. It then writes the changed rows in one call, before any policy is touched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Configuration;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    public class LumensionDefinitionsUpdater
    {
        private const string CONTENT_TYPE_HEADER = "text/xml";
        /// <summary>
        /// Update and the downloading UpgradePoliciesToLumension overload get the document only
        /// through this delegate, which points at DownloadLumensionDefinitionsXml.
        /// </summary>
        private static Func<IVssConfig, XDocument> _downloadFunc = new Func<IVssConfig, XDocument>(DownloadLumensionDefinitionsXml);

        /// <summary>
        /// Sends a GET to the configured URL, through a proxy if one is configured, and parses the
        /// body into an XDocument. It returns null for any success status other than 200 or 201.
        /// For error statuses and network failures GetResponse throws a WebException instead.
        /// </summary>
        private static XDocument DownloadLumensionDefinitionsXml(IVssConfig config)
        {
            XDocument retValue = null;

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(config.LumensionDefsUrl);
            httpRequest.ContentType = CONTENT_TYPE_HEADER;
            httpRequest.Method = "GET";

            if (config.ProxyParameters.UseProxy)
            {
                httpRequest.Proxy = Enterprise.Arsenal.Service.WebProxyHelper.CreateWebProxy(new Uri(config.LumensionDefsUrl), config.ProxyParameters);
            }

            HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();

            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
            {
                Stream responseStream;
                responseStream = response.GetResponseStream();
                using (var xmlTextReader = new XmlTextReader(responseStream))
                {
                    // Namespace processing is off, so prefixed names load as plain names. The null
                    // resolver keeps the reader from fetching external DTDs or entities.
                    xmlTextReader.Namespaces = false;
                    xmlTextReader.XmlResolver = null;
                    retValue = XDocument.Load(xmlTextReader);
                }
            }

            response.Close();

            return retValue;
        }

        /// <summary>
        /// Scheduled entry point. Example: with a 24-hour timeout and the last update at 08:00 the
        /// previous day, a call at 09:00 gives 25 hours, so it downloads and processes; at 07:00 it
        /// gives 23 hours and only logs. The comparison is strictly greater, so exactly 24 hours
        /// does not trigger a download. Every exception is logged and none is rethrown.
        /// </summary>
        public static void Update(
            IVssConfig config,
            IPatchManagementDBAL dbal,
            IPolicyList policyList,
            DateTime utcNow)
        {
            try
            {
                XDocument xdoc = null;

                if ((utcNow - config.LumensionDefsUpdatedAt).TotalHours > config.LumensionDefsUpdateTimeoutInHours)
                {
                    Logger.Instance.Verbose("Checking for Lumension definitions updates...");

                    xdoc = _downloadFunc(config);

                    // A null document fails inside processing and lands in the general catch. That
                    // skips the timestamp assignment below, so the next call tries again.
                    ProcessLumensionDefinitionsXml(dbal, xdoc, policyList);

                    // Runs only after processing returns without throwing, so a failed download or
                    // database write is retried on the next call.
                    config.LumensionDefsUpdatedAt = utcNow;
                }
                else
                {
                    Logger.Instance.Verbose("Lumension definitions were updated at {0}. Skipped for now.", config.LumensionDefsUpdatedAt);
                }
            }
            catch (WebException ex)
            {
                Logger.Instance.Error(ex, "Failed to download Lumension definitions file.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to update Lumension definitions.");
            }
        }

        /// <summary>
        /// Applies a fresh download to the given policies only. Because no policy list is passed,
        /// UpdatePolicies changes these objects and saves nothing. It returns false when any step
        /// throws, whether the download, the parsing or the database write, and logs that at
        /// verbose level.
        /// </summary>
        public static bool UpgradePoliciesToLumension(IPatchManagementDBAL dbal, IVssConfig config, List<PolicyXmlData> policies)
        {
            bool isAbleToDownload = true;

            try
            {
                var xdoc = _downloadFunc(config);
                ProcessLumensionDefinitionsXml(dbal, xdoc, null, policies);
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("Failed to download patch management definitions from the backend. EX: {0}", ex);
                isAbleToDownload = false;
            }

            return isAbleToDownload;
        }

        /// <summary>
        /// Same steps for a document the caller already holds, but without a catch, so exceptions
        /// reach the caller.
        /// </summary>
        public static void UpgradePoliciesToLumension(IPatchManagementDBAL dbal, XDocument xdoc, List<PolicyXmlData> policies)
        {
            ProcessLumensionDefinitionsXml(dbal, xdoc, null, policies);
        }

        private static void ProcessLumensionDefinitionsXml(
            IPatchManagementDBAL dbal,
            XDocument xdoc,
            IPolicyList policyList)
        {
            ProcessLumensionDefinitionsXml(dbal, xdoc, policyList, null);
        }

        /// <summary>
        /// Elements on an XDocument yields only the root, so SupportedVendors must be the root
        /// element. If it is missing or has no children, nothing in the database or policies
        /// changes. Otherwise the vendors are merged first, and the two change flags then decide
        /// which parts of each policy UpdatePolicies refreshes.
        /// </summary>
        private static void ProcessLumensionDefinitionsXml(
            IPatchManagementDBAL dbal,
            XDocument xdoc,
            IPolicyList policyList,
            List<PolicyXmlData> policies)
        {
            var supportedElement = (from n in xdoc.Elements("SupportedVendors") select n).FirstOrDefault();
            if (supportedElement != null && supportedElement.HasElements)
            {
                bool isAnyManufacturerUpdated = false;
                bool isAnyProductUpdated = false;

                UpdateManufacturersAndProducts(
                    dbal,
                    supportedElement,
                    ref isAnyManufacturerUpdated,
                    ref isAnyProductUpdated);

                Logger.Instance.Verbose("Is any update for manufacturers received: {0}",
                    isAnyManufacturerUpdated);

                Logger.Instance.Verbose("Is any update for products received: {0}",
                    isAnyProductUpdated);

                UpdatePolicies(
                    dbal,
                    policyList,
                    isAnyManufacturerUpdated,
                    isAnyProductUpdated,
                    policies);
            }
        }

        /// <summary>
        /// Loads all manufacturers and products, then fills two change lists that
        /// ProcessOneVendorElement and MarkManufacturerAsNotSupported share. Those methods edit the
        /// loaded objects directly. The id maxima go by ref so numbering continues across vendors.
        /// A write is issued only when a list is non-empty, and a false result becomes an exception
        /// that stops the policy step.
        /// </summary>
        private static void UpdateManufacturersAndProducts(
            IPatchManagementDBAL dbal,
            XElement supportedElement,
            ref bool isAnyManufacturerUpdated, 
            ref bool isAnyProductUpdated)
        {
            var allManufacturersFromDB = dbal.GetAllPatchManufacturers(true);
            var allProductsFromDB = dbal.GetAllPatchProducts(true);

            var addedOrUpdatedManufacturers = new List<PatchManufacturerDAO>();
            var addedOrUpdatedProducts = new List<PatchProductDAO>();

            // Example: existing manufacturer ids 3 and 7 give 7, so the next new manufacturer gets
            // 8. With no rows the seeds are 1 and 0, so the first new manufacturer gets 2 and the
            // first new product gets 1.
            var maxManufacturerID = allManufacturersFromDB.Count > 0 ? allManufacturersFromDB.Max(m => m.MANUFACTURERID) : 1;
            var maxProductID = allProductsFromDB.Count > 0 ?  allProductsFromDB.Max(p => p.PRODUCTID) : 0;

            var vendors = supportedElement.Elements("Vendor");
            string vendorName;
            foreach (var vendor in vendors)
            {
                // A Vendor element without a name attribute throws here, which aborts the whole
                // update.
                vendorName = vendor.Attribute("name").Value;
                // Two vendor names are excluded, compared case-insensitively through ToUpper.
                // MarkManufacturerAsNotSupported applies the same exclusion, so database rows with
                // these names get flagged as not supported.
                if (vendorName.ToUpper() == "MICROSOFT" || vendorName.ToUpper() == "MALWAREBYTES CORPORATION")
                {
                    continue;
                }

                ProcessOneVendorElement(
                    vendor,
                    vendorName,
                    allManufacturersFromDB,
                    allProductsFromDB,
                    addedOrUpdatedManufacturers,
                    addedOrUpdatedProducts,
                    ref maxManufacturerID,
                    ref maxProductID);
            }

            // Runs after all vendors. Manufacturers created in this pass are only in the change
            // list, not in allManufacturersFromDB, so they cannot be flagged here.
            MarkManufacturerAsNotSupported(
                supportedElement,
                allManufacturersFromDB,
                allProductsFromDB,
                addedOrUpdatedManufacturers,
                addedOrUpdatedProducts);

            isAnyManufacturerUpdated = addedOrUpdatedManufacturers.Count > 0;
            isAnyProductUpdated = addedOrUpdatedProducts.Count > 0;

            if (isAnyProductUpdated || isAnyManufacturerUpdated)
            {
                if (!dbal.UpdatePatchManufacturersAndProducts(
                    addedOrUpdatedManufacturers,
                    addedOrUpdatedProducts))
                {
                    throw new Exception("Failed to update patch management manufacturers and products list");
                }
            }
        }

        /// <summary>
        /// Merges one vendor. Its product names are sorted, so new ids are handed out in name
        /// order. Names match exactly and case-sensitively. A product is looked up by name across
        /// every manufacturer, so an existing row listed under this vendor is moved to it instead
        /// of being duplicated.
        /// </summary>
        private static void ProcessOneVendorElement(
            XElement vendor,
            string vendorName,
            List<PatchManufacturerDAO> allManufacturersFromDB,
            List<PatchProductDAO> allProductsFromDB,
            List<PatchManufacturerDAO> addedOrUpdatedManufacturers,
            List<PatchProductDAO> addedOrUpdatedProducts,
            ref int maxManufacturerID,
            ref int maxProductID)
        {
            var productsFromLANDETRO = (from node in vendor.Elements("Product").Attributes("name")
                                   select node.Value).OrderBy(p => p).ToList();

            var manufacturer = allManufacturersFromDB
                .Where(m => m.ManufacturerName == vendorName)
                .FirstOrDefault();

            // if new manufacturer
            if (manufacturer == null)
            {
                // The new id is left in maxManufacturerID, which the product rows below use as
                // their ManufacturerID.
                addedOrUpdatedManufacturers.Add(new PatchManufacturerDAO()
                {
                    MANUFACTURERID = ++maxManufacturerID,
                    ManufacturerName = vendorName
                });

                foreach (var newProduct in productsFromLANDETRO)
                {
                    var product = allProductsFromDB
                        .Where(p => p.ProductName == newProduct)
                        .FirstOrDefault();

                    if (product == null)
                    {
                        product = new PatchProductDAO()
                        {
                            PRODUCTID = ++maxProductID,
                            ProductName = newProduct,
                            ManufacturerID = maxManufacturerID
                        };
                    }
                    else
                    {
                        product.NotSupported = false;
                        product.ManufacturerID = maxManufacturerID;
                    }

                    addedOrUpdatedProducts.Add(product);
                }

                Logger.Instance.Verbose("New manufacturer received: <{0}> Products: <{1}>", vendorName, String.Join(",", productsFromLANDETRO.ToArray()));

                // The known-manufacturer steps below need a database row, so a new manufacturer
                // ends here.
                return;
            }

            // known manufacturer
            if (manufacturer.NotSupported)
            {
                manufacturer.NotSupported = false;
                addedOrUpdatedManufacturers.Add(manufacturer);
                Logger.Instance.Verbose("Start to support manufacturer <{0}> again.", manufacturer.ManufacturerName);
            }

            // Example for the steps below: the database holds A and B for this vendor and the feed
            // lists B and C. A becomes NotSupported, B is re-added only if it was flagged, and C
            // goes through the new-product loop.
            var productsAlreadyInDB = allProductsFromDB
                .Where(p => p.ManufacturerID == manufacturer.MANUFACTURERID);
             
            // mark non supported product as "Allow New"
            foreach (var product in productsAlreadyInDB)
            {
                var isSupported = productsFromLANDETRO.Any(p => p == product.ProductName);
                // A supported product that is not flagged is left out, so unchanged rows are not
                // written.
                if (!isSupported || product.NotSupported)
                {
                    product.NotSupported = !isSupported;
                    addedOrUpdatedProducts.Add(product);

                    Logger.Instance.Verbose("Product <{0}> of manufacturer <{1}> {2}.",
                        product.ProductName,
                        manufacturer.ManufacturerName,
                        product.NotSupported ? "is not supported anymore" : "is SUPPORTED again ");
                }
            }

            // find newly added products
            var newProdutcs = productsFromLANDETRO.Except(productsAlreadyInDB.Select(p => p.ProductName)).ToList();
            foreach (var newProduct in newProdutcs)
            {
                // The new product may already exist under another manufacturer. In that case it is
                // reassigned and unflagged instead of getting a new id.
                var product = allProductsFromDB
                    .Where(p => p.ProductName == newProduct)
                    .FirstOrDefault();

                if (product == null)
                {
                    product = new PatchProductDAO()
                    {
                        PRODUCTID = ++maxProductID,
                        ProductName = newProduct,
                        ManufacturerID = manufacturer.MANUFACTURERID
                    };
                }
                else
                {
                    product.NotSupported = false;
                    product.ManufacturerID = manufacturer.MANUFACTURERID;
                }

                addedOrUpdatedProducts.Add(product);
            }

            if (newProdutcs.Count > 0)
            {
                Logger.Instance.Verbose("Manufacturer <{0}> started to support products: <{1}>", manufacturer.ManufacturerName, String.Join(",", newProdutcs.ToArray()));
            }
        }

        /// <summary>
        /// Flags every database manufacturer whose name is missing from the feed, after the same
        /// two-name exclusion. All of its products are flagged too, and every flagged row goes into
        /// the change lists.
        /// </summary>
        private static void MarkManufacturerAsNotSupported(
            XElement supportedElement,
            List<PatchManufacturerDAO> allManufacturersFromDB,
            List<PatchProductDAO> allProductsFromDB,
            List<PatchManufacturerDAO> addedOrUpdatedManufacturers,
            List<PatchProductDAO> addedOrUpdatedProducts)
        {
            // find manufacturers which were removed from cloud.
            var manufacturersFromLANDETRO = supportedElement.Elements("Vendor")
                    .Attributes("name").Select(a => a.Value)
                    .Where(m => m.ToUpper() != "MICROSOFT" && m.ToUpper() != "MALWAREBYTES CORPORATION")
                    .OrderBy(m => m);

            // Lazy query, evaluated again by both Count and the foreach. The name comparison is
            // case-sensitive, unlike the exclusion filter above.
            var notSupportedManufacturers = allManufacturersFromDB
                .Where(m => !manufacturersFromLANDETRO.Any(md => m.ManufacturerName == md));

            if (notSupportedManufacturers.Count() > 0)
            {
                foreach (var notSupportedManufacturer in notSupportedManufacturers)
                {
                    notSupportedManufacturer.NotSupported = true;

                    addedOrUpdatedManufacturers.Add(notSupportedManufacturer);

                    var relatedProducts = allProductsFromDB
                        .Where(p => p.ManufacturerID == notSupportedManufacturer.MANUFACTURERID);

                    foreach (var p in relatedProducts)
                    {
                        p.NotSupported = true;
                        addedOrUpdatedProducts.Add(p);
                    }

                    Logger.Instance.Verbose("Manufacturer <{0}> is not supported anymore.", notSupportedManufacturer.ManufacturerName);
                }
            }
        }

        /// <summary>
        /// Works in two modes. With policyList null and a policies list, it edits those objects and
        /// never saves. Otherwise it walks the stored policies by GUID and saves each changed one.
        /// A patch-management policy with an empty product list is refreshed even when nothing
        /// changed. Manufacturers and products are each loaded at most once, when first needed, and
        /// reused.
        /// </summary>
        private static void UpdatePolicies(
            IPatchManagementDBAL DBAL, 
            IPolicyList policyList,
            bool isAnyManufacturerUpdated, 
            bool isAnyProductUpdated,
            List<PolicyXmlData> policies)
        {
            bool overridePolicies = (policyList == null && policies != null);

            List<PatchProductDAO> allProducts = null;
            List<PatchManufacturerDAO> allManufacturers = null;

            var guids = overridePolicies ? policies.Select( p => p.GUID ).ToList() : policyList.GUIDs;

            foreach (string GUID in guids)
            {
                bool savePolicy = false;

                // In the in-memory mode the first policy with this GUID is used, so a duplicate
                // GUID refreshes the same object twice.
                var policy = overridePolicies ? policies.Where(p => p.GUID == GUID).FirstOrDefault() : policyList.GetPolicy(GUID);

                // Policies of any other type pass through unchanged.
                if (policy.PolicyType == (int)Enterprise.Arsenal.Data.PolicyTypeEnum.PatchManagement)
                {
                    var isProductListEmpty = policy.PatchManagement.Products.Count == 0;

                    if (isAnyManufacturerUpdated || isProductListEmpty)
                    {
                        if (allManufacturers == null)
                        {
                            allManufacturers = DBAL.GetAllPatchManufacturers(false);
                        }

                        policy.PatchManagement.UpdateManufacturers(allManufacturers, overridePolicies);
                        savePolicy = true;
                    }

                    if (isAnyProductUpdated || isProductListEmpty)
                    {
                        if (allProducts == null)
                        {
                            allProducts = DBAL.GetAllPatchProducts(false);
                        }

                        policy.PatchManagement.UpdateProducts(allProducts, overridePolicies);
                        savePolicy = true;
                    }

                    if (savePolicy && !overridePolicies)
                    {
                        Logger.Instance.Verbose("Updating policy " + policy.Name);
                        // Saves happen only in list mode. In the in-memory mode the caller keeps
                        // the modified objects.
                        policyList.SavePolicy(policy, false, "VSS");
                    }
                }
            }
        }
    }
}
