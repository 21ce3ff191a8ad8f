/*
 * Runs two read-only queries on the IxroRix database: a salesperson's visit plan over a date
 * range, and a filtered, paged list of customer sign-ins with its total count. A helper then
 * serializes a page of rows and that total into one JSON object for grid paging. Each query opens
 * its own connection through DbContext.OpenConnection and disposes it before returning.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace DBUtility.Common
{
    /// <summary>
    /// 网站公共查询
    /// </summary>
    public static class PublicDBHelper
    {
        #region 业务员查询信访计划
        /// <summary>
        /// 业务员的拜访计划；日期取请求参数 strDate、endDate，未传时为本月一日至今天
        /// </summary>
        /// <param name="userid">业务员用户编号</param>
        /// <param name="request">当前请求</param>
        public static DataTable ServiceVisitSchedule(string userid, HttpRequestBase request)
        {
            // With no request values, the range runs from the first day of the current month to
            // today. Request values are used as given.
            string strDate = string.IsNullOrEmpty(request["strDate"]) ? DateTime.Today.ToString("yyyy-MM-01") : request["strDate"];
            string endDate = string.IsNullOrEmpty(request["endDate"]) ? DateTime.Today.ToString("yyyy-MM-dd") : request["endDate"];
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                // The end date gets " 23:59:59" appended, so visits at any time on the last day
                // are included. The start date stays at midnight.
                return db.ExecuteDataTable("SELECT Billid,BtypeName,BillDate,Address,Comment FROM EmBaiCusPlan WHERE UserID=@UserID AND BillDate>=@strDate AND BillDate<=@endDate ORDER BY BillDate",
                    new { UserID = userid, strDate, endDate = endDate + " 23:59:59" });
            }
        }
        #endregion

        #region 服务商签到主表
        /// <summary>
        /// 客户签到记录（分页）
        /// </summary>
        /// <param name="userid">当前用户编号</param>
        /// <param name="orgid">当前机构</param>
        /// <param name="EtypeId">职员，空为全部</param>
        /// <param name="customerId">客户，空为全部</param>
        /// <param name="stardate">开始日期，空为不限</param>
        /// <param name="enddate">结束日期，空为不限</param>
        /// <param name="page">页码（从 1 开始）</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="records">总记录数</param>
        /// <param name="request">当前请求</param>
        /// <param name="maxAccuracy">最大定位精度，空为不限</param>
        /// <param name="minAccuracy">最小定位精度，空为不限</param>
        /// <param name="signType">签到类型，空为全部</param>
        /// <param name="LogId">日志编号，出错时写入日志</param>
        public static DataTable GetBtypeSignList(string userid, string orgid, string EtypeId, string customerId, string stardate, string enddate, int page, int pagesize, out int records, HttpRequestBase request, string maxAccuracy, string minAccuracy, string signType, string LogId)
        {
            try
            {
                SqlDbParameters parms = new SqlDbParameters();
                // The organization filter is always present. Each non-empty optional argument
                // appends one AND condition and its parameter, so the count query and the page
                // query share the same text and parameters.
                StringBuilder where = new StringBuilder(" WHERE OrgId=@OrgId");
                parms.Add("@OrgId", orgid);
                if (!string.IsNullOrEmpty(EtypeId)) { where.Append(" AND EtypeId=@EtypeId"); parms.Add("@EtypeId", EtypeId); }
                if (!string.IsNullOrEmpty(customerId)) { where.Append(" AND BtypeId=@BtypeId"); parms.Add("@BtypeId", customerId); }
                if (!string.IsNullOrEmpty(stardate)) { where.Append(" AND SignTime>=@stardate"); parms.Add("@stardate", stardate); }
                // The end date is widened to the last second of that day, as in
                // ServiceVisitSchedule.
                if (!string.IsNullOrEmpty(enddate)) { where.Append(" AND SignTime<=@enddate"); parms.Add("@enddate", enddate + " 23:59:59"); }
                // Accuracy bounds are converted to decimal here, so a non-numeric string throws
                // FormatException, which the catch logs and rethrows.
                if (!string.IsNullOrEmpty(maxAccuracy)) { where.Append(" AND Accuracy<=@maxAccuracy"); parms.Add("@maxAccuracy", Convert.ToDecimal(maxAccuracy)); }
                if (!string.IsNullOrEmpty(minAccuracy)) { where.Append(" AND Accuracy>=@minAccuracy"); parms.Add("@minAccuracy", Convert.ToDecimal(minAccuracy)); }
                if (!string.IsNullOrEmpty(signType)) { where.Append(" AND SignType=@SignType"); parms.Add("@SignType", signType); }
                // For page 3 with pagesize 20, Start is 40 and End is 60, and the filter
                // RowNo>Start AND RowNo<=End selects rows 41 through 60.
                parms.Add("@Start", (page - 1) * pagesize);
                parms.Add("@End", page * pagesize);
                using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
                {
                    // The total uses the same filter as the page query, so records counts every
                    // matching row, not just the current page.
                    records = db.ExecuteSingle<int>("GetBtypeSignList", "SELECT COUNT(1) FROM BtypeSign" + where, parms);
                    // Rows are numbered newest SignTime first inside the subquery. The outer query
                    // keeps only the window and orders by RowNo to keep that order.
                    return db.ExecuteDataTable("SELECT ID,EtypeId,BtypeId,SignTime,Accuracy,SignType,nottime FROM (SELECT ROW_NUMBER() OVER (ORDER BY SignTime DESC) AS RowNo,* FROM BtypeSign"
                        + where + ") t WHERE RowNo>@Start AND RowNo<=@End ORDER BY RowNo", parms);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the caller's LogId and then rethrown, so the caller
                // still receives the exception.
                LogHelper.WriteExLog("GetBtypeSignList " + LogId, ex.ToString());
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// 表格数据转 JSON
    /// </summary>
    public static class DataToJson
    {
        /// <summary>
        /// 表格分页 JSON：{"total":总数,"rows":[当前页行]}
        /// </summary>
        /// <param name="dt">当前页数据</param>
        /// <param name="total">总记录数</param>
        public static string Obj2FJson(DataTable dt, int total)
        {
            // Newtonsoft writes a DataTable as an array of row objects keyed by column name, so
            // rows becomes the page array beside total.
            return JsonConvert.SerializeObject(new { total, rows = dt });
        }
    }
}
