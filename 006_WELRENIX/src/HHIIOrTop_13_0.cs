/*
 * Builds and runs the table-data install as one SQL transaction. The generated statements and
 * patch for the install data's table list are combined with caller-supplied SQL, then passed with
 * the install data to DbHelperSQL.ExecuteSqlTran. The parameterless override supplies empty SQL
 * and null data, which makes the overload load the default install data.
 */
using System.Data.SqlClient;
using DBUtility;
using Newtonsoft.Json;
using RALMEVELModel;

namespace WELRENIX
{
    internal class HHIIOrTop_13_0 : HHIIOrTop_12_9
    {
        public HHIIOrTop_13_0()
        {
        }
        public override bool Initial_SQLTableInstallData()
        {
            return Initial_SQLTableInstallData("", null);
        }
        public bool Initial_SQLTableInstallData(string SqlStr,
            Initial_SQLTableInstallData InstallData
            )
        {
            if (InstallData == null)
            {
                InstallData = HHIITopTableDataInstallBLL.Get_Initial_SQLTableInstallData();
            }
            //先正常安装
            string SQLCmdText = StringHelper.GetStringN(TableDataInstallFilter_p.GetSQLtext(null, InstallData.RALMEVELTableInstallData_List),
                TableDataInstallFilter_p.GetSQLPatch(InstallData.RALMEVELTableInstallData_List));
            // Caller SQL joins the generated script here, so it runs inside the same transaction.
            SQLCmdText = StringHelper.GetStringN(SQLCmdText, SqlStr);
            return DbHelperSQL.ExecuteSqlTran(this, SQLCmdText, InstallData);
        }
        public override bool Initial_Belrator_UserLimitNew()
        {
            return Initial_Belrator_UserLimitNew(null);
        }
    }
}
