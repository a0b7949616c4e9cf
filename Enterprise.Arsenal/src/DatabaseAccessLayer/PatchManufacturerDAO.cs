/*
 * Manufacturer row mapping for BaseDatabaseType that gives the insert and update text, table name
 * and key column MANUFACTURERID, with a name and a not-supported flag as values.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.PATCH_MANUFACTURER; the id is supplied by the caller on insert, not
	/// generated.
	/// </summary>
	[Serializable]
	public class PatchManufacturerDAO : BaseDatabaseType
	{

		#region SQL strings
		#region InsertSQL Statement
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.PATCH_MANUFACTURER
				(MANUFACTURERID,MANUFACTURERNAME,CREATEDAT,UPDATEDAT,NOTSUPPORTED)
			VALUES 
				(@MANUFACTURERID,@MANUFACTURERNAME,@CREATEDAT,@UPDATEDAT,@NOTSUPPORTED)";
		/// <summary>
		/// The Microsoft manufacturer id, kept as a string rather than an int like MANUFACTURERID.
		/// </summary>
		public const string MICROSOFT_MANUFACTURER_ID = "1";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion

		#region UpdateSQL Statement
		/// <summary>
		/// The update changes only the name, UPDATEDAT and the flag; the id and CREATEDAT stay as
		/// stored.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.PATCH_MANUFACTURER SET
				MANUFACTURERNAME = @MANUFACTURERNAME,
				UPDATEDAT = @UPDATEDAT, 
				NOTSUPPORTED = @NOTSUPPORTED
				WHERE MANUFACTURERID = @MANUFACTURERID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		public int MANUFACTURERID { get; set; }
		public string ManufacturerName { get; set; }
		public bool NotSupported { get; set; }
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return @"ZENVIVIO.PATCH_MANUFACTURER"; }
		}

		public override string PrimaryKeyField
		{
			get { return "MANUFACTURERID"; }
		}
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// The empty constructor leaves ManufacturerName null and NotSupported false until they are
		/// set.
		/// </summary>
		public PatchManufacturerDAO()
		{

		}
		#endregion
	}
}
