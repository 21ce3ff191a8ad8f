/*
 * Supplies the handheld 13.0 table script list and merges a script list into one text.
 * Get_Initial_SQLTableInstallData fills RALMEVELTableInstallData_List of a fresh data object, and
 * GetSQLtext joins the scripts that match a filter with newlines.
 */
using System.Collections.Generic;
using WELRENIX;

namespace RALMEVELModel
{
    /// <summary>
    /// 手持 13.0 版的安装数据
    /// </summary>
    public static class HHIITopTableDataInstallBLL
    {
        /// <summary>
        /// 默认安装数据：手持 13.0 版的表
        /// </summary>
        public static Initial_SQLTableInstallData Get_Initial_SQLTableInstallData()
        {
            var data = new Initial_SQLTableInstallData();
            data.RALMEVELTableInstallData_List.Add("CREATE TABLE [HH_TableInstall]([TableName] nvarchar(100), [Ver] nvarchar(20))");
            return data;
        }
    }

    /// <summary>
    /// 安装脚本筛选
    /// </summary>
    public static class TableDataInstallFilter_p
    {
        /// <summary>
        /// 合并表脚本（filter 为空时取全部）
        /// </summary>
        public static string GetSQLtext(string filter, List<string> list)
        {
            // Only a null filter is an explicit take-all. Contains is ordinal and case-sensitive,
            // so filter "hh_" would not match the default "HH_TableInstall" script.
            return string.Join(System.Environment.NewLine, list.FindAll(s => filter == null || s.Contains(filter)));
        }

        /// <summary>
        /// 补丁脚本（表脚本之外没有补丁）
        /// </summary>
        public static string GetSQLPatch(List<string> list)
        {
            return string.Empty;
        }
    }
}
