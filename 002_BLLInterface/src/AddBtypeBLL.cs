/*
 * Serves phone-client requests about a business unit (商家): it checks whether the unit is set up,
 * returns image data, gathers workbench totals, builds a lending report and saves an unfinished
 * reason. Each public method first turns the request's personid into a BasePhoneInterface with
 * GetPesonid, then passes it with the request to a GraspBaseData query. The result is wrapped in a
 * HashObject, mostly through PublicMethod.GetPublicData as a result class, a message, a code and a
 * payload. Most methods catch every exception and return an error envelope instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Model;

using Model.JsonClass;

using DBUtility.PhoneInterface;
using DBUtility;


namespace BLL.Interface
{
    public partial class AddBtypeBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// Instance used only for the IsSuperUser access check; the other data calls go through
        /// static GraspBaseData methods.
        /// </summary>
        GraspBaseData gbd = new GraspBaseData();

        public AddBtypeBLL()
        {
        }

        public RALMEVEL.HashObject.HashObject GetData(LookBtypeImageRootObject UPback)
        {
            BasePhoneInterface bpi = GetPesonid(UPback.personid);
            RALMEVEL.HashObject.HashObject back = getphoneformat();
            // The table is serialized to JSON and stored under the "DateTime" key, with "Abonded"
            // set to success and "IsEmptyData" set to "1" even when the table has no rows.
            DataTable dt = GraspBaseData.LookBtypeImage(bpi, UPback);
            back["Abonded"] = Model.sysdic._returnResult.success;
            back["IsEmptyData"] = "1";
            back["ExceptionData"] = "";
            back["DateTime"] = JsonHelper.Instance.Serialize(dt);

            return back;

        }
        public string Trim(string zifu)
        {
            // Removes every occurrence of each character code listed, one Replace pass per code;
            // other characters are kept as they are. A null input throws.
            return zifu.Replace(Convert.ToChar(4311).ToString(), "").Replace(Convert.ToChar(3710).ToString(), "").Replace(Convert.ToChar(4314).ToString(), "").Replace(Convert.ToChar(4317).ToString(), "").Replace(Convert.ToChar(4320).ToString(), "").Replace(Convert.ToChar(4323).ToString(), "").Replace(Convert.ToChar(4326).ToString(), "").Replace(Convert.ToChar(4329).ToString(), "").Replace(Convert.ToChar(4332).ToString(), "").Replace(Convert.ToChar(4335).ToString(), "").Replace(Convert.ToChar(4338).ToString(), "").Replace(Convert.ToChar(4341).ToString(), "").Replace(Convert.ToChar(4344).ToString(), "").Replace(Convert.ToChar(4347).ToString(), "").Replace(Convert.ToChar(4352).ToString(), "").Replace(Convert.ToChar(4355).ToString(), "").Replace(Convert.ToChar(4358).ToString(), "").Replace(Convert.ToChar(4361).ToString(), "").Replace(Convert.ToChar(4364).ToString(), "").Replace(Convert.ToChar(4367).ToString(), "").Replace(Convert.ToChar(4370).ToString(), "").Replace(Convert.ToChar(4373).ToString(), "").Replace(Convert.ToChar(4376).ToString(), "").Replace(Convert.ToChar(4323).ToString(), "").Replace(Convert.ToChar(4379).ToString(), "").Replace(Convert.ToChar(4382).ToString(), "").Replace(Convert.ToChar(4355).ToString(), "").Replace(Convert.ToChar(4358).ToString(), "");
        }

        /// <summary>
        /// 查询对应单位是否已经开通了BSC
        /// </summary>
        /// <param name="back">传入参数实体</param>
        /// <returns>查询结果</returns>
        public RALMEVEL.HashObject.HashObject GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {
            BasePhoneInterface bpi = GetPesonid(back.personid);
            DataTable dt = GraspBaseData.GetCheckPhoneBType(bpi, back);
            Dictionary<string, object> dic = GetMdsq();

            string returnClass = "";
            string returnMsg = "";
            string msg = "";

            // The table is returned in both cases; only the result class differs, success when at
            // least one row exists and noData otherwise.
            if (dt.Rows.Count > 0)
            {
                returnClass = Model.sysdic._returnResult.success;
                returnMsg = "";
                msg = "";
            }
            else
            {
                returnClass = Model.sysdic._returnResult.noData;
                returnMsg = "";
                msg = "";
            }
            return PublicMethod.GetPublicData(returnClass,returnMsg,msg,dt);
        }

        /// <summary>
        /// 获取商家综合数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetWorkBenchBTypeColligateData(GetWorkBenchBTypeColligateDataObject model)
        {
            try
            {
                // An empty or null BTypeId is rejected with sys003 before any identity lookup or
                // database call.
                if (string.IsNullOrEmpty(model.BTypeId))
                {
                    return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error,Model.sysdic._errCode.sys003,Model.sysdic._errCode.sys003,"");
                }

                BasePhoneInterface bpi = GetPesonid(model.personid);
                Dictionary<string, object> dic = GetMdsq();

                DataTable dt = new DataTable();
                dic = GetWorkBenchBTypeColligateModel(bpi, model);

                GetBTypeAPARTotalObject gBLAPARTotal = new GetBTypeAPARTotalObject();
                gBLAPARTotal.PersonId = model.personid;
                // The access type sent to the totals query comes from the super-user check for
                // this company, person and business unit.
                gBLAPARTotal.AccessTypeId = gbd.IsSuperUser(model.CompanyId, model.personid, DBUtility.GraspBaseDataEnum.商家, model.BTypeId);
                gBLAPARTotal.CompanyId = model.CompanyId;
                gBLAPARTotal.BTypeId = model.BTypeId;

                dt = GraspBaseData.GetWorkBenchBTypeColligateData(bpi, gBLAPARTotal, sysdic._charDate.Chi972);


                // Each count is read from the first row only; when the query returns no rows, each
                // key falls back to a fixed sysdic constant.
                dic["UnLendOutOrderNum"] = dt.Rows.Count > 0 ? dt.Rows[0]["UnLendOutOrderNum"].ToString() : sysdic._charDate.Chi972;
                dic["LendOutOrderNum"] = dt.Rows.Count > 0 ? dt.Rows[0]["LendOutOrderNum"].ToString() : sysdic._charDate.Chi978;
                dic["ENDStatusOrderNum"] = dt.Rows.Count > 0 ? dt.Rows[0]["ENDStatusOrderNum"].ToString() : sysdic._charDate.Chi978;


                return PublicMethod.GetPublicData(Model.sysdic._returnResult.success,"","",dic);
            }
            catch (Exception e)
            {
                // The exception's full text is appended to the error message, and the code is
                // sys011.
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error,sysdic._errMsg.Chi1000_ + e.ToString(),Model.sysdic._errCode.sys011,"");
            }
        }




        /// <summary>
        /// 获取商家借调吧所有借用产品报表
        /// </summary>
        /// <param name="model">传入参数实体</param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject model)
        {
            try
            {
                BasePhoneInterface bpi = GetPesonid(model.personid);
                Dictionary<string, object> dic = GetMdsq();
                // Each listed character in Name, TypeName and Model is replaced with another
                // before the report query runs. A null field throws here, and the catch turns that
                // into the sys011 error.
                model.Name = model.Name.Replace(Convert.ToChar(4311).ToString(), Convert.ToChar(4595).ToString());
                model.TypeName = model.TypeName.Replace(Convert.ToChar(4311).ToString(), Convert.ToChar(4595).ToString());
                model.Model = model.Model.Replace(Convert.ToChar(4311).ToString(), Convert.ToChar(4595).ToString());
                dic = GetBTypeLendPTypeReport(bpi, model);

                // The "CountDownDays" table from the report is replaced by SetCountDownDays'
                // result, called with DeadlineTimeEnd converted to an int minus 1000; for example,
                // 1030 gives 30. A value that cannot be converted throws and ends in the sys011
                // error.
                dic["CountDownDays"] = SetCountDownDays((DataTable)dic["CountDownDays"], Convert.ToInt32(model.DeadlineTimeEnd) - 1000);
 
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.success,"","",dic);
            }
            catch (Exception e)
            {
                // The exception is dropped, and sys011 is sent as both the message and the code.
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error,Model.sysdic._errCode.sys011,Model.sysdic._errCode.sys011,"");
            }
        }

        /// <summary>
        /// 提交未完成原因
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public RALMEVEL.HashObject.HashObject SubmitWorkBenchUnfinishedReason(SubmitWorkBenchUnfinishedReasonObject m)
        {
            try
            {
                string reaSon = string.Empty;
                BasePhoneInterface bpi = GetPesonid(m.personid);
                // Both outcomes return success: a true result from the save picks message Chi1008
                // and false picks Chi1004. Only an exception gives the sys012 error.
                reaSon = !GraspBaseData.SubmitWorkBenchUnfinishedReason(bpi, m) ? sysdic._messageInformation.Chi1004 : sysdic._messageInformation.Chi1008;

                return PublicMethod.GetPublicData(Model.sysdic._returnResult.success,"","",reaSon);
            }
            catch (Exception e)
            {
                return PublicMethod.GetPublicData(Model.sysdic._returnResult.msg_Error,Model.sysdic._errCode.sys012,Model.sysdic._errCode.sys012,"");
            }
        }
    }
}
