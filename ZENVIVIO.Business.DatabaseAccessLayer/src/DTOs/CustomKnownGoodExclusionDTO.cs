namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    using System;

    using ZENVIVIO.Foundation.Types;

    /// <summary>
    /// This class creates an instance of Database Type class to store the custom known good exclusion objects.
    /// </summary>
    [Serializable]
    public class CustomKnownGoodExclusionDTO : BaseDatabaseType
    {
        /// <summary>
        /// Insert query to add custom known good exclusion  object to the database. 
        /// </summary>
        public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION
           (EXCLUSIONID
           ,EXCLUSIONTYPELOOKUPID
           ,DESCRIPTION
           ,BASE64DATA
           ,CREATEDAT
           ,UPDATEDAT
           )
     VALUES
           (@EXCLUSIONID
           ,@EXCLUSIONTYPELOOKUPID
           ,@DESCRIPTION
           ,@BASE64DATA
           ,@CREATEDAT
           ,@UPDATEDAT)";

        /// <summary>
        /// Stores the query to update a <see cref="CustomKnownGoodExclusionDTO"/> instance. 
        /// </summary>
        public const string UPDATE_SQL = @"UPDATE ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION
			SET EXCLUSIONID = @EXCLUSIONID
			,EXCLUSIONTYPELOOKUPID = @EXCLUSIONTYPELOOKUPID
			,DESCRIPTION = @DESCRIPTION
			,BASE64DATA = @BASE64DATA
			,UPDATEDAT = @UPDATEDAT
			WHERE EXCLUSIONID = @EXCLUSIONID";

        /// <summary>
        /// Gets the query used to insert a new <see cref="CustomKnownGoodExclusionDTO"/> instance.
        /// </summary>
        public override string InsertSQL 
        {
            // The insert supplies EXCLUSIONID itself, so the caller must set a unique key before
            // inserting; a duplicate or unset key is left to the table to accept or reject.
            get { return INSERT_SQL; }
        }

        /// <summary>
        /// Gets the query to update a <see cref="CustomKnownGoodExclusionDTO"/> instance.
        /// </summary>
        public override string UpdateSQL
        {
            // The key is both set and matched, so an update can never change the key: it only
            // rewrites the row already holding that EXCLUSIONID. CREATEDAT is left out, so it
            // keeps its inserted value.
            get { return UPDATE_SQL; }
        }

        /// <summary>
        /// Gets or sets custom known good exclusion ID to store exlusion ID from DataBase.
        /// </summary>
        public int EXCLUSIONID { get; set; }

        /// <summary>
        /// Gets or sets the type of exclusion. For example, filepath, registry, application, etc
        /// </summary>
        public int EXCLUSIONTYPELOOKUPID { get; set; }

        /// <summary>
        /// Gets or sets the exclusion description
        /// </summary>
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// Gets or sets the encode data
        /// </summary>
        public string BASE64DATA { get; set; }

        /// <summary>
        /// Gets table name.
        /// </summary>
        public override string TableName
        {
            // The table name carries its schema prefix and must match the one written into both
            // statements.
            get { return "ZENVIVIO.CUSTOM_KNOWN_GOOD_EXCLUSION"; }
        }

        /// <summary>
        /// Gets primary key column name.
        /// </summary>
        public override string PrimaryKeyField
        {
            // This must name the column the update's WHERE clause matches, or key-based lookups
            // and updates will address different rows.
            get { return "EXCLUSIONID"; }
        }
    }
}
