/*
 * Holds small data-access helpers: a context-kind enum and a string list that binds its items as
 * positional command parameters. It adds thin wrappers that forward table, scalar and multi-result
 * queries to DbContext, plus lookups of connection templates and app settings through CommonData.
 */
using System.Collections.Generic;
using System.Data;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// 公共帮助类
    /// </summary>
    public class PublicHelper
    {
    }

    /// <summary>
    /// 数据库上下文类别（DbContext 按类别和账套打开数据库）
    /// </summary>
    public enum CurrentDbContexFactory
    {
        /// <summary>
        /// ERP 账套库（连接模板 CommonData.DBCon）
        /// </summary>
        ERPERPDbContex
    }

    /// <summary>
    /// 字符串参数列表：逐项作为命令参数 @p0、@p1 ...
    /// </summary>
    public class StringList<T> : List<T>, SqlMapper.IDynamicParameters
    {
        public StringList(params T[] items) : base(items)
        {
        }

        public void AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            for (int i = 0; i < Count; i++)
            {
                IDbDataParameter p = command.CreateParameter();
                // For new StringList<string>("a", "b") this produces @p0 = "a" and @p1 = "b".
                p.ParameterName = "@p" + i;
                p.Value = this[i];
                command.Parameters.Add(p);
            }
        }
    }

    /// <summary>
    /// DbContext 查询扩展
    /// </summary>
    public static class DapperExtensions
    {
        /// <summary>
        /// 执行查询，返回 DataTable
        /// </summary>
        public static DataTable ExecuteReaderTable(DbContext db, string sql, SqlDbParameters param)
        {
            // Forwards to DbContext.ExecuteDataTable without changing the SQL or parameters.
            return db.ExecuteDataTable(sql, param);
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static T ExecuteSingle<T>(DbContext db, string name, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            // The name argument is passed through unchanged to DbContext.ExecuteSingle.
            return db.ExecuteSingle<T>(name, sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// 执行查询，按顺序返回全部结果集
        /// </summary>
        public static DataTable[] ExecuteDataTables(DbContext db, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            // Returns one DataTable per result set, in the order the command produced them.
            return db.QueryDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// 投注数据库连接模板，{0} 为账套名称（配置 connectionStrings 项 BBINSDB）
        /// </summary>
        public static string GetBBINSDB()
        {
            return CommonData.GetConnectionString("BBINSDB");
        }

        /// <summary>
        /// 体育输赢数据源的配置项（appSettings 键 JYwinloss_接口_项，如 JYwinloss_IMOne_region）
        /// </summary>
        /// <param name="api">接口名称</param>
        /// <param name="key">配置项：region 区域，database 数据库</param>
        public static string GetJYwinlossSportsData(string api, string key)
        {
            // The key is joined without checks; a null api or key simply concatenates as empty
            // text.
            return CommonData.GetAppSetting("JYwinloss_" + api + "_" + key);
        }
    }
}
