/*
 * Declares the contract for a policy store. It exposes default policy GUIDs per platform, lookups
 * by GUID or by type, saving and deleting with a user ID, and refreshing of firewall rules and
 * threat-action lists. Initialize hands in the site GUID, database access, configuration, audit,
 * license, agent pinger, template path and a software-package callback.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using System;
using System.Collections.Generic;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

namespace ZENVIVIO.Business.ServiceLibrary.Policy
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
        Dictionary<string, PolicyXmlData> GetPoliciesForNonVSS { get; }
        Dictionary<string, string> AgentPolicies { get; }

        /// <summary>
        /// The last parameter is an Action, so it can only be handed a list of SpursPackageXmlData
        /// and gives nothing back to the implementation.
        /// </summary>
        void Initialize(string siteGuid, IDBAL dbal, IVssConfig config, IAudit audit, ICseLicense license, IDeferredWorkAgentPinger deferredWorkAgentPinger, string policyTemplatesPath, Action<List<SpursPackageXmlData>> GetSoftwarePackagesFunc);
        void UpdateFwRulesFromDB();
        void UpdatePolicyThreatActionsList();
        void SavePolicy(PolicyXmlData policyXML, bool updateAssignedFirewallTemplates, string userID);
        void DeletePolicy(string policyGUID, string userID);
        PolicyTypeEnum GetPolicyType(string policyGUID);
        PolicyXmlData GetPolicy(string policyGUID);
        PoliciesXmlData GetPoliciesForCARL();
        PolicyXmlData GetMacintoshDefaultPolicy();
        PolicyXmlData GetWindowsDefaultPolicy();
        List<string> GetPolicyGuidsOfType(PolicyTypeEnum policyTypeEnum);
        /// <summary>
        /// Its signature matches UpdateDownloadedEventHandler, so it can be subscribed directly to
        /// events of that delegate type.
        /// </summary>
        void SoftwareUpdateDownloaded(object sender, UpdateDownloadedEventArgs e);
    }
}
