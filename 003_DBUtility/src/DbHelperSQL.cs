/*
 * Runs SQL scripts and statements on SQL Server using the static connectionString, which callers
 * set before any call. Each method opens and closes its own connection. Long scripts get a fixed
 * 600-second timeout, and the transactional variant reports failure as false after rolling back
 * and logging. A query helper converts SqlParameter arrays to Dapper parameters and runs them
 * through an existing DbContext.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// SQL Server 数据访问帮助类：在 connectionString 指定的库上执行脚本
    /// 桌面工具和安装程序按账套设置 connectionString 后调用
    /// </summary>
    public class DbHelperSQL
    {
        /// <summary>
        /// 当前账套数据库连接字符串（由调用方设置）
        /// </summary>
        public static string connectionString = string.Empty;

        /// <summary>
        /// 长脚本的执行超时（秒）
        /// </summary>
        private const int LongCommandTimeout = 600;

        #region 执行脚本
        /// <summary>
        /// 以较长的超时执行 SQL 脚本（一个批次），返回受影响的行数
        /// </summary>
        /// <param name="SQLString">SQL 脚本</param>
        public static int ExecuteSqlByTime(string SQLString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, conn))
            {
                // 600 seconds replaces SqlCommand's 30-second default, so the whole script is sent
                // as one command with a longer time to finish.
                cmd.CommandTimeout = LongCommandTimeout;
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在一个事务中执行 SQL 脚本；出错时回滚并记录日志
        /// </summary>
        /// <param name="sender">调用的安装程序（写入日志）</param>
        /// <param name="SQLString">SQL 脚本</param>
        /// <param name="installData">安装数据（写入日志）</param>
        /// <returns>成功提交返回 true</returns>
        public static bool ExecuteSqlTran(object sender, string SQLString, object installData)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The command is bound to the transaction, which SqlClient requires while the
                // connection has one open.
                using (SqlTransaction tx = conn.BeginTransaction())
                using (SqlCommand cmd = new SqlCommand(SQLString, conn, tx))
                {
                    try
                    {
                        cmd.CommandTimeout = LongCommandTimeout;
                        cmd.ExecuteNonQuery();
                        // Commit happens only after the whole script runs without error.
                        tx.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The rollback runs before logging, so a failed script leaves no changes.
                        // The log records only the type names of sender and installData, not their
                        // contents.
                        tx.Rollback();
                        LogHelper.Error("DbHelperSQL.ExecuteSqlTran " + (sender == null ? string.Empty : sender.GetType().Name),
                            (installData == null ? string.Empty : installData.GetType().Name) + Environment.NewLine + ex);
                        // The exception is not rethrown; the result is false, so callers must
                        // check the return value.
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 执行带参数的 SQL 语句，返回受影响的行数
        /// </summary>
        /// <param name="SQLString">SQL 语句</param>
        /// <param name="cmdParms">参数</param>
        public static int ExecuteSql(string SQLString, SqlDbParameters cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Dapper opens the closed connection for this call and closes it afterwards.
                return conn.Execute(SQLString, cmdParms);
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 在指定的数据库上下文中执行带参数的查询，返回第一个结果集
        /// </summary>
        /// <param name="dbc">数据库上下文</param>
        /// <param name="SQLString">SQL 语句</param>
        /// <param name="cmdParms">参数</param>
        public static DataTable Query(DbContext dbc, string SQLString, params SqlParameter[] cmdParms)
        {
            DynamicParameters parameters = new DynamicParameters();
            foreach (SqlParameter p in cmdParms)
            {
                // Each SqlParameter's name, value, type, direction and size are copied. DBNull
                // becomes null, and a size of 0 becomes null so Dapper chooses the size itself.
                parameters.Add(p.ParameterName, p.Value == DBNull.Value ? null : p.Value, p.DbType, p.Direction, p.Size == 0 ? (int?)null : p.Size);
            }
            // Runs in dbc's current transaction when one is open, because ExecuteDataTable falls
            // back to it.
            return dbc.ExecuteDataTable(SQLString, parameters);
        }
        #endregion
    }
}
