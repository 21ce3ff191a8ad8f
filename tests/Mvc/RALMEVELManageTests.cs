/*
 * Seeds rebate bills with their salesman and item rows under one company key, then drives
 * RALMEVELManageController as a user whose OrgCode is that key, parsing each string reply as JSON.
 * In list replies Objs[0] holds the rows and Objs[1] the total, and update and delete are checked
 * through the lists that follow them.
 */
using EVTAVIA.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Mvc
{
    /// <summary>
    /// RALMEVELManage: rebate bills of the user's company, their salesmen, the remaining tax amount and deletion.
    /// </summary>
    [Collection("AccountSet")]
    public class RALMEVELManageTests
    {
        private static string AddBill(string company, string bill)
        {
            // Each bill starts with a RemainingTaxAmount of 0 and gets one salesman row whose id
            // is the bill id plus "s", matched by a t_salesman row named Wang.
            MvcSite.Run("INSERT INTO T_PercentageBill(PercentageBillID, CompanyCode, PercentageName, PercentageType, RemainingTaxAmount) VALUES(@Bill, @Co, 'n', 1, 0)", new { Bill = bill, Co = company });
            MvcSite.Run("INSERT INTO T_PercentageBillDetSalesman(PercentageBillID, DBIndex) VALUES(@Bill, @S)", new { Bill = bill, S = bill + "s" });
            MvcSite.Run("INSERT INTO T_PercentageBillDetItem(PercentageBillID, PtypeID) VALUES(@Bill, 'P1')", new { Bill = bill });
            MvcSite.Run("INSERT INTO t_salesman(SalesManID, SalesManName) VALUES(@S, 'Wang')", new { S = bill + "s" });
            return bill;
        }

        [Fact]
        public void RuleListAndSalesmenSeeUpdateAndDelete()
        {
            string company = MvcSite.NewKey();
            string bill = AddBill(company, company + "1");
            AddBill(company, company + "2");
            var controller = MvcSite.Create<RALMEVELManageController>(MvcSite.AddUser(company));

            // With a last argument of 1 the rows hold one of the two bills, the first one, while
            // the total still counts both.
            var list = JObject.Parse(controller.GetPercentageRuleDataList("", 1, "", "", "", 1, 1));
            Assert.Equal(2, (int)list["Objs"][1]);
            Assert.Equal(bill, (string)Assert.Single(list["Objs"][0])["PercentageBillID"]);
            Assert.Equal("Wang", (string)Assert.Single(JObject.Parse(controller.GetApplicableSalesmanListById(bill))["Objs"][0])["SalesManName"]);

            Assert.Equal("更新成功！", (string)JObject.Parse(controller.UpdatePercentageAmountData("8.5", bill))["Message"]);
            // The same list call now shows the updated bill carrying 8.5 as its remaining tax
            // amount.
            Assert.Equal(8.5m, (decimal)JObject.Parse(controller.GetPercentageRuleDataList("", 1, "", "", "", 1, 1))["Objs"][0][0]["RemainingTaxAmount"]);

            Assert.Equal("删除成功！", (string)JObject.Parse(controller.DeletePercentageRuleById(bill))["Message"]);
            // Deleting the bill also removes its salesman rows, so the salesman list comes back
            // empty.
            Assert.Empty(JObject.Parse(controller.GetApplicableSalesmanListById(bill))["Objs"][0]);
            // With 10 as the last argument the total is 1, since only the second bill remains.
            Assert.Equal(1, (int)JObject.Parse(controller.GetPercentageRuleDataList("", 1, "", "", "", 1, 10))["Objs"][1]);
        }

        [Fact]
        public void UnknownOrMissingBillGetsTheFailureReply()
        {
            var controller = MvcSite.Create<RALMEVELManageController>(MvcSite.AddUser("O1"));
            // An unknown bill id and a null id both give the same failure message rather than an
            // exception.
            Assert.Equal("更新失败！", (string)JObject.Parse(controller.UpdatePercentageAmountData("1", "none"))["Message"]);
            Assert.Equal("更新失败！", (string)JObject.Parse(controller.UpdatePercentageAmountData("1", null))["Message"]);
        }
    }
}
