/*
 * Drives DataQueryController and ShopController as a user created with MvcSite.AddUser, seeding
 * rows with MvcSite.Run and reading back either the ViewBag of a ViewResult or the JSON in a
 * ContentResult. Rows are keyed by a fresh key, a random id or a new organisation, so tests that
 * share the account-set database do not read each other's data.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.Mvc;
using EVTAVIA.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Mvc
{
    /// <summary>
    /// DataQuery (visit plan page, customer sign-in list) and Shop (member fund page) for the signed-in user.
    /// </summary>
    [Collection("AccountSet")]
    public class DataQueryAndShopTests
    {
        [Fact]
        public void VisitSchedulePageShowsThePlanOfTheDefaultRange()
        {
            string user = MvcSite.AddUser("O1");
            string key = MvcSite.NewKey();
            const string sql = "INSERT INTO EmBaiCusPlan(Billid, UserID, BtypeName, BillDate) VALUES(@Id, @User, 'c', @Date)";
            // The first plan falls inside the current month; the second, two months back, lies
            // before the first day of the default range and must not appear on the page.
            MvcSite.Run(sql, new { Id = key + "a", User = user, Date = DateTime.Today.ToString("yyyy-MM-dd 09:00:00") });
            MvcSite.Run(sql, new { Id = key + "b", User = user, Date = DateTime.Today.AddMonths(-2).ToString("yyyy-MM-dd") });

            var page = (ViewResult)MvcSite.Create<DataQueryController>(user).ServiceVisitSchedule();
            // The default range runs from the first of this month to today, so on the 17th of a
            // month it spans day 01 to day 17.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-01"), page.ViewBag.strDate);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), page.ViewBag.endDate);
            Assert.Equal(key + "a", ((DataRow)Assert.Single(((DataTable)page.ViewBag.data).Rows))["Billid"]);
        }

        [Fact]
        public void SignListGivesOnePageWithTheTotalAndKeepsNottime()
        {
            string org = MvcSite.NewKey();
            string user = MvcSite.AddUser(org);
            const string sql = "INSERT INTO BtypeSign(ID, OrgId, EtypeId, BtypeId, SignTime, Accuracy, SignType, nottime) VALUES(@ID, @Org, 'E1', 'B1', @Time, @Acc, @Type, @Not)";
            // Three consecutive ids are used, so the upper bound keeps id + 2 within int.
            int id = new Random().Next(1, int.MaxValue - 3);
            MvcSite.Run(sql, new { ID = id, Org = org, Time = "2024-03-01 08:00:00", Acc = 10, Type = "1", Not = "8:00" });
            MvcSite.Run(sql, new { ID = id + 1, Org = org, Time = "2024-03-02 08:00:00", Acc = 20, Type = "1", Not = "9:30" });
            MvcSite.Run(sql, new { ID = id + 2, Org = org, Time = "2024-03-03 08:00:00", Acc = 500, Type = "1", Not = "9:30" });
            var controller = MvcSite.Create<DataQueryController>(user);

            // With these arguments the total counts two of the three signs, while the single row
            // on the page carries its nottime text of 9:30 unchanged.
            var json = JObject.Parse(((ContentResult)controller.GetBtypeSignList("E1", "B1", "2024-03-01", "2024-03-31", 1, 1, "100", "0", "1")).Content);
            Assert.Equal(2, (int)json["total"]);
            Assert.Equal("9:30", (string)Assert.Single(json["rows"])["nottime"]);

            // A non-numeric value where the first call passed "100" makes the action answer with
            // content that is not JSON, so parsing it throws.
            string error = ((ContentResult)controller.GetBtypeSignList("E1", "B1", "", "", 1, 1, "many", "", "")).Content;
            Assert.Throws<Newtonsoft.Json.JsonReaderException>(() => JObject.Parse(error));
        }

        [Fact]
        public void FundPageShowsTheShopOfTheUser()
        {
            int shop = new Random().Next(1, int.MaxValue);
            MvcSite.Run("INSERT INTO T_Shop(ID, ShopName, Money, Deleted) VALUES(@ID, 's', 12.5, 0)", new { ID = shop });

            // The shop id goes on the user row, and the fund page lists that shop with its Money
            // of 12.5.
            var page = MvcSite.Create<ShopController>(MvcSite.AddUser("O1", shop)).V_UpdateMoneyType();
            Assert.Equal(12.5m, Convert.ToDecimal(((DataRow)Assert.Single(((DataTable)page.ViewBag.ShopData).Rows))["Money"]));
        }
    }
}
