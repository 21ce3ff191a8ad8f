/*
 * Gives every object a ToInt extension that parses its string form. It falls back to 0 for null,
 * DBNull, or text such as "12.5".
 */
using System;

namespace DBUtility.BillInterFace
{
    /// <summary>
    /// 对象扩展方法
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 转为整数；null、DBNull 或不是整数时为 0
        /// </summary>
        public static int ToInt(this object value)
        {
            int result;
            return value == null || value == DBNull.Value || !int.TryParse(value.ToString(), out result) ? 0 : result;
        }
    }
}
