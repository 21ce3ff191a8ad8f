/*
 * Runs the queries behind the uploaded material photos and their reply images. It also formats a
 * success response. Photo queries read the account-set database through bpi.DbName. Reply images
 * and user roles read the PDA client connection. The photo list is filtered in SQL, then paged in
 * memory.
 */
using System;
using System.Data;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;
using RALMEVEL.JsonHelper;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 上传照片回复图片（Belrator_UpLoadImage_Reply）
    /// </summary>
    public class Belrator_UpLoadImage_Reply
    {
        /// <summary>
        /// 取得某张要料照片的回复图片
        /// </summary>
        public DataTable GetList(string OrderType, string HSOrderGUID, string KGICompanyGUID, string operationnumber)
        {
            // Returns the replies to one photo, oldest first.
            string sql = @"select ReplyImageGUID,ImageUrl,ReplyDate from Belrator_UpLoadImage_Reply
                           where OrderType=@OrderType and HSOrderGUID=@HSOrderGUID and KGICompanyGUID=@KGICompanyGUID and operationnumber=@operationnumber order by ReplyDate";
            // Null order type and company are sent as empty strings; the other two arguments are
            // passed as given.
            SqlDbParameters p = new SqlDbParameters().Add("@OrderType", OrderType ?? string.Empty).Add("@HSOrderGUID", HSOrderGUID)
                .Add("@KGICompanyGUID", KGICompanyGUID ?? string.Empty).Add("@operationnumber", operationnumber);
            return SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, sql, p);
        }
    }

    /// <summary>
    /// 上传要料照片查询
    /// </summary>
    public static class SQLlist
    {
        #region 上传要料照片
        /// <summary>
        /// Each filter is skipped when its parameter is an empty string. With only OrderType "A"
        /// set, only OrderType = 'A' is applied.
        /// </summary>
        private const string PhotoWhere = @" where (@OrderType='' or OrderType=@OrderType) and (@FSCompanyGUID='' or FSCompanyGUID=@FSCompanyGUID)
                and (@MakeCompanyGUID='' or MakeCompanyGUID=@MakeCompanyGUID) and (@KGICompanyGUID='' or KGICompanyGUID=@KGICompanyGUID)
                and (@CustomerCompanyGUID='' or CustomerCompanyGUID=@CustomerCompanyGUID)";

        private static SqlDbParameters PhotoParameters(string OrderType, string FSCompanyGUID, string MakeCompanyGUID, string KGICompanyGUID, string CustomerCompanyGUID)
        {
            // Nulls become empty strings here, so a null filter means no filter, as PhotoWhere
            // expects.
            return new SqlDbParameters().Add("@OrderType", OrderType ?? string.Empty).Add("@FSCompanyGUID", FSCompanyGUID ?? string.Empty)
                .Add("@MakeCompanyGUID", MakeCompanyGUID ?? string.Empty).Add("@KGICompanyGUID", KGICompanyGUID ?? string.Empty)
                .Add("@CustomerCompanyGUID", CustomerCompanyGUID ?? string.Empty);
        }

        /// <summary>
        /// 是否有可查看的照片：1 有，0 无
        /// </summary>
        public static string HasRange(BasePhoneInterface bpi, string AccessToken, string OrderType, string FSCompanyGUID, string MakeCompanyGUID, string KGICompanyGUID, string CustomerCompanyGUID)
        {
            // Reads the single count the query returns and maps any positive number to "1".
            DataTable dt = SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, "select count(1) from Belrator_UpLoadImage" + PhotoWhere,
                PhotoParameters(OrderType, FSCompanyGUID, MakeCompanyGUID, KGICompanyGUID, CustomerCompanyGUID));
            return Convert.ToInt32(dt.Rows[0][0]) > 0 ? "1" : "0";
        }

        /// <summary>
        /// 登录人员的角色名称
        /// </summary>
        public static string GetBelrator_Role_Name(BasePhoneInterface bpi, string AccessToken, string OrderType, string FSCompanyGUID, string MakeCompanyGUID, string KGICompanyGUID, string CustomerCompanyGUID)
        {
            // AccessToken is looked up as the personid. An empty string comes back when the person
            // has no row.
            DataTable dt = SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, "select Role_Name from Belrator_PhoneUser where personid=@personid", new SqlDbParameters().Add("@personid", AccessToken));
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        /// <summary>
        /// 分页取得要料照片，total 返回总条数
        /// </summary>
        public static DataTable GetPhotoDTPage(BasePhoneInterface bpi, GetPhotoListObject Model, ref int total, int PageSize, int BeginIndex)
        {
            string sql = @"select HSOrderGUID,operationnumber,PhotoTypeGUID,PhotoTypeName,ImageSize,orderImageGUID,ProductQTY,ContractOrderGUID,ContractOrderNO,
                photoStatus,IsOldFlag,DeliverDate,PlanDesignTime from Belrator_UpLoadImage" + PhotoWhere + " order by DeliverDate desc,orderImageGUID";
            DataTable dt = SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, sql,
                PhotoParameters(Model.OrderType, Model.FSCompanyGUID, Model.MakeCompanyGUID, Model.KGICompanyGUID, Model.CustomerCompanyGUID));
            // total counts every matching row, not only the page returned.
            total = dt.Rows.Count;
            // Clone copies the columns only, giving an empty table to receive the page.
            DataTable page = dt.Clone();
            // Copies rows from BeginIndex up to BeginIndex + PageSize. With 25 rows, PageSize 10
            // and BeginIndex 20, rows 20 to 24 come back. A negative BeginIndex starts at 0 but
            // keeps its own end: -5 and 10 give rows 0 to 4.
            for (int i = Math.Max(BeginIndex, 0); i < dt.Rows.Count && i < BeginIndex + PageSize; i++)
            {
                page.ImportRow(dt.Rows[i]);
            }
            return page;
        }

        /// <summary>
        /// 有照片的图片类型
        /// </summary>
        public static DataTable GetBTypeHasDataPhotoType(BasePhoneInterface bpi, GetBTypeHasDataImageType Model)
        {
            // Lists each photo type once, sorted by name. An empty order type or operation number
            // matches all.
            string sql = @"select distinct PhotoTypeGUID,PhotoTypeName from Belrator_UpLoadImage
                           where (@OrderType='' or OrderType=@OrderType) and (@operationnumber='' or operationnumber=@operationnumber) order by PhotoTypeName";
            return SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, sql,
                new SqlDbParameters().Add("@OrderType", Model.OrderType ?? string.Empty).Add("@operationnumber", Model.operationnumber ?? string.Empty));
        }
        #endregion

        #region 回复图片
        public static Belrator_UpLoadImage_Reply New_Belrator_UpLoadImage_Reply()
        {
            return new Belrator_UpLoadImage_Reply();
        }

        public static DataTable GetBelrator_UpLoadImage_Reply(Belrator_UpLoadImage_Reply Reply, string OrderType, string HSOrderGUID, string KGICompanyGUID, string operationnumber)
        {
            // Passes the filters through to Reply.GetList unchanged.
            return Reply.GetList(OrderType, HSOrderGUID, KGICompanyGUID, operationnumber);
        }
        #endregion

        #region 返回格式
        public static DataTableHelper New_DataTableHelper()
        {
            return new DataTableHelper();
        }

        /// <summary>
        /// 按移动端格式返回成功结果
        /// </summary>
        public static HashObject GetHashObjcet_Succeed(HashObject h, string msg, string returnMsg, string errCode, object data)
        {
            // Fills and returns the same HashObject. IsEmptyData is always "1", returnMsg goes
            // into ExceptionData, and the data argument is stored under the key DateTime.
            h["Abonded"] = sysdic._returnResult.success;
            h["IsEmptyData"] = "1";
            h["ExceptionData"] = returnMsg;
            h["ErrCode"] = errCode;
            h["Msg"] = msg;
            h["DateTime"] = data;
            return h;
        }
        #endregion
    }
}
