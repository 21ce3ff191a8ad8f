/*
 * Holds three small static helpers. The first pages through the staff linked to a promotion. The
 * second maps an old-database identifier to its new Guid. The third HTML-encodes text and logs any
 * input it had to change. Each query opens its own connection and disposes it before returning.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// 促销
    /// </summary>
    public static class PromoBLL
    {
        /// <summary>
        /// 促销单适用的职员（分页）
        /// </summary>
        /// <param name="organCode">机构编号</param>
        /// <param name="btypeid">往来单位，空为全部</param>
        /// <param name="billNid">促销单编号</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">页码（从 1 开始）</param>
        /// <param name="total">总记录数</param>
        /// <param name="offlineType">离线类型</param>
        /// <param name="billType">单据类型，空为全部</param>
        /// <param name="employeeCode">当前职员编号</param>
        public static DataTable SearchPromoEtype(string organCode, string btypeid, string billNid, int pagesize, int page, out int total, int offlineType, string billType, string employeeCode)
        {
            SqlDbParameters parms = new SqlDbParameters();
            // Company and promotion number always filter. Partner and bill type are appended only
            // when non-empty, so the count query and the page query share the same WHERE text and
            // parameters.
            StringBuilder where = new StringBuilder(" WHERE OrganCode=@OrganCode AND BillNid=@BillNid");
            parms.Add("@OrganCode", organCode);
            parms.Add("@BillNid", billNid);
            if (!string.IsNullOrEmpty(btypeid)) { where.Append(" AND BtypeId=@BtypeId"); parms.Add("@BtypeId", btypeid); }
            if (!string.IsNullOrEmpty(billType)) { where.Append(" AND BillType=@BillType"); parms.Add("@BillType", billType); }
            // Rows are numbered from 1, and a page takes rows with RowNo greater than Start and at
            // most End. For example, page 3 with pagesize 20 gives Start 40 and End 60, which is
            // rows 41 to 60. Page 0 gives Start -20 and End 0, which matches no rows.
            parms.Add("@Start", (page - 1) * pagesize);
            parms.Add("@End", page * pagesize);
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                // The total is counted over the whole filter, without the page window, so it can
                // be used to work out the page count.
                total = db.ExecuteSingle<int>("SearchPromoEtype", "SELECT COUNT(1) FROM PromoEtype" + where, parms);
                return db.ExecuteDataTable("SELECT EtypeId,EtypeName FROM (SELECT ROW_NUMBER() OVER (ORDER BY EtypeId) AS RowNo,* FROM PromoEtype"
                    + where + ") t WHERE RowNo>@Start AND RowNo<=@End ORDER BY RowNo", parms);
            }
        }
    }

    /// <summary>
    /// 公共业务
    /// </summary>
    public static class CommBLL
    {
        /// <summary>
        /// 旧库编号转换为新库编号（OldDbGuid 对照表），无对照时返回空串
        /// </summary>
        /// <param name="oldId">旧库编号</param>
        public static string OldDbGuidChange(string oldId)
        {
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                // The ?? operator turns a null result into an empty string.
                return db.ExecuteSingle<string>("OldDbGuidChange", "SELECT NewGuid FROM OldDbGuid WHERE OldID=@OldID", new { OldID = oldId }) ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// 过滤 XSS 字符
    /// </summary>
    public static class UnicodeHtmlEntitiesHelper
    {
        /// <summary>
        /// 将 HTML 特殊字符转为实体；有改动时在日志目录下记录原文
        /// </summary>
        /// <param name="text">原文</param>
        /// <param name="logDir">日志目录</param>
        public static string FilterXSSMalChar(string text, string logDir)
        {
            // HtmlEncode replaces characters such as <, >, & and quotes with entities. Comparing
            // the result with the input shows whether anything changed.
            string safe = HttpUtility.HtmlEncode(text);
            if (safe != text)
            {
                // CreateDirectory does nothing when the folder already exists. Each changed input
                // then appends one timestamped line holding the raw text.
                Directory.CreateDirectory(logDir);
                File.AppendAllText(Path.Combine(logDir, "xss.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine, Encoding.UTF8);
            }
            return safe;
        }
    }
}
