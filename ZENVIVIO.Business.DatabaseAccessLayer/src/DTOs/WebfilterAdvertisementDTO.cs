/*
 * Maps one row of ZENVIVIO.WEBFILTER_ADVERTISEMENT for the shared database base type, much like
 * the bad-URL record but without a malware type. The overrides return the table name, the key
 * column and the two SQL statements, whose @-parameters match the column names.
 */
#region

using System;
using ZENVIVIO.Foundation.Types;

#endregion

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class WebfilterAdvertisementDTO : BaseDatabaseType
    {
        public const string INSERT_SQL =
@"INSERT INTO ZENVIVIO.WEBFILTER_ADVERTISEMENT
           (WEBFILTERADVERTISEMENTID
           ,MATCHTYPE
           ,URL
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@WEBFILTERADVERTISEMENTID
           ,@MATCHTYPE
           ,@URL
           ,@CREATEDAT
           ,@UPDATEDAT)";

        /// <summary>
        /// Keyed on WEBFILTERADVERTISEMENTID, so an update rewrites MATCHTYPE, URL and both
        /// timestamps but leaves the key untouched.
        /// </summary>
        public const string UPDATE_SQL =
@"UPDATE ZENVIVIO.WEBFILTER_ADVERTISEMENT
			SET MATCHTYPE = @MATCHTYPE
			,URL = @URL
			,CREATEDAT = @CREATEDAT
			,UPDATEDAT = @UPDATEDAT
			WHERE WEBFILTERADVERTISEMENTID =  @WEBFILTERADVERTISEMENTID";

        public override string InsertSQL
        {
            get { return INSERT_SQL; }
        }

        public override string UpdateSQL
        {
            get { return UPDATE_SQL; }
        }

        public int WEBFILTERADVERTISEMENTID
        {
            get;
            set;
        }

        public int MATCHTYPE
        {
            get;
            set;
        }

        public string URL
        {
            get;
            set;
        }

        public override string TableName
        {
            get
            {
                return "ZENVIVIO.WEBFILTER_ADVERTISEMENT";
            }
        }

        /// <summary>
        /// Matches the column that UPDATE_SQL filters on in its WHERE clause.
        /// </summary>
        public override string PrimaryKeyField
        {
            get
            {
                return "WEBFILTERADVERTISEMENTID";
            }
        }
    }
}
