/*
 * Saves a company's business-partner categories in one transaction. Each comma-separated argument
 * holds one value per record, lined up by position with the code list. Each record becomes either
 * an INSERT or an UPDATE keyed on company number and Guid. The returned count is the sum of rows
 * affected by all statements.
 */
using System;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// 往来单位类别资料
    /// </summary>
    public class BillingBLL
    {
        /// <summary>
        /// 默认实例
        /// </summary>
        public static readonly BillingBLL Instance = new BillingBLL();

        /// <summary>
        /// 保存公司的往来单位类别：各参数为逗号分隔、按位置对应的多条记录；
        /// 新增标志为 1 的记录新增，其余按 Guid 修改。返回受影响的行数
        /// </summary>
        public int SaveModifyBtype(string coNo, string Bcodes, string BNames, string Remarks, string Bfids, string MainPies, string BLevels, string Typebuttons, string TOpens, string IsSadds, string guids, string flag, string account)
        {
            // The code list alone decides how many records are written. A null or empty Bcodes
            // still splits into one empty element, so one row is still written.
            string[] codes = (Bcodes ?? string.Empty).Split(',');
            // Returns the i-th comma field of a list, or an empty string when the list is shorter.
            // Missing trailing values therefore never throw: for example, item("a,b", 2) gives "".
            // The list is split again on every call.
            Func<string, int, string> item = (list, i) =>
            {
                string[] values = (list ?? string.Empty).Split(',');
                return i < values.Length ? values[i] : string.Empty;
            };
            int count = 0;
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                // All rows share one transaction. If any Execute throws, Commit is skipped and the
                // context is disposed without committing.
                db.BeginTransaction();
                for (int i = 0; i < codes.Length; i++)
                {
                    var param = new
                    {
                        CoNo = coNo, Bcode = codes[i], BName = item(BNames, i), Remark = item(Remarks, i), Bfid = item(Bfids, i), MainPie = item(MainPies, i),
                        BLevel = item(BLevels, i), Typebutton = item(Typebuttons, i), TOpen = item(TOpens, i), Guid = item(guids, i), Flag = flag, ModifyUser = account
                    };
                    // Only an IsSadds value of exactly "1" inserts. Anything else, including a
                    // missing value, updates the row whose CoNo and Guid match, and that update
                    // affects zero rows if no row matches.
                    count += db.Execute(item(IsSadds, i) == "1"
                        ? "INSERT INTO BtypeClass(CoNo,Guid,Bcode,BName,Remark,Bfid,MainPie,BLevel,Typebutton,TOpen,Flag,ModifyUser) VALUES(@CoNo,@Guid,@Bcode,@BName,@Remark,@Bfid,@MainPie,@BLevel,@Typebutton,@TOpen,@Flag,@ModifyUser)"
                        : "UPDATE BtypeClass SET Bcode=@Bcode,BName=@BName,Remark=@Remark,Bfid=@Bfid,MainPie=@MainPie,BLevel=@BLevel,Typebutton=@Typebutton,TOpen=@TOpen,Flag=@Flag,ModifyUser=@ModifyUser WHERE CoNo=@CoNo AND Guid=@Guid", param);
                }
                db.Commit();
            }
            return count;
        }
    }
}
