/*
 * Work item types: Noop is 0, the types from UNQ to SetAgentUUID carry explicit hex codes, and
 * lastEntry is 0x18. Four types are negative, from -5 to -2, and no member has -1 or 0x12.
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum DeferredWorkItemTypeEnum
    {
        /// <summary>
        /// These four negative values are set explicitly and cannot collide with the positive
        /// codes.
        /// </summary>
        Hello = -5,
        Event = -4,
        DispositionAgent = -3,
        RemoveAgentFromCatalog = -2,
        Noop = 0x0,
        UNQ = 0x1,
        DFQ = 0x2,
        UpdateSoftware = 0x3,
        ThreatUpdate = 0x4,
        UpdatePolicy = 0x5,
        QuickScan = 0x6,
        DeepScan = 0x7,
        ResumeScan = 0x8,
        UninstallAgent = 0x9,
        PauseScan = 0xa,
        Reinitialize = 0xb,
        QuarantineRefresh = 0xc,
        AgentShutdown = 0xd,
        CancelScan = 0xe,
        RebootAgentComputer = 0xf,
        PatchScanNow = 0x10,
        PatchInstallation = 0x11,
        DisableMITMAccess = 0x13,
        LicenseDoesNotAllowUpdates = 0x14,
        ReinstallAPAgentToVM = 0x15,
        AgentConfiguration = 0x16,
        SetAgentUUID = 0x17,
        lastEntry = 0x18,
        /// <summary>
        /// The members from here have no explicit value, so they count up from lastEntry:
        /// AgentUpdateProperties is 25 and AgentHeartbeat is 39.
        /// </summary>
        AgentUpdateProperties,
        CommandMarkAgentsAsDeadVss,
        CreateRoamingAgentConfigFile,
        RoamingActivation,
        uDWI_VIRTUAL_PURGE_AGENT,
        uDWI_VTW_AGENT_UPDATE_SETTINGS,
        AgentPolicyUpgrade,
        CheckForSoftwareUpdate,
        CheckPolicy,
        CreateAgent,
        DatabaseUpdate,
        IgnoreRemoteInstallation,
        InstallAgent,
        UpgradeZenvivioHNPAgent,
        AgentHeartbeat
    }
}
