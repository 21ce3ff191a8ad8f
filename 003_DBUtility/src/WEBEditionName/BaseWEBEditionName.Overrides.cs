/*
 * Holds BaseWEBEditionName's default behaviour that edition subclasses override, plus the SQL
 * fragments and condition helpers those subclasses build queries from. Each virtual method here
 * returns false or an empty DataTable, so an edition that does not override it reports no data
 * instead of failing. GetInCondition turns a comma list into an IN or NOT IN fragment.
 * GetDataRightCondition reads a per-key condition from the account database's DataRightCondition
 * table, and GetCommandType fills the DBCon template with an account name. PTypePlanData is a flat
 * holder of three-level category names per band and plan group.
 */
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        #region 各版本重写的方法
        /// <summary>
        /// 微信修改客户时是否需要检查手机号；基础版本不检查
        /// </summary>
        public virtual bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            // Returning false means the base class performs no mobile-number check before the
            // customer update.
            return false;
        }

        /// <summary>
        /// 查询提货单的原料订单；基础版本无数据
        /// </summary>
        public virtual DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID, string DBName)
        {
            // The table has no columns, so callers should test Rows.Count rather than read named
            // columns.
            return new DataTable();
        }

        /// <summary>
        /// 绩效统计报表；基础版本无数据
        /// </summary>
        public virtual DataTable GetPerformanceReportData(Web_Query.GetPerformanceReportDataModel model, ref int total, string DBName)
        {
            // total is not assigned, so the caller's value passes through unchanged.
            return new DataTable();
        }

        /// <summary>
        /// 绩效详细表；基础版本无数据
        /// </summary>
        public virtual DataTable GetPerformanceReportDetailData(Web_Query.GetPerformanceReportDataModel model, ref int total, string DBName)
        {
            // As with the report data, total keeps whatever value the caller passed in.
            return new DataTable();
        }

        /// <summary>
        /// 陈列单的陈列计划；基础版本无数据
        /// </summary>
        public virtual DataTable GetDisplayPlanOfBTypeData(string DisplayBillID, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 可以导出的图片；基础版本无数据
        /// </summary>
        public virtual DataTable ExportImages(string agreementBillID, string dBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 需要检查的数据表；基础版本无数据
        /// </summary>
        public virtual DataTable GetCheckTableList(string sql, string DBName)
        {
            // The sql argument is not executed in the base class.
            return new DataTable();
        }
        #endregion

        #region SQL 片段
        /// <summary>
        /// 风控计算单元：从投注明细 t 计算风控金额（t 由调用方的 WITH 子句给出）
        /// </summary>
        protected string GameRISKCalculationUnit = " SELECT t.*, t.BetAmount AS RiskAmount FROM t WHERE 1 = 1";

        /// <summary>
        /// 按特殊赔率的风控计算单元（会员有 GPS 值时使用）
        /// </summary>
        protected string GameRISKCalculationUnitBySpecialOdds = " SELECT t.*, t.BetAmount * t.Odds AS RiskAmount FROM t WHERE 1 = 1";

        /// <summary>
        /// 陈列计划的关联与条件：只取有回传（图片）记录的计划
        /// </summary>
        protected string _joinTableAndWhere = " AND EXISTS (SELECT 1 FROM CMCS_DisplayPlanReplayInfo T7 WITH(NOLOCK) WHERE T7.DisplayPlanId = T5.DisplayPlanId)";

        /// <summary>
        /// 模块数据上下文工厂
        /// </summary>
        internal DbContextFactory dbContextFactory = new DbContextFactory();
        #endregion

        #region 条件
        /// <summary>
        /// 逗号分隔的编号列表生成 IN / NOT IN 条件，如 " AND col IN ('a','b')"；列表为空时返回空串
        /// </summary>
        /// <param name="isIn">true 为 IN，false 为 NOT IN</param>
        /// <param name="column">列名</param>
        /// <param name="ids">逗号分隔的编号</param>
        protected internal string GetInCondition(bool isIn, string column, string ids)
        {
            // Null or empty ids give an empty string, so the fragment can be appended
            // unconditionally. A value such as " " is not empty and yields IN (' ').
            if (string.IsNullOrEmpty(ids))
            {
                return string.Empty;
            }
            // Quotes are doubled, then each comma becomes ','. For example, isIn false, column
            // ShopID and ids "1,2" give " AND ShopID NOT IN ('1','2')". The column name is
            // inserted exactly as given.
            return " AND " + column + (isIn ? " IN ('" : " NOT IN ('") + ids.Replace("'", "''").Replace(",", "','") + "')";
        }

        /// <summary>
        /// 取账套中配置的数据权限条件（表 DataRightCondition，按键名），未配置时返回空串
        /// </summary>
        /// <param name="DBName">账套数据库名称</param>
        /// <param name="key">条件键名</param>
        protected internal string GetDataRightCondition(string DBName, string key)
        {
            // Opens a fresh context on the central connection for this account and disposes it
            // after the single query.
            using (DbContext db = new DbContext(DbContext.DBCenter, DBName))
            {
                // A null result becomes the empty string. Otherwise the stored text is returned
                // unchanged, so whatever it holds is exactly what callers append to their SQL.
                return db.ExecuteSingle<string>("GetDataRightCondition", "SELECT RightCondition FROM DataRightCondition WHERE RightKey = @key", new { key }) ?? string.Empty;
            }
        }

        /// <summary>
        /// 账套数据库的连接字符串（连接模板 CommonData.DBCon）
        /// </summary>
        /// <param name="DbName">账套数据库名称</param>
        protected static string GetCommandType(string DbName)
        {
            // Formats the same way as SqlHelper's constructor: DbName replaces {0} in
            // CommonData.DBCon.
            return string.Format(CommonData.DBCon, DbName);
        }
        #endregion

        #region 商品分类计划
        /// <summary>
        /// 商品分类计划：一、二、三级分类名称及各距离段、保留、计划分组
        /// </summary>
        public class PTypePlanData
        {
            /// <summary>
            /// The unsuffixed properties hold the first, second and third category names. Each
            /// suffix group (_0_2, _2_5, _5, _Bian, _CityRetain, _TownRetain, _CityPlan) repeats
            /// the same three levels for one band or plan group.
            /// </summary>
            public string PTypeFirstName { get; set; }
            public string PTypeSecondName { get; set; }
            public string PTypeThirdName { get; set; }
            public string PTypeFirstName_0_2 { get; set; }
            public string PTypeSecondName_0_2 { get; set; }
            public string PTypeThirdName_0_2 { get; set; }
            public string PTypeFirstName_2_5 { get; set; }
            public string PTypeSecondName_2_5 { get; set; }
            public string PTypeThirdName_2_5 { get; set; }
            public string PTypeFirstName_5 { get; set; }
            public string PTypeSecondName_5 { get; set; }
            public string PTypeThirdName_5 { get; set; }
            public string PTypeFirstName_Bian { get; set; }
            public string PTypeSecondName_Bian { get; set; }
            public string PTypeThirdName_Bian { get; set; }
            public string PTypeFirstName_CityRetain { get; set; }
            public string PTypeSecondName_CityRetain { get; set; }
            public string PTypeThirdName_CityRetain { get; set; }
            public string PTypeFirstName_TownRetain { get; set; }
            public string PTypeSecondName_TownRetain { get; set; }
            public string PTypeThirdName_TownRetain { get; set; }
            public string PTypeFirstName_CityPlan { get; set; }
            public string PTypeSecondName_CityPlan { get; set; }
            public string PTypeThirdName_CityPlan { get; set; }
        }
        #endregion
    }
}
