/*
 * Tests of the mobile web service's dispatch, expense, workflow, store and bill-editing methods on
 * one set of demo rows. xUnit builds a new instance for each test, so a static flag makes the
 * constructor insert those rows only on its first run; all tests then share them, and several
 * tests change them. Call serializes a request model to JSON, passes that string to the web method
 * and parses the string it returns. Rows asserts the reply's result class and hands back its data
 * as a table. Bill dates in the demo rows all fall on one day, which the date-range requests use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Backend.Tests.DBUtility;
using DBUtility;
using EVTAVIA;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.BLL
{
    /// <summary>
    /// The web methods of the mobile web service, each called with its request as the BelratorValue JSON string,
    /// through the adapter of the phone user, on demo data put once into the fixture's account set.
    /// </summary>
    [Collection("AccountSet")]
    public class AndroidWebSeviceTests
    {
        /// <summary>
        /// Static, so it survives from one test instance to the next. It is set before the insert
        /// runs, so a failed insert is not retried by later tests.
        /// </summary>
        private static bool seeded;
        private readonly AccountSetFixture db;
        private readonly string person;
        /// <summary>
        /// Matches the DispatchDate and BillDate of every seeded bill.
        /// </summary>
        private readonly string day = "2024-05-06";
        private readonly AndroidWebSevice service = new AndroidWebSevice();

        public AndroidWebSeviceTests(AccountSetFixture db)
        {
            this.db = db;
            person = PhoneUser.Of(db);
            if (seeded)
            {
                return;
            }
            seeded = true;
            // The phone user is written into the rows as submitter of M1 and W1, as approver at
            // step 2 of M2 and as approver at step 1 of W2. The "my submitted" and "my approval"
            // lists below depend on this.
            SqlHelper.ExecuteNonquery(db.Conn(db.DbName), @"
INSERT INTO Belrator_DispatchBill(BillType, BillID, Vchcode, BillCode, BTypeID, CarID, DispatchUserID, DispatchDate, DispatchState, FinishDate, Volume, Weight) VALUES
 ('FHD', '101', 101, 'FH-101', 'B1', 'C1', 'E1', '2024-05-06 08:00:00', 2, '2024-05-06 15:00:00', 1, 10),
 ('FHD', '102', 102, 'FH-102', 'B2', 'C1', 'E1', '2024-05-06 08:00:00', 1, NULL, 2, 20),
 ('FHD', '103', 103, 'FH-103', 'B3', 'C2', 'E2', '2024-05-06 09:00:00', 1, NULL, 1, 5);
INSERT INTO Belrator_Car(CarID, CarNumber, Volume, Weight) VALUES ('C1', 'A-1', 5, 100), ('C2', 'A-2', 2, 50);
INSERT INTO Belrator_DispatchTeamUser(TeamID, UserID, UserName) VALUES ('T1', 'E1', 'e1'), ('T1', 'E2', 'e2');
INSERT INTO Belrator_DispatchBillBodyDetail(BillType, BillID, PTypeID, Qty) VALUES ('FHD', '101', 'P2', 1), ('FHD', '101', 'P1', 2), ('FHD', '102', 'P3', 5);
INSERT INTO Belrator_MoneyBill(BillID, BillCode, BillDate, SubmitUserID, Total, State) VALUES ('M1', 'FY-1', '2024-05-06', '" + person + @"', 50, 0), ('M2', 'FY-2', '2024-05-06', 'X', 80, 1);
INSERT INTO Belrator_MoneyBillApproval(BillID, StepNo, ApprovalUserID, ApprovalState) VALUES ('M2', 1, 'Y', 1), ('M2', 2, '" + person + @"', 1);
INSERT INTO Belrator_WorkflowBill(BillID, BillCode, BillDate, SubmitUserID, State) VALUES ('W1', 'LC-1', '2024-05-06', '" + person + @"', 0), ('W2', 'LC-2', '2024-05-06', 'X', 2);
INSERT INTO Belrator_WorkflowBillApproval(BillID, StepNo, ApprovalUserID, ApprovalState) VALUES ('W2', 1, '" + person + @"', 2);
INSERT INTO Belrator_StoreDeliveryApply(BillID, BillCode, BillDate, KTypeID) VALUES ('SA1', 'YH-1', '2024-05-06', 'K1');
INSERT INTO Belrator_StoreDeliveryApplyBody(BillID, PTypeID, Qty) VALUES ('SA1', 'P1', 3), ('SA1', 'P2', 4);
INSERT INTO Belrator_StoreDelivery(BillID, BillCode, BillDate, KTypeID, ApplyBillID) VALUES ('SD1', 'PS-1', '2024-05-06', 'K1', 'SA1');
INSERT INTO Belrator_StoreDeliveryBody(BillID, PTypeID, Qty) VALUES ('SD1', 'P1', 3);
INSERT INTO PTypeStock(PTypeID, KTypeID, Qty, CostPrice) VALUES ('P1', 'K1', 10, 2), ('P1', 'K2', 30, 4), ('P2', 'K1', 0, 9);
INSERT INTO viw_BelratorBill(单据编号ID, 摘要) VALUES ('V1', 'old');");
        }

        /// <summary>
        /// Reads tables straight from the account set, bypassing the service, to check what a
        /// submit stored.
        /// </summary>
        private DataTable Query(string sql)
        {
            return SqlHelper.ExecuteTable(db.Conn(db.DbName), CommandType.Text, sql);
        }

        /// <summary>
        /// Calls a web method with the request as its JSON string and parses the reply.
        /// </summary>
        private static JObject Call(Func<string, string> method, object request)
        {
            return JObject.Parse(method(JsonConvert.SerializeObject(request)));
        }

        /// <summary>
        /// Checks the result class of a reply and gives its data when it is a table.
        /// </summary>
        private static JArray Rows(JObject reply, string result = "success")
        {
            Assert.Equal(result, (string)reply["Abonded"]);
            // For a reply whose data is not an array, such as the "1" of a submit, this gives
            // null, so callers read "DateTime" themselves when they need it.
            return reply["DateTime"] as JArray;
        }

        [Fact]
        public void StoppedBillCountsAsNotDeliveredInTheEmployeeRate()
        {
            // Bill 103 is E2's only bill and is still open (state 1) before the stop.
            var stop = new SubmitDispatchStop { personid = person, Reason = "closed", Comment = "next week", CheckData = new List<Web_Query.CheckedDispatchBillModel> { new Web_Query.CheckedDispatchBillModel { Vchcode = "103", BillType = "FHD" } } };
            Assert.Equal("1", (string)Call(service.SubmitDispatchStop, stop)["DateTime"]);

            var filter = new GetDispatchPercentageByEmployee { personid = person, DispatchDate_Begin = day, DispatchDate_End = day };
            JArray rate = Rows(Call(service.GetDispatchPercentageByEmployee, filter));
            // E1 has 101 (finished) and 102 (open): 2 bills, 1 finished, 0 stopped, 50%. E2 has
            // only the just-stopped 103: 1 bill, 0 finished, 1 stopped, 0%.
            Assert.Equal(new[] { "E1:2:1:0:50", "E2:1:0:1:0" }, rate.Select(r => string.Join(":", r["DispatchUserID"], r["BillQty"], r["FinishQty"], r["StopQty"], ((decimal)r["Percentage"]).ToString("0"))));

            filter.DispatchUserID = "E2";
            JToken bill = Rows(Call(service.GetDispatchPercentageBillList, filter)).Single();
            // After the stop, bill 103 carries state 3 together with the reason and comment sent
            // in.
            Assert.Equal("3 closed next week", bill["DispatchState"] + " " + bill["StopReason"] + " " + bill["StopComment"]);
        }

        [Fact]
        public void CarFinishedBillsAndCarsThatStillHoldTheLoad()
        {
            var finished = new CarDispatchFinishBillListModel { personid = person, CarID = "C1", DispatchDate = day };
            // C1 carries 101 and 102 on that day, but only 101 has a FinishDate, so one bill comes
            // back. The next day has none and gives noData.
            Assert.Equal("FH-101", (string)Rows(Call(service.GetCarDispatchFinishBillList, finished)).Single()["BillCode"]);
            finished.DispatchDate = "2024-05-07";
            Rows(Call(service.GetCarDispatchFinishBillList, finished), "noData");

            // The expected LoadVolume 2 equals the volume of 102, the one C1 bill without a
            // FinishDate.
            JToken car = Rows(Call(service.GetDispatchCarInfo, new GetDispatchCarInfoModel { personid = person, Volume = "2.5" })).Single();
            Assert.Equal("C1 2", car["CarID"] + " " + ((decimal)car["LoadVolume"]).ToString("0"));
        }

        [Fact]
        public void GiveBackBillIsListedWithItsGoodsAndSummedForTheDeliverer()
        {
            var bills = new List<DispatchGiveBackBill>
            {
                new DispatchGiveBackBill { Vchcode = "101", BTypeID = "B1", PTypeList = new List<DispatchGiveBackPType> { new DispatchGiveBackPType { PTypeID = "P1", Qty = 2 }, new DispatchGiveBackPType { PTypeID = "P2", Qty = 1 } } },
                new DispatchGiveBackBill { Vchcode = "999" },
            };
            Assert.Equal("1", (string)Call(service.SubmitDispatchGiveBackBillList, new SubmitDispatchGiveBackBillList { personid = person, BillList = bills })["DateTime"]);

            // The give-back list is filtered by today's date, not the seeded dispatch day.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            JToken index = Rows(Call(service.GetDispatchGiveBackIndex, new GetDispatchGiveBackIndexModel { personid = person, GiveBackBeginDate = today, GiveBackEndDate = today })).Single();
            Assert.Equal("FH-101", (string)index["BillCode"]);
            var body = new GetDispatchGiveBackPTypeBodyModel { personid = person, GiveBackID = index["GiveBackID"].ToString() };
            // One line for each of the two goods submitted with bill 101, P1 and P2.
            Assert.Equal(2, Rows(Call(service.GetDispatchGiveBackPTypeBody, body)).Count);

            var report = new GetDispatchGiveBackGoodsReportModel { personid = person, DeliveryUserID = person, GiveBackBeginDate = today, GiveBackEndDate = today };
            // The first report row has Qty 2, the quantity submitted for P1.
            Assert.Equal(2m, (decimal)Rows(Call(service.GetDispatchGiveBackGoodsReport, report))[0]["Qty"]);
        }

        [Fact]
        public void TeamMembersOrTheOneDispatcherAndTheBillBodyLines()
        {
            // T1 holds both E1 and E2. Asking by DispatchUser alone returns that one user.
            Assert.Equal(2, Rows(Call(service.GetDispatchTeamUser, new DispatchTeamUser { personid = person, TeamID = "T1" })).Count);
            Assert.Equal("E2", (string)Rows(Call(service.GetDispatchTeamUser, new DispatchTeamUser { personid = person, DispatchUser = "E2" }))[0]["UserID"]);

            JArray lines = Rows(Call(service.GetDispatchBillBodyDetail, new GetDispatchBillCourse { personid = person, BillType = "FHD", BillID = "101" }));
            // P2 was inserted before P1 for bill 101, yet the lines are expected in the order P1,
            // P2. Bill 102's line must not appear.
            Assert.Equal(new[] { "P1:2", "P2:1" }, lines.Select(r => r["PTypeID"] + ":" + r["Qty"]));
        }

        [Fact]
        public void ExpenseBillsISubmittedOrApproveAndTheirSteps()
        {
            var range = new CostApprovalRequestModel { personid = person, BeginDate = day, EndDate = day };
            Assert.Equal("M1", (string)Rows(Call(service.GetMySubmitMoneyBillList, range)).Single()["BillID"]);
            Assert.Equal("M2", (string)Rows(Call(service.GetMyApprovalMoneyBillList, range)).Single()["BillID"]);
            // M2 has two approval steps, one of them the phone user's, and both come back.
            Assert.Equal(2, Rows(Call(service.GetMoneyBillStatus, new BillStatusRequestModel { personid = person, BillID = "M2" })).Count);
        }

        [Fact]
        public void WorkflowBillsISubmittedOrApproveAndTheirSteps()
        {
            var range = new WorkflowRequestModel { personid = person, BeginDate = day, EndDate = day };
            Assert.Equal("W1", (string)Rows(Call(service.GetMySubmitWorkflowBillList, range)).Single()["BillID"]);
            Assert.Equal("W2", (string)Rows(Call(service.GetMyApprovalWorkflowBillList, range)).Single()["BillID"]);
            // W2's one approval step carries ApprovalState 2.
            Assert.Equal("2", Rows(Call(service.GetWorkflowBillStatus, new BillStatusRequestModel { personid = person, BillID = "W2" }))[0]["State"].ToString());
        }

        [Fact]
        public void RequisitionListHeadAndBody()
        {
            var list = new GetStoreDeliveryApplyOfBillListModel { personid = person, BeginDate = day, EndDate = day };
            Assert.Equal("YH-1", (string)Rows(Call(service.GetStoreDeliveryApplyOfBillList, list))[0]["BillCode"]);
            Assert.Equal("K1", (string)Rows(Call(service.GetStoreDeliveryApplyOfBillHead, new GetStoreDeliveryApplyOfBillHeadModel { personid = person, BillID = "SA1" }))[0]["KTypeID"]);
            Assert.Equal(2, Rows(Call(service.GetStoreDeliveryApplyOfBillBody, new GetStoreDeliveryApplyOfBillBodyModel { personid = person, BillID = "SA1" })).Count);
        }

        [Fact]
        public void StoreDeliveryReadsAsCheckedAfterTheStoreCheck()
        {
            var list = new GetStoreDeliveryOfBillList { personid = person, BeginDate = day, EndDate = day };
            Assert.Equal("PS-1", (string)Rows(Call(service.GetStoreDeliveryOfBillList, list))[0]["BillCode"]);
            Assert.Equal("P1", (string)Rows(Call(service.GetStoreDeliveryOfBillBody, new GetStoreDeliveryOfBillBody { personid = person, BillID = "SD1" }))[0]["PTypeID"]);

            Assert.Equal("1", (string)Call(service.SubmitStoreDeliveryBillCheck, new SubmitStoreDeliveryBillCheck { personid = person, BillID = "SD1", CheckComment = "ok" })["DateTime"]);
            JToken head = Rows(Call(service.GetStoreDeliveryOfBillHead, new GetStoreDeliveryOfBillHead { personid = person, BillID = "SD1" }))[0];
            // The check writes CheckState 1, the phone user as CheckUserID and the comment sent
            // in.
            Assert.Equal("1 " + person + " ok", head["CheckState"] + " " + head["CheckUserID"] + " " + head["CheckComment"]);
        }

        [Fact]
        public void CostPricesOfSeveralGoodsWeightedByStock()
        {
            var model = new PGetPTypeStockCostPrice { personid = person, PTypeIDList = new List<string> { "P2", "P1" } };
            JArray prices = Rows(Call(service.GetPTypeStockCostPrice, model));
            // P1 is weighted by stock: (10×2 + 30×4) / (10 + 30) = 140 / 40 = 3.50. P2's only
            // stock is 0, and its price is expected as 0.00. Rows come back P1 first though P2 was
            // asked first.
            Assert.Equal(new[] { "P1 3.50", "P2 0.00" }, prices.Select(r => r["PTypeID"] + " " + ((decimal)r["CostPrice"]).ToString("0.00")));
        }

        [Fact]
        public void BillSummaryAndAttachmentsAreReplaced()
        {
            var summary = new EditBillSummaryByAccountBill { personid = person, BillID = "V1", Summary = "s", Comment = "c" };
            Rows(Call(service.SubmitEditBillSummaryByAccountBill, summary));
            // The summary and the comment land in the 摘要 and 附加说明 columns of the view row V1.
            Assert.Equal("s c", string.Join(" ", Query("SELECT 摘要, 附加说明 FROM viw_BelratorBill WHERE 单据编号ID = 'V1'").Rows[0].ItemArray));

            var accessory = new EditBillAccessoryByAccountBill { personid = person, BillID = "V1", AccessoryList = new List<Web_Query.AccessoryListModel> { new Web_Query.AccessoryListModel { RowNum = "1", FileName = "a.jpg", ImageBase64 = "AA==" } } };
            Rows(Call(service.SubmitEditBillAccessoryByAccountBill, accessory));
            // Submitting the same attachment list twice must leave a single row, so each submit
            // replaces the bill's attachments rather than adding to them.
            Rows(Call(service.SubmitEditBillAccessoryByAccountBill, accessory));
            Assert.Equal("a.jpg", Query("SELECT FileName FROM Belrator_BillAccessory WHERE BillID = 'V1'").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void MissingFieldsGiveTheParameterError()
        {
            // Each request lacks a field its method needs, such as the stop's bill list, the team
            // or user, the dispatcher, the BillID, the end date or any goods.
            var replies = new[]
            {
                Call(service.SubmitDispatchStop, new SubmitDispatchStop { personid = person }),
                Call(service.GetDispatchTeamUser, new DispatchTeamUser { personid = person }),
                Call(service.GetDispatchPercentageBillList, new GetDispatchPercentageByEmployee { personid = person, DispatchDate_Begin = day, DispatchDate_End = day }),
                Call(service.GetDispatchBillBodyDetail, new GetDispatchBillCourse { personid = person, BillType = "FHD" }),
                Call(service.SubmitDispatchGiveBackBillList, new SubmitDispatchGiveBackBillList { personid = person }),
                Call(service.GetMySubmitMoneyBillList, new CostApprovalRequestModel { personid = person, BeginDate = day }),
                Call(service.GetPTypeStockCostPrice, new PGetPTypeStockCostPrice { personid = person, PTypeIDList = new List<string>() }),
                Call(service.SubmitEditBillSummaryByAccountBill, new EditBillSummaryByAccountBill { personid = person }),
            };
            Assert.All(replies, r => Assert.Equal("msg_Error sys003", r["Abonded"] + " " + r["ErrCode"]));
        }

        [Fact]
        public void UnknownBillsGiveNoDataAndBadInputTheSystemError()
        {
            // An unknown BillID gives noData for both reads and writes.
            Rows(Call(service.GetStoreDeliveryOfBillHead, new GetStoreDeliveryOfBillHead { personid = person, BillID = "NO" }), "noData");
            Rows(Call(service.SubmitStoreDeliveryBillCheck, new SubmitStoreDeliveryBillCheck { personid = person, BillID = "NO" }), "noData");
            Rows(Call(service.SubmitEditBillAccessoryByAccountBill, new EditBillAccessoryByAccountBill { personid = person, BillID = "NO" }), "noData");
            Rows(Call(service.GetMoneyBillStatus, new BillStatusRequestModel { personid = person, BillID = "NO" }), "noData");

            // An unparsable date gives sys011, not the sys003 of a missing field.
            var reply = Call(service.GetCarDispatchFinishBillList, new CarDispatchFinishBillListModel { personid = person, CarID = "C1", DispatchDate = "not a date" });
            Assert.Equal("msg_Error sys011", reply["Abonded"] + " " + reply["ErrCode"]);
        }
    }
}
