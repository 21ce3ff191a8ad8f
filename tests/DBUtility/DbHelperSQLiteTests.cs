/*
 * Round-trips one SQLite database, named by a random string, through the helper's three access
 * paths. These are the connection string from MyConnnectStr, the static ExecuteDataset by name,
 * and an instance bound to the SQLite folder under the base directory. All three must reach the
 * same file, so rows inserted through one are counted through the others.
 */
using System;
using System.Data;
using System.IO;
using DBUtility;
using Xunit;

namespace Backend.Tests.DBUtility
{
    /// <summary>
    /// The SQLite helper keeps one file per database name.
    /// </summary>
    public class DbHelperSQLiteTests
    {
        [Fact]
        public void WritesAndReadsAnSqliteFile()
        {
            string dbName = "t" + Guid.NewGuid().ToString("N");
            DbHelperSQLite helper = DbHelperSQLite.CreateDBHelperSQLite();
            string conn = helper.MyConnnectStr(dbName);
            helper.Update(conn, "CREATE TABLE Plan_Year (YearID integer, PlanYearCode integer)");
            Assert.Equal(2, helper.Update(conn, "INSERT INTO Plan_Year VALUES (1, 2024), (2, 2025)"));

            DataSet ds = DbHelperSQLite.ExecuteDataset(dbName, CommandType.Text, "SELECT YearID FROM Plan_Year WHERE PlanYearCode = 2025");
            // SQLite returns integer columns as Int64, hence 2L rather than 2.
            Assert.Equal(2L, ds.Tables[0].Rows[0][0]);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLite");
            Assert.Equal(2, new DbHelperSQLite(folder, dbName).Query("SELECT * FROM Plan_Year").Tables[0].Rows.Count);
            Assert.Equal(2, helper.Getdt(conn, "SELECT * FROM Plan_Year").Rows.Count);
        }
    }
}
