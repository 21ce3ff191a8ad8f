/*
 * Decode reads one key from a query string. CommonBase returns two values looked up by name,
 * through one shared ResourceManager, from the embedded table BLL.CommonBase.
 */
using System.Resources;
using System.Web;

namespace BLL
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 从编码后的查询串中取出指定键的值
        /// </summary>
        /// <param name="text">查询串（key=value&amp;...）</param>
        /// <param name="key">键</param>
        public static string Decode(string text, string key)
        {
            // Null text is treated as empty. ParseQueryString URL-decodes the values. The indexer
            // returns null for an absent key, and comma-joins the values when a key repeats.
            return HttpUtility.ParseQueryString(text ?? string.Empty)[key];
        }
    }

    /// <summary>
    /// 公共键值：读取产品资源表 BLL.CommonBase；资源表不在本仓库中，读取时抛出 MissingManifestResourceException
    /// </summary>
    public static class CommonBase
    {
        private static readonly ResourceManager _resources = new ResourceManager("BLL.CommonBase", typeof(CommonBase).Assembly);

        /// <summary>
        /// 单据编号的键
        /// </summary>
        public static string Unknown0106
        {
            get { return _resources.GetString("Unknown0106"); }
        }

        /// <summary>
        /// 单据类型的键
        /// </summary>
        public static string Unknown0107
        {
            get { return _resources.GetString("Unknown0107"); }
        }
    }
}
