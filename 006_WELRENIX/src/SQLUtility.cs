/*
 * Substitutes a token in script text and runs a script through DbHelperSQL.ExecuteSqlByTime,
 * logging any exception and returning false instead of throwing.
 */
using System;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 脚本处理与执行
    /// </summary>
    public static class SQLUtility
    {
        /// <summary>
        /// 替换脚本中的标记（值为空时替换为空串）
        /// </summary>
        public static string SQLSafeReplaceString(string text, string token, string value)
        {
            // A null text or a null value becomes empty, but string.Replace still throws when
            // token is null or empty.
            return (text ?? string.Empty).Replace(token, value ?? string.Empty);
        }

        /// <summary>
        /// 执行脚本，出错时记录日志并返回 false
        /// </summary>
        /// <param name="sql">脚本</param>
        public static bool EXE_UnknownSQL(string sql)
        {
            try
            {
                DbHelperSQL.ExecuteSqlByTime(sql);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.INSTANCE.AppendLogFile("执行脚本出错", new string[] { sql, ex.ToString() });
                return false;
            }
        }
    }
}
