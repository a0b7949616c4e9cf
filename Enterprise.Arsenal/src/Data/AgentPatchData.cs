/*
 * Holds one patch's details as a mutable record with no logic; callers fill the properties after
 * construction.
 */
namespace Enterprise.Arsenal.Data
{
    using System;

    [Serializable]
    public class AgentPatchData
    {
        public AgentPatchData()
        {
        }

        public long PatchID { get; set; }

        public string Manufacturer { get; set; }

        public string Product { get; set; }

        public string PatchName { get; set; }

        public string Url { get; set; }

        public string SeverityDesc { get; set; }

        /// <summary>
        /// Kept as text, so no date parsing or checking happens here.
        /// </summary>
        public string ReleasedAt { get; set; }

        public PatchStatusEnum PatchStatus { get; set; }

        /// <summary>
        /// Set separately from PatchStatus; nothing here keeps the two matching.
        /// </summary>
        public string PatchStatusDesc { get; set; }

        public bool PatchIsHidden { get; set; }
    }
}
