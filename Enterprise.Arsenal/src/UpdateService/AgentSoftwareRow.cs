using System;

namespace Enterprise.Arsenal.UpdateService.CacheHandlers
{
    /// <summary>
    /// An agent installer the site holds (one per SKU, language and version), with the threat
    /// definitions available for it.
    /// </summary>
    [Serializable]
    public class AgentSoftwareRow
    {
        public AgentSoftwareRow()
        {
            AgentLanguageCode = "EN";
            AgentVersion = string.Empty;
            FileName = string.Empty;
            IntendedForOS = string.Empty;
            ThreatDefVersionStr = string.Empty;
            UpToOSVersion = new Version();
            LastDefUpdateAt = Utility.NEVER;
            LastSoftwareUpdateAt = Utility.NEVER;
        }

        public int AgentSKU { get; set; }

        public string AgentLanguageCode { get; set; }

        public string AgentVersion { get; set; }

        public int MajorAgentVersion { get; set; }

        public bool IsActive { get; set; }

        public bool IsBeta { get; set; }

        public string FileName { get; set; }

        public DateTime LastSoftwareUpdateAt { get; set; }

        public int ThreatDefVersion { get; set; }

        /// <summary>
        /// The definitions version as the agent is told it ("number-defversion" for agents above
        /// major version 7).
        /// </summary>
        public string ThreatDefVersionStr { get; set; }

        public int ThreatFullVersion { get; set; }

        public int ThreatDefMinimum { get; set; }

        public DateTime LastDefUpdateAt { get; set; }

        /// <summary>
        /// The operating systems the installer is meant for; empty for every system.
        /// </summary>
        public string IntendedForOS { get; set; }

        /// <summary>
        /// The highest operating system version the installer supports.
        /// </summary>
        public Version UpToOSVersion { get; set; }
    }
}
