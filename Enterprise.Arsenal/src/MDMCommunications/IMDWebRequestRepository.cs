/*
 * Declares the web calls to the mobile device management server: building an HTTP request for a
 * URI, creating and updating accounts and signup keys, reading devices, groups, activity and
 * location, and sending commands such as lock, wipe, alarm and passcode clearing. Apart from
 * CreateMDMRequest and CreateZenvivioMobileServicesAccount, every method takes an access token.
 * Android and iOS commands are separate methods: most return bool, while iOS locking and policy
 * updates return IOSMobileResponse.
 */
using System;
using System.Net;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.MDMCommunications.Enums;

using System.Collections.Generic;
namespace Enterprise.Arsenal.MDMCommunications
{
    public interface IMDWebRequestRepository
    {
        string baseURL { get; set; }
        HttpWebRequest CreateMDMRequest (string uri);
        MobileDeviceAccountDAO CreateZenvivioMobileServicesAccount(string licenseKey);
        MobileDeviceAccountDAO GenerateDeviceSignupKey(string accessToken, int groupId, DateTime expirationDate, AgentDeviceTypeEnum deviceType);
        AndroidScanActivities GetActivityForDevice(int deviceId, string filterCategory, string occurredSince, string accessToken);
        AndroidDeviceList GetMobileDevices(int accountId, string accessToken);
        AndroidGoupList GetAndroidGroups(string accessToken);
        AndroidLocationDAO GetDeviceLastLocation(string accessToken, int deviceId);
        string licenseKey { get; set; }
        bool mdmAddVSStoExistingAccount(string accessToken, string groupName);
        MobileDeviceAccountDAO ObtainVSSGroupID(string accessToken, string vssName);
        MobileDeviceAccountDAO UpdateVSSGroupID(int groupID, string accessToken, string vssName);
        bool SendLocateNowDirectiveToVMServer(string accessToken, int deviceId);
        MobileDeviceAccountDAO UpdateLicenseKey(int accountId, string newLicenseKey, string accessToken);
        /// <summary>
        /// Takes a list of device ids, so one configuration goes to several Android devices in a
        /// single call.
        /// </summary>
        AndroidConfigurationDAO UpdateAndroidDeviceConfiguration(List<int> deviceIds, AndroidConfigurationDAO deviceConfig, string accessToken);
        /// <summary>
        /// The IOSRequestType argument says which kind of request this call carries along with the
        /// policy data.
        /// </summary>
        IOSMobileResponse UpdateiOSPolicy(MobileXmlData policy, int deviceId, string accessToken, IOSRequestType requestType);
        MobileDeviceDAO DeactivateAndroidDevice(int deviceId, string accessToken);
        MobileDeviceDAO SendAlarmNotifiction(int deviceId, string accessToken);
        bool WipeAndroidDevice(string accessToken, int deviceId);
        IOSMobileResponse LockiOsDevice(int deviceId, string accessToken);
        bool LockAndroidDevice(int deviceID, string accessToken);
        bool WipeiOSDevice(int deviceId, string accessToken);
        /// <summary>
        /// Argument order differs between members: some take the access token first, others the
        /// device id. The two are string and int, so a swapped call fails to compile.
        /// </summary>
        bool ClearPasscodeForAndroidDevice(string accessToken, int deviceID);
        bool ClearPasscodeForiOSDevice(string accessToken, int deviceID);
    }
}
