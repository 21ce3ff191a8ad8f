using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Xunit;

namespace Backend.Tests.DBUtility
{
    /// <summary>
    /// DbContext (Dapper-style parameters, transactions) and the runtime instance that opens department databases.
    /// </summary>
    [Collection("AccountSet")]
    public class DbContextTests
    {
        private readonly AccountSetFixture db;

        public DbContextTests(AccountSetFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void DbContextWritesReadsAndRollsBack()
        {
            using (DbContext dbc = DBUtilityInstance.GetRuntimeInstance().GetDbContext(db.DbName))
            {
                Assert.Equal(1, dbc.Execute("INSERT INTO Users(Id, Dept) VALUES(@Id, @Dept)", new { Id = "c1", Dept = 1 }));
                Assert.Equal(1, dbc.ExecuteNonQuery(CommandType.Text, "UPDATE Users SET Dept = @Dept WHERE Id = @Id", new { Id = "c1", Dept = 2 }, null, null, null));

                dbc.BeginTransaction();
                dbc.Execute("UPDATE Users SET Dept = 9 WHERE Id = @Id", new { Id = "c1" }, dbc.Transaction);
                Assert.True(dbc.RollBack());
                Assert.False(dbc.IsTransaction);
                DataTable dt = dbc.ExecuteDataTable("SELECT Dept FROM Users WHERE Id = @Id", new SqlDbParameters().Add("@Id", "c1"));
                Assert.Equal(2, dt.Rows[0]["Dept"]);
                Assert.Throws<SqlException>(() => dbc.ExecuteSingle<int>(string.Empty, "SELECT Dept FROM NoSuchTable", null));
            }
            using (DbContext other = new DbContext(db.Conn(db.OtherDbName), typeof(SqlClientFactory)))
            {
                Assert.Equal(2, other.ExecuteSingle<int>(string.Empty, "SELECT Dept FROM " + db.DbName + "..Users WHERE Id = @Id", new { Id = "c1" }));
            }
        }

        [Fact]
        public void RuntimeInstanceFindsTheDepartmentOfAUser()
        {
            string userId = Guid.NewGuid().ToString("N");
            SqlHelper.ExecuteTable(db.Conn(db.RuntimeDbName), CommandType.Text, "INSERT INTO Users(Id, Dept) VALUES(@Id, 6)", new SqlDbParameters().Add("@Id", userId));
            Assert.Equal("6", DBUtilityInstance.GetRuntimeInstance().GetDepNoByUserID(userId));
            Assert.Equal(string.Empty, DBUtilityInstance.GetRuntimeInstance().GetDepNoByUserID("nobody"));
        }
    }
}
