/*
 * Maps one Android access code row to properties and overrides the base members that supply its
 * INSERT and UPDATE text, table name and key column, keyed by the code string itself.
 */
using System;
using ZENVIVIO.Foundation.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row of ZENVIVIO.ANDROID_ACCESSCODE, keyed by the ACCESSCODE string.
    /// </summary>
    [Serializable()]
    public class AndroidAccessCodeDTO : BaseDatabaseType
	{
		/// <summary>
		/// A static field, not a const, so it can be reassigned at run time. CREATEDAT is
		/// overwritten on every update along with POLICYGUID and EXPIREAT.
		/// </summary>
		public new static string UPDATE_SQL = @"UPDATE ZENVIVIO.ANDROID_ACCESSCODE
   SET POLICYGUID = @POLICYGUID
      ,EXPIREAT = @EXPIREAT
      ,CREATEDAT = @CREATEDAT
 WHERE ACCESSCODE = @ACCESSCODE";

		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.ANDROID_ACCESSCODE
           (ACCESSCODE
           ,POLICYGUID
           ,EXPIREAT
           ,CREATEDAT)
     VALUES
           (@ACCESSCODE
           ,@POLICYGUID
           ,@EXPIREAT
           ,@CREATEDAT)";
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
            get { return "ZENVIVIO.ANDROID_ACCESSCODE"; }
        }

        public override string PrimaryKeyField
        {
            get { return "ACCESSCODE"; }
        }
		/// <summary>
		/// The code string is the primary key, so changing it makes UPDATE_SQL address another row.
		/// </summary>
		public string ACCESSCODE { get; set; }
        public string POLICYGUID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset expiry is written as DateTime.MinValue.
        /// </summary>
        public DateTime EXPIREAT { get; set; }
    }
} 
