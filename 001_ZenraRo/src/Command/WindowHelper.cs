/*
 * Holds the navigation delegates that pages invoke to switch views, and a pre-save check that the
 * current account-set database opens with the saved server and credentials.
 */
using System;
using System.Data.SqlClient;
using ZenraRo.Core.Handle;
using ZenraRo.Core.Helper;

namespace ZenraRo.Command
{
    /// <summary>
    /// 窗体帮助：页面导航委托（由主窗体登记）、账套保存前检查、安装升级
    /// </summary>
    public partial class WindowHelper
    {
        #region 页面导航
        /// <summary>
        /// Each delegate is null until assigned, and pages such as PageDBConfig invoke them without
        /// a null check.
        /// </summary>
        public static Action ShowPageAddAccountSet;
        public static Action ShowPageAccountSetManagement;
        public static Action ShowPageVirtualDirectoryManagement;
        public static Action ShowPageAddVirtualDirectory;
        public static Action ShowPageDBConfig;
        #endregion

        #region 新增、修改账套
        /// <summary>
        /// 保存账套前检查当前账套（PublicClass.SqlDbs）的数据库
        /// </summary>
        /// <returns>Success；数据库不存在返回 DateBaseNoExits</returns>
        public string AddAndEditAccountSet()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(PublicClass.GetConnectionString(PublicClass.SqlDbs)))
                {
                    // Opening and disposing the connection is the whole test. Any SqlException,
                    // such as a failed login, maps to DateBaseNoExits, while other exceptions
                    // propagate.
                    conn.Open();
                }
            }
            catch (SqlException ex)
            {
                LogHandle.Log("账套数据库[" + PublicClass.SqlDbs + "]无法打开：" + ex.Message, LogHandle.LogType.错误日志);
                return "DateBaseNoExits";
            }
            return "Success";
        }
        #endregion
    }
}
