/*
 * Creates a business object bound to one user. Its query pages through WLT_Bill in a suite
 * database chosen by the caller. It counts the filtered total first, then returns one page of
 * bills ordered by date and number.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using DBUtility;
using EVTAVIA.Controllers;

namespace BLL
{
    /// <summary>
    /// 往来通管理
    /// </summary>
    public class WLTManageBLL
    {
        private UserInfo _user;

        /// <summary>
        /// 取得当前用户的业务对象
        /// </summary>
        /// <param name="user">当前用户</param>
        public static WLTManageBLL GetInstance(UserInfo user)
        {
            // Each call creates a new instance that holds the given user. Nothing is cached
            // between calls.
            return new WLTManageBLL { _user = user };
        }

        /// <summary>
        /// 往来单位或单据的明细（分页），读取用户所属账套库
        /// </summary>
        /// <param name="btypeid">往来单位，空为全部</param>
        /// <param name="billNid">单据编号，空为全部</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">页码（从 1 开始）</param>
        /// <param name="total">总记录数</param>
        /// <param name="session">当前会话</param>
        /// <param name="billType">单据类型，空为全部</param>
        /// <param name="suiteId">账套数据库名</param>
        public DataTable GetNoClient(string btypeid, string billNid, int pagesize, int page, out int total, HttpSessionStateBase session, string billType, string suiteId)
        {
            SqlDbParameters parms = new SqlDbParameters();
            // The 1=1 condition lets every optional filter begin with AND. With all three filters
            // empty, the query covers the whole table.
            StringBuilder where = new StringBuilder(" WHERE 1=1");
            if (!string.IsNullOrEmpty(btypeid)) { where.Append(" AND BtypeId=@BtypeId"); parms.Add("@BtypeId", btypeid); }
            if (!string.IsNullOrEmpty(billNid)) { where.Append(" AND BillNid=@BillNid"); parms.Add("@BillNid", billNid); }
            if (!string.IsNullOrEmpty(billType)) { where.Append(" AND BillType=@BillType"); parms.Add("@BillType", billType); }
            // This is the same window as the other paged queries: for example, page 2 with
            // pagesize 10 gives rows 11 to 20.
            parms.Add("@Start", (page - 1) * pagesize);
            parms.Add("@End", page * pagesize);
            // The suite database name is substituted into the CommonData.DBCon template, so
            // suiteId decides which database is read. The context is built directly with the SQL
            // Server client factory.
            using (DbContext db = new DbContext(string.Format(CommonData.DBCon, suiteId), typeof(SqlClientFactory)))
            {
                total = db.ExecuteSingle<int>("GetNoClient", "SELECT COUNT(1) FROM WLT_Bill" + where, parms);
                // Ordering by BillDate, then BillNid, keeps page boundaries in a fixed order when
                // dates tie.
                return db.ExecuteDataTable("SELECT BillNid,BtypeId,BillType,BillDate,Total FROM (SELECT ROW_NUMBER() OVER (ORDER BY BillDate,BillNid) AS RowNo,* FROM WLT_Bill"
                    + where + ") t WHERE RowNo>@Start AND RowNo<=@End ORDER BY RowNo", parms);
            }
        }
    }
}
