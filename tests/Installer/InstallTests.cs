/*
 * Runs installer jobs against a fresh catalog for each test. The constructor makes a catalog with
 * a random inst-prefixed name and stores its connection string in the static
 * DbHelperSQL.connectionString. It builds the account-set schema there and resets the static
 * VersionOld and edition name. Scalar and TableExists read through that static string. Sharing the
 * AccountSet collection keeps these tests from running in parallel with other classes that assign
 * it.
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
    /// The installer's jobs, each against a fresh account-set catalog of the SQL Server stand-in,
    /// handed over through DbHelperSQL.connectionString as the desktop tool does.
    /// </summary>
    [Collection("AccountSet")]
    public class InstallTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        public InstallTests()
        {
            string catalog = "inst" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // xunit creates a new instance for each test, so each test gets its own catalog.
            DbHelperSQL.connectionString = string.Format(ConfigurationManager.ConnectionStrings["DBCon"].ConnectionString, catalog);
            DbHelperSQL.ExecuteSqlByTime(File.ReadAllText(Path.Combine(BaseDir, "Schema", "AccountSet.sql")));
            Install.VersionOld = string.Empty;
            Initial_SQLTableInstallData.Var_EditionName = "标准版";
        }

        private static object Scalar(string sql)
        {
            // Returns the first column of the first row and throws if the query fails.
            return SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text, sql).Rows[0][0];
        }

        private static bool TableExists(string table)
        {
            // Any exception, not only a missing table, reads as false.
            try { Scalar("SELECT COUNT(*) FROM [" + table + "]"); return true; }
            catch (Exception) { return false; }
        }

        private static string TodayLog()
        {
            // The log file is named after the current date in yyyyMMdd form; a missing file gives
            // an empty string, so Contains fails instead of throwing.
            string file = Path.Combine(LogHelper.LogDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        [Fact]
        public void PresetDataSeedsTheDefaultRowsInOneBatch()
        {
            Assert.True(new Install().PresetData("标准版"));
            // One call seeds the supervisor user, 8 Box, 24 Fiber and 6 Sdh rows, and links
            // resource 099 and the Core organization to seeded users.
            Assert.Equal("Supervisor", Scalar("SELECT LoginName FROM Users WHERE Id='10000'"));
            Assert.Equal(8, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Box")));
            Assert.Equal(24, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Fiber")));
            Assert.Equal(6, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Sdh")));
            Assert.Equal("10000", Scalar("SELECT BelongUserId FROM Resource WHERE ResId='099'"));
            Assert.Equal("100001", Scalar("SELECT OPUSERID FROM Organization WHERE Code='Core'"));
        }

        [Fact]
        public void PresetDataForTheAdvancedLightTourSetsWizardTypeTwo()
        {
            // VersionOld is static and reset by the constructor; set to Advanced before a
            // LightTour preset, it makes resource 099 get ViewType 2, with a single user row
            // seeded.
            Install.VersionOld = Edition.Advanced;
            Assert.True(new Install().PresetData(Edition.LightTour));
            Assert.Equal("2", Scalar("SELECT ViewType FROM Resource WHERE ResId='099'"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Users")));
        }

        [Fact]
        public void UpgradeTableDataReportsAndLogsTheHiddenStepFailure()
        {
            // A PubConfig version row for edition E1 sends UpgradeTableData into a step that
            // fails, so it returns false and the exception type appears in the current day's log.
            DbHelperSQL.ExecuteSqlByTime("INSERT INTO PubConfig(Name, Property, Value) VALUES('E1', 'VER', '79#1')");
            Assert.False(new Install().UpgradeTableData("db", "E1", "", "", false));
            Assert.Contains("MissingManifestResourceException", TodayLog());
        }

        [Fact]
        public void InstallStoredProcedureRunsCommonThenEditionScripts()
        {
            // This PubConfig row is seeded before the run, and the final check expects
            // SD_ProcedureVersion to exist.
            DbHelperSQL.ExecuteSqlByTime("INSERT INTO PubConfig(Name, Property, Value) VALUES('BS该版本小于等于BS的数据源', 'SD', '')");
            string cwd = Directory.GetCurrentDirectory();
            // The current directory is switched to the base directory, where the Sql folder is
            // written, and restored in finally even if an assert fails.
            Directory.SetCurrentDirectory(BaseDir);
            string version = Path.Combine(BaseDir, "Sql", "MDPPEngine_ConfigVersion.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(version));
            // The version marker file must be removed by a successful run; a run for an unknown
            // edition then returns false.
            File.WriteAllText(version, "1");
            try
            {
                Assert.True(new Install().InstallStoredProcedure("", "", "BS"));
                Assert.False(File.Exists(version));
                Assert.False(new Install().InstallStoredProcedure("", "", "NoSuchEdition"));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
            Assert.True(TableExists("Pub_ProcedureVersion"));
            Assert.True(TableExists("SD_ProcedureVersion"));
        }

        [Fact]
        public void LicenceAndRegistrationChecksRefuse()
        {
            // A local registration server on port 14341 lives only for this block, while the
            // licence checks run.
            using (new RegistrationServer(14341))
            {
                var install = new Install();
                // Both edition codes are refused, and GetZhuCeinfo returns an empty string rather
                // than null.
                Assert.False(install.UpdateDataEdition("SD"));
                Assert.False(install.UpdateDataEdition("KA3_773"));
                Assert.Equal(string.Empty, install.GetZhuCeinfo("vdir"));
            }
        }

        [Fact]
        public void SqlServerTableInstallersCreateTheirTables()
        {
            Assert.True(new SqlTableInstaller().Initial_SQLTableInstallData("", null));
            Assert.True(new SqlTableInstaller2().Initial_SQLTableInstallData());
            Assert.True(TableExists("Pub_ComboBoxList"));
            Assert.True(new LegacyInstallBaseV21Patch().Initial_SQLTableInstallData());
            Assert.True(TableExists("SystemModule"));
            // The installers run one after another on the same catalog; this one prefixes its
            // tables with Data_PeojectName, so P1 gives P1_EA_USERS.
            Assert.True(new ERPA8Top_98_3().Initial_SQLTableInstallData("", new Initial_SQLTableInstallData { Data_PeojectName = "P1" }));
            Assert.True(TableExists("P1_EA_USERS"));
            Assert.True(new HHIIOrTop_13_0().Initial_SQLTableInstallData());
            Assert.True(TableExists("HH_TableInstall"));
            Assert.True(new HHERPH5_13_3().Initial_SQLTableInstallData());
            Assert.True(TableExists("Belrator_ProductOut") && TableExists("Belrator_DoubleProductOutNew") && TableExists("Belrator_RetailOrderNew"));
        }

        [Fact]
        public void HandheldScriptsFillTheirPlaceholders()
        {
            // PlasticDllName is the folder of scripts to run, and ManageCode M01 is expected to
            // end up in HH_ManageSet.
            var data = new Initial_SQLTableInstallData { PlasticDllName = Path.Combine(BaseDir, "InstallData", "HHIIOrTop_12_8"), ManageCode = "M01", ver_No = 128 };
            Assert.True(new HHIIOrTop_12_8().Initial_SQLTableInstallData("", data));
            Assert.Equal("M01", Scalar("SELECT ManageCode FROM HH_ManageSet"));
            Assert.True(TableExists("HH_PUB_TABLE") && TableExists("HH_SENDXINDANGWEI"));

            // Pointing the same installer at a folder that does not exist makes it return false.
            data.PlasticDllName = Path.Combine(BaseDir, "InstallData", "NoSuchFolder");
            Assert.False(new HHIIOrTop_12_8().Initial_SQLTableInstallData("", data));
        }

        [Fact]
        public void HandheldScriptsTakeTheFileNamePrefix()
        {
            string dir = Path.Combine(BaseDir, "InstallData", "T" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.Combine(BaseDir, "InstallData", "HHIIOrTop_12_8")))
            {
                string name = Path.GetFileName(file);
                // Every script except the GxBasFrm ones gets the T_ prefix, matching the
                // DbOrTrance value passed below.
                File.Copy(file, Path.Combine(dir, (name.StartsWith("GxBasFrm") ? string.Empty : "T_") + name));
            }
            var data = new Initial_SQLTableInstallData { PlasticDllName = dir, DbOrTrance = "T_", ManageCode = "M02", ver_No = 128 };
            Assert.True(new HHIIOrTop_12_8().Initial_SQLTableInstallData("", data));
            Assert.Equal("M02", Scalar("SELECT ManageCode FROM HH_ManageSet"));
        }

        [Fact]
        public void UserLimitTableIsCreatedAndChecked()
        {
            // The first HHIIOrTop_12_8 call on the fresh catalog returns false and the last
            // returns true after the two other installers' calls, so swapping the order breaks the
            // asserts.
            Assert.False(new HHIIOrTop_12_8().Initial_Belrator_UserLimitNew());
            Assert.True(new ERPV3IITop_99_3().Initial_Belrator_UserLimitNew());
            Assert.True(new HHERP_13_0().Initial_Belrator_UserLimitNew());
            Assert.True(new HHIIOrTop_12_8().Initial_Belrator_UserLimitNew());
        }
    }
}
