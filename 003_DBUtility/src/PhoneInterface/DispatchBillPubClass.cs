/*
 * Defines operation-type and lock-state constants for dispatch bills, and a helper that writes
 * course entries, body details, lock states and accounting write-backs. Each write goes to the
 * database of the department named by the model's DepNoID. Each method builds one parameterized
 * INSERT or UPDATE and passes it to the private Execute, which opens a context for that department
 * and reports whether any row changed. No state is kept between calls.
 */
using System;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 配送单据消息操作类型
    /// </summary>
    public static class Belrator_DispatchBillMessageOpType
    {
        /// <summary>
        /// 驳回
        /// </summary>
        public const string TYPE_OF_REJECT = "REJECT";
        /// <summary>
        /// 补充
        /// </summary>
        public const string TYPE_OF_SUPPLEMENT = "SUPPLEMENT";
    }

    /// <summary>
    /// 配送单据锁定状态
    /// </summary>
    public static class Belrator_DispatchBillLockStatus
    {
        /// <summary>
        /// The values are plain integers 0 and 1, so they can be cast for the int LockStatus of
        /// SubmitBillDispatchDataModel.
        /// </summary>
        public enum State
        {
            LOCK_OFF = 0,
            LOCK_ON = 1
        }
    }

    /// <summary>
    /// 配送单据公共处理：单据历程、表体明细、锁定状态与回写账务单据
    /// 均写入部门所在的数据库
    /// </summary>
    public class DispatchBillPubClass
    {
        #region 实体
        /// <summary>
        /// 配送步骤
        /// </summary>
        public static class Steps
        {
            /// <summary>
            /// 发货完成
            /// </summary>
            public const string STEP_5_DONE = "STEP_5_DONE";
        }

        /// <summary>
        /// 单据历程
        /// </summary>
        public class Belrator_DispatchBillCourse
        {
            public string DepNoID { get; set; }
            public string BillType { get; set; }
            public string BillID { get; set; }
            public string OpType { get; set; }
            public string NowStepName { get; set; }
            public string Remarks { get; set; }
            public string NowStepUser { get; set; }
            public string NowStepDepNo { get; set; }
            /// <summary>
            /// Stored exactly as given; the insert does not fill in the current time.
            /// </summary>
            public DateTime NowStepDate { get; set; }
            public string BekUsedFlag { get; set; }
        }

        /// <summary>
        /// 发货通知单表体明细
        /// </summary>
        public class Belrator_DispatchBillBodyDetail
        {
            public string DepNoID { get; set; }
            public string AutoID { get; set; }
            public string BillType { get; set; }
            public string BillID { get; set; }
        }

        /// <summary>
        /// 单据锁定状态
        /// </summary>
        public class SubmitBillDispatchDataModel
        {
            public string DepNoID { get; set; }
            public string AutoID { get; set; }
            public string BillType { get; set; }
            public string BillID { get; set; }
            /// <summary>
            /// Written as is into Belrator_DispatchBill.LockStatus; no range check is made here.
            /// </summary>
            public int LockStatus { get; set; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 记录单据历程
        /// </summary>
        public bool Belrator_DispatchBillCourse_Set(Belrator_DispatchBillCourse m)
        {
            string sql = @"INSERT INTO Belrator_DispatchBillCourse(DepNoID,BillType,BillID,OpType,NowStepName,Remarks,NowStepUser,NowStepDepNo,NowStepDate,BekUsedFlag)
                           VALUES(@DepNoID,@BillType,@BillID,@OpType,@NowStepName,@Remarks,@NowStepUser,@NowStepDepNo,@NowStepDate,@BekUsedFlag)";
            // DepNoID serves both as a stored column and as the selector of the target database.
            return Execute(m.DepNoID, sql, m);
        }

        /// <summary>
        /// 由发货单表体生成明细
        /// </summary>
        public bool Belrator_DispatchBillBodyDetail_Set(Belrator_DispatchBillBodyDetail m)
        {
            // Copies every body row with the same BillType and BillID, stamping each copy with the
            // given AutoID. DepNoID only picks the database here. A bill with no body rows inserts
            // nothing, so the method returns false.
            string sql = @"INSERT INTO Belrator_DispatchBillBodyDetail(AutoID,BillType,BillID,PTypeID,Qty)
                           SELECT @AutoID,@BillType,@BillID,PTypeID,Qty FROM Belrator_DispatchBillBody WHERE BillType=@BillType AND BillID=@BillID";
            return Execute(m.DepNoID, sql, m);
        }

        /// <summary>
        /// 设置单据锁定状态
        /// </summary>
        public bool SetLockStatus(SubmitBillDispatchDataModel m)
        {
            // Returns false when no bill matches BillType and BillID.
            string sql = "UPDATE Belrator_DispatchBill SET LockStatus=@LockStatus WHERE BillType=@BillType AND BillID=@BillID";
            return Execute(m.DepNoID, sql, m);
        }

        /// <summary>
        /// 分店配送回写账务单据
        /// </summary>
        public bool DispatchWriteGraspBillBySubBtype(Model.JsonClass.DispatchWriteGraspBillModel m)
        {
            string sql = @"INSERT INTO Belrator_DispatchGraspBill(AutoID,DepNoID,FH_TXB,BillClass,BillID,DepNoID_RCV)
                           VALUES(@AutoID,@DepNoID,@FH_TXB,@BillClass,@BillID,@DepNoID_RCV)";
            // DepNoID chooses the database the record goes to, while DepNoID_RCV is only stored.
            return Execute(m.DepNoID, sql, m);
        }

        private static bool Execute(string DepNoID, string sql, object param)
        {
            using (DbContext DB = DBUtilityInstance.GetRuntimeInstance().GetDbContext(DepNoID))
            {
                // Returns true when at least one row was affected. The context is disposed before
                // the result returns, and any exception from opening or executing reaches the
                // caller.
                return DB.Execute(sql, param) > 0;
            }
        }
        #endregion
    }
}
