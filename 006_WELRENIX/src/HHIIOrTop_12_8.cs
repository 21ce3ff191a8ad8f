/*
 * Installs the Top2 handheld interface's database setup by running SQL script files from a folder
 * under the application's start-up directory. One method builds every script path and refuses to
 * run anything unless all the files exist. It then fills placeholders in the main script and runs
 * the shared-table and middle-table scripts, then optional scripts chosen by flags on the settings
 * object, then the main script last. Only the main script's result sets the return value.
 */
using System;
using WELRENIX;
using ClassLibraryMD;
using System.Windows.Forms;
using Newtonsoft.Json;
using DBUtility;
using System.IO;

namespace WELRENIX
{
    /// <summary>
    /// Top2手持数据接口类
    /// </summary>
    partial class HHIIOrTop_12_8: BasePhoneInterface
    {

        /// <summary>
        /// SqlStr goes into every two-argument To_ExecteSql call and also replaces
        /// ZXPURORK_NO_EIGHT in each script whose text is filled. The method returns false when any
        /// file is missing or the main script yields 0.
        /// </summary>
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            // A null argument is swapped for a default object, so the paths below use its default
            // PlasticDllName and DbOrTrance instead of throwing.
            if (InstallData == null)
            {
                InstallData = new Initial_SQLTableInstallData();
            }
            // Prefixed scripts sit in InstallData/PlasticDllName. For example, PlasticDllName "A"
            // and DbOrTrance "B" give StartupPath/InstallData/A/BHHIIOrTop_12_8.sql. FilePath
            // below resolves to this same path.
            string SQL_InstallData = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "HHIIOrTop_12_8.sql");
            string SQL_PubTable = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "PUB_TABLE.sql");
            string SQL_InstallData_Trance = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "OrTrace_A9_MIDDLE.sql");
            string OrTrace_XIUGAI = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "OrTrace_XIUGAI.sql");
            string zhilizhijian = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "zhilizhijian.sql");
            string HH_ZHANGBIAO = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "HH_ZHANGBIAO.sql");
            string SENDXINDANGWEI = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "SENDXINDANGWEI.sql");
            string FilePath = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, InstallData.DbOrTrance + "HHIIOrTop_12_8.sql");
            // The two GxBasFrm scripts take no DbOrTrance prefix and are only checked for
            // existence below.
            string GxBasFrm_Base = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, "GxBasFrm_Base.sql");
            string GxBasFrm_Caption = Path.Combine(Application.StartupPath, "InstallData", InstallData.PlasticDllName, "GxBasFrm_Caption.sql");
            //判断文件是否存在
            if (DBA_Func.FileIsExi(FilePath) == false || DBA_Func.FileIsExi(SQL_InstallData) == false || DBA_Func.FileIsExi(SQL_PubTable) == false || DBA_Func.FileIsExi(SQL_InstallData_Trance) == false || DBA_Func.FileIsExi(OrTrace_XIUGAI) == false || DBA_Func.FileIsExi(zhilizhijian) == false || DBA_Func.FileIsExi(HH_ZHANGBIAO) == false || DBA_Func.FileIsExi(SENDXINDANGWEI) == false || DBA_Func.FileIsExi(GxBasFrm_Base) == false || DBA_Func.FileIsExi(GxBasFrm_Caption) == false)
            {
                // Nothing has run yet, so a missing file leaves the database untouched.
                return false;
            }
            string InstallDataScript = System.IO.File.ReadAllText(FilePath);
            // If any property is null, Replace removes its placeholder instead of throwing.
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_ONE", InstallData.ManageCode);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_TWO", InstallData.ManageName);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_THREE", InstallData.localip);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_FOUR", InstallData.localNet);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_FIVE", InstallData.localNetMask);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_SIX", InstallData.localGateway);
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_SEVEN", InstallData.ver_No.ToString());
            InstallDataScript = InstallDataScript.Replace("ZXPURORK_NO_EIGHT", SqlStr);

            //启动时先执行公共表配置
            DBA_Func.To_ExecteSql(SqlStr, SQL_PubTable);

            //A9中间表执行
            DBA_Func.To_ExecteSql(SqlStr, SQL_InstallData_Trance);


           
            
            // When IsUseOrTrace is set, the middle-table script runs a second time, now with
            // ZXPURORK_NO_EIGHT filled and through the one-argument To_ExecteSql.
            if (InstallData.IsUseOrTrace == true)
            {
                string MakeA9_MIDDLE = System.IO.File.ReadAllText(SQL_InstallData_Trance);
                MakeA9_MIDDLE = MakeA9_MIDDLE.Replace("ZXPURORK_NO_EIGHT", SqlStr);
                DBA_Func.To_ExecteSql(MakeA9_MIDDLE);
            }

            // The modification script runs whatever the flags.
            string MAKEXIUGAI = System.IO.File.ReadAllText(OrTrace_XIUGAI);
            MAKEXIUGAI = MAKEXIUGAI.Replace("ZXPURORK_NO_EIGHT", SqlStr);
            DBA_Func.To_ExecteSql(MAKEXIUGAI);


            //执行直立检测
            if (InstallData.localIsUseOrTrace=="是")
            {
                // Runs only when localIsUseOrTrace equals the literal "是" exactly; any other text,
                // or null, skips it.
                string MakeZHILIZHIJIAN = System.IO.File.ReadAllText(zhilizhijian);
                MakeZHILIZHIJIAN = MakeZHILIZHIJIAN.Replace("ZXPURORK_NO_EIGHT", SqlStr);
                DBA_Func.To_ExecteSql(MakeZHILIZHIJIAN);
            }

            //执行待表台通知地磅修改状态
            if (InstallData.send_toSetWeightValue==true)
            {

                // Gated on send_toSetWeightValue, unlike the SENDXINDANGWEI script below, which
                // always runs.
                string MAKEHH_ZHANGBIAO = System.IO.File.ReadAllText(HH_ZHANGBIAO);
                MAKEHH_ZHANGBIAO = MAKEHH_ZHANGBIAO.Replace("ZXPURORK_NO_EIGHT", SqlStr);
                DBA_Func.To_ExecteSql(MAKEHH_ZHANGBIAO);
            }

            //执行新地磅修改状态
            string MAKESENDXINDANGWEI = System.IO.File.ReadAllText(SENDXINDANGWEI);
            MAKESENDXINDANGWEI = MAKESENDXINDANGWEI.Replace("ZXPURORK_NO_EIGHT", SqlStr);
            DBA_Func.To_ExecteSql(MAKESENDXINDANGWEI);


            // DbOrTrance is only the file-name prefix; the filled main script runs as it stands.
            // The main script's result decides the return value; a value of 0 from To_ExecteSql
            // counts as failure. Errors from the earlier scripts do not change the result.
            if (DBA_Func.To_ExecteSql(SqlStr,InstallDataScript).ToInt() == 0)
            {
                // Returning false here does not undo the scripts that already ran.
                return false;
            }
            return true;
        }
    }
}
