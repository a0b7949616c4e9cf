/*
 * Holds one patch's record as plain settable properties: its ID and digest, approval flag,
 * manufacturer and product with their IDs, name, URL, severity text, release time kept as text,
 * and three install-state counts.
 */
using System;

namespace Enterprise.Arsenal.Data
{
    [Serializable]
    public class PatchData
    {
        public long PatchID { get; set; }
        public string PatchDigest { get; set; }
        public bool IsApproved { get; set; }
        public string Manufacturer { get; set; }
        public int ManufacturerID { get; set; }
        public string Product { get; set; }
        public int ProductID { get; set; }
        public string PatchName { get; set; }
        public string Url { get; set; }
        public string SeverityDesc { get; set; }
        public string ReleasedAt { get; set; }
        public int MissingCount { get; set; }
        public int InstalledCount { get; set; }
        public int NotNeededCount { get; set; }
    }
}
