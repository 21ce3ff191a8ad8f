/*
 * Supplies the base behaviour of hooks that edition subclasses override, plus the shared state and
 * helpers they build on. Most virtual methods return neutral results: an empty check item, the
 * pending notification lists or an empty string. The price hook does real work. HeadersAnalysis
 * gives the column list, queryLocal_BasicPriceInfo reads those columns from PType_Price, and
 * InsertSqliteDataTable copies the rows into the mobile SQLite table in one transaction.
 * Code.C_AddData appends name and data pairs to lists of the same type as insertBtype and
 * insertPtype.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using AndroidGARMELIA.Entity;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region 各版本重写的方法
        /// <summary>
        /// 单据提交前的控制检查；基础版本不做控制
        /// </summary>
        public virtual SubmitCheckControlItem ForcedToSubmitBill(SubmitCheckModel Model)
        {
            return new SubmitCheckControlItem();
        }

        /// <summary>
        /// 价格基础资料填充到 SQLite 库
        /// </summary>
        public virtual bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            // The result is true or an exception, since InsertSqliteDataTable returns true only
            // after it commits.
            return InsertSqliteDataTable(queryLocal_BasicPriceInfo(DbName, HeadersAnalysis()), SQLiteGarroRo.T_Model_BasicPriceInfo, connectstr);
        }

        /// <summary>
        /// 新增客户；基础版本只返回待通知的数据表
        /// </summary>
        public virtual List<object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            // A null list is replaced by a new empty one so callers can always enumerate the
            // result; the field itself stays null.
            return insertBtype ?? new List<object>();
        }

        /// <summary>
        /// 新增商品；基础版本只返回待通知的数据表
        /// </summary>
        public virtual List<object> InsertPtype(PTypeRootObject UPback)
        {
            // Same null handling as AddBtype, applied to insertPtype.
            return insertPtype ?? new List<object>();
        }

        /// <summary>
        /// 商品资料校验；基础版本不校验，返回空串
        /// </summary>
        public virtual string CheckCommodity(PTypeRootObject UPback)
        {
            return string.Empty;
        }
        #endregion

        #region 通知与控制选项
        /// <summary>
        /// 新增客户后需要通知的数据表
        /// </summary>
        protected List<object> insertBtype;

        /// <summary>
        /// 新增商品后需要通知的数据表
        /// </summary>
        protected List<object> insertPtype;

        protected bool VirtualInventoryNegativeControlBool;
        protected bool InventoryNegativeCheckBool;
        protected bool TopBuyPriceCheckBool;
        protected bool LowSalePriceCheckBool;
        protected bool SaleBelowRecBuyPriceCheckBool;
        protected bool SaleBelowCostPriceCheckBool;
        protected bool BuyCostPriceAbnormalCheckBool;
        protected bool SaleCostPriceAbnormalCheckBool;
        #endregion

        #region 提交检查的单据信息
        /// <summary>
        /// 正价单据：单据标为正价且有门店
        /// </summary>
        protected bool IsPricedOrder(string isPriced, string shopId)
        {
            // Example: isPriced 1 with shop S1 gives true, while 1 with an empty shop, or 0 with
            // any shop, gives false. Only the exact string 1 counts.
            return isPriced == "1" && !string.IsNullOrEmpty(shopId);
        }

        protected string check_is_priced(SubmitCheckModel Model) { return Model.IsPriced; }
        protected string shopid(SubmitCheckModel Model) { return Model.ShopID; }
        /// <summary>
        /// A null list becomes an empty one so callers can iterate without checking; isApp below
        /// does the same.
        /// </summary>
        protected List<string> ControlItem(SubmitCheckModel Model) { return Model.ControlItem ?? new List<string>(); }
        protected string propertyType(SubmitCheckModel Model) { return Model.PropertyType; }
        protected string usertype(SubmitCheckModel Model) { return Model.UserType; }
        protected string managerguid(SubmitCheckModel Model) { return Model.ManagerGUID; }
        protected List<string> isApp(SubmitCheckModel Model) { return Model.AppVersion ?? new List<string>(); }
        protected string checkPRO_ID(SubmitCheckModel Model) { return Model.ProID; }

        /// <summary>
        /// 有机型代码时取机型代码，否则取商品 GUID
        /// </summary>
        protected string check_proid_or_pguid(SubmitCheckModel Model)
        {
            // A null or empty ProID falls back to PGUID.
            return string.IsNullOrEmpty(Model.ProID) ? Model.PGUID : Model.ProID;
        }
        #endregion

        #region 价格基础资料
        /// <summary>
        /// 价格基础资料的列
        /// </summary>
        protected string HeadersAnalysis()
        {
            return "PTypeID, PriceName, Price";
        }

        /// <summary>
        /// 商品的价格记录是否超过最大条数
        /// </summary>
        protected bool HeadersAnalysis(string DbName, string typeid, string xiwamaxnumber)
        {
            using (DbContext db = new DbContext(DbContext.DBCenter, DbName))
            {
                // Counts the PType_Price rows for typeid and compares the count with the limit.
                // For example, 5 rows with a limit of 3 give true, and with a limit of 5 give
                // false. Convert.ToInt32 throws on non-numeric limit text and turns null into 0.
                return db.ExecuteSingle<int>("HeadersAnalysis", "SELECT COUNT(1) FROM PType_Price WHERE PTypeID = @typeid", new { typeid }) > Convert.ToInt32(xiwamaxnumber);
            }
        }

        /// <summary>
        /// 读取账套的价格基础资料
        /// </summary>
        protected DataTable queryLocal_BasicPriceInfo(string DbName, string columns)
        {
            using (DbContext db = new DbContext(DbContext.DBCenter, DbName))
            {
                return db.ExecuteDataTable("SELECT " + columns + " FROM PType_Price");
            }
        }

        /// <summary>
        /// 把表中的行写入 SQLite 库的同名列；全部写入后返回 true
        /// </summary>
        protected bool InsertSqliteDataTable(DataTable dt, string tableName, string connectstr)
        {
            // Column names come straight from the DataTable, so they must match the SQLite table's
            // columns. Example: PTypeID, PriceName and Price give INSERT INTO T
            // (PTypeID,PriceName,Price) VALUES (@PTypeID,@PriceName,@Price).
            string[] columns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            string sql = "INSERT INTO " + tableName + " (" + string.Join(",", columns) + ") VALUES (" + string.Join(",", columns.Select(c => "@" + c)) + ")";
            using (SQLiteConnection conn = new SQLiteConnection(connectstr))
            {
                conn.Open();
                // All rows share one transaction. If any insert throws, Commit is skipped and
                // disposing the transaction rolls back the rows already inserted. An empty
                // DataTable commits nothing and still returns true.
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A new command is made for each row, and its parameters are bound by
                        // column name from that row's values.
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tran))
                        {
                            foreach (string c in columns)
                            {
                                cmd.Parameters.AddWithValue("@" + c, row[c]);
                            }
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// 移动端 SQLite 库的表名
    /// </summary>
    public static class SQLiteGarroRo
    {
        public const string T_Model_BasicPriceInfo = "T_Model_BasicPriceInfo";
    }

    /// <summary>
    /// 数据变更通知
    /// </summary>
    public static class Code
    {
        /// <summary>
        /// 添加一条需要通知的数据表（表名、数据）
        /// </summary>
        public static void C_AddData(List<object> list, string tableName, string data)
        {
            // Each entry is a KeyValuePair of table name and data, stored as object; duplicate
            // entries are kept.
            list.Add(new KeyValuePair<string, string>(tableName, data));
        }
    }
}
