/*
 * Declares what a policy store must provide: default policy GUIDs for Windows, Mac, Android, iOS
 * and Hyper-V, lookups by GUID or by type, firewall and threat-action refresh calls, and save and
 * delete operations tagged with a user ID. The interface itself does not fix any order of calls.
 */
using System.ServiceModel;
using System.Collections.Generic;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using Enterprise.Arsenal.Licensing;

namespace Enterprise.Arsenal.Policy
{
    public interface IPolicyList
    {
        string DefaultPolicyGUID { get; }
        string DefaultMacPolicyGUID { get; }
        string DefaultAndroidPolicyGUID { get; }
        string DefaultiOSPolicyGUID { get; }
        string DefaultHyperVPolicyGUID { get; }
        bool IsRoamingEnabledOnAnyPolicy { get; }
        
        List<string> GUIDs { get; }
        /// <summary>
        /// Although named like a method, this is a read-only property that returns a dictionary
        /// from string keys to policy data.
        /// </summary>
        Dictionary<string, PolicyXmlData> GetPoliciesForNonVSS { get; }
        Dictionary<string, string> AgentPolicies { get; }

        void Initialize(string policyTemplatesPath);
        void UpdateFwRulesFromDB();
        void UpdatePolicyThreatActionsList();
        /// <summary>
        /// The boolean decides whether assigned firewall templates are updated along with the
        /// policy.
        /// </summary>
        void SavePolicy(PolicyXmlData policyXML, bool updateAssignedFirewallTemplates, string userID);
        void DeletePolicy(string policyGUID, string userID);

        PolicyTypeEnum GetPolicyType(string policyGUID);
        PolicyXmlData GetPolicy(string policyGUID);
        PoliciesXmlData GetPoliciesForCARL();
        PolicyXmlData GetMacintoshDefaultPolicy();
        PolicyXmlData GetWindowsDefaultPolicy();
        List<string> GetPolicyGuidsOfType(PolicyTypeEnum policyTypeEnum);
    }
}
