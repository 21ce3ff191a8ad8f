/*
 * Looks up the sales orders linked to one bill. The same join runs twice: the first run only
 * counts matches to set the caller's next sort number, and the second run returns the rows with a
 * fixed serial of '01'.
 */
using System.Data;
using System.Text;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        public DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            var hepler = new SqlHelper(DBName);
            var strSql = new StringBuilder();
            // A null billid becomes an empty string, and its single quotes are doubled before it
            // goes into the SQL literal. The filters keep vbtyp 'C' orders whose xblnr is not the
            // closed-status text. A serial such as '1.2' becomes '1201', and a null serial becomes
            // '01'.
            strSql.Append(""
                          + " SELECT  Distinct d.kunag,  a.billid,  d.belnr,  d.gjahr, f.vkbur," +
                          @" (CASE WHEN g.zp_serialno IS NULL THEN '01' ELSE REPLACE(g.zp_serialno,'.','') + '01' END) AS zp_serialno,
 CONVERT(datetime, f.zp_precustimedate) AS riqi1," +
                          " a.remail,  a.rphone,e.kunnr,g.zforcastdate  FROM   Opr AS a INNER JOIN  lirmodeldetail AS b ON a.trn_primarykey = b.mpk   INNER JOIN" +
                          "  lirsalesorderdetail AS c ON b.trn_primarykey = c.ppk  AND a.trn_primarykey = c.mpk  INNER JOIN  lirsalesorder AS d ON c.mpk = d.trn_primarykey  INNER join" +
                          @"  kna1 as e on d.kunag=e.kunnr inner join vbak as f on d.belnr=f.vbeln inner join zbaofeidingjahuishoubiao as g on d.belnr=g.vbeln where a.billid='" +
                          (billid ?? string.Empty).Replace("'", "''") + "'").Append("and f.vbtyp='C'  and d.xblnr !='已结案' order by zp_serialno");

            var ds = hepler.ExecSqlForDataset(strSql.ToString()).Tables[0];
            // Only the row count is used from this table. Three rows give a sort of 4, and no rows
            // give 1.
            sort = BaseFunction.Verify.IsExistData(BaseFunction.Common.GetDataTable(ds)) == true ? ds.Rows.Count + 1 : 1;
            var strSql1 = new StringBuilder();
            // This query uses the same joins and filters, but every row gets zp_serialno '01'
            // whatever g.zp_serialno holds.
            strSql1.Append(""
                           + " SELECT  Distinct d.kunag,  a.billid,  d.belnr,  d.gjahr, f.vkbur,'01' as zp_serialno," +
                           "  CONVERT(datetime, f.zp_precustimedate) AS riqi1," +
                           " a.remail,  a.rphone,e.kunnr,g.zforcastdate  FROM   Opr AS a INNER JOIN  lirmodeldetail AS b ON a.trn_primarykey = b.mpk   INNER JOIN" +
                           "  lirsalesorderdetail AS c ON b.trn_primarykey = c.ppk  AND a.trn_primarykey = c.mpk  INNER JOIN  lirsalesorder AS d ON c.mpk = d.trn_primarykey  INNER join" +
                           @"  kna1 as e on d.kunag=e.kunnr inner join vbak as f on d.belnr=f.vbeln inner join zbaofeidingjahuishoubiao as g on d.belnr=g.vbeln where a.billid='" +
                           (billid ?? string.Empty).Replace("'", "''") + "'").Append("and f.vbtyp='C'  and d.xblnr !='已结案' order by zp_serialno");
            // The caller receives Tables[0] of this second query.
            ds = hepler.ExecSqlForDataset(strSql1.ToString()).Tables[0];
            return ds;
        }
    }
}
