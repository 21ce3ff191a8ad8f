/*
 * Gathers the helper types that BaseWEBEditionName's editions call into: system parameters read
 * from appSettings, SQL statement text, several ways of opening a DbContext on an account
 * database, report permission conditions, enum-description lookups and display-plan SQL constants.
 * The context helpers build the connection either from DbContext.DBCenter with the account name,
 * or from a format template filled with it. Each returns a new context that the caller disposes.
 * DbManager works inside ModelContext. CreateSqlByName stores the bill, module and service
 * parameters, then ExecuteDataTable runs the returned name with them, so these two calls must
 * happen in that order on the same instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace DBUtility.WEBEditionName
{
    #region 系统参数
    /// <summary>
    /// 客户资料相关的系统参数与语句
    /// </summary>
    internal class CommBankURSysNumInfo
    {
        /// <summary>
        /// 使用该手机号的客户数（mobile 已按 SQL 字面量转义；exclude 为排除条件片段）
        /// </summary>
        public int GetNumofBtypeByMobileNo_and_ExcludBtypeNo(string DBName, string mobile, string exclude)
        {
            // The exclude text is appended after the mobile test, so it must start with AND or be
            // empty. An example is " AND SS_Int_BtypeID<>'5'".
            DataTable dt = new SqlHelper(DBName).ExecSqlForDataset("SELECT COUNT(1) FROM SS_Btype WHERE SS_Str_Mobile='" + mobile + "'" + exclude).Tables[0];
            // COUNT without GROUP BY always returns one row, so Rows[0][0] exists and is 0 when no
            // customer matches.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 手机号重复时是否允许修改客户（配置 appSettings 项 BtypeUpdateNoByMobileFunction，1 为允许）
        /// </summary>
        public int GetBtypeUpdateNoByMobileFunction()
        {
            // Convert.ToInt32 on a string turns null into 0 and throws FormatException for
            // non-numeric text.
            return Convert.ToInt32(CommonData.GetAppSetting("BtypeUpdateNoByMobileFunction"));
        }

        /// <summary>
        /// 修改客户的通用设置（配置 appSettings 项 BtypeUpdateCommonValue，1 为允许）
        /// </summary>
        public int GetBtypeUpdateCommonValue()
        {
            // Follows the same conversion rules as GetBtypeUpdateNoByMobileFunction.
            return Convert.ToInt32(CommonData.GetAppSetting("BtypeUpdateCommonValue"));
        }

        /// <summary>
        /// 标记客户已更新（配合消息提醒）的语句
        /// </summary>
        public string UpdateBtypeUpdateTagSQL(string typeid)
        {
            // Doubles quotes in typeid and treats null as empty, so typeid 7 gives ...WHERE
            // SS_Int_BtypeID='7'. The statement is only returned here; the caller must execute it.
            return "UPDATE SS_Btype SET SS_Int_UpdateTag=1 WHERE SS_Int_BtypeID='" + (typeid ?? string.Empty).Replace("'", "''") + "'";
        }
    }

    /// <summary>
    /// 系统参数与账套连接
    /// </summary>
    internal class CommBankSysNumInfo
    {
        /// <summary>
        /// 同一手机号最多可用于几个客户（配置 appSettings 项 OnlyOneMobileUseForMobileNumbers）
        /// </summary>
        public int GetOnlyOneMobileUseForMobileNumbers()
        {
            // A missing or null value converts to 0, and non-numeric text throws FormatException.
            return Convert.ToInt32(CommonData.GetAppSetting("OnlyOneMobileUseForMobileNumbers"));
        }

        /// <summary>
        /// 账套数据库连接字符串
        /// </summary>
        public string ConstructConnectString(string DbName)
        {
            // Produces the same string as BaseWEBEditionName.GetCommandType for the same DbName.
            return string.Format(CommonData.DBCon, DbName);
        }
    }

    /// <summary>
    /// 执行语句
    /// </summary>
    internal static class ConYDT
    {
        /// <summary>
        /// 执行 SQL 语句，返回受影响的行数
        /// </summary>
        public static int ExecSql(string conn, string sql)
        {
            // SqlHelper.ExecuteNonquery opens and closes its own connection for each call, and
            // logs then rethrows any failure.
            return SqlHelper.ExecuteNonquery(conn, sql);
        }
    }

    /// <summary>
    /// 读取配置
    /// </summary>
    internal static class ConfigHelper
    {
        /// <summary>
        /// 读取 appSettings 项，未配置时抛出异常
        /// </summary>
        public static string GetAppSettings(string key)
        {
            return CommonData.GetAppSetting(key);
        }
    }

    /// <summary>
    /// 配置项键名
    /// </summary>
    internal static class ParameterKey
    {
        /// <summary>
        /// 网站数据库连接模板，{0} 为账套名称
        /// </summary>
        public const string WebDbConn = "WebDbConn";
    }
    #endregion

    #region 数据上下文
    /// <summary>
    /// 数据表检查
    /// </summary>
    internal static class BaseFunction
    {
        public static class Verify
        {
            /// <summary>
            /// 表中是否有数据
            /// </summary>
            public static bool IsExistData(DataTable dt)
            {
                // A null table and a table with zero rows both count as having no data.
                return dt != null && dt.Rows.Count > 0;
            }
        }

        public static class Common
        {
            /// <summary>
            /// 为空时返回空表
            /// </summary>
            public static DataTable GetDataTable(DataTable dt)
            {
                // Returns the same instance when it is not null; otherwise returns a new empty
                // table with no columns.
                return dt ?? new DataTable();
            }
        }
    }

    /// <summary>
    /// 数据库类别
    /// </summary>
    internal enum DB_Context
    {
        /// <summary>
        /// 业务账套库
        /// </summary>
        ServiceDB
    }

    /// <summary>
    /// 按类别打开账套数据库
    /// </summary>
    internal static class Db_Context
    {
        public static DbContext Context(DB_Context db, string DBName)
        {
            // Opens a new context for DBName on the DbContext.DBCenter connection. The caller is
            // responsible for disposing it.
            return new DbContext(DbContext.DBCenter, DBName);
        }
    }

    /// <summary>
    /// 业务服务的数据上下文
    /// </summary>
    internal static class BaseService
    {
        /// <summary>
        /// 业务库
        /// </summary>
        public const string BusinessDB = "BusinessDB";

        /// <summary>
        /// Builds the same kind of new, caller-owned context as Db_Context.Context.
        /// </summary>
        public static DbContext GetDbContext(string db, string DBName)
        {
            return new DbContext(DbContext.DBCenter, DBName);
        }
    }

    /// <summary>
    /// 可写数据上下文
    /// </summary>
    internal class DbExtend
    {
        public DbContext GetWriteContext(string DBName)
        {
            // Builds the same kind of context as Db_Context.Context, and the caller disposes it.
            return new DbContext(DbContext.DBCenter, DBName);
        }
    }

    /// <summary>
    /// Dapper 数据上下文：连接字符串中的数据库换为账套名称
    /// </summary>
    internal static class SqlBaseDapper
    {
        public static DbContext Instance(string conn, string DBName)
        {
            // Parsing the string first means only Initial Catalog changes. A conn naming database
            // Center with DBName Shop001 keeps every other setting but targets Shop001. A
            // malformed conn throws ArgumentException here.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(conn);
            builder.InitialCatalog = DBName;
            return new DbContext(builder.ConnectionString, typeof(SqlClientFactory));
        }
    }

    /// <summary>
    /// 数据上下文工厂
    /// </summary>
    internal class DbContextFactory
    {
        /// <summary>
        /// 按连接模板（{0} 为账套名称）打开账套数据库
        /// </summary>
        public static DbContext CreateContext(string conn, string DBName)
        {
            // conn is a format template, so "...Database={0}..." with DBName Shop001 gives
            // Database=Shop001. A template with other unescaped braces throws FormatException.
            return new DbContext(string.Format(conn, DBName), typeof(SqlClientFactory));
        }

        /// <summary>
        /// 新连接的连接模板（CommonData.DBCon）
        /// </summary>
        public static string CreateNewConnection()
        {
            // Returns the template itself, not a filled connection string; pass it to
            // CreateContext together with an account name.
            return CommonData.DBCon;
        }

        /// <summary>
        /// 创建模块数据上下文
        /// </summary>
        public ModelContext Create(string conn, string dbName)
        {
            // The ModelContext takes ownership of this DbContext, and disposing the ModelContext
            // disposes it.
            return new ModelContext(CreateContext(conn, dbName));
        }
    }

    /// <summary>
    /// 模块数据上下文
    /// </summary>
    internal class ModelContext : IDisposable
    {
        private readonly DbContext _db;

        public ModelContext(DbContext db)
        {
            _db = db;
            // DbManager shares the same DbContext, so it is usable only until this ModelContext is
            // disposed.
            DbManager = new DbManager(db);
        }

        /// <summary>
        /// 命名语句与执行
        /// </summary>
        public DbManager DbManager { get; private set; }

        /// <summary>
        /// 超时秒数，为空时取默认值
        /// </summary>
        public int? CommandTimeout { get; set; }

        public void Dispose()
        {
            _db.Dispose();
        }
    }

    /// <summary>
    /// 按名称生成存储过程调用
    /// </summary>
    internal class DbManager
    {
        private readonly DbContext _db;
        /// <summary>
        /// Stays null until CreateSqlByName runs, and each call replaces it, so parameters never
        /// carry over from one statement to the next.
        /// </summary>
        private DynamicParameters _parameters;

        public DbManager(DbContext db)
        {
            _db = db;
        }

        /// <summary>
        /// 存储过程名即语句名；单据编号、模块编码、服务编码作为参数 @BillID、@ModuleCode、@ServiceCode 随后执行
        /// </summary>
        public string CreateSqlByName(string name, string id, string code, string serviceCode)
        {
            // Parameter names are added without @, which Dapper accepts. The name comes back
            // unchanged so it can be passed to ExecuteDataTable.
            _parameters = new DynamicParameters();
            _parameters.Add("BillID", id);
            _parameters.Add("ModuleCode", code);
            _parameters.Add("ServiceCode", serviceCode);
            return name;
        }

        /// <summary>
        /// 执行语句（带 CreateSqlByName 给出的参数），返回第一个结果集；type 为保留参数
        /// </summary>
        public DataTable ExecuteDataTable(string sql, int? timeout, int? type, CommandType commandType)
        {
            // Runs the stored parameters with no transaction and the given timeout. The parameters
            // are null if CreateSqlByName was never called.
            return _db.ExecuteDataTable(sql, _parameters, null, timeout, commandType);
        }
    }

    /// <summary>
    /// 服务编码
    /// </summary>
    internal static class ServicesCode
    {
        public const string SB_SERVICE_CODE = "SB";
    }
    #endregion

    #region 报表条件
    /// <summary>
    /// 报表数据权限
    /// </summary>
    internal static class AuthorityHelper
    {
        /// <summary>
        /// 门店数据权限条件（放在 WHERE 之后）：账套中该报表项配置的权限条件
        /// </summary>
        public static string GetReportSelfQuerySql(BaseWEBEditionName owner, string DBName, string entry)
        {
            // The stored condition is appended directly after "1 = 1", so it must begin with a
            // space and AND. For example, " AND ShopID = 3" gives "1 = 1 AND ShopID = 3", and an
            // unset key gives just "1 = 1".
            return "1 = 1" + owner.GetDataRightCondition(DBName, entry);
        }

        /// <summary>
        /// 报表项条件：" AND 列 IN (...)"
        /// </summary>
        public static string GetReportItemAuthoritySql(BaseWEBEditionName owner, bool isIn, string column, string values)
        {
            // Empty values give an empty string, which leaves that column unfiltered.
            return owner.GetInCondition(isIn, column, values);
        }
    }

    /// <summary>
    /// 报表项键名
    /// </summary>
    internal static class ConstEntries
    {
        public const string EXPORT_CURRENT_L = "EXPORT_CURRENT_L";
    }

    /// <summary>
    /// 条件片段
    /// </summary>
    internal static class CommonFuncation
    {
        /// <summary>
        /// 账套中按键名配置的查询条件
        /// </summary>
        public static string GetSqlWhere(BaseWEBEditionName owner, string DBName, string key)
        {
            // Unlike GetReportSelfQuerySql, there is no "1 = 1" prefix, so an unset key gives the
            // empty string.
            return owner.GetDataRightCondition(DBName, key);
        }
    }

    /// <summary>
    /// 枚举说明
    /// </summary>
    internal static class EnumHelper
    {
        /// <summary>
        /// 枚举值的 Description 特性，没有时为枚举名
        /// </summary>
        public static string ToDescription(Enum value)
        {
            // Reflection looks up the field named by value.ToString(). A value with no matching
            // member, such as a cast number, makes GetField return null and this line throw
            // NullReferenceException.
            DescriptionAttribute attr = (DescriptionAttribute)value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
            return attr == null ? value.ToString() : attr.Description;
        }

        public static string GetDescription(this Enum value)
        {
            return ToDescription(value);
        }
    }

    /// <summary>
    /// Each Description matches its member name, except EnumSwitchEffect.Yes, whose description is
    /// "1".
    /// </summary>
    internal enum SQLJOINWHERE { [Description("PERFORMANCEREPORTDETAIL")] PERFORMANCEREPORTDETAIL }
    internal enum EnumCVConfig { [Description("SwitchEffect")] SwitchEffect }
    internal enum EnumSwitchEffect { [Description("1")] Yes }
    internal enum EnumTableName { [Description("CalibrationValueLabel")] CalibrationValueLabel }
    internal enum CalibrationValueLabel { [Description("BiaoShi")] BiaoShi }
    internal enum TableName { [Description("NOCQCalibrationRecord")] NOCQCalibrationRecord }
    internal enum CalibrationRecord { [Description("BiaoShi")] BiaoShi }
    #endregion

    #region 陈列计划
    /// <summary>
    /// 陈列单参数
    /// </summary>
    internal static class EnterPlanConst
    {
        public const string PARMDISPLAYBILLID_NAME = "@DisplayBillID";
        public const DbType PARMDISPLAYBILLID_DBTYPE = DbType.String;
        public const int PARMDISPLAYBILLID_SIZE = 50;
    }

    /// <summary>
    /// 陈列计划查询语句
    /// </summary>
    internal static class Constant
    {
        public const string strSelectSql = "SELECT T5.* FROM CMCS_DisplayPlan T5 WITH(NOLOCK) WHERE T5.DisplayBillID = @DisplayBillID";
        /// <summary>
        /// Leaves the IN list open. The caller appends the quoted ids, then strBillIdListEnd closes
        /// the list, giving for example ...IN ('a','b').
        /// </summary>
        public const string strSelectSqlWithBillId = "SELECT T5.* FROM CMCS_DisplayPlan T5 WITH(NOLOCK) WHERE T5.AgreementBillId IN (";
        public const string strBillIdListEnd = ")";
    }

    /// <summary>
    /// 架构名与陈列资料语句
    /// </summary>
    internal static class ConstDictionary
    {
        public const string ERPCurrentSchema = "dbo";
        public const string CMCSCurrentSchema = "dbo";

        /// <summary>
        /// 陈列计划的回传图片（ImagePath、Name、Code、Type、Title），调用方追加协议条件
        /// </summary>
        public const string DisplayMaterialsAndPlanIsBInfoSql = "SELECT c4.ImagePath, c2.BtypeName AS Name, c2.AgreementBillCode AS Code, c1.DisplayTypeName AS Type, c1.DisplayName AS Title"
            + " FROM CMCS_DisplayPlan c1 WITH(NOLOCK) INNER JOIN CMCS_AgreementBill c2 WITH(NOLOCK) ON c1.AgreementBillId = c2.AgreementBillId"
            + " INNER JOIN CMCS_DisplayPlanReplayInfo c4 WITH(NOLOCK) ON c1.DisplayPlanId = c4.DisplayPlanId WHERE 1 = 1";
    }
    #endregion

    /// <summary>
    /// 版本 21.0 的基类
    /// </summary>
    class Version21Point0Base : BaseWEBEditionName
    {
    }
}

namespace MCSFramework.Common
{
    /// <summary>
    /// 公共常量
    /// </summary>
    internal static class CommonConst
    {
        /// <summary>
        /// 共享数据的架构名
        /// </summary>
        public const string SHARE_DATABASE = "dbo";
    }
}

namespace DbProviderFactories
{
    using DBUtility;

    /// <summary>
    /// 个人账套数据库工厂：连接模板 CommonData.DBCon
    /// </summary>
    internal class PersonalDbFactory
    {
        public string ConnectionTemplate { get; private set; }

        public static PersonalDbFactory Create()
        {
            // The template is read from CommonData.DBCon once, when the factory is created.
            return new PersonalDbFactory { ConnectionTemplate = CommonData.DBCon };
        }
    }

    /// <summary>
    /// 按工厂打开账套数据库
    /// </summary>
    internal static class Provider
    {
        public static DbContext CreateDbFactory(PersonalDbFactory factory, string DBName)
        {
            // Fills {0} of the factory's template with DBName. A factory made with new instead of
            // Create has a null template, and string.Format then throws ArgumentNullException.
            return new DbContext(string.Format(factory.ConnectionTemplate, DBName), typeof(System.Data.SqlClient.SqlClientFactory));
        }
    }
}
