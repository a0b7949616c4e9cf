namespace ZENVIVIO.Foundation.Enums
{
    public enum DatabaseTypeEnum
    {
        /// <summary>
        /// None is -1 so that zero stays a real database, SQLite.
        /// </summary>
        None = -1,
        SQLite = 0,
        MsSqlServer = 1
    }
}
