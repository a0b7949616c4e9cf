/*
 * Maps mobile device records onto agent records and reads or writes agents, policies, signup keys
 * and location flags through a database access layer. The three dependencies are either passed to
 * the constructor or filled lazily from shared caches on first property read. UpdateAndroidAgent
 * copies device fields by OS type and then saves the agent. Policy lookups go through GetPolicies
 * for the cached site GUID, and the signup-key lookup falls back to the OS default policy when the
 * key, its record or its policy is missing. Several methods catch exceptions, log them and return
 * null or nothing instead of rethrowing.
 */
using Arsenal = Enterprise.Arsenal;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Logging = Enterprise.Logging;
using System;
using System.Linq;

namespace ZENVIVIO.Business.ServiceLibrary.MDMCommunications
{
    public class AndroidDataRepository : Arsenal.MDMCommunications.IMobileDataRepository
    {
        private Arsenal.DatabaseAccessLayer.IDBAL _dbal;
        public Arsenal.DatabaseAccessLayer.IDBAL Dbal
        {
            // The cache is read only while no value has been injected or set. Assigning null makes
            // the next read fall back to the cache again.
            get { return _dbal ?? (_dbal = DBALCache.DBAL); }
            set { _dbal = value; }
        }

        private Arsenal.Configuration.IVssConfig _vssConfig;
        public Arsenal.Configuration.IVssConfig VSSServiceConfig
        {
            get { return _vssConfig ?? (_vssConfig = VssConfigCache.Config); }
            set { _vssConfig = value; }
        }

        private Arsenal.Licensing.ICseLicense _cseLicense;
        public Arsenal.Licensing.ICseLicense CseLicense
        {
            get { return _cseLicense ?? (_cseLicense = CseLicenseCache.License); }
            set { _cseLicense = value; }
        }

        public AndroidDataRepository() { }

        /// <summary>
        /// Passing null for any argument leaves that dependency to be filled from its cache on
        /// first read.
        /// </summary>
        public AndroidDataRepository(Arsenal.DatabaseAccessLayer.IDBAL Dbal, Arsenal.Configuration.IVssConfig vssConfig, Arsenal.Licensing.ICseLicense cseLicense)
        {
            _dbal = Dbal;
            _vssConfig = vssConfig;
            _cseLicense = cseLicense;
        }

        /// <summary>
        /// Returns the same agent object after saving, or null if any step, including the save,
        /// throws. The os_type match is case-sensitive, and other values skip the name and model
        /// mapping but still get the shared fields below.
        /// </summary>
        public Arsenal.Agent.AgentData UpdateAndroidAgent(Arsenal.Agent.AgentData agent, Arsenal.Data.MobileDevices.MobileDeviceDAO device)
        {
            try
            {
                switch (device.os_type)
                {
                    case "android":
                        // The name is assigned only when it differs. For example, username
                        // "user1", manufacture "Acme" and model "X1" give "user1 - Acme X1".
                        if (agent.AGENTNAME != string.Format("{0} - {1} {2}", device.username, device.manufacture, device.model))
                            agent.AGENTNAME = string.Format("{0} - {1} {2}", device.username, device.manufacture, device.model);

                        agent.AGENTOS = device.release;
                        agent.DEVICEMODEL = string.Format("{0} {1}", device.manufacture, device.model);
                        agent.LASTTHREATDEFVERSIONCHECKAT = device.DefsUpdatedAt;
                        agent.THREATDEFVERSION = device.defs_version;
                        break;

                    case "ios":
                        if (agent.AGENTNAME != string.Format("{0} - {1}", device.username, device.model_name))
                            agent.AGENTNAME = string.Format("{0} - {1}", device.username, device.model_name);

                        agent.AGENTOS = device.os_version;
                        agent.DEVICEMODEL = device.model_name;
                        agent.AGENTDOMAIN = device.product_name;
                        agent.AGENTOSCODE = device.model;
                        break;
                }

                // These fields apply to every OS type. Status is Installed when device.active is
                // true, otherwise Inactive.
                agent.UPDATEDAT = DateTime.UtcNow;
                agent.AGENTSTATUS = device.active ? (int)ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnum.Installed : (int)ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnum.Inactive;
                agent.LASTCONTACTAT = device.LastContactAt;
                agent.AGENTVERSION = device.app_version;
                agent.MACADDRESS = device.mac_address;

                Dbal.SaveAgent(agent);
            }
            catch (System.Exception ex)
            {
                Logging.Logger.Instance.Error("Error updating Android Device: {0}", Arsenal.Utility.GetExMessage(ex));
                return null;
            }

            return agent;
        }

        /// <summary>
        /// Any os_type other than "ios", including null or a different case, uses the Android
        /// default. If several policies carry the flag, the first in the dictionary's enumeration
        /// order wins.
        /// </summary>
        public string GetMobileDefaultPolicyGuid(Arsenal.Data.MobileDevices.MobileDeviceDAO device)
        {
            switch (device.os_type)
            {
                case "android":
                    // FirstOrDefault returns null when no policy carries the default flag; the
                    // same holds for iOS and the fallback case.
                    return GetPolicies(DBALCache.SiteGuid).Where(x => x.Value.IsAndroidDefault).Select(y => y.Value.GUID).FirstOrDefault();
                case "ios":
                    return GetPolicies(DBALCache.SiteGuid).Where(x => x.Value.IsiOSDefault).Select(y => y.Value.GUID).FirstOrDefault();
                default:
                    return GetPolicies(DBALCache.SiteGuid).Where(x => x.Value.IsAndroidDefault).Select(y => y.Value.GUID).FirstOrDefault();
            }          
        }

        /// <summary>
        /// Any error is logged at verbose level with a message about saving, and null is returned.
        /// </summary>
        public Arsenal.Agent.AgentData GetMobileDeviceById(int deviceId)
        {
            try
            {
                return Dbal.GetMobileAgentByDeviceId(deviceId);
            }
            catch (Exception)
            {
                Logging.Logger.Instance.Verbose("There was a problem saving the mobile device agent for device id {0}", deviceId);
                return null;
            }
        }

        public string SaveAgent(Arsenal.Agent.AgentData agent)
        {
            try
            {
                return Dbal.SaveAgent(agent);
            }
            catch (Exception ex)
            {
                Logging.Logger.Instance.Error("There was a problem saving the mobile device agent: {0}", Arsenal.Utility.GetExMessage(ex));
                return null;
            }
        }

        /// <summary>
        /// There is no error handling here, so exceptions from the data layer reach the caller, as
        /// in GetPolicies.
        /// </summary>
        public Arsenal.Agent.AgentData GetAgentByGuid(string agentGuid)
        {
            return Dbal.GetAgentByGuid(agentGuid);
        }

        public System.Collections.Generic.Dictionary<string, Arsenal.PolicyXmlData> GetPolicies(string siteGuid)
        {
            return Dbal.GetPolicies(siteGuid);
        }

        public void SaveAndroidSignupKeyPolicy(Arsenal.Data.MobileDevices.MobileDeviceAccessCodeDAO accessCode)
        {
            try
            {
                Dbal.SaveAndroidSignupKeyPolicy(accessCode);
            }
            catch (Exception ex)
            {
                Logging.Logger.Instance.Error("There was a problem saving the Android signup key: {0}", Arsenal.Utility.GetExMessage(ex));
            }
        }

        /// <summary>
        /// Returns the key's policy GUID only while that GUID is still among the site's policies. A
        /// null key, an unknown key or a policy that is gone all fall back to the OS default, using
        /// a temporary device that carries only os_type.
        /// </summary>
        public string GetMobilePolicyGuidBySignupKey(string signupKey, string osType)
        {
            if (signupKey != null)
            {
                var accessCode = Dbal.GetAndroidPolicyGuidBySignupKey(signupKey);
                if (accessCode != null)
                {
                    var policies = GetPolicies(DBALCache.SiteGuid).Values;
                    if (policies.Where(x => x.GUID == accessCode.PolicyGuid).ToList().Count > 0)
                        return accessCode.PolicyGuid;
                    else
                        return GetMobileDefaultPolicyGuid(new Arsenal.Data.MobileDevices.MobileDeviceDAO { os_type = osType });
                }
                else
                    return GetMobileDefaultPolicyGuid(new Arsenal.Data.MobileDevices.MobileDeviceDAO { os_type = osType });
            }
            else
                return GetMobileDefaultPolicyGuid(new Arsenal.Data.MobileDevices.MobileDeviceDAO { os_type = osType });
        }

        /// <summary>
        /// Runs in this order: events in chunks, then deferred work, then the agent row. The chunk
        /// size comes straight from VssConfigCache, not from the VSSServiceConfig property. An
        /// exception stops the remaining steps and is only logged.
        /// </summary>
        public void DeleteMobileAgent(string agentGuid)
        {
            try
            {
                int deleteChunkSize = VssConfigCache.Config.ChunkSizeToPurgeAgents;
                Dbal.DeleteAgentEvents(agentGuid, deleteChunkSize);
                Dbal.DeferredWorkPurge(agentGuid, string.Empty);
                Dbal.DeleteMobileAgent(agentGuid);
            }
            catch (Exception ex)
            {
                Logging.Logger.Instance.Error("There was a problem deleting the Android device: {0}", Arsenal.Utility.GetExMessage(ex));
            }
        }

        public void ClearAllAndroidLocationPollingFlags()
        {
            Dbal.ClearAllAndroidLocationPollingFlags();
        }

        public int GetActiveMobileDeviceCount(string siteGuid, Arsenal.Data.AgentDeviceTypeEnum deviceType)
        {
            // Compares each active agent's stored integer device type with the enum's numeric
            // value.
            return Dbal.GetActiveAgents(siteGuid).Where(x => x.Value.DEVICETYPE == (int)deviceType).Count();
        }
    }
}
