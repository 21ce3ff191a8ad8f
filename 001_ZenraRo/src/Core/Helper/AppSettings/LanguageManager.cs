/*
 * Reads the comma-separated Languages app setting and returns its non-empty items; a missing
 * setting yields an empty sequence.
 */
using System.Collections;
using System.Configuration;

namespace ZenraRo.Core.Helper.AppSettings
{
    /// <summary>
    /// 界面语言管理
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// 获取可选语言（配置项 Languages，逗号分隔）
        /// </summary>
        public static IEnumerable GetLanguages()
        {
            // Items are not trimmed, so "zh, en" yields " en" with a leading space.
            return (ConfigurationManager.AppSettings["Languages"] ?? string.Empty).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
