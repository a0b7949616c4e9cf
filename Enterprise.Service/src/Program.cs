using System.Collections.Generic;

namespace Enterprise.Service
{
    /// <summary>
    /// Plain data holder pairing one policy with the agents it applies to.
    /// </summary>
    public class PolicyForRoamingService
    {
        public string PolicyGUID { get; set; }
        public string PolicyXml { get; set; }
        /// <summary>
        /// May be null until assigned; nothing here initialises it.
        /// </summary>
        public List<string> AgentGUIDs { get; set; }
    }
}
