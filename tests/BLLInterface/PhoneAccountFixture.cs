using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBUtility;
using RALMEVEL.HashObject;
using Xunit;

namespace Backend.Tests.BLLInterface
{
    /// <summary>
    /// A fresh account-set catalog with the mobile web service's demo data, and a phone user of the client
    /// catalog that belongs to it.
    /// </summary>
    public class PhoneAccountFixture
    {
        public readonly string DbName = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public readonly string PersonID = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public PhoneAccountFixture()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema");
            try
            {
                SqlHelper.ExecuteNonquery(SqlHelper.cnctStrPdaClient, File.ReadAllText(Path.Combine(dir, "PdaClient.sql")));
            }
            catch (SqlException)
            {
                // the client catalog was made by an earlier run
            }
            SqlHelper.ExecuteNonquery(SqlHelper.cnctStrPdaClient, "INSERT INTO Belrator_PhoneUser(personid, DbName) VALUES('" + PersonID + "', '" + DbName + "')");
            SqlHelper.ExecuteNonquery(Conn, File.ReadAllText(Path.Combine(dir, "AccountSet.sql")));
            SqlHelper.ExecuteNonquery(Conn, @"
INSERT INTO Belrator_DispatchBill(BillType, BillID, Vchcode, BillCode, BTypeID, CarID, DispatchUserID, DispatchDate, DispatchState, FinishDate, Volume, Weight) VALUES
 ('FHD', '101', 101, 'FH-101', 'B1', 'C1', 'E1', '2024-05-06 08:00:00', 2, '2024-05-06 15:00:00', 1, 10),
 ('FHD', '102', 102, 'FH-102', 'B2', 'C1', 'E1', '2024-05-06 08:00:00', 1, NULL, 2, 20),
 ('FHD', '103', 103, 'FH-103', 'B3', 'C2', 'E2', '2024-05-06 09:00:00', 1, NULL, 1, 5);
INSERT INTO Belrator_Car(CarID, CarNumber, Volume, Weight) VALUES ('C1', 'A-1', 5, 100), ('C2', 'A-2', 2, 50);
INSERT INTO Belrator_DispatchTeamUser(TeamID, UserID, UserName) VALUES ('T1', 'E1', 'e1'), ('T1', 'E2', 'e2');
INSERT INTO Belrator_DispatchBillCourse(BillType, BillID, NowStepName, NowStepDate) VALUES ('FHD', '101', 'STEP_2', '2024-05-06 10:00:00'), ('FHD', '101', 'STEP_1', '2024-05-06 08:00:00');
INSERT INTO Belrator_MoneyBill(BillID, BillCode, BillDate, SubmitUserID, Total, State) VALUES ('M1', 'FY-1', '2024-05-06', '" + PersonID + @"', 50, 0), ('M2', 'FY-2', '2024-05-06', 'X', 80, 1);
INSERT INTO Belrator_MoneyBillApproval(BillID, StepNo, ApprovalUserID, ApprovalState) VALUES ('M2', 1, 'Y', 1), ('M2', 2, '" + PersonID + @"', 1);
INSERT INTO Belrator_WorkflowBill(BillID, BillCode, BillDate, SubmitUserID, State) VALUES ('W1', 'LC-1', '2024-05-06', '" + PersonID + @"', 0), ('W2', 'LC-2', '2024-05-06', 'X', 2);
INSERT INTO Belrator_WorkflowBillApproval(BillID, StepNo, ApprovalUserID, ApprovalState) VALUES ('W2', 1, '" + PersonID + @"', 2);
INSERT INTO Belrator_StoreDeliveryApply(BillID, BillCode, BillDate, KTypeID) VALUES ('SA1', 'YH-1', '2024-05-06', 'K1');
INSERT INTO Belrator_StoreDeliveryApplyBody(BillID, PTypeID, Qty) VALUES ('SA1', 'P1', 3), ('SA1', 'P2', 4);
INSERT INTO Belrator_StoreDelivery(BillID, BillCode, BillDate, KTypeID, ApplyBillID) VALUES ('SD1', 'PS-1', '2024-05-06', 'K1', 'SA1');
INSERT INTO Belrator_StoreDeliveryBody(BillID, PTypeID, Qty) VALUES ('SD1', 'P1', 3);
INSERT INTO PTypeStock(PTypeID, KTypeID, Qty, CostPrice) VALUES ('P1', 'K1', 10, 2), ('P1', 'K2', 30, 4), ('P2', 'K1', 0, 9);
INSERT INTO viw_BelratorBill(单据编号ID, 摘要) VALUES ('V1', 'old');");
        }

        public string Conn
        {
            get { return string.Format(CommonData.DBCon, DbName); }
        }

        public DataTable Query(string sql)
        {
            return SqlHelper.ExecuteTable(Conn, CommandType.Text, sql);
        }

        /// <summary>
        /// The result class of a reply, and its data when it is a table.
        /// </summary>
        public static DataTable Rows(HashObject reply, string result = "success")
        {
            Assert.Equal(result, reply["Abonded"]);
            return reply["DateTime"] as DataTable;
        }
    }

    [CollectionDefinition("PhoneAccount")]
    public class PhoneAccountCollection : ICollectionFixture<PhoneAccountFixture>
    {
    }
}
