using System;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// This is not a BaseDatabaseType, so it carries no table or SQL of its own and is only a data
    /// holder.
    /// </summary>
    public class CARTTelemetryDTO
    {
        /// <summary>
        /// Name of dected conflicting antivirus program
        /// </summary>
        public string CompetitiveSoftware { get; set; }
        
        /// <summary>
        /// Last Time the agent attempted a deployment
        /// </summary>
        public DateTime LastDeployAttemptedAt { get; set; }

        /// <summary>
        /// SKU/Release Version ID
        /// </summary>
        public int AgentSKU { get; set; }

        /// <summary>
        /// Agent Operating System
        /// </summary>
        public string AgentOS { get; set; }

        /// <summary>
        /// Language Code of Agent (en/de/it/es)
        /// </summary>
        public string LanguageCode { get; set; }
    }
}
