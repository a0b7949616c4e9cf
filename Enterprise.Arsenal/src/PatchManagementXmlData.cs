/*
 * Holds a policy's patch-management settings in XML-serializable form and keeps them in step with
 * user edits and with the database catalog. One flat Products list holds three kinds of rows. The
 * first is an all-products row, whose ProductID and ManufacturerID are both 0 and whose name is
 * empty. Manufacturer rows have ProductID 0, and product rows have a non-zero ProductID. Update
 * compares an edited copy against this instance, emits AuditXmlData entries for the differences
 * and takes over the edited lists. UpdateManufacturers and UpdateProducts reconcile the list
 * against supported catalog rows and report whether anything changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Audit;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Root of the patch-management settings. Every child collection and schedule is created in the
    /// constructor, so a new instance never has null lists or schedules.
    /// </summary>
    [Serializable()]
    public class PatchManagementXmlData
    {
        /// <summary>
        /// Stored as a plain int and cast to Data.ManagePatchesByEnum only when a description is
        /// needed.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ManageBy", DataType = "int")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Int32 ManageBy { get; set; }

        /// <summary>
        /// Getter-only, so XmlSerializer, which handles public read/write properties, writes
        /// nothing for it; it is recomputed from ManageBy on every read and is used as the readable
        /// old and new value in audit entries.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ManageByDesc", DataType = "string")]
        public String ManageByDesc { get { return Utility.GetEnumDescription((Data.ManagePatchesByEnum)this.ManageBy); } }

        [System.Xml.Serialization.XmlAttribute("EnableWindowsUpdate", DataType = "boolean")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Boolean EnableWindowsUpdate { get; set; }

        [System.Xml.Serialization.XmlAttribute("ProxyUserName", DataType = "string")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public string ProxyUserName { get; set; }

        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("ProxyPassword", DataType = "string")]
        public string ProxyPassword { get; set; }

        /// <summary>
        /// Mixed list of the all-products row, manufacturer rows and product rows. Every row is
        /// serialized as a repeated Products element.
        /// </summary>
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlElement("Products", Type = typeof(ProductXmlData))]
        public List<ProductXmlData> Products { get; set; }

        /// <summary>
        /// Patch rows keyed by PatchID. Update treats a row that is present and not hidden as
        /// approved.
        /// </summary>
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlElement("Patches", Type = typeof(PatchXmlData))]
        public List<PatchXmlData> Patches { get; set; }

        /// <summary>
        /// The scan schedule and the installation schedule use the same type. Update tells them
        /// apart only by the boolean flag it passes to each one's Update call.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PatchScanSchedule", Type = typeof(PatchScheduleXmlData))]
        public PatchScheduleXmlData PatchScanSchedule { get; set; }

        [System.Xml.Serialization.XmlElement("PatchInstallationSchedule", Type = typeof(PatchScheduleXmlData))]
        public PatchScheduleXmlData PatchInstallationSchedule { get; set; }

        /// <summary>
        /// Sets the defaults that a fresh policy gets. XmlSerializer also needs this parameterless
        /// constructor to create the object before it fills in the properties.
        /// </summary>
        public PatchManagementXmlData()
        {
            ManageBy = 0;
            EnableWindowsUpdate = false;
            ProxyUserName = "aname";
            ProxyPassword = "apassword";

            // The lists are created empty here, so Clone, Update and the catalog methods can add
            // to them without null checks.
            Products = new List<ProductXmlData>();
            Patches = new List<PatchXmlData>();
            PatchScanSchedule = new PatchScheduleXmlData();
            PatchInstallationSchedule = new PatchScheduleXmlData();

            // The scan defaults to an enabled Monday run at 03:00. UpdateFirstScheduledRunAt is
            // called only after the other fields are set, so it works from these values.
            PatchScanSchedule.Enabled = true;
            PatchScanSchedule.EnableMon = true;
            PatchScanSchedule.StartTime = "03:00";
            PatchScanSchedule.DayOfMonth = 1;
            PatchScanSchedule.DayOfWeek = 5;
            PatchScanSchedule.DayOfWeekOrder = 5;
            PatchScanSchedule.UpdateFirstScheduledRunAt();

            // The installation defaults mirror the scan defaults, but Friday is enabled instead of
            // Monday.
            PatchInstallationSchedule.Enabled = true;
            PatchInstallationSchedule.EnableFri = true;
            PatchInstallationSchedule.StartTime = "03:00";
            PatchInstallationSchedule.DayOfWeek = 5;
            PatchInstallationSchedule.DayOfWeekOrder = 5;
            PatchInstallationSchedule.DayOfMonth = 1;
            PatchInstallationSchedule.UpdateFirstScheduledRunAt();
        }

        /// <summary>
        /// Builds a deep copy. Each product and patch row is copied through its own Clone, so edits
        /// to the copy's rows never touch this instance. The cloned schedules replace the default
        /// schedules that the constructor created.
        /// </summary>
        public PatchManagementXmlData Clone()
        {
            var data = new PatchManagementXmlData();
            data.ManageBy = this.ManageBy;
            data.EnableWindowsUpdate = this.EnableWindowsUpdate;

            foreach (var product in this.Products)
            {
                data.Products.Add(product.Clone());
            }

            foreach (var patch in this.Patches)
            {
                data.Patches.Add(patch.Clone());
            }

            data.PatchInstallationSchedule = PatchInstallationSchedule.Clone();
            data.PatchScanSchedule = PatchScanSchedule.Clone();

            return data;
        }

        /// <summary>
        /// Merges sourceData into this instance and returns one audit entry per detected change.
        /// Every entry carries the same GUID, updatedAt and user. Scalars are compared first, then
        /// products, then patches, then both schedules. sourceData must be non-null and must have
        /// non-null lists and schedules.
        /// </summary>
        public List<AuditXmlData> Update(String GUID, DateTime updatedAt, String user, PatchManagementXmlData sourceData)
        {
            var auditList = new List<AuditXmlData>();

            // ManageBy is audited through its descriptions, so the log shows readable text rather
            // than the raw number.
            if (this.ManageBy != sourceData.ManageBy)
            {
                auditList.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.PatchManagement_ManageBy,
                    NewValue = sourceData.ManageByDesc,
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.ManageByDesc,
                    UserID = user
                });

                this.ManageBy = sourceData.ManageBy;
            }

            if (this.EnableWindowsUpdate != sourceData.EnableWindowsUpdate)
            {
                auditList.Add(new AuditXmlData()
                {
                    ChangedAt = updatedAt,
                    FieldType = Data.PropertyNameEnum.PatchManagement_EnableWindowsUpdate,
                    NewValue = sourceData.EnableWindowsUpdate.ToString(),
                    ObjectGuid = GUID,
                    ObjectType = Data.ObjectTypeEnum.Policy,
                    OldValue = this.EnableWindowsUpdate.ToString(),
                    UserID = user
                });

                this.EnableWindowsUpdate = sourceData.EnableWindowsUpdate;
            }

            // Only source rows are visited. A row that exists only here produces no audit entry,
            // but it still disappears if the list is replaced below.
            foreach (var sourceProduct in sourceData.Products)
            {
                // A row counts as the same only when ManufacturerID, Name and ProductID all match.
                // A renamed row therefore shows up as an Added entry.
                var destProduct = this.Products.Where(p => p.ManufacturerID == sourceProduct.ManufacturerID && p.Name == sourceProduct.Name && p.ProductID == sourceProduct.ProductID).FirstOrDefault();

                if (destProduct == null)
                {
                    // A source row with no match is logged as added. ProductID 0 marks a
                    // manufacturer row; any other value marks a product row.
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = sourceProduct.ProductID == 0 ? Data.PropertyNameEnum.PatchManagement_ManageByManufacturer_Added : Data.PropertyNameEnum.PatchManagement_ManageByProduct_Added,
                        NewValue = sourceProduct.Name,
                        ObjectGuid = GUID,
                        ObjectType = Data.ObjectTypeEnum.Policy,
                        OldValue = String.Empty,
                        UserID = user
                    });
                }
                else
                {
                    // This branch handles the all-products row, with zero IDs and an empty name. A
                    // flip of its approval is logged as an approve-all or disapprove-all change.
                    if (destProduct.ProductID == 0 && destProduct.ManufacturerID == 0 && destProduct.Name == String.Empty && destProduct.IsApproved != sourceProduct.IsApproved)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = Data.PropertyNameEnum.PatchManagement_ManageByProduct_AllApprovedOrDisapproved,
                            NewValue = sourceProduct.IsApproved ? StringResources.PatchManagement_Approved : StringResources.PatchManagement_Disapproved,
                            ObjectGuid = GUID,
                            ObjectType = Data.ObjectTypeEnum.Policy,
                            OldValue = destProduct.IsApproved ? StringResources.PatchManagement_Approved : StringResources.PatchManagement_Disapproved,
                            UserID = user
                        });
                    }

                    // This branch handles a manufacturer row. The field type records the new
                    // approval state, and OldValue carries the manufacturer name rather than the
                    // previous state.
                    if (destProduct.ProductID == 0 && destProduct.ManufacturerID != 0 && destProduct.Name != String.Empty && destProduct.IsApproved != sourceProduct.IsApproved)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = sourceProduct.IsApproved ? Data.PropertyNameEnum.PatchManagement_ManageByManufacturer_Approved : Data.PropertyNameEnum.PatchManagement_ManageByManufacturer_Disapproved,
                            NewValue = sourceProduct.IsApproved ? StringResources.PatchManagement_Approved : StringResources.PatchManagement_Disapproved,
                            ObjectGuid = GUID,
                            ObjectType = Data.ObjectTypeEnum.Policy,
                            OldValue = destProduct.Name,
                            UserID = user
                        });
                    }

                    // This branch handles a product row. The three branches need different ID and
                    // name combinations, so at most one of them fires for a given row. These
                    // branches only log the change; the new IsApproved value arrives through the
                    // list replacement below.
                    if (destProduct.ProductID != 0 && destProduct.ManufacturerID != 0 && destProduct.Name != String.Empty && destProduct.IsApproved != sourceProduct.IsApproved)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = sourceProduct.IsApproved ? Data.PropertyNameEnum.PatchManagement_ManageByProduct_Approved : Data.PropertyNameEnum.PatchManagement_ManageByProduct_Disapproved,
                            NewValue = sourceProduct.IsApproved ? StringResources.PatchManagement_Approved : StringResources.PatchManagement_Disapproved,
                            ObjectGuid = GUID,
                            ObjectType = Data.ObjectTypeEnum.Policy,
                            OldValue = destProduct.Name + "-" + this.Products.Where(m => m.ManufacturerID == destProduct.ManufacturerID && m.ProductID == 0 && m.Name != destProduct.Name).Select(m => m.Name).FirstOrDefault(),
                            UserID = user
                        });
                    }
                }
            }

            // The list is replaced whenever any audit entry has been recorded so far, including
            // the ManageBy and EnableWindowsUpdate entries. AddRange puts in the source's row
            // objects themselves, not copies.
            if (auditList.Count > 0)
            {
                this.Products.Clear();
                this.Products.AddRange(sourceData.Products);
            }

            // Patches are matched only by PatchID, and only IsHidden is compared. PatchDigest and
            // IsApproved are not compared. A patch that is new in the source is logged as
            // approved, or as hidden if its flag is set. OldValue holds the PatchID as text.
            foreach (var sourcePatch in sourceData.Patches)
            {
                var destPatch = this.Patches.Where(p => p.PatchID == sourcePatch.PatchID).FirstOrDefault();

                if (destPatch == null && !sourcePatch.IsHidden)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Approved,
                        NewValue = StringResources.PatchManagement_Approved,
                        ObjectGuid = GUID,
                        OldValue = sourcePatch.PatchID.ToString(),
                        ObjectType = Data.ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }

                if (destPatch == null && sourcePatch.IsHidden)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Hidden,
                        NewValue = StringResources.PatchManagement_ManageByPatch_Hidden,
                        ObjectGuid = GUID,
                        OldValue = sourcePatch.PatchID.ToString(),
                        ObjectType = Data.ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
            }

            // This second pass walks this instance's patches to find rows that are missing from
            // the source or whose hidden flag differs.
            foreach (var destPatch in this.Patches)
            {
                var sourcePatch = sourceData.Patches.Where(p => p.PatchID == destPatch.PatchID).FirstOrDefault();

                // A visible patch that is missing from the source is logged as disapproved.
                if (sourcePatch == null && !destPatch.IsHidden)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Disapproved,
                        NewValue = StringResources.PatchManagement_Disapproved,
                        ObjectGuid = GUID,
                        OldValue = destPatch.PatchID.ToString(),
                        ObjectType = Data.ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }

                // A hidden patch that is missing from the source is logged as shown. The else
                // branch is reached only when this condition is false, which is why the inner
                // check repeats sourcePatch != null.
                if (sourcePatch == null && destPatch.IsHidden)
                {
                    auditList.Add(new AuditXmlData()
                    {
                        ChangedAt = updatedAt,
                        FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Shown,
                        NewValue = StringResources.PatchManagement_ManageByPatch_Shown,
                        ObjectGuid = GUID,
                        OldValue = destPatch.PatchID.ToString(),
                        ObjectType = Data.ObjectTypeEnum.Policy,
                        UserID = user
                    });
                }
                else
                {
                    // When the hidden flag differs, an entry with the Hidden field type is written
                    // for either direction of the change. When the patch has just become hidden, a
                    // Disapproved entry is added as well.
                    if (sourcePatch != null && sourcePatch.IsHidden != destPatch.IsHidden)
                    {
                        auditList.Add(new AuditXmlData()
                        {
                            ChangedAt = updatedAt,
                            FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Hidden,
                            NewValue = StringResources.PatchManagement_ManageByPatch_Hidden,
                            ObjectGuid = GUID,
                            OldValue = destPatch.PatchID.ToString(),
                            ObjectType = Data.ObjectTypeEnum.Policy,
                            UserID = user
                        });

                        if (sourcePatch.IsHidden)
                        {
                            auditList.Add(new AuditXmlData()
                            {
                                ChangedAt = updatedAt,
                                FieldType = Data.PropertyNameEnum.PatchManagement_ManageByPatch_Disapproved,
                                NewValue = StringResources.PatchManagement_Disapproved,
                                ObjectGuid = GUID,
                                OldValue = destPatch.PatchID.ToString(),
                                ObjectType = Data.ObjectTypeEnum.Policy,
                                UserID = user
                            });
                        }
                    }
                }
            }

            // As with products, the test counts every entry recorded so far, including the product
            // entries. The source's patch objects are taken over by reference.
            if (auditList.Count > 0)
            {
                this.Patches.Clear();
                this.Patches.AddRange(sourceData.Patches);
            }

            // The schedule entries are appended after both list replacements, so they never cause
            // Products or Patches to be replaced.
            auditList.AddRange(PatchScanSchedule.Update(GUID, updatedAt, user, true, sourceData));
            auditList.AddRange(PatchInstallationSchedule.Update(GUID, updatedAt, user, false, sourceData));

            return auditList;
        }

        /// <summary>
        /// Reconciles the manufacturer rows with the catalog and returns true if the list was
        /// altered in any way. Rows marked NotSupported are dropped before anything else happens,
        /// so they can neither be added nor kept.
        /// </summary>
        public Boolean UpdateManufacturers(List<DatabaseAccessLayer.PatchManufacturerDAO> manufacturersFromDB, Boolean isUpgrade = false)
        {
            var supportedManufacturersFromDB = manufacturersFromDB.Where(m => !m.NotSupported).ToList();
            var changesMade = false;
            // This count is taken before any change. Comparing it with the final count catches
            // changes that set no flag, such as the removal at the end of the method.
            var noProductsCount = this.Products.Count;

            // The all-products row is created if it is missing, because its IsApproved value
            // decides the default approval of manufacturers that are added later.
            var noProductsXmlData = this.Products.Where(m => m.ProductID == 0 && m.ManufacturerID == 0).FirstOrDefault();

            if (noProductsXmlData == null)
            {
                changesMade = true;

                noProductsXmlData = new ProductXmlData()
                {
                    IsApproved = false,
                    ManufacturerID = 0,
                    ProductID = 0,
                    Name = String.Empty
                };

                this.Products.Add(noProductsXmlData);
            }

            foreach (var manufacturerFromDB in supportedManufacturersFromDB)
            {
                var add = false;
                var approveAdd = false;

                // Manufacturer rows are matched by name, not by ID. This lets the code repair a
                // row whose catalog ID has changed.
                var existingManufacturers = this.Products.Where(m => m.ProductID == 0 && m.Name == manufacturerFromDB.ManufacturerName).ToList();

                if (existingManufacturers.Count == 0)
                {
                    add = true;
                    // A new manufacturer is approved when the all-products row is approved. During
                    // an upgrade it is also approved, unless its upper-cased name contains the one
                    // excluded vendor string.
                    approveAdd = noProductsXmlData.IsApproved || (isUpgrade && !manufacturerFromDB.ManufacturerName.ToUpper().Contains("ORACLE CORPORATION"));
                }
                else if (existingManufacturers.Count == 1)
                {
                    // A single name match whose ID has changed is updated in place, and the row
                    // keeps its approval.
                    if (existingManufacturers[0].ManufacturerID != manufacturerFromDB.MANUFACTURERID)
                    {
                        changesMade = true;
                        existingManufacturers[0].ManufacturerID = manufacturerFromDB.MANUFACTURERID;
                    }
                }
                else if (existingManufacturers.Count > 1)
                {
                    // When a name has duplicates, all of them are removed and a single fresh row
                    // is added. The fresh row is approved if any of the duplicates was approved.
                    add = true;
                    approveAdd = existingManufacturers.Exists(m => m.IsApproved); // add manufacturer as approved if even only one of the duplicates was approved
                    this.Products.RemoveAll(m => m.ProductID == 0 && m.Name == manufacturerFromDB.ManufacturerName);
                }

                if (add)
                {
                    changesMade = true;

                    this.Products.Add(new ProductXmlData()
                    {
                        ManufacturerID = manufacturerFromDB.MANUFACTURERID,
                        ProductID = 0,
                        Name = manufacturerFromDB.ManufacturerName,
                        IsApproved = approveAdd
                    });
                }
            }

            // Manufacturer rows whose ID is not in the supported catalog are removed. The
            // all-products row has ManufacturerID 0 and is kept, and rows just added or updated
            // carry catalog IDs, so they survive.
            this.Products.RemoveAll(pxd => pxd.ManufacturerID != 0 && pxd.ProductID == 0 && !supportedManufacturersFromDB.Any(p => p.MANUFACTURERID == pxd.ManufacturerID));
         
            // The result is true if a change was flagged or the row count moved. For example, if 5
            // rows go to 4 through the final RemoveAll and no other change happened, the method
            // still returns true.
            return changesMade || !(noProductsCount == this.Products.Count); // return 'changes made'
        }

        /// <summary>
        /// Does the same reconciliation as UpdateManufacturers, but for product rows, which have a
        /// non-zero ProductID. Manufacturer rows and the all-products row are left untouched.
        /// </summary>
        public Boolean UpdateProducts(List<DatabaseAccessLayer.PatchProductDAO> productsFromDB, Boolean isUpgrade = false)
        {
            var changesMade = false;
            var supportedProductsFromDB = productsFromDB.Where(p => !p.NotSupported).ToList();
            var noProductsCount = this.Products.Count;

            foreach (var productFromDB in supportedProductsFromDB)
            {
                var add = false;
                var approveAdd = false;

                // Products are matched by name, so a catalog change to a product's ID or
                // manufacturer updates the existing row instead of replacing it.
                var existingProducts = this.Products.Where(p => p.ProductID != 0 && p.Name == productFromDB.ProductName).ToList();

                if (existingProducts.Count == 0)
                {
                    add = true;
                    // A new product takes its approval from the manufacturer row with the same
                    // ManufacturerID; if there is no such row, it is unapproved. If this method
                    // runs after UpdateManufacturers, manufacturers added by that call are already
                    // present here.
                    var manufacturerXmlData = this.Products.Where(p => p.ProductID == 0 && p.ManufacturerID == productFromDB.ManufacturerID).FirstOrDefault();
                    // During an upgrade, a new product is also approved, unless its upper-cased
                    // name contains the one excluded product string.
                    approveAdd = (manufacturerXmlData != null ? manufacturerXmlData.IsApproved : false) || (isUpgrade && !productFromDB.ProductName.ToUpper().Contains("JAVA SE RUNTIME ENVIRONMENT (JRE)"));
                }
                else if (existingProducts.Count == 1)
                {
                    // Both IDs are refreshed independently, and either change marks the result as
                    // changed.
                    if (existingProducts[0].ManufacturerID != productFromDB.ManufacturerID)
                    {
                        changesMade = true;
                        existingProducts[0].ManufacturerID = productFromDB.ManufacturerID;
                    }

                    if (existingProducts[0].ProductID != productFromDB.PRODUCTID)
                    {
                        changesMade = true;
                        existingProducts[0].ProductID = productFromDB.PRODUCTID;
                    }
                }
                else if (existingProducts.Count > 1)
                {
                    // Duplicate product rows are merged the same way as duplicate manufacturers:
                    // the merged row is approved if any of the duplicates was approved.
                    add = true;
                    approveAdd = existingProducts.Exists(m => m.IsApproved); // add product as approved if even only one of the duplicates was approved
                    this.Products.RemoveAll(p => p.ProductID != 0 && p.Name == productFromDB.ProductName);
                }

                if (add)
                {
                    changesMade = true;

                    this.Products.Add(new ProductXmlData()
                    {
                        ManufacturerID = productFromDB.ManufacturerID,
                        ProductID = productFromDB.PRODUCTID,
                        Name = productFromDB.ProductName,
                        IsApproved = approveAdd
                    });
                }
            }

            // Product rows whose ProductID is not in the supported catalog are removed. This also
            // drops rows for catalog entries marked NotSupported.
            this.Products.RemoveAll(pxd => pxd.ProductID != 0 && !supportedProductsFromDB.Any(p => p.PRODUCTID == pxd.ProductID));
            
            // As in UpdateManufacturers, a change in the row count alone is enough to report a
            // change.
            return changesMade || !(noProductsCount == this.Products.Count);
        }
    }

    /// <summary>
    /// One row of the mixed Products list. Which kind of row it is depends only on which of
    /// ProductID and ManufacturerID are zero.
    /// </summary>
    [Serializable()]
    public class ProductXmlData
    {
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("IsApproved", DataType = "boolean")]
        public Boolean IsApproved { get; set; }

        [System.Xml.Serialization.XmlAttribute("ManufacturerID", DataType = "int")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Int32 ManufacturerID { get; set; }

        [System.Xml.Serialization.XmlAttribute("ProductID", DataType = "int")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Int32 ProductID { get; set; }

        [System.Xml.Serialization.XmlAttribute("Name", DataType = "string")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public String Name { get; set; }

        /// <summary>
        /// Copies all four fields. Name is a string, so sharing the reference keeps the copy
        /// independent.
        /// </summary>
        public ProductXmlData Clone()
        {
            return new ProductXmlData()
            {
                IsApproved = this.IsApproved,
                ManufacturerID = this.ManufacturerID,
                Name = this.Name,
                ProductID = this.ProductID
            };
        }

        /// <summary>
        /// Returns the name, so a row shows as its name wherever it is converted to a string.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// One patch decision in a policy. Update keys patch rows by PatchID alone.
    /// </summary>
    [Serializable()]
    public class PatchXmlData
    {
        [System.Xml.Serialization.XmlAttribute("PatchID", DataType = "long")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Int64 PatchID { get; set; }

        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("PatchDigest", DataType = "string")]
        public String PatchDigest { get; set; }

        [System.Xml.Serialization.XmlAttribute("IsApproved", DataType = "boolean")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Boolean IsApproved { get; set; }

        [System.Xml.Serialization.XmlAttribute("IsHidden", DataType = "boolean")]
        [SettingsCategory(Policy.Attributes.SettingsCategory.PatchManagement)]
        public Boolean IsHidden { get; set; }

        /// <summary>
        /// Copies all four fields into a new row, which Clone in PatchManagementXmlData uses for
        /// its deep copy.
        /// </summary>
        public PatchXmlData Clone()
        {
            return new PatchXmlData()
            {
                IsApproved = this.IsApproved,
                IsHidden = this.IsHidden,
                PatchDigest = this.PatchDigest,
                PatchID = this.PatchID
            };
        }
    }
}
