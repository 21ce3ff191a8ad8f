/*
 * Provides a lazily created shared instance that opens SQL Server contexts on per-department
 * databases and looks up a user's department in the runtime database. Both paths fill the
 * CommonData.DBCon template with a database name that must first pass a character check.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DBUtility
{
    /// <summary>
    /// 运行时数据访问实例：按部门打开部门数据库，按用户查所属部门
    /// 部门数据库名取配置 appSettings 项 DepNoDbName（{0} 为部门编号），
    /// 用户表所在账套取配置 appSettings 项 RuntimeDbName，连接模板为 CommonData.DBCon
    /// </summary>
    public class DBUtilityInstance
    {
        private static readonly object _lock = new object();
        private static DBUtilityInstance _runtime;

        private DBUtilityInstance()
        {
        }

        #region 实例
        /// <summary>
        /// 取得运行时实例
        /// </summary>
        public static DBUtilityInstance GetRuntimeInstance()
        {
            // The lock ensures the instance is created only once, even when several threads call
            // at the same moment.
            lock (_lock)
            {
                if (_runtime == null)
                {
                    _runtime = new DBUtilityInstance();
                }
                return _runtime;
            }
        }
        #endregion

        #region 部门
        /// <summary>
        /// 打开部门数据库
        /// </summary>
        /// <param name="depNoID">部门编号</param>
        public DbContext GetDbContext(string depNoID)
        {
            // The department number replaces {0} in the configured name template. The result is
            // validated before use, so a number with disallowed characters throws
            // ArgumentException.
            string dbName = string.Format(CommonData.GetAppSetting("DepNoDbName"), depNoID);
            return new DbContext(ConnectionString(dbName), typeof(SqlClientFactory));
        }

        /// <summary>
        /// 按用户 ID 查询用户所属部门编号（Users.Dept），用户不存在时返回空字符串
        /// </summary>
        /// <param name="userId">用户 ID</param>
        public string GetDepNoByUserID(string userId)
        {
            using (DbContext db = new DbContext(ConnectionString(CommonData.GetAppSetting("RuntimeDbName")), typeof(SqlClientFactory)))
            {
                object dept = db.ExecuteSingle<object>("GetDepNoByUserID", "SELECT Dept FROM Users WHERE Id = @UserId", new { UserId = userId });
                // A missing user returns null and a NULL Dept returns DBNull; both become an empty
                // string.
                return dept == null || dept is DBNull ? string.Empty : Convert.ToString(dept);
            }
        }

        /// <summary>
        /// 数据库名称代入连接模板；名称只允许字母、数字、下划线和减号
        /// </summary>
        private static string ConnectionString(string dbName)
        {
            // Null is turned into empty, which fails the pattern, so null and empty names both
            // throw. \w also admits Unicode letters and digits.
            if (!Regex.IsMatch(dbName ?? string.Empty, @"^[\w\-]+$"))
            {
                throw new ArgumentException("无效的数据库名称: " + dbName, "dbName");
            }
            return string.Format(CommonData.DBCon, dbName);
        }
        #endregion
    }
}
