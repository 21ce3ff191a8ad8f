/*
 * Exposes delivery queries and one write for the phone client: a car's completed bills on a day,
 * cars with room for selected bills, store delivery-apply bills, store delivery bills, and
 * submission of a store delivery check. Each method except GetDispatchCarInfo first rejects the
 * call with sys003 when a key model field is empty. Every method gets a BasePhoneInterface from
 * GetPesonid(model.personid), calls its method of the same name, and wraps the result with
 * PublicMethod.GetPublicData. Queries return their DataTable as success or noData by row count,
 * while the submit returns an affected count as text. Exceptions are logged under the method name
 * and returned as msg_Error with sys011.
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
    /// 配送车辆、配送要货申请及门店配送
    /// </summary>
    public class GetBusinessInReport : BaseInterfaceBLL
    {
        public GetBusinessInReport()
        {
        }

        /// <summary>
        /// 配送：获取车辆一天配送完成的单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetCarDispatchFinishBillList(CarDispatchFinishBillListModel model)
        {
            try
            {
                // Both the car and the day are needed. An empty value in either returns sys003
                // before any backend object is obtained, so GetPesonid is never called for an
                // incomplete request.
                if (string.IsNullOrEmpty(model.CarID) || string.IsNullOrEmpty(model.DispatchDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // The model is passed over whole, so any fields on it beyond CarID and
                // DispatchDate take effect only in the query behind bpi.
                DataTable dt = bpi.GetCarDispatchFinishBillList(model);

                // Example: a car with no finished bills that day yields 0 rows and the noData
                // status, not an error; the empty table is still sent as the data.
                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetCarDispatchFinishBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送：获取配送车辆信息，剩余方数与重量能装下所选单据的车辆
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetDispatchCarInfo(GetDispatchCarInfoModel model)
        {
            // No field is checked here, so whatever the model carries goes straight to GetPesonid
            // and the backend query. A null model throws on model.personid and ends in the catch
            // with sys011.
            try
            {
                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetDispatchCarInfo(model);

                // Zero rows means no car row came back for the request, and it is reported as
                // noData rather than as msg_Error.
                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetDispatchCarInfo error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送要货申请：单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryApplyOfBillList(GetStoreDeliveryApplyOfBillListModel model)
        {
            try
            {
                // The date range is required but is neither parsed nor ordered here; a BeginDate
                // later than EndDate is passed on as is.
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryApplyOfBillList(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryApplyOfBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送要货申请：单据表头
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryApplyOfBillHead(GetStoreDeliveryApplyOfBillHeadModel model)
        {
            try
            {
                // Head and body come from separate methods, each keyed on BillID alone. An empty
                // BillID is rejected here before any query runs.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryApplyOfBillHead(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryApplyOfBillHead error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 配送要货申请：单据表身
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryApplyOfBillBody(GetStoreDeliveryApplyOfBillBodyModel model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryApplyOfBillBody(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryApplyOfBillBody error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 门店配送：单据列表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryOfBillList(GetStoreDeliveryOfBillList model)
        {
            try
            {
                // Same date rule as the apply list: only IsNullOrEmpty is tested, so whitespace
                // dates pass through to the backend.
                if (string.IsNullOrEmpty(model.BeginDate) || string.IsNullOrEmpty(model.EndDate))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryOfBillList(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryOfBillList error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 门店配送：单据表头
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryOfBillHead(GetStoreDeliveryOfBillHead model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryOfBillHead(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryOfBillHead error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 门店配送：单据表身
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetStoreDeliveryOfBillBody(GetStoreDeliveryOfBillBody model)
        {
            try
            {
                // An unknown but non-empty BillID is not an error here; it simply yields an empty
                // table and the noData status.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                DataTable dt = bpi.GetStoreDeliveryOfBillBody(model);

                return PublicMethod.GetPublicData(dt.Rows.Count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", dt);
            }
            catch (Exception e)
            {
                LogHelper.Error("GetStoreDeliveryOfBillBody error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }

        /// <summary>
        /// 门店配送：提交门店配送验收单据
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitStoreDeliveryBillCheck(SubmitStoreDeliveryBillCheck model)
        {
            try
            {
                // Only BillID is checked before the write; the rest of the model is passed to the
                // backend unchecked.
                if (string.IsNullOrEmpty(model.BillID))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys003, Model.sysdic._errCode.sys003, "");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                // The backend returns an int count rather than a table, and the reply sends it as
                // text. Example: a count of 2 returns success with the payload "2", a count of 0
                // returns noData with "0", and a negative count also falls to noData.
                int count = bpi.SubmitStoreDeliveryBillCheck(model);

                // 没有对应单据时不写入任何数据，返回无数据
                return PublicMethod.GetPublicData(count > 0 ? Model.sysdic._returnResult.success : Model.sysdic._returnResult.noData, "", "", count.ToString());
            }
            catch (Exception e)
            {
                // If the write throws, the caller gets only msg_Error and sys011, with no count,
                // and the details stay in the log.
                LogHelper.Error("SubmitStoreDeliveryBillCheck error", e.ToString());
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error, Model.sysdic._errCode.sys011, Model.sysdic._errCode.sys011, "");
            }
        }
    }
}
