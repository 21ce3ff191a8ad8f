/*
 * Reads edition settings: the edition string comes from PubConfig by edition name, and the current
 * edition name comes from Install.
 */
using System.Data;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 版本信息读取（公共配置表 PubConfig）
    /// </summary>
    public static class EditionDA
    {
        /// <summary>
        /// 版本串，格式为 "用户名,版本名;"
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        public static string GetEditionStr(string EditionName)
        {
            // Property is fixed to EditionStr, so only that one setting is read for each edition.
            var dt = SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "SELECT Value FROM PubConfig WHERE Name=@Name AND Property=@Property",
                new SqlDbParameters().Add("@Name", EditionName).Add("@Property", "EditionStr"));
            // No matching row gives an empty string, and when there are several rows the first one
            // is used.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : string.Empty;
        }

        /// <summary>
        /// 当前版本名称
        /// </summary>
        public static string GetCurrentEditionName()
        {
            return Install.Edition;
        }
    }
}
