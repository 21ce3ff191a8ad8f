/*
 * Builds one delimited record from an install-data object, merges it with a caller-supplied SQL
 * string into a script template, runs that script through DBHelper, and reports success from a
 * numeric lookup keyed by the same record string.
 */
using DBHelperNameSpace;
using ExecuteSQLNameSpace;
using Newtonsoft.Json;
using System;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Linq;

namespace WELRENIX
{
    internal partial class SqlTableInstaller : BasePhoneInterface
    {
      public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
		{
			// A null argument is replaced by InitInstallData() so that the property reads below
			// cannot throw.
			if (InstallData == null)
			{
				InstallData = InitInstallData();
			}
			// The first element is the column list, and the values after it must follow that
			// column order exactly.
			var fields = new string[]
			{
                "in_InstallID,InstallName,InstallCode_ZB,TableCode,InstallComName,InstallMarketType,InstallDateTime,CreateTime,SavePath,backup1,backup2,ResultStatus,InstallPhoto,Remark,PlatformType,PackageName,Cloud_Id,Cloud_Installation_Set_Id,Cloud_Interface_Id,Create_By,Create_DateTime,Operate_By,Operate_DateTime,PullPushCreateNo,CustomerTel,CustomerCard,ParameterCode,SignonNo,SignonCategory,WorkType,WorkFlowNo,SignOnFormNo,RecordType,Update_DateTime,IsReplaceLabelPerson"
                ,InstallData.InstallID
				,InstallData.InstallName
				,InstallData.InstallCode_ZB
				,InstallData.TableCode
				,InstallData.InstallComName
				,InstallData.InstallMarketType
				,InstallData.InstallDateTime
				,InstallData.CreateTime
				,InstallData.SavePath
				,InstallData.backup1
				,InstallData.backup2
				,InstallData.ResultStatus
				,InstallData.InstallPhoto
				,InstallData.Remark
				,InstallData.PlatformType
				,InstallData.PackageName
				,InstallData.Cloud_Id
				,InstallData.Cloud_Installation_Set_Id
				,InstallData.Cloud_Interface_Id
				,InstallData.Create_By
				,InstallData.Create_DateTime
				,InstallData.Operate_By
				,InstallData.Operate_DateTime
				,InstallData.PullPushCreateNo
				,InstallData.CustomerTel
				,InstallData.CustomerCard
				,InstallData.ParameterCode
				,InstallData.SignonNo
				,InstallData.SignonCategory
				,InstallData.WorkType
				,InstallData.WorkFlowNo
				,InstallData.SignOnFormNo
				,InstallData.RecordType
				,InstallData.Update_DateTime
				,InstallData.IsReplaceLabelPerson
			};
			// Produces "columns,,,InstallID,,,InstallName,,,…". Null values join as empty text,
			// and a value containing ",,," would shift every later field.
			string DataStr = string.Join(",,,", fields);
			// SqlStr and DataStr are passed to the InstallDataScript template as format arguments
			// 0 and 1.
			string Script = string.Format(InstallDataScript, SqlStr, DataStr);
			DBHelper.CreateSqlStringAndExecuteSQL(Script);
			// A null result converts to 0 and returns false, while non-numeric text throws
			// FormatException.
			return Convert.ToInt32(DBHelper.GetStringSingle(DataStr)) > 0;
		}
    }
}
