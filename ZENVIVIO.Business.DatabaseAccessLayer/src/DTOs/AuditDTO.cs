/*
 * Records a single field change in ZENVIVIO.AUDIT. A row holds which object changed (guid and type
 * id), which target and field, the old and new values as text, who made the change and when. The
 * insert leaves AUDITID out and the update matches on it, so the id has to come from a stored row.
 */
using ZENVIVIO.Foundation.Types;
using System;
using System.ServiceModel;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class AuditDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.AUDIT
           (OBJECTGUID
           ,OBJECTTYPEID
           ,TARGET
           ,FIELDID
           ,OLDVALUE
           ,NEWVALUE
           ,USERID
           ,CHANGEDAT)
     VALUES
           (@OBJECTGUID
           ,@OBJECTTYPEID
           ,@TARGET
           ,@FIELDID
           ,@OLDVALUE
           ,@NEWVALUE
           ,@USERID
           ,@CHANGEDAT)";

		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.AUDIT
			SET OBJECTGUID = @OBJECTGUID
			,OBJECTTYPEID = @OBJECTTYPEID
			,TARGET = @TARGET
			,FIELDID = @FIELDID
			,OLDVALUE = @OLDVALUE
			,NEWVALUE = @NEWVALUE
			,USERID = @USERID
			,CHANGEDAT = @CHANGEDAT
			WHERE AUDITID = @AUDITID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public long AUDITID { get; set; }

		/// <summary>
		/// The four text fields start as empty strings, so an audit row built without them writes
		/// empty text rather than null. Assigning null through the setters is still accepted.
		/// </summary>
		private string _objectGuid = string.Empty;

	    

		public string OBJECTGUID
		{
			get { return _objectGuid; }
			set { _objectGuid = value; }
		}

		public int OBJECTTYPEID { get; set; }

		private string _target = string.Empty;

		public string TARGET
		{
		    get { return _target;}
            set{ _target = value;}
		   
		} 

		public int FIELDID { get; set; }

		private string _oldvalue = string.Empty;

		public string OLDVALUE
		{
			get { return _oldvalue; }
			set { _oldvalue = value; }
		}

		private string _newValue = string.Empty;

		public string NEWVALUE
		{
			get { return _newValue; }
			set { _newValue = value; }
		}

		/// <summary>
		/// Unlike the text fields above, USERID has no default and stays null until it is set.
		/// </summary>
		public string USERID { get; set; }

		public DateTime CHANGEDAT { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.AUDIT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "AUDITID"; }
        }
    }
}
