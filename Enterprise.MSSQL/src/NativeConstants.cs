namespace Enterprise.MSSQL
{
    /// <summary>
    /// Values of the Win32 LogonUser arguments (winbase.h) used by MSSQLThreadImpersonator.
    /// </summary>
    public static class NativeConstants
    {
        public enum LogonType : uint
        {
            LOGON32_LOGON_INTERACTIVE = 2
        }

        public enum LogonProvider : uint
        {
            LOGON32_PROVIDER_DEFAULT = 0
        }
    }
}
