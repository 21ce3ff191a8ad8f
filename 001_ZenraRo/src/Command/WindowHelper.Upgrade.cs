/*
 * Upgrades the account-set database that DbHelperSQL.connectionString currently points to, and
 * returns a status string. It first compares the version stored in TbVerNo with
 * PublicClass.SerVer. It then checks the edition through an Install object read from Install.ini.
 * Finally it upgrades the table data and installs the stored procedures, in that order.
 */
using System;
using System.Data;
using WELRENIX;
using WLTAdmin.DAL.Core;
using ZenraRo.Core.Handle;
using ZenraRo.Core.Helper;

namespace ZenraRo.Command
{
    public partial class WindowHelper
    {
        #region 安装最新版本
        /// <summary>
        /// 升级当前账套（PublicClass.SqlDbs / EditionName，DbHelperSQL.connectionString 指向账套库）
        /// </summary>
        /// <returns>9 已是最新版本；2 授权未通过；1 已安装；其他为出错信息</returns>
        public string Start()
        {
            try
            {
                DataTable dt = DAL.TbVerNo.GetData();
                // Only the first row is compared, after trimming; an empty TbVerNo table is not
                // treated as current and goes on to the upgrade.
                if (dt.Rows.Count > 0 && dt.Rows[0]["VerNo"].ToString().Trim() == PublicClass.SerVer)
                {
                    return "9";
                }
                Install install = PublicClass.ReadInstallIni();
                if (!install.UpdateDataEdition(PublicClass.EditionName))
                {
                    return "2";
                }
                install.UpgradeTableData(PublicClass.SqlDbs, PublicClass.EditionName, PublicClass.SerVer, PublicClass.SerEdition, false);
                install.InstallStoredProcedure(PublicClass.SerVer, PublicClass.SerEdition, PublicClass.EditionName);
                return "1";
            }
            catch (Exception ex)
            {
                LogHandle.Log("安装或升级账套[" + PublicClass.SqlDbs + "]出错：" + ex, LogHandle.LogType.错误日志);
                // Any exception, including one from the version query, is logged and its message
                // returned, so callers get text other than 9, 2 or 1.
                return ex.Message;
            }
        }
        #endregion
    }
}
