namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    using System;

    using ZENVIVIO.Foundation.Types;

    /// <summary>
    /// Stores the URL content filtering event.
    /// </summary>
    [Serializable]
    public class URLContentFilteringEventDTO : BaseDatabaseType
    {
        /// <summary>
        /// Stores the insert query to insert a new URL Content filtering event.
        /// </summary>
        public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.WEB_CONTENT
				(AGENTEVENTGUID
				,URL
				,BLOCKEDBYCATEGORY
				,CATEGORIES
				,BLOCKEDAT)
			VALUES
				(@AGENTEVENTGUID
				,@URL
				,@BLOCKEDBYCATEGORY
				,@CATEGORIES
				,@BLOCKEDAT)";

        /// <summary>
        /// Stores the update query to update an existing URL content filtering event.
        /// </summary>
        public const string UPDATE_SQL = @"UPDATE ZENVIVIO.WEB_CONTENT
					SET URL = @URL
					,BLOCKEDBYCATEGORY = @BLOCKEDBYCATEGORY
					,CATEGORIES = @CATEGORIES
					,BLOCKEDAT = @BLOCKEDAT
				WHERE ID = @ID";

        /// <summary>
        /// Gets the insert query for a new URL content filtering event.
        /// </summary>
        public override string InsertSQL 
        {
            // ID is left out, so the table must generate it; a value set on ID before the insert
            // is not stored.
            get { return INSERT_SQL; }
        }

        /// <summary>
        /// Gets the update query for an existing URL Content filtering event.
        /// </summary>
        public override string UpdateSQL
        {
            // The row is found by ID, so ID must hold the generated key read back after insert;
            // with the default of 0 the update matches no row unless a row has ID 0.
            get { return UPDATE_SQL; }
        }

        /// <summary>
        /// Gets or sets the URL_CONTENT_FILTERING event ID.
        /// </summary>
        public long ID { 
            // Declared as long to match the table's generated key; narrowing it to int could
            // overflow on large tables.
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the agent event GUID.
        /// </summary>
        public string AGENTEVENTGUID { 
            // Written only on insert; the update leaves the stored GUID unchanged.
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        public string URL { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the blocked by category.
        /// </summary>
        public string BLOCKEDBYCATEGORY { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the Categories available.
        /// </summary>
        public string CATEGORIES { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the date time when the content is blocked.
        /// </summary>
        public DateTime BLOCKEDAT { 
            // A DateTime can't be null, so an unset value is bound as DateTime.MinValue, which
            // some SQL column types reject as out of range.
            get; 
            set; 
        }

        /// <summary>
        /// Gets the table name.
        /// </summary>
        public override string TableName
        {
            get { return "ZENVIVIO.WEB_CONTENT"; }
        }

        /// <summary>
        /// Gets the primary key field.
        /// </summary>
        public override string PrimaryKeyField
        {
            // Matches the WHERE clause of the update.
            get { return "ID"; }
        }
    }
}
