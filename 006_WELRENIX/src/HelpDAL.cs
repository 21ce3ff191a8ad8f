using System.Text;

namespace WELRENIX
{
    /// <summary>
    /// 拼接预置数据脚本
    /// </summary>
    public static class HelpDAL
    {
        /// <summary>
        /// 新建脚本
        /// </summary>
        public static StringBuilder GetScriptStrBuilder()
        {
            return new StringBuilder();
        }

        /// <summary>
        /// 在脚本后追加一条语句（单独成行）
        /// </summary>
        /// <param name="sb">脚本</param>
        /// <param name="sql">语句</param>
        public static StringBuilder AppendScriptStrBuilder(StringBuilder sb, string sql)
        {
            return sb.AppendLine(sql);
        }
    }
}
