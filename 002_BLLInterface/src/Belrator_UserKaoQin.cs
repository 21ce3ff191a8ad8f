/*
 * Serves three read-only queries over workflow approval bills: the bills a person submitted, the
 * bills a person approves, and the status and approval steps of one bill. Each method checks its
 * required model fields first and answers sys003 when one is missing. It then obtains a
 * BasePhoneInterface from GetPesonid using the model's personid, runs the query of the same name
 * on it, and wraps the resulting DataTable with PublicMethod.GetPublicData. An empty table becomes
 * the noData result rather than an error, and any exception is logged and turned into a msg_Error
 * result carrying sys011.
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
    /// 流程审批
    /// </summary>
    public class Belrator_UserKaoQin : BaseInterfaceBLL
    {
        public Belrator_UserKaoQin()
        {
        }

        /// <summary>
        /// 获取我发起的流程审批单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetMySubmitWorkflowBillList(WorkflowRequestModel model)
        {
            try
            {
                // Both bounds are required. A whitespace-only string passes this check, and the
                // dates are not parsed here, so their format is left to the query behind bpi. A
                // null model throws on this line and ends in the catch below with sys011 instead
                // of sys003.
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetMySubmitWorkflowBillList(model);

                // The row count chooses the status: 0 rows gives noData and 1 or more gives
                // success. The table is passed as the payload either way, so a caller always
                // receives a table when no exception occurred.
                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                // The full exception text goes only to the log; the caller sees just the fixed
                // sys011 code, passed in both code arguments.
                LogHelper.Error("GetMySubmitWorkflowBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 获取我审批的流程审批单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetMyApprovalWorkflowBillList(WorkflowRequestModel model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetMyApprovalWorkflowBillList(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetMyApprovalWorkflowBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 获取流程审批单据状态：单据状态及各审批步骤
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetWorkflowBillStatus(BillStatusRequestModel model)
        {
            try
            {
                // Only BillID is checked; personid is handed to GetPesonid without any check of
                // its own.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetWorkflowBillStatus(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetWorkflowBillStatus error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
