using Enterprise.Arsenal.AccessControl;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace ZENVIVIO.Business.ServiceLibrary.AccessControl
{
    /// <summary>
    /// Contains access control information for Users.
    /// </summary>
    public class AccessControlList : IAccessControlList
    {
        private object syncObject;
        private Dictionary<string, UserAccessControlList> _uacl;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessControlList" /> class.
        /// </summary>
        public AccessControlList()
        {
            syncObject = new object();
            _uacl = new Dictionary<string, UserAccessControlList>();

            // Register cache for the OnVssConfigChanged event.
            Configuration.VssConfigCache.VssConfigChanged += OnVssConfigChanged;
        }

        /// <summary>
        /// Refreshes cached information about a specific user or all users in the list who have non-admin access control information.
        /// </summary>
        public void OnVssConfigChanged()
        {
            // Runs on the config-change event thread while GetUACL may be reading or adding
            // entries, so both paths share the same lock.
            lock (syncObject)
            {
                // Add all users who do not have local admin privileges that have been updated since the last update.
                List<String> staleRecords = new List<string>();

                //Determine if any users configuration has changed 
                foreach (UserAccessControlList uacl in _uacl.Values.Where(u => !u.IsLocalAdmin))
                {
                    // This match is case-sensitive, while GetUACL matches on upper-cased names, so
                    // a name differing only in case never matches and is dropped on every config
                    // change.
                    var console_user = Configuration.VssConfigCache.Config.ConsoleUsers.Where(c => c.UserName == uacl.UserName).FirstOrDefault();

                    // CreatedAt is the UtcNow stamp taken when the entry was built, so it equals
                    // LastChangedAt only if the settings carry exactly that value; otherwise the
                    // entry is dropped on every change and rebuilt on next access.
                    if (console_user == null || console_user.LastChangedAt != uacl.CreatedAt)
                    {
                        staleRecords.Add(uacl.UserName);
                    }
                }

                foreach (String stale_record in staleRecords)
                {
                    _uacl.Remove(stale_record);
                }
            }
        }

        /// <summary>
        /// Returns the cached rights of the impersonated caller, building and caching them on first
        /// use.
        /// </summary>
        public UserAccessControlList GetUACL()
        {
            // Passing true returns null when the thread is not impersonating, instead of falling
            // back to the process identity.
            WindowsIdentity identity = null;
            try
            {
                identity = WindowsIdentity.GetCurrent(true);
            }
            catch (NotImplementedException)
            {
                // Mono has no thread impersonation (nor a securable tcp channel): the caller is
                // served under the service's own identity.
                identity = WindowsIdentity.GetCurrent();
            }

            if (identity != null)
            {
                WindowsPrincipal principalo = new WindowsPrincipal(identity);
                // Keys are upper-cased so that differently cased logins share one cache entry.
                string userName = principalo.Identity.Name.ToUpper();
                // The check and the add happen under one lock, so two requests for the same user
                // cannot both add and make Add throw on a duplicate key.
                lock (syncObject)
                {
                    //If the user is not currently in the cache, then they will be added
                    if (!_uacl.ContainsKey(userName))
                    {

                        bool isAdmin = false;

                        // A user with no stored settings gets Read at site level and an empty
                        // policy map.
                        AccessLevelEnum siteLevelPermission = AccessLevelEnum.ReadOnly;
                        Dictionary<string, AccessLevelEnum> policyLevelPermissions = new Dictionary<string, AccessLevelEnum>();
                        if (principalo.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            // Users with local admin have full access to all policies
                            siteLevelPermission = AccessLevelEnum.ReadWrite;
                            isAdmin = true;
                            // The policy list is read once here, so policies added later are
                            // missing from a cached admin entry until it is removed.
                            foreach (string policyGuid in ZENVIVIO.Business.ServiceLibrary.Policy.PolicyListCache.Instance.GUIDs)
                            {
                                policyLevelPermissions.Add(policyGuid, AccessLevelEnum.ReadWrite);
                            }
                        }
                        else
                        {
                            // SiteLevelAccessID, PolicyLevelAccessID and AccessLevelID below are
                            // cast to the enum without range checks, so an unknown ID yields an
                            // undefined enum value.
                            var consoleUser = Configuration.VssConfigCache.Config.ConsoleUsers.Where(c => c.UserName.ToUpper() == userName).FirstOrDefault();
                            if (consoleUser != null)
                            {
                                siteLevelPermission = (AccessLevelEnum)consoleUser.SiteLevelAccessID;
                                AccessLevelEnum policyLevelPermission = (AccessLevelEnum)consoleUser.PolicyLevelAccessID;

                                // End users can specify their level new permissions for individual policies
                                foreach (string policyGuid in ZENVIVIO.Business.ServiceLibrary.Policy.PolicyListCache.Instance.GUIDs)
                                {
                                    // Undefined at policy level means each policy uses its own
                                    // stored level, and Read where none is stored; any other value
                                    // applies to every policy.
                                    if (policyLevelPermission == AccessLevelEnum.None)
                                    {
                                        AccessLevelEnum individualPolicyPermission = AccessLevelEnum.ReadOnly; // Default to read access
                                        var policyPermission = consoleUser.Policies.Where(p => p.PolicyGuid == policyGuid).FirstOrDefault();
                                        if (policyPermission != null)
                                        {
                                            individualPolicyPermission = (AccessLevelEnum)policyPermission.AccessLevelID;
                                        }
                                        policyLevelPermissions.Add(policyGuid, individualPolicyPermission);
                                    }
                                    else
                                    {
                                        policyLevelPermissions.Add(policyGuid, policyLevelPermission);
                                    }
                                }
                            }
                        }

                        // The build time is stored as CreatedAt, which OnVssConfigChanged compares
                        // against the settings' change time.
                        var userAccessControlList = new UserAccessControlList(userName, siteLevelPermission, policyLevelPermissions, DateTime.UtcNow, isAdmin);
                        _uacl.Add(userName, userAccessControlList);

                        return userAccessControlList;
                    }
                    else
                    {
                        return _uacl[userName];
                    }
                }
            }
            else
            {
                Logger.Instance.Error("Can't get user access control list for a thread that is not impersonating.");
                throw new InvalidOperationException("Current thread is not impersonating.");
            }
        }
    }
}
