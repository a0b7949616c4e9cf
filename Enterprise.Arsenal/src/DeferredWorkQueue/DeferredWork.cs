using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.DeferredWorkQueue
{
    /// <summary>
    /// Class representing a deferred work item
    /// </summary>
    [System.Serializable]
    public class DeferredWork
    {
        /// <summary>
        /// Gets or sets the deferred work item id.
        /// </summary>
        public int DeferredWorkItemID { get; set; }
        /// <summary>
        /// Gets or sets the agent GUID.
        /// </summary>
        public string AgentGUID { get; set; }
        /// <summary>
        /// Gets or sets the agent SKU.
        /// </summary>
        public int AgentSKU { get; set; }
        /// <summary>
        /// Gets or sets the agent version.
        /// </summary>
        public string AgentVersion { get; set; }
        /// <summary>
        /// Gets or sets the policy GUID.
        /// </summary>
        public string PolicyGUID { get; set; }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the deferred work item type ID.
        /// </summary>
        public int DeferredWorkItemTypeID { get; set; }
        /// <summary>
        /// Gets or sets the agent OS.
        /// </summary>
        public string AgentOS { get; set; }
        /// <summary>
        /// Gets or sets the agent OS code.
        /// </summary>
        public string AgentOSCode { get; set; }
    }//class DeferredWork
}//namespace Enterprise.Arsenal.DeferredWorkQueue
