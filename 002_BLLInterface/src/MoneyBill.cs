/*
 * Serves read-only queries for expense approval bills: the bills a person submitted, the bills a
 * person approves, and the status and approval steps of one bill. Each method requires its key
 * fields and gets a BasePhoneInterface from GetPesonid(model.personid). It then runs the query of
 * the same name and wraps the DataTable with PublicMethod.GetPublicData as success or noData by
 * row count. Exceptions are logged under the method name and returned as msg_Error with sys011.
 */
using System;
using System.Data;

using Model;

using Model.JsonClass;

using DBUtility.PhoneInterface;
using DBUtility;


namespace BLL.Interface
{
    /// <summary>
    /// 费用审批
    /// </summary>
    public class MoneyBill : BaseInterfaceBLL
    {
        public MoneyBill()
        {
        }

        /// <summary>
        /// 获取我发起的费用审批单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetMySubmitMoneyBillList(CostApprovalRequestModel model)
        {
            try
            {
                // Both dates must be non-empty. Their order and format are not checked, so a range
                // with BeginDate after EndDate reaches the query unchanged.
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetMySubmitMoneyBillList(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetMySubmitMoneyBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 获取我审批的费用审批单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetMyApprovalMoneyBillList(CostApprovalRequestModel model)
        {
            try
            {
                // Uses the same request model and checks as the submitted list; only the backend
                // query called on bpi differs.
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetMyApprovalMoneyBillList(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetMyApprovalMoneyBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 获取费用审批单据状态：单据状态及各审批步骤
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetMoneyBillStatus(BillStatusRequestModel model)
        {
            try
            {
                // BillStatusRequestModel is also used by the workflow bill status query. Here only
                // BillID is checked, and personid is passed on without a check.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // A bill with no matching rows gives noData, so an unknown BillID is not reported
                // as an error.
                DataTable dt = bpi.GetMoneyBillStatus(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                // Only the log keeps the exception text; the caller gets the fixed sys011 code in
                // both code arguments.
                LogHelper.Error("GetMoneyBillStatus error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
