/*
 * Three independent helpers that share no state. The first checks whether a program and user pair
 * is registered in the user permission table. The second merges statements into one script, and
 * the third holds extra built-in data script text.
 */
using System;
using System.Data;
using DBUtility;
using WELRENIX;

namespace ClassLibraryMD
{
    /// <summary>
    /// 用户权限表检查
    /// </summary>
    public static class CommonMD
    {
        /// <summary>
        /// 用户权限表中是否已登记该程序、用户
        /// </summary>
        public static bool IsInitial_Belrator_UserLimitNew_Dll202109(string ProgramID, string UserID)
        {
            try
            {
                var dt = SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                    "SELECT COUNT(*) FROM [" + Names.GetInstance().Belrator_UserLimitNew + "] WHERE [ProgramID]=@ProgramID AND [UserID]=@UserID",
                    new SqlDbParameters().Add("@ProgramID", ProgramID).Add("@UserID", UserID));
                // COUNT(*) returns one row, so the count is at Rows[0][0]: a count of 3 gives true
                // and 0 gives false.
                return Convert.ToInt32(dt.Rows[0][0]) > 0;
            }
            catch (Exception)
            {
                // Any exception, such as a connection failure, gives the same false as an
                // unregistered pair.
                return false;
            }
        }
    }

    /// <summary>
    /// 脚本合并
    /// </summary>
    public static class DataManipulation
    {
        /// <summary>
        /// 把多条语句合并为一个脚本（以分号分隔，跳过空语句）
        /// </summary>
        public static string GetList(string[] arr)
        {
            // Null and whitespace entries drop out: {"A", null, " ", "B"} becomes "A;" plus a
            // newline plus "B", with no separator after the last statement.
            return string.Join(";" + Environment.NewLine, Array.FindAll(arr, s => !string.IsNullOrWhiteSpace(s)));
        }
    }

    /// <summary>
    /// 内置数据的安装数据
    /// </summary>
    public class Initial_SQLTableInstallData
    {
        /// <summary>
        /// 附加的内置数据脚本
        /// </summary>
        public string multiescape = string.Empty;
    }
}
