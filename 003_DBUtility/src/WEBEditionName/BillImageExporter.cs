/*
 * Checks a mobile number against a configured limit when a btype is updated, and runs the
 * tag-update SQL for a btype against a named database.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    internal partial class BillImageExporter : BaseWEBEditionName
    {
        public override bool CheckMobileWhenUpdateBtype(string btypeid,string mobile,string DBName)
        {
            // An empty mobile, or a result above the limit, uses the by-mobile setting; btypeid
            // "7" appends " and SS_Int_BtypeID !=7", and a non-integer btypeid makes int.Parse
            // throw.
            if (string.IsNullOrEmpty(mobile) ||
                new CommBankURSysNumInfo().GetNumofBtypeByMobileNo_and_ExcludBtypeNo(DBName, EscapeSqlText(mobile),
                string.IsNullOrEmpty(btypeid) ? "" : (" and SS_Int_BtypeID !=" + int.Parse(btypeid, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture))) > new CommBankSysNumInfo().GetOnlyOneMobileUseForMobileNumbers())
            {
                return new CommBankURSysNumInfo().GetBtypeUpdateNoByMobileFunction() == 1;
            }
            else
            {
                return new CommBankURSysNumInfo().GetBtypeUpdateCommonValue() == 1;
            }
        }
        public static void UpdateBtypeUpdateTag(string DbName,string typeid)
        {
            string strsql = new CommBankURSysNumInfo().UpdateBtypeUpdateTagSQL(typeid);
            ConYDT.ExecSql(new CommBankSysNumInfo().ConstructConnectString(DbName), strsql);
        }
        /// <summary>
        /// Doubles single quotes, so O'B becomes O''B; null stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
