/*
 * Calls WLTManageController actions as a seeded user and checks the shape of each reply: a
 * ContentResult or JsonResult holding JSON, an RJson whose content is a JSON table string, or a
 * plain JSON string with StatusCode and ResponseData. Each test writes its rows under a fresh key
 * or random id, so tests sharing the database do not read each other's rows. The failure cases
 * cover a signed-out session, a null list and inputs that need resources the action cannot load
 * here.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Resources;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using BLL;
using EVTAVIA.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Mvc
{
    /// <summary>
    /// WLTManage: user rights, partner/bill rows, promotion employees, commission rules, bill user fields.
    /// </summary>
    [Collection("AccountSet")]
    public class WLTManageTests
    {
        [Fact]
        public void UserRightsPageCarriesEditableFlagAndTotal()
        {
            string user = MvcSite.AddUser("O1");
            // Two ids are used, id and id + 1, so the upper bound keeps id + 1 within int.
            int id = new System.Random().Next(1, int.MaxValue - 3);
            const string sql = "INSERT INTO WLT_JUR_MANAGE(ID, ParentID, ProjectCode, UserCode, RightName) VALUES(@ID, 0, 'P1', @User, @Name)";
            MvcSite.Run(sql, new { ID = id, User = user, Name = "r1" });
            MvcSite.Run(sql, new { ID = id + 1, User = user, Name = "r2" });

            // With arguments (1, 2) the reply holds one of the two rights, r2, while total counts
            // both; a successful reply has no success member.
            var reply = JObject.Parse(((ContentResult)MvcSite.Create<WLTManageController>(user).GetUserRightsList(1, 2)).Content);
            Assert.True((bool)reply["data"]["editable"]);
            Assert.Equal(2, (int)reply["data"]["total"]);
            Assert.Equal("r2", (string)Assert.Single(reply["data"]["rows"])["RightName"]);
            Assert.Null(reply["data"]["success"]);

            // Without a session user the action returns an anonymous object, and its ToString
            // lists its members as "name = value", which gives "success = False".
            var fail = (JsonResult)MvcSite.Create<WLTManageController>(null).GetUserRightsList(1, 1);
            Assert.Contains("success = False", fail.Data.ToString());
        }

        [Fact]
        public void NoClientGivesTheRowsOfABillFromTheUsersAccountSet()
        {
            string btype = MvcSite.NewKey();
            const string sql = "INSERT INTO WLT_Bill(BillNid, BtypeId, BillType, BillDate, Total) VALUES(@Nid, @Btype, '11', @Date, 5)";
            MvcSite.Run(sql, new { Nid = btype + "1", Btype = btype, Date = "2024-01-01" });
            // Two rows share bill number 1 and the third has number 2, so asking for number 1
            // matches two rows.
            MvcSite.Run(sql, new { Nid = btype + "1", Btype = btype, Date = "2024-01-02" });
            MvcSite.Run(sql, new { Nid = btype + "2", Btype = btype, Date = "2024-01-03" });
            // The isheji value given in the query comes back as a true flag in the table.
            var controller = MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1"), new NameValueCollection { { "isheji", "1" } });

            // The RJson content is itself a JSON string and is parsed again; with (1, 2) the one
            // row shown is the one dated 2024-01-02.
            var reply = (RJson)((JsonResult)controller.GetNoClient(btype, btype + "1", 1, 2, "11")).Data;
            var table = JObject.Parse(reply.content);
            Assert.Equal(2, (int)table["total"]);
            Assert.True((bool)table["isheji"]);
            Assert.Null(table["success"]);
            Assert.Equal("2024-01-02", (string)Assert.Single(table["rows"])["BillDate"]);
            // Without a bill number the action decodes it from "sql" with a key of the product's resource table.
            Assert.Throws<MissingManifestResourceException>(() => controller.GetNoClient(btype, null, 10, 1, "11"));
        }

        [Fact]
        public void PromoEmployeesArePagedForTheOrganisation()
        {
            string org = MvcSite.NewKey();
            const string sql = "INSERT INTO PromoEtype(BillNid, EtypeId, EtypeName, OrganCode) VALUES('PR1', @E, @E, @Org)";
            MvcSite.Run(sql, new { E = "E1", Org = org });
            MvcSite.Run(sql, new { E = "E2", Org = org });

            // Both employees carry the organisation key that is the user's OrgCode; arguments (1,
            // 2) return E2 alone, with a total of 2.
            var result = (JsonResult)MvcSite.Create<WLTManageController>(MvcSite.AddUser(org)).GetPromoEtype("", "PR1", 1, 2, "");
            // JavaScriptSerializer turns the anonymous result data into text, so member names and
            // order can be checked as one string.
            var json = new JavaScriptSerializer().Serialize(result.Data);
            Assert.Contains("\"retlist\":[{\"EtypeId\":\"E2\",\"EtypeName\":\"E2\"}],\"totalCount\":2", json);
            Assert.Contains("\"success\":true", json);
        }

        [Fact]
        public void RuleOfUserShowsWhichUsersHaveARuleForTheBill()
        {
            string bill = MvcSite.NewKey();
            const string sql = "INSERT INTO PercentageRuleOfUser(UserID, PositionUserID, PercentageType, PercentageBillID) VALUES(@U, @P, 0, @Bill)";
            MvcSite.Run(sql, new { U = "u1", P = "p1", Bill = bill });
            MvcSite.Run(sql, new { U = "u2", P = "p1", Bill = bill });
            MvcSite.Run(sql, new { U = "u3", P = "p1", Bill = bill });
            var controller = MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1"));
            // The list asks about u1 and u3 under number 0 and p1 under number 1; u2 has a rule
            // for the bill but is not asked about, so the reply lists u1 then u3.
            var users = new List<CurrentRuleOfUser> { new CurrentRuleOfUser { HashTableNo = 0, UserID = "u1" }, new CurrentRuleOfUser { HashTableNo = 0, UserID = "u3" },
                new CurrentRuleOfUser { HashTableNo = 1, UserID = "p1" } };

            var reply = JObject.Parse(controller.GetHasSetCurrentRuleOfUser(bill, 0, users));
            Assert.Equal("Success", (string)reply["StatusCode"]);
            Assert.Equal(new[] { "u1", "u3" }, new[] { (string)reply["ResponseData"][0]["UserID"], (string)reply["ResponseData"][1]["UserID"] });
            // A null list is answered with WLTAPI_InvalidParam instead of an exception.
            Assert.Equal("WLTAPI_InvalidParam", (string)JObject.Parse(controller.GetHasSetCurrentRuleOfUser(bill, 0, null))["StatusCode"]);
        }

        [Fact]
        public void PercentageRulesByTypeOrName()
        {
            int id = new System.Random().Next(1, int.MaxValue - 3);
            string name = MvcSite.NewKey();
            // PercentageType is set to the id itself so the Default lookup finds the row by type,
            // and the name gets an extra "x" so the Name lookup matches it without the names being
            // equal.
            MvcSite.Run("INSERT INTO PercentageRule(PercentageRuleID, ConfinCondition, PercentageType, RuleName) VALUES(@ID, 3, @ID, @Name)", new { ID = id, Name = name + "x" });

            var byName = JObject.Parse(MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1")).GetPercentageRuleList("Name", name));
            Assert.Equal(id, (int)Assert.Single(byName["ResponseData"])["PercentageRuleID"]);
            var byType = JObject.Parse(MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1")).GetPercentageRuleList("Default", id.ToString()));
            Assert.Equal(3, (int)Assert.Single(byType["ResponseData"])["ConfinCondition"]);
        }

        [Fact]
        public void BillUserFieldTableIsLookedUpByTypeAndSubType()
        {
            string type = MvcSite.NewKey();
            MvcSite.Run("INSERT INTO Util_PrimaryTable(BillTypeNo, OrdSubType, TableName) VALUES(@T, '1', 'T_UserField')", new { T = type });
            var query = new NameValueCollection { { "BillTypeNo", type }, { "OrdSubType", "1" } };

            // Both replies have code 0; message is "true" only when a row exists for the given
            // type and sub-type.
            Assert.Equal("{\"code\":0,\"message\":\"true\"}", MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1"), query).GetDifBillUserField());
            query["OrdSubType"] = "2";
            // Changing the sub-type to 2 leaves no matching row.
            Assert.Equal("{\"code\":0,\"message\":\"false\"}", MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1"), query).GetDifBillUserField());
        }

        [Fact]
        public void SaveModifyBtypeRepliesWithTheErrorOfTheMissingLanguageTable()
        {
            // The form field names come from the product's language table, which is not in the repository.
            var reply = (JsonResult)MvcSite.Create<WLTManageController>(MvcSite.AddUser("O1")).SaveModifyBtype();
            // The exception text naming the language type comes back as the JsonResult data
            // instead of a result.
            Assert.Contains("EVTAVIA.Common.Language", (string)reply.Data);
            // Without a session user the action returns its fixed not-logged-in message before it
            // reaches the language table.
            Assert.Equal("用户未登录", (string)((JsonResult)MvcSite.Create<WLTManageController>(null).SaveModifyBtype()).Data);
        }
    }
}
