/*
 * Looks up the user-field table for a bill type and subtype pair in Util_PrimaryTable, using its
 * own short-lived connection. Callers must compare the result with the string "false" rather than
 * test it for null.
 */
using DBUtility;

namespace BLL.mySale
{
    /// <summary>
    /// 单据分派
    /// </summary>
    public static class ord_Billdispatch_BLL
    {
        /// <summary>
        /// 单据类型对应的用户字段主表名；没有单独的表时返回 "false"
        /// </summary>
        /// <param name="billTypeNo">单据类型</param>
        /// <param name="ordSubType">单据子类型</param>
        public static string proc_Util_getPrimaryTableName(string billTypeNo, string ordSubType)
        {
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                return db.ExecuteSingle<string>("proc_Util_getPrimaryTableName", "SELECT TableName FROM Util_PrimaryTable WHERE BillTypeNo=@BillTypeNo AND OrdSubType=@OrdSubType",
                    new { BillTypeNo = billTypeNo, OrdSubType = ordSubType }) ?? "false";
            }
        }
    }
}
