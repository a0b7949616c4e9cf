/*
 * Holds one SITE row and supplies its table name, key column and insert and update SQL through
 * BaseDatabaseType overrides. The key SITEGUID is a string listed among the inserted columns, so
 * it must be set on the object before insert.
 */
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;
using System;


namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{

	/// <summary>
	/// Row type for ZENVIVIO.SITE, keyed by a caller-supplied string GUID.
	/// </summary>
	[Serializable]
	public class SiteDTO : BaseDatabaseType
	{
        public SiteDTO() {
        }

		public string SITEGUID { get; set; }
		public string SITENAME { get; set; }
		public string HOSTNAME { get; set; }
		public string DEFAULTPOLICYGUID { get; set; }
		/// <summary>
		/// An unset CREATEAT stays at DateTime.MinValue and is written as such by both statements.
		/// </summary>
		public DateTime CREATEAT { get; set; }


		public override string TableName
		{
            get { return "ZENVIVIO.SITE"; }
		}

		public override string PrimaryKeyField
		{
            get { return "SITEGUID"; }
		}


		/// <summary>
		/// SITEGUID is inserted like any other column, and UPDATEDAT is bound alongside CREATEAT
		/// even though no UPDATEDAT property is declared in this class.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO ZENVIVIO.SITE
           (SITEGUID
           ,SITENAME
           ,HOSTNAME
           ,DEFAULTPOLICYGUID
           ,CREATEAT
           ,UPDATEDAT)
     VALUES
           (@SITEGUID
           ,@SITENAME
           ,@HOSTNAME
           ,@DEFAULTPOLICYGUID 
           ,@CREATEAT 
           ,@UPDATEDAT)";

		/// <summary>
		/// CREATEAT is rewritten as well, so an instance used for update must still carry the
		/// original creation time or the stored one is replaced.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.SITE
			 SET SITENAME = @SITENAME
			,HOSTNAME = @HOSTNAME
			,DEFAULTPOLICYGUID = @DEFAULTPOLICYGUID
			,CREATEAT = @CREATEAT
			,UPDATEDAT = @UPDATEDAT
			WHERE SITEGUID = @SITEGUID";


		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

    public override string UpdateSQL {
      get { return UPDATE_SQL; }
    }

	}
}
