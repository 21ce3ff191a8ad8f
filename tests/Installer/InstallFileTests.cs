/*
 * Runs installer jobs that need only files and SQLite. These build the login SQL text, delete a
 * directory tree, create the handheld SQLite schema, and build the settings record from the static
 * database list. The constructor sets the static edition name, so every test starts from the same
 * value.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using DBUtility;
using Stubs.RegistrationServer;
using WELRENIX;
using Xunit;

namespace Backend.Tests.Installer
{
    /// <summary>
    /// The installer's jobs that need no SQL Server catalog.
    /// </summary>
    public class InstallFileTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        public InstallFileTests()
        {
            Initial_SQLTableInstallData.Var_EditionName = "标准版";
        }

        [Fact]
        public void LoginSqlAndDeleteDir()
        {
            PubReturnExTable ret = new Install().GetLoginUserSqlStr();
            Assert.True(ret.isReturnOK);
            // The login text holds three statements; RemoveEmptyEntries keeps a trailing semicolon
            // from adding an empty piece to the count.
            Assert.Equal(3, ret._InfoData.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Contains("from ZENRAROCONFIG", ret._InfoData);

            string dir = Path.Combine(BaseDir, "deldir" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "a.txt"), "x");
            // DeleteDir removes the tree including the nested file and returns true; called again
            // on the now missing path, it returns false.
            Assert.True(new Install().DeleteDir(dir));
            Assert.False(Directory.Exists(dir));
            Assert.False(new Install().DeleteDir(dir));
        }

        [Fact]
        public void PhoneSqlInstallerCreatesTheHandheldSqliteSchema()
        {
            var installer = new PhoneSqlInstaller { PhoneDbName = "phone" + Guid.NewGuid().ToString("N") };
            // The phone installer needs no SQL Server arguments and writes its tables into the
            // SQLite file named by the random PhoneDbName.
            Assert.True(installer.Initial_SQLTableInstallData("", null));
            var db = DbHelperSQLite.CreateDBHelperSQLite();
            var tables = db.Getdt(db.MyConnnectStr(installer.PhoneDbName), "SELECT name FROM sqlite_master WHERE type='table'");
            // 15 is the table count in sqlite_master after install, so adding or dropping a table
            // in the phone schema changes this number.
            Assert.Equal(15, tables.Rows.Count);
        }

        [Fact]
        public void NewAccountSetSettingsRecord()
        {
            // Var_SqlDbs is static, so a new instance reads this value when it builds SqlDbs.
            Initial_SQLTableInstallData.Var_SqlDbs = "DB1";
            var data = new Initial_SQLTableInstallData();
            Assert.Equal(";daldavio*DB1;", data.SqlDbs);
        }
    }
}
