/*
 * Holds the reported location of one agent in ZENVIVIO.ANDROID_LOCATION and supplies the
 * statements that write it. The row is addressed by AGENTGUID rather than a separate id, so an
 * update replaces the stored values for that agent. Coordinates, accuracy, heading and speed are
 * carried as strings.
 */
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	public class AndroidLocationDTO : BaseDatabaseType
	{
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.ANDROID_LOCATION
				(AGENTGUID,LOCATIONID,LOCATEDAT,LOCATEINPROGRESS,ACCURACY,LATITUDE,LONGITUDE,HEADING,
				SPEED,STREET,CITY,STATE,STATECODE,COUNTRY,COUNTRYCODE,ZIPCODE,CREATEDAT,UPDATEDAT)
			VALUES 
				(@AGENTGUID,@LOCATIONID,@LOCATEDAT,@LOCATEINPROGRESS,@ACCURACY,@LATITUDE,@LONGITUDE,@HEADING,
				@SPEED,@STREET,@CITY,@STATE,@STATECODE,@COUNTRY,@COUNTRYCODE,@ZIPCODE,@CREATEDAT,@UPDATEDAT)";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		/// <summary>
		/// CREATEDAT is left out of the update, so the time the row was first inserted survives
		/// later writes; only UPDATEDAT moves.
		/// </summary>
		public static string UPDATE_SQL = @"UPDATE ZENVIVIO.ANDROID_LOCATION SET
				LOCATIONID = @LOCATIONID,
				LOCATEDAT = @LOCATEDAT,
				LOCATEINPROGRESS = @LOCATEINPROGRESS,
				ACCURACY = @ACCURACY,
				LATITUDE = @LATITUDE,
				LONGITUDE = @LONGITUDE,
				HEADING = @HEADING,
				SPEED = @SPEED,
				STREET = @STREET,
				CITY = @CITY,
				STATE = @STATE,
				STATECODE = @STATECODE,
				COUNTRY = @COUNTRY,
				COUNTRYCODE = @COUNTRYCODE,
				ZIPCODE = @ZIPCODE,
				UPDATEDAT = @UPDATEDAT 
				WHERE AGENTGUID = @AGENTGUID";
		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}

		public string AGENTGUID { get; set; }

		public string LOCATIONID { get; set; }

		/// <summary>
		/// A DateTime that is never assigned stays DateTime.MinValue, and that is what the
		/// statements then write for LOCATEDAT.
		/// </summary>
		public System.DateTime LOCATEDAT { get; set; }

		public bool LOCATEINPROGRESS { get; set; }

		public string ACCURACY { get; set; }

		public string LATITUDE { get; set; }

		public string LONGITUDE { get; set; }

		public string HEADING { get; set; }

		public string SPEED { get; set; }

		public string STREET { get; set; }

		public string CITY { get; set; }

		public string STATE { get; set; }

		public string STATECODE { get; set; }

		public string COUNTRY { get; set; }

		public string COUNTRYCODE { get; set; }

		public string ZIPCODE { get; set; }

        /// <summary>
        /// Heading and speed start as empty strings, so a location reported without them is written
        /// as empty text rather than null.
        /// </summary>
        public AndroidLocationDTO()
        {
            HEADING = string.Empty;
            SPEED = string.Empty;
        }

        public override string TableName
        {
            get { return "ZENVIVIO.ANDROID_LOCATION"; }
        }

        public override string PrimaryKeyField
        {
            get { return "AGENTGUID"; }
        }
	}
}
