/*
 * Backs the mobile delivery assistant: stopping deliveries, listing finished bills, finding cars
 * with spare room, recording and reporting goods given back, team lookups and per-employee
 * delivery rates. Every method opens a new SQL Server context from GetPhoneDbContext, runs
 * parameterized SQL and disposes the context when its using block ends. Date filters are half-open
 * day ranges from DayBegin and DayAfter, which the approval part also uses. Write methods return
 * summed affected-row counts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 配送单状态 DispatchState：0 待配送，1 配送中，2 已送达，3 下次配送
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 配送助手

        /// <summary>
        /// 提交操作下次配送：勾选的单据停止本次配送，记下原因及备注
        /// </summary>
        /// <returns>停止配送的单据数</returns>
        public int SubmitDispatchStop(SubmitDispatchStop model)
        {
            int count = 0;
            using (DbContext DB = GetPhoneDbContext())
            {
                foreach (Model.Web_Query.CheckedDispatchBillModel bill in model.CheckData)
                {
                    // Each checked bill is matched on both Vchcode and BillType and set to state
                    // 3. The count can exceed the number of checked bills when several rows share
                    // a pair, and a pair with no row adds 0. A null reason or comment is stored as
                    // an empty string.
                    count += DB.Execute(@"UPDATE Belrator_DispatchBill SET DispatchState = 3, StopReason = @Reason, StopComment = @Comment
                                          WHERE Vchcode = @Vchcode AND BillType = @BillType",
                        new { Reason = model.Reason ?? string.Empty, Comment = model.Comment ?? string.Empty, Vchcode = bill.Vchcode, BillType = bill.BillType });
                }
            }
            return count;
        }

        /// <summary>
        /// 车辆一天内配送完成的单据
        /// </summary>
        public DataTable GetCarDispatchFinishBillList(CarDispatchFinishBillListModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Giving the same DispatchDate to DayBegin and DayAfter limits FinishDate to that
                // one day, and only delivered bills (state 2) are listed.
                return DB.ExecuteDataTable(@"SELECT Vchcode, BillType, BillCode, BillDate, BTypeID, DispatchUserID, FinishDate
                                             FROM Belrator_DispatchBill
                                             WHERE CarID = @CarID AND DispatchState = 2 AND FinishDate >= @BeginDate AND FinishDate < @EndDate
                                             ORDER BY FinishDate",
                    new { CarID = model.CarID, BeginDate = DayBegin(model.DispatchDate), EndDate = DayAfter(model.DispatchDate) });
            }
        }

        /// <summary>
        /// 配送车辆：车辆容量减去配送中单据的方数和重量后，仍能装下所选方数和重量的车辆
        /// </summary>
        public DataTable GetDispatchCarInfo(GetDispatchCarInfoModel model)
        {
            // An empty Volume or Weight becomes 0, which keeps every car whose remaining room is
            // not negative. Non-numeric text makes Convert.ToDecimal throw before any query runs.
            decimal volume = string.IsNullOrEmpty(model.Volume) ? 0 : Convert.ToDecimal(model.Volume);
            decimal weight = string.IsNullOrEmpty(model.Weight) ? 0 : Convert.ToDecimal(model.Weight);
            using (DbContext DB = GetPhoneDbContext())
            {
                // State 1 sits in the join condition rather than in WHERE, so cars with nothing in
                // transit still appear, with ISNULL loads of 0. Example: a car of volume 10
                // carrying bills of 3 and 4 has 3 left, so it is listed for a request of 2.5 but
                // not for one of 4. Weight is checked the same way.
                return DB.ExecuteDataTable(@"SELECT c.CarID, c.CarNumber, c.DriverName, c.Volume, c.Weight,
                                             ISNULL(SUM(b.Volume), 0) AS LoadVolume, ISNULL(SUM(b.Weight), 0) AS LoadWeight
                                             FROM Belrator_Car c LEFT JOIN Belrator_DispatchBill b ON b.CarID = c.CarID AND b.DispatchState = 1
                                             GROUP BY c.CarID, c.CarNumber, c.DriverName, c.Volume, c.Weight
                                             HAVING c.Volume - ISNULL(SUM(b.Volume), 0) >= @Volume AND c.Weight - ISNULL(SUM(b.Weight), 0) >= @Weight
                                             ORDER BY c.CarID",
                    new { Volume = volume, Weight = weight });
            }
        }

        /// <summary>
        /// 还货初始化：配送员在日期内还货商品的数量汇总
        /// </summary>
        public DataTable GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Sums Qty per product over the user's give-back bills dated from the begin day's
                // midnight up to the midnight after the end day.
                return DB.ExecuteDataTable(@"SELECT b.PTypeID, b.PTypeName, SUM(b.Qty) AS Qty
                                             FROM Belrator_DispatchGiveBack a INNER JOIN Belrator_DispatchGiveBackPType b ON b.GiveBackID = a.GiveBackID
                                             WHERE a.DeliveryUserID = @DeliveryUserID AND a.GiveBackDate >= @BeginDate AND a.GiveBackDate < @EndDate
                                             GROUP BY b.PTypeID, b.PTypeName
                                             ORDER BY b.PTypeID",
                    new { DeliveryUserID = model.DeliveryUserID, BeginDate = DayBegin(model.GiveBackBeginDate), EndDate = DayAfter(model.GiveBackEndDate) });
            }
        }

        /// <summary>
        /// 提交配送直接还货单据：每张配送单一张还货单，配送员为提交人
        /// </summary>
        /// <returns>保存的还货单数，没有对应配送单的不保存</returns>
        public int SubmitDispatchGiveBackBillList(SubmitDispatchGiveBackBillList model)
        {
            int count = 0;
            using (DbContext DB = GetPhoneDbContext())
            {
                foreach (DispatchGiveBackBill bill in model.BillList)
                {
                    // The key is made here so the header and its product lines can share it
                    // without reading anything back.
                    string giveBackID = Guid.NewGuid().ToString();
                    // INSERT with SELECT and WHERE EXISTS writes the header only when a dispatch
                    // bill with this Vchcode exists, so ret is 1 or 0. GiveBackDate comes from the
                    // server clock.
                    int ret = DB.Execute(@"INSERT INTO Belrator_DispatchGiveBack (GiveBackID, Vchcode, BTypeID, DeliveryUserID, GiveBackDate)
                                           SELECT @GiveBackID, @Vchcode, @BTypeID, @DeliveryUserID, GETDATE()
                                           WHERE EXISTS (SELECT 1 FROM Belrator_DispatchBill WHERE Vchcode = @Vchcode)",
                        new { GiveBackID = giveBackID, Vchcode = bill.Vchcode, BTypeID = bill.BTypeID ?? string.Empty, DeliveryUserID = model.personid });
                    // With no saved header, no product lines are written. A header saved without a
                    // product list is still counted.
                    if (ret == 0 || bill.PTypeList == null)
                    {
                        count += ret;
                        continue;
                    }
                    foreach (DispatchGiveBackPType ptype in bill.PTypeList)
                    {
                        // Product line results are not added, so count reflects saved headers
                        // only.
                        DB.Execute(@"INSERT INTO Belrator_DispatchGiveBackPType (GiveBackID, PTypeID, PTypeName, Qty) VALUES (@GiveBackID, @PTypeID, @PTypeName, @Qty)",
                            new { GiveBackID = giveBackID, PTypeID = ptype.PTypeID, PTypeName = ptype.PTypeName ?? string.Empty, Qty = ptype.Qty });
                    }
                    count += ret;
                }
            }
            return count;
        }

        /// <summary>
        /// 还货列表：提交人在日期内的还货单
        /// </summary>
        public DataTable GetDispatchGiveBackIndex(GetDispatchGiveBackIndexModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // The LEFT JOIN keeps a give-back whose dispatch bill is missing, showing a NULL
                // BillCode.
                return DB.ExecuteDataTable(@"SELECT a.GiveBackID, a.Vchcode, d.BillCode, a.BTypeID, a.GiveBackDate
                                             FROM Belrator_DispatchGiveBack a LEFT JOIN Belrator_DispatchBill d ON d.Vchcode = a.Vchcode
                                             WHERE a.DeliveryUserID = @DeliveryUserID AND a.GiveBackDate >= @BeginDate AND a.GiveBackDate < @EndDate
                                             ORDER BY a.GiveBackDate DESC",
                    new { DeliveryUserID = model.personid, BeginDate = DayBegin(model.GiveBackBeginDate), EndDate = DayAfter(model.GiveBackEndDate) });
            }
        }

        /// <summary>
        /// 还货单的商品明细
        /// </summary>
        public DataTable GetDispatchGiveBackPTypeBody(GetDispatchGiveBackPTypeBodyModel model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable("SELECT PTypeID, PTypeName, Qty FROM Belrator_DispatchGiveBackPType WHERE GiveBackID = @GiveBackID ORDER BY PTypeID",
                    new { GiveBackID = model.GiveBackID });
            }
        }

        /// <summary>
        /// 配送组成员；没有分组ID时为指定的调度人
        /// </summary>
        public DataTable GetDispatchTeamUser(DispatchTeamUser model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // With a team ID, all of its members are returned. Otherwise the lookup uses the
                // dispatcher's own UserID and returns that person's membership rows.
                if (!string.IsNullOrEmpty(model.TeamID))
                {
                    return DB.ExecuteDataTable("SELECT TeamID, UserID, UserName FROM Belrator_DispatchTeamUser WHERE TeamID = @TeamID ORDER BY UserID", new { TeamID = model.TeamID });
                }
                return DB.ExecuteDataTable("SELECT TeamID, UserID, UserName FROM Belrator_DispatchTeamUser WHERE UserID = @UserID", new { UserID = model.DispatchUser });
            }
        }

        /// <summary>
        /// 配送单表身商品明细
        /// </summary>
        public DataTable GetDispatchBillCourse(GetDispatchBillCourse model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable(@"SELECT AutoID, BillType, BillID, PTypeID, Qty
                                             FROM Belrator_DispatchBillBodyDetail WHERE BillType = @BillType AND BillID = @BillID ORDER BY PTypeID",
                    new { BillType = model.BillType, BillID = model.BillID });
            }
        }

        /// <summary>
        /// 职员配送送达率：日期内分配给每个职员的单据数、送达数、下次配送数及送达率（%）
        /// </summary>
        public DataTable GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // A null or empty DispatchUserID becomes '' and matches every user. COUNT(1) is at
                // least 1 in each group, so the division never divides by zero, and 100.0 forces a
                // decimal result. Example: 8 bills with 6 delivered give FinishQty 6 and
                // Percentage 75.0.
                return DB.ExecuteDataTable(@"SELECT DispatchUserID, COUNT(1) AS BillQty,
                                             SUM(CASE WHEN DispatchState = 2 THEN 1 ELSE 0 END) AS FinishQty,
                                             SUM(CASE WHEN DispatchState = 3 THEN 1 ELSE 0 END) AS StopQty,
                                             SUM(CASE WHEN DispatchState = 2 THEN 1 ELSE 0 END) * 100.0 / COUNT(1) AS Percentage
                                             FROM Belrator_DispatchBill
                                             WHERE DispatchDate >= @BeginDate AND DispatchDate < @EndDate AND (@DispatchUserID = '' OR DispatchUserID = @DispatchUserID)
                                             GROUP BY DispatchUserID
                                             ORDER BY DispatchUserID",
                    new { BeginDate = DayBegin(model.DispatchDate_Begin), EndDate = DayAfter(model.DispatchDate_End), DispatchUserID = model.DispatchUserID ?? string.Empty });
            }
        }

        /// <summary>
        /// 职员配送送达率单据列表：日期内分配给该职员的单据
        /// </summary>
        public DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                // Unlike the summary query, this one has no empty-means-all case: only rows of the
                // given user are returned.
                return DB.ExecuteDataTable(@"SELECT Vchcode, BillType, BillCode, BillDate, BTypeID, CarID, DispatchDate, DispatchState, FinishDate, StopReason, StopComment
                                             FROM Belrator_DispatchBill
                                             WHERE DispatchUserID = @DispatchUserID AND DispatchDate >= @BeginDate AND DispatchDate < @EndDate
                                             ORDER BY DispatchDate, Vchcode",
                    new { DispatchUserID = model.DispatchUserID, BeginDate = DayBegin(model.DispatchDate_Begin), EndDate = DayAfter(model.DispatchDate_End) });
            }
        }

        /// <summary>
        /// 打开当前账套数据库（DbName 由业务层按登录人员设置）
        /// </summary>
        private DbContext GetPhoneDbContext()
        {
            // CommonData.DBCon is used as a format string with DbName placed at {0}. Each call
            // makes a new context that the caller disposes, as every method here does with using.
            return new DbContext(string.Format(CommonData.DBCon, DbName), typeof(SqlClientFactory));
        }

        /// <summary>
        /// 日期条件的开始：当天零点
        /// </summary>
        private static string DayBegin(string date)
        {
            // Keeps only the date part. Convert.ToDateTime throws FormatException on unparsable
            // text and gives DateTime.MinValue for null.
            return Convert.ToDateTime(date).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 日期条件的结束：次日零点（不含）
        /// </summary>
        private static string DayAfter(string date)
        {
            // The following day serves as an exclusive upper bound, so any time on the end day
            // still matches the < comparison.
            return Convert.ToDateTime(date).AddDays(1).ToString("yyyy-MM-dd");
        }

        #endregion
    }
}
