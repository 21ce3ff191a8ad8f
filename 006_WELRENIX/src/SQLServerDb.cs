/*
 * Runs SQL Server scripts and checks whether a column exists, using DbHelperSQL.connectionString
 * whenever the conn argument is null or empty.
 */
using System;
using System.Data;
using DBUtility;

namespace WLTDALSQLServerUtility
{
    /// <summary>
    /// SQL Server 脚本执行与表字段检查
    /// </summary>
    public static class SQLServerDb
    {
        private static string Conn(string conn)
        {
            return string.IsNullOrEmpty(conn) ? DbHelperSQL.connectionString : conn;
        }

        /// <summary>
        /// 执行脚本（conn 为空时用当前账套）
        /// </summary>
        public static void funSQL执行Script(string script, string conn)
        {
            SqlHelper.ExecuteNonquery(Conn(conn), script);
        }

        /// <summary>
        /// 表中是否有该字段
        /// </summary>
        public static bool funSQL检查表字段是否存在(string table, string column, string conn)
        {
            try
            {
                // WHERE 1=0 returns no rows, so the query only tests whether the table and column
                // resolve; any exception, including a lost connection, is read as the column being
                // absent.
                SqlHelper.ExecuteTable(Conn(conn), CommandType.Text, "SELECT [" + column + "] FROM [" + table + "] WHERE 1=0");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
