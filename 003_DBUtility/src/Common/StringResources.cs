/*
 * Two static lookups read numbered entries from embedded resource tables, using the number's
 * decimal string as the key. One returns the string; the other parses it as an int.
 */
using System.Resources;

namespace Singletons
{
    /// <summary>
    /// 产品资源表（不随代码提供，取值时抛出 MissingManifestResourceException）
    /// </summary>
    internal static class StringResources
    {
        private static readonly ResourceManager Resources = new ResourceManager("Singletons.StringResources", typeof(StringResources).Assembly);

        /// <summary>
        /// 按编号取资源表中的字符串
        /// </summary>
        /// <param name="n">编号</param>
        public static string Get(int n)
        {
            // ResourceManager.GetString returns null for a key the table does not contain.
            return Resources.GetString(n.ToString());
        }
    }

    /// <summary>
    /// 产品资源表中的整数（不随代码提供，取值时抛出 MissingManifestResourceException）
    /// </summary>
    internal static class IntConstants
    {
        private static readonly ResourceManager Resources = new ResourceManager("Singletons.IntConstants", typeof(IntConstants).Assembly);

        /// <summary>
        /// 按编号取资源表中的整数
        /// </summary>
        /// <param name="n">编号</param>
        public static int Get(int n)
        {
            // int.Parse throws on a null or non-numeric entry, so a missing key surfaces here as
            // an exception rather than a default value.
            return int.Parse(Resources.GetString(n.ToString()));
        }
    }
}
