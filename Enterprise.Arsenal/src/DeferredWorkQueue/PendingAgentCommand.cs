using Enterprise.Arsenal.Data;
using System.Collections.Generic;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.DeferredWorkQueue
{
    /// <summary>
    /// Class representing common data for a pending agent command
    /// </summary>
    public class PendingAgentCommand
    {
        /// <summary>
        /// Gets or sets a value indicating whether [ping agents].
        /// </summary>
        public bool PingAgents { get; set; }
        /// <summary>
        /// Gets or sets the type of the command.
        /// </summary>
        public PendingAgentCommandTypeEnum CommandType { get; set; }
        /// <summary>
        /// Gets or sets the type of the deferred work.
        /// </summary>
        public DeferredWorkItemTypeEnum DeferredWorkType { get; set; }
        /// <summary>
        /// Gets or sets the policy GUID.
        /// </summary>
        public string PolicyGuid { get; set; }
        /// <summary>
        /// Gets or sets the common data.
        /// </summary>
        public string CommonData { get; set; }
        /// <summary>
        /// Gets or sets the agent guids.
        /// </summary>
        public List<string> AgentGuids { get; set; }
        /// <summary>
        /// Gets or sets the agent DW data pairs.
        /// </summary>
        public List<AgentDWDataPair> AgentDWDataPairs { get; set; }
    }//class PendingAgentCommand
}//namespace Enterprise.Arsenal.DeferredWorkQueue
