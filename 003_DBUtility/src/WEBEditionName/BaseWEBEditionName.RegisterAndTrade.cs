/*
 * Writes web registration details into RUpdateInfo, and manages the IndustryTypeName and TradeType
 * lookup tables. Registration writes are gated by the matching RegisterData row: the number of
 * comma-separated PC ids must not exceed PCCount minus CusNum. UpdateRegisterData rewrites
 * existing RUpdateInfo rows, and IsNullRegisterData inserts a new one. Every method builds SQL
 * text by concatenation, with quotes doubled through SqlText, and runs it via DbHelperSQLite on
 * the connection string that MyConnnectStr derives from the database name. Writes count as
 * successful when at least one row is affected.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Brien becomes O''Brien. Null passes through unchanged, and concatenating null
        /// into the SQL text yields nothing, so it ends up as an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 更新注册数据
        public bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string wherestr = "";
            // virualname must not be null because Trim is called on it. A blank or whitespace-only
            // name matches rows whose virualname is empty, while a non-blank name is matched
            // untrimmed.
            if (virualname.Trim().Length == 0)
            {
                wherestr = "and virualname=''";
            }
            else
            {
                wherestr = "and virualname='" + SqlText(virualname) + "'";
            }
            StringBuilder strSql = new StringBuilder();
            bool reb = false;
            string sql = "Select * from RegisterData where UniqueID='" + SqlText(uniqueid) + "'" + wherestr;
            DataTable dtcount = DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), sql);
            // When no RegisterData row matches the unique id and virualname, nothing is written
            // and the method returns false.
            if (dtcount.Rows.Count > 0)
            {
                // Compares the count of comma-separated PC ids with the remaining allowance,
                // PCCount minus CusNum, where an empty CusNum counts as 0. For example, pcid
                // "A,B,C" gives 3 parts, and PCCount 5 with CusNum 3 leaves 2, so the request is
                // rejected. An empty pcid still splits into one part. PCCount is read from a
                // second run of the same query.
                if (pcid.Split(',').Length > Convert.ToInt32(Convert.ToInt32(DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), "select * from RegisterData where UniqueID='" + SqlText(uniqueid) + "'" + wherestr).Rows[0]["PCCount"]) -(dtcount.Rows[0]["CusNum"].ToString() == "" ? 0 : Convert.ToInt32(dtcount.Rows[0]["CusNum"]))))
                {
                    reb = false;
                }
                else
                {
                    strSql.Append("update RUpdateInfo set ");
                    strSql.Append("Type='" + SqlText(type) + "',");
                    strSql.Append("UniqueID='" + SqlText(uniqueid) + "',");
                    strSql.Append("PCID='" + SqlText(pcid) + "',");
                    strSql.Append("Cusercode='" + SqlText(Cusercode) + "',");
                    strSql.Append("Company='" + SqlText(Company) + "',");
                    strSql.Append("Sheng='" + SqlText(Sheng) + "',");
                    strSql.Append("Shi='" + SqlText(Shi) + "',");
                    strSql.Append("Person='" + SqlText(Person) + "',");
                    strSql.Append("Tel='" + SqlText(Tel) + "',");
                    strSql.Append("Usercount='" + SqlText(Usercount) + "',");
                    strSql.Append("PayFor='" + SqlText(PayFor) + "',");
                    strSql.Append("banben='" + SqlText(banben) + "',");
                    strSql.Append("comefrom='网页注册',");
                    strSql.Append("virualname='" + SqlText(virualname) + "'");
                    // Applies to every RUpdateInfo row with this UniqueID and virualname. If none
                    // exists, zero rows are affected and the result is false.
                    strSql.Append(" where UniqueID='" + SqlText(uniqueid) + "'" + wherestr);
                    // A single affected row is enough for true.
                    reb = (DbHelperSQLite.CreateDBHelperSQLite().Update(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), strSql.ToString()) >= 1 ? true : false);
                }
            }
            return reb;
        }
        #endregion
        #region 判断是否获取数据
        public bool IsNullRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string wherestr = "";
            if (virualname.Trim().Length == 0)
            {
                wherestr = "and virualname=''";
            }
            else
            {
                wherestr = "and virualname='" + SqlText(virualname) + "'";
            }
            StringBuilder strSql = new StringBuilder();
            bool reb = false;
            string sql = "Select * from RegisterData where UniqueID='" + SqlText(uniqueid) + "'" + wherestr;
            DataTable dtcount = DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), sql);
            if (dtcount.Rows.Count > 0)
            {
                // Uses the same PC allowance check as UpdateRegisterData before inserting.
                if (pcid.Split(',').Length > Convert.ToInt32(Convert.ToInt32(DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), "select * from RegisterData where UniqueID='" + SqlText(uniqueid) + "'" + wherestr).Rows[0]["PCCount"]) - (dtcount.Rows[0]["CusNum"].ToString() == "" ? 0 : Convert.ToInt32(dtcount.Rows[0]["CusNum"]))))
                {
                    reb = false;
                }
                else
                {
                    // Inserts a fresh RUpdateInfo row with the same columns that
                    // UpdateRegisterData sets. comefrom is fixed to the same web-registration text
                    // in both methods.
                    strSql.Append("insert into RUpdateInfo(");
                    strSql.Append("Type,UniqueID,PCID,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,PayFor,banben,comefrom,virualname");
                    strSql.Append(") values ('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','网页注册','"+ SqlText(virualname) + "'");
                    strSql.Append(")");
                    reb = (DbHelperSQLite.CreateDBHelperSQLite().Update(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DbName), strSql.ToString()) >= 1 ? true : false);
                }
            }
            return reb;
        }
        #endregion
        #region 获取行业类别
        public DataTable GetIndustryType(string DBName)
        {
            // Returns every industry type row, sorted by the type column.
            string sql = "select * from IndustryTypeName order by type";
            return DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DBName), sql);
        }
        #endregion
        #region 删除贸易类型
        public bool DelTrade(int Nub,string DBName)
        {
            // Physically deletes the row by nubid and returns false when no row matched. It does
            // not use the ISZERO flag that AddTrade checks.
            string sql = string.Format("delete from TradeType where nubid={0}", Nub);
            return DbHelperSQLite.CreateDBHelperSQLite().Update(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DBName), sql) >= 1 ? true : false;
        }
        #endregion
        #region 增加贸易类型
        public bool AddTrade(string tradeName,string DBName)
        {
            string sql = string.Format("select * from TradeType where TradeTypeName='{0}'",SqlText(tradeName));
            DataTable dt = DbHelperSQLite.CreateDBHelperSQLite().Getdt(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DBName), sql);
            // An existing name is never inserted a second time; it is either revived or rejected.
            if (dt != null && dt.Rows.Count > 0)
            {
                // ISZERO is read as an integer, and any nonzero value counts as set. A set flag is
                // cleared to revive the row, while a zero flag means the name is already active,
                // so the add is refused with false.
                if (Convert.ToBoolean(Convert.ToInt32(dt.Rows[0]["ISZERO"])))
                {
                    // DateTime.Now.ToString() uses the current culture's format, so the stored
                    // createtimes text varies with the host settings.
                    string sql2 = string.Format("update TradeType set ISZERO=0,createtimes='{0}' where nubid={1}", DateTime.Now.ToString(), dt.Rows[0]["nubid"]);
                    return DbHelperSQLite.CreateDBHelperSQLite().Update(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DBName), sql2) >= 1 ? true : false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // New trade types start with ISZERO 0 and the current time as createtimes.
                string sql2 = string.Format("insert into TradeType(TradeTypeName,createtimes,ISZERO) values('{0}','{1}',0)", SqlText(tradeName),DateTime.Now.ToString());
                return DbHelperSQLite.CreateDBHelperSQLite().Update(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(DBName), sql2) >= 1 ? true : false;
            }
        }
        #endregion
    }
}
