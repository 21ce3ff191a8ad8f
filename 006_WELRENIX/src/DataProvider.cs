/*
 * Runs named, parameterized PubConfig queries and wraps the result rows for lookup by property.
 * GetPubConfigInfo looks up the SQL for a query name in a fixed dictionary and adds the caller's
 * parameters. It then hands the result table to PubInfoList, which searches it by Property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 公共配置数据访问
    /// </summary>
    public class DataProvider
    {
        /// <summary>
        /// 具名的配置查询
        /// </summary>
        private static readonly Dictionary<string, string> PubConfigSql = new Dictionary<string, string>
        {
            //版本配置：按版本名称取配置项
            { "get_RalmevelXmlInfo76", "SELECT Property, Value FROM PubConfig WHERE Name=@ralmevel_name" }
        };

        /// <summary>
        /// Each call returns a new instance; the class keeps no instance state.
        /// </summary>
        public static DataProvider CreateInterface()
        {
            return new DataProvider();
        }

        /// <summary>
        /// 执行具名的配置查询，返回配置项列表
        /// </summary>
        /// <param name="name">查询名</param>
        /// <param name="parms">参数</param>
        public PubInfoList GetPubConfigInfo(string name, IDataParameter[] parms)
        {
            string sql;
            // An unknown name throws before any database work starts.
            if (!PubConfigSql.TryGetValue(name, out sql))
            {
                throw new ArgumentException("未知的配置查询: " + name, "name");
            }
            var p = new SqlDbParameters();
            // A null parms array throws NullReferenceException here.
            foreach (var parm in parms)
            {
                // The "@" is added here, so callers pass bare names: "ralmevel_name" becomes
                // "@ralmevel_name", and a name that already starts with "@" would end up with two.
                p.Add("@" + parm.ParameterName, parm.Value);
            }
            return new PubInfoList(SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text, sql, p));
        }

        /// <summary>
        /// 执行脚本，返回受影响的行数
        /// </summary>
        public int DoOrder(string sql)
        {
            return DbHelperSQL.ExecuteSqlByTime(sql);
        }
    }

    /// <summary>
    /// 配置项列表（Property、Value）
    /// </summary>
    public class PubInfoList
    {
        /// <summary>
        /// The table is kept as given and scanned again on every lookup.
        /// </summary>
        private readonly DataTable _table;

        /// <summary>
        /// 产品脚本资源表（不随代码提供，取值时抛出 MissingManifestResourceException）
        /// </summary>
        private static readonly ResourceManager SQLScripts = new ResourceManager("WELRENIX.SQLScript", typeof(PubInfoList).Assembly);

        public PubInfoList(DataTable table)
        {
            _table = table;
        }

        /// <summary>
        /// 取配置项的值，没有时返回默认值
        /// </summary>
        public object GetValueByKey(string key, string defaultValue)
        {
            foreach (DataRow row in _table.Rows)
            {
                // The match is ordinal and ignores case, and the first matching row wins: key
                // "version" matches Property "VERSION".
                if (key.Equals(row["Property"].ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // The raw cell is returned, and it can be DBNull.
                    return row["Value"];
                }
            }
            // This line is also reached when the table has no rows.
            return defaultValue;
        }

        /// <summary>
        /// 取脚本资源
        /// </summary>
        public string GetSQLScript(string key)
        {
            return SQLScripts.GetString(key);
        }
    }
}
