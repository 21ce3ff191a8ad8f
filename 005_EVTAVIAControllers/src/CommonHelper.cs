using System.Resources;
using Model.Account;

namespace EVTAVIA.Common
{
    /// <summary>
    /// 多语言内容与内部状态
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 产品多语言资源表（不随代码提供，取值时抛出 MissingManifestResourceException）
        /// </summary>
        private static readonly ResourceManager LanguageResources = new ResourceManager("EVTAVIA.Common.Language", typeof(CommonHelper).Assembly);

        /// <summary>
        /// 按编号取账号所用语言的内容
        /// </summary>
        /// <param name="account">当前账号</param>
        /// <param name="n">编号</param>
        public static string GetLanguageContent(AccountInfo account, int n)
        {
            return LanguageResources.GetString(n.ToString());
        }

        /// <summary>
        /// 内部状态值
        /// </summary>
        public enum InnerPublicStatus
        {
            /// <summary>
            /// 保存成功的下限：受影响行数大于此值为成功
            /// </summary>
            误差阈值 = 0
        }
    }
}

namespace Singletons
{
    /// <summary>
    /// 产品消息资源表（不随代码提供，取值时抛出 MissingManifestResourceException）
    /// </summary>
    internal static class MessageCatalog
    {
        private static readonly ResourceManager Messages = new ResourceManager("Singletons.MessageCatalog", typeof(MessageCatalog).Assembly);

        /// <summary>
        /// 按编号取资源表中的消息
        /// </summary>
        /// <param name="n">编号</param>
        public static string GetString(int n)
        {
            return Messages.GetString(n.ToString());
        }
    }
}
