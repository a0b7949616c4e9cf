/*
 * Status lookup row mapping for BaseDatabaseType that gives the insert and update text, table name
 * and key PATCH_STATUSID. It also holds the status label per language (EN, DE, IT) and two
 * timestamps.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	[Serializable]
	public class PatchStatusLookupDAO : BaseDatabaseType
	{
		#region SQL strings
		#region InsertSQL Statement
		/// <summary>
		/// PATCH_STATUSID is listed here, so the caller chooses the id.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.PATCH_STATUS_LOOKUP
           (PATCH_STATUSID
           ,PATCH_STATUS_EN
           ,PATCH_STATUS_DE
           ,PATCH_STATUS_IT
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@PATCH_STATUSID
           ,@PATCH_STATUS_EN
           ,@PATCH_STATUS_DE
           ,@PATCH_STATUS_IT
           ,@CREATEDAT
           ,@UPDATEDAT)";


		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion

		#region UpdateSQL Statement
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.PATCH_STATUS_LOOKUP
   SET PATCH_STATUS_EN = @PATCH_STATUS_EN
      ,PATCH_STATUS_DE = @PATCH_STATUS_DE
      ,PATCH_STATUS_IT = @PATCH_STATUS_IT
      ,CREATEDAT = @CREATEDAT
      ,UPDATEDAT = @UPDATEDAT
 WHERE PATCH_STATUSID = @PATCH_STATUSID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// This is the key used in the update's WHERE clause and returned by PrimaryKeyField.
		/// </summary>
		public int PATCH_STATUSID { get; set; }
		public string Patch_Status_EN { get; set; }
		public string Patch_Status_DE { get; set; }
		public string Patch_Status_IT { get; set; }
		public DateTime CreatedAt { get; set; }
		public DateTime UpdatedAt { get; set; }
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// Both timestamps start at Utility.NEVER in UTC instead of DateTime.MinValue until the
		/// caller sets them.
		/// </summary>
		public PatchStatusLookupDAO()
		{
			CreatedAt = Utility.NEVER.ToUniversalTime();
			UpdatedAt = Utility.NEVER.ToUniversalTime();
		}
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.PATCH_STATUS_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "PATCH_STATUSID"; }
		}
		#endregion
	}
}
