namespace ZENVIVIO.Business.CommonSDK.Enums
{
    using System;
    using System.Linq;

    /// <summary>
    /// Groups of agent statuses, as arrays and as SQL lists ("(1,2,3)") for AGENTSTATUS IN / NOT IN.
    /// </summary>
    public static class AgentStatusEnumExtensions
    {
        /// <summary>
        /// Statuses of computers that have no working agent of this site.
        /// </summary>
        public static readonly AgentStatusEnum[] UnprotectedAgentStatuses = new[]
        {
            AgentStatusEnum.NotInstalled,
            AgentStatusEnum.DeployingInstaller,
            AgentStatusEnum.DownloadingMSI,
            AgentStatusEnum.InstallingAgent,
            AgentStatusEnum.DeploymentFailed,
            AgentStatusEnum.DeploymentFailed_Error1606,
            AgentStatusEnum.DeploymentFailed_Error1316,
            AgentStatusEnum.DeploymentFailed_LoginFailed,
            AgentStatusEnum.DeploymentFailed_SkuNotSupported,
            AgentStatusEnum.ComputerNotFound,
            AgentStatusEnum.ComputerNeedsCredentials,
            AgentStatusEnum.ComputerDead,
            AgentStatusEnum.ComputerNeedsInquiry,
            AgentStatusEnum.ProtectedByOtherVSS,
            AgentStatusEnum.ProtectedbyOlderVisProtectSite,
            AgentStatusEnum.ManualInstalling,
            AgentStatusEnum.UninstallRequestInProgress,
            AgentStatusEnum.Uninstalled,
            AgentStatusEnum.NotAccessible,
            AgentStatusEnum.NotProtected,
            AgentStatusEnum.ReadyForInstallation,
            AgentStatusEnum.Pending,
            AgentStatusEnum.FailedReadyForInquiry,
            AgentStatusEnum.OutdatedInvalidCredentials,
            AgentStatusEnum.Misconfigured,
            AgentStatusEnum.PendingInstallAgent,
            AgentStatusEnum.DeploymentPending,
            AgentStatusEnum.DeploymentScheduled,
            AgentStatusEnum.DeploymentCancelled,
            AgentStatusEnum.UnableToStartDeployment,
            AgentStatusEnum.ManuallyDeleted,
        };

        /// <summary>
        /// Statuses of computers an agent is being installed on.
        /// </summary>
        public static readonly AgentStatusEnum[] IsInstallingAgentStatuses = new[]
        {
            AgentStatusEnum.DeployingInstaller,
            AgentStatusEnum.DownloadingMSI,
            AgentStatusEnum.InstallingAgent,
            AgentStatusEnum.ManualInstalling,
            AgentStatusEnum.PendingInstallAgent,
        };

        /// <summary>
        /// Statuses of computers an agent can be installed on now.
        /// </summary>
        public static readonly AgentStatusEnum[] ReadyToBeInstalledAgentStatuses = new[]
        {
            AgentStatusEnum.NotInstalled,
            AgentStatusEnum.ReadyForInstallation,
            AgentStatusEnum.Pending,
            AgentStatusEnum.ComputerNotFound,
            AgentStatusEnum.DeploymentFailed,
            AgentStatusEnum.DeploymentFailed_Error1606,
            AgentStatusEnum.DeploymentFailed_Error1316,
            AgentStatusEnum.DeploymentFailed_LoginFailed,
        };

        /// <summary>
        /// Statuses of agents that no longer take part (inactive, gone, removed).
        /// </summary>
        public static readonly AgentStatusEnum[] NotActiveAgentStatuses = new[]
        {
            AgentStatusEnum.Inactive,
            AgentStatusEnum.ComputerDead,
            AgentStatusEnum.Retired,
            AgentStatusEnum.ManuallyDeleted,
            AgentStatusEnum.Uninstalled,
            AgentStatusEnum.InactivityPendingUninstall,
        };

        /// <summary>
        /// The SQL list of the statuses of agents that are not active.
        /// </summary>
        public static string GetNotActiveAgentStatuses()
        {
            return ToSqlList(NotActiveAgentStatuses.Concat(UnprotectedAgentStatuses));
        }

        /// <summary>
        /// The SQL list of the statuses of agents that protect their computer.
        /// </summary>
        public static string GetProtectedStatusesForSQLQuery()
        {
            return ToSqlList(Enum.GetValues(typeof(AgentStatusEnum)).Cast<AgentStatusEnum>()
                .Where(s => Array.IndexOf(UnprotectedAgentStatuses, s) < 0 && Array.IndexOf(NotActiveAgentStatuses, s) < 0));
        }

        /// <summary>
        /// The SQL list of the statuses an agent is marked inactive from when it stops calling in:
        /// every protected status.
        /// </summary>
        public static string GetToBeMarkedAsInactiveStatusesForSQLQuery()
        {
            return GetProtectedStatusesForSQLQuery();
        }

        private static string ToSqlList(System.Collections.Generic.IEnumerable<AgentStatusEnum> statuses)
        {
            return "(" + string.Join(",", statuses.Select(s => ((int)s).ToString()).Distinct()) + ")";
        }
    }
}
