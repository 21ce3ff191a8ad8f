using System;

namespace WELRENIX
{
    /// <summary>
    /// 类型转换扩展方法
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 转为字符串，null 为空串
        /// </summary>
        public static string ToStringEx(this object obj)
        {
            return obj == null || obj == DBNull.Value ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// 转为 double，不能转换时为 0
        /// </summary>
        public static double ObjectToDoubleMust(this string str)
        {
            double d;
            return double.TryParse(str, out d) ? d : 0;
        }

        /// <summary>
        /// 是否为 null 或空串
        /// </summary>
        public static bool ObjectNull(this object obj)
        {
            return obj == null || obj == DBNull.Value || obj.ToString().Length == 0;
        }

        /// <summary>
        /// 右边 length 个字符
        /// </summary>
        public static string Right(this string str, int length)
        {
            return str.Length <= length ? str : str.Substring(str.Length - length);
        }

        /// <summary>
        /// 转为 int，不能转换时为 0
        /// </summary>
        public static int ToInt(this object obj)
        {
            int i;
            return int.TryParse(obj.ToStringEx(), out i) ? i : 0;
        }
    }
}
