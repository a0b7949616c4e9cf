/*
 * Product row mapping for BaseDatabaseType that gives the insert and update text, table name and
 * key column PRODUCTID, with a manufacturer id, a name and a not-supported flag as values.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.PATCH_PRODUCT; each product points to its manufacturer through
	/// ManufacturerID.
	/// </summary>
	[Serializable]
	public class PatchProductDAO : BaseDatabaseType
	{
		#region SQL strings
		#region InsertSQL Statement
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.PATCH_PRODUCT 
				(PRODUCTID,MANUFACTURERID,PRODUCTNAME,CREATEDAT,UPDATEDAT,NOTSUPPORTED)
			VALUES 
				(@PRODUCTID,@MANUFACTURERID,@PRODUCTNAME,@CREATEDAT,@UPDATEDAT,@NOTSUPPORTED)";


		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion

		#region UpdateSQL Statement
		/// <summary>
		/// The update can move a product to another manufacturer but leaves CREATEDAT untouched.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.PATCH_PRODUCT SET
				MANUFACTURERID = @MANUFACTURERID,
				PRODUCTNAME = @PRODUCTNAME,
				UPDATEDAT = @UPDATEDAT,
				NOTSUPPORTED = @NOTSUPPORTED
				WHERE PRODUCTID = @PRODUCTID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		public int PRODUCTID { get; set; }
		public int ManufacturerID { get; set; }
		public string ProductName { get; set; }
		public bool NotSupported { get; set; }
		#endregion

		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.PATCH_PRODUCT"; }
		}

		public override string PrimaryKeyField
		{
			get { return "PRODUCTID"; }
		}

		/// <summary>
		/// Returns the product name, so the object shows as that name wherever it is turned into
		/// text; the result is null when ProductName is unset.
		/// </summary>
		public override string ToString()
		{

			return ProductName;
		}
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// The empty constructor leaves ProductName null and both ids at zero until they are set.
		/// </summary>
		public PatchProductDAO()
		{

		}
		#endregion
	}
}
