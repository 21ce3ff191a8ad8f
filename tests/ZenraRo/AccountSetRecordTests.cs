/*
 * Runs the desktop tool's account-set code against the databases of AccountSetFixture.
 * SetIntercalate adds, edits and lists account sets, TbEdition and TbVerNo read edition and
 * version rows, and WindowHelper checks the connection and runs the install. All of this reads
 * static state, DbHelperSQL.connectionString and the PublicClass fields, so each test sets these
 * before calling, and the constructor first points the connection at the fixture's other database.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Backend.Tests.DBUtility;
using Stubs.RegistrationServer;
using WELRENIX;
using WLTAdmin.DAL.Core;
using Xunit;
using ZenraRo.Command;
using ZenraRo.Core.Helper;
using SqlHelper = global::DBUtility.SqlHelper;
using DbHelperSQL = global::DBUtility.DbHelperSQL;

namespace Backend.Tests.ZenraRo
{
    /// <summary>
    /// The desktop tool against a fresh catalog of the stand-in: account sets added, edited and listed (Z5, Z8),
    /// the edition rows the upgrade reads (Z6), the install of the latest version (Z7) and the check before saving an
    /// account set (Z8).
    /// </summary>
    [Collection("AccountSet")]
    public class AccountSetRecordTests
    {
        private readonly AccountSetFixture db;

        public AccountSetRecordTests(AccountSetFixture db)
        {
            this.db = db;
            // xUnit runs each test on a new instance, so every test starts on the other database,
            // and a test that needs the main one switches to it itself.
            DbHelperSQL.connectionString = db.Conn(db.OtherDbName);
        }

        [Fact]
        public void AccountSetIsAddedEditedAndListed()
        {
            var dal = new SetIntercalate();
            Assert.True(dal.AddSetIntercalates("Z1", "一号", "ver_general", "SD", "SD", "Z1DB", "wlt"));
            Assert.True(dal.AddSetIntercalates("Z2", "二号", "ver_general", "SD", "SD", "Z2DB", "other"));
            // Editing Z1 changes its name, edition and database but keeps wlt as its last
            // argument, so listing by wlt returns only Z1, with the new values.
            Assert.True(dal.EditSetIntercalates("Z1", "一号改", "ver_hrp", "KA3", "KA3", "Z1DB2", "wlt"));

            DataRow row = Assert.Single(dal.GetSetIntercalates("wlt").Rows.Cast<DataRow>());
            Assert.Equal("一号改", row["ZTName"]);
            Assert.Equal("KA3", row["EditionName"]);
            Assert.Equal("Z1DB2", row["dbname"]);
            // An empty filter lists the account sets of every last-argument value, so both wlt and
            // other appear.
            var all = dal.GetSetIntercalates(string.Empty).Rows.Cast<DataRow>().Select(r => r["ZTCode"].ToString()).ToList();
            Assert.Contains("Z1", all);
            Assert.Contains("Z2", all);
        }

        [Fact]
        public void SavingFailsForADuplicateOrAMissingAccountSet()
        {
            var dal = new SetIntercalate();
            Assert.True(dal.AddSetIntercalates("Z9", "九号", "ver_general", "SD", "SD", "Z9DB", string.Empty));
            // A second add with the same code returns false instead of throwing, and so does
            // editing a code that was never added.
            Assert.False(dal.AddSetIntercalates("Z9", "九号", "ver_general", "SD", "SD", "Z9DB", string.Empty));
            Assert.False(dal.EditSetIntercalates("Z404", "无", "ver_general", "SD", "SD", "Z404DB", string.Empty));
        }

        [Fact]
        public void UpgradeReadsTheInstalledEditions()
        {
            // Two rows share G1 and one belongs to G2, so GetData("G1") must return exactly two.
            SqlHelper.ExecuteNonquery(DbHelperSQL.connectionString,
                "insert into TbEdition(rowguid_e,ver,EditionName) values('G1','ver_hrp','HRP'),('G1','ver_general','SD'),('G2','ver_general','KA3')");
            DataTable dt = DAL.TbEdition.GetData("G1");
            // SD, stored with ver_general, comes before HRP, and the G2 row is left out.
            Assert.Equal(new[] { "SD", "HRP" }, dt.Rows.Cast<DataRow>().Select(r => r["EditionName"].ToString()));
            Assert.Equal("ver_general", dt.Rows[0]["ver"]);
            // The other database holds no TbVerNo rows.
            Assert.Empty(DAL.TbVerNo.GetData().Rows);
        }

        [Fact]
        public void AccountSetCheckNeedsAnOpenableDatabase()
        {
            // Server, user and password come from the fixture's main connection string; only the
            // database name differs between the two calls.
            var conn = new SqlConnectionStringBuilder(db.Conn(db.DbName));
            PublicClass.SqlServer = conn.DataSource;
            PublicClass.SqlUser = conn.UserID;
            PublicClass.SqlPwd = conn.Password;
            PublicClass.SqlDbs = db.DbName;
            Assert.Equal("Success", new WindowHelper().AddAndEditAccountSet());
            PublicClass.SqlDbs = "no/such";
            // A database name that cannot be opened gives DateBaseNoExits instead of an exception.
            Assert.Equal("DateBaseNoExits", new WindowHelper().AddAndEditAccountSet());
        }

        [Fact]
        public void InstallStopsAtTheLatestVersionOrTheLicenceCheck()
        {
            // Start works on the main database; the next test's constructor switches back to the
            // other one.
            DbHelperSQL.connectionString = db.Conn(db.DbName);
            PublicClass.Path = AppDomain.CurrentDomain.BaseDirectory;
            PublicClass.SqlDbs = db.DbName;
            PublicClass.EditionName = "SD";
            PublicClass.SerVer = "80";
            // A local registration server listens on the port of the wltzcurl1 setting, so Start
            // gets an answer while the server is up.
            using (new RegistrationServer(new Uri(ConfigurationManager.AppSettings["wltzcurl1"]).Port))
            {
                // Start returns 2 with no version row and 9 once a row with version 80, the same
                // as SerVer, is recorded.
                Assert.Equal("2", new WindowHelper().Start());
                SqlHelper.ExecuteNonquery(DbHelperSQL.connectionString, "insert into TbVerNo(VerNo) values('80')");
                Assert.Equal("9", new WindowHelper().Start());
            }
        }
    }
}
