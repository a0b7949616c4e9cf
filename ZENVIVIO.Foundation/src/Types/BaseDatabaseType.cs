using System;

namespace ZENVIVIO.Foundation.Types
{
    /// <summary>
    /// A base database type class containing the created and updated data fields.
    /// </summary>
    [Serializable]
    public abstract class BaseDatabaseType
    {
        public DateTime CREATEDAT { get; set; }
        public DateTime UPDATEDAT { get; set; }

        public abstract string InsertSQL { get; }
        public abstract string UpdateSQL { get; }
        public abstract string TableName { get; }
        public abstract string PrimaryKeyField { get; }

        public BaseDatabaseType()
        {
            // Both stamps are UTC so records agree across machines; a new object starts with equal
            // created and updated times.
            CREATEDAT = DateTime.UtcNow;
            UPDATEDAT = DateTime.UtcNow;
        }
    }
}
