using System.Text;

namespace WELRENIX
{
    /// <summary>
    /// 历史版本的表结构脚本
    /// </summary>
    public static class HistoricalSql
    {
        /// <summary>
        /// 以前各版本的表结构脚本（76～78 版的升级脚本不随代码提供，为空）
        /// </summary>
        public static StringBuilder GetHistoricalVersion()
        {
            return new StringBuilder();
        }
    }
}
