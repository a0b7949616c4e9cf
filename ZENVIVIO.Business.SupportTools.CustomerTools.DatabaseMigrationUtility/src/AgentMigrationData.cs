using System.Collections.Generic;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.DatabaseAccessLayer;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;

namespace ZENVIVIO.Business.SupportTools.CustomerTools.DatabaseMigrationUtility
{
    /// <summary>
    /// One agent's rows read from the source database, saved to the destination in one
    /// transaction. The lists start empty, so an agent without events saves only its own rows.
    /// </summary>
    public class AgentMigrationData
    {
        public AgentData Agent { get; set; }
        public List<Agent_PatchDAO> AgentPatches = new List<Agent_PatchDAO>();
        public List<DeferredWorkItemDTO> DeferredWorkItems = new List<DeferredWorkItemDTO>();
        public List<AgentEventDTO> AgentEvents = new List<AgentEventDTO>();
        public List<ApEventDTO> APEvents = new List<ApEventDTO>();
        public List<ScanDTO> AgentScans = new List<ScanDTO>();
        public List<DeviceControlEventDTO> DeviceControlEvents = new List<DeviceControlEventDTO>();
        public List<QuarantinedThreat> QuarantinedThreats = new List<QuarantinedThreat>();
        public List<FoundThreat> FoundThreats = new List<FoundThreat>();

        public bool IsFirewallRulesRead { get; set; }
        public List<FirewallFilterStatsDTO> FirewallFilterStats = new List<FirewallFilterStatsDTO>();
        public List<FirewallWebfilterStatsDTO> FirewallWebFilterStats = new List<FirewallWebfilterStatsDTO>();
        public List<FirewallIDSStatsDTO> FirewallIDSStats = new List<FirewallIDSStatsDTO>();
        public List<HIPSStatsDTO> FirewallHIPSStats = new List<HIPSStatsDTO>();
        public List<FirewallNetworkStatsDTO> FirewallNetworkStats = new List<FirewallNetworkStatsDTO>();
    }

    /// <summary>
    /// A quarantined threat row with its trace rows.
    /// </summary>
    public class QuarantinedThreat
    {
        public QuarantinedThreatDTO Threat { get; set; }
        public List<QuarantinedTraceDTO> Traces { get; set; }
    }

    /// <summary>
    /// A found threat row with its trace rows.
    /// </summary>
    public class FoundThreat
    {
        public FoundThreatDTO Threat { get; set; }
        public List<FoundTraceDTO> Traces { get; set; }
    }
}
