/*
 * Returns the goods lines of a delivery bill to the mobile client. It validates the bill type and
 * id, then resolves the version-specific interface for the caller. It queries the lines and wraps
 * them in the standard mobile response.
 */
using System;
using System.Data;

using Model;

using Model.JsonClass;

using DBUtility.PhoneInterface;
using DBUtility;


namespace BLL.Interface
{
    public partial class BaseInterfaceBLL
    {
        #region 配送助手
        /// <summary>
        /// 获取配送单表身商品明细
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchBillCourse(GetDispatchBillCourse model)
        {
            try
            {
                // A missing bill type or bill id returns error sys003 before any database access.
                if (string.IsNullOrEmpty(model.BillType) || string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchBillCourse(model);

                // Any rows give success and none give noData; the table is returned either way as
                // the payload.
                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                // Any exception from the lookup or the query is logged with its stack trace and
                // reported to the client as sys011.
                LogHelper.Error("GetDispatchBillCourse error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
        #endregion
    }
}
