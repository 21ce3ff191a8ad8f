/*
 * Looks up stock cost prices for one or more product IDs. A null or empty PTypeIDList is rejected
 * with sys003. Otherwise the query runs through the BasePhoneInterface from
 * GetPesonid(model.personid), and the DataTable is wrapped as success or noData by row count. Any
 * exception is mapped to msg_Error with sys011.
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
    /// 库存报表
    /// </summary>
    public class GetStockReport : BaseInterfaceBLL
    {
        public GetStockReport()
        {
        }

        /// <summary>
        /// 获取商品成本价（支持批量）
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetPTypeStockCostPrice(PGetPTypeStockCostPrice model)
        {
            try
            {
                // The null test comes before Count, so an absent list returns sys003 rather than
                // throwing. Individual IDs in the list are not checked.
                if (model.PTypeIDList == null || model.PTypeIDList.Count == 0)
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetPTypeStockCostPrice(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetPTypeStockCostPrice error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
