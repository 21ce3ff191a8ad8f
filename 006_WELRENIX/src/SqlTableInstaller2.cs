/*
 * Installs a table's starting data: it puts the default table name into the install script,
 * replaces the C2RN and C3RN markers with 2 and 3, and runs the resulting SQL.
 */
using System;
using System.Data.SqlClient;
using DBUtility;
namespace WELRENIX
{
	/// <summary>
	/// 数据访问类:SqlTableInstaller2
	/// </summary>
	internal partial class SqlTableInstaller2 : SqlTableInstaller
	{
		public override bool Initial_SQLTableInstallData()
        {

            string sql_ret = string.Empty;
            //执行SQL
            InstallDataScript = SQLUtility.SQLSafeReplaceString(InstallDataScript, "CTTBLNAME", DefaultTableName);
            sql_ret += InstallDataScript;
            sql_ret = sql_ret.Replace("C2RN", "2");
            sql_ret = sql_ret.Replace("C3RN", "3");
            return SQLUtility.EXE_UnknownSQL(sql_ret);        
        }
	}
}
