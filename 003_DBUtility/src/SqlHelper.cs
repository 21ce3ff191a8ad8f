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
        /// <summary>
        /// 实例所连接的账套数据库连接字符串
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// 产品资源表（隐藏的 SQL 文本和字符串，不随代码提供，取值时抛出 MissingManifestResourceException）
        /// </summary>
        private static readonly System.Resources.ResourceManager SqlResources = new System.Resources.ResourceManager("DBUtility.SqlHelper", typeof(SqlHelper).Assembly);

        /// <summary>
        /// 连接指定账套数据库（连接模板 CommonData.DBCon）
        /// </summary>
        /// <param name="DBName">账套数据库名称</param>
        public SqlHelper(string DBName)
        {
            _connectionString = string.Format(CommonData.DBCon, DBName);
        }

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

        /// <summary>
        /// 在本实例的账套数据库上执行查询，返回数据集
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        public DataSet ExecSqlForDataset(string sql)
        {
            return ExecuteDataset(_connectionString, sql);
        }

        /// <summary>
        /// 按编号取资源表中的 SQL 文本
        /// </summary>
        /// <param name="n">编号</param>
        public static string GetNewSqlString(int n)
        {
            return SqlResources.GetString("Sql" + n);
        }

        /// <summary>
        /// 按编号取资源表中的字符串
        /// </summary>
        /// <param name="n">编号</param>
        public static string GetNewString(int n)
        {
            return SqlResources.GetString(n.ToString());
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行 SQL 语句，返回受影响的行数
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="sql">SQL 语句</param>
        public static int ExecuteSql(string connectionString, string sql)
        {
            return ExecuteNonquery(connectionString, sql);
        }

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
