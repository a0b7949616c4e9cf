/*
 * Represents one row of ZENVIVIO.APEVENT: an agent event stored as XML, with its scan time and
 * five integer codes. The codes are named like the key columns of the AP_*_LOOKUP tables. The
 * insert leaves out APEVENTID while the update finds the row by it, so an update needs the
 * APEVENTID of a stored row.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class ApEventDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.APEVENT
			(AGENTEVENTGUID
			,APMONITORLOOKUPID
			,APEVENTTYPELOOKUPID
			,APMONITORTYPELOOKUPID
			,APKNOWNASLOOKUPID
			,APAUTHORITYLOOKUPID
			,EVENTXML
			,SCANAT)
		VALUES
			(@AGENTEVENTGUID
			,@APMONITORLOOKUPID
			,@APEVENTTYPELOOKUPID
			,@APMONITORTYPELOOKUPID
			,@APKNOWNASLOOKUPID
			,@APAUTHORITYLOOKUPID
			,@EVENTXML
			,@SCANAT)";

		/// <summary>
		/// Rewrites every column except the key, AGENTEVENTGUID included, so all properties must
		/// carry current values before updating.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.APEVENT SET
			AGENTEVENTGUID = @AGENTEVENTGUID
			,APMONITORLOOKUPID = @APMONITORLOOKUPID
			,APEVENTTYPELOOKUPID = @APEVENTTYPELOOKUPID
			,APMONITORTYPELOOKUPID = @APMONITORTYPELOOKUPID
			,APKNOWNASLOOKUPID = @APKNOWNASLOOKUPID
			,APAUTHORITYLOOKUPID = @APAUTHORITYLOOKUPID
			,EVENTXML = @EVENTXML
			,SCANAT = @SCANAT
			WHERE APEVENTID = @APEVENTID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		/// <summary>
		/// The key is a long, unlike the int keys of the lookup rows.
		/// </summary>
		public long APEVENTID { get; set; }

		public string AGENTEVENTGUID { get; set; }

		public int APMONITORLOOKUPID { get; set; }

		public int APEVENTTYPELOOKUPID { get; set; }

		public int APMONITORTYPELOOKUPID { get; set; }

		public int APKNOWNASLOOKUPID { get; set; }

		public int APAUTHORITYLOOKUPID { get; set; }

		public string EVENTXML { get; set; }

		public DateTime SCANAT { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.APEVENT"; }
        }

        public override string PrimaryKeyField
        {
            get { return "APEVENTID"; }
        }
    }
}
