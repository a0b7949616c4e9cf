/*
 * Describes storage operations for mobile device agents: reading and saving AgentData, looking up
 * policies by site, signup key or device, counting active devices per site and device type, and
 * clearing Android location polling flags. Its database access, service configuration and license
 * are exposed as settable properties.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Licensing;

namespace Enterprise.Arsenal.MDMCommunications
{
    public interface IMobileDataRepository
    {
        IDBAL Dbal { get; set; }
        IVssConfig VSSServiceConfig { get; set; }
        ICseLicense CseLicense { get; set; }
        AgentData UpdateAndroidAgent(AgentData agent, MobileDeviceDAO device);
        AgentData GetMobileDeviceById(int deviceId);
        string SaveAgent(AgentData agent);
        AgentData GetAgentByGuid(string agentGuid);
        Dictionary<string, PolicyXmlData> GetPolicies(string siteGuid);
        void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode);
        void DeleteMobileAgent(string agentGuid);
        void ClearAllAndroidLocationPollingFlags();
        int GetActiveMobileDeviceCount(string siteGuid, AgentDeviceTypeEnum deviceType);
        string GetMobileDefaultPolicyGuid(MobileDeviceDAO device);
        string GetMobilePolicyGuidBySignupKey(string signupKey, string osType);
    }
}
