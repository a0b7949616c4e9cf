/*
 * Describes one row of the ZENVIVIO.WEBFILTER_BADURL table for the shared database base type. The
 * overridden properties supply the table name, the key column and the insert and update
 * statements. The @-parameters in those statements use the same names as the columns and as this
 * class's properties, and they also name CREATEDAT and UPDATEDAT.
 */
#region

using System;
using ZENVIVIO.Foundation.Types;

#endregion

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class WebFilterBadURLDTO : BaseDatabaseType
    {
        public const string INSERT_SQL =
@"INSERT INTO ZENVIVIO.WEBFILTER_BADURL
           (WEBFILTERBADURLID
           ,MALWARETYPE
           ,MATCHTYPE
           ,URL
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@WEBFILTERBADURLID
           ,@MALWARETYPE
           ,@MATCHTYPE
           ,@URL
           ,@CREATEDAT
           ,@UPDATEDAT)";

        public override string InsertSQL
        {
            get { return INSERT_SQL; }
        }

        /// <summary>
        /// The update rewrites every non-key column, CREATEDAT included, and picks the row by
        /// WEBFILTERBADURLID, so this statement never changes the key itself.
        /// </summary>
        public override string UpdateSQL
        {
            get { return UPDATE_SQL; }
        }

        public override string TableName
        {
            get
            {
                return "ZENVIVIO.WEBFILTER_BADURL";
            }
        }

        /// <summary>
        /// Matches the column that UPDATE_SQL filters on in its WHERE clause.
        /// </summary>
        public override string PrimaryKeyField
        {
            get
            {
                return "WEBFILTERBADURLID";
            }
        }

        public int WEBFILTERBADURLID
        {
            get;
            set;
        }

        public int MALWARETYPE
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

        public static string UPDATE_SQL =
@"UPDATE ZENVIVIO.WEBFILTER_BADURL
   SET MALWARETYPE = @MALWARETYPE
      ,MATCHTYPE = @MATCHTYPE
      ,URL = @URL
      ,CREATEDAT = @CREATEDAT
      ,UPDATEDAT = @UPDATEDAT
 WHERE WEBFILTERBADURLID = @WEBFILTERBADURLID";
    }
}
