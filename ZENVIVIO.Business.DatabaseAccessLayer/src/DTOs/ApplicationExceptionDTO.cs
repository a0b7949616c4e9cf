/*
 * Maps a row of ZENVIVIO.APPLICATION_EXCEPTION: an application name with four integer actions, one
 * for each combination of trusted or not trusted and inbound or outbound.
 */
using System;
using System.ServiceModel;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
	[Serializable]
	public class ApplicationExceptionDTO : BaseDatabaseType
	{
		/// <summary>
		/// The caller supplies APPLICATIONEXCEPTIONID, since the key is one of the inserted values.
		/// </summary>
		public const string INSERT_SQL = @"INSERT INTO ZENVIVIO.APPLICATION_EXCEPTION
           (APPLICATIONEXCEPTIONID
           ,APPNAME
           ,TRUSTEDINBOUNDACTION
           ,TRUSTEDOUTBOUNDACTION
           ,NOTTRUSTEDINBOUNDACTION
           ,NOTTRUSTEDOUTBOUNDACTION
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@APPLICATIONEXCEPTIONID
           ,@APPNAME
           ,@TRUSTEDINBOUNDACTION
           ,@TRUSTEDOUTBOUNDACTION
           ,@NOTTRUSTEDINBOUNDACTION
           ,@NOTTRUSTEDOUTBOUNDACTION
           ,@CREATEDAT
           ,@UPDATEDAT)";

		/// <summary>
		/// CREATEDAT is rewritten too, so an update must pass the original creation time or that
		/// time is replaced.
		/// </summary>
		public const string UPDATE_SQL = @"UPDATE ZENVIVIO.APPLICATION_EXCEPTION
			SET APPNAME = @APPNAME
			,TRUSTEDINBOUNDACTION = @TRUSTEDINBOUNDACTION
			,TRUSTEDOUTBOUNDACTION = @TRUSTEDOUTBOUNDACTION
			,NOTTRUSTEDINBOUNDACTION = @NOTTRUSTEDINBOUNDACTION
			,NOTTRUSTEDOUTBOUNDACTION = @NOTTRUSTEDOUTBOUNDACTION
			,CREATEDAT = @CREATEDAT
			,UPDATEDAT = @UPDATEDAT
			WHERE APPLICATIONEXCEPTIONID = @APPLICATIONEXCEPTIONID";

		public override string InsertSQL
		{
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL
		{
			get { return UPDATE_SQL; }
		}


		public int APPLICATIONEXCEPTIONID { get; set; }

		public string APPNAME { get; set; }

		/// <summary>
		/// The four action fields form a two-by-two grid of trusted or not trusted crossed with
		/// inbound or outbound. This class stores the numbers as given without checking them.
		/// </summary>
		public int TRUSTEDINBOUNDACTION { get; set; }

		public int TRUSTEDOUTBOUNDACTION { get; set; }

		public int NOTTRUSTEDINBOUNDACTION { get; set; }

		public int NOTTRUSTEDOUTBOUNDACTION { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.APPLICATION_EXCEPTION"; }
        }

        public override string PrimaryKeyField
        {
            get { return "APPLICATIONEXCEPTIONID"; }
        }
    }
}
