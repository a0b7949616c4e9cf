/*
 * Maps one row of the ZENVIVIO.ACTION_LOOKUP table to properties and overrides the base members
 * that supply its INSERT and UPDATE text, table name and key column.
 */
using System;
using ZENVIVIO.Foundation.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row of ZENVIVIO.ACTION_LOOKUP holding one description per language.
    /// </summary>
    [Serializable()]
    public class ActionLookupDTO : BaseDatabaseType
	{
		/// <summary>
		/// Every @ parameter here has the same name as a property below, one per column.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.ACTION_LOOKUP
           (ACTIONLOOKUPID
           ,ACTIONDESC_EN
           ,ACTIONDESC_DE
           ,ACTIONDESC_IT)
     VALUES
           (@ACTIONLOOKUPID
           ,@ACTIONDESC_EN
           ,@ACTIONDESC_DE
           ,@ACTIONDESC_IT)";
		/// <summary>
		/// Only the three descriptions are rewritten; ACTIONLOOKUPID serves solely as the WHERE
		/// key, so changing it on an object targets a different row instead of renumbering this
		/// one.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.ACTION_LOOKUP
			SET ACTIONDESC_EN = @ACTIONDESC_EN
			,ACTIONDESC_DE = @ACTIONDESC_DE
			,ACTIONDESC_IT = @ACTIONDESC_IT
			WHERE ACTIONLOOKUPID = @ACTIONLOOKUPID";
        public int ACTIONLOOKUPID { get; set; }
        public string ACTIONDESC_EN { get; set; }
        public string ACTIONDESC_DE { get; set; }
        public string ACTIONDESC_IT { get; set; }
		public override string InsertSQL
		{
			get
			{
				return INSERT_SQL;
			}
		}

		public override string UpdateSQL
		{
			get
			{
				return UPDATE_SQL;
			}
		}

		public override string TableName
        {
            get { return "ZENVIVIO.ACTION_LOOKUP"; }
        }

        public override string PrimaryKeyField
        {
            get { return "ACTIONLOOKUPID"; }
        }
    }
} 
