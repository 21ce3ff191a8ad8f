/*
 * Loads one row from the Users table and maps it into a UserInfo, along with the small ShopInfo
 * and LoginInfo holders attached to it. GetUser is the only loader. Code mirrors Id, and the shop
 * is reduced to a nullable id.
 */
using System;
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 登录用户（账套库 Users 表）
    /// </summary>
    public class UserInfo
    {
        #region 属性
        /// <summary>
        /// 用户编号
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 用户编码（同用户编号）
        /// </summary>
        public string Code
        {
            // Code is a read-only alias of Id, so assigning Id also changes Code.
            get { return Id; }
        }

        /// <summary>
        /// 是否职员（1 是）
        /// </summary>
        public int IsEmployee { get; set; }

        /// <summary>
        /// 对应职员编号
        /// </summary>
        public string EmployeeCode { get; set; }

        /// <summary>
        /// 所属机构编号
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 所属账套（账套数据库名）
        /// </summary>
        public string SuiteId { get; set; }

        /// <summary>
        /// 离线类型
        /// </summary>
        public int OfflineType { get; set; }

        /// <summary>
        /// 所属门店
        /// </summary>
        public ShopInfo BaseShopInfo { get; set; }
        #endregion

        /// <summary>
        /// 按用户编号读取用户；用户不存在时抛出异常
        /// </summary>
        /// <param name="userId">用户编号</param>
        public static UserInfo GetUser(string userId)
        {
            DataTable dt;
            // The connection is disposed before mapping starts; only the filled DataTable is used
            // afterwards.
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                dt = db.ExecuteDataTable("SELECT Id,LoginName,IsEmployee,EmployeeCode,OrgCode,SuiteId,OfflineType,ShopID FROM Users WHERE Id=@Id", new { Id = userId });
            }
            // An empty result throws instead of returning null, so CurrentUser in BaseController
            // never receives a null user.
            if (dt.Rows.Count == 0)
            {
                throw new UnauthorizedAccessException("用户不存在: " + userId);
            }
            // Only the first row is mapped; any further matching rows are ignored.
            DataRow row = dt.Rows[0];
            // In the string columns, ToString turns DBNull into an empty string. In IsEmployee or
            // OfflineType, Convert.ToInt32 on DBNull throws InvalidCastException. ShopID is the
            // only column tested for DBNull, and a DBNull there becomes a null shop id.
            return new UserInfo
            {
                Id = row["Id"].ToString(),
                LoginName = row["LoginName"].ToString(),
                IsEmployee = Convert.ToInt32(row["IsEmployee"]),
                EmployeeCode = row["EmployeeCode"].ToString(),
                OrgCode = row["OrgCode"].ToString(),
                SuiteId = row["SuiteId"].ToString(),
                OfflineType = Convert.ToInt32(row["OfflineType"]),
                BaseShopInfo = new ShopInfo { ID = row["ShopID"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ShopID"]) }
            };
        }
    }

    /// <summary>
    /// 门店信息
    /// </summary>
    public class ShopInfo
    {
        /// <summary>
        /// 门店编号
        /// </summary>
        public int? ID { get; set; }
    }

    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        public string OrganCode { get; set; }

        /// <summary>
        /// 登录用户
        /// </summary>
        public UserInfo UserInfo { get; set; }
    }
}
