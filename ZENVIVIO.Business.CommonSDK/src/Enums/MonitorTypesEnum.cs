/*
 * Monitors are grouped in blocks of a thousand. The 1001–1010 block covers startup, shell and
 * explorer settings, 2001–2002 covers system and kernel, 3001 is execution, and 4001 upward holds
 * the rest. Unassigned is 0.
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Defines different types of supported monitors
    /// Must stay in sync with ZENVIVIO.Core.Enums.MonitorTypeEnum
    /// </summary>
    public enum MonitorTypesEnum
    {
        Unassigned = 0,

        //  Startup/Shell/Explorer
        IESettings = 1001,
        IESecurity = 1002,
        InternetSettings = 1003,
        SystemStartup = 1004,
        Policies = 1005,
        Installs = 1006,
        ShellOptions = 1007,
        WinLogon = 1008,
        IniFileMapping = 1009,
        ContextMenuHandlers = 1010,

        //  System/Kernel
        SystemFiles = 2001,
        Trojans = 2002,

        //  Execution
        Execution = 3001,
        /// <summary>
        /// The members from here have no explicit value and count up from 4001: AntiExploit is 4002
        /// and WindowsFirewall is 4027. Inserting or reordering a name shifts every value after it.
        /// </summary>
        ActiveProtection = 4001,
        AntiExploit,
        BrowserSettings,
        Computer_SpecificFile,
        CryptoGuard,
        DriverMonitor,
        EventLog,
        FileAssociations,
        Hosts,
        HumanActivatedDetection,
        POP3,
        ProcessManipulationDetection,
        ServiceMonitor,
        Startup,
        SystemGUARD_DriverInstall,
        SystemGUARD_DriverIntegrity,
        SystemGUARD_Enable,
        SystemGUARD_FileExtAssociate,
        SystemGUARD_ModifyHOSTS,
        SystemGUARD_Policy,
        SystemGUARD_RDP,
        SystemGUARD_RNG,
        SystemGUARD_SearchIndexer,
        SystemGUARD_SvcDll,
        SystemGUARD_WMI,
        System_IFrame,
        WindowsFirewall
    }
}
