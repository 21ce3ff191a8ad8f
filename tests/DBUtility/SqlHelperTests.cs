/*
 * Checks the static SqlHelper and DbHelperSQL helpers against the fixture's two catalogs. Each
 * test writes to the first catalog and reads it back. It then reads across catalogs with a
 * three-part name from a connection to the second one, and runs a statement on a missing table to
 * show how errors surface. DbHelperSQL takes its catalog from the static connectionString, so it
 * uses whichever value was assigned last.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Xunit;

namespace Backend.Tests.DBUtility
{
    /// <summary>
    /// The static SQL Server helpers against the stand-in: insert, read back, update, cross-catalog read, errors.
    /// </summary>
    [Collection("AccountSet")]
    public class SqlHelperTests
    {
        private readonly AccountSetFixture db;

        public SqlHelperTests(AccountSetFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void SqlHelperWritesReadsAndRaises()
        {
            string conn = db.Conn(db.DbName);
            SqlHelper.ExecuteTable(conn, CommandType.Text, "INSERT INTO Users(Id, Dept) VALUES(@Id, @Dept)",
                new SqlDbParameters().Add("@Id", "s1").Add("@Dept", 7));
            Assert.Equal(7, SqlHelper.ExecuteDataset(conn, "SELECT Dept FROM Users WHERE Id = 's1'").Tables[0].Rows[0]["Dept"]);
            Assert.Equal(1, SqlHelper.ExecuteNonquery(conn, "UPDATE Users SET Dept = 8 WHERE Id = 's1'"));

            DataTable other = SqlHelper.ExecuteTable(db.Conn(db.OtherDbName), CommandType.Text,
                "SELECT Dept FROM " + db.DbName + "..Users WHERE Id = @Id", new SqlDbParameters().Add("@Id", "s1"));
            // The read through the second catalog sees 8, so the update above was committed.
            Assert.Equal(8, other.Rows[0]["Dept"]);
            // SqlHelper lets the error reach the caller as a SqlException.
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteNonquery(conn, "UPDATE NoSuchTable SET Dept = 1"));
        }

        [Fact]
        public void DbHelperSQLWritesReadsAndRaises()
        {
            // This static value stays set after the test until something assigns it again;
            // InstallTests assigns it as well.
            DbHelperSQL.connectionString = db.Conn(db.DbName);
            Assert.True(DbHelperSQL.ExecuteSqlTran(this, "INSERT INTO Users(Id, Dept) VALUES('h1', 3)", null));
            // The second batch fails on the missing table and returns false. The update below then
            // changes exactly one row, h1, which shows the insert of h2 was rolled back.
            Assert.False(DbHelperSQL.ExecuteSqlTran(this, "INSERT INTO Users(Id, Dept) VALUES('h2', 3); INSERT INTO NoSuchTable VALUES(1)", null));
            Assert.Equal(1, DbHelperSQL.ExecuteSqlByTime("UPDATE Users SET Dept = 4 WHERE Dept = 3"));
            // Unlike ExecuteSqlTran, ExecuteSqlByTime lets the SqlException out instead of
            // returning a flag.
            Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteSqlByTime("SELECT * FROM NoSuchTable"));

            using (DbContext other = new DbContext(db.Conn(db.OtherDbName), typeof(SqlClientFactory)))
            {
                // One batch inserts h3 into the other catalog and joins it with h1 from the first
                // catalog, now at Dept 4, so the single row carries both values.
                DataTable dt = DbHelperSQL.Query(other, "INSERT INTO Users(Id, Dept) VALUES(@Id, 5); SELECT u.Id, o.Dept FROM Users u, "
                    + db.DbName + "..Users o WHERE u.Id = @Id AND o.Id = 'h1'", new SqlParameter("@Id", "h3"));
                Assert.Equal("h3", dt.Rows[0]["Id"]);
                Assert.Equal(4, dt.Rows[0]["Dept"]);
            }
        }
    }
}
