using System;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// SQL Server 数据访问帮助类（System.Data.SqlClient）
    /// 每次调用打开一个连接，执行完毕即关闭
    /// </summary>
    public class SqlHelper
    {
        #region 连接字符串
        /// <summary>
        /// 移动端客户端库连接字符串（账套登记 WsMZT / WsMLB / WsMNetVersion 所在库，配置 connectionStrings 项 PdaClient）
        /// </summary>
        public static string cnctStrPdaClient
        {
            get { return CommonData.GetConnectionString("PdaClient"); }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 执行查询，返回数据集（多条语句时每个结果集一张表）
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="sql">SQL 语句</param>
        public static DataSet ExecuteDataset(string connectionString, string sql)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
                {
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SqlHelper.ExecuteDataset", sql + Environment.NewLine + ex);
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回第一个结果集
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="sql">SQL 语句或存储过程名</param>
        public static DataTable ExecuteTable(string connectionString, CommandType commandType, string sql)
        {
            return ExecuteTable(connectionString, commandType, sql, null);
        }

        /// <summary>
        /// 执行带参数的查询，返回第一个结果集
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="sql">SQL 语句或存储过程名</param>
        /// <param name="parameters">参数</param>
        public static DataTable ExecuteTable(string connectionString, CommandType commandType, string sql, SqlDbParameters parameters)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (IDataReader reader = conn.ExecuteReader(sql, parameters, null, null, commandType))
                {
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SqlHelper.ExecuteTable", sql + Environment.NewLine + ex);
                throw;
            }
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行 SQL 语句，返回受影响的行数
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="sql">SQL 语句</param>
        public static int ExecuteNonquery(string connectionString, string sql)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SqlHelper.ExecuteNonquery", sql + Environment.NewLine + ex);
                throw;
            }
        }
        #endregion
    }
}
