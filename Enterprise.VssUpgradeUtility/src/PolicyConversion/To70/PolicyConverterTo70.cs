/*
 * Carries settings forward when a stored policy is upgraded to version 7.0. Convert is the only
 * entry point. For a mobile policy coming from a 6.x version, it parses the pre-upgrade XML into
 * the older policy types and copies their iOS password and Wi-Fi sections into the mobile device
 * section of the live policy object. It then, for every source version and policy type, reloads
 * the patch-management manufacturer and product lists from the database. The policy object is
 * changed in place and nothing is returned, so the caller must save it afterwards.
 */
using System;
using System.Collections.Generic;
using Enterprise.Arsenal;
using Enterprise.VssUpgradeUtility.PolicyConversion;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies;
using Enterprise.Arsenal.Policy.MobilePolicy;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70
{
    public class PolicyConverterTo70 : IUpgradePolicyConverter
    {
        #region IUpgradePolicyConverter Members

        /// <summary>
        /// A new Version object is built on each read, so callers should compare it by value, not
        /// by reference.
        /// </summary>
        public Version ToVersion { get { return new Version(7, 0); } }

        public void Convert(Version fromVersion, string toBeUpgradedPolicyXML, Enterprise.Arsenal.PolicyXmlData policy, IDBAL databaseAccessLayer, ProductCodeEnum fromSKU, ProductCodeEnum toSKU)
        {
            // Only a major version of 6 with policy type 4 takes the mobile migration path; any
            // other combination skips straight to the patch-management refresh.
            if (fromVersion.Major == 6 && policy.PolicyType == 4) // Mobile 
            {
                // The raw XML is parsed again with the To70.Policies types because the live policy
                // object no longer has the iOS-specific sections the old data was stored in.
                Policies.PolicyXmlData policyData = Policies.PolicyXmlData.FromXmlString(toBeUpgradedPolicyXML);
                // The password settings are migrated before Wi-Fi, but the two calls touch
                // separate objects, so their order does not matter.
                MigrateMobilePolicyPasswordSettings(policy.MobileDeviceManagement.PasswordPolicyXml, policyData.iOSDeviceManagement.PasswordPolicyXml);
                MigrateMobilePolicyWifiSettings(policy.MobileDeviceManagement.WiFiPoliciesXml, policyData.iOSDeviceManagement.WiFiPoliciesXml);
            }

            // Re-set the Manufacturers and Products to fix database integrity issue
            policy.PatchManagement.UpdateManufacturers(databaseAccessLayer.GetAllPatchManufacturers(false), false);
            policy.PatchManagement.UpdateProducts(databaseAccessLayer.GetAllPatchProducts(false), false);
        }

        /// <summary>
        /// Converts each old iOS Wi-Fi entry into the current type, one for one. New entries are
        /// appended to whatever the target list already holds; nothing is cleared or checked for
        /// duplicates. An empty source list leaves the target unchanged.
        /// </summary>
        private void MigrateMobilePolicyWifiSettings(WiFiPoliciesXmlData wiFiPoliciesXmlData, IOSWiFiPoliciesXmlData iOSWiFiPoliciesXmlData)
        {
            foreach (IOSWiFiPolicyXmlData iosWiFiPolicy in iOSWiFiPoliciesXmlData.List)
            {
                wiFiPoliciesXmlData.List.Add(new WiFiPolicyXmlData
                {
                    AutoJoin = iosWiFiPolicy.AutoJoin,
                    HiddenNetwork = iosWiFiPolicy.HiddenNetwork,
                    Password = iosWiFiPolicy.Password,
                    PayloadDescription = iosWiFiPolicy.PayloadDescription,
                    PayloadDisplayName = iosWiFiPolicy.PayloadDisplayName,
                    PayloadIdentifier = iosWiFiPolicy.PayloadIdentifier,
                    PayloadType = iosWiFiPolicy.PayloadType,
                    PayloadUUID = iosWiFiPolicy.PayloadUUID,
                    PayloadVersion = iosWiFiPolicy.PayloadVersion,
                    ProxyPACURLPolicy = iosWiFiPolicy.ProxyPACURLPolicy,
                    ProxyPasswordPolicy = iosWiFiPolicy.ProxyPasswordPolicy,
                    ProxyServerPolicy = iosWiFiPolicy.ProxyServerPolicy,
                    ProxyServerPortPolicy = iosWiFiPolicy.ProxyServerPortPolicy,
                    ProxyUsernamePolicy = iosWiFiPolicy.ProxyUsernamePolicy,
                    ServiceSetIdentifier = iosWiFiPolicy.ServiceSetIdentifier,
                    WiFiEncryptionType = (Enterprise.Arsenal.Policy.MobilePolicy.Enums.WiFiEncryptionType)iosWiFiPolicy.WiFiEncryptionType,
                    WiFiProxyType = (Enterprise.Arsenal.Policy.MobilePolicy.Enums.WiFiProxyType)iosWiFiPolicy.WiFiProxyType
                });
            }
        }

        /// <summary>
        /// Overwrites the current password settings field by field with the old iOS values. Fields
        /// of the target that are not assigned here keep whatever values they already had.
        /// </summary>
        private void MigrateMobilePolicyPasswordSettings(PasswordPolicyXmlData passwordPolicyXmlData, IOSPasswordPolicyXmlData iOSPasswordPolicyXmlData)
        {
            passwordPolicyXmlData.allowSimplePolicy = iOSPasswordPolicyXmlData.allowSimplePolicy;
            passwordPolicyXmlData.EnableMaxFailedAttempts = iOSPasswordPolicyXmlData.EnableMaxFailedAttempts;
            passwordPolicyXmlData.EnableMaxPasscodeAgeInDays = iOSPasswordPolicyXmlData.EnableMaxPasscodeAgeInDays;
            passwordPolicyXmlData.EnableMinNonAlphanumericChars = iOSPasswordPolicyXmlData.EnableMinNonAlphanumericChars;
            passwordPolicyXmlData.EnableMinPasscodeLength = iOSPasswordPolicyXmlData.EnableMinPasscodeLength;
            passwordPolicyXmlData.forcePIN = iOSPasswordPolicyXmlData.forcePIN;
            passwordPolicyXmlData.maxFailedAttemptsPolicy = iOSPasswordPolicyXmlData.maxFailedAttemptsPolicy;
            passwordPolicyXmlData.maxGracePeriod = iOSPasswordPolicyXmlData.maxGracePeriod;
            passwordPolicyXmlData.maxInactivity = iOSPasswordPolicyXmlData.maxInactivity;
            passwordPolicyXmlData.maxPINAgeInDaysPolicy = iOSPasswordPolicyXmlData.maxPINAgeInDaysPolicy;
            passwordPolicyXmlData.minComplexCharsPolicy = iOSPasswordPolicyXmlData.minComplexCharsPolicy;
            passwordPolicyXmlData.minLengthPolicy = iOSPasswordPolicyXmlData.minLengthPolicy;
            passwordPolicyXmlData.PayloadDescription = iOSPasswordPolicyXmlData.PayloadDescription;
            passwordPolicyXmlData.PayloadDisplayName = iOSPasswordPolicyXmlData.PayloadDisplayName;
            passwordPolicyXmlData.PayloadIdentifier = iOSPasswordPolicyXmlData.PayloadIdentifier;
            passwordPolicyXmlData.PayloadType = iOSPasswordPolicyXmlData.PayloadType;
            passwordPolicyXmlData.PayloadUUID = iOSPasswordPolicyXmlData.PayloadUUID;
            passwordPolicyXmlData.PayloadVersion = iOSPasswordPolicyXmlData.PayloadVersion;
            passwordPolicyXmlData.requireAlphanumericPolicy = iOSPasswordPolicyXmlData.requireAlphanumericPolicy;
        }
        #endregion
    }
}
