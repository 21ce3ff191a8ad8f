using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 升级脚本执行
    /// </summary>
    public static class InstallDA
    {
        /// <summary>
        /// 在一个事务中执行脚本，失败时抛出异常
        /// </summary>
        /// <param name="sql">脚本</param>
        public static void ExecSqlTran(string sql)
        {
            if (!DbHelperSQL.ExecuteSqlTran(typeof(InstallDA), sql, null))
            {
                throw new System.Data.DataException("升级脚本执行失败，已回滚");
            }
        }

        /// <summary>
        /// 执行脚本
        /// </summary>
        /// <param name="sql">脚本</param>
        public static void ExecSql(string sql)
        {
            DbHelperSQL.ExecuteSqlByTime(sql);
        }
    }
}
