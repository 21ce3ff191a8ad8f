/*
 * Carries the data for a bill-submit check and its result, plus small helpers that code leans on.
 * A SubmitCheckModel comes in with shop, user type, control items and an app-version list. A
 * SubmitCheckControlItem goes back with one SubmitCheckItem per ControlItemEnum value, the
 * triggered control and the prompt messages. ControlItemType parses a control-item name into
 * ControlItemEnum, and NCommon reads list length and items without index errors. SConfig exposes
 * the SystemName setting and the app-version slot index, ConstantDB opens a DbContext per user
 * type, and SqlSplice builds quoted AND and IN condition fragments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;

namespace AndroidGARMELIA.Entity
{
    #region 提交检查
    /// <summary>
    /// 单据提交检查传入实体
    /// </summary>
    public class SubmitCheckModel
    {
        /// <summary>
        /// 是否正价单据（1 是）
        /// </summary>
        public string IsPriced { get; set; }
        public string ShopID { get; set; }
        /// <summary>
        /// 控制选项列表
        /// </summary>
        public List<string> ControlItem { get; set; }
        /// <summary>
        /// 商品属性（PRODUCTTYPE 的数值）
        /// </summary>
        public string PropertyType { get; set; }
        public string UserType { get; set; }
        public string ManagerGUID { get; set; }
        /// <summary>
        /// 客户端版本信息列表
        /// </summary>
        public List<string> AppVersion { get; set; }
        /// <summary>
        /// 机型代码
        /// </summary>
        public string ProID { get; set; }
        public string PGUID { get; set; }
    }

    /// <summary>
    /// 提交检查结果：每个控制项一条（附加数据为字符串列表），以及触发的控制与提示
    /// </summary>
    public class SubmitCheckControlItem
    {
        public SubmitCheckControlItem()
        {
            // Pre-fills one entry for every ControlItemEnum member, in declaration order, so eight
            // entries. Each entry gets an empty List<string>, so callers can add to OtherData
            // without a null check. ControlItemData and ItemMsgData stay null until something sets
            // them.
            ItemList = Enum.GetValues(typeof(ControlItemEnum)).Cast<ControlItemEnum>().Select(e => new SubmitCheckItem { ItemName = e, OtherData = new List<string>() }).ToList();
        }

        /// <summary>
        /// Declared as IEnumerable, though the constructor stores a List, so adding entries needs
        /// the concrete List type.
        /// </summary>
        public IEnumerable<SubmitCheckItem> ItemList { get; set; }
        public SubmitCheckControlItemData ControlItemData { get; set; }
        public List<MsgDatas> ItemMsgData { get; set; }
    }

    /// <summary>
    /// 控制项
    /// </summary>
    public class SubmitCheckItem
    {
        public ControlItemEnum ItemName { get; set; }
        /// <summary>
        /// 附加数据（List&lt;string&gt;）
        /// </summary>
        public object OtherData { get; set; }
    }

    /// <summary>
    /// 触发的控制
    /// </summary>
    public class SubmitCheckControlItemData
    {
        public string ControlItemHave { get; set; }
        public string ControlWay { get; set; }
        public string ControlBillSubmitType { get; set; }
        public string ControlMsg { get; set; }
    }

    /// <summary>
    /// 提示信息
    /// </summary>
    public class MsgDatas
    {
        public string msg { get; set; }
    }

    /// <summary>
    /// Values run from 0 to 7 in this order. The item list above and ConvertToControlItemEnum both
    /// depend on these member names, so renaming a member changes which names parse.
    /// </summary>
    public enum ControlItemEnum { 虚库存预警, 销售录入负库存校验, 售价高于最近进价预警控制, 售价低于最低零售价限制, 售价低于最近进价限制, 售价低于成本价限制, 进价异动预警控制, 售价异动预警控制 }
    /// <summary>
    /// SubmitControlItem, ControlWay and ControlBillSubmitType share the same four member names.
    /// Their 售价低于最低售价限制 is spelled differently from ControlItemEnum's 售价低于最低零售价限制, so converting
    /// between them by name does not match that member.
    /// </summary>
    public enum SubmitControlItem { 销售录入负库存校验, 售价低于最低售价限制, 售价低于最近进价限制, 进价异动预警控制 }
    public enum ControlWay { 销售录入负库存校验, 售价低于最低售价限制, 售价低于最近进价限制, 进价异动预警控制 }
    public enum ControlBillSubmitType { 销售录入负库存校验, 售价低于最低售价限制, 售价低于最近进价限制, 进价异动预警控制 }

    /// <summary>
    /// 商品属性
    /// </summary>
    public enum PRODUCTTYPE { 材料属性 = 1, 房私属性 = 2 }

    /// <summary>
    /// 控制项的提示
    /// </summary>
    public static class ControlItemErrorMsg
    {
        /// <summary>
        /// Each message text is the same as its constant's name.
        /// </summary>
        public const string 负库存禁止销售录入 = "负库存禁止销售录入";
        public const string 售价低于最低售价限制 = "售价低于最低售价限制";
        public const string 售价低于最近进价限制 = "售价低于最近进价限制";
        public const string 进价异动预警控制 = "进价异动预警控制";
    }

    /// <summary>
    /// 控制项名称转换
    /// </summary>
    public static class ControlItemType
    {
        /// <summary>
        /// 名称转为控制项；不是控制项时为 -1
        /// </summary>
        public static ControlItemEnum ConvertToControlItemEnum(string name)
        {
            ControlItemEnum value;
            // Enum.TryParse is case-sensitive and also accepts numeric strings. So "4" yields
            // 售价低于最近进价限制, and "99" yields (ControlItemEnum)99, not -1. Only null or text that does
            // not parse gives the -1 sentinel, which matches no declared member.
            return Enum.TryParse(name, out value) ? value : (ControlItemEnum)(-1);
        }
    }
    #endregion
}

namespace BaseTools
{
    /// <summary>
    /// 列表工具
    /// </summary>
    public static class NCommon
    {
        public static int GetListStringLength(List<string> list)
        {
            // Null counts as empty, so callers can loop up to this length without their own null
            // check.
            return list == null ? 0 : list.Count;
        }

        /// <summary>
        /// 第 i 项，超出范围时为空串
        /// </summary>
        public static string GetListItem(List<string> list, int i)
        {
            // An index of -1 or past the end gives the empty string; for example, a two-item list
            // with i = 2 returns "". A null element is returned as null.
            return list != null && i >= 0 && i < list.Count ? list[i] : string.Empty;
        }
    }
}

namespace SConstant
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public static class SConfig
    {
        /// <summary>
        /// 系统名称（配置 appSettings 项 SystemName）
        /// </summary>
        public static string SystemName
        {
            // Calls CommonData.GetAppSetting on every access instead of storing the value.
            get { return CommonData.GetAppSetting("SystemName"); }
        }

        /// <summary>
        /// 客户端版本信息中“是否新版操作”一项的位置
        /// </summary>
        public const int IsAppActionVersion = 0;
    }
}

namespace DBUtility.SqlServer
{
    /// <summary>
    /// 按用户类别打开数据库
    /// </summary>
    public class ConstantDB
    {
        /// <summary>
        /// A single shared instance, created when the type is initialized. The class has no fields,
        /// so sharing it carries no state.
        /// </summary>
        private static readonly ConstantDB Instance = new ConstantDB();

        public static ConstantDB GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// 用户类别对应的数据库（配置 connectionStrings 项 Utype + 类别）
        /// </summary>
        public DbContext getDbcByUtype(string utype)
        {
            // The connection-string name is "Utype" followed by the type text, so utype "2" reads
            // the entry Utype2. Each call returns a new DbContext, and the caller is responsible
            // for disposing it.
            return new DbContext(CommonData.GetConnectionString("Utype" + utype), typeof(SqlClientFactory));
        }
    }
}

namespace DBUtility.Simple
{
    /// <summary>
    /// SQL 条件拼接
    /// </summary>
    public static class SqlSplice
    {
        /// <summary>
        /// " AND 列 = '值'"
        /// </summary>
        public static string SpliceSQL(this string value, string column)
        {
            // Uses AND as the joiner.
            return SpliceSQL(value, column, "AND");
        }

        /// <summary>
        /// " 连接词 列 = '值'"
        /// </summary>
        public static string SpliceSQL(this string value, string column, string joiner)
        {
            // Single quotes in the value are doubled and null becomes ''. For example, value
            // O'Neil, column Name and joiner OR give " OR Name = 'O''Neil'". The column and joiner
            // are inserted as given.
            return " " + joiner + " " + column + " = '" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// " AND 列 IN ('值1','值2')"，值以逗号分隔
        /// </summary>
        public static string SpliceSQL2(this string value, string column)
        {
            // Quotes are doubled first, then each comma becomes ','. So "a,b" on column ID gives "
            // AND ID IN ('a','b')", and spaces around commas stay inside the values. A null or
            // empty value gives IN ('').
            return " AND " + column + " IN ('" + (value ?? string.Empty).Replace("'", "''").Replace(",", "','") + "')";
        }
    }
}
