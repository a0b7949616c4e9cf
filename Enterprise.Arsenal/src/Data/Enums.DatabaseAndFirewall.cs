/*
 * Declares two integer-backed enums, one for database kinds and one for firewall exception
 * actions, with a Description attribute string on every member.
 */
namespace Enterprise.Arsenal.Data
{
    #region

    using System.ComponentModel;

    #endregion

    public enum DatabaseTypeEnum
    {
        [Description("Enum_DatabaseTypeEnum_None")]
        None = -1,

        [Description("Enum_DatabaseTypeEnum_SQLite")]
        SQLite = 0,

        [Description("Enum_DatabaseTypeEnum_MSSQL")]
        MsSqlServer = 1
    }
    
    public enum FirewallExceptionActionEnum
    {
        /// <summary>
        /// Allow is 0, so an unassigned field of this type reads as Allow.
        /// </summary>
        [Description("Enum_FirewallExceptionActionEnum_Allow")]
        Allow = 0,

        [Description("Enum_FirewallExceptionActionEnum_AllowwithNotify")]
        AllowNotify = 1,

        [Description("Enum_FirewallExceptionActionEnum_Block")]
        Block = 2,

        [Description("Enum_FirewallExceptionActionEnum_BlockwithNotify")]
        BlockNotify = 3,

        [Description("Enum_FirewallExceptionActionEnum_Prompt")]
        Prompt = 4


    }
}
