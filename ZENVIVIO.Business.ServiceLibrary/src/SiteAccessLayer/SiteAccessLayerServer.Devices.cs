/*
 * Gives the site access layer its mobile device, Active Directory and device control entry points.
 * Most mobile device calls pass straight to DBAL or to MobileDeviceServiceController.Instance, and
 * the calls that act on a device also pass CurrentUserID so the controller gets the acting user.
 * The Active Directory calls search the domain this machine is joined to. IsLocalVSS compares the
 * given addresses with this machine's own interface addresses. The device control and URL entries
 * do no work: one logs and returns an empty string, and the other two throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Xml.Serialization;
using Enterprise.Arsenal;
using Enterprise.Arsenal.AccessControl;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.ComputerDiscovery;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Policy.DeviceControl;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Entities.DTOs;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.MDMCommunications;
using ZENVIVIO.Foundation.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Mobile devices, Active Directory, device control and web filtering.
    /// </summary>
    public partial class SiteAccessLayerServer
    {
        #region Mobile devices

        /// <summary>
        /// Saving and reading locations and signup key policies go straight to the database layer,
        /// with no controller and no user ID.
        /// </summary>
        public void SaveDeviceLocation(AndroidLocationDAO location)
        {
            DBAL.SaveDeviceLocation(location);
        }

        public void SaveAndroidSignupKeyPolicy(MobileDeviceAccessCodeDAO accessCode)
        {
            DBAL.SaveAndroidSignupKeyPolicy(accessCode);
        }

        public AndroidLocationDAO GetDeviceLocationByGuid(string agentGuid)
        {
            return DBAL.GetDeviceLocationByGuid(agentGuid);
        }

        public MobileDeviceAccountDAO GetMobileDeviceSignupKey(string policyGuid, AgentDeviceTypeEnum deviceType)
        {
            return MobileDeviceServiceController.Instance.GetMobileDeviceSignupKey(policyGuid, deviceType);
        }

        public void RefreshMobileData()
        {
            MobileDeviceServiceController.Instance.Refresh();
        }

        public void GetCurrentDeviceLocation(string agentGuid)
        {
            // The request goes to the controller together with the console user's ID. Nothing
            // comes back here, so any location that arrives later is read through
            // GetDeviceLocationByGuid.
            MobileDeviceServiceController.Instance.GetCurrentDeviceLocation(agentGuid, CurrentUserID);
        }

        public void ActivateDeviceAlarm(string agentGuid)
        {
            MobileDeviceServiceController.Instance.ActivateDeviceAlarm(agentGuid, CurrentUserID);
        }

        public void WipeAndroidDevice(string agentGuid)
        {
            MobileDeviceServiceController.Instance.WipeAndroidDevice(agentGuid, CurrentUserID);
        }

        public void WipeIOSDevice(string agentGuid)
        {
            MobileDeviceServiceController.Instance.WipeiOSDevice(agentGuid, CurrentUserID);
        }

        public void LockiOSDevice(string agentGuid)
        {
            MobileDeviceServiceController.Instance.LockiOSDevice(agentGuid, CurrentUserID);
        }

        public bool LockAndroidDevice(string agentGuid)
        {
            // Unlike the iOS lock and the wipes, this call and ClearPasscodeForDevice hand the
            // controller's bool back to the console.
            return MobileDeviceServiceController.Instance.LockAndroidDevice(agentGuid, CurrentUserID);
        }

        public bool ClearPasscodeForDevice(string agentGuid)
        {
            return MobileDeviceServiceController.Instance.ClearPasscodeForDevice(agentGuid, CurrentUserID);
        }

        public void UpdateAndroidPolicy(PolicyXmlData policy, List<int> deviceIDs)
        {
            // No user ID is passed for policy pushes, unlike the device actions above.
            MobileDeviceServiceController.Instance.UpdateAndroidPolicy(policy, deviceIDs);
        }

        public void UpdateIOSPolicy(PolicyXmlData policy, List<int> affectedDeviceIds)
        {
            MobileDeviceServiceController.Instance.UpdateiOSPolicy(policy, affectedDeviceIds);
        }

        /// <summary>
        /// The console names the devices by agent GUID; the mobile server knows them by device ID.
        /// </summary>
        public void DeactivateDevices(List<string> agentGuids)
        {
            // A GUID that GetAgentByGuid cannot resolve is dropped without notice, so the list
            // sent on can be shorter than the input. Duplicates are kept, and an empty input still
            // reaches the controller as an empty list.
            var deviceIds = agentGuids
                .Select(agentGuid => DBAL.GetAgentByGuid(agentGuid))
                .Where(agent => agent != null)
                .Select(agent => agent.DEVICEID)
                .ToList();

            MobileDeviceServiceController.Instance.DeactivateDevices(deviceIds, CurrentUserID);
        }

        public bool CanAddEvaluationModeMobileAgents(AgentDeviceTypeEnum deviceType)
        {
            return MobileDeviceServiceController.Instance.CanAddEvaluationModeMobileAgents(deviceType);
        }

        #endregion Mobile devices

        #region Network and Active Directory

        public List<string> GetDomains()
        {
            return new NetworkComputerDiscoverer().GetDomains();
        }

        public bool IsVSSOnDomain()
        {
            try
            {
                // Any exception is taken to mean this machine is not on a domain, including the
                // one raised when it is not joined to a domain or no domain can be reached.
                Domain.GetComputerDomain();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("The VSS is not on a domain. Ex: {0}", Utility.GetExMessage(ex));
                return false;
            }
        }

        /// <summary>
        /// True when either address is one of this machine's own addresses.
        /// </summary>
        public bool IsLocalVSS(string ipAddress, string ipv6Address)
        {
            // Addresses are collected from every network interface whether it is up or down, and
            // IPv4 and IPv6 addresses go into the same list.
            var localAddresses = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(ni => ni.GetIPProperties().UnicastAddresses)
                .Select(ua => ua.Address)
                .ToList();

            foreach (var address in new[] { ipAddress, ipv6Address })
            {
                IPAddress parsed;
                if (!string.IsNullOrEmpty(address) && IPAddress.TryParse(address, out parsed)
                    && (IPAddress.IsLoopback(parsed) || localAddresses.Any(a => a.Equals(parsed))))
                {
                    return true;
                }
            }

            return false;
        }

        public List<ActiveDirectoryEntity> GetADGroupsOrUsers(bool getGroups)
        {
            // Like GetADGroupsAndUsers, this does not catch errors. On a machine with no domain it
            // throws, so callers can check IsVSSOnDomain first.
            return SearchActiveDirectory(getGroups ? ADEntityTypeEnum.Group : ADEntityTypeEnum.User);
        }

        public List<ActiveDirectoryEntity> GetADGroupsAndUsers()
        {
            // Groups come first and users are appended to the same list. The two searches run one
            // after the other, and no entries are merged or removed.
            var entities = SearchActiveDirectory(ADEntityTypeEnum.Group);
            entities.AddRange(SearchActiveDirectory(ADEntityTypeEnum.User));
            return entities;
        }

        /// <summary>
        /// Lists the groups or the users of the domain this machine belongs to, with their SIDs.
        /// </summary>
        private static List<ActiveDirectoryEntity> SearchActiveDirectory(ADEntityTypeEnum entityType)
        {
            var entities = new List<ActiveDirectoryEntity>();
            // Users must match both the person category and the user class. This leaves out
            // computer accounts, which also have the user class.
            var filter = entityType == ADEntityTypeEnum.Group
                ? "(objectCategory=group)"
                : "(&(objectCategory=person)(objectClass=user))";

            // GetComputerDomain throws when no domain can be found. Here that exception is not
            // caught and reaches the caller.
            using (var root = Domain.GetComputerDomain().GetDirectoryEntry())
            using (var searcher = new DirectorySearcher(root, filter, new[] { "name", "objectSid" }))
            {
                // A nonzero page size makes the search fetch results in pages, so the server's
                // per-query size limit does not cut the list short.
                searcher.PageSize = 1000;
                using (var results = searcher.FindAll())
                {
                    foreach (SearchResult result in results)
                    {
                        // Entries missing a name or a SID are skipped rather than added with empty
                        // values.
                        if (result.Properties["name"].Count == 0 || result.Properties["objectSid"].Count == 0)
                        {
                            continue;
                        }

                        // The binary objectSid is turned into its string form (S-1-...) starting
                        // at byte offset 0, and Type stores the enum's integer value.
                        entities.Add(new ActiveDirectoryEntity
                        {
                            Type = (int)entityType,
                            Name = (string)result.Properties["name"][0],
                            SID = new SecurityIdentifier((byte[])result.Properties["objectSid"][0], 0).Value
                        });
                    }
                }
            }

            return entities;
        }

        #endregion Network and Active Directory

        #region Device control and web filtering

        /// <summary>
        /// The site keeps what a recovery starts from (DBAL.GetDeviceControlOtherBlob: the blob of
        /// the medium's SXS_EVENT_MEDIUM_ENCRYPTED event), not how the agent's device control
        /// engine derives the passphrase from it and the security code; the empty result is what
        /// the console reports as a failed recovery.
        /// </summary>
        public string GenerateDeviceControlPassphrase(string securityCode, string encryptedMediumID)
        {
            // Each call logs at Error level and gives back the empty string. The security code is
            // not logged; only the medium ID is.
            Logger.Instance.Error("Device control passphrase recovery is not available on this site. EncryptedMediumID: {0}", encryptedMediumID);
            return string.Empty;
        }

        /// <summary>
        /// The request code carries the request time (Base64 of 12 bytes, the first 8 the seconds
        /// since 1970) and the console takes a 32-character answer; how the agent's device control
        /// engine seals and checks that answer is not held by this site.
        /// </summary>
        public string GenerateTemporaryAuthorizationCode(UInt32 deviceType, ExclusionXmlData exclusion, UInt32 days, UInt32 hours, string requestCode)
        {
            // Every call throws, so a console that asks for a code gets NotSupportedException and
            // no code.
            throw new NotSupportedException("Temporary device control authorization is not available on this site.");
        }

        /// <summary>
        /// The console matches the answer against the category IDs of WEB_CATEGORY_LOOKUP
        /// (URL_STATUS_API_ID); the URL status service that rates a URL is named by no code or
        /// setting of this site.
        /// </summary>
        public List<string> GetCategoriesForURL(string url)
        {
            // Every call throws NotSupportedException, so no category list is ever returned.
            throw new NotSupportedException("URL categorization is not available on this site.");
        }

        #endregion Device control and web filtering
    }
}
