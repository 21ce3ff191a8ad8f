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
    internal class HHERP_12_8 : HHIIOrTop_12_8
    {
        #region 业务流程
        public  HHERP_12_8()
            : base()
        {

        }

        public override bool Initial_SQLTableInstallData()
        {
            // The empty string together with null asks the overload below to pick the install data
            // itself and add no extra SQL.
            return this.Initial_SQLTableInstallData("", null);
        }
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            // null means the caller gave no install data, so it is resolved here before any SQL is
            // built.
            if (InstallData == null)
            {
                InstallData = Auto_SQLTableInstallData();
            }
            string strInstalls = Initial_SQLTableInstalls.GetInstance().Initial_Belrator_ProductOut(InstallData);
            // Caller SQL goes after the product-output SQL, so the tables it adds are created
            // after that table.
            strInstalls = System.String.Concat(strInstalls, SqlStr);
            return base.SQLTable(strInstalls,InstallData);
        }
        #endregion

    }
}
