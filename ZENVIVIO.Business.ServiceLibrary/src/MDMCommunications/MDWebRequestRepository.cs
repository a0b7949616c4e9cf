/*
 * Sends management commands and queries to a mobile device server over HTTP and turns its JSON
 * replies into response objects. Every request is built by CreateMDMRequest, which adds the
 * application-id header, a form content type and an optional proxy; the verb helpers then set the
 * method. Most Android operations put their data in the URL query and go through
 * HandleHTTPResponse with the access-token header. iOS operations instead build a JSON command
 * with FormatiOSConfigJsonString and POST it to the server's iMDM queue. Each public call
 * overwrites baseURL before sending, so that property holds only the URL prefix built by the most
 * recent call.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using Enterprise.Logging;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Data.Extensions;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.MDMCommunications.Enums;
using Enterprise.Arsenal.MDMCommunications;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.MobilePolicy;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using System.Globalization;
using System.Text;

namespace ZENVIVIO.Business.ServiceLibrary.MDMCommunications
{
    /// <summary>
    /// Most public methods catch failures themselves and report them through SuccessfulRequest,
    /// code and message on the returned object. A few methods let exceptions reach the caller
    /// instead.
    /// </summary>
    public class MDWebRequestRepository : IMDWebRequestRepository
    {
        /// <summary>
        /// Built as a single "Name:value" string because it is passed to
        /// WebHeaderCollection.Add(string), which splits on the colon. The configured application
        /// id is read once, when the instance is constructed.
        /// </summary>
        private string _sourceIdentifier = "X-ZenvivioMobile-Application-Id" + ":" + VssConfigCache.Config.ZenvivioMobileApplicationId;
        private const string CONTENT_TYPE_HEADER = "application/x-www-form-urlencoded";
        /// <summary>
        /// Format template. {0} is replaced by the caller's access token each time a request is
        /// sent.
        /// </summary>
        private string _accessTokenHeader = "X-Vipremobile-Access-Token:{0}";

        /// <summary>
        /// Captured at construction, so a later change to the configuration cache does not affect
        /// an existing instance.
        /// </summary>
        private string _serverUrl = VssConfigCache.Config.ZenvivioMobileServerURL;

        /// <summary>
        /// Public and shared by every call on the instance. Each method assigns it before building
        /// its request, and some methods then append a query string to a separate local URL.
        /// </summary>
        public string baseURL { get; set; }
        public string licenseKey { get; set; }

        /// <summary>
        /// Chooses the request builder in HandleHTTPResponse. Any value other than GET or PUT falls
        /// into the default branch, which builds a POST.
        /// </summary>
        private enum RequestType
        {
            POST,
            GET,
            PUT
        }

        public MDWebRequestRepository()
        {
        }

        /// <summary>
        /// Common base for every outgoing request. The verb helpers and the iOS path may change the
        /// method and content type after this returns.
        /// </summary>
        public HttpWebRequest CreateMDMRequest(string uri)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);
            request.Headers.Add(_sourceIdentifier);
            request.ContentType = CONTENT_TYPE_HEADER;
            // A proxy is attached only when configuration asks for one. Otherwise HttpWebRequest
            // keeps its default proxy behaviour.
            if (VssConfigCache.Config.ProxyParameters.UseProxy)
            {
                request.Proxy = WebProxyHelper.CreateWebProxy(new Uri(uri), VssConfigCache.Config.ProxyParameters);
            }
            return request;
        }

        private HttpWebRequest CreatePUT(string uri)
        {
            HttpWebRequest request = CreateMDMRequest(uri);
            request.Method = "PUT";
            // Declares an empty body. These PUT commands carry all their data in the URL, and
            // nothing is ever written to the request stream.
            request.ContentLength = 0;
            return request;
        }
        private HttpWebRequest CreateGET(string uri)
        {
            HttpWebRequest request = CreateMDMRequest(uri);
            request.Method = "GET";
            return request;
        }
        private HttpWebRequest CreatePOST(string uri)
        {
            HttpWebRequest request = CreateMDMRequest(uri);
            request.Method = "POST";
            return request;
        }

        /// <summary>
        /// POSTs the license key in the query string and treats only 201 Created as success. The
        /// returned object carries either the parsed account or the failure status and message.
        /// </summary>
        public MobileDeviceAccountDAO CreateZenvivioMobileServicesAccount(string licenseKey)
        {
            Stream receiveStream;

            MobileDeviceAccountDAO resultObj = new MobileDeviceAccountDAO();

            this.baseURL = _serverUrl + "/v3/accounts";

            string Url = String.Format("{0}?license_key={1}", Uri.EscapeUriString(this.baseURL), licenseKey);

            HttpWebRequest requestObj = CreatePOST(Url);

            try
            {
                // GetResponse throws WebException for HTTP error statuses and for transport
                // failures, so only 2xx and 3xx responses reach the check below.
                HttpWebResponse serviceResponse = (HttpWebResponse)requestObj.GetResponse();

                // A 200 OK or any other non-error status is closed without parsing, and
                // SuccessfulRequest keeps whatever value the new object had.
                if (serviceResponse.StatusCode == HttpStatusCode.Created)
                {
                    receiveStream = serviceResponse.GetResponseStream();
                    resultObj = ExtractMobileDeviceDataFromJSON<MobileDeviceAccountDAO>(new MobileDeviceAccountDAO(), receiveStream);
                    resultObj.SuccessfulRequest = true;
                }
                serviceResponse.Close();
            }
            catch (WebException ex)
            {
                // An HTTP error status (for example 404) arrives with Response set. The status
                // number and description are copied, and the response is closed to release the
                // connection. A network-level failure has no Response, so only the exception text
                // is kept.
                if (ex.Response != null)
                {
                    resultObj.code = (Int32)((HttpWebResponse)ex.Response).StatusCode;
                    resultObj.message = ((HttpWebResponse)ex.Response).StatusDescription;
                    ex.Response.Close();
                }
                else
                {
                    resultObj.message = Enterprise.Arsenal.Utility.GetExMessage(ex);
                }
                resultObj.SuccessfulRequest = false;
            }
            catch (Exception ex)
            {
                // Non-web failures, such as malformed JSON in the body, are logged here rather
                // than rethrown.
                Logger.Instance.Error("There was an error creating Zenvivio Mobile Server account: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                resultObj.SuccessfulRequest = false;
            }

            return resultObj;
        }

        public MobileDeviceAccountDAO UpdateVSSGroupID(Int32 groupID, string accessToken, string vssName)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();

            // Example: groupID 42 and vssName "east" give "<server>/v3/groups/42?name=east", which
            // is sent as a PUT.
            this.baseURL = String.Format("{0}{1}{2}?name={3}", _serverUrl, "/v3/groups", "/" + groupID, vssName);

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error getting group ID from Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        public MobileDeviceAccountDAO ObtainVSSGroupID(string accessToken, string vssName)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();

            // Sent as a POST to the groups collection with the name in the query. Both 200 and 201
            // count as success in HandleHTTPResponse.
            this.baseURL = _serverUrl + "/v3/groups" + "?name=" + vssName;

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, this.baseURL, accessToken, RequestType.POST);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error getting group ID from Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        public MobileDeviceAccountDAO UpdateLicenseKey(Int32 accountId, string newLicenseKey, string accessToken)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();

            this.baseURL = String.Format("{0}/v3/accounts/{1}", _serverUrl, accountId);

            // Only the path and the new key are escaped here. The account id is formatted straight
            // into the path.
            string Url = String.Format("{0}?license_key={1}", Uri.EscapeUriString(this.baseURL), Uri.EscapeUriString(newLicenseKey));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, Url, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, String.Format("Error updating license key for account id: {0} Error:{1}", accountId, Enterprise.Arsenal.Utility.GetExMessage(ex)));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// Returns null unless the server answers 200 OK. Web failures are logged and rethrown, so
        /// callers must handle both outcomes.
        /// </summary>
        public AndroidGoupList GetAndroidGroups(string accessToken)
        {
            Stream receiveStream;
            AndroidGoupList respObj = null;

            // The host comes from this literal, not from the configured _serverUrl.
            this.baseURL = "http://mdm-server.example" + "/v3/groups";

            try
            {
                HttpWebRequest requestObj = CreateGET(this.baseURL);

                // The token header must be added before GetResponse, because request headers are
                // fixed once the request is sent.
                requestObj.Headers.Add(String.Format(_accessTokenHeader, accessToken));

                HttpWebResponse serviceResponse = (HttpWebResponse)requestObj.GetResponse();

                if (serviceResponse.StatusCode == HttpStatusCode.OK)
                {

                    receiveStream = serviceResponse.GetResponseStream();
                    respObj = ExtractMobileDeviceDataFromJSON<AndroidGoupList>(new AndroidGoupList(), receiveStream);
                    respObj.SuccessfulRequest = true;
                }
                serviceResponse.Close();
            }
            catch (WebException ex)
            {
                Logger.Instance.Error(ex, "Error obtaining groups");
                throw;
            }

            return respObj;
        }

        public AndroidScanActivities GetActivityForDevice(int deviceId, string filterCategory, string occurredSince, string accessToken)
        {
            AndroidScanActivities respObj = new AndroidScanActivities();
            baseURL = _serverUrl + string.Format("/v3/devices/{0}/activities", deviceId);
            // Example: deviceId 7 gives "<server>/v3/devices/7/activities?occurred_since=<escaped
            // value>&category=security_scan_event". The category value is always this fixed
            // literal.
            string Url = string.Format("{0}?occurred_since={1}&category={2}", Uri.EscapeUriString(baseURL), Uri.EscapeUriString(occurredSince), "security_scan_event");

            try
            {
                respObj = HandleHTTPResponse<AndroidScanActivities>(respObj, Url, accessToken, RequestType.GET);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, string.Format("Could not get activity for Android deviceID: {0} with error: {1}", deviceId, Enterprise.Arsenal.Utility.GetExMessage(ex)));
                respObj.SuccessfulRequest = false;
            }
            return respObj;
        }

        /// <summary>
        /// GETs the last reported location. Failures come back with SuccessfulRequest set to false,
        /// and with the code and message filled in when the failure was an HTTP error.
        /// </summary>
        public AndroidLocationDAO GetDeviceLastLocation(string accessToken, int deviceId)
        {
            AndroidLocationDAO respObj = new AndroidLocationDAO();

            this.baseURL = _serverUrl + string.Format("/v3/devices/{0}/last_location", deviceId);

            try
            {
                respObj = HandleHTTPResponse<AndroidLocationDAO>(respObj, this.baseURL, accessToken, RequestType.GET);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error last location for device. from Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        public bool SendLocateNowDirectiveToVMServer(string accessToken, int deviceId)
        {
            AndroidLocationDAO respObj = new AndroidLocationDAO();
            // The whole URL is escaped after formatting. The device id is numeric, so in practice
            // this only affects characters in the configured server URL.
            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/locate_now", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<AndroidLocationDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending locate Android device directive to Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            // Callers get only the flag, so the HTTP status and message captured by
            // HandleHTTPResponse are dropped.
            return respObj.SuccessfulRequest;
        }

        /// <summary>
        /// Same PUT-with-empty-body pattern as the other Android commands; only the final path
        /// segment differs.
        /// </summary>
        public bool WipeAndroidDevice(string accessToken, int deviceId)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();
            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/wipe_now", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending wipe Android device directive to Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj.SuccessfulRequest;
        }
        /// <summary>
        /// Sends the unlock command for an Android device and reports only whether the server
        /// accepted it.
        /// </summary>
        public bool ClearPasscodeForAndroidDevice(string accessToken, int deviceID)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();

            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/unlock_now", _serverUrl, deviceID));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending a clear Android device passcode directive to Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj.SuccessfulRequest;
        }

        /// <summary>
        /// The iOS variant does not PUT to a device URL. It queues a ClearPasscode JSON command
        /// through ProcessIOSJsonWebRequest, which has no catch around writing the request body.
        /// </summary>
        public bool ClearPasscodeForiOSDevice(string accessToken, int deviceID)
        {
            IOSMobileResponse respObj = new IOSMobileResponse();

            string formattedString = FormatiOSConfigJsonString(deviceID, null, IOSRequestType.ClearPasscode);
            respObj = ProcessIOSJsonWebRequest(deviceID, formattedString, accessToken);
            return respObj.SuccessfulRequest;
        }

        /// <summary>
        /// Reads the current Android configuration with a GET. The parsed DAO is returned even on
        /// failure, so callers must check SuccessfulRequest.
        /// </summary>
        public AndroidConfigurationDAO GetDeviceConfiguration(int deviceId, string accessToken)
        {
            AndroidConfigurationDAO respObj = new AndroidConfigurationDAO();

            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/configuration", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<AndroidConfigurationDAO>(respObj, this.baseURL, accessToken, RequestType.GET);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error setting configuration Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// Unlike the other Android commands, this returns the full response object rather than a
        /// bool.
        /// </summary>
        public MobileDeviceDAO SendAlarmNotifiction(int deviceId, string accessToken)
        {
            MobileDeviceDAO respObj = new MobileDeviceDAO();
            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/alarm_now", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending alarm command to VM Server for deviceId {0}: {1}", deviceId, Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// Returns the full response object, so callers can read the HTTP code and message after a
        /// failure.
        /// </summary>
        public MobileDeviceDAO DeactivateAndroidDevice(int deviceId, string accessToken)
        {
            MobileDeviceDAO respObj = new MobileDeviceDAO();
            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/deactivate_now", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending deactivation command to VM Server for deviceId {0}: {1}", deviceId, Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// Builds the JSON body for the iOS command queue by hand, without a serializer. Doubled
        /// braces in the format strings produce literal braces. A null return means there is
        /// nothing to send.
        /// </summary>
        public string FormatiOSConfigJsonString(int deviceId, MobileXmlData policy, IOSRequestType requestType)
        {
            StringBuilder formattedString = new StringBuilder();

            // Opens the outer object and the payload object, leaving the command value to be
            // appended. Example: deviceId 5 gives {"device_id": "5","payload":{"command":
            formattedString.AppendFormat("{{\"device_id\": \"{0}\",\"payload\":{{\"command\":", deviceId.ToString());

            switch (requestType)
            {
                case IOSRequestType.PolicyUpdate:
                    // policy is dereferenced here, so PolicyUpdate requires a non-null policy with
                    // non-null PasswordPolicyXml and WiFiPoliciesXml. Every other request type is
                    // called with null.
                    if (policy.PasswordPolicyXml.forcePIN == false && (policy.WiFiPoliciesXml.List == null || policy.WiFiPoliciesXml.List.Count == 0))
                    {
                        //No packages to send, return null
                        return null;
                    }
                    // The PIN profile, when present, is always the first array element.
                    formattedString.AppendFormat("\"InstallProfile\",\"cmd_payload\":[{0}", (policy.PasswordPolicyXml.forcePIN == true) ? policy.PasswordPolicyXml.ToJSON() : string.Empty);
                    if (policy.WiFiPoliciesXml.List != null && policy.WiFiPoliciesXml.List.Count > 0)
                    {
                        int index = 0;
                        foreach (WiFiPolicyXmlData wifi in policy.WiFiPoliciesXml.List)
                        {
                            string separator;
                            separator = ",";
                            // A comma is needed before each Wi-Fi entry unless it is the first
                            // element of the array. That happens only for the first entry when no
                            // PIN profile was written. Example: PIN plus two Wi-Fi entries gives
                            // [P,W1,W2], while no PIN with two entries gives [W1,W2].
                            if (policy.PasswordPolicyXml.forcePIN == false && index == 0)
                            {
                                separator = string.Empty;
                            }
                            formattedString.AppendFormat("{0}{1}", separator, wifi.ToJSON());
                            index++;
                        }
                    }
                    // Closes the array, then the payload object, then the outer object.
                    formattedString.Append("]}}");
                    break;
                case IOSRequestType.RemovePolicy:
                    // The command payload is a fixed profile identifier string rather than an
                    // array.
                    formattedString.Append("\"RemoveProfile\",\"cmd_payload\":\"com.landetro.zenvivio.business\"}}");
                    break;
                case IOSRequestType.DeviceLock:
                    // The format "}}}}" writes two literal closing braces, ending first the
                    // payload object and then the outer object.
                    formattedString.AppendFormat("\"DeviceLock\"}}}}", deviceId.ToString());
                    break;
                case IOSRequestType.EraseDevice:
                    formattedString.AppendFormat("\"EraseDevice\"}}}}", deviceId.ToString());
                    break;
                case IOSRequestType.ClearPasscode:
                    formattedString.AppendFormat("\"ClearPasscode\"}}}}", deviceId.ToString());
                    break;
            }

            return formattedString.ToString();
        }

        /// <summary>
        /// Queues an EraseDevice command for the iOS device and returns only the success flag.
        /// </summary>
        public bool WipeiOSDevice(int deviceId, string accessToken)
        {
            IOSMobileResponse respObj = new IOSMobileResponse();
            string formattedString = FormatiOSConfigJsonString(deviceId, null, IOSRequestType.EraseDevice);

            respObj = ProcessIOSJsonWebRequest(deviceId, formattedString, accessToken);
            return respObj.SuccessfulRequest;
        }

        /// <summary>
        /// Returns the whole queue response, so callers can read the code and message as well as
        /// the flag.
        /// </summary>
        public IOSMobileResponse LockiOsDevice(int deviceId, string accessToken)
        {
            string formattedString = FormatiOSConfigJsonString(deviceId, null, IOSRequestType.DeviceLock);
            return ProcessIOSJsonWebRequest(deviceId, formattedString, accessToken);
        }

        /// <summary>
        /// Android lock is a PUT to the device's lock_now path with an empty body.
        /// </summary>
        public bool LockAndroidDevice(int deviceId, string accessToken)
        {
            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();
            this.baseURL = Uri.EscapeUriString(String.Format("{0}/v3/devices/{1}/lock_now", _serverUrl, deviceId));

            try
            {
                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, this.baseURL, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending lock Android device directive to Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj.SuccessfulRequest;
        }

        /// <summary>
        /// Posts a prepared JSON command to the iOS queue endpoint and parses the reply into an
        /// IOSMobileResponse.
        /// </summary>
        private IOSMobileResponse ProcessIOSJsonWebRequest(int deviceId, string JsonString, string accessToken)
        {
            IOSMobileResponse respObj = new IOSMobileResponse();
            // A null body comes from FormatiOSConfigJsonString when a policy update has nothing to
            // install. It is reported as success without contacting the server.
            if (JsonString == null)
            {
                respObj.SuccessfulRequest = true;
                respObj.message = "There was no JSON to process";
                return respObj;
            }
            this.baseURL = _serverUrl + "/v3/imdm_queue";

            HttpWebRequest requestObj = CreatePOST(this.baseURL);
            requestObj.Headers.Add(string.Format(_accessTokenHeader, accessToken));

            // Overrides the form content type set by CreateMDMRequest. This must happen before
            // GetRequestStream, because headers cannot be changed after the body is opened.
            requestObj.ContentType = "application/json";
            // Disposing the writer closes the request stream, which has to happen before
            // GetResponse can complete the upload. This block is outside the try, so failures
            // while connecting or writing propagate to the caller.
            using (var writer = new StreamWriter(requestObj.GetRequestStream()))
            {
                writer.Write(JsonString);
            }

            try
            {
                HttpWebResponse serviceResponse = (HttpWebResponse)requestObj.GetResponse();

                // Both 200 and 201 count as success. Any other non-error status leaves the flag as
                // it was on the new object.
                if (serviceResponse.StatusCode == HttpStatusCode.OK || serviceResponse.StatusCode == HttpStatusCode.Created)
                {
                    Stream receiveStream = serviceResponse.GetResponseStream();
                    respObj = ExtractMobileDeviceDataFromJSON<IOSMobileResponse>(respObj, receiveStream);
                    respObj.SuccessfulRequest = true;
                }
                serviceResponse.Close();

            }
            catch (WebException ex)
            {
                // Same error mapping as HandleHTTPResponse: HTTP failures keep the status and
                // description, while transport failures keep only the exception text.
                if (ex.Response != null)
                {
                    respObj.code = (Int32)((HttpWebResponse)ex.Response).StatusCode;
                    respObj.message = ((HttpWebResponse)ex.Response).StatusDescription;
                    ex.Response.Close();
                }
                else
                {
                    respObj.message = Enterprise.Arsenal.Utility.GetExMessage(ex);
                }
                respObj.SuccessfulRequest = false;

            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error sending configuration to iOS deviceId {0}: {1}", deviceId, Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }


        /// <summary>
        /// Passes the policy straight through. For PolicyUpdate with no PIN and no Wi-Fi entries,
        /// this returns success without any request being made.
        /// </summary>
        public IOSMobileResponse UpdateiOSPolicy(MobileXmlData policy, int deviceId, string accessToken, IOSRequestType requestType)
        {
            string formattedString = FormatiOSConfigJsonString(deviceId, policy, requestType);

            return ProcessIOSJsonWebRequest(deviceId, formattedString, accessToken);
        }

        /// <summary>
        /// Builds the query string for a bulk configuration update; no request body is sent.
        /// </summary>
        private string CreateConfigurationString(AndroidConfigurationDAO deviceConf, List<int> deviceIds)
        {
            StringBuilder queryParams = new StringBuilder();

            // The leading "?" is written only for the first device id, and every later id and
            // setting is prefixed with "&". Example: ids [3, 9] give
            // "?devices[]=3&devices[]=9&configuration[active_av_scan_enabled]=...".
            for (int index = 0; index < deviceIds.Count; index++)
            {
                if (index == 0)
                {
                    queryParams.AppendFormat("?devices[]={0}", deviceIds[index]);
                }
                else
                {
                    queryParams.AppendFormat("&devices[]={0}", deviceIds[index]);
                }
            }

            // Booleans are written as lowercase words, and integers use their default ToString
            // form.
            queryParams.AppendFormat("&configuration[active_av_scan_enabled]={0}", ConvertBooleanToLowerCaseString(deviceConf.active_av_scan_enabled));
            queryParams.AppendFormat("&configuration[antivirus_enabled]={0}", ConvertBooleanToLowerCaseString(deviceConf.antivirus_enabled));
            queryParams.AppendFormat("&configuration[antivirus_scan_frequency_in_days]={0}", deviceConf.antivirus_scan_frequency_in_days);
            // The Wi-Fi list is sent only when it has entries. The JSON is URL escaped before it
            // is appended.
            if (deviceConf.wifi_configs.Count > 0)
            {
                queryParams.Append("&configuration[wifi_configs]=");
                queryParams.Append(Uri.EscapeDataString(deviceConf.wifi_configs.ToJSON()));
            }
            queryParams.AppendFormat("&configuration[enable_passcode]={0}", ConvertBooleanToLowerCaseString(deviceConf.enable_passcode));
            queryParams.AppendFormat("&configuration[require_alpha_passcode]={0}", ConvertBooleanToLowerCaseString(deviceConf.require_alpha_passcode));
            queryParams.AppendFormat("&configuration[min_passcode_length]={0}", deviceConf.min_passcode_length);
            queryParams.AppendFormat("&configuration[min_nonalpha_passcode]={0}", deviceConf.min_nonalpha_passcode);
            queryParams.AppendFormat("&configuration[max_passcode_age]={0}", deviceConf.max_passcode_age);
            queryParams.AppendFormat("&configuration[max_attempts_passcode]={0}", deviceConf.max_attempts_passcode);

            return queryParams.ToString();
        }
        /// <summary>
        /// bool.ToString would give "True" or "False". This returns the lowercase words used in the
        /// query string.
        /// </summary>
        private string ConvertBooleanToLowerCaseString(bool input)
        {
            string returnStr = "true";
            if (input == false)
            {
                returnStr = "false";
            }
            return returnStr;
        }
        public AndroidConfigurationDAO UpdateAndroidDeviceConfiguration(List<int> deviceIds, AndroidConfigurationDAO deviceConfig, string accessToken)
        {
            AndroidConfigurationDAO respObj = new AndroidConfigurationDAO();

            this.baseURL = _serverUrl + "/v3/devices/update_configurations";

            // The configuration query is appended after escaping only the base URL. The Wi-Fi JSON
            // inside it was already escaped with EscapeDataString, so it is not escaped twice.
            string Url = String.Format("{0}{1}", Uri.EscapeUriString(this.baseURL), CreateConfigurationString(deviceConfig, deviceIds));

            try
            {
                respObj = HandleHTTPResponse<AndroidConfigurationDAO>(respObj, Url, accessToken, RequestType.PUT);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error setting configuration Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// GETs the device list from the devices collection. The accountId argument is not placed
        /// in the URL.
        /// </summary>
        public AndroidDeviceList GetMobileDevices(Int32 accountId, string accessToken)
        {
            AndroidDeviceList respObj = new AndroidDeviceList();

            this.baseURL = _serverUrl + "/v3/devices";

            try
            {
                respObj = HandleHTTPResponse<AndroidDeviceList>(respObj, this.baseURL, accessToken, RequestType.GET);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error getting mobile Android device list from Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }

        /// <summary>
        /// Returns true only when the server answers 201 Created. Web failures are logged and give
        /// false; other exceptions propagate to the caller.
        /// </summary>
        public bool mdmAddVSStoExistingAccount(string accessToken, string groupName)
        {
            Boolean retVal = false;

            Stream receiveStream;
            MobileDeviceAccountDAO resultObj = null;

            // The host comes from this literal rather than the configured _serverUrl, while the
            // proxy decision still follows configuration.
            this.baseURL = "http://mdm-server.example" + "/v3/groups";

            string Url = String.Format("{0}?name={1}", Uri.EscapeUriString(this.baseURL), Uri.EscapeUriString(groupName));

            try
            {
                HttpWebRequest requestObj = CreatePOST(Url);

                requestObj.Headers.Add(String.Format(_accessTokenHeader, accessToken));

                HttpWebResponse serviceResponse = (HttpWebResponse)requestObj.GetResponse();

                if (serviceResponse.StatusCode == HttpStatusCode.Created)
                {
                    receiveStream = serviceResponse.GetResponseStream();
                    resultObj = ExtractMobileDeviceDataFromJSON<MobileDeviceAccountDAO>(new MobileDeviceAccountDAO(), receiveStream);
                    resultObj.SuccessfulRequest = true;
                    retVal = true;
                }
                serviceResponse.Close();
            }
            catch (WebException ex)
            {
                Logger.Instance.Error(ex, "Web Exception");
            }
            return retVal;
        }

        /// <summary>
        /// Shared send-and-parse path for most calls. It picks the verb, adds the token header,
        /// parses a 200 or 201 body into T and sets SuccessfulRequest. HTTP and transport failures
        /// are folded into the returned object; any other exception is rethrown for the caller's
        /// catch to log.
        /// </summary>
        private T HandleHTTPResponse<T>(T responseType, string Url, string accessToken, RequestType requestType)
            where T : class, IMobileResponse
        {
            Stream receiveStream;
            HttpWebRequest requestObj;
            HttpWebResponse serviceResponse;
            try
            {
                switch (requestType)
                {
                    case RequestType.GET:
                        requestObj = CreateGET(Url);
                        break;
                    case RequestType.PUT:
                        requestObj = CreatePUT(Url);
                        break;
                    // POST is the fallback for any RequestType that is not GET or PUT.
                    default:
                        requestObj = CreatePOST(Url);
                        break;
                }
                // Every call through here sends the access-token header, so each caller must
                // supply a token.
                requestObj.Headers.Add(string.Format(_accessTokenHeader, accessToken));
                serviceResponse = (HttpWebResponse)requestObj.GetResponse();

                // A success status other than 200 or 201, such as 204, is closed without parsing.
                // The caller's object then comes back with its flag unchanged.
                if (serviceResponse.StatusCode == HttpStatusCode.OK || serviceResponse.StatusCode == HttpStatusCode.Created)
                {
                    receiveStream = serviceResponse.GetResponseStream();
                    responseType = ExtractMobileDeviceDataFromJSON<T>(responseType, receiveStream);
                    responseType.SuccessfulRequest = true;
                }
                // Closing the response returns the connection to the pool. An exception thrown
                // while parsing skips this line.
                serviceResponse.Close();
                return responseType;
            }
            catch (WebException ex)
            {
                // The status cast to Int32 gives the numeric HTTP code, for example 401 for an
                // unauthorized token.
                if (ex.Response != null)
                {
                    responseType.code = (Int32)((HttpWebResponse)ex.Response).StatusCode;
                    responseType.message = ((HttpWebResponse)ex.Response).StatusDescription;
                    ex.Response.Close();
                }
                else
                {
                    responseType.message = Enterprise.Arsenal.Utility.GetExMessage(ex);
                }

                // Every web failure comes back as a normal return value with the flag cleared, not
                // as an exception.
                responseType.SuccessfulRequest = false;

                return responseType;
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace. The public wrappers catch the
                // exception, log it and clear the flag.
                throw;
            }

        }

        /// <summary>
        /// Reads the whole response body as UTF-8 text and hands it to the FromJSON&lt;T&gt;
        /// extension, whose result is returned. obj supplies the type and the instance the
        /// extension is called on.
        /// </summary>
        private T ExtractMobileDeviceDataFromJSON<T>(T obj, Stream responseStream)
            where T : class
        {
            StringBuilder JSONresult = new StringBuilder();

            // Disposing the reader also closes the response stream, so the stream cannot be read
            // again afterwards.
            using (var reader = new StreamReader(responseStream, Encoding.GetEncoding("utf-8")))
            {
                try
                {
                    // Reads one character at a time until the end of the stream. An empty body
                    // gives an empty string to FromJSON.
                    while (!reader.EndOfStream)
                    {
                        JSONresult.Append((char)reader.Read());
                    }
                }
                catch (IOException)
                {
                    throw;
                }
            }

            return obj.FromJSON<T>(JSONresult.ToString());
        }
        /// <summary>
        /// Requests a device signup key for a group with a GET. The expiration time and OS type are
        /// passed in the query string.
        /// </summary>
        public MobileDeviceAccountDAO GenerateDeviceSignupKey(string accessToken, Int32 groupId, DateTime expirationDate, AgentDeviceTypeEnum deviceType)
        {

            // The OS type is the enum member name in lowercase, so renaming an enum member changes
            // the value sent to the server.
            string osType = deviceType.ToString().ToLower();

            MobileDeviceAccountDAO respObj = new MobileDeviceAccountDAO();

            this.baseURL = _serverUrl + "/v3/accounts/signup";

            // The date string is escaped on its own, and group_id and os_type are inserted
            // unescaped.
            string Url = String.Format("{0}?group_id={1}&expiration_date={2}&os_type={3}", Uri.EscapeUriString(this.baseURL), groupId, Uri.EscapeUriString(ConvertToRubyStyleDateString(expirationDate)), osType);

            try
            {

                respObj = HandleHTTPResponse<MobileDeviceAccountDAO>(respObj, Url, accessToken, RequestType.GET);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("There was an error getting signup key from Zenvivio Mobile Server: {0}", Enterprise.Arsenal.Utility.GetExMessage(ex));
                respObj.SuccessfulRequest = false;
            }

            return respObj;
        }
        /// <summary>
        /// Formats the value as yyyy-MM-ddTHH:mm:ssZ using a 24-hour clock. The DateTime's Kind is
        /// not consulted, so the fields are written as stored and always followed by Z.
        /// </summary>
        public static string ConvertToRubyStyleDateString(DateTime dateTimeToConvert)
        {
            // The en-US culture pins the Gregorian calendar, Western digits and ":" as the time
            // separator. With another current culture, the "/" and ":" style separators in a
            // custom format could change.
            string ISO8601StyleDateString = string.Format("{0}T{1}Z",
                dateTimeToConvert.ToString(@"yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")),
                dateTimeToConvert.ToString(@"HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")));
            return ISO8601StyleDateString;
        }
    }
}
