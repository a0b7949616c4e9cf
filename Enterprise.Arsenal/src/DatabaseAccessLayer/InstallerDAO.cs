/*
 * Installer row mapping for BaseDatabaseType that supplies the insert and update text, table name
 * and key column. It can also switch itself inactive once it has expired or used up its allowed
 * installs.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	/// <summary>
	/// Maps one row of ZENVIVIO.INSTALLER; INSTALLERGUID is the key used by both the update and the
	/// base type's PrimaryKeyField.
	/// </summary>
	[Serializable]
	public class InstallerDAO : BaseDatabaseType
	{
		#region SQL strings
		#region InsertSQL Statement
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.INSTALLER
				(INSTALLERGUID
				,INACTIVE
				,MAX_INSTALLS_ALLOWED
				,EXPIRES_AT
				,CREATED_BY
				,POLICYNAME
				,IGNORED_COUNT
				,SKU
				,VERSION
				,CREATEDAT
				,UPDATEDAT
				)
			VALUES
				(@INSTALLERGUID
				,@INACTIVE
				,@MAX_INSTALLS_ALLOWED
				,@EXPIRES_AT
				,@CREATED_BY
				,@POLICYNAME
				,@IGNORED_COUNT
				,@SKU
				,@VERSION
				,@CREATEDAT
				,@UPDATEDAT)";


		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}
		#endregion

		#region UpdateSQL Statement
		/// <summary>
		/// CREATEDAT is not in the update, so an existing row keeps its creation time.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.INSTALLER
			SET INSTALLERGUID = @INSTALLERGUID
				,INACTIVE  = @INACTIVE 
				,MAX_INSTALLS_ALLOWED = @MAX_INSTALLS_ALLOWED
				,EXPIRES_AT = @EXPIRES_AT
				,CREATED_BY = @CREATED_BY
				,POLICYNAME = @POLICYNAME
				,IGNORED_COUNT = @IGNORED_COUNT
				,SKU = @SKU
				,VERSION = @VERSION
				,UPDATEDAT = @UPDATEDAT
			WHERE INSTALLERGUID = @INSTALLERGUID";

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}
		#endregion
		#endregion

		#region Properties
		public string INSTALLERGUID { get; set; }
		public bool INACTIVE { get; set; }
		public int MAX_INSTALLS_ALLOWED { get; set; }
		public DateTime EXPIRES_AT { get; set; }
		public string CREATED_BY { get; set; }
		public string POLICYNAME { get; set; }
		public int IGNORED_COUNT { get; set; }
		public int SKU { get; set; }
		public string VERSION { get; set; }	
		/// <summary>
		/// This property is in neither statement and defaults to 0; it must be set before the
		/// inactive check to mean anything.
		/// </summary>
		public int SUCCESSFULL_INSTALLS_COUNT { get; set; }
		#endregion

		/// <summary>
		/// Returns true only when this call turns an active installer inactive; an installer that
		/// is already inactive returns false and is left unchanged.
		/// </summary>
		public bool SetInactiveIfExpiredOrExceedsInstalls()
		{
			if (INACTIVE == false)
			{
				// An installer has expired when EXPIRES_AT is today or earlier and is not
				// Utility.NEVER, and a MAX_INSTALLS_ALLOWED of 0 means there is no cap. Example: a
				// cap of 5 with 5 successful installs deactivates, while a cap of 0 never does.
				// EXPIRES_AT is compared with its time of day, so an expiry later today does not
				// count yet.
				INACTIVE = (EXPIRES_AT <= DateTime.Today && EXPIRES_AT != Utility.NEVER) || (MAX_INSTALLS_ALLOWED <= SUCCESSFULL_INSTALLS_COUNT && MAX_INSTALLS_ALLOWED != 0);
				return INACTIVE;
			}
			else
				return false;
		}
		
		#region Overrides
		public override string TableName
		{
			get { return "ZENVIVIO.INSTALLER"; }
		}

		public override string PrimaryKeyField
		{
			get { return "INSTALLERGUID"; }
		}
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// The defaults give an active installer that never expires and has no install cap.
		/// </summary>
		public InstallerDAO()
		{
			INACTIVE = false;
			EXPIRES_AT = Utility.NEVER;
			MAX_INSTALLS_ALLOWED = 0;
			CREATED_BY = string.Empty;
			POLICYNAME = string.Empty;
			IGNORED_COUNT = 0;
			SKU = (int)Utility.SKU.ISC;
			VERSION = string.Empty;
		}
		#endregion
	}
}
