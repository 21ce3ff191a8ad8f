/*
 * Provides dictionary-backed response objects and a helper that turns a DataTable into a list of
 * them. Each row becomes one dictionary keyed by column name, with every cell converted to trimmed
 * text.
 */
using System.Collections.Generic;
using System.Data;

namespace RALMEVEL.HashObject
{
    /// <summary>
    /// 移动端返回数据对象（键值对，序列化为 JSON 对象）
    /// </summary>
    public class HashObject : Dictionary<string, object>
    {
    }

    /// <summary>
    /// 移动端返回数据列表（序列化为 JSON 数组）
    /// </summary>
    public class HashObjectList : List<HashObject>
    {
    }
}

namespace RALMEVEL.JsonHelper
{
    using RALMEVEL.HashObject;

    /// <summary>
    /// HashObject 创建与赋值帮助类
    /// </summary>
    public static class HashObjectHelper
    {
        /// <summary>
        /// 每次读取都返回一个新的 HashObject
        /// </summary>
        public static HashObject NewHashObject
        {
            get { return new HashObject(); }
        }

        /// <summary>
        /// 每次读取都返回一个新的 HashObjectList
        /// </summary>
        public static HashObjectList NewHashObjectList
        {
            get { return new HashObjectList(); }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        public static void AddProperty(HashObject h, string key, object value)
        {
            // Uses the indexer, so a repeated key overwrites the earlier value instead of throwing
            // as Add would.
            h[key] = value;
        }
    }

    /// <summary>
    /// DataTable 转换帮助类
    /// </summary>
    public class DataTableHelper
    {
        /// <summary>
        /// 每行转为一个 HashObject，列名为键
        /// </summary>
        public HashObjectList ToHashObjectList(DataTable dt)
        {
            HashObjectList list = HashObjectHelper.NewHashObjectList;
            // dt must not be null, because Rows is read directly.
            foreach (DataRow dr in dt.Rows)
            {
                HashObject h = HashObjectHelper.NewHashObject;
                foreach (DataColumn dc in dt.Columns)
                {
                    // Cells become trimmed strings, so column types are lost and a DBNull cell
                    // becomes an empty string; for example, a cell holding " A1 " is stored as
                    // "A1".
                    HashObjectHelper.AddProperty(h, dc.ColumnName, dr[dc].ToString().Trim());
                }
                list.Add(h);
            }
            return list;
        }
    }
}
