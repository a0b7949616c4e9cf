/*
 * Severity lookup row mapping for BaseDatabaseType that gives the insert and update text, table
 * name and key PATCH_SEVERITYID. It also holds the severity label per language (EN, DE, IT) and
 * two timestamps.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	[Serializable]
	public class PatchSeverityLookupDAO : BaseDatabaseType
	{
		#region SQL strings
		#region InsertSQL Statement
		/// <summary>
		/// PATCH_SEVERITYID is listed here, so the caller chooses the id.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.PATCH_SEVERITY_LOOKUP
           (PATCH_SEVERITYID
           ,PATCH_SEVERITY_EN
           ,PATCH_SEVERITY_DE
           ,PATCH_SEVERITY_IT
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@PATCH_SEVERITYID
           ,@PATCH_SEVERITY_EN
           ,@PATCH_SEVERITY_DE
           ,@PATCH_SEVERITY_IT
           ,@CREATEDAT
           ,@UPDATEDAT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion


		#region UpdateSQL Statement
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.PATCH_SEVERITY_LOOKUP
   SET PATCH_SEVERITY_EN = @PATCH_SEVERITY_EN
      ,PATCH_SEVERITY_DE = @PATCH_SEVERITY_DE
      ,PATCH_SEVERITY_IT = @PATCH_SEVERITY_IT
      ,CREATEDAT = @CREATEDAT
      ,UPDATEDAT = @UPDATEDAT
 WHERE PATCH_SEVERITYID = @PATCH_SEVERITYID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// This is the key for the update's WHERE clause and for PrimaryKeyField.
		/// </summary>
		public int PATCH_SEVERITYID { get; set; }
		public string Patch_Severity_EN { get; set; }
		public string Patch_Severity_DE { get; set; }
		public string Patch_Severity_IT { get; set; }
		public DateTime CreatedAt { get; set; }
		public DateTime UpdatedAt { get; set; }
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// Both timestamps start at Utility.NEVER in UTC, so an object that is never given times
		/// holds that value rather than DateTime.MinValue.
		/// </summary>
		public PatchSeverityLookupDAO()
		{
			CreatedAt = Utility.NEVER.ToUniversalTime();
			UpdatedAt = Utility.NEVER.ToUniversalTime();
		}
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.PATCH_SEVERITY_LOOKUP"; }
		}

		public override string PrimaryKeyField
		{
			get { return "PATCH_SEVERITYID"; }
		}
		#endregion
	}
}
