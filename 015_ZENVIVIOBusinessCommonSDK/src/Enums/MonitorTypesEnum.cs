namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// Defines different types of supported monitors
    /// Must stay in sync with ZENVIVIO.Core.Enums.MonitorTypeEnum
    /// </summary>
    public enum MonitorTypesEnum
    {
        /// <summary>
        /// Monitors are grouped by thousands, with the group in the thousands digit. New monitors
        /// go in the next free slot of their group, and the numbers must match the Core enum.
        /// </summary>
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
    }
}
