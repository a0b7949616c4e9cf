/*
 * Patch row mapping for BaseDatabaseType. The overrides return the insert and update text, the
 * table name and the key column, and the properties hold one patch's values.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.PATCH, with title and URL held once per language (EN, DE, IT).
	/// </summary>
	[Serializable]
	public class PatchDAO : BaseDatabaseType
	{
		#region SQL strings
		#region InsertSQL Statement
		/// <summary>
		/// The insert lists no PATCHID, while the update selects the row by PATCHID, so the key
		/// must be known before updating.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.PATCH 
				(PRODUCTID,MANUFACTURERID,PATCHTITLE_EN,PATCHTITLE_DE,PATCHTITLE_IT,PATCHURL_EN,
				PATCHURL_DE,PATCHURL_IT,PATCHFILEDIGEST,PATCHSEVERITY,RELEASEDAT,CREATEDAT,UPDATEDAT)
			VALUES 
				(@PRODUCTID,@MANUFACTURERID,@PATCHTITLE_EN,@PATCHTITLE_DE,@PATCHTITLE_IT,@PATCHURL_EN,
				@PATCHURL_DE,@PATCHURL_IT,@PATCHFILEDIGEST,@PATCHSEVERITY,@RELEASEDAT,@CREATEDAT,@UPDATEDAT)";


		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion

		#region UpdateSQL Statement
		/// <summary>
		/// CREATEDAT is left out, so updating keeps the original creation time.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.PATCH SET
				PRODUCTID = @PRODUCTID,
				MANUFACTURERID = @MANUFACTURERID,
				PATCHTITLE_EN = @PATCHTITLE_EN,
				PATCHTITLE_DE = @PATCHTITLE_DE,
				PATCHTITLE_IT = @PATCHTITLE_IT,
				PATCHURL_EN = @PATCHURL_EN,
				PATCHURL_DE = @PATCHURL_DE,
				PATCHURL_IT = @PATCHURL_IT,
				PATCHFILEDIGEST = @PATCHFILEDIGEST,
				PATCHSEVERITY = @PATCHSEVERITY,
				RELEASEDAT = @RELEASEDAT,
				UPDATEDAT = @UPDATEDAT
				WHERE PATCHID = @PATCHID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// This is the key for the update's WHERE clause and the base type's PrimaryKeyField.
		/// </summary>
		public long PATCHID { get; set; }
		public int ProductID { get; set; }
		public int ManufacturerID { get; set; }
		public string PatchTitle_EN { get; set; }
		public string PatchTitle_DE { get; set; }
		public string PatchTitle_IT { get; set; }
		public string PatchUrl_EN { get; set; }
		public string PatchUrl_DE { get; set; }
		public string PatchUrl_IT { get; set; }
		public string PatchFileDigest { get; set; }
		public int PatchSeverity { get; set; }
		public DateTime ReleasedAt { get; set; }
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// New patches default to severity NOT_KNOWN and a release time of Utility.NEVER converted
		/// to UTC; the title, URL and digest strings stay null.
		/// </summary>
		public PatchDAO()
		{
			PatchSeverity = (int)Utility.PatchSeverity.NOT_KNOWN;
			ReleasedAt = Utility.NEVER.ToUniversalTime();
		}
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.PATCH"; }
		}

		public override string PrimaryKeyField
		{
			get { return "PATCHID"; }
		}
		#endregion
	}
}
