/*
 * Checks a dispatch give-back submission, passes its bill list to the interface object chosen by
 * the submitting person, and wraps the returned count in a public result object. An empty list and
 * any exception each become an error result with its own code, so nothing is thrown to the caller.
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
    /// 单据提交
    /// </summary>
    public class SubmitBill : BaseInterfaceBLL
    {
        public SubmitBill()
        {
        }

        /// <summary>
        /// 配送：提交配送直接还货单据数据（无需还货）
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitDispatchGiveBackBillList(SubmitDispatchGiveBackBillList model)
        {
            try
            {
                // A null or empty bill list is rejected before any person lookup or database work,
                // with sys003 passed in both code positions.
                if (model.BillList == null || model.BillList.Count == 0)
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // The count decides the outcome: 0 gives noData with data "0", and 3 gives success
                // with data "3".
                int count = bpi.SubmitDispatchGiveBackBillList(model);

                // 没有对应单据时不写入任何数据，返回无数据
                return PublicMethod.GetPublicData(count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", count.ToString());
            }
            catch (Exception e)
            {
                // Any exception, from the lookup or the submission, is logged with its full text
                // and turned into an sys011 error result instead of being rethrown.
                LogHelper.Error("SubmitDispatchGiveBackBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
