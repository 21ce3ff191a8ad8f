using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL.Interface;
using Model;
using Model.JsonClass;
using Newtonsoft.Json.Linq;
using Xunit;
using static Backend.Tests.BLLInterface.PhoneAccountFixture;

namespace Backend.Tests.BLLInterface
{
    /// <summary>
    /// The business classes behind the mobile web service, on the demo data of PhoneAccountFixture.
    /// </summary>
    [Collection("PhoneAccount")]
    public class AndroidWebSeviceTests
    {
        private readonly PhoneAccountFixture db;
        private readonly string day = "2024-05-06";

        public AndroidWebSeviceTests(PhoneAccountFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void StoppedBillCountsAsNotDeliveredInTheEmployeeRate()
        {
            var stop = new SubmitDispatchStop { personid = db.PersonID, Reason = "closed", Comment = "next week", CheckData = new List<Web_Query.CheckedDispatchBillModel> { new Web_Query.CheckedDispatchBillModel { Vchcode = "103", BillType = "FHD" } } };
            Assert.Equal("1", new GetDispatchTeamUserBLL().SubmitDispatchStop(stop)["DateTime"]);

            var filter = new GetDispatchPercentageByEmployee { personid = db.PersonID, DispatchDate_Begin = day, DispatchDate_End = day };
            DataTable rate = Rows(new GetDispatchTeamUserBLL().GetDispatchPercentageByEmployee(filter));
            Assert.Equal(new[] { "E1:2:1:0:50", "E2:1:0:1:0" }, rate.Rows.Cast<DataRow>().Select(r => string.Join(":", r["DispatchUserID"], r["BillQty"], r["FinishQty"], r["StopQty"], Convert.ToDecimal(r["Percentage"]).ToString("0"))));

            filter.DispatchUserID = "E2";
            DataRow bill = Rows(new GetDispatchTeamUserBLL().GetDispatchPercentageBillList(filter)).Rows.Cast<DataRow>().Single();
            Assert.Equal("3 closed next week", bill["DispatchState"] + " " + bill["StopReason"] + " " + bill["StopComment"]);
        }

        [Fact]
        public void CarFinishedBillsAndCarsThatStillHoldTheLoad()
        {
            var finished = new CarDispatchFinishBillListModel { personid = db.PersonID, CarID = "C1", DispatchDate = day };
            Assert.Equal("FH-101", Rows(new GetBusinessInReport().GetCarDispatchFinishBillList(finished)).Rows.Cast<DataRow>().Single()["BillCode"]);
            finished.DispatchDate = "2024-05-07";
            Rows(new GetBusinessInReport().GetCarDispatchFinishBillList(finished), "noData");

            DataRow car = Rows(new GetBusinessInReport().GetDispatchCarInfo(new GetDispatchCarInfoModel { personid = db.PersonID, Volume = "2.5" })).Rows.Cast<DataRow>().Single();
            Assert.Equal("C1 2", car["CarID"] + " " + Convert.ToDecimal(car["LoadVolume"]).ToString("0"));
        }

        [Fact]
        public void GiveBackBillIsListedWithItsGoodsAndSummedForTheDeliverer()
        {
            var bills = new List<DispatchGiveBackBill>
            {
                new DispatchGiveBackBill { Vchcode = "101", BTypeID = "B1", PTypeList = new List<DispatchGiveBackPType> { new DispatchGiveBackPType { PTypeID = "P1", Qty = 2 }, new DispatchGiveBackPType { PTypeID = "P2", Qty = 1 } } },
                new DispatchGiveBackBill { Vchcode = "999" },
            };
            Assert.Equal("1", new SubmitBill().SubmitDispatchGiveBackBillList(new SubmitDispatchGiveBackBillList { personid = db.PersonID, BillList = bills })["DateTime"]);

            string today = DateTime.Now.ToString("yyyy-MM-dd");
            DataRow index = Rows(new GetDispatchTeamUserBLL().GetDispatchGiveBackIndex(new GetDispatchGiveBackIndexModel { personid = db.PersonID, GiveBackBeginDate = today, GiveBackEndDate = today })).Rows.Cast<DataRow>().Single();
            Assert.Equal("FH-101", index["BillCode"]);
            var body = new GetDispatchGiveBackPTypeBodyModel { personid = db.PersonID, GiveBackID = index["GiveBackID"].ToString() };
            Assert.Equal(2, Rows(new GetDispatchTeamUserBLL().GetDispatchGiveBackPTypeBody(body)).Rows.Count);

            var report = new GetDispatchGiveBackGoodsReportModel { personid = db.PersonID, DeliveryUserID = db.PersonID, GiveBackBeginDate = today, GiveBackEndDate = today };
            Assert.Equal(2m, Convert.ToDecimal(Rows(new GetDispatchTeamUserBLL().GetDispatchGiveBackGoodsReport(report)).Rows[0]["Qty"]));
        }

        [Fact]
        public void TeamMembersOrTheOneDispatcherAndTheBillSteps()
        {
            Assert.Equal(2, Rows(new GetDispatchTeamUserBLL().GetDispatchTeamUser(new DispatchTeamUser { personid = db.PersonID, TeamID = "T1" })).Rows.Count);
            Assert.Equal("E2", Rows(new GetDispatchTeamUserBLL().GetDispatchTeamUser(new DispatchTeamUser { personid = db.PersonID, DispatchUser = "E2" })).Rows[0]["UserID"]);

            DataTable steps = Rows(new BaseInterfaceBLL().GetDispatchBillCourse(new GetDispatchBillCourse { personid = db.PersonID, BillType = "FHD", BillID = "101" }));
            Assert.Equal(new[] { "STEP_1", "STEP_2" }, steps.Rows.Cast<DataRow>().Select(r => r["NowStepName"].ToString()));
        }

        [Fact]
        public void ExpenseBillsISubmittedOrApproveAndTheirSteps()
        {
            var range = new CostApprovalRequestModel { personid = db.PersonID, BeginDate = day, EndDate = day };
            Assert.Equal("M1", Rows(new MoneyBill().GetMySubmitMoneyBillList(range)).Rows.Cast<DataRow>().Single()["BillID"]);
            Assert.Equal("M2", Rows(new MoneyBill().GetMyApprovalMoneyBillList(range)).Rows.Cast<DataRow>().Single()["BillID"]);
            Assert.Equal(2, Rows(new MoneyBill().GetMoneyBillStatus(new BillStatusRequestModel { personid = db.PersonID, BillID = "M2" })).Rows.Count);
        }

        [Fact]
        public void WorkflowBillsISubmittedOrApproveAndTheirSteps()
        {
            var range = new WorkflowRequestModel { personid = db.PersonID, BeginDate = day, EndDate = day };
            Assert.Equal("W1", Rows(new Belrator_UserKaoQin().GetMySubmitWorkflowBillList(range)).Rows.Cast<DataRow>().Single()["BillID"]);
            Assert.Equal("W2", Rows(new Belrator_UserKaoQin().GetMyApprovalWorkflowBillList(range)).Rows.Cast<DataRow>().Single()["BillID"]);
            Assert.Equal("2", Rows(new Belrator_UserKaoQin().GetWorkflowBillStatus(new BillStatusRequestModel { personid = db.PersonID, BillID = "W2" })).Rows[0]["State"].ToString());
        }

        [Fact]
        public void RequisitionListHeadAndBody()
        {
            var list = new GetStoreDeliveryApplyOfBillListModel { personid = db.PersonID, BeginDate = day, EndDate = day };
            Assert.Equal("YH-1", Rows(new GetBusinessInReport().GetStoreDeliveryApplyOfBillList(list)).Rows[0]["BillCode"]);
            Assert.Equal("K1", Rows(new GetBusinessInReport().GetStoreDeliveryApplyOfBillHead(new GetStoreDeliveryApplyOfBillHeadModel { personid = db.PersonID, BillID = "SA1" })).Rows[0]["KTypeID"]);
            Assert.Equal(2, Rows(new GetBusinessInReport().GetStoreDeliveryApplyOfBillBody(new GetStoreDeliveryApplyOfBillBodyModel { personid = db.PersonID, BillID = "SA1" })).Rows.Count);
        }

        [Fact]
        public void StoreDeliveryReadsAsCheckedAfterTheStoreCheck()
        {
            var list = new GetStoreDeliveryOfBillList { personid = db.PersonID, BeginDate = day, EndDate = day };
            Assert.Equal("PS-1", Rows(new GetBusinessInReport().GetStoreDeliveryOfBillList(list)).Rows[0]["BillCode"]);
            Assert.Equal("P1", Rows(new GetBusinessInReport().GetStoreDeliveryOfBillBody(new GetStoreDeliveryOfBillBody { personid = db.PersonID, BillID = "SD1" })).Rows[0]["PTypeID"]);

            Assert.Equal("1", new GetBusinessInReport().SubmitStoreDeliveryBillCheck(new SubmitStoreDeliveryBillCheck { personid = db.PersonID, BillID = "SD1", CheckComment = "ok" })["DateTime"]);
            DataRow head = Rows(new GetBusinessInReport().GetStoreDeliveryOfBillHead(new GetStoreDeliveryOfBillHead { personid = db.PersonID, BillID = "SD1" })).Rows[0];
            Assert.Equal("1 " + db.PersonID + " ok", head["CheckState"] + " " + head["CheckUserID"] + " " + head["CheckComment"]);
        }

        [Fact]
        public void CostPricesOfSeveralGoodsWeightedByStock()
        {
            var model = new PGetPTypeStockCostPrice { personid = db.PersonID, PTypeIDList = new List<string> { "P2", "P1" } };
            DataTable dt = Rows(new GetStockReport().GetPTypeStockCostPrice(model));
            Assert.Equal(new[] { "P1 3.50", "P2 0.00" }, dt.Rows.Cast<DataRow>().Select(r => r["PTypeID"] + " " + Convert.ToDecimal(r["CostPrice"]).ToString("0.00")));
        }

        [Fact]
        public void BillSummaryAndAttachmentsAreReplaced()
        {
            var summary = new EditBillSummaryByAccountBill { personid = db.PersonID, BillID = "V1", Summary = "s", Comment = "c" };
            Rows(new GetGraspBillFiles().SubmitEditBillSummaryByAccountBill(summary));
            Assert.Equal("s c", string.Join(" ", db.Query("SELECT 摘要, 附加说明 FROM viw_BelratorBill WHERE 单据编号ID = 'V1'").Rows[0].ItemArray));

            var accessory = new EditBillAccessoryByAccountBill { personid = db.PersonID, BillID = "V1", AccessoryList = new List<Web_Query.AccessoryListModel> { new Web_Query.AccessoryListModel { RowNum = "1", FileName = "a.jpg", ImageBase64 = "AA==" } } };
            Rows(new GetGraspBillFiles().SubmitEditBillAccessoryByAccountBill(accessory));
            Rows(new GetGraspBillFiles().SubmitEditBillAccessoryByAccountBill(accessory));
            Assert.Equal("a.jpg", db.Query("SELECT FileName FROM Belrator_BillAccessory WHERE BillID = 'V1'").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void WebMethodTakesAndGivesJson()
        {
            string reply = new EVTAVIA.AndroidWebSevice().GetDispatchTeamUser("{\"personid\":\"" + db.PersonID + "\",\"TeamID\":\"T1\"}");
            Assert.Equal(2, ((JArray)JObject.Parse(reply)["DateTime"]).Count);
        }

        [Fact]
        public void MissingFieldsGiveTheParameterError()
        {
            var replies = new[]
            {
                new GetDispatchTeamUserBLL().SubmitDispatchStop(new SubmitDispatchStop { personid = db.PersonID }),
                new GetDispatchTeamUserBLL().GetDispatchTeamUser(new DispatchTeamUser { personid = db.PersonID }),
                new GetDispatchTeamUserBLL().GetDispatchPercentageBillList(new GetDispatchPercentageByEmployee { personid = db.PersonID, DispatchDate_Begin = day, DispatchDate_End = day }),
                new BaseInterfaceBLL().GetDispatchBillCourse(new GetDispatchBillCourse { personid = db.PersonID, BillType = "FHD" }),
                new SubmitBill().SubmitDispatchGiveBackBillList(new SubmitDispatchGiveBackBillList { personid = db.PersonID }),
                new MoneyBill().GetMySubmitMoneyBillList(new CostApprovalRequestModel { personid = db.PersonID, BeginDate = day }),
                new GetStockReport().GetPTypeStockCostPrice(new PGetPTypeStockCostPrice { personid = db.PersonID, PTypeIDList = new List<string>() }),
                new GetGraspBillFiles().SubmitEditBillSummaryByAccountBill(new EditBillSummaryByAccountBill { personid = db.PersonID }),
            };
            Assert.All(replies, r => Assert.Equal("msg_Error sys003", r["Abonded"] + " " + r["ErrCode"]));
        }

        [Fact]
        public void UnknownBillsGiveNoDataAndBadInputTheSystemError()
        {
            Rows(new GetBusinessInReport().GetStoreDeliveryOfBillHead(new GetStoreDeliveryOfBillHead { personid = db.PersonID, BillID = "NO" }), "noData");
            Rows(new GetBusinessInReport().SubmitStoreDeliveryBillCheck(new SubmitStoreDeliveryBillCheck { personid = db.PersonID, BillID = "NO" }), "noData");
            Rows(new GetGraspBillFiles().SubmitEditBillAccessoryByAccountBill(new EditBillAccessoryByAccountBill { personid = db.PersonID, BillID = "NO" }), "noData");
            Rows(new MoneyBill().GetMoneyBillStatus(new BillStatusRequestModel { personid = db.PersonID, BillID = "NO" }), "noData");

            var reply = new GetBusinessInReport().GetCarDispatchFinishBillList(new CarDispatchFinishBillListModel { personid = db.PersonID, CarID = "C1", DispatchDate = "not a date" });
            Assert.Equal("msg_Error sys011", reply["Abonded"] + " " + reply["ErrCode"]);
        }
    }
}
