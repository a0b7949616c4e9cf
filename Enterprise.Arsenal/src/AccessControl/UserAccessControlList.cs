using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.AccessControl
{
    /// <summary>
    /// Access control list.
    /// </summary>
    [Serializable]
    public class UserAccessControlList
    {
        /// <summary>
        /// Lookups use whatever key comparer the caller's dictionary was built with. With the
        /// default comparer, a policy GUID must match its key exactly, including letter case and
        /// format.
        /// </summary>
        Dictionary<string, AccessLevelEnum> _policyAccessList = null;

        /// <summary>
        /// Creates an access control list for a user.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="siteAccess"></param>
        /// <param name="policyAccessList"></param>
        /// <param name="createdAt"></param>
        /// <param name="isLocalAdmin"></param>
        public UserAccessControlList(string userName, AccessLevelEnum siteAccess,
            Dictionary<string, AccessLevelEnum> policyAccessList, DateTime createdAt, bool isLocalAdmin)
        {
            // Upper-casing means "jdoe" and "JDOE" yield the same UserName. The upper-casing uses
            // the current culture, and a null userName throws a NullReferenceException.
            UserName = userName.ToUpper();
            SiteAccess = siteAccess;
            // The dictionary is kept by reference, not copied, so later changes the caller makes
            // to it show up here. If it is null, policy lookups throw unless SiteAccess is
            // ReadWrite.
            _policyAccessList = policyAccessList;
            CreatedAt = createdAt;
            IsLocalAdmin = isLocalAdmin;
        }

        /// <summary>
        /// User's name.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Access level for the site.
        /// </summary>
        public AccessLevelEnum SiteAccess { get; private set; }

        /// <summary>
        /// Time and date the ACL was created.
        /// </summary>
        public DateTime CreatedAt { get; private set; }
        /// <summary>
        /// returns true if user is a member of the local administrators group
        /// </summary>
        public bool IsLocalAdmin { get; private set; }

        /// <summary>
        /// Retrieves the access level for the specified IMS Policy GUID.
        /// </summary>
        /// <param name="policyGuid">The GUID of the IMS Policy.</param>
        /// <returns>The access level for the specified IMS Policy.</returns>
        public AccessLevelEnum GetPolicyAccess(string policyGuid)
        {
            // If user has site level read-write then they have read-write for all policies
            if (SiteAccess == AccessLevelEnum.ReadWrite)
                return AccessLevelEnum.ReadWrite;

            // If user doesn't have site level read-write then check the policy-specific access list
            if (_policyAccessList.ContainsKey(policyGuid))
                return _policyAccessList[policyGuid];

            // If policy-specific ACL isn't specified, the user has no access
            return AccessLevelEnum.None;
        }

        /// <summary>
        /// Returns true if the user can write the policy.
        /// </summary>
        /// <param name="policyGuid"></param>
        public bool CanWritePolicy(string policyGuid)
        {
            // Site-level ReadWrite short-circuits here, so the policy list is never consulted for
            // site writers.
            return (SiteAccess == AccessLevelEnum.ReadWrite)
                   || (GetPolicyAccess(policyGuid) == AccessLevelEnum.ReadWrite);
        }

        /// <summary>
        /// Can this user write any policy.
        /// </summary>
        public bool CanWriteAPolicy()
        {
            // An empty policy list gives false unless SiteAccess is ReadWrite. Only entries equal
            // to ReadWrite count, so a list of lesser levels also gives false.
            return (SiteAccess == AccessLevelEnum.ReadWrite)
                   || (_policyAccessList.Values.Where(a => a == AccessLevelEnum.ReadWrite).Count() > 0);
        }
    }
}
