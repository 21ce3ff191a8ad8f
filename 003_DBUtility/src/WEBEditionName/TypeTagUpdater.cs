/*
 * Sets UpdateTag to 1 on every t_Type row whose fullname contains the given text, in the database
 * chosen by name.
 */
using Model;
using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 相关辅助函数
    /// </summary>
    class TypeTagUpdater : GmbvVariant18Point5
    {
        /// <summary>
        /// 更改存货类别的更新状态位
        /// </summary>
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Doubling single quotes keeps the text inside the SQL literal; null becomes empty,
            // giving pattern '%%', which matches every non-null fullname.
            string safeTypeId = (typeid ?? string.Empty).Replace("'", "''");
            string sqlStr = "Update t_Type set UpdateTag=1 where fullname like '%" + safeTypeId + "%'";
            SqlHelper.ExecuteSql(GetCommandType(DbName), sqlStr);
        }
    }
}
