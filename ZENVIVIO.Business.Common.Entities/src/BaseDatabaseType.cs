/*
 * Abstract base for database entities: the constructor stamps creation and update times in UTC,
 * and each subclass supplies its table name, key field and insert and update SQL.
 */
using System;

namespace ZENVIVIO.Business.Common.Entities
{
    [Serializable]
    public abstract class BaseDatabaseType
    {
        public BaseDatabaseType()
        {
            this.CREATEDAT = DateTime.UtcNow;
            this.UPDATEDAT = DateTime.UtcNow;
        }
        public DateTime CREATEDAT { get; set; }
        public DateTime UPDATEDAT { get; set; }
        
        public abstract string InsertSQL { get; }
        public abstract string UpdateSQL { get; }
        public abstract string TableName { get; }
        public abstract string PrimaryKeyField { get; }
    }

    
}
