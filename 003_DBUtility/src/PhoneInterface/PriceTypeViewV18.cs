/*
 * Extends BillSubmitCheckInterface with a price-information fill into the local SQLite database,
 * which falls back to the base fill, and a query for the workshop list.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using DBUtility.LO_Interface;
using System.Data.SQLite;
using LJC.FrameWork.EntityBuilder;

namespace DBUtility.PhoneInterface {
    class PriceTypeViewV18 : BillSubmitCheckInterface {
        public PriceTypeViewV18() :base() {
            
        }
        
        /// <summary>关联数据二次填充库 价格编辑字段的NULL值处理
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName,string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN) {
            bool strre = false;
            // A null TN is treated as an empty list, so the check below fails instead of throwing.
            if (TN == null) { TN = new ArrayList(); }
            // The method returns false early only if TN holds this exact label and HeadersAnalysis
            // returns true; when the label is absent, && skips HeadersAnalysis.
            if (TN.Contains("工时价格信息") &&
                HeadersAnalysis(DbName, typeid, xiwamaxnumber) ) {
                return strre;
            }
            DataTable dt = new DataTable();
            dt = queryLocal_BasicPriceInfo(DbName, HeadersAnalysis());
            strre = InsertSqliteDataTable(dt, SQLiteGarroRo.T_Model_BasicPriceInfo, connectstr);
            // A successful insert returns true without running the base fill; only a failed insert
            // falls through to the base implementation.
            if (strre) { return strre; }
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr,typeid,EditionName,xiwamaxnumber,TN);

        }


        /// <summary>获取工时车间列表数据 其他扩展函数 1月18号
        /// </summary>
        public DataTable GetWorkShopCYList(string DbName,string strWhere) {
            // A null clause becomes empty so the concatenation adds nothing; a non-empty strWhere
            // is appended as is and must begin with its own connector, such as "and".
            if (string.IsNullOrEmpty(strWhere)) {
                strWhere = "";
            }
            StringBuilder sql = new StringBuilder();
            // DbName prefixes the table in db..table form, and only rows whose C_VaildBit is 0 are
            // kept.
            sql.Append("select p.C_WokNo,p.C_WokName,p.C_Comment,p.C_VaildBit from " + DbName + "..t_WorkShop_List p "+"  where P.C_VaildBit=0 " + strWhere);
            return DbContext.SqlHelper.ReturnDataSet(sql.ToString(), CommandType.Text).Tables[0];
        }


        
    }
}
