/*
 * Serves the approval screens for two bill kinds, cost bills and workflow bills. Each public
 * request is mapped onto one of three shared queries, passing that kind's fixed bill table and
 * approval table. Each query opens its own database context through GetPhoneDbContext. The
 * request's begin and end dates become a half-open range through DayBegin and DayAfter, which are
 * defined in the dispatch part of this class. Results come back as DataTables in display order.
 */
using System;
using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 审批单据状态 State、ApprovalState：0 审批中，1 已通过，2 已驳回
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        #region 费用审批表

        /// <summary>
        /// 我发起的费用审批单据
        /// </summary>
        public DataTable GetMySubmitMoneyBillList(CostApprovalRequestModel model)
        {
            return GetMySubmitApprovalBillList("Belrator_MoneyBill", model.personid, model.BeginDate, model.EndDate);
        }

        /// <summary>
        /// 我审批的费用审批单据
        /// </summary>
        public DataTable GetMyApprovalMoneyBillList(CostApprovalRequestModel model)
        {
            return GetMyApprovalBillList("Belrator_MoneyBill", "Belrator_MoneyBillApproval", model.personid, model.BeginDate, model.EndDate);
        }

        /// <summary>
        /// 费用审批单据状态
        /// </summary>
        public DataTable GetMoneyBillStatus(BillStatusRequestModel model)
        {
            return GetApprovalBillStatus("Belrator_MoneyBill", "Belrator_MoneyBillApproval", model.BillID);
        }

        #endregion

        #region 流程管理

        /// <summary>
        /// 我发起的流程审批单据
        /// </summary>
        public DataTable GetMySubmitWorkflowBillList(WorkflowRequestModel model)
        {
            return GetMySubmitApprovalBillList("Belrator_WorkflowBill", model.personid, model.BeginDate, model.EndDate);
        }

        /// <summary>
        /// 我审批的流程审批单据
        /// </summary>
        public DataTable GetMyApprovalWorkflowBillList(WorkflowRequestModel model)
        {
            return GetMyApprovalBillList("Belrator_WorkflowBill", "Belrator_WorkflowBillApproval", model.personid, model.BeginDate, model.EndDate);
        }

        /// <summary>
        /// 流程审批单据状态
        /// </summary>
        public DataTable GetWorkflowBillStatus(BillStatusRequestModel model)
        {
            return GetApprovalBillStatus("Belrator_WorkflowBill", "Belrator_WorkflowBillApproval", model.BillID);
        }

        #endregion

        #region 审批单据公共查询（表名为固定值，不取自请求）

        /// <summary>
        /// Lists bills submitted by the person, newest first. Ranges cover whole days: with the
        /// same begin and end date, the range runs from that day's midnight up to, but not
        /// including, the next midnight.
        /// </summary>
        private DataTable GetMySubmitApprovalBillList(string billTable, string personid, string beginDate, string endDate)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable("SELECT * FROM " + billTable + @" WHERE SubmitUserID = @UserID AND BillDate >= @BeginDate AND BillDate < @EndDate ORDER BY BillDate DESC",
                    new { UserID = personid, BeginDate = DayBegin(beginDate), EndDate = DayAfter(endDate) });
            }
        }

        /// <summary>
        /// The INNER JOIN lists a bill once for each approval row assigned to the person, together
        /// with that row's step, state, date and opinion. Bills with no such row are left out.
        /// </summary>
        private DataTable GetMyApprovalBillList(string billTable, string approvalTable, string personid, string beginDate, string endDate)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable("SELECT a.*, b.StepNo, b.ApprovalState, b.ApprovalDate, b.Opinion FROM " + billTable + " a INNER JOIN " + approvalTable + @" b ON b.BillID = a.BillID
                                           WHERE b.ApprovalUserID = @UserID AND a.BillDate >= @BeginDate AND a.BillDate < @EndDate ORDER BY a.BillDate DESC",
                    new { UserID = personid, BeginDate = DayBegin(beginDate), EndDate = DayAfter(endDate) });
            }
        }

        /// <summary>
        /// The LEFT JOIN keeps a bill that has no approval rows as one row whose step columns are
        /// NULL. An unknown BillID gives an empty table, and steps come back in StepNo order.
        /// </summary>
        private DataTable GetApprovalBillStatus(string billTable, string approvalTable, string billID)
        {
            using (DbContext DB = GetPhoneDbContext())
            {
                return DB.ExecuteDataTable("SELECT a.BillID, a.BillCode, a.State, b.StepNo, b.ApprovalUserID, b.ApprovalState, b.ApprovalDate, b.Opinion FROM " + billTable + " a LEFT JOIN " + approvalTable + @" b ON b.BillID = a.BillID
                                           WHERE a.BillID = @BillID ORDER BY b.StepNo",
                    new { BillID = billID });
            }
        }

        #endregion
    }
}
