/*
 * Runs the "ExportImages" stored procedure for one agreement bill against the named database and
 * returns its result rows as a DataTable.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class HHIIOrTop_12_8 : BaseWEBEditionName
    {
        public override DataTable ExportImages(string agreementBillID,string dBName)
        {
            DataTable dataTable = new DataTable();
            string sql = string.Empty;
            // Each call opens its own connection and context, which the finally block disposes
            // even when building or running the SQL throws.
            var modelContext = dbContextFactory.Create(DbContextFactory.CreateNewConnection(), dBName);
            int? type = null;
            try
            {
                // The fixed "M41" and service code go into the generated call with the bill ID.
                sql = modelContext.DbManager.CreateSqlByName("ExportImages", agreementBillID, "M41", ServicesCode.SB_SERVICE_CODE);
                dataTable = modelContext.DbManager.ExecuteDataTable(sql, modelContext.CommandTimeout, type, System.Data.CommandType.StoredProcedure);
            }
            finally { if (modelContext != null) modelContext.Dispose(); }
            return dataTable;
        }
    }
}
