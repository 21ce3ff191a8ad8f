/*
 * Builds install SQL by joining the DoubleProductOutNew and RetailOrderNew scripts with any SQL
 * the caller supplies. It then passes that text to HHERP_12_8, which puts its ProductOut script in
 * front before calling SQLTable. The final order is ProductOut, DoubleProductOutNew,
 * RetailOrderNew, then the caller's SQL.
 */
using ClassLibraryMD;
using CodeConvert;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WELRENIX
{
    /*========视图层次======*/

    /// <summary>
    /// Initial 用于初始化
    /// </summary>
    internal class HHERP_13_0 : HHERP_12_8
    {
        #region 业务流程  
        public  HHERP_13_0()
            : base()
        {

        }
        public override bool Initial_SQLTableInstallData()
        {
            // This call binds to the hiding overload below, not HHERP_12_8's, because it is
            // resolved against HHERP_13_0.
            return this.Initial_SQLTableInstallData("", null);
        }
        public new bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            if (InstallData == null)
            {
                InstallData = Auto_SQLTableInstallData();
            }
            string strInstalls = System.String.Concat(Initial_SQLTableInstalls.GetInstance().Initial_Belrator_DoubleProductOutNew(InstallData), Initial_SQLTableInstalls.GetInstance().Initial_Belrator_RetailOrderNew(InstallData));
            strInstalls = System.String.Concat(strInstalls, SqlStr);
            // InstallData is non-null by now, so HHERP_12_8 skips its own Auto_SQLTableInstallData
            // call.
            return base.Initial_SQLTableInstallData(strInstalls,InstallData);

        }
        public override bool Initial_Belrator_UserLimitNew()
        {
            return base.SQLTable(CreateTableSql_Belrator_UserLimitNew(), Names.GetInstance().Belrator_UserLimitNew);
        }
        #endregion

    }
}
