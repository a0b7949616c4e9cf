namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Deployment statuses of an agent (AGENT_DEPLOY_STATUS.LASTDEPLOYSTATUSID). The numbers are
    /// those of Enterprise.Arsenal.Data.LastAgentDeployStatusEnum where the meaning is the same
    /// (Pending 14, Success 16, PendingRoamingInstall 21, RejectedRoamingInstall 22,
    /// Ignored_ExpiredInstaller 23, Ignored_ExceededMaxRoamingInstalls 24).
    /// </summary>
    public enum AgentDeployStatusEnum
    {
        DeployPending = 14,
        Success = 16,
        RoamingAwaitingApproval = 21,
        DeployRejected = 22,
        InstallerExpired = 23,
        InstallerReachedMaxInstalls = 24,
        NotStarted = 200,
        Missing,
        PendingInstallAgent,
        PendingRemove,
        PendingScheduledUpdate,
        StopDeployment
    }
}
