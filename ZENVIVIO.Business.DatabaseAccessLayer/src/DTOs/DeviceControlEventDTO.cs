namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    using System;

    using ZENVIVIO.Foundation.Types;

    /// <summary>
    /// Stores the device control event.
    /// </summary>
    [Serializable]
    public class DeviceControlEventDTO : BaseDatabaseType
    {
        /// <summary>
        /// Stores the insert query for adding a new Device control event.
        /// </summary>
        public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.DEVICE_CONTROL_AUDIT
				(AGENTEVENTGUID
				,SCANAT
				,EVENTTYPE
				,USERNAME
				,USERSID
				,DEVICENAME
				,DEVICETYPE
				,UNIQUEID
				,MODELID
				,OTHER
				,STRONGID)
			VALUES
				(@AGENTEVENTGUID
				,@SCANAT
				,@EVENTTYPE
				,@USERNAME
				,@USERSID
				,@DEVICENAME
				,@DEVICETYPE
				,@UNIQUEID
				,@MODELID
				,@OTHER
				,@STRONGID)";

        /// <summary>
        /// Stores the query to update an existing Device control event.
        /// </summary>
        public const string UPDATE_SQL = @"UPDATE ZENVIVIO.DEVICE_CONTROL_AUDIT
				SET SCANAT = @SCANAT
					,EVENTTYPE = @EVENTTYPE
					,USERNAME = @USERNAME
					,USERSID = @USERSID
					,DEVICENAME = @DEVICENAME
					,DEVICETYPE = @DEVICETYPE
					,UNIQUEID = @UNIQUEID
					,MODELID = @MODELID
					,OTHER = @OTHER
					,STRONGID = @STRONGID
				WHERE AUDITID = @AUDITID";

        /// <summary>
        /// Gets the Insert query for the new Device control event.
        /// </summary>
        public override string InsertSQL 
        {
            // AUDITID is not in the column list, so the table must generate it; only the update
            // needs it.
            get { return INSERT_SQL; }
        }

        /// <summary>
        /// Gets the update query for the existing Device control event.
        /// </summary>
        public override string UpdateSQL
        {
            // The row is found by the AUDITID property, which a read of the row fills; a new
            // object keeps 0. AGENTEVENTGUID is not in the SET list and stays as inserted.
            get { return UPDATE_SQL; }
        }

        /// <summary>
        /// Gets or sets the audit ID.
        /// </summary>
        public long AUDITID {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Agent event GUID.
        /// </summary>
        public string AGENTEVENTGUID {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Scan time.
        /// </summary>
        public DateTime SCANAT { 
            // Bound by name to the @SCANAT parameter; renaming this or any other mapped property
            // breaks the binding of both statements.
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the Event type.
        /// </summary>
        public int EVENTTYPE { 
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string USERNAME { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the user SID.
        /// </summary>
        public string USERSID { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the device name.
        /// </summary>
        public string DEVICENAME { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        public int DEVICETYPE { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the unique ID.
        /// </summary>
        public string UNIQUEID { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the model ID
        /// </summary>
        public string MODELID { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets other values.
        /// </summary>
        public string OTHER { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets strog ID.
        /// </summary>
        public string STRONGID { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets the table name.
        /// </summary>
        public override string TableName
        {
            // Kept in line with the table named in both statements.
            get { return "ZENVIVIO.DEVICE_CONTROL_AUDIT"; }
        }

        /// <summary>
        /// Gets the primary key field.
        /// </summary>
        public override string PrimaryKeyField
        {
            // Matches the WHERE clause of the update, though the insert never writes this column.
            get { return "AUDITID"; }
        }
    }
}
