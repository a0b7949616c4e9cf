/*
 * Maps one alert type lookup row to properties and overrides the base members that supply its
 * INSERT and UPDATE text, table name and key column.
 */
using System;
using ZENVIVIO.Foundation.Types;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row of ZENVIVIO.ALERTTYPE_LOOKUP.
    /// </summary>
    [Serializable()]
    public class AlertLookupTypeDTO : BaseDatabaseType
	{
		/// <summary>
		/// Declared as a static field rather than a const, so unlike INSERT_SQL it can be
		/// reassigned at run time and UpdateSQL returns whatever it holds then. The statement also
		/// rewrites CREATEDAT, so the caller has to pass the original creation time or it is
		/// replaced.
		/// </summary>
		public new static string UPDATE_SQL = @"UPDATE ZENVIVIO.ALERTTYPE_LOOKUP
   SET ALERTNAME = @ALERTNAME
      ,ALERTDESC_EN = @ALERTDESC_EN
      ,ALERTDESC_DE = @ALERTDESC_DE
      ,ALERTDESC_IT = @ALERTDESC_IT
      ,CREATEDAT = @CREATEDAT
      ,UPDATEDAT = @UPDATEDAT
 WHERE ALERTTYPEID = @ALERTTYPEID";
		
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.ALERTTYPE_LOOKUP
           (ALERTTYPEID
           ,ALERTNAME
           ,ALERTDESC_EN
           ,ALERTDESC_DE
           ,ALERTDESC_IT
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@ALERTTYPEID
           ,@ALERTNAME
           ,@ALERTDESC_EN
           ,@ALERTDESC_DE
           ,@ALERTDESC_IT
           ,@CREATEDAT
           ,@UPDATEDAT)";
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
		/// <summary>
		/// Key used in the WHERE clause of UPDATE_SQL and supplied explicitly on insert.
		/// </summary>
		public int ALERTTYPEID { get; set; }
        public string ALERTNAME { get; set; }
        public string ALERTDESC_EN { get; set; }
        public string ALERTDESC_DE { get; set; }
        public string ALERTDESC_IT { get; set; }
        

        public override string TableName
        {
            get { return "ZENVIVIO.ALERTTYPE_LOOKUP"; }
        }

        public override string PrimaryKeyField
        {
            get { return "ALERTTYPEID"; }
        }
    }
} 
