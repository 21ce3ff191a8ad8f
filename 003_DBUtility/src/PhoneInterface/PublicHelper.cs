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
            return db.ExecuteDataTable(sql, param);
        }
    }
}
