/*
 * Declares the value sets used by the data layer: proxy authentication, quarantine and connection
 * states, red/yellow/green indicators, report formats and scopes, Windows server-type flags,
 * subsystem states and virtual-machine roles. Most members carry a Description attribute from
 * System.ComponentModel holding a key-like string, and some members carry none. Implicit values
 * follow declaration order, so inserting or reordering members changes the numbers that stored or
 * compared values depend on.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// NTLM is pinned to 0, so default(ProxyAuth) is NTLM; BASIC and DIGEST take 1 and 2.
    /// </summary>
    public enum ProxyAuth
    {
        [Description("ProxyAuth_NTLM")]
        NTLM = 0,
        [Description("ProxyAuth_BASIC")]
        BASIC,
        [Description("ProxyAuth_DIGEST")]
        DIGEST
    }

    public enum QuarantineStatusEnum
    {
        [Description("Enum_QuarantineStatusEnum_UnquarantinePending")]
        UnquarantinePending = 0,
        [Description("Enum_QuarantineStatusEnum_DeletePending")]
        DeletePending,
        [Description("Enum_QuarantineStatusEnum_UnquarantineFailed")]
        UnquarantineFailed,
        [Description("Enum_QuarantineStatusEnum_DeleteFailed")]
        DeleteFailed,
        [Description("Enum_QuarantineStatusEnum_Quarantined")]
        Quarantined,
        /// <summary>
        /// Only the first five members carry Description keys; New is 5 and
        /// QuarantinedExceptionDefInstalled is 6, and a Description lookup on either finds no
        /// attribute.
        /// </summary>
        New,
        QuarantinedExceptionDefInstalled
    }

    /// <summary>
    /// Red 0, Yellow 1, Green 2, so a default-initialized value reads as Red.
    /// </summary>
    public enum RYGIndicatorEnum
    {
        [Description("Enum_RYGIndicatorEnum_Red")]
        Red = 0,
        [Description("Enum_RYGIndicatorEnum_Yellow")]
        Yellow,
        [Description("Enum_RYGIndicatorEnum_Green")]
        Green
    }

    /// <summary>
    /// Members take 0 through 7 by position.
    /// </summary>
    public enum RYGQueryType
    {
        AgentsNotSayingHello = 0,
        AgentsNotScanning,
        AgentStatus,
        ThreatLevelsDetected,
        LastConnectedDate,
        LastScanCompleteDate,
        Threats,
        ByPolicy
    }

    /// <summary>
    /// CSV 0 through TXT 7; each Description key names the output kind, such as XLS for an Excel
    /// document.
    /// </summary>
    public enum ReportExportFormatEnum
    {
        [Description("Enum_ReportExportFormatEnum_CSVFile")]
        CSV = 0,

        [Description("Enum_ReportExportFormatEnum_ExcelDocument")]
        XLS,

        [Description("Enum_ReportExportFormatEnum_HTMLFiles")]
        HTML,

        [Description("Enum_ReportExportFormatEnum_MHTMLFile")]
        MHT,

        [Description("Enum_ReportExportFormatEnum_PDFFile")]
        PDF,

        [Description("Enum_ReportExportFormatEnum_PNGImage")]
        PNG,

        [Description("Enum_ReportExportFormatEnum_RTFFile")]
        RTF,

        [Description("Enum_ReportExportFormatEnum_TextDocument")]
        TXT
    }

    public enum ScheduledReportTypeEnum
    {
        Regular = 0,
        HealthSummary = 1,
        /// <summary>
        /// Weekly follows the explicit HealthSummary = 1, so it is 2.
        /// </summary>
        Weekly
    }

    public enum ScopeEnum
    {
        Site = 0,
        Policy,
        Agent,
        All
    }

    /// <summary>
    /// The enum is backed by uint because SV_TYPE_DOMAIN_ENUM, 0x80000000, is outside int's range.
    /// Members use the names and bits of the Win32 SV_TYPE server-type constants and combine with
    /// |, e.g. SV_TYPE_SERVER | SV_TYPE_NT = 0x2 | 0x1000 = 0x1002; Any sets all 32 bits.
    /// </summary>
    [System.FlagsAttribute]
    public enum ServerType : uint
    {
        SV_TYPE_WORKSTATION = (uint)0x00000001,
        SV_TYPE_SERVER = (uint)0x00000002,
        SV_TYPE_SQLSERVER = (uint)0x00000004,
        SV_TYPE_DOMAIN_CTRL = (uint)0x00000008,
        SV_TYPE_DOMAIN_BAKCTRL = (uint)0x00000010,
        SV_TYPE_TIME_SOURCE = (uint)0x00000020,
        SV_TYPE_AFP = (uint)0x00000040,
        SV_TYPE_NOVELL = (uint)0x00000080,
        SV_TYPE_DOMAIN_MEMBER = (uint)0x00000100,
        SV_TYPE_PRINTQ_SERVER = (uint)0x00000200,
        SV_TYPE_DIALIN_SERVER = (uint)0x00000400,
        SV_TYPE_XENIX_SERVER = (uint)0x00000800,
        SV_TYPE_NT = (uint)0x00001000,
        SV_TYPE_WFW = (uint)0x00002000,
        SV_TYPE_SERVER_MFPN = (uint)0x00004000,
        SV_TYPE_SERVER_NT = (uint)0x00008000,
        SV_TYPE_POTENTIAL_BROWSER = (uint)0x00010000,
        SV_TYPE_BACKUP_BROWSER = (uint)0x00020000,
        SV_TYPE_MASTER_BROWSER = (uint)0x00040000,
        SV_TYPE_DOMAIN_MASTER = (uint)0x00080000,
        SV_TYPE_WINDOWS = (uint)0x00400000,
        SV_TYPE_DFS = (uint)0x00800000,
        /// <summary>
        /// These are listed out of numeric order; the literal values, not position, give the bits,
        /// so this order has no effect.
        /// </summary>
        SV_TYPE_TERMINALSERVER = (uint)0x02000000,
        SV_TYPE_CLUSTER_NT = (uint)0x01000000,
        SV_TYPE_CLUSTER_VS_NT = (uint)0x04000000,
        SV_TYPE_DCE = (uint)0x10000000,
        SV_TYPE_ALTERNATE_XPORT = (uint)0x20000000,
        SV_TYPE_LOCAL_LIST_ONLY = (uint)0x40000000,
        SV_TYPE_DOMAIN_ENUM = (uint)0x80000000,
        Any = 0xFFFFFFFF
    }

    public enum SiteConnectionStateEnum
    {
        [Description("Enum_SiteConnectionStateEnum_Connected")]
        Connected = 0,
        [Description("Enum_SiteConnectionStateEnum_DatabaseDown")]
        DatabaseDown,
        [Description("Enum_SiteConnectionStateEnum_Connecting")]
        Connecting,
        [Description("Enum_SiteConnectionStateEnum_Connecting")]
        Disconnected,
        [Description("Enum_SiteConnectionStateEnum_InvalidCredentials")]
        InvalidCredentials,
        [Description("Enum_SiteConnectionStateEnum_InvalidVersion")]
        InvalidVersion,
        /// <summary>
        /// ServiceNotRunning is 6 and has no Description key.
        /// </summary>
        ServiceNotRunning
    }

    /// <summary>
    /// With no explicit values, Low is 0, Medium 1 and High 2, so numeric comparison ranks priority
    /// upward.
    /// </summary>
    public enum SnortRulePriorityLevelEnum
    {
        [Description("Enum_SnortRulePriorityLevelEnum_Low")]
        Low,
        [Description("Enum_SnortRulePriorityLevelEnum_Medium")]
        Medium,
        [Description("Enum_SnortRulePriorityLevelEnum_High")]
        High
    }

    public enum StatusFieldEnum
    {
        [Description("Enum_StatusFieldEnum_TotalPoliciesProcessed")]
        TotalPoliciesProcessed = 0,
        [Description("Enum_StatusFieldEnum_TotalPoliciesSkipped")]
        TotalPoliciesSkipped,
        [Description("Enum_StatusFieldEnum_TotalPoliciesFailed")]
        TotalPoliciesFailed,
        [Description("Enum_StatusFieldEnum_TotalAgentsProcessed")]
        TotalAgentsProcessed,
        [Description("Enum_StatusFieldEnum_TotalAlreadyActiveAgents")]
        TotalAlreadyActiveAgents,
        /// <summary>
        /// TotalAgentsNewlyDeployed and TotalAgentsRedeployed have keys worded Installed and
        /// Reinstalled, so read keys from the attribute rather than building them from member
        /// names.
        /// </summary>
        [Description("Enum_StatusFieldEnum_TotalAgentsNewlyInstalled")]
        TotalAgentsNewlyDeployed,
        [Description("Enum_StatusFieldEnum_TotalAgentsReinstalled")]
        TotalAgentsRedeployed,
        [Description("Enum_StatusFieldEnum_TotalAgentsFailed")]
        TotalAgentsFailed,
        [Description("Enum_StatusFieldEnum_TotalAgentsIgnored")]
        TotalAgentsIgnored

    }

    [Localizable(false)]
    public enum ThreatDefKindEnum
    {
        [Description(" ")]
        NONE = 0,
        [Description("F")]
        FULL,
        [Description("I")]
        INCREMENTAL
    }

    
    public enum UnquarantineLevel
    {
        UnquarantineOnly = 0,
        UnquarantineAndSendForAnalysis = 1,
        SendForAnalysisOnly = 2,
        /// <summary>
        /// The implicit members continue from SendForAnalysisOnly = 2: FalsePositiveOverride 3,
        /// AnalysisMode 4, Policy 5, Standard 6. None = -1 comes last, so it does not shift them.
        /// </summary>
        FalsePositiveOverride,
        AnalysisMode,
        Policy,
        Standard,
        None = -1
    } ;

    public enum VMRoleEnum
    {
        [Description("VMRoleEnum_None")]
        None = 0,
        [Description("VMRoleEnum_HyperV_Host")]
        HyperV_Host,
        [Description("VMRoleEnum_HyperV_VM")]
        HyperV_VM,
        [Description("VMRoleEnum_VMWare_Host")]
        VMWare_Host,
        [Description("VMRoleEnum_VMWare_VM")]
        VMWare_VM,
        StandardAgent,
        /// <summary>
        /// The desktop roles sit apart at 100 to 102 and are declared in reverse numeric order; the
        /// hypervisor roles run 0 to 4 and StandardAgent is 5.
        /// </summary>
        HostDesktop = 102,
        GuestDesktop = 101,
        Unprotected = 100
    }

    /// <summary>
    /// The values are sparse, with nothing at 1 or -1. Idle's key reads Healthy. The undescribed
    /// members continue from Error = 4 as 5 through 10, and Unknown is -3.
    /// </summary>
    public enum VssSubSystemStatusEnum
    {
        [Description("Enum_VssSubSystemStatus_AbortPending")]
        Abort = -2,
        [Description("Enum_VssSubSystemStatus_Healthy")]
        Idle = 0,
        [Description("Enum_VssSubSystemStatus_WorkInProgress")]
        InProgress = 2,
        [Description("Enum_VssSubSystemStatus_Warning")]
        Warning = 3,
        [Description("Enum_VssSubSystemStatus_Error")]
        Error = 4,
        Stopped,
        Failed,
        ComponentUpdateRequired,
        SubscriptionDownload,
        Crashed,
        HasWarning,
        Unknown = -3
    }

    /// <summary>
    /// Nine subsystem kinds, 0 through 8 by position, with no Description keys.
    /// </summary>
    public enum VssSubSystemTypeEnum
    {
        DeferredWorkAgentPinger,
        Licensing,
        SoftwareUpdateReconciler,
        ThreatDefUpdateReconciler,
        AutoDeploymentQueuer,
        DeploymentPusher,
        AgentEventProcessing,
        DatabasePurge,
        ScheduledReportProcessor
    }

    /// <summary>
    /// Unknown is 0, so an unset value reads as Unknown.
    /// </summary>
    public enum WUAStatusEnum
    {
        [Description("WUAStatusEnum_Unknown")]
        Unknown = 0,
        [Description("WUAStatusEnum_Enabled")]
        Enabled,
        [Description("WUAStatusEnum_Disabled")]
        Disabled,
        [Description("WUAStatusEnum_DisabledByGroupPolicy")]
        DisabledByGroupPolicy
    }
}
