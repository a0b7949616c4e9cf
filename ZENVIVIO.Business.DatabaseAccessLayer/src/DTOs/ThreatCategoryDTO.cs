/*
 * Holds one THREAT_CATEGORY row whose name and description come in English, German and Italian,
 * together with a threat type id and its three texts. It supplies table name, key column and
 * insert and update SQL through BaseDatabaseType overrides. The key THREATCATEGORYID is inserted
 * by the caller, and both statements bind every column through a same-named @parameter.
 */
using Enterprise.Arsenal;
using System;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
   /// <summary>
   /// Row type for ZENVIVIO.THREAT_CATEGORY, with name, description and type text in three
   /// languages per row.
   /// </summary>
   [Serializable]
	public class ThreatCategoryDTO : BaseDatabaseType 
    {
        public ThreatCategoryDTO() {
        }

		public int THREATCATEGORYID { get; set; }
		public string THREATCATEGORYNAME_EN { get; set; }
		public string THREATCATEGORYNAME_DE { get; set; }
		public string THREATCATEGORYNAME_IT { get; set; }
		public string THREATCATEGORYDESCRIPTION_EN { get; set; }
		public string THREATCATEGORYDESCRIPTION_DE { get; set; }
		public string THREATCATEGORYDESCRIPTION_IT { get; set; }
		/// <summary>
		/// The type id and its three texts sit on the category row itself, so a type's wording is
		/// stored again on each category that uses it.
		/// </summary>
		public int THREATTYPEID { get; set; }
		public string THREATTYPE_EN { get; set; }
		public string THREATTYPE_DE { get; set; }
		public string THREATTYPE_IT { get; set; }
		/// <summary>
		/// Stored in ISVIRUS as a plain bool; no default is set, so a new instance carries false.
		/// </summary>
		public bool ISVIRUS { get; set; }

		public override string TableName
		{
            // Returns the TABLE_NAME constant that INSERT_SQL is also built from, keeping the two
            // in step.
            get { return TABLE_NAME; }
		}

		public override string PrimaryKeyField
		{
            get { return "THREATCATEGORYID"; }
		}

		/// <summary>
		/// Being const, it is joined into INSERT_SQL at compile time; UPDATE_SQL names the table
		/// literally, so renaming the table means changing both this constant and that string.
		/// </summary>
		public const string TABLE_NAME = @"ZENVIVIO.THREAT_CATEGORY";

		/// <summary>
		/// THREATCATEGORYID is part of the column list, so ids are chosen by the caller rather than
		/// generated.
		/// </summary>
		public const string INSERT_SQL =
			@"INSERT INTO " + TABLE_NAME + @"
           (THREATCATEGORYID
           ,THREATCATEGORYNAME_EN
           ,THREATCATEGORYNAME_DE
           ,THREATCATEGORYNAME_IT
           ,THREATCATEGORYDESCRIPTION_EN
           ,THREATCATEGORYDESCRIPTION_DE
           ,THREATCATEGORYDESCRIPTION_IT
           ,THREATTYPEID
           ,THREATTYPE_EN
           ,THREATTYPE_DE
           ,THREATTYPE_IT
           ,ISVIRUS)
     VALUES
           (@THREATCATEGORYID
           ,@THREATCATEGORYNAME_EN
           ,@THREATCATEGORYNAME_DE
           ,@THREATCATEGORYNAME_IT
           ,@THREATCATEGORYDESCRIPTION_EN
           ,@THREATCATEGORYDESCRIPTION_DE
           ,@THREATCATEGORYDESCRIPTION_IT
           ,@THREATTYPEID
           ,@THREATTYPE_EN
           ,@THREATTYPE_DE
           ,@THREATTYPE_IT
           ,@ISVIRUS)";

		/// <summary>
		/// All eleven non-key columns are rewritten, so a language text left null on the object
		/// replaces the stored one.
		/// </summary>
		public const string UPDATE_SQL =
			@"UPDATE ZENVIVIO.THREAT_CATEGORY
			SET THREATCATEGORYNAME_EN = @THREATCATEGORYNAME_EN
			,THREATCATEGORYNAME_DE = @THREATCATEGORYNAME_DE
			,THREATCATEGORYNAME_IT = @THREATCATEGORYNAME_IT
			,THREATCATEGORYDESCRIPTION_EN = @THREATCATEGORYDESCRIPTION_EN
			,THREATCATEGORYDESCRIPTION_DE = @THREATCATEGORYDESCRIPTION_DE
			,THREATCATEGORYDESCRIPTION_IT = @THREATCATEGORYDESCRIPTION_IT
			,THREATTYPEID = @THREATTYPEID
			,THREATTYPE_EN = @THREATTYPE_EN
			,THREATTYPE_DE = @THREATTYPE_DE
			,THREATTYPE_IT = @THREATTYPE_IT
			,ISVIRUS = @ISVIRUS
			WHERE THREATCATEGORYID = @THREATCATEGORYID";


		public override string InsertSQL {
			get { return INSERT_SQL; }
		}

    public override string UpdateSQL {
      get { return UPDATE_SQL; }
    }

  }
}
