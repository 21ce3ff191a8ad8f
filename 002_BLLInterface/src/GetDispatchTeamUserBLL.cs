/*
 * Handles delivery-assistant requests: a write that marks bills for the next delivery, reports of
 * goods to give back, the give-back list and its goods lines, lookup of delivery staff by team or
 * by user, and delivery-rate reports per employee and per employee's bills. Each method checks its
 * required model fields and answers sys003 when one is missing. It then gets a BasePhoneInterface
 * from GetPesonid(model.personid) and calls the method of the same name. Table results are
 * returned as success or noData by row count. The single write returns its count as text, and any
 * exception is logged and mapped to msg_Error with sys011.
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
    /// 配送助手：配送组、下次配送、还货及送达率
    /// </summary>
    public class GetDispatchTeamUserBLL : BaseInterfaceBLL
    {
        public GetDispatchTeamUserBLL()
        {
        }

        /// <summary>
        /// 提交操作下次配送
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitDispatchStop(SubmitDispatchStop model)
        {
            try
            {
                // CheckData must be a non-null list with at least one entry. The null test comes
                // first, so Count is never read on null. The entries themselves are not inspected
                // here.
                if (model.CheckData == null || model.CheckData.Count == 0)
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // Example: if the backend reports 4 rows written, the reply is success with "4";
                // if none are written, it is noData with "0".
                int count = bpi.SubmitDispatchStop(model);

                // 没有对应单据时不写入任何数据，返回无数据
                return PublicMethod.GetPublicData(count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", count.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Error("SubmitDispatchStop error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送：还货初始化，配送员在日期内应还商品的汇总
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel model)
        {
            try
            {
                // Unlike GetDispatchGiveBackIndex, this report also requires DeliveryUserID. If
                // any one of the three fields is empty, the result is sys003.
                if (string.IsNullOrEmpty(model.GiveBackBeginDate) || string.IsNullOrEmpty(model.GiveBackEndDate) || string.IsNullOrEmpty(model.DeliveryUserID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchGiveBackGoodsReport(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchGiveBackGoodsReport error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送：收商品_还货列表页
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchGiveBackIndex(GetDispatchGiveBackIndexModel model)
        {
            try
            {
                // Only the date range is required; DeliveryUserID is not checked in this method.
                if (string.IsNullOrEmpty(model.GiveBackBeginDate) || string.IsNullOrEmpty(model.GiveBackEndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchGiveBackIndex(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchGiveBackIndex error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送：收商品_还货交易列
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchGiveBackPTypeBody(GetDispatchGiveBackPTypeBodyModel model)
        {
            try
            {
                // GiveBackID is the only field checked before the goods lines are queried.
                if (string.IsNullOrEmpty(model.GiveBackID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchGiveBackPTypeBody(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchGiveBackPTypeBody error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 获取配送员或配送组成员：传分组ID时返回该组成员，否则返回指定的调度人
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchTeamUser(DispatchTeamUser model)
        {
            try
            {
                // The && rejects the call only when both fields are empty. TeamID "" with
                // DispatchUser "u1" passes, as does TeamID "t1" alone. Which field wins when both
                // are set is decided by the backend query, not here.
                if (string.IsNullOrEmpty(model.TeamID) && string.IsNullOrEmpty(model.DispatchUser))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchTeamUser(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchTeamUser error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 职员配送送达率报表：每个职员的分配单据数、送达单据数及送达率
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchPercentageByEmployee(GetDispatchPercentageByEmployee model)
        {
            try
            {
                // Both report dates are required; DispatchUserID is not checked for the
                // per-employee report.
                if (string.IsNullOrEmpty(model.DispatchDate_Begin) || string.IsNullOrEmpty(model.DispatchDate_End))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchPercentageByEmployee(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchPercentageByEmployee error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 职员配送送达率单据列表：一个职员在日期内分配的单据
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            try
            {
                // Reuses the GetDispatchPercentageByEmployee model type but also requires
                // DispatchUserID. A request built for the employee report without that field is
                // rejected here with sys003.
                if (string.IsNullOrEmpty(model.DispatchDate_Begin) || string.IsNullOrEmpty(model.DispatchDate_End) || string.IsNullOrEmpty(model.DispatchUserID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchPercentageBillList(model);

                // An employee with no bills in the range gives 0 rows and noData, not an error.
                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchPercentageBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
