using System;

namespace Enterprise.Arsenal.Telemetry.Agent
{
    /// <summary>DTO for AgentsNETVersion event.</summary>
    [Serializable]
    public class AgentsNETVersionDTO
    {
        /// <summary>The NET Framework version.</summary>
        public string NETVersion { get; set; }

        /// <summary>The number of agents in the deployment running this NET version.</summary>
        public int AgentCount { get; set; }
    }
}
