/*
 * Reads the Name, Property and Value rows of PubConfig on the DbHelperSQL connection, filtered by
 * a condition the caller passes as raw SQL text after WHERE.
 */
using System.Data;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 账套设置
    /// </summary>
    public partial class SetIntercalate
    {
        /// <summary>
        /// 按条件读取软件数据源（公共配置表 PubConfig）
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataTable GetSoftDataSource(string strWhere)
        {
            return SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text, "SELECT Name, Property, Value FROM PubConfig WHERE " + strWhere);
        }
    }
}
