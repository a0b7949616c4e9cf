/*
 * Maps one site row to the database layer: table name, key column and the insert and update SQL
 * are exposed through BaseDatabaseType overrides.
 */
using System;
using ZENVIVIO.Foundation.Types;
using System.Data.SqlClient;

namespace Enterprise.Arsenal.SiteAccessLayer
{
	/// <summary>
	/// Row of ZENVIVIO.SITE keyed by SITEGUID; the property names match the SQL parameter names in the
	/// statements below.
	/// </summary>
	[Serializable]
    public class SiteData : BaseDatabaseType
    {
        private DateTime _createAt;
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

        public DateTime CREATEAT
        {
            get { return _createAt; }
            set { _createAt = value; }
        }

        public DateTime CREATEDAT
        {
            get { return _createAt; }
            set { _createAt = value; }
        }

        public string DEFAULTPOLICYGUID
        {
            get;
            set;
        }

        public string HOSTNAME
        {  
            get;
            set;
        }

        public string SITENAME
        {
            get;
            set;
        }

        public string SITEGUID
        {   
            get;
            set;
        }

        /// <summary>
        /// Both timestamps start at construction time in UTC, taken by two separate calls, so they
        /// may differ slightly.
        /// </summary>
        public SiteData()
        {
            _createAt = DateTime.UtcNow;
            UPDATEDAT = DateTime.UtcNow;
        }
		
		public override string TableName
        {
            get { return "ZENVIVIO.SITE"; }
        }

        public override string PrimaryKeyField
        {
            get { return "SITEGUID"; }
        }
        
		/// <summary>
		/// The insert supplies all six columns, including SITEGUID, which this class does not
		/// generate.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.SITE
				(SITEGUID,SITENAME,HOSTNAME,DEFAULTPOLICYGUID,CREATEAT,UPDATEDAT)
			VALUES 
				(@SITEGUID,@SITENAME,@HOSTNAME,@DEFAULTPOLICYGUID,@CREATEAT,@UPDATEDAT)";
		
		/// <summary>
		/// The update sets only the name, host, policy and update time, so a row keeps its SITEGUID
		/// and creation time.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.SITE SET
				SITENAME = @SITENAME,
				HOSTNAME = @HOSTNAME,
				DEFAULTPOLICYGUID = @DEFAULTPOLICYGUID,
				UPDATEDAT = @UPDATEDAT 
				WHERE SITEGUID = @SITEGUID";
    }
}
