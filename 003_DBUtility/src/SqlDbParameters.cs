using System;
using System.Data;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// SQL 参数集合（基于 Dapper DynamicParameters）
    /// 可直接作为 DbContext / SqlHelper 的参数对象；数组值按 Dapper 规则展开为 IN 列表
    /// </summary>
    public class SqlDbParameters : DynamicParameters
    {
        #region 添加参数
        /// <summary>
        /// 添加输入参数
        /// </summary>
        /// <param name="name">参数名（可带 @）</param>
        /// <param name="value">参数值</param>
        /// <returns>当前参数集合，便于连续添加</returns>
        public SqlDbParameters Add(string name, object value)
        {
            base.Add(name, value);
            return this;
        }

        /// <summary>
        /// 添加指定类型与方向的参数（输出参数与返回值用 Get&lt;T&gt; 读取）
        /// </summary>
        /// <param name="name">参数名（可带 @）</param>
        /// <param name="value">参数值</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="direction">参数方向</param>
        /// <returns>当前参数集合</returns>
        public SqlDbParameters Add(string name, object value, DbType dbType, ParameterDirection direction)
        {
            base.Add(name, value, dbType, direction);
            return this;
        }

        /// <summary>
        /// 添加输入参数
        /// </summary>
        /// <param name="name">参数名（可带 @）</param>
        /// <param name="value">参数值</param>
        /// <returns>当前参数集合</returns>
        public SqlDbParameters AddInParameter(string name, object value)
        {
            base.Add(name, value, null, ParameterDirection.Input);
            return this;
        }
        #endregion
    }
}
