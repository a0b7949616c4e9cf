using System;
using System.IO;
using Enterprise.SQLite;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using ZENVIVIO.Foundation.Types;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A minimal mapping of a ZENVIVIO.POLICY row for UpdateOrInsert, keyed by POLICYGUID.
    /// </summary>
    public class PolicyRow : BaseDatabaseType
    {
        public string POLICYGUID { get; set; }
        public string POLICYNAME_EN { get; set; }
        public override string InsertSQL { get { return "INSERT INTO ZENVIVIO.POLICY (POLICYGUID, POLICYNAME_EN, CREATEDAT, UPDATEDAT) VALUES (@POLICYGUID, @POLICYNAME_EN, @CREATEDAT, @UPDATEDAT)"; } }
        /// <summary>
        /// The update leaves CREATEDAT untouched, so a row keeps its creation time.
        /// </summary>
        public override string UpdateSQL { get { return "UPDATE ZENVIVIO.POLICY SET POLICYNAME_EN = @POLICYNAME_EN, UPDATEDAT = @UPDATEDAT WHERE POLICYGUID = @POLICYGUID"; } }
        public override string TableName { get { return "ZENVIVIO.POLICY"; } }
        public override string PrimaryKeyField { get { return "POLICYGUID"; } }
    }

    public class SQLiteDataTests
    {
        public static SQLiteDbConnectionBuilder NewDatabase()
        {
            // A unique file per call, so tests never share a database.
            var path = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N") + ".db");
            var builder = new SQLiteDbConnectionBuilder();
            builder.Init(false, null, null, null, null, path);
            // Init must create the database file at the given path.
            Assert.True(File.Exists(path));
            return builder;
        }

        [Fact]
        public void ANewDatabaseFileGetsTheSchemaAndItsVersion()
        {
            var builder = NewDatabase();

            // The new schema records its version in ZENVIVIO.VERSION.
            Assert.Equal("10.1.0", builder.GetQuery<string>("SELECT VERSION FROM ZENVIVIO.VERSION", null));
        }

        [Fact]
        public void UpdateOrInsertInsertsANewRowAndUpdatesAnExistingOne()
        {
            var builder = NewDatabase();
            const string exists = "SELECT POLICYGUID FROM ZENVIVIO.POLICY WHERE POLICYGUID = @POLICYGUID";
            var guid = Guid.NewGuid().ToString();

            // Each call reports one affected row. The first inserts; the second finds the guid
            // through the exists query and updates.
            Assert.Equal(1, builder.UpdateOrInsert<PolicyRow>(exists, p => new { p.POLICYGUID }, new PolicyRow { POLICYGUID = guid, POLICYNAME_EN = "Servers" }));
            Assert.Equal(1, builder.UpdateOrInsert<PolicyRow>(exists, p => new { p.POLICYGUID }, new PolicyRow { POLICYGUID = guid, POLICYNAME_EN = "Laptops" }));

            // One row remains, holding the later name.
            Assert.Equal(1, builder.ExecuteScalar("SELECT COUNT(*) FROM ZENVIVIO.POLICY", null));
            Assert.Equal("Laptops", builder.GetQuery<string>("ZENVIVIO.POLICY", "POLICYNAME_EN", "WHERE POLICYGUID = @guid", new { guid }));
        }

        [Fact]
        public void AFailedQueryAnswersTheDefaultInsteadOfThrowing()
        {
            var builder = NewDatabase();

            // A query on a missing column answers null, and a list query answers an empty list,
            // instead of throwing.
            Assert.Null(builder.GetQuery<string>("SELECT NOSUCHCOLUMN FROM ZENVIVIO.VERSION", null));
            Assert.Empty(builder.GetQueryList<string>("SELECT NOSUCHCOLUMN FROM ZENVIVIO.VERSION", null));
        }

        [Fact]
        public void AQuotedLiteralIsStoredAndComparedAsWritten()
        {
            var builder = NewDatabase();
            // The guid is uppercased before it is stored and matched.
            var guid = Guid.NewGuid().ToString().ToUpper();

            using (var connection = builder.BuildConnection())
            {
                connection.Open();
                // The name is a quoted literal in the SQL, with mixed case and a space. One
                // parameter object supplies both uses of @now.
                Assert.Equal(1, builder.Execute(connection, new[] { "INSERT INTO ZENVIVIO.POLICY (POLICYGUID, POLICYNAME_EN, CREATEDAT, UPDATEDAT) VALUES (@guid, 'Mixed Servers', @now, @now)" },
                    new object[] { new { guid, now = DateTime.UtcNow } }));
            }

            // The literal must read back exactly as written.
            Assert.Equal("Mixed Servers", builder.GetQuery<string>("ZENVIVIO.POLICY", "POLICYNAME_EN", "WHERE POLICYGUID = @guid", new { guid }));
        }
    }
}
