/*
 * Checks whether a mobile number is already used by another enabled customer in the SQLite btype
 * table, and sets a customer's UpdateTag flag; both methods build SQL by concatenation with single
 * quotes doubled.
 */
using DBUtility.BillInterFace;
using Model;

namespace DBUtility.WEBEditionName
{
    internal partial class HHIIOrTop_12_8 : BaseWEBEditionName
    {

        /// <summary>
        /// 微信修改客户时是否需要检查手机号
        /// </summary>
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            if (string.IsNullOrEmpty(mobile))
            {
                // An empty mobile is never treated as a duplicate.
                return false;
            }
            // Excludes the customer's own ID when given, so keeping an unchanged number isn't
            // counted; any count above zero returns true.
            return DBUtility.DbHelperSQLite.ExecuteScalarNotLog("SELECT count(1) FROM btype where disable=0 and length(mobile)>1 and mobile='"
                          + mobile.Replace("'", "''") +
                          ("'" + (string.IsNullOrEmpty(btypeid)
                                  ? ""
                                  : " and ID<>'"
                                    + btypeid.Replace("'", "''") + "'")), DBName).ToInt() >
                   0;
        }


        /// <summary>
        /// 用来配合消息提醒更新客户
        /// </summary>
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // If the injection check yields null, an empty ID is used.
            string sql = ("update btype set UpdateTag=1  where ID='"
                          + (DBUtility.DbHelperSQLite.CheckSQLInjection(typeid) ?? "").Replace("'", "''") + "'");
            DBUtility.DbHelperSQLite.ExecuteNonQueryNotMax(sql,DbName);
        }
    }
}
