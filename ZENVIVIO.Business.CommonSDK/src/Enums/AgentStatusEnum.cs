namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Enumeration of Status Codes used by the Agente
    /// These values are used in the Epo UI for products that work in conjunction with a Epo UI
    /// Some values are still in use for the ZenvivioUI as it uses this enum instead of the string table translated status
    /// message for initial load (some future Chromium UX will effect this)
    /// </summary>
    public enum AgentStatusEnum
    {
        /// <summary>
        /// BeginScanning
        /// </summary>
        BeginScanning,



        /// <summary>
        /// ScanningMemory
        /// </summary>
        ScanningMemory,



        /// <summary>
        /// ScanningFiles
        /// </summary>
        ScanningFiles,



        /// <summary>
        /// ScanningRegistry
        /// </summary>
        ScanningRegistry,



        /// <summary>
        /// ScanningCookies
        /// </summary>
        ScanningCookies,



        /// <summary>
        /// ScanningFolders
        /// </summary>
        ScanningFolders,



        /// <summary>
        /// ScanComplete
        /// </summary>
        ScanComplete,



        /// <summary>
        /// NotInstalled
        /// </summary>
        NotInstalled,



        /// <summary>
        /// Installed
        /// </summary>
        Installed,



        /// <summary>
        /// Inactive
        /// </summary>
        Inactive,



        /// <summary>
        /// ScanFailed
        /// </summary>
        ScanFailed,



        /// <summary>
        /// AgentFailure
        /// </summary>
        AgentFailure,



        /// <summary>
        /// ScanAborted
        /// </summary>
        ScanAborted,



        /// <summary>
        /// AgentShutdown
        /// </summary>
        AgentShutdown,



        /// <summary>
        /// BeginScanningDeep
        /// </summary>
        BeginScanningDeep,



        /// <summary>
        /// Cleaning
        /// </summary>
        Cleaning,



        /// <summary>
        /// UpdatingDefs
        /// </summary>
        UpdatingDefs,



        /// <summary>
        /// UpdatingSoftware
        /// </summary>
        UpdatingSoftware,



        /// <summary>
        /// ScanPaused
        /// </summary>
        ScanPaused,



        /// <summary>
        /// DefsUpdateComplete
        /// </summary>
        DefsUpdateComplete,



        /// <summary>
        /// UpdatesFailed
        /// </summary>
        UpdatesFailed,



        /// <summary>
        /// RebootRequired
        /// </summary>
        RebootRequired,



        /// <summary>
        /// DeployingInstaller
        /// </summary>
        DeployingInstaller,



        /// <summary>
        /// DownloadingMSI
        /// </summary>
        DownloadingMSI,



        /// <summary>
        /// InstallingAgent
        /// </summary>
        InstallingAgent,



        /// <summary>
        /// DeploymentFailed
        /// </summary>
        DeploymentFailed,



        /// <summary>
        /// Conflict
        /// </summary>
        Conflict,



        /// <summary>
        /// DownloadingAdminAction
        /// </summary>
        DownloadingAdminAction,



        /// <summary>
        /// RunningAdminAction
        /// </summary>
        RunningAdminAction,



        /// <summary>
        /// UploadingMSILog
        /// </summary>
        UploadingMSILog,



        /// <summary>
        /// UserRemediation
        /// </summary>
        UserRemediation,



        /// <summary>
        /// AgentDownloadFailed
        /// </summary>
        AgentDownloadFailed,



        /// <summary>
        /// DowngradeIgnored
        /// </summary>
        DowngradeIgnored,



        /// <summary>
        /// AdminActionsFailed
        /// </summary>
        AdminActionsFailed,



        /// <summary>
        /// AdminActionsComplete
        /// </summary>
        AdminActionsComplete,



        /// <summary>
        /// AdminActionsRebootingForCart
        /// </summary>
        AdminActionsRebootingForCART,



        /// <summary>
        /// PatchScanning
        /// </summary>
        PatchScanning,



        /// <summary>
        /// InstallingPatches
        /// </summary>
        InstallingPatches,



        /// <summary>
        /// InstallationComplete
        /// </summary>
        InstallationComplete,



        /// <summary>
        /// BeginCustomScan
        /// </summary>
        BeginCustomScan,



        /// <summary>
        /// ComputerNotFound
        /// </summary>
        ComputerNotFound,

        /// <summary>
        /// Need username and password to connect to machine
        /// </summary>
        ComputerNeedsCredentials,




        /// <summary>
        /// ComputerDead
        /// </summary>
        ComputerDead,



        /// <summary>
        /// Need more information (password) in order to connect and verify machine. 
        /// </summary>
        ComputerNeedsInquiry,

        /// <summary>
        /// ProtectedByOtherVSS
        /// </summary>
        ProtectedByOtherVSS,



        /// <summary>
        /// DeploymentFailed_Error1606
        /// </summary>
        DeploymentFailed_Error1606,



        /// <summary>
        /// DeploymentFailed_Error1316
        /// </summary>
        DeploymentFailed_Error1316,



        /// <summary>
        /// DeploymentFailed_LoginFailed
        /// </summary>
        DeploymentFailed_LoginFailed,

	    /// <summary>
	    /// DeploymentFailed_SkuNotSupported
	    /// </summary>
	    DeploymentFailed_SkuNotSupported,

	    /// <summary>
        /// lastEntry
        /// </summary>
        lastEntry,
        AgentCheckCountHasNotYetReached,
        AgentIsInitializing,
        AgentUpdateHasCompleted,
        AssetsUploadedSuccessfully,
        AuthorizationFailUpgradeRequired,
        AvOnApOff,
        AvOnApOn,
        AvOnApOnRebootPending,
        AvOnDavDisabled,
        AvOnDisabled_APUnknown,
        CannotConnect,
        CertificateFailed,
        ComputerAccessFailed,
        ComputerUnreachable,
        Configuring,
        ConnectCompleteUnknownResult,
        ConnectToSiteFailed,
        CriticalSystemAlert,
        DeploymentCancelled,
        DeploymentPending,
        DeploymentScheduled,
        DiagnosticsAcknowledged,
        DisconnecitngFromSite,
        DispositioningDeviceSettingsFailed,
        DispositioningDeviceSettingsSuccess,
        EngineUpdated,
        FailedReadyForInquiry,
        FileNotFound,
        InactivityPendingUninstall,
        IncompatibleInstallDetected,
        Indexing,
        LicensedSeatsExceeded,
        LoginCompleted,
        ManualInstalling,
        ManuallyDeleted,
        Misconfigured,
        MultiTenantModeChangeFailed,
        MultiTenantModeChangedSuccessfully,
        NotAccessible,
        NotProtected,
        OutdatedInvalidCredentials,
        Pending,
        PendingInstallAgent,
        PendingInstallerUpdate,
        PendingRoaming,
        PendingUninstall,
        ProtectedbyOlderVisProtectSite,
        ProtectionEnabled,
        PublicWindowsDesktopAgentDiscovered,
        PubliclyVisibleUnmanagedAgentUnsupportedOS,
        ReadyForInstallation,
        Retired,
        Roaming,
        SkuNotCompatibleWithOS,
        TimerStatusCheck,
        UnableToStartDeployment,
        UninstallRequestInProgress,
        Uninstalled,
        Unknown,
        UnmanagedLicenseExpired,
        UnmanagedLicenseRenewalNotFound,
        UpdateEngineFailed,
        UpdateInprogress,
        UpdateNeeded,
        UpgradeAvailable,
        WaitingForDispositioningResult,
        VirusScanStarted = 200
    }
}
