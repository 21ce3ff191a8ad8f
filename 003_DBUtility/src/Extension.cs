using System;

namespace Extension
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 转为可安全写入 SQL 的日期字符串（yyyy-MM-dd），不是日期时返回默认值
        /// </summary>
        /// <param name="value">日期字符串</param>
        /// <param name="defaultValue">默认值</param>
        public static string ToSafeDate(this string value, string defaultValue)
        {
            DateTime date;
            if (DateTime.TryParse(value, out date))
            {
                return date.ToString("yyyy-MM-dd");
            }
            return defaultValue;
        }
    }
}
