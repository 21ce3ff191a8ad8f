/*
 * Removes a bill's stored rows from several views inside one database transaction. Two flags
 * decide which views are touched: IfEditBill adds the header and detail views, and IsKHTBill
 * switches the body view and adds a further delete. Any exception is logged and reported as false,
 * never rethrown.
 */
using System;
using System.Text;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using DBUtility.ExcelHelper;
using System.Linq;
using GraspCGMApi.CMClasses;
using Newtonsoft.Json.Linq;

namespace DBUtility.Common
{
    public partial class GraspCGMApiClient
    {
        /// <summary>
        /// Clears the stored records of a bill so it can be saved again, in one transaction. It
        /// returns true when every delete runs without throwing, even if no rows matched.
        /// </summary>
        private bool EditBelratorBillData(string BillNumberID, string BillTypeID, string VchCode, string BillDate, int BTypeRecID, bool IfEditBill = false, string EditBillID = "", bool IsKHTBill = false)
        {
            bool IfSuccess = false;
            try
            {
                StringBuilder strExistSql = new StringBuilder();

                // Header and detail rows are matched on EditBillID, not BillNumberID, so an edit
                // can clear a bill stored under another ID.
                if (IfEditBill)
                {
                    strExistSql.Append("delete from viw_BelratorBill where 单据编号ID=@PEditBillID" + ";");  //单据头表
                    strExistSql.Append("delete from viw_BelratorBillDetail where 单据编号ID =@PEditBillID" + ";");  //单据经营明细表
                }


                using (DbContext db = new DbContext(DBConnect.GetConnString(), typeof(SqlClientFactory)))
                {
                    // A failed delete rolls the earlier ones back when the context is disposed.
                    db.BeginTransaction();
                    if (strExistSql.Length > 0)
                    {
                        // Only @PEditBillID is referenced by this SQL; the other bound values go
                        // unused here.
                        db.ExecuteNonQuery(CommandType.Text, strExistSql.ToString(), new { @PBillNumberID = BillNumberID, @PBillType = VchCode, @PYWClass = BillTypeID, @PEditBillID = EditBillID }, null, null, null);
                    }

                    string TableName = "viw_BelratorXiaoShouBody";
                    // The table name is put straight into the SQL text, so it is limited to these
                    // two fixed literals.
                    if (IsKHTBill == true) TableName = "viw_BelratorXiaoShouBody_KHT";
                    // Here @PBillType is bound to BillTypeID, whereas the batch above binds it to
                    // VchCode.
                    db.ExecuteNonQuery(CommandType.Text, $@"delete from {TableName} where 单据编号ID=@PBillNumberID and 单据代码=@PBillType", new { @PBillNumberID = BillNumberID, @PBillType = BillTypeID }, null, null);

                    if (IsKHTBill == true)
                    {
                        // This extra delete runs only for KHT bills.
                        db.ExecuteNonQuery(CommandType.Text, @"delete from viw_BelratorBody_Inf where 单据编号ID=@PBillNumberID and 收发标志=@in_or_out and 单据类型=@BillType ",
                           new { @PBillNumberID = BillNumberID, @BillDate = BillDate, @BillType = BTypeRecID }, null, null);
                    }
                    db.Commit();
                }

                // Reached only after Commit succeeds.
                IfSuccess = true;

            }
            catch (Exception ex)
            {
                // The caller sees only the false result, so the exception text survives only in
                // this log entry.
                Log4NetHelper.DevelopLog("Exception_EditBelratorBillData", ex.ToString());
                IfSuccess = false;
            }
            return IfSuccess;
        }
    }
}
