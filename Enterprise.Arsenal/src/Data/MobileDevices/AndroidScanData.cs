using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Enterprise.Arsenal.Data.MobileDevices
{
    /// <summary>
    /// A threat an Android device's scan found.
    /// </summary>
    public class AndroidScannedThreat
    {
        public int threat_id { get; set; }

        public string name { get; set; }

        public string type { get; set; }

        public string file { get; set; }

        [JsonProperty("level")]
        public int ThreatLevel { get; set; }
    }

    /// <summary>
    /// What an Android device's scan did.
    /// </summary>
    public class AndroidScanDetails
    {
        public AndroidScanDetails()
        {
            threats = new List<AndroidScannedThreat>();
        }

        [JsonProperty("occured_at")]
        public DateTime OccuredAt { get; set; }

        /// <summary>
        /// The agent event type of the scan (AgentEventTypeEnum).
        /// </summary>
        [JsonProperty("scan_type")]
        public int ScanType { get; set; }

        public int defs_version { get; set; }

        public int files_scanned { get; set; }

        public List<AndroidScannedThreat> threats { get; set; }
    }

    /// <summary>
    /// A scan activity of an Android device as the mobile service reports it (JSON).
    /// </summary>
    public class AndroidScanData
    {
        public AndroidScanData()
        {
        }

        /// <summary>
        /// Reads a scan activity saved by ToJSON.
        /// </summary>
        public AndroidScanData(string jSONString, string agentGuid)
        {
            JsonConvert.PopulateObject(jSONString, this);
            AgentGuid = agentGuid;
        }

        public string AgentGuid { get; set; }

        public AndroidScanDetails details { get; set; }

        public string ToJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
