/*
 * Exercises the phone data layer through the adapter that BaseInterfaceBLL resolves for the
 * fixture's phone user, along with the registry, device registration and edition helpers. The
 * constructor registers the phone user once per process and resolves the adapter. Dispatch and
 * partner tests write to the fixture's first catalog through Sql, and plan years go through a
 * fresh SQLite file. Registry rows go to the client catalog under random codes.
 */
using System;
using System.Configuration;
using System.Data;
using Backend.Tests.BLL;
using BLL.Interface;
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using Model.JsonClass;
using Xunit;

namespace Backend.Tests.DBUtility
{
    /// <summary>
    /// The phone data layer: the adapter's dispatch, partner and plan calls, the account-set registry,
    /// device registration and the edition list.
    /// </summary>
    [Collection("AccountSet")]
    public class PhoneInterfaceTests
    {
        private readonly AccountSetFixture db;
        private readonly string person;
        private readonly BasePhoneInterface bpi;

        public PhoneInterfaceTests(AccountSetFixture db)
        {
            this.db = db;
            person = PhoneUser.Of(db);
            // The adapter is looked up by person id; the first test expects it to be the
            // ERPV3IITop_98_3 type that matches the edition row written by PhoneUser.
            bpi = new BaseInterfaceBLL().GetPesonid(person);
        }

        [Fact]
        public void AdapterWritesDispatchCommentAndFinishesBranchDelivery()
        {
            Assert.IsType<ERPV3IITop_98_3>(bpi);
            // There are two REJECT rows and one SUPPLEMENT row for F1; the assert below expects
            // row 2, the later REJECT row, to be the first one carrying the comment.
            Sql("INSERT INTO Belrator_DispatchBillMessage(ID, BillID, OpType) VALUES(1, 'F1', 'REJECT'), (2, 'F1', 'REJECT'), (3, 'F1', 'SUPPLEMENT')");
            bpi.DispatchGraspBillComment(new RootObject { btype = BillTypeDefine.BillTypeFHD_RSM, DepNoID = db.DbName, data = new RootObjectData { optype = "REJECT", comment = "late", billid = "F1" } });
            Assert.Equal(2, SqlHelper.ExecuteDataset(db.Conn(db.DbName), "SELECT ID FROM Belrator_DispatchBillMessage WHERE CommentSuggest = 'late'").Tables[0].Rows[0][0]);

            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The picker must exist in the runtime catalog's Users with Dept 5, because the course
            // row's NowStepDepNo is expected to be that department as a string.
            SqlHelper.ExecuteNonquery(string.Format(CommonData.DBCon, ConfigurationManager.AppSettings["RuntimeDbName"]), "INSERT INTO Users(Id, Dept) VALUES('" + user + "', 5)");
            Sql("INSERT INTO Belrator_DispatchBill(BillType, BillID, LockStatus) VALUES('FHD', 'F1', 0)");
            Sql("INSERT INTO Belrator_DispatchBillBody(BillType, BillID, PTypeID, Qty) VALUES('FHD', 'F1', 'P1', 2), ('FHD', 'F1', 'P2', 1)");
            // DepNoID names the catalog the bill lives in, and SubDepNoID_RCV is expected back as
            // the grasp bill's receiving department.
            var model = new global::Model.Model.GetDispatchBillListModel { DepNoID = db.DbName, AutoID = "9", Pkemp = user, SubDepNoID_RCV = "7" };
            Assert.True(bpi.GetDispatchBillListSubBtype(model, "FHD", "F1"));
            DataSet ds = SqlHelper.ExecuteDataset(db.Conn(db.DbName), "SELECT NowStepDepNo FROM Belrator_DispatchBillCourse WHERE BillID = 'F1'; SELECT COUNT(*) FROM Belrator_DispatchBillBodyDetail WHERE BillID = 'F1';"
                + " SELECT LockStatus FROM Belrator_DispatchBill WHERE BillID = 'F1'; SELECT DepNoID_RCV FROM Belrator_DispatchGraspBill WHERE BillID = 'F1'");
            // The expected values, in order, are the picker's department "5" as the course step, 2
            // detail rows (one per body line), LockStatus changed from 0 to 1, and the receiving
            // department "7".
            Assert.Equal(new object[] { "5", 2, 1, "7" }, new[] { ds.Tables[0].Rows[0][0], ds.Tables[1].Rows[0][0], ds.Tables[2].Rows[0][0], ds.Tables[3].Rows[0][0] });

            // A bill with no lock row fails the lock step, and the whole call reports it.
            Assert.False(bpi.GetDispatchBillListSubBtype(model, "FHD", "F2"));
        }

        [Fact]
        public void AdapterEditsPartnerInfoAndListsPlanYears()
        {
            // The first call sends BillDate 2025-02-01, an unparsable VisitDate "bad" and a
            // comment with an apostrophe; all of it must still return true.
            Assert.True(bpi.EditBTypeExtendInfo(db.DbName, 3, "C", "A", "7", "it's", "L", "2025-02-01", "bad", "9"));
            // The second call targets the same BTypeRecID 3 with an empty BillDate and a valid
            // VisitDate.
            Assert.True(bpi.EditBTypeExtendInfo(db.DbName, 3, "C2", "A", "7", "x", "L", "", "2025-03-04", "9"));
            DataRow row = SqlHelper.ExecuteDataset(db.Conn(db.DbName), "SELECT ClassID, BillDate, VisitDate FROM M_BTypeExtendInfo WHERE BTypeRecID = 3").Tables[0].Rows[0];
            // One row updated in place: ClassID takes C2, the empty BillDate leaves 2025-02-01
            // untouched, and VisitDate becomes 2025-03-04.
            Assert.Equal(new object[] { "C2", "2025-02-01", "2025-03-04" }, row.ItemArray);

            string sqlite = "t" + Guid.NewGuid().ToString("N");
            DbHelperSQLite helper = DbHelperSQLite.CreateDBHelperSQLite();
            // The SQLite schema script plus three plan rows, two of them for 2025, fills a fresh
            // file named by a random string.
            helper.Update(helper.MyConnnectStr(sqlite), PhoneUser.Script("SQLiteData.sql") + "INSERT INTO T_TaskScheduleYear VALUES (1, 2024, 'a'), (2, 2025, 'b'), (3, 2025, 'c');");
            // With an empty id, both 2025 plans come back; with id 3, only that plan comes back,
            // and its PlanName is c.
            Assert.Equal(2, bpi.GetTaskScheduleYearList(sqlite, "2025", "").Rows.Count);
            Assert.Equal("c", bpi.GetTaskScheduleYearList(sqlite, "2025", "3").Rows[0]["PlanName"]);
        }

        [Fact]
        public void AccountSetRegistryAndDispatchShareUrl()
        {
            // A random account-set code keeps these WSMZT and WsMLB rows apart from rows left by
            // earlier runs in the shared client catalog.
            string zt = "Z" + Guid.NewGuid().ToString("N").Substring(0, 8);
            PhoneUser.Pda("INSERT INTO WSMZT(ZTCode, ZTName, ITCode) VALUES('" + zt + "', 'Shop', 'it-" + zt + "')");
            PhoneUser.Pda("INSERT INTO WsMLB(ZTCode, ZTName, LBCode, LBName) VALUES('" + zt + "', 'Shop', 'L1', 'lb-" + zt + "')");
            Assert.Equal("ERPV3IITop_98_3", new TestVersion().GetList(db.DbName).Rows[0]["sname"]);
            TestZT t = new TestZT();
            Assert.True(t.GetList(zt));
            Assert.True(t.GetListvirytual(zt, "it-" + zt));
            // Lookups fail both for an unknown account-set code and for a known code paired with
            // an unknown IT code.
            Assert.False(t.GetList("none" + zt));
            Assert.False(t.GetListvirytual(zt, "none"));
            Assert.Equal("Shop", t.GetAccountData("it-" + zt).Rows[0]["ZTName"]);
            // The lookup goes by LB name, and the LB code comes back in a column named PathNumber.
            Assert.Equal("L1", t.GetListvirtualData("lb-" + zt).Rows[0]["PathNumber"]);
            // The test uses >= 1 because the client catalog is shared and keeps rows from other
            // tests and runs.
            Assert.True(t.GetListData().Rows.Count >= 1);

            var share = new GetDispatchShareUrlObject { DispatchCode = zt, CarNumber = "A1", DriverName = "d" };
            string path = t.GetDispatchShareUrl(share);
            Assert.False(string.IsNullOrEmpty(path));
            // A second call with the same object must return the same path.
            Assert.Equal(path, t.GetDispatchShareUrl(share));
        }

        [Fact]
        public void RegistrationStaysRefusedWithoutAllowance()
        {
            string name = "t" + Guid.NewGuid().ToString("N");
            DbHelperSQLite helper = DbHelperSQLite.CreateDBHelperSQLite();
            // Both the pubData file and the per-name file get the schema with no data rows, so
            // every lookup below reads empty tables.
            helper.Update(helper.MyConnnectStr("pubData"), PhoneUser.Script("SQLiteData.sql"));
            helper.Update(helper.MyConnnectStr(name), PhoneUser.Script("SQLiteData.sql"));
            NEWBelrator_VirtualData v = new NEWBelrator_VirtualData();

            // With no allowance rows, the data lookup is null and the trial text is empty.
            // Register and NumberOfUsersUpperCheck return their refusal messages, and no user row
            // is written.
            Assert.Null(v.GetBelrator_Data(name));
            Assert.Equal(0, v.GetData(name, name).Rows.Count);
            Assert.Equal(string.Empty, v.GetShiyong(name, name));
            Assert.Equal("当前时间不允许使用！", v.Register(name, "dev1", "1", "u", name));
            Assert.Equal("用户数量已达最大,谢谢使用", v.NumberOfUsersUpperCheck(name, "dev1", "1", "u", name, "3"));
            Assert.Equal(0, helper.Getdt(helper.MyConnnectStr(name), "SELECT * FROM pelbebex_user").Rows.Count);
        }

        [Fact]
        public void EditionListPicksTheIndustryOfTheVersion()
        {
            // Same edition string with a different version: the check is true for V11 and false
            // for V10.
            Assert.True(Belrator_EditionName.GetEditionnamebool("V11", "ZF_旺店通VIPM_HH_dranezo_ZS"));
            Assert.False(Belrator_EditionName.GetEditionnamebool("V10", "ZF_旺店通VIPM_HH_dranezo_ZS"));
        }
    
        /// <summary>
        /// Runs a statement on the fixture's first catalog and returns the affected row count.
        /// </summary>
        private int Sql(string sql)
        {
            return SqlHelper.ExecuteNonquery(db.Conn(db.DbName), sql);
        }
    }
}
