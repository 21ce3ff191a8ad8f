/*
 * Base for the mobile business endpoints. GetPesonid maps a person id to its database name and
 * then, through TestVersion, to a concrete BasePhoneInterface subclass created by reflection.
 * getphoneformat defines the five-key response shape and PublicMethod.GetPublicData fills it, so
 * these endpoints return the same keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
    /// <summary>
    /// 移动端业务接口基类
    /// </summary>
    public partial class BaseInterfaceBLL
    {
        /// <summary>
        /// 每页条数
        /// </summary>
        public static int NewPageSize = 20;

        public BaseInterfaceBLL()
        {
        }

        #region 公共方法
        /// <summary>
        /// 根据登录人员取得其账套对应版本的移动端接口
        /// </summary>
        /// <param name="personid">登录人员ID（或令牌）</param>
        public BasePhoneInterface GetPesonid(string personid)
        {
            // Reads the person's DbName from the PDA client database; an unknown person leaves
            // DbName empty, and the empty name is still passed on.
            DataTable dt = SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, "select DbName from Belrator_PhoneUser where personid=@personid", new SqlDbParameters().Add("@personid", personid));
            string DbName = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
            DataTable dtVersion = new TestVersion().GetList(DbName);
            // The first version row's trimmed sname is used as a class name in the
            // DBUtility.PhoneInterface namespace of BasePhoneInterface's assembly, so sname X
            // resolves DBUtility.PhoneInterface.X.
            Type type = dtVersion.Rows.Count > 0 ? typeof(BasePhoneInterface).Assembly.GetType("DBUtility.PhoneInterface." + dtVersion.Rows[0]["sname"].ToString().Trim()) : null;
            // No version row, an unknown name or a type not derived from BasePhoneInterface all
            // fall back to ERPV3IITop_98_3.
            if (type == null || !typeof(BasePhoneInterface).IsAssignableFrom(type))
            {
                type = typeof(ERPV3IITop_98_3);
            }
            // The true flag lets Activator use a non-public parameterless constructor.
            BasePhoneInterface bpi = (BasePhoneInterface)Activator.CreateInstance(type, true);
            bpi.DbName = DbName;
            return bpi;
        }

        /// <summary>
        /// 移动端返回格式
        /// </summary>
        public RALMEVEL.HashObject.HashObject getphoneformat()
        {
            RALMEVEL.HashObject.HashObject back = new RALMEVEL.HashObject.HashObject();
            back["Abonded"] = string.Empty;
            back["IsEmptyData"] = "0";
            back["ExceptionData"] = string.Empty;
            back["ErrCode"] = string.Empty;
            back["DateTime"] = string.Empty;
            return back;
        }

        /// <summary>
        /// 返回数据字典
        /// </summary>
        public Dictionary<string, object> GetMdsq()
        {
            return new Dictionary<string, object>();
        }
        #endregion
    }

    /// <summary>
    /// 公共方法
    /// </summary>
    public static class PublicMethod
    {
        /// <summary>
        /// 按移动端格式返回结果
        /// </summary>
        /// <param name="returnClass">结果类别（sysdic._returnResult）</param>
        /// <param name="returnMsg">返回信息</param>
        /// <param name="msg">信息编号</param>
        /// <param name="data">数据</param>
        public static RALMEVEL.HashObject.HashObject GetPublicData(string returnClass, string returnMsg, string msg, object data)
        {
            RALMEVEL.HashObject.HashObject back = new BaseInterfaceBLL().getphoneformat();
            back["Abonded"] = returnClass;
            // IsEmptyData is 1 only for success, so noData and errors both report 0.
            back["IsEmptyData"] = returnClass == sysdic._returnResult.success ? "1" : "0";
            back["ExceptionData"] = returnMsg;
            back["ErrCode"] = msg;
            // The payload is stored under the DateTime key.
            back["DateTime"] = data;
            return back;
        }
    }
}
