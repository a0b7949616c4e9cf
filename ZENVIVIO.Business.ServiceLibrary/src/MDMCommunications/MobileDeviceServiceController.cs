/*
 * Keeps the local agent database in step with a remote mobile management server and relays device
 * commands to it. Start launches a background thread running DoProcess. DoProcess clears stale
 * location-polling flags, then makes a pass each time it wakes: on a refresh signal or after a
 * 15-minute timeout. In each pass it checks the account, pulls the device list, upserts every
 * device as an agent and writes each device's unseen scan activity as JSON files for a separate
 * indexer. A timer re-pushes iOS policies daily, and the public command methods audit each request
 * before calling the web request repository. The account id, group id and access token are cached
 * in fields, loaded lazily from configuration and refreshed by CheckForLicense.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.Extensions;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.MDMCommunications;
using Enterprise.Arsenal.MDMCommunications.Enums;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.MDMCommunications
{
	public class MobileDeviceServiceController
	{
		/// <summary>
		/// Timeout for the WaitAny in DoProcess, so a sync pass runs at least this often even when
		/// nobody calls Refresh.
		/// </summary>
		private const int _agentTimeoutMonitorInterval = 900000; // 15 minutes
		/// <summary>
		/// Indices into the events array: WaitAny returns the index of the signalled handle, so
		/// these values must match the array positions. Only index 0 ends the loop in DoProcess; a
		/// timeout returns WaitHandle.WaitTimeout, which is not 0, so it keeps looping.
		/// </summary>
		protected const int SHUTDOWN_REQUEST_EVENT_ID = 0;
		protected const int REFRESH_REQUEST_EVENT_ID = 1;
		/// <summary>
		/// Starts at 0 and is set only by CheckForLicense or CreateMobileAccountWithServer.
		/// UpdateLicenseKey and GetMobileDevices send whatever value it holds at the time.
		/// </summary>
		private int _accountId = 0;
		/// <summary>
		/// -1 marks "not loaded". The GroupId getter treats any value below 1 as unset.
		/// </summary>
		private int _groupId = -1;
		private string _zenvivioMobileServiceOAT = null;

		private IMobileDataRepository _dataRepository = null;
		private IMDWebRequestRepository _webRequestCreator = null;

		public string ZenvivioMobileServiceOAT
		{
			get
			{
				// Null means not yet loaded, so assigning null through the setter forces a reload
				// from the configuration cache on the next read. An empty string is kept as is.
				if (this._zenvivioMobileServiceOAT == null)
				{
					this._zenvivioMobileServiceOAT = VssConfigCache.Config.ZenvivioMobileServerOAT;
				}
				return _zenvivioMobileServiceOAT;
			}
			set
			{
				this._zenvivioMobileServiceOAT = value;
			}
		}

		public int GroupId
		{
			get
			{
				// Re-reads configuration on every get while the value stays below 1. For example,
				// if the configured AndroidGroupId is 0, the field becomes 0 and the next read
				// queries again.
				if (this._groupId < 1)
				{
					this._groupId = DataRepository.VSSServiceConfig.AndroidGroupId;
				}
				return _groupId;
			}
			set
			{
				this._groupId = value;
			}
		}

		public IMobileDataRepository DataRepository
		{
			get
			{
				// Falls back to the default repository when none was injected. This includes the
				// case where the public constructor was given null.
				if (_dataRepository == null)
				{
					this._dataRepository = new AndroidDataRepository();
				}
				return this._dataRepository;
			}
			set
			{
				this._dataRepository = value;
			}
		}

		public IMDWebRequestRepository WebRequestCreator
		{
			get
			{
				// Same lazy default as DataRepository. The setter or the two-argument constructor
				// lets a caller supply another implementation.
				if (this._webRequestCreator == null)
				{
					this._webRequestCreator = new MDWebRequestRepository();
				}
				return this._webRequestCreator;
			}
			set
			{
				this._webRequestCreator = value;
			}
		}

		/// <summary>
		/// Set by Stop and checked in ProcessAgents, ProcessScanData and SaveScanDataFile so that a
		/// pass in progress stops early; Start clears it.
		/// </summary>
		private Thread _processThread = null;
		private bool _isShuttingDown = false;

		private static MobileDeviceServiceController _singleton;
		/// <summary>
		/// Creates the controller lazily through the private constructor, so the singleton always
		/// starts with the default repositories.
		/// </summary>
		public static MobileDeviceServiceController Instance
		{
			get
			{
				if (_singleton == null)
				{
					_singleton = new MobileDeviceServiceController();
				}
				return _singleton;
			}
		}

		/// <summary>
		/// Auto-reset events: each Set releases one WaitAny and then resets. Several Refresh calls
		/// made while a pass is running therefore collapse into one extra pass.
		/// </summary>
		protected AutoResetEvent[] events = new AutoResetEvent[] 
		{
			new AutoResetEvent(false),
			new AutoResetEvent(false)
		};

		private MobileDeviceServiceController() { }

		/// <summary>
		/// A null argument here is not an error; the matching property getter substitutes its
		/// default on first use.
		/// </summary>
		public MobileDeviceServiceController(IMDWebRequestRepository webRequestRepository, IMobileDataRepository dataRepository)
		{
			this._webRequestCreator = webRequestRepository;
			this._dataRepository = dataRepository;
		}

		/// <summary>
		/// Each call creates a new thread, replacing the reference to any earlier one. Stop only
		/// tracks the most recent thread.
		/// </summary>
		public void Start()
		{
			this._isShuttingDown = false;
			this._processThread = new Thread(new ThreadStart(DoProcess));
			this._processThread.IsBackground = true;
			// The apartment state and culture have to be set before Thread.Start;
			// SetApartmentState throws once the thread is running.
			this._processThread.SetApartmentState(ApartmentState.STA);
			this._processThread.Name = "MOBILMAN";
			//set the culture for this thread
			try
			{
				// If the configured language cannot be turned into a culture, the error is logged
				// and the thread still starts with the default culture.
				var culture = new System.Globalization.CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
				this._processThread.CurrentCulture = culture;
				this._processThread.CurrentUICulture = culture;
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("Error setting culture code on AndroidServiceController thread: {0}", Utility.GetExMessage(ex));
			}
			this._processThread.Start();
			Logger.Instance.Trace("Zenvivio Mobile Mangement thread started");
		}

		/// <summary>
		/// Returns without doing anything if the thread has already stopped. Any exception,
		/// including the NullReferenceException raised when Start was never called, is swallowed by
		/// the outer catch.
		/// </summary>
		public void Stop()
		{
			try
			{
				if (this._processThread.ThreadState != ThreadState.Stopped)
				{
					// Setting the event first wakes a waiting loop at once instead of after up to
					// 15 minutes. The flag then cuts short any pass that is still running at its
					// next check.
					events[SHUTDOWN_REQUEST_EVENT_ID].Set();
					this._isShuttingDown = true;
					Logger.Instance.Trace("Shutting down Zenvivio Mobile Management");
					// Waits up to 30000 ms (30 seconds) for DoProcess to return before falling
					// back to Abort.
					if (this._processThread.Join(30000))
					{
						Logger.Instance.Trace("Thread Join Zenvivio Mobile Management");
					}
					else
					{
						try
						{
							Logger.Instance.Trace("Join failed, aborting Zenvivio Mobile Management");
							this._processThread.Abort();
						}
						catch (Exception ex)
						{
							Logger.Instance.Error(ex, "Failed to abort Zenvivio Mobile Management thread. " + ex.InnerException.Message);
						}
					}
				}
			}
			catch
			{
			}
		}

		public void Refresh()
		{
			// If a pass is running, the event stays set and the loop makes another pass as soon as
			// the current one ends.
			this.events[REFRESH_REQUEST_EVENT_ID].Set();
		}

		public void DoProcess()
		{

			// Someone may have killed the service, but the AndroidLocationPolling flag for one or more AndroidDevice may never have gotten
			// its AWAIT_LOCATION flag cleared. This can block future location polling attempts, so let's clear them all right here.
			DataRepository.ClearAllAndroidLocationPollingFlags();

			// On startup of an activated install, this re-sends the current site name for the
			// stored group, so a renamed site reaches the server.
			if (DataRepository.VSSServiceConfig.IsZenvivioMobileActivated)
			{
				UpdateVSSGroupID(GroupId, ZenvivioMobileServiceOAT, DataRepository.VSSServiceConfig.SiteName);
			}

			// Constant check for mobile policy changes
			Timer mobilePolicyTimer = new Timer(UpdateAlliOSDevicePolicies, null, 7200000, 86400000);

			// A do-while loop, so the first pass happens immediately rather than after the first
			// wait.
			do
			{
				// With a bypass key the loop still waits and wakes as usual but does no
				// processing.
				if (!DataRepository.CseLicense.IsBypassKey)
				{
					// The && short-circuits, so CheckForLicense runs only when activated, and it
					// may create the server account on that pass if the account id is still -1.
					if (DataRepository.VSSServiceConfig.IsZenvivioMobileActivated && CheckForLicense())
					{
						try
						{
							ProcessAgents();
						}
						catch (Exception ex)
						{
							// Catching here keeps a failed pass from ending the worker thread; the
							// next wake-up tries again.
							Logger.Instance.Verbose("There was a problem with the process agents loop: {0}", Utility.GetExMessage(ex));
						}
					}
				}

			} while (WaitHandle.WaitAny(this.events, _agentTimeoutMonitorInterval, false) != SHUTDOWN_REQUEST_EVENT_ID);
			// The timer lives for the whole loop and is disposed only after a shutdown signal ends
			// it.
			mobilePolicyTimer.Dispose();
		}

		#region public void UpdateLicenseKey(string newLicenseKey)
		/// <summary>
		/// Updates the license key on the Zenvivio Mobile Server account.
		/// </summary>
		/// <param name="newLicenseKey"></param>
		public void UpdateLicenseKey(string newLicenseKey)
		{
			// Sends _accountId, which is still 0 unless CheckForLicense or
			// CreateMobileAccountWithServer has run in this process.
			WebRequestCreator.UpdateLicenseKey(_accountId, newLicenseKey, ZenvivioMobileServiceOAT);
		}
		#endregion public void UpdateLicenseKey(string newLicenseKey)

		public void DeactivateDevices(List<int> deviceIds, string userId)
		{
			// For each id, the local agent is deleted and audited before the server is told. A
			// server failure is only logged, so the local record is already gone either way.
			foreach (int deviceId in deviceIds)
			{
				var mobileAgent = DataRepository.GetMobileDeviceById(deviceId);
				var agentGuid = mobileAgent.AGENTGUID;
				DataRepository.DeleteMobileAgent(agentGuid);

				AuditCache.Instance.AddAudit(new AuditXmlData()
				{
					ChangedAt = DateTime.UtcNow,
					UserID = userId,
					ObjectType = ObjectTypeEnum.Agent,
					ObjectGuid = agentGuid,
					FieldType = PropertyNameEnum.AgentDeleted,
					Target = mobileAgent.AGENTNAME
				});
				

				var result = WebRequestCreator.DeactivateAndroidDevice(deviceId, ZenvivioMobileServiceOAT);
				if (!result.SuccessfulRequest)
				{
					Logger.Instance.Verbose("There was a problem deactivating the mobile device. The Zenvivio Mobile Server responded with: {0}", result.message);
				}
			}
		}

		#region public bool CanAddEvaluationModeMobileAgents()
		/// <summary>
		/// Checks the limitation of licensed seats based on evaluation license keys.
		/// </summary>
		/// <param name="deviceType"></param>
		/// <returns></returns>
		public bool CanAddEvaluationModeMobileAgents(AgentDeviceTypeEnum deviceType)
		{
			// The seat limit applies only when the license status is Valid or StandAlone. For
			// example, with 5 licensed seats, 5 active devices give false and 4 give true; any
			// other status gives true.
			int activeMobileDeviceCount = DataRepository.GetActiveMobileDeviceCount(DBALCache.SiteGuid, deviceType);
			if (DataRepository.CseLicense.LicenseStatus == LicenseStatusEnum.Valid
				|| DataRepository.CseLicense.LicenseStatus == LicenseStatusEnum.StandAlone)
			{
				if (activeMobileDeviceCount >= DataRepository.CseLicense.NumberOfLicensedSeats)
				{
					return false;      // already have the same number of devices as the seats on the license.
				}
			}
			return true; // Zenvivio License server is sometime down, need to allow this in order to create accounts when license server is down
		}
		#endregion

		#region public MobileDeviceAccountDAO GetMobileDeviceSignupKey()
		/// <summary>
		/// Sends a request to Zenvivio Mobile Server to generate a mobile device signup key.
		/// </summary>
		/// <returns></returns>
		public MobileDeviceAccountDAO GetMobileDeviceSignupKey(string policyGuid, AgentDeviceTypeEnum deviceType)
		{
			// Returns a failure object with code 999 when seats are used up. It returns null when
			// CheckForLicense fails, so callers must handle both.
			MobileDeviceAccountDAO result = null;

			if (!CanAddEvaluationModeMobileAgents(deviceType))
			{
				result = new MobileDeviceAccountDAO
				{
					SuccessfulRequest = false,
					message = "Exceeded number of evaluation license keys",
					code = 999
				};
				return result;
			}

			// Read before the request so that the first successful signup on a fresh install can
			// be detected below.
			bool isZenvivioMobileActivated = DataRepository.VSSServiceConfig.IsZenvivioMobileActivated;
			
			// The key expires three days after now, in UTC.
			DateTime signupKeyExpirationDate = DateTime.UtcNow.AddDays(3);

			if (CheckForLicense())
			{
				// The key is saved locally only when the server call succeeds. A failure is logged
				// below and the server's response is returned unchanged.
				result = WebRequestCreator.GenerateDeviceSignupKey(ZenvivioMobileServiceOAT, GroupId, signupKeyExpirationDate, deviceType);
				if (result.SuccessfulRequest)
				{
					SaveSignupKeyAndPolicy(policyGuid, result, signupKeyExpirationDate);
				}

				// This is only needed once, after a fresh installation for trial mode - grad the creation date and set the activated flag to prepare for the 14-day trial timebomb
				if (!isZenvivioMobileActivated && result.SuccessfulRequest)
				{
					// Runs only on the first success, so the activation date is not moved forward
					// by later signups.
					DataRepository.VSSServiceConfig.IsZenvivioMobileActivated = true;
					DataRepository.VSSServiceConfig.ZenvivioMobileActivationDate = DateTime.UtcNow;
				}

				if (!result.SuccessfulRequest)
				{
					Logger.Instance.Error("Zenvivio Mobile Server returned error {0} when attempting to retrieve signup key", result.message);
				}
			}
			return result;
		}
		#endregion public MobileDeviceAccountDAO GetMobileDeviceSignupKey()

		#region public void GetCurrentDeviceLocation(string agentGuid, string userId)
		/// <summary>
		/// Sends a request to Zenvivio Mobile Server to create a Mobile Action command for the Arsenal Agent to request current device location via GPS / Wifi / std. location services.
		/// </summary>
		/// <param name="agentGuid">Agent GUID</param>
		/// <param name="userId"></param>
		public void GetCurrentDeviceLocation(string agentGuid, string userId)
		{
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			// An unknown agent GUID does nothing: no audit is written and no polling starts.
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Get current location was requsted for Android device {0} by {1}", agent.AGENTNAME, userId),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestDeviceLocation,
					UserID = userId
				};
				AuditCache.Instance.AddAudit(auditData);
				// Hands the agent and the current access token to AndroidLocationPolling, which
				// does the actual request work.
				var location = new AndroidLocationPolling(agent, ZenvivioMobileServiceOAT);
				location.Start();
			}
		}
		#endregion public void GetCurrentDeviceLocation(string agentGuid, string userId)

		#region private void UpdateAlliOSDevicePolicies(Object stateInfo)
		/// <summary>
		/// Iterates through all mobile policies and pushes each one to the devices assigned to it.
		/// </summary>
		/// <param name="stateInfo"></param>
		private void UpdateAlliOSDevicePolicies(Object stateInfo)
		{
			// Runs on a thread pool thread from the timer in DoProcess, first after 7200000 ms and
			// then every 86400000 ms, alongside the main loop. It keeps only iOS-type policies,
			// finds the agents assigned to each and pushes the policy to their device ids.
			// Policies with no devices are skipped. Any exception ends the current run but is
			// logged, so the timer keeps firing.
			Logger.Instance.Debug("Begin iOS policy updates");

			try
			{
					var policies = DataRepository.Dbal.GetPolicies(DBALCache.SiteGuid).Where(x => x.Value.PolicyType == (int)PolicyTypeEnum.iOS).Select(y => y.Value).ToList();

					if (policies != null && policies.Count > 0)
					{
						foreach (var policy in policies)
						{
							var devicesWithPolicy = DataRepository.Dbal.GetAgents(DBALCache.SiteGuid).Where(x => x.Value.POLICYGUID == policy.GUID).Select(y => y.Value.DEVICEID).ToList();
							if (devicesWithPolicy != null && devicesWithPolicy.Count > 0)
							{
								Logger.Instance.Verbose("Updating {0} iOS device(s) policy data to VMD Server for policy GUID {1}", devicesWithPolicy.Count, policy.GUID);
								UpdateiOSPolicy(policy, devicesWithPolicy);
							}
						}
					}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("Error updating iOS Policies: {0}", Utility.GetExMessage(ex));
			}
		}
		#endregion private void UpdateAlliOSDevicePolicies(Object stateInfo)

		#region public void UpdateiOSPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)
		/// <summary>
		/// Sets iOS policy data (WiFi, password)
		/// </summary>
		/// <param name="policyData"></param>
		public void UpdateiOSPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)
		{
			// Each device is handled on its own: HandleiOSPolicyUpdate logs and returns on
			// failure, so one bad device does not stop the rest.
			foreach (int deviceId in affectedDeviceIds)
			{
				HandleiOSPolicyUpdate(policyData.MobileDeviceManagement, deviceId, false);
			}
		}
		#endregion public void UpdateiOSPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)

		/// <summary>
		/// Works in two steps. Unless this is the initial push after signup, it first sends an
		/// erase request with no policy data. The new profile is sent only if that erase succeeded
		/// without throwing; otherwise the method logs and returns early.
		/// </summary>
		private void HandleiOSPolicyUpdate(MobileXmlData policyData, int deviceId, bool isInitialPolicyPush)
		{
			var result = new IOSMobileResponse();
			// Wipe existing profile for the device if this is not an initial policy push (e.g. device signup)
			if (!isInitialPolicyPush)
			{
				try
				{
					result = WebRequestCreator.UpdateiOSPolicy(null, deviceId, ZenvivioMobileServiceOAT, IOSRequestType.EraseDevice);
					Logger.Instance.Verbose("Removing iOS policy for iOS device ID: {0}", deviceId);
					if (!result.SuccessfulRequest)
					{
						Logger.Instance.Error("Zenvivio MDM Server returned {0} message when attempting to remove policy data for device ID {1}", result.message, deviceId);
						return;
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.Error("Error wiping existing policies for deviceId {0}, unable to process policy change/update: {1}", deviceId, Utility.GetExMessage(ex));
					return;
				}
			}
			// Push new profile to iOS device.
			try
			{
				result = WebRequestCreator.UpdateiOSPolicy(policyData, deviceId, ZenvivioMobileServiceOAT, IOSRequestType.PolicyUpdate);
				Logger.Instance.Verbose("Pushing new policy out to iOS device ID {0}", deviceId);
				if (!result.SuccessfulRequest)
				{
					Logger.Instance.Error("Zenvivio MDM Server returned {0} message when attempting to update policy data for device ID {1}", result.message, deviceId);
					return;

				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("Error updating iOS policy for deviceid: {0} : {1}", deviceId, Utility.GetExMessage(ex));
			}
		}


		#region public void UpdateAndroidPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)
		/// <summary>
		/// Sets Android antivirus, WiFi, and passcode policy data
		/// </summary>
		/// <param name="policyData"></param>
		public void UpdateAndroidPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)
		{
			// Builds one configuration and sends it in a single request for all devices. An empty
			// list sends nothing. The device ids are joined only for the log message; for example,
			// [3, 7] becomes "3,7".
			var config = GetDevicePolicyConfig(policyData);
			var devices = string.Empty;
			if (affectedDeviceIds.Count > 0)
			{
				devices = String.Join(",", affectedDeviceIds.Select(x => x.ToString()).ToArray());
				Logger.Instance.Verbose("Pushing policy guid {0} out to the following Android device(s): {1}", policyData.GUID, devices);
				WebRequestCreator.UpdateAndroidDeviceConfiguration(affectedDeviceIds, config, ZenvivioMobileServiceOAT);
			}
		}
		#endregion public void UpdateAndroidPolicy(PolicyXmlData policyData, List<int> affectedDeviceIds)

		#region public void WipeiOSDevice(string agentGuid, string userId)
		/// <summary>
		/// Sends Zenvivio Mobile Server a wipe command for the device.
		/// </summary>
		/// <param name="agentGuid"></param>
		public void WipeiOSDevice(string agentGuid, string userId)
		{
			// The audit is written before the request, so it is recorded even if the wipe fails.
			// The local agent is removed only when the server reports the device wiped.
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Device Wipe was requsted for iOS device {0} by {1}", agent.AGENTNAME, userId),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestWipeIOSDevice,
					UserID = userId
				};
				AuditCache.Instance.AddAudit(auditData);
				bool isWiped = WebRequestCreator.WipeiOSDevice(agent.DEVICEID, ZenvivioMobileServiceOAT);
				if (isWiped)
				{
					DataRepository.DeleteMobileAgent(agentGuid);
				}
			}
		}

		/// <summary>
		/// Sends Zenvivio Mobile Server a wipe command for the device.
		/// </summary>
		/// <param name="agentGuid"></param>
		public void WipeAndroidDevice(string agentGuid, string userId)
		{
			// Same flow as WipeiOSDevice. Note that this repository call takes the token before
			// the device id.
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Device Wipe was requsted for Android device {0} by {1}", agent.AGENTNAME, userId),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestWipeAndroidDevice,
					UserID = userId
				};
				AuditCache.Instance.AddAudit(auditData);
				var result = WebRequestCreator.WipeAndroidDevice(ZenvivioMobileServiceOAT, agent.DEVICEID);
				if (result == true)
				{
					DataRepository.DeleteMobileAgent(agentGuid);
				}
			}
		}
		#endregion public void WipeDevice(string agentGuid)

		#region public void ActivateDeviceAlarm(string agentGuid, string userId)
		/// <summary>
		/// Sends Zenvivio Mobile Server a push notification command to activate a GCM 
		/// intent and play the device alarm sound via audio manager (Android)
		/// </summary>
		/// <param name="agentGuid"></param>
		public void ActivateDeviceAlarm(string agentGuid, string userId)
		{
			// The result of the notification request is not checked; only the audit entry records
			// that it was requested.
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Alarm activation was requsted for Android device {0} by {1}", agent.AGENTNAME, userId),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMAndroidSoundAlarm,
					UserID = userId
				};
				AuditCache.Instance.AddAudit(auditData);
				WebRequestCreator.SendAlarmNotifiction(agent.DEVICEID, ZenvivioMobileServiceOAT);
			}
		}
		#endregion public void ActivateDeviceAlarm(string agentGuid, string userId)

		#region private static AndroidConfigurationDAO GetDevicePolicyConfig(PolicyXmlData policy)
		/// <summary>
		/// Populates an Android configuration DAO from a PolicyXmlData object.
		/// </summary>
		/// <param name="policy"></param>
		private static AndroidConfigurationDAO GetDevicePolicyConfig(PolicyXmlData policy)
		{
			// Maps policy fields onto the Android configuration sent to the server.
			// antivirus_enabled comes from ScheduleScans, and it also decides whether a scan
			// frequency is set below.
			var config = new AndroidConfigurationDAO()
			{
				// AV
				active_av_scan_enabled = policy.AndroidDeviceManagement.AutomaticallyScanAppsAfterInstall,
				antivirus_enabled = policy.AndroidDeviceManagement.ScheduleScans,
			};
			// Each WiFi policy entry becomes one configuration. The encryption type is sent as the
			// enum's name, and use_proxy is true for any proxy type other than None.
			foreach (WiFiPolicyXmlData item in policy.MobileDeviceManagement.WiFiPoliciesXml.List)
			{
				config.wifi_configs.Add(
					new AndroidWiFiConfiguration
					{
						auto_connect = item.AutoJoin,
						auto_proxy_url = item.ProxyPACURLPolicy,
						encryption_type = item.WiFiEncryptionType.ToString(),
						network_hidden = item.HiddenNetwork,
						password = item.Password,
						proxy_address = item.ProxyServerPolicy,
						proxy_password = item.ProxyPasswordPolicy,
						proxy_port = item.ProxyServerPortPolicy,
						proxy_username = item.ProxyUsernamePolicy,
						ssid = item.ServiceSetIdentifier,
						use_proxy = item.WiFiProxyType != WiFiProxyType.None
					});
			}
			PasswordPolicyXmlData passwordPolicy = policy.MobileDeviceManagement.PasswordPolicyXml;
			config.enable_passcode = passwordPolicy.forcePIN;
			config.require_alpha_passcode = passwordPolicy.requireAlphanumericPolicy;
			// A setting whose Enable flag is off is sent as 0. For example, a minimum length of 6
			// with EnableMinPasscodeLength false sends 0.
			config.min_passcode_length = passwordPolicy.EnableMinPasscodeLength ? passwordPolicy.minLengthPolicy : 0;
			config.min_nonalpha_passcode = passwordPolicy.EnableMinNonAlphanumericChars ? passwordPolicy.minComplexCharsPolicy : 0;
			config.max_passcode_age = passwordPolicy.EnableMaxPasscodeAgeInDays ? passwordPolicy.maxPINAgeInDaysPolicy : 0;
			config.max_attempts_passcode = passwordPolicy.EnableMaxFailedAttempts ? passwordPolicy.maxFailedAttemptsPolicy : 0;

			// Check to see if AV scanning is enabled, and set the frequency of AV scans:
			if (config.antivirus_enabled)
			{
				// Daily scheduling gives 1 day and anything else gives 7. When antivirus is off,
				// the frequency is left at the configuration object's default.
				if (policy.AndroidDeviceManagement.ScheduleScansDaily)
				{
					config.antivirus_scan_frequency_in_days = 1;
				}
				else
				{
					config.antivirus_scan_frequency_in_days = 7;
				}
			}
			return config;
		}
		#endregion private static AndroidConfigurationDAO GetDevicePolicyConfig(PolicyXmlData policy)

		#region public IOSMobileResponse LockiOSDevice(string agentGuid)
		/// <summary>
		/// Sends a lock command to an iOS device.
		/// </summary>
		/// <param name="agentGuid">Agent GUID</param>
		/// <returns></returns>
		public IOSMobileResponse LockiOSDevice(string agentGuid, string userID)
		{
			// The audit is written only when the agent is found. The lock request then uses
			// agent.DEVICEID and the server's response is returned as is.
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Device Lock was requsted for iOS device {0} by {1}", agent.AGENTNAME, userID),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestLockIOSDevice,
					UserID = userID
				};
				AuditCache.Instance.AddAudit(auditData);
			}
			var result = WebRequestCreator.LockiOsDevice(agent.DEVICEID, ZenvivioMobileServiceOAT);
			return result;
		}
		#endregion public IOSMobileResponse LockiOSDevice(string agentGuid)

		#region public bool LockAndroidDevice(string agentGuid)
		/// <summary>
		/// Sends a lock command to an android device.
		/// </summary>
		/// <param name="agentGuid">Agent GUID</param>
		/// <returns></returns>
		public bool LockAndroidDevice(string agentGuid, string userID)
		{
			// Same flow as LockiOSDevice, but the repository returns a plain success flag.
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			if (agent != null)
			{
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Device Lock was requsted for Android device {0} by {1}", agent.AGENTNAME, userID),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestLockAndroidDevice,
					UserID = userID
				};
				AuditCache.Instance.AddAudit(auditData);
			}
			return WebRequestCreator.LockAndroidDevice(agent.DEVICEID, ZenvivioMobileServiceOAT);
		}
		#endregion LockAndroidDevice(string agentGuid)

		#region ClearPasscode
		/// <summary>
		/// Clears the passcode for a device.
		/// </summary>
		/// <param name="agentGuid"></param>
		/// <returns></returns>
		public bool ClearPasscodeForDevice(string agentGuid, string userID)
		{
			// Returns false without auditing when the agent is unknown. It also returns false
			// after auditing when the device type is neither android nor ios.
			bool result = false;
			const PropertyNameEnum propertyName = PropertyNameEnum.AgentCommandSent;
			var agent = DataRepository.GetAgentByGuid(agentGuid);
			if (agent != null)
			{
				var deviceType = (AgentDeviceTypeEnum)agent.DEVICETYPE;
				var auditData = new AuditXmlData
				{
					ChangedAt = DateTime.UtcNow,
					OldValue = string.Empty,
					NewValue = string.Format("Clear passcode was requsted for device {0} by {1}", agent.AGENTNAME, userID),
					ObjectGuid = agent.AGENTGUID,
					FieldType = propertyName,
					ObjectTypeID = (int)ObjectTypeEnum.MDMRequestClearPasscodeForDevice,
					UserID = userID
				};
				AuditCache.Instance.AddAudit(auditData);
				if (deviceType == AgentDeviceTypeEnum.android)
				{
					// The passcode calls take the token before the device id, unlike the lock
					// calls.
					result = WebRequestCreator.ClearPasscodeForAndroidDevice(ZenvivioMobileServiceOAT, agent.DEVICEID);
				}
				else if (deviceType == AgentDeviceTypeEnum.ios)
				{
					result = WebRequestCreator.ClearPasscodeForiOSDevice(ZenvivioMobileServiceOAT, agent.DEVICEID);
				}
			}
			return result;
		}
		#endregion ClearPasscode

		#region private void SetDevicePolicy(AgentData mobileAgent)
		/// <summary>
		/// Called only for newly created agents from UpsertMobileDeviceData. It looks up the
		/// agent's policy by GUID and pushes it according to device type; other device types get
		/// nothing. If no policy matches, FirstOrDefault yields null and the resulting exception is
		/// caught and logged below.
		/// </summary>
		private void SetDevicePolicy(AgentData mobileAgent)
		{
			try
			{
				switch (mobileAgent.DEVICETYPE)
				{
					case (int)AgentDeviceTypeEnum.android:
						// Retrieve current policy for device
						var policy = DataRepository.GetPolicies(DBALCache.SiteGuid).Where(x => x.Key == mobileAgent.POLICYGUID).Select(y => y.Value).FirstOrDefault();

						// Build MDM XmlData and convert to JSON for VMD push
						AndroidConfigurationDAO data = GetDevicePolicyConfig(policy);

						// Push out to VMD
						var deviceIds = new List<int>() { mobileAgent.DEVICEID };
						// Android sends the configuration for a one-element device list, using the
						// same repository call as UpdateAndroidPolicy.
						data = WebRequestCreator.UpdateAndroidDeviceConfiguration(deviceIds, data, ZenvivioMobileServiceOAT);
						break;
					case (int)AgentDeviceTypeEnum.ios:
						var iOSpolicy = DataRepository.GetPolicies(DBALCache.SiteGuid).Where(x => x.Key == mobileAgent.POLICYGUID).Select(y => y.Value).FirstOrDefault();
						// Passes true, so HandleiOSPolicyUpdate skips the erase step for a device
						// that has no profile yet.
						HandleiOSPolicyUpdate(iOSpolicy.MobileDeviceManagement, mobileAgent.DEVICEID, true);
						break;
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("There was and erro updating the policy for agentid:{0} :{1}", mobileAgent.DEVICEID, Utility.GetExMessage(ex));
			}
		}
		#endregion private void SetDevicePolicy(AgentData mobileAgent)

		#region private void SaveSignupKeyAndPolicy(MobileDeviceAccountDAO request)

		private void SaveSignupKeyAndPolicy(string policyGuid, MobileDeviceAccountDAO request, DateTime creationDate)
		{
			// The key is stored in lower case, and UpsertMobileDeviceData lowercases the device's
			// key before looking it up, so the match does not depend on the server's casing.
			var newMobilePolicyAccessCode = new MobileDeviceAccessCodeDAO
			{
				AccessCode = request.signup_key.ToLower(),
				CreatedAt = creationDate,
				ExpireAt = request.ExpirationDate,
				PolicyGuid = policyGuid
			};
			DataRepository.SaveAndroidSignupKeyPolicy(newMobilePolicyAccessCode);
		}
		#endregion private void SaveSignupKeyAndPolicy(MobileDeviceAccountDAO request)

		#region private void ProcessAgents()
		/// <summary>
		/// One sync pass. It fetches all devices, upserts each one and then pulls that device's
		/// scan activity. A null device list, or a shutdown in progress, skips the pass.
		/// </summary>
		private void ProcessAgents()
		{
			if (!_isShuttingDown)
			{
				Logger.Instance.Debug("Processing Zenvivio Mobile Agents");
				// Get Mobile devices from Zenvivio Mobile server
				var mobileDevicesResponse = GetMobileDevices();
				// Update local table with results
				if (mobileDevicesResponse.devices != null)
				{
					foreach (var device in mobileDevicesResponse.devices)
					{
						// UpsertMobileDeviceData returns null for skipped, deleted or failed
						// devices; ProcessScanData ignores those.
						ProcessScanData(UpsertMobileDeviceData(device));
					}
				}
			}
		}
		#endregion  private void ProcessAgents()

		#region public AndroidDeviceList GetMobileDevices()
		/// <summary>
		/// Sends a request to Zenvivio Mobile server to retrieve a list of mobile devices.
		/// </summary>
		/// <returns></returns>
		public AndroidDeviceList GetMobileDevices()
		{
			// Depends on _accountId having been set by CheckForLicense earlier in the same pass.
			AndroidDeviceList androidDevices = WebRequestCreator.GetMobileDevices(_accountId, ZenvivioMobileServiceOAT);

			return androidDevices;
		}
		#endregion public AndroidDeviceList GetMobileDevices()

		#region private void ProcessScanData(AgentData agent)
		/// <summary>
		/// Asks the server for activity starting from the agent's last recorded scan time. That
		/// time is read as local time and converted to UTC before being formatted for the request.
		/// </summary>
		private void ProcessScanData(AgentData agent)
		{
			if (agent == null)
			{
				return;
			}

			DateTime lastScanDataReceived = DateTime.SpecifyKind(agent.LASTSCANCOMPLETEAT, DateTimeKind.Local).ToUniversalTime();
			AndroidScanActivities scanDataResponse = WebRequestCreator.GetActivityForDevice(agent.DEVICEID, string.Empty, MDWebRequestRepository.ConvertToRubyStyleDateString(lastScanDataReceived), ZenvivioMobileServiceOAT);

			// This check comes before the success flag check, so a failed response with no
			// activities also returns here.
			if (scanDataResponse.activities == null || scanDataResponse.activities.Count == 0)
			{
				return;
			}
			// Sorted oldest first so that LASTSCANCOMPLETEAT moves forward as each file is
			// written.
			List<AndroidScanData> scanDataList = scanDataResponse.activities.OrderBy(x => x.details.OccuredAt).ToList();
			if (scanDataResponse.SuccessfulRequest)
			{
				if (scanDataList.Count > 0)
				{
					// Grab each item from the list of unseen scan activity
					foreach (AndroidScanData newScanActivity in scanDataList)
					{
						// Each written item has already moved the saved timestamp forward, so
						// stopping here lets the next pass resume after the last item saved.
						if (_isShuttingDown)
						{
							break;
						}
						// The agent GUID is stamped into the activity before serialising, so the
						// JSON file identifies its agent.
						newScanActivity.AgentGuid = agent.AGENTGUID;
						string jsonDataString = newScanActivity.ToJSON();
						if (SaveScanDataFile(agent, jsonDataString))
						{
							// Update our copy of the LastScanCompleteAt
							agent.LASTSCANCOMPLETEAT = newScanActivity.details.OccuredAt;
							DataRepository.SaveAgent(agent);
						}
					}
				}
			}
		}
		#endregion private void ProcessScanData(AgentData agent)

		#region private bool SaveScanDataFile(AgentData agent, string jsonDataString)
		// Save the log data to a file on the filesystem
		// Then the StatusTable index service will pick it up and process it.
		private bool SaveScanDataFile(AgentData agent, string jsonDataString)
		{
			// Files go to an IncomingXml folder under the app data path; CreateDirectory does
			// nothing when the folder already exists.
			string incomingXmlFolderPath = Path.Combine(Utility.GetAppDataPath(), "IncomingXml");

			//Create sub directory if it doesn't exist
			Directory.CreateDirectory(incomingXmlFolderPath);

			//Create xml file name
			string xmlFileName = agent.AGENTGUID + "~" + DateTime.Now.Ticks + ".json";
			//Create workitem file path
			string xmlFilePath = incomingXmlFolderPath + "\\" + xmlFileName;

			// During shutdown nothing is written and false is returned, so the caller leaves the
			// agent's timestamp unchanged.
			if (!_isShuttingDown)
			{
				// Opening the file is outside the try, so an open failure propagates up to the
				// catch in DoProcess. Only write errors are logged here and turned into false.
				using (StreamWriter outputFile = new StreamWriter(xmlFilePath))
				{
					try
					{
						outputFile.WriteLine(jsonDataString);
						outputFile.Close();

						return true;
					}
					catch (Exception ex)
					{
						Logger.Instance.Error(ex, "Error writing json scan data to file: {0}", Utility.GetExMessage(ex));
						return false;
					}
				}
			}
			return false;
		}
		#endregion private bool SaveScanDataFile(AgentData agent, string jsonDataString)

		#region public AgentData UpsertMobileDeviceData(MobileDeviceDAO device)
		/// <summary>
		/// Takes data from the response return from Zenvivio Mobile Server, and combines the values with correct mappings into the 
		/// Agent DataBase Access Layer and Status Table.
		/// </summary>
		/// <param name="device">Device data returned from the Zenvivio Mobile Server.</param>
		/// <returns></returns>
		public AgentData UpsertMobileDeviceData(MobileDeviceDAO device)
		{
			// Handles four cases. A new device that is inactive or over the seat limit returns
			// null. A new active device becomes a saved agent with its policy pushed. An existing
			// device that is now inactive is deleted and returns null. An existing active device
			// is updated.
			AgentData agent = DataRepository.GetMobileDeviceById(device.device_id);

			// do not exists
			if (agent == null)
			{
				// do not insert if the activation status is not active
				if (!device.active)
				{
					return agent;
				}

				// license failures here should return past the Evaluation mode restrictions.
				// Server removes device when the license seats is over
				if (!CanAddEvaluationModeMobileAgents(((AgentDeviceTypeEnum)Enum.Parse(typeof(AgentDeviceTypeEnum), device.os_type))))
				{
					return agent;
				}

				// link policy to client
				string policyGuid = DataRepository.GetMobilePolicyGuidBySignupKey(device.signup_key.ToLower(), device.os_type);

				// create a new agent
				try
				{
					agent = new AgentData
					{
						AGENTGUID = Guid.NewGuid().ToString().ToUpper(),
						DEVICEID = device.device_id,
						CREATEDAT = device.CreatedAt,
						AGENTSTATUS = device.active == true ? (int)ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnum.Installed : (int)ZENVIVIO.Business.CommonSDK.Enums.AgentStatusEnum.Inactive,
						LASTCONTACTAT = device.LastContactAt,
						POLICYGUID = policyGuid,
						DEVICETYPE = (int)(AgentDeviceTypeEnum)Enum.Parse(typeof(AgentDeviceTypeEnum), device.os_type),
						OAT = ZenvivioMobileServiceOAT,
						THREATDEFVERSION = device.defs_version,
						LASTTHREATDEFVERSIONCHECKAT = device.DefsUpdatedAt,
						UPDATEDAT = DateTime.UtcNow,
						AGENTVERSION = device.app_version,
						MACADDRESS = device.mac_address
					};

					switch (device.os_type)
					{
						case "android":
							// For example, username "jo", manufacture "Acme" and model "X1" give
							// the name "jo - Acme X1".
							agent.AGENTNAME = string.Format("{0} - {1} {2}", device.username, device.manufacture, device.model);
							agent.AGENTOS = device.release;
							agent.DEVICEMODEL = string.Format("{0} {1}", device.manufacture, device.model);
							break;
						case "ios":
							agent.AGENTNAME = string.Format("{0} - {1}", device.username, device.model_name);
							agent.AGENTOS = device.os_version;
							agent.DEVICEMODEL = device.model_name;
							// the mobilephone is stored in agentdomain; 
							agent.AGENTDOMAIN = device.product_name;
							agent.AGENTOSCODE = device.model;
							break;
					}

					string agentGuid = DataRepository.SaveAgent(agent);
					// An empty GUID means the save failed; null is returned and no policy is
					// pushed.
					if (string.IsNullOrEmpty(agentGuid))
					{
						return null;
					}

					// Push the agent's policy to the device - this only happens when the device is initially communicating
					SetDevicePolicy(agent);
					// return updated data, this dataset now has the seqid for status table index
					return DataRepository.GetAgentByGuid(agentGuid);

				}
				catch (Exception ex)
				{
					Logger.Instance.Error("There was a problem creating an Agent object from AgentDeviceDAO. :{0}", Utility.GetExMessage(ex));
					return null;
				}
			}
			else // agent exists
			{
				try
				{
					// A device the server reports inactive is removed locally, so it drops out of
					// later passes.
					if (!device.active)
					{
						DataRepository.DeleteMobileAgent(agent.AGENTGUID);
						return null;
					}
					agent = DataRepository.UpdateAndroidAgent(agent, device);
					return agent;
				}
				catch (Exception ex)
				{
					Logger.Instance.Error("There was a problem deleting a mobile agent. :{0}", Utility.GetExMessage(ex));
					return null;
				}
			}

		}

		#endregion public AgentData UpsertMobileDeviceData

		#region private bool CheckForLicense()
		private bool CheckForLicense()
		{
			// -1 means no account yet, so one is created. Otherwise the configured account id,
			// group id and token must all be set before the cached fields are refreshed; for
			// example, an account id of 0 gives false without contacting the server.
			if (DataRepository.VSSServiceConfig.AndroidAccountId == -1)
			{
				return CreateMobileAccountWithServer();
			}
			else if (DataRepository.VSSServiceConfig.AndroidAccountId > 0 &&
				DataRepository.VSSServiceConfig.AndroidGroupId > 0 &&
				DataRepository.VSSServiceConfig.ZenvivioMobileServerOAT.Length > 0)
			{
				// Copying from configuration on every check lets values changed in configuration
				// take effect on the next pass.
				GroupId = DataRepository.VSSServiceConfig.AndroidGroupId;
				ZenvivioMobileServiceOAT = DataRepository.VSSServiceConfig.ZenvivioMobileServerOAT;
				_accountId = DataRepository.VSSServiceConfig.AndroidAccountId;
				return true;
			}

			return false;
		}
		#endregion private bool CheckForLicense()

		#region public bool CreateMobileAccountWithServer()
		/// <summary>
		/// Sends an account creation request to Zenvivio Mobile Server.
		/// </summary>
		public bool CreateMobileAccountWithServer()
		{
			// Success needs the success flag, an account id above 0 and a non-empty token. Only
			// then are the credentials stored in configuration and in the fields, before the group
			// is requested.
			MobileDeviceAccountDAO accountResponse = WebRequestCreator.CreateZenvivioMobileServicesAccount(DataRepository.CseLicense.LicenseKey);
			if (accountResponse.SuccessfulRequest && accountResponse.account_id > 0 && accountResponse.access_token.Length > 0)
			{
				DataRepository.VSSServiceConfig.AndroidAccountId = accountResponse.account_id;
				DataRepository.VSSServiceConfig.ZenvivioMobileServerOAT = accountResponse.access_token;

				_accountId = accountResponse.account_id;
				ZenvivioMobileServiceOAT = accountResponse.access_token;

				// Tell the VMDServer what the parent VSS is - rename it as needed.
				// This updates the its sitename to the VSS's domain name
				if (!ObtainVSSGroupID(accountResponse.access_token, DataRepository.VSSServiceConfig.SiteName))
				{
					// Resetting the configured id to -1 makes the next CheckForLicense try to
					// create the account again from the start.
					DataRepository.VSSServiceConfig.AndroidAccountId = -1;
					DataRepository.VSSServiceConfig.ZenvivioMobileServerOAT = string.Empty;
					return false;
				}
				Logger.Instance.Verbose(string.Format("Obtained Zenvivio Mobile Server credentials: AccountID: {0}, GroupID: {1}", accountResponse.account_id, GroupId));

				return true;
			}
			Logger.Instance.Error("There was an error creating account with Zenvivio Mobile Server. Response code:{0}", accountResponse.message);
			return false;
		}
		#endregion public bool CreateMobileAccountWithServer()

		#region private bool ObtainVSSGroupID(string accessToken, string siteName)
		private bool ObtainVSSGroupID(string accessToken, string siteName)
		{
			// On success the group id is written to configuration and to the field, so later
			// GroupId reads see it.
			MobileDeviceAccountDAO groupResponse = WebRequestCreator.ObtainVSSGroupID(accessToken, siteName);
			if (groupResponse.SuccessfulRequest)
			{
				DataRepository.VSSServiceConfig.AndroidGroupId = groupResponse.group_id;

				GroupId = groupResponse.group_id;

				return true;
			}
			Logger.Instance.Error("There was an error obtaining a group Id from the Zenvivio Mobile Server. Response code:{0}", groupResponse.message);
			return false;
		}
		#endregion private bool ObtainVSSGroupID(string accessToken, string siteName)

		#region public bool UpdateVSSGroupID(int groupId, string accessToken, string newVssName)
		/// <summary>
		/// Updates the VMD Server with the current VSS Site Name.
		/// </summary>
		/// <param name="groupId"></param>
		/// <param name="accessToken"></param>
		/// <param name="newVssName"></param>
		/// <returns></returns>
		public bool UpdateVSSGroupID(int groupId, string accessToken, string newVssName)
		{

			// Sends the site name for an existing group; it changes no local state and only logs
			// the outcome.
			MobileDeviceAccountDAO groupResponse = WebRequestCreator.UpdateVSSGroupID(groupId, accessToken, newVssName);
			if (groupResponse.SuccessfulRequest)
			{
				Logger.Instance.Verbose(String.Format("Updated sitename to VM Server for groupID: {0}, name={1}", groupId, newVssName));
				return true;
			}
			Logger.Instance.Error("There was an error obtaining a group Id from the Zenvivio Mobile Server. Response code:{0}", groupResponse.message);
			return false;
		}
		#endregion public bool UpdateVSSGroupID(int groupId, string accessToken, string newVssName)
	}
}
