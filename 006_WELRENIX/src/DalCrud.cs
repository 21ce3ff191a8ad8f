using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 表结构升级脚本执行
    /// </summary>
    public class DalCrud
    {
        public static readonly DalCrud Instance = new DalCrud();

        /// <summary>
        /// 执行脚本，返回受影响的行数
        /// </summary>
        /// <param name="sql">脚本</param>
        public int ExecuteNoQuery(string sql)
        {
            return DbHelperSQL.ExecuteSqlByTime(sql);
        }
    }
}
