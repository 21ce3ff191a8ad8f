/*
 * Two overrides each open a DbContext on the named database, run a text query built from Constant
 * fragments followed by the class's _joinTableAndWhere, and return the rows as a DataTable. The
 * context is disposed in finally whether or not the query throws. The first method passes one bill
 * ID as a parameter, while the second splices a list of IDs into the SQL text.
 */
using DbProviderFactories;
using Model;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 主要处理版本18.5的重写
    /// </summary>
    partial class BillImageExporter : BaseWEBEditionName
    {
        public override DataTable GetDisplayPlanOfBTypeData(string DisplayBillID, string DBName)
        {
            DbContext db1 = Provider.CreateDbFactory(PersonalDbFactory.Create(), DBName);
            object parmDisplayBillID;
            string strSql;
            //定义
            DataTable dataTable;
            try
            {
                // The ID is sent as a parameter whose name, type and size come from
                // EnterPlanConst, not placed in the SQL text.
                parmDisplayBillID = db1.CreateInParameter(EnterPlanConst.PARMDISPLAYBILLID_NAME, EnterPlanConst.PARMDISPLAYBILLID_DBTYPE, EnterPlanConst.PARMDISPLAYBILLID_SIZE, DisplayBillID);
                strSql = Constant.strSelectSql + _joinTableAndWhere;

                int? timeout = null;
                dataTable = db1.ExecuteDataTable(strSql, parmDisplayBillID, null, timeout, CommandType.Text);
                return dataTable;
            }            
            finally
            {
                if (db1 != null)
                {
                    db1.Dispose();
                }
            }
        }

        public override DataTable ExportImages(string agreementBillID, string dBName)
        {
            DataTable dt = new DataTable();
            string strSql = String.Empty;
            DbContext db1 = Provider.CreateDbFactory(PersonalDbFactory.Create(), dBName);
            int? timeout = null;
            try
            {
                // Single quotes are doubled and pipes become commas, so "A|B'C" is inserted as
                // "A,B''C". A null agreementBillID throws here, before any query runs.
                strSql = Constant.strSelectSqlWithBillId + agreementBillID.Replace("'", "''").Replace("|", ",") + Constant.strBillIdListEnd + _joinTableAndWhere;

                dt = db1.ExecuteDataTable(strSql, null, null, timeout, CommandType.Text);
            }
            finally
            {
                if (db1 != null)
                {
                    db1.Dispose();
                }
            }
            // If the query throws, the exception propagates after disposal, and this
            // empty-initialised table is not returned.
            return dt;
        }

    }
}
