/*
 * Tests of AddBtypeBLL and UploadImage against the shared account-set fixture. Each test writes
 * its rows straight into the fixture's database with SqlHelper, calls the business method with a
 * request object carrying the phone user as personid or AccessToken, and then reads the reply
 * dictionary. In that dictionary "Abonded" holds the result class, "ErrCode" the error code and
 * "DateTime" the payload. Some results are also checked by querying the tables directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Backend.Tests.DBUtility;
using BLL.Interface;
using DBUtility;
using Model;
using Model.JsonClass;
using Xunit;

namespace Backend.Tests.BLL
{
    /// <summary>
    /// The partner work-bench calls of AddBtypeBLL and the photo calls of UploadImage, through the adapter of the phone user.
    /// </summary>
    [Collection("AccountSet")]
    public class AddBtypeBLLTests
    {
        private readonly AccountSetFixture db;
        private readonly string person;

        public AddBtypeBLLTests(AccountSetFixture db)
        {
            this.db = db;
            person = PhoneUser.Of(db);
        }

        [Fact]
        public void PartnerWorkBenchReadsAndWritesTheAccountSet()
        {
            // The two B1 rows differ only in ClassID, so the ClassList "A,B" request below must
            // return a.jpg and leave out c.jpg, whose class C is not in the list.
            Sql("INSERT INTO M_BasicData(BTypeID, ClassID, ImageUrl) VALUES('B1', 'A', 'a.jpg'), ('B1', 'C', 'c.jpg')");
            Sql("INSERT INTO M_OperatorRight(Operator, RightType, RightID) VALUES('op', 'BType', 'B1')");
            Sql("INSERT INTO M_PhoneBType(BTypeID) VALUES('B1')");
            // B1 has one status-0 order and two status-1 orders. The only status-2 order belongs
            // to B2, which is why the counts for B1 come back as "1", "2" and "0".
            Sql("INSERT INTO M_BTypeLendOrder(OrderID, BTypeID, Status) VALUES('o1', 'B1', 0), ('o2', 'B1', 1), ('o3', 'B1', 1), ('o4', 'B2', 2)");
            // The lend date goes in as a parameter three days before today, so the CountDownDays
            // value of 7 checked below is tied to that offset and changes if the offset does.
            SqlHelper.ExecuteTable(db.Conn(db.DbName), CommandType.Text, "INSERT INTO M_BTypeLendPType(BTypeID, PTypeID, Name, TypeName, Model, Qty, LendDate) VALUES('B1', 'P1', 'Pen', 'Office', 'X1', 2, @d)",
                new SqlDbParameters().Add("@d", DateTime.Today.AddDays(-3)));
            AddBtypeBLL bll = new AddBtypeBLL();

            string images = (string)bll.GetData(new LookBtypeImageRootObject { personid = person, DbName = db.DbName, Operator = "op", ClassList = "A,B" })["DateTime"];
            Assert.Contains("a.jpg", images);
            Assert.DoesNotContain("c.jpg", images);
            // B1 has a row in M_PhoneBType and gives success. B2 has none and gives noData.
            Assert.Equal(sysdic._returnResult.success, bll.GetCheckPhoneBType(new GetCheckPhoneBTypeObject { personid = person, BTypeId = "B1" })["Abonded"]);
            Assert.Equal(sysdic._returnResult.noData, bll.GetCheckPhoneBType(new GetCheckPhoneBTypeObject { personid = person, BTypeId = "B2" })["Abonded"]);

            var counts = (Dictionary<string, object>)bll.GetWorkBenchBTypeColligateData(new GetWorkBenchBTypeColligateDataObject { personid = person, CompanyId = db.DbName, BTypeId = "B1" })["DateTime"];
            Assert.Equal(new[] { "1", "2", "0" }, new[] { counts["UnLendOutOrderNum"], counts["LendOutOrderNum"], counts["ENDStatusOrderNum"] });

            var report = (Dictionary<string, object>)bll.GetBTypeLendPTypeReport(new GetBTypeLendPTypeReportObject { personid = person, BTypeId = "B1", Name = "Pe", TypeName = "", Model = "", DeadlineTimeEnd = "1010" })["DateTime"];
            Assert.Equal(7, ((DataTable)report["CountDownDays"]).Rows[0]["CountDownDays"]);

            Assert.Equal(sysdic._messageInformation.Chi1008, bll.SubmitWorkBenchUnfinishedReason(new SubmitWorkBenchUnfinishedReasonObject { personid = person, BTypeId = "B1", Reason = "closed" })["DateTime"]);
            Assert.Equal("closed", SqlHelper.ExecuteDataset(db.Conn(db.DbName), "SELECT Reason FROM M_WorkBenchUnfinishedReason WHERE BTypeID = 'B1'").Tables[0].Rows[0][0]);
            // Trim drops the characters with codes 4311 and 3710 and keeps the two ASCII letters.
            Assert.Equal("ab", bll.Trim("a" + Convert.ToChar(4311) + "b" + Convert.ToChar(3710)));
        }

        [Fact]
        public void WorkBenchErrorsComeBackAsCodes()
        {
            AddBtypeBLL bll = new AddBtypeBLL();
            // An empty BTypeId gives msg_Error with code sys003.
            var noPartner = bll.GetWorkBenchBTypeColligateData(new GetWorkBenchBTypeColligateDataObject { personid = person, BTypeId = "" });
            Assert.Equal(sysdic._returnResult.msg_Error, noPartner["Abonded"]);
            Assert.Equal(sysdic._errCode.sys003, noPartner["ErrCode"]);
            // The same partner without the Name, TypeName, Model and DeadlineTimeEnd given in the
            // first test gives sys011 instead.
            Assert.Equal(sysdic._errCode.sys011, bll.GetBTypeLendPTypeReport(new GetBTypeLendPTypeReportObject { personid = person, BTypeId = "B1" })["ErrCode"]);
        }

        [Fact]
        public void PhotoListPagesPhotosWithTheirReplies()
        {
            // i1 and i2 have order type S and i3 has R. i1 has the later DeliverDate, and the list
            // is expected with t1 before t2, while i3 stays out of an S query.
            Sql("INSERT INTO Belrator_UpLoadImage(orderImageGUID, HSOrderGUID, operationnumber, OrderType, KGICompanyGUID, PhotoTypeGUID, PhotoTypeName, DeliverDate) VALUES"
                + "('i1', 'h1', 'n1', 'S', 'k', 't1', 'Front', '2025-01-02'), ('i2', 'h2', 'n2', 'S', 'k', 't2', 'Back', '2025-01-01'), ('i3', 'h3', 'n3', 'R', 'k', 't3', 'Side', '2025-01-01')");
            // The reply is written through PhoneUser.Pda rather than Sql. Its HSOrderGUID h1 and
            // operationnumber n1 tie it to i1 only, so the second photo's reply list is empty.
            PhoneUser.Pda("INSERT INTO Belrator_UpLoadImage_Reply(ReplyImageGUID, OrderType, HSOrderGUID, KGICompanyGUID, operationnumber, ImageUrl) VALUES('" + Guid.NewGuid() + "', 'S', 'h1', 'k', 'n1', 'r.jpg')");
            UploadImage bll = new UploadImage();

            var photos = (RALMEVEL.HashObject.HashObjectList)((RALMEVEL.HashObject.HashObject)bll.GetPhotoList(new GetPhotoListObject { AccessToken = person, PageIndex = "1", OrderType = "S", KGICompanyGUID = "k" })["DateTime"])["permissionthephoto"];
            Assert.Equal(new[] { "t1", "t2" }, new[] { photos[0]["PhotoTypeGUID"], photos[1]["PhotoTypeGUID"] });
            Assert.Equal("r.jpg", ((RALMEVEL.HashObject.HashObjectList)photos[0]["gettpicturelist"])[0]["ImageUrl"]);
            Assert.Empty((RALMEVEL.HashObject.HashObjectList)photos[1]["gettpicturelist"]);
            // The scope is looked up for the 拍摄现场 order type.
            Sql("INSERT INTO Belrator_UpLoadImage(orderImageGUID, OrderType) VALUES('i4', '拍摄现场')");
            Assert.Equal("1", ((RALMEVEL.HashObject.HashObject)bll.GetPhotoList(new GetPhotoListObject { AccessToken = person, PageIndex = "1", OrderType = "拍摄现场" })["DateTime"])["AccessToken"]);

            // i3 is the only row of order type R, so exactly one type comes back, "Side".
            var types = (DataTable)bll.GetBTypeHasDataImageType(new GetBTypeHasDataImageType { AccessToken = person, OrderType = "R" })["DateTime"];
            Assert.Equal("Side", Assert.Single(types.Rows.Cast<DataRow>())["PhotoTypeName"]);
        }
    
        /// <summary>
        /// Runs a statement on the fixture's account-set connection and returns ExecuteNonquery's
        /// result.
        /// </summary>
        private int Sql(string sql)
        {
            return SqlHelper.ExecuteNonquery(db.Conn(db.DbName), sql);
        }
    }
}
