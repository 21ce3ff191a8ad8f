/*
 * Accepts two edits to an existing business-history bill from the phone client: its head summary
 * and extra note, and its attachments. Both methods reject a missing BillID with sys003 and get a
 * BasePhoneInterface from GetPesonid(model.personid). Each then runs the matching write and
 * reports its int count as text, with success for a positive count and noData otherwise.
 * Exceptions are logged and returned as msg_Error with sys011.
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
    /// 经营历程单据
    /// </summary>
    public class GetGraspBillFiles : BaseInterfaceBLL
    {
        public GetGraspBillFiles()
        {
        }

        /// <summary>
        /// 提交编辑经营历程单据表头摘要和附加说明
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitEditBillSummaryByAccountBill(EditBillSummaryByAccountBill model)
        {
            try
            {
                // Only BillID is required. An empty summary or note on the model is not rejected
                // here and goes to the backend as is.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                int count = bpi.SubmitEditBillSummaryByAccountBill(model);

                // 没有对应单据时不写入任何数据，返回无数据
                return PublicMethod.GetPublicData(count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", count.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Error("SubmitEditBillSummaryByAccountBill error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 提交编辑经营历程单据附件：以传入的附件替换单据原有附件
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitEditBillAccessoryByAccountBill(EditBillAccessoryByAccountBill model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // Apart from BillID, the model goes to the backend unchecked, so the attachment
                // data it holds is not validated in this layer.
                int count = bpi.SubmitEditBillAccessoryByAccountBill(model);

                // 没有对应单据时不写入任何数据，返回无数据
                return PublicMethod.GetPublicData(count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", count.ToString());
            }
            catch (Exception e)
            {
                // A failed write is reported only as msg_Error with sys011; the caller gets no
                // count in that case.
                LogHelper.Error("SubmitEditBillAccessoryByAccountBill error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
