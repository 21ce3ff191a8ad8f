/*
 * Carries one page of table data with its total count and display flags, and lets the same object
 * serve two serializers: Newtonsoft skips the members marked JsonIgnore, while
 * JavaScriptSerializer skips those marked ScriptIgnore. Rows are filled from a DataTable through
 * tableBind, SetRows or the retlist setter, all of which go through ToRows. The total is set
 * through tableEnd, SetTotal or totalCount.
 */
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace BLL
{
    /// <summary>
    /// 表格分页数据的返回结果：当前页行、总数、是否可编辑、是否显示合计行
    /// ToString / JsonHelper 输出 rows、total；MVC Json 输出 retlist、totalCount、success
    /// </summary>
    public class AjaxTableResult<T>
    {
        #region 属性
        /// <summary>
        /// 当前页数据行
        /// </summary>
        [ScriptIgnore]
        public List<Dictionary<string, object>> rows { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        [ScriptIgnore]
        public int total { get; set; }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool editable { get; set; }

        /// <summary>
        /// 是否显示合计行
        /// </summary>
        public bool isheji { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        [JsonIgnore]
        public bool success { get; set; }

        /// <summary>
        /// 当前页数据（赋值 DataTable）
        /// </summary>
        [JsonIgnore]
        public object retlist
        {
            // Reading returns the converted row list, not the DataTable that was assigned.
            get { return rows; }
            // Any value that is not a DataTable, including null, becomes an empty row list rather
            // than an error.
            set { rows = ToRows(value as DataTable); }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        [JsonIgnore]
        public int totalCount
        {
            // Alias of total, so either name reads and writes the same count.
            get { return total; }
            set { total = value; }
        }
        #endregion

        #region 赋值
        /// <summary>
        /// 绑定当前页数据
        /// </summary>
        public void tableBind<TItem>(DataTable dt)
        {
            rows = ToRows(dt);
        }

        /// <summary>
        /// 绑定编辑权限
        /// </summary>
        public void tableBindRight(bool canEdit)
        {
            editable = canEdit;
        }

        /// <summary>
        /// 设置总记录数
        /// </summary>
        public void tableEnd(int count)
        {
            total = count;
        }

        /// <summary>
        /// 设置当前页数据
        /// </summary>
        public void SetRows(DataTable dt)
        {
            rows = ToRows(dt);
        }

        /// <summary>
        /// 设置总记录数
        /// </summary>
        public void SetTotal(int count)
        {
            total = count;
        }

        /// <summary>
        /// 设置是否显示合计行
        /// </summary>
        public void SetIsheji(bool heji)
        {
            isheji = heji;
        }
        #endregion

        /// <summary>
        /// 序列化为 JSON
        /// </summary>
        public override string ToString()
        {
            // Newtonsoft honours JsonIgnore here, so the output holds rows, total, editable and
            // isheji but not success.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// DataTable 转为行列表（列名 → 值）
        /// </summary>
        private static List<Dictionary<string, object>> ToRows(DataTable dt)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            // A null table yields an empty list, so rows is not null after any of the ToRows-based
            // setters.
            if (dt == null)
            {
                return list;
            }
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                foreach (DataColumn col in dt.Columns)
                {
                    // DBNull is mapped to null so that it serialises as JSON null; other values
                    // keep their type, so an int column value of 5 stays the number 5.
                    item[col.ColumnName] = row[col] == System.DBNull.Value ? null : row[col];
                }
                list.Add(item);
            }
            return list;
        }
    }
}
