/*
 * Checks for install script files and runs scripts given as a file path or as SQL text. When no
 * connection string is given, it uses the current account set.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 手持版安装脚本文件的检查与执行
    /// </summary>
    public static class DBA_Func
    {
        /// <summary>
        /// 文件是否存在
        /// </summary>
        public static bool FileIsExi(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 在指定连接上执行脚本文件或脚本；出错时记录日志并返回 0
        /// </summary>
        /// <param name="conn">连接字符串（为空时用当前账套）</param>
        /// <param name="pathOrSql">脚本文件路径或脚本</param>
        public static object To_ExecteSql(string conn, string pathOrSql)
        {
            try
            {
                // Only a path that exists is read from disk; any other string, a mistyped path
                // included, is sent as SQL itself.
                var sql = File.Exists(pathOrSql) ? File.ReadAllText(pathOrSql) : pathOrSql;
                return SqlHelper.ExecuteNonquery(string.IsNullOrEmpty(conn) ? DbHelperSQL.connectionString : conn, sql);
            }
            catch (Exception ex)
            {
                // Logs the input and the full exception, then returns 0 instead of rethrowing.
                LogFile.INSTANCE.AppendLogFile("执行脚本出错", new string[] { pathOrSql, ex.ToString() });
                return 0;
            }
        }

        /// <summary>
        /// 在当前账套上执行脚本
        /// </summary>
        public static object To_ExecteSql(string sql)
        {
            // An empty conn makes the other overload use DbHelperSQL.connectionString.
            return To_ExecteSql(string.Empty, sql);
        }
    }
}
