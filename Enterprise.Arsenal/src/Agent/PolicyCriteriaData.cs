/*
 * Plain serializable data that nests sites, their policies and each policy's agents by GUID and
 * name, plus event arguments that carry a list of changed agent GUIDs.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Agent
{
    public class AgentsChangedEventArgs : EventArgs
    {
        public List<string> ChangedAgentGuids { get; set; }
    }

    [Serializable]
    public class SiteCriteriaData
    {
        public string SiteGuid { get; set; }
        public string SiteName { get; set; }
        /// <summary>
        /// Null until assigned, since no list is created by default.
        /// </summary>
        public List<PolicyCriteriaData> Policies { get; set; } 
    }
    [Serializable]
    public class PolicyCriteriaData
    {
        /// <summary>
        /// Set on its own, apart from any SiteCriteriaData that lists this policy; nothing here
        /// keeps the two equal.
        /// </summary>
        public string SiteGuid { get; set; }
        public string PolicyGuid { get; set; }
        public string PolicyName { get; set; }
        public List<AgentCriteriaData> Agents { get; set; }
    }
    [Serializable]
    public class AgentCriteriaData
    {
        public string AgentGuid { get; set; }
        public string AgentName { get; set; }
    }
}
