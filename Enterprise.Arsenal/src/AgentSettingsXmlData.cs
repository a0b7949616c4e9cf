using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// The agent settings of a policy: what the agent shows and lets the user do, and how often it calls in.
	/// </summary>
	[Serializable]
	public sealed class AgentSettingsXmlData
	{
		/// <summary>
		/// These defaults remain for any attribute missing from the XML, because XmlSerializer
		/// calls this constructor and then sets only the attributes it finds.
		/// </summary>
		public AgentSettingsXmlData()
		{
			AgentType = 0;
			AgentRemovalPasswordProtectionState = 0;
			HelloInterval = 60;
			RoamingHelloInterval = 60;
			ContactRetryInterval = 5;
			ChunkDelayInterval = 0;
			SoftwarePollInterval = 60;
			ThreatPollInterval = 60;
			// This is 30 days, but QuarantinePurgeEnabled starts false.
			QuarantinePurgeDays = 30;
			ScanHistoryPurgeDays = 30;
			RandomizeWindow = 0;
			// This is 300 seconds, which is 5 minutes.
			AutoRebootInSeconds = 300;
			// This is 15 minutes; the unit is taken from the property name.
			MissedScanDelayIntervalMinutes = 15;
			// The enum is stored as its number. Update compares and audits that number, not the
			// enum name.
			MissedScanOptionAtStartup = (int)MissedScanActionEnum.Ignore;
			// Update compares this value case-sensitively, so the casing set here matters.
			LanguageCode = "EN";
			// These strings start empty rather than null. A fresh instance then reads back an
			// empty password without decrypting, and XmlSerializer writes these attributes as
			// empty instead of omitting them.
			RebootMessage = string.Empty;
			AgentRemovalPasswordProtection = string.Empty;
			RoamingUrl = string.Empty;
			SiteGuid = string.Empty;
			AllowAbortRunningScan = true;
			AllowManualScan = true;
			AllowUserToDispositionUserManagedScans = false;
			AllowUserToManageQuarantine = false;
			AllowUserToManageScanHistory = false;
			AllowUserToManageScanSchedules = false;
			AllowUserToManuallyAddKnownTraces = false;
			AllowUsersToRightClickScan = true;
			AutoApproveRoamingAgents = false;
			AutoRebootIfNoUserReply = false;
			BypassThreatDBUpdateBeforeScan = false;
			DisableWindowsDefender = false;
			EnableNTEventLogging = false;
			HideARP = false;
			IntegrateAgentWithWSC = true;
			InterruptActiveScanForUSBScan = false;
			PromptForReboot = true;
			QuarantinePurgeEnabled = false;
			RoamingAccessEnabled = false;
			ScanUSBDrivesUponInsertion = false;
			ShowBalloons = true;
			ShowIcon = true;
			ShowOpenZenvivioMenu = true;
			UpdateDatabase = true;
			UpdateSoftware = true;
			UseBetaAgentsWhenAvailable = false;
			UseSpursOnFail = true;
			PowerSaveModeOn = false;
		}

		/// <summary>
		/// Each attribute name is given explicitly, so renaming a property leaves the XML
		/// unchanged. Changing the name string changes the stored format, and older documents would
		/// no longer fill that property.
		/// </summary>
		[XmlAttribute("AgentType", DataType = "int")]
		public int AgentType { get; set; }

		/// <summary>
		/// unsignedInt maps to uint, so a negative or non-numeric value in this attribute makes
		/// deserialization fail rather than being clamped.
		/// </summary>
		[XmlAttribute("AgentRemovalPasswordProtectionState", DataType = "unsignedInt")]
		public uint AgentRemovalPasswordProtectionState { get; set; }

		[XmlAttribute("HelloInterval", DataType = "int")]
		public int HelloInterval { get; set; }

		[XmlAttribute("RoamingHelloInterval", DataType = "int")]
		public int RoamingHelloInterval { get; set; }

		[XmlAttribute("ContactRetryInterval", DataType = "int")]
		public int ContactRetryInterval { get; set; }

		[XmlAttribute("ChunkDelayInterval", DataType = "int")]
		public int ChunkDelayInterval { get; set; }

		[XmlAttribute("SoftwarePollInterval", DataType = "int")]
		public int SoftwarePollInterval { get; set; }

		[XmlAttribute("ThreatPollInterval", DataType = "int")]
		public int ThreatPollInterval { get; set; }

		[XmlAttribute("QuarantinePurgeDays", DataType = "int")]
		public int QuarantinePurgeDays { get; set; }

		[XmlAttribute("ScanHistoryPurgeDays", DataType = "int")]
		public int ScanHistoryPurgeDays { get; set; }

		[XmlAttribute("RandomizeWindow", DataType = "int")]
		public int RandomizeWindow { get; set; }

		[XmlAttribute("AutoRebootInSeconds", DataType = "int")]
		public int AutoRebootInSeconds { get; set; }

		[XmlAttribute("MissedScanDelayIntervalMinutes", DataType = "int")]
		public int MissedScanDelayIntervalMinutes { get; set; }

		[XmlAttribute("MissedScanOptionAtStartup", DataType = "int")]
		public int MissedScanOptionAtStartup { get; set; }

		[XmlAttribute("LanguageCode", DataType = "string")]
		public string LanguageCode { get; set; }

		[XmlAttribute("RebootMessage", DataType = "string")]
		public string RebootMessage { get; set; }

		[XmlAttribute("AgentRemovalPasswordProtection", DataType = "string")]
		public string AgentRemovalPasswordProtection { get; set; }

		[XmlAttribute("RoamingUrl", DataType = "string")]
		public string RoamingUrl { get; set; }

		[XmlAttribute("SiteGuid", DataType = "string")]
		public string SiteGuid { get; set; }

		[XmlAttribute("AllowAbortRunningScan", DataType = "boolean")]
		public bool AllowAbortRunningScan { get; set; }

		[XmlAttribute("AllowManualScan", DataType = "boolean")]
		public bool AllowManualScan { get; set; }

		[XmlAttribute("AllowUserToDispositionUserManagedScans", DataType = "boolean")]
		public bool AllowUserToDispositionUserManagedScans { get; set; }

		[XmlAttribute("AllowUserToManageQuarantine", DataType = "boolean")]
		public bool AllowUserToManageQuarantine { get; set; }

		[XmlAttribute("AllowUserToManageScanHistory", DataType = "boolean")]
		public bool AllowUserToManageScanHistory { get; set; }

		[XmlAttribute("AllowUserToManageScanSchedules", DataType = "boolean")]
		public bool AllowUserToManageScanSchedules { get; set; }

		[XmlAttribute("AllowUserToManuallyAddKnownTraces", DataType = "boolean")]
		public bool AllowUserToManuallyAddKnownTraces { get; set; }

		[XmlAttribute("AllowUsersToRightClickScan", DataType = "boolean")]
		public bool AllowUsersToRightClickScan { get; set; }

		[XmlAttribute("AutoApproveRoamingAgents", DataType = "boolean")]
		public bool AutoApproveRoamingAgents { get; set; }

		[XmlAttribute("AutoRebootIfNoUserReply", DataType = "boolean")]
		public bool AutoRebootIfNoUserReply { get; set; }

		[XmlAttribute("BypassThreatDBUpdateBeforeScan", DataType = "boolean")]
		public bool BypassThreatDBUpdateBeforeScan { get; set; }

		[XmlAttribute("DisableWindowsDefender", DataType = "boolean")]
		public bool DisableWindowsDefender { get; set; }

		[XmlAttribute("EnableNTEventLogging", DataType = "boolean")]
		public bool EnableNTEventLogging { get; set; }

		[XmlAttribute("HideARP", DataType = "boolean")]
		public bool HideARP { get; set; }

		[XmlAttribute("IntegrateAgentWithWSC", DataType = "boolean")]
		public bool IntegrateAgentWithWSC { get; set; }

		[XmlAttribute("InterruptActiveScanForUSBScan", DataType = "boolean")]
		public bool InterruptActiveScanForUSBScan { get; set; }

		[XmlAttribute("PromptForReboot", DataType = "boolean")]
		public bool PromptForReboot { get; set; }

		[XmlAttribute("QuarantinePurgeEnabled", DataType = "boolean")]
		public bool QuarantinePurgeEnabled { get; set; }

		[XmlAttribute("RoamingAccessEnabled", DataType = "boolean")]
		public bool RoamingAccessEnabled { get; set; }

		[XmlAttribute("ScanUSBDrivesUponInsertion", DataType = "boolean")]
		public bool ScanUSBDrivesUponInsertion { get; set; }

		[XmlAttribute("ShowBalloons", DataType = "boolean")]
		public bool ShowBalloons { get; set; }

		[XmlAttribute("ShowIcon", DataType = "boolean")]
		public bool ShowIcon { get; set; }

		[XmlAttribute("ShowOpenZenvivioMenu", DataType = "boolean")]
		public bool ShowOpenZenvivioMenu { get; set; }

		[XmlAttribute("UpdateDatabase", DataType = "boolean")]
		public bool UpdateDatabase { get; set; }

		[XmlAttribute("UpdateSoftware", DataType = "boolean")]
		public bool UpdateSoftware { get; set; }

		[XmlAttribute("UseBetaAgentsWhenAvailable", DataType = "boolean")]
		public bool UseBetaAgentsWhenAvailable { get; set; }

		[XmlAttribute("UseSpursOnFail", DataType = "boolean")]
		public bool UseSpursOnFail { get; set; }

		[XmlAttribute("PowerSaveModeOn", DataType = "boolean")]
		public bool PowerSaveModeOn { get; set; }

		/// <summary>
		/// The agent removal password as typed; the policy keeps it only encrypted in
		/// AgentRemovalPasswordProtection.
		/// </summary>
		[XmlIgnore]
		public string PlaintextPasswordProtection
		{
			// A null or empty stored value returns an empty string without calling DecryptString.
			// There is no setter; UpdateAgentRemovalPassword writes the encrypted form.
			get { return string.IsNullOrEmpty(AgentRemovalPasswordProtection) ? string.Empty : SecureRegistry.DecryptString(AgentRemovalPasswordProtection); }
		}

		/// <summary>
		/// Stores plaintextPassword encrypted in AgentRemovalPasswordProtection. A null or empty
		/// password clears the stored value to an empty string instead of encrypting it, so
		/// PlaintextPasswordProtection then returns an empty string.
		/// </summary>
		public void UpdateAgentRemovalPassword(string plaintextPassword)
		{
			AgentRemovalPasswordProtection = string.IsNullOrEmpty(plaintextPassword) ? string.Empty : SecureRegistry.EncryptString(plaintextPassword);
		}

		public AgentSettingsXmlData Clone()
		{
			// A shallow copy is enough here. Every member is a value type or an immutable string,
			// so the clone shares nothing that can change under the original. A reference-typed
			// member added later would be shared by both copies.
			return (AgentSettingsXmlData)this.MemberwiseClone();
		}

		/// <summary>
		/// Takes the values of sourceData and returns an audit record for each audited value that
		/// changed.
		/// </summary>
		public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, AgentSettingsXmlData sourceData)
		{
			// Records are added in the order of the checks below, and all of them share updatedAt,
			// GUID and user. An empty list means no audited value differed. After the call every
			// serialized property holds sourceData's value. A property added to the class needs
			// its own block here, or Update will not copy it.
			List<AuditXmlData> result = new List<AuditXmlData>();

			// sourceData must not be null, because this first comparison dereferences it. In every
			// block the audit record is built before the assignment, because OldValue reads this.
			// Assigning first would make OldValue equal NewValue.
			if (this.AgentType != sourceData.AgentType)
			{
				// Integers are recorded as their decimal text, so 60 becomes "60".
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AgentType, NewValue = sourceData.AgentType.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AgentType.ToString(), UserID = user });
				this.AgentType = sourceData.AgentType;
			}
			if (this.AgentRemovalPasswordProtectionState != sourceData.AgentRemovalPasswordProtectionState)
			{
				// The field type here is AgentSettingsXmlData_PasswordProtectState, not a name
				// built from the property name.
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_PasswordProtectState, NewValue = sourceData.AgentRemovalPasswordProtectionState.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AgentRemovalPasswordProtectionState.ToString(), UserID = user });
				this.AgentRemovalPasswordProtectionState = sourceData.AgentRemovalPasswordProtectionState;
			}
			if (this.HelloInterval != sourceData.HelloInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_HelloInterval, NewValue = sourceData.HelloInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.HelloInterval.ToString(), UserID = user });
				this.HelloInterval = sourceData.HelloInterval;
			}
			if (this.RoamingHelloInterval != sourceData.RoamingHelloInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_RoamingHelloInterval, NewValue = sourceData.RoamingHelloInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.RoamingHelloInterval.ToString(), UserID = user });
				this.RoamingHelloInterval = sourceData.RoamingHelloInterval;
			}
			if (this.ContactRetryInterval != sourceData.ContactRetryInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ContactRetryInterval, NewValue = sourceData.ContactRetryInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ContactRetryInterval.ToString(), UserID = user });
				this.ContactRetryInterval = sourceData.ContactRetryInterval;
			}
			if (this.ChunkDelayInterval != sourceData.ChunkDelayInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ChunkDelayInterval, NewValue = sourceData.ChunkDelayInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ChunkDelayInterval.ToString(), UserID = user });
				this.ChunkDelayInterval = sourceData.ChunkDelayInterval;
			}
			if (this.SoftwarePollInterval != sourceData.SoftwarePollInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_SoftwarePollInterval, NewValue = sourceData.SoftwarePollInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.SoftwarePollInterval.ToString(), UserID = user });
				this.SoftwarePollInterval = sourceData.SoftwarePollInterval;
			}
			if (this.ThreatPollInterval != sourceData.ThreatPollInterval)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ThreatPollInterval, NewValue = sourceData.ThreatPollInterval.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ThreatPollInterval.ToString(), UserID = user });
				this.ThreatPollInterval = sourceData.ThreatPollInterval;
			}
			if (this.QuarantinePurgeDays != sourceData.QuarantinePurgeDays)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_QuarantinePurgeDays, NewValue = sourceData.QuarantinePurgeDays.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.QuarantinePurgeDays.ToString(), UserID = user });
				this.QuarantinePurgeDays = sourceData.QuarantinePurgeDays;
			}
			if (this.ScanHistoryPurgeDays != sourceData.ScanHistoryPurgeDays)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ScanHistoryPurgeDays, NewValue = sourceData.ScanHistoryPurgeDays.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ScanHistoryPurgeDays.ToString(), UserID = user });
				this.ScanHistoryPurgeDays = sourceData.ScanHistoryPurgeDays;
			}
			if (this.RandomizeWindow != sourceData.RandomizeWindow)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_RandomizeWindow, NewValue = sourceData.RandomizeWindow.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.RandomizeWindow.ToString(), UserID = user });
				this.RandomizeWindow = sourceData.RandomizeWindow;
			}
			if (this.AutoRebootInSeconds != sourceData.AutoRebootInSeconds)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AutoRebootInSeconds, NewValue = sourceData.AutoRebootInSeconds.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AutoRebootInSeconds.ToString(), UserID = user });
				this.AutoRebootInSeconds = sourceData.AutoRebootInSeconds;
			}
			if (this.MissedScanDelayIntervalMinutes != sourceData.MissedScanDelayIntervalMinutes)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_MissedScanDelayIntervalMinutes, NewValue = sourceData.MissedScanDelayIntervalMinutes.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.MissedScanDelayIntervalMinutes.ToString(), UserID = user });
				this.MissedScanDelayIntervalMinutes = sourceData.MissedScanDelayIntervalMinutes;
			}
			if (this.MissedScanOptionAtStartup != sourceData.MissedScanOptionAtStartup)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_MissedScanOptionAtStartup, NewValue = sourceData.MissedScanOptionAtStartup.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.MissedScanOptionAtStartup.ToString(), UserID = user });
				this.MissedScanOptionAtStartup = sourceData.MissedScanOptionAtStartup;
			}
			// String inequality is ordinal and case-sensitive. A change from "EN" to "en" is
			// recorded, and so is a change from null to empty. The strings go into the record as
			// they are and may be null.
			if (this.LanguageCode != sourceData.LanguageCode)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_LanguageCode, NewValue = sourceData.LanguageCode, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.LanguageCode, UserID = user });
				this.LanguageCode = sourceData.LanguageCode;
			}
			if (this.RebootMessage != sourceData.RebootMessage)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_RebootMessage, NewValue = sourceData.RebootMessage, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.RebootMessage, UserID = user });
				this.RebootMessage = sourceData.RebootMessage;
			}
			// The comparison is on the encrypted text, so any difference in the stored string
			// counts as a change. A null value and an empty one also differ here.
			if (this.AgentRemovalPasswordProtection != sourceData.AgentRemovalPasswordProtection)
			{
				// Both values in this record are empty strings, so neither the encrypted password
				// nor its plaintext reaches the audit trail. The record only says that the
				// password changed.
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AgentRemovalPasswordProtection, NewValue = string.Empty, ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = string.Empty, UserID = user });
				this.AgentRemovalPasswordProtection = sourceData.AgentRemovalPasswordProtection;
			}
			// RoamingUrl and SiteGuid are always copied from sourceData and never produce an audit
			// record, even when they change.
			this.RoamingUrl = sourceData.RoamingUrl;
			this.SiteGuid = sourceData.SiteGuid;
			if (this.AllowAbortRunningScan != sourceData.AllowAbortRunningScan)
			{
				// Booleans are recorded with bool.ToString, so the audit holds "True" or "False".
				// The XML attribute holds "true" or "false".
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowAbortRunningScan, NewValue = sourceData.AllowAbortRunningScan.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowAbortRunningScan.ToString(), UserID = user });
				this.AllowAbortRunningScan = sourceData.AllowAbortRunningScan;
			}
			if (this.AllowManualScan != sourceData.AllowManualScan)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowManualScan, NewValue = sourceData.AllowManualScan.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowManualScan.ToString(), UserID = user });
				this.AllowManualScan = sourceData.AllowManualScan;
			}
			if (this.AllowUserToDispositionUserManagedScans != sourceData.AllowUserToDispositionUserManagedScans)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToDispositionUserManagedScans, NewValue = sourceData.AllowUserToDispositionUserManagedScans.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToDispositionUserManagedScans.ToString(), UserID = user });
				this.AllowUserToDispositionUserManagedScans = sourceData.AllowUserToDispositionUserManagedScans;
			}
			if (this.AllowUserToManageQuarantine != sourceData.AllowUserToManageQuarantine)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToManageQuarantine, NewValue = sourceData.AllowUserToManageQuarantine.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToManageQuarantine.ToString(), UserID = user });
				this.AllowUserToManageQuarantine = sourceData.AllowUserToManageQuarantine;
			}
			if (this.AllowUserToManageScanHistory != sourceData.AllowUserToManageScanHistory)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToManageScanHistory, NewValue = sourceData.AllowUserToManageScanHistory.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToManageScanHistory.ToString(), UserID = user });
				this.AllowUserToManageScanHistory = sourceData.AllowUserToManageScanHistory;
			}
			if (this.AllowUserToManageScanSchedules != sourceData.AllowUserToManageScanSchedules)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToManageScanSchedules, NewValue = sourceData.AllowUserToManageScanSchedules.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToManageScanSchedules.ToString(), UserID = user });
				this.AllowUserToManageScanSchedules = sourceData.AllowUserToManageScanSchedules;
			}
			if (this.AllowUserToManuallyAddKnownTraces != sourceData.AllowUserToManuallyAddKnownTraces)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToManuallyAddKnownTraces, NewValue = sourceData.AllowUserToManuallyAddKnownTraces.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUserToManuallyAddKnownTraces.ToString(), UserID = user });
				this.AllowUserToManuallyAddKnownTraces = sourceData.AllowUserToManuallyAddKnownTraces;
			}
			if (this.AllowUsersToRightClickScan != sourceData.AllowUsersToRightClickScan)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUsersToRightClickScan, NewValue = sourceData.AllowUsersToRightClickScan.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AllowUsersToRightClickScan.ToString(), UserID = user });
				this.AllowUsersToRightClickScan = sourceData.AllowUsersToRightClickScan;
			}
			if (this.AutoApproveRoamingAgents != sourceData.AutoApproveRoamingAgents)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AutoApproveRoamingAgents, NewValue = sourceData.AutoApproveRoamingAgents.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AutoApproveRoamingAgents.ToString(), UserID = user });
				this.AutoApproveRoamingAgents = sourceData.AutoApproveRoamingAgents;
			}
			if (this.AutoRebootIfNoUserReply != sourceData.AutoRebootIfNoUserReply)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AutoRebootIfNoUserReply, NewValue = sourceData.AutoRebootIfNoUserReply.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.AutoRebootIfNoUserReply.ToString(), UserID = user });
				this.AutoRebootIfNoUserReply = sourceData.AutoRebootIfNoUserReply;
			}
			if (this.BypassThreatDBUpdateBeforeScan != sourceData.BypassThreatDBUpdateBeforeScan)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_BypassThreatDBUpdateBeforeScan, NewValue = sourceData.BypassThreatDBUpdateBeforeScan.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.BypassThreatDBUpdateBeforeScan.ToString(), UserID = user });
				this.BypassThreatDBUpdateBeforeScan = sourceData.BypassThreatDBUpdateBeforeScan;
			}
			if (this.DisableWindowsDefender != sourceData.DisableWindowsDefender)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_DisableWindowsDefender, NewValue = sourceData.DisableWindowsDefender.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.DisableWindowsDefender.ToString(), UserID = user });
				this.DisableWindowsDefender = sourceData.DisableWindowsDefender;
			}
			if (this.EnableNTEventLogging != sourceData.EnableNTEventLogging)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_EnableNTEventLogging, NewValue = sourceData.EnableNTEventLogging.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.EnableNTEventLogging.ToString(), UserID = user });
				this.EnableNTEventLogging = sourceData.EnableNTEventLogging;
			}
			if (this.HideARP != sourceData.HideARP)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_HideARP, NewValue = sourceData.HideARP.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.HideARP.ToString(), UserID = user });
				this.HideARP = sourceData.HideARP;
			}
			if (this.IntegrateAgentWithWSC != sourceData.IntegrateAgentWithWSC)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_IntegrateAgentWithWSC, NewValue = sourceData.IntegrateAgentWithWSC.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.IntegrateAgentWithWSC.ToString(), UserID = user });
				this.IntegrateAgentWithWSC = sourceData.IntegrateAgentWithWSC;
			}
			if (this.InterruptActiveScanForUSBScan != sourceData.InterruptActiveScanForUSBScan)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_InterruptActiveScanForUSBScan, NewValue = sourceData.InterruptActiveScanForUSBScan.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.InterruptActiveScanForUSBScan.ToString(), UserID = user });
				this.InterruptActiveScanForUSBScan = sourceData.InterruptActiveScanForUSBScan;
			}
			if (this.PromptForReboot != sourceData.PromptForReboot)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_PromptForReboot, NewValue = sourceData.PromptForReboot.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.PromptForReboot.ToString(), UserID = user });
				this.PromptForReboot = sourceData.PromptForReboot;
			}
			if (this.QuarantinePurgeEnabled != sourceData.QuarantinePurgeEnabled)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_QuarantinePurgeEnabled, NewValue = sourceData.QuarantinePurgeEnabled.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.QuarantinePurgeEnabled.ToString(), UserID = user });
				this.QuarantinePurgeEnabled = sourceData.QuarantinePurgeEnabled;
			}
			if (this.RoamingAccessEnabled != sourceData.RoamingAccessEnabled)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_RoamingAccessEnabled, NewValue = sourceData.RoamingAccessEnabled.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.RoamingAccessEnabled.ToString(), UserID = user });
				this.RoamingAccessEnabled = sourceData.RoamingAccessEnabled;
			}
			if (this.ScanUSBDrivesUponInsertion != sourceData.ScanUSBDrivesUponInsertion)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ScanUSBDrivesUponInsertion, NewValue = sourceData.ScanUSBDrivesUponInsertion.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ScanUSBDrivesUponInsertion.ToString(), UserID = user });
				this.ScanUSBDrivesUponInsertion = sourceData.ScanUSBDrivesUponInsertion;
			}
			if (this.ShowBalloons != sourceData.ShowBalloons)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ShowBalloons, NewValue = sourceData.ShowBalloons.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ShowBalloons.ToString(), UserID = user });
				this.ShowBalloons = sourceData.ShowBalloons;
			}
			if (this.ShowIcon != sourceData.ShowIcon)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_ShowIcon, NewValue = sourceData.ShowIcon.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ShowIcon.ToString(), UserID = user });
				this.ShowIcon = sourceData.ShowIcon;
			}
			if (this.ShowOpenZenvivioMenu != sourceData.ShowOpenZenvivioMenu)
			{
				// This property is audited under AgentSettingsXmlData_AllowUserToOpenZENVIVIO, a
				// field type whose name does not follow the property name.
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_AllowUserToOpenZENVIVIO, NewValue = sourceData.ShowOpenZenvivioMenu.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.ShowOpenZenvivioMenu.ToString(), UserID = user });
				this.ShowOpenZenvivioMenu = sourceData.ShowOpenZenvivioMenu;
			}
			if (this.UpdateDatabase != sourceData.UpdateDatabase)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_UpdateDatabase, NewValue = sourceData.UpdateDatabase.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.UpdateDatabase.ToString(), UserID = user });
				this.UpdateDatabase = sourceData.UpdateDatabase;
			}
			if (this.UpdateSoftware != sourceData.UpdateSoftware)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_UpdateSoftware, NewValue = sourceData.UpdateSoftware.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.UpdateSoftware.ToString(), UserID = user });
				this.UpdateSoftware = sourceData.UpdateSoftware;
			}
			if (this.UseBetaAgentsWhenAvailable != sourceData.UseBetaAgentsWhenAvailable)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_UseBetaAgentsWhenAvailable, NewValue = sourceData.UseBetaAgentsWhenAvailable.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.UseBetaAgentsWhenAvailable.ToString(), UserID = user });
				this.UseBetaAgentsWhenAvailable = sourceData.UseBetaAgentsWhenAvailable;
			}
			// PowerSaveModeOn is checked before UseSpursOnFail, unlike the property order. This
			// only affects the order of the returned records.
			if (this.PowerSaveModeOn != sourceData.PowerSaveModeOn)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_PowerSaveModeOn, NewValue = sourceData.PowerSaveModeOn.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.PowerSaveModeOn.ToString(), UserID = user });
				this.PowerSaveModeOn = sourceData.PowerSaveModeOn;
			}
			if (this.UseSpursOnFail != sourceData.UseSpursOnFail)
			{
				result.Add(new AuditXmlData { ChangedAt = updatedAt, FieldType = PropertyNameEnum.AgentSettingsXmlData_UseSpursOnFail, NewValue = sourceData.UseSpursOnFail.ToString(), ObjectGuid = GUID, ObjectType = ObjectTypeEnum.Policy, OldValue = this.UseSpursOnFail.ToString(), UserID = user });
				this.UseSpursOnFail = sourceData.UseSpursOnFail;
			}

			return result;
		}
	}
}
