/*
 * Maps one row of ZENVIVIO.NETWORK_EXCEPTION, a named exception that has an action and a rule for
 * four cases: trusted or not trusted, each inbound or outbound. Each action is an int and each
 * rule is a string. The int key NETWORKEXCEPTIONID is written by the insert, so the caller must
 * choose it. The update finds the row by that key and never changes the key itself.
 */
using System;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    [Serializable]
    public class NetworkExceptionDTO : BaseDatabaseType
    {
        #region SQL Statements

        /// <summary>
        /// The key is the first column listed, so inserting two objects with the same
        /// NETWORKEXCEPTIONID depends on the table's own constraints to reject or accept it.
        /// </summary>
        public const string INSERT_SQL =
            #region Insert SQL
 @"INSERT INTO ZENVIVIO.NETWORK_EXCEPTION
           (NETWORKEXCEPTIONID
           ,NAME
           ,DESCRIPTION
           ,TRUSTEDINBOUNDACTION
           ,TRUSTEDINBOUNDRULE
           ,TURSTEDOUTBOUNDACTION
           ,TRUSTEDOUTBOUNDRULE
           ,NOTTRUSTEDINBOUNDACTION
           ,NOTTRUSTEDINBOUNDRULE
           ,NOTTRUSTEDOUTBOUNDACTION
           ,NOTTRUSTEDOUTBOUNDRULE
           ,CREATEDAT
           ,UPDATEDAT)
     VALUES
           (@NETWORKEXCEPTIONID
           ,@NAME
           ,@DESCRIPTION
           ,@TRUSTEDINBOUNDACTION
           ,@TRUSTEDINBOUNDRULE
           ,@TURSTEDOUTBOUNDACTION
           ,@TRUSTEDOUTBOUNDRULE
           ,@NOTTRUSTEDINBOUNDACTION
           ,@NOTTRUSTEDINBOUNDRULE
           ,@NOTTRUSTEDOUTBOUNDACTION
           ,@NOTTRUSTEDOUTBOUNDRULE
           ,@CREATEDAT
           ,@UPDATEDAT)";
            #endregion

        /// <summary>
        /// Rewrites name, description, the eight action and rule columns, CREATEDAT and UPDATEDAT.
        /// Because CREATEDAT is rewritten too, the update needs the original creation time passed
        /// in again to keep it.
        /// </summary>
        public const string UPDATE_SQL =
            #region Update SQL
 @"UPDATE ZENVIVIO.NETWORK_EXCEPTION
			SET NAME = @NAME
			,DESCRIPTION = @DESCRIPTION
			,TRUSTEDINBOUNDACTION = @TRUSTEDINBOUNDACTION
			,TRUSTEDINBOUNDRULE = @TRUSTEDINBOUNDRULE
			,TURSTEDOUTBOUNDACTION = @TURSTEDOUTBOUNDACTION
			,TRUSTEDOUTBOUNDRULE = @TRUSTEDOUTBOUNDRULE
			,NOTTRUSTEDINBOUNDACTION = @NOTTRUSTEDINBOUNDACTION
			,NOTTRUSTEDINBOUNDRULE = @NOTTRUSTEDINBOUNDRULE
			,NOTTRUSTEDOUTBOUNDACTION = @NOTTRUSTEDOUTBOUNDACTION
			,NOTTRUSTEDOUTBOUNDRULE = @NOTTRUSTEDOUTBOUNDRULE
			,CREATEDAT = @CREATEDAT
			,UPDATEDAT = @UPDATEDAT
			WHERE NETWORKEXCEPTIONID = @NETWORKEXCEPTIONID";
        #endregion

        #endregion

        #region Insert/Update SQL 

        public override string InsertSQL { get { return INSERT_SQL; } }
        public override string UpdateSQL { get { return UPDATE_SQL; } }

        #endregion

        #region Class Properties

        /// <summary>
        /// An int key chosen by the caller, unlike the long database-side keys of the stats and
        /// threat types.
        /// </summary>
        public int NETWORKEXCEPTIONID { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public int TRUSTEDINBOUNDACTION { get; set; }
        public string TRUSTEDINBOUNDRULE { get; set; }
        /// <summary>
        /// Column, parameter and property all use this spelling, so a rename has to touch all three
        /// at once.
        /// </summary>
        public int TURSTEDOUTBOUNDACTION { get; set; }
        public string TRUSTEDOUTBOUNDRULE { get; set; }
        public int NOTTRUSTEDINBOUNDACTION { get; set; }
        public string NOTTRUSTEDINBOUNDRULE { get; set; }
        public int NOTTRUSTEDOUTBOUNDACTION { get; set; }
        public string NOTTRUSTEDOUTBOUNDRULE { get; set; }

        #endregion

        #region BaseDatabaseType Members

        public override string TableName
        {
            get { return "ZENVIVIO.NETWORK_EXCEPTION"; }
        }

        public override string PrimaryKeyField
        {
            get { return "NETWORKEXCEPTIONID"; }
        }

        #endregion

    }
}
