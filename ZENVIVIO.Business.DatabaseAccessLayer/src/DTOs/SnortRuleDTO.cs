/*
 * Holds one SNORT_RULE row and supplies its table name, key column and insert and update SQL
 * through BaseDatabaseType overrides. Unlike most row types here it is not marked [Serializable].
 */
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    /// <summary>
    /// Row type for ZENVIVIO.SNORT_RULE; the rule id is supplied by the caller on insert, not
    /// generated.
    /// </summary>
    public class SnortRuleDTO : BaseDatabaseType 
    {
        public int SNORTRULEID { get; set; }
        public int LEVEL { get; set; }
        public string CATEGORY { get; set; }
        public string SNORTRULE { get; set; }

        public override string TableName
        {
            get { return "ZENVIVIO.SNORT_RULE"; }
        }

        public override string PrimaryKeyField
        {
            get { return "SNORTRULEID"; }
        }

        public SnortRuleDTO() { }




        /// <summary>
        /// SNORTRULEID is in the column list, so the caller chooses the rule id, and CREATEDAT and
        /// UPDATEDAT are bound though no such properties are declared here.
        /// </summary>
        public const string INSERT_SQL =
            @"INSERT INTO ZENVIVIO.SNORT_RULE
				(SNORTRULEID,LEVEL,CATEGORY,SNORTRULE,CREATEDAT,UPDATEDAT)
			VALUES 
				(@SNORTRULEID,@LEVEL,@CATEGORY,@SNORTRULE,@CREATEDAT,@UPDATEDAT)";

        /// <summary>
        /// Declared static rather than const, so it can be reassigned at run time and UpdateSQL
        /// returns its current value; CREATEDAT is left out, which keeps the stored creation time.
        /// </summary>
        public static string UPDATE_SQL = 
			@"UPDATE ZENVIVIO.SNORT_RULE SET
				LEVEL = @LEVEL,
				CATEGORY = @CATEGORY,
				SNORTRULE = @SNORTRULE,
				UPDATEDAT = @UPDATEDAT 
				WHERE SNORTRULEID = @SNORTRULEID";

        public override string InsertSQL {
			get { return INSERT_SQL; }
		}

		public override string UpdateSQL {
			get { return UPDATE_SQL; }
		}

    }
}
