/*
 * Reads store delivery requests and store deliveries as bill lists, heads and bodies for the phone
 * interface. It also records a store's acceptance of a delivery, reports weighted stock cost
 * prices, and edits the summary and attachments of account bills. Each method opens its own
 * context from GetPhoneDbContext, runs parameterized SQL and disposes the context on return, so
 * calls share no state. Lists take a date window, heads and bodies are looked up by a BillID taken
 * from those rows, and the submit methods return how many bills they touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 门店配送验收状态 CheckState：0 未验收，1 已验收
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 配送及门店配送要货申请

        public DataTable GetStoreDeliveryApplyOfBillList(GetStoreDeliveryApplyOfBillListModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Keeps a half-open window: BillDate on or after DayBegin of BeginDate and
                // strictly before DayAfter of EndDate, newest first.
                return DB.ExecuteDataTable("SELECT * FROM Belrator_StoreDeliveryApply WHERE BillDate >= @BeginDate AND BillDate < @EndDate ORDER BY BillDate DESC",
                    new { BeginDate = DayBegin(model.BeginDate), EndDate = DayAfter(model.EndDate) });
            }
        }

        public DataTable GetStoreDeliveryApplyOfBillHead(GetStoreDeliveryApplyOfBillHeadModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Returns every column of the matching request. An unknown BillID gives an empty
                // table, not an error.
                return DB.ExecuteDataTable("SELECT * FROM Belrator_StoreDeliveryApply WHERE BillID = @BillID", new { BillID = model.BillID });
            }
        }

        public DataTable GetStoreDeliveryApplyOfBillBody(GetStoreDeliveryApplyOfBillBodyModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Only product ID, name and quantity are returned, ordered by PTypeID so the rows
                // keep a stable order.
                return DB.ExecuteDataTable("SELECT PTypeID, PTypeName, Qty FROM Belrator_StoreDeliveryApplyBody WHERE BillID = @BillID ORDER BY PTypeID", new { BillID = model.BillID });
            }
        }

        #endregion

        #region 门店配送

        public DataTable GetStoreDeliveryOfBillList(GetStoreDeliveryOfBillList model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Uses the same date window as the request list, against the delivery table
                // instead.
                return DB.ExecuteDataTable("SELECT * FROM Belrator_StoreDelivery WHERE BillDate >= @BeginDate AND BillDate < @EndDate ORDER BY BillDate DESC",
                    new { BeginDate = DayBegin(model.BeginDate), EndDate = DayAfter(model.EndDate) });
            }
        }

        public DataTable GetStoreDeliveryOfBillHead(GetStoreDeliveryOfBillHead model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable("SELECT * FROM Belrator_StoreDelivery WHERE BillID = @BillID", new { BillID = model.BillID });
            }
        }

        public DataTable GetStoreDeliveryOfBillBody(GetStoreDeliveryOfBillBody model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Has the same column set and ordering as the request body, read from the delivery
                // body table.
                return DB.ExecuteDataTable("SELECT PTypeID, PTypeName, Qty FROM Belrator_StoreDeliveryBody WHERE BillID = @BillID ORDER BY PTypeID", new { BillID = model.BillID });
            }
        }

        /// <summary>
        /// 门店验收：单据标记为已验收，记下验收人、时间及说明
        /// </summary>
        /// <returns>验收的单据数，单据不存在时为0</returns>
        public int SubmitStoreDeliveryBillCheck(SubmitStoreDeliveryBillCheck model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Sets CheckState to 1 with the caller as checker and the database server clock as
                // CheckDate. Calling it again for the same bill overwrites checker, time and
                // comment. A null comment is stored as an empty string.
                return DB.Execute("UPDATE Belrator_StoreDelivery SET CheckState = 1, CheckUserID = @CheckUserID, CheckDate = GETDATE(), CheckComment = @CheckComment WHERE BillID = @BillID",
                    new { CheckUserID = model.personid, CheckComment = model.CheckComment ?? string.Empty, BillID = model.BillID });
            }
        }

        #endregion

        #region 商品成本价

        /// <summary>
        /// 商品成本价：各仓库库存按数量加权的成本单价，按商品ID排序
        /// </summary>
        public DataTable GetPTypeStockCostPrice(PGetPTypeStockCostPrice model)
        {
            // Groups stock rows by product and divides total cost by total quantity. For example,
            // 10 units at 2.0 and 30 at 3.0 give (20 + 90) / 40 = 2.75. A product whose quantities
            // sum to zero reports cost 0 instead of dividing by zero. Multiplying by 1.0 keeps the
            // division from being an integer one.
            using (DbContext DB = GetPhoneDbContext())
            {
                // Dapper 把集合参数展开为 IN 列表
                return DB.ExecuteDataTable(@"SELECT PTypeID, SUM(Qty) AS Qty,
                                             CASE WHEN SUM(Qty) = 0 THEN 0 ELSE SUM(Qty * CostPrice) * 1.0 / SUM(Qty) END AS CostPrice
                                             FROM PTypeStock WHERE PTypeID IN @PTypeIDList
                                             GROUP BY PTypeID ORDER BY PTypeID", new { PTypeIDList = model.PTypeIDList });
            }
        }

        #endregion

        #region 经营历程单据

        /// <summary>
        /// 修改单据表头的摘要和附加说明
        /// </summary>
        /// <returns>修改的单据数，单据不存在时为0</returns>
        public int SubmitEditBillSummaryByAccountBill(EditBillSummaryByAccountBill model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Updates through the view viw_BelratorBill rather than a base table. A null
                // summary or comment is stored as an empty string.
                return DB.Execute("UPDATE viw_BelratorBill SET 摘要 = @Summary, 附加说明 = @Comment WHERE 单据编号ID = @BillID",
                    new { Summary = model.Summary ?? string.Empty, Comment = model.Comment ?? string.Empty, BillID = model.BillID });
            }
        }

        /// <summary>
        /// 以传入的附件替换单据原有附件
        /// </summary>
        /// <returns>单据不存在时为0，否则为1</returns>
        public int SubmitEditBillAccessoryByAccountBill(EditBillAccessoryByAccountBill model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Checks first that the bill exists, so no attachment rows are written for an
                // unknown BillID.
                DataTable bill = DB.ExecuteDataTable("SELECT 单据编号ID FROM viw_BelratorBill WHERE 单据编号ID = @BillID", new { BillID = model.BillID });
                if (bill.Rows.Count == 0)
                {
                    return 0;
                }
                // Deletes all existing attachments before inserting, so the call replaces rather
                // than appends. A null AccessoryList leaves the bill with no attachments.
                DB.Execute("DELETE FROM Belrator_BillAccessory WHERE BillID = @BillID", new { BillID = model.BillID });
                foreach (Model.Web_Query.AccessoryListModel accessory in model.AccessoryList ?? new List<Model.Web_Query.AccessoryListModel>())
                {
                    // Each attachment keeps the RowNum, file name and base64 image text the caller
                    // gave it.
                    DB.Execute("INSERT INTO Belrator_BillAccessory (BillID, RowNum, FileName, ImageBase64) VALUES (@BillID, @RowNum, @FileName, @ImageBase64)",
                        new { BillID = model.BillID, RowNum = accessory.RowNum, FileName = accessory.FileName, ImageBase64 = accessory.ImageBase64 });
                }
                // Returns 1 whenever the bill exists, even when no attachments were supplied.
                return 1;
            }
        }

        #endregion
    }
}
