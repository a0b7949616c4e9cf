using System.ComponentModel;

namespace ZENVIVIO.Foundation.Enums
{
    /// <summary>
    /// Each Description is a resource key of the product's string resources.
    /// </summary>
    public enum DatabaseTypeEnum
    {
        /// <summary>
        /// None is -1 so that zero stays a real database, SQLite.
        /// </summary>
        [Description("Enum_DatabaseTypeEnum_None")]
        None = -1,
        [Description("Enum_DatabaseTypeEnum_SQLite")]
        SQLite = 0,
        [Description("Enum_DatabaseTypeEnum_MSSQL")]
        MsSqlServer = 1,
        InternalMySql = 2
    }
}
