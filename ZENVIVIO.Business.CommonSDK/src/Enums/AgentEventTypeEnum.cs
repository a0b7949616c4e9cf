namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Values are explicit and may be stored or sent between console and agents, so keep existing
    /// numbers fixed. 0 to 18 are agent events; 50 and 51 sit apart from that run, so new events
    /// can take 19 and up without clashing.
    /// </summary>
    public enum AgentEventTypeEnum
    {
        #region AEC event types

        /// <summary>
        /// AgentQuickScanEvent
        /// </summary>
        QuickScan = 0,
        /// <summary> 
        /// AgentDeepScanEvent
        /// </summary>
        DeepScan = 1,
        /// <summary>
        /// AgentUNQEvent
        /// </summary>
        UnQuarantine = 2,
        /// <summary> 
        /// AgentDFQEvent
        /// </summary>
        DeleteFromQuarantine = 3,
        /// <summary> 
        /// AgentQuarantineEvent
        /// </summary>
        Quarantine = 4,
        /// <summary> 
        /// AgentThreatUpdateEvent
        /// </summary>
        AgentThreatUpdate = 5,
        /// <summary> 
        /// AgentSoftwareUpdateEvent
        /// </summary>
        AgentSoftwareUpdate = 6,
        /// <summary> 
        /// AgentActiveProtectionEvent
        /// </summary>
        ActiveProtection = 7,
        /// <summary> 
        /// AgentEmailAvEvent
        /// </summary>
        EmailAV = 8,
        /// <summary> 
        /// AgentCustomScanEvent
        /// </summary>
        CustomScan = 9,
        /// <summary> 
        /// AgentSystemMessageEvent
        /// </summary>
        SystemMessage = 10,
        /// <summary> 
        /// AgentFirewallStatisticsEvent
        /// </summary>
        FirewallStatistcs = 11,
        /// <summary>
        /// AgentCARTResultEvent
        /// </summary>
        CARTResultEvent = 12,
        /// <summary> 
        /// AgentPatchScanEvent
        /// </summary>
        PatchScan = 13,
        /// <summary>
        /// AgentPatchStatusUpdateEvent
        /// </summary>
        PatchStatusUpdate = 14,
        /// <summary>
        /// AgentInstallationStatusEvent
        /// </summary>
        InstallationStatus = 15,
        /// <summary>
        /// AgentDeviceControlEvent
        /// </summary>
        DeviceControl = 16,
        /// <summary>
        /// AgentDeviceControlManagedByLumension
        /// </summary>
        DeviceControlManagedByLumension = 17,
        /// <summary>
        /// EventTypes.AgentWebFilteringEvent
        /// </summary>
        WebFilteringEvent = 18,
        /// <summary>
        /// Incremental Scan
        /// </summary>
        IncrementalScan = 50,
        /// <summary>
        /// Full Scan
        /// </summary>
        FullScan = 51,
        
        #endregion
        AgentSystemInfoReporting,
        AntiMalwareSecuritySecurityResults,
        InitiatedBehaviorScan,
        InitiatedSimpleCleanup,
        InitiatedThreatScan,
        OnAccessQuarantineResults,
        OnAccessScanResults,
        OnDemandQuarantineResults,
        OnDemandScanResults,
        ScheduledBehaviorScan,
        ScheduledQuarantineResults,
        ScheduledScanResults,
        ScheduledThreatScan,
        ThreatDeleted,
        ThreatIgnored
    }
}
