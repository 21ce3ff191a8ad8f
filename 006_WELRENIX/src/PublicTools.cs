/*
 * Reads server addresses from appSettings, extracts values from key=value;key=value strings, and
 * asks a licence server for a version code. GetVCCode posts the edition name through
 * POSTRequestHelper and returns the text of the first element named by field, turning any failure
 * into a log entry and an empty string.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Xml;

namespace WELRENIX
{
    /// <summary>
    /// 注册、授权服务器地址（取配置 appSettings）及版本码查询
    /// </summary>
    public static class PublicTools
    {
        #region 服务器地址
        /// <summary>
        /// 注册服务器地址
        /// </summary>
        public static string wltzcurl1 { get { return Setting("wltzcurl1"); } }
        public static string wltzcurl2 { get { return Setting("wltzcurl2"); } }

        /// <summary>
        /// 授权服务器属性串（address=...）
        /// </summary>
        public static string default_wltzcurl1 { get { return Setting("default_wltzcurl1"); } }
        public static string default_wltzcurl2 { get { return Setting("default_wltzcurl2"); } }
        public static string wltsdcurl1 { get { return Setting("wltsdcurl1"); } }
        public static string wltkatscurl2 { get { return Setting("wltkatscurl2"); } }

        private static string Setting(string key)
        {
            // A missing key gives an empty string, never null; the value is read on each access,
            // not cached.
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
        #endregion

        /// <summary>
        /// 取属性串（key=value;key=value）中的属性值
        /// </summary>
        /// <param name="src">属性串</param>
        /// <param name="key">属性名</param>
        public static string GetPropertyValue(string src, string key)
        {
            // Keys are trimmed and matched case-insensitively, the first match wins and entries
            // without '=' are ignored. Example: ("Name = a ; port=8", "name") returns "a".
            var item = (src ?? string.Empty).Split(';').Select(s => s.Split(new[] { '=' }, 2))
                .FirstOrDefault(p => p.Length == 2 && p[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
            return item == null ? string.Empty : item[1].Trim();
        }

        /// <summary>
        /// 向授权服务器查询版本码，失败时返回空串
        /// </summary>
        /// <param name="caller">调用类</param>
        /// <param name="servername">服务器地址</param>
        /// <param name="path">查询路径</param>
        /// <param name="EditionName">版本名称</param>
        /// <param name="field">返回的字段</param>
        public static string GetVCCode(Type caller, string servername, string path, string EditionName, string field)
        {
            try
            {
                var form = new Hashtable();
                form.Add("EditionName", EditionName);
                // servername and path are joined with a single slash between them.
                var xdoc = POSTRequestHelper.POSTXml(servername + "/" + path, "UTF-8", form);
                var node = xdoc.GetElementsByTagName(field).Cast<XmlNode>().FirstOrDefault();
                // An absent element yields an empty string, the same as a failure, so callers
                // cannot tell the two apart.
                return node == null ? string.Empty : node.InnerText;
            }
            catch (Exception ex)
            {
                LogFile.INSTANCE.AppendLogFile(caller.Name + " 查询版本码出错", new string[] { servername, ex.ToString() });
                return string.Empty;
            }
        }
    }
}
