/*
 * Runs install-record scripts and counts InstallData rows that match a data string, both on the
 * current connection.
 */
using System.Data;
using DBUtility;

namespace DBHelperNameSpace
{
    /// <summary>
    /// 安装记录脚本执行
    /// </summary>
    public static class DBHelper
    {
        /// <summary>
        /// 执行安装记录脚本
        /// </summary>
        /// <param name="Script">脚本</param>
        public static void CreateSqlStringAndExecuteSQL(string Script)
        {
            DbHelperSQL.ExecuteSqlByTime(Script);
        }

        /// <summary>
        /// 安装记录表中该数据串的记录数
        /// </summary>
        /// <param name="DataStr">安装数据串</param>
        public static object GetStringSingle(string DataStr)
        {
            var dt = SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "SELECT COUNT(*) FROM [InstallData] WHERE [DataStr]=@DataStr", new SqlDbParameters().Add("@DataStr", DataStr));
            // COUNT(*) always returns one row, so this is the count as an unconverted object, for
            // example 0 when the string was never recorded.
            return dt.Rows[0][0];
        }
    }
}
