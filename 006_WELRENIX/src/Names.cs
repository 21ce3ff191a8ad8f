/*
 * Provides table names and CREATE TABLE statements for the handheld ERP install, plus two string
 * joiners. Names and Initial_SQLTableInstalls are each reached through one static instance, their
 * statements return fixed text, and StringHelper.GetStringN or
 * WLTBOXCreateDataBase.fun_UnionScript can join such scripts.
 */
namespace WELRENIX
{
    /// <summary>
    /// 表名
    /// </summary>
    public class Names
    {
        /// <summary>
        /// Created once when the type is initialised; the constructor is not private, so further
        /// instances can still be created.
        /// </summary>
        private static readonly Names _instance = new Names();

        public static Names GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 用户权限表
        /// </summary>
        public string Belrator_UserLimitNew = "Belrator_UserLimitNew";
    }

    /// <summary>
    /// 手持 ERP 版的建表脚本
    /// </summary>
    public class Initial_SQLTableInstalls
    {
        private static readonly Initial_SQLTableInstalls _instance = new Initial_SQLTableInstalls();

        public static Initial_SQLTableInstalls GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 出库表
        /// </summary>
        public string Initial_Belrator_ProductOut(Initial_SQLTableInstallData InstallData)
        {
            // Each statement ends with a semicolon, so joined statements stay separate.
            return "CREATE TABLE [Belrator_ProductOut]([BillID] nvarchar(50), [ProductID] nvarchar(50), [Qty] int);";
        }

        /// <summary>
        /// 双单位出库表
        /// </summary>
        public string Initial_Belrator_DoubleProductOutNew(Initial_SQLTableInstallData InstallData)
        {
            return "CREATE TABLE [Belrator_DoubleProductOutNew]([BillID] nvarchar(50), [ProductID] nvarchar(50), [Qty] int, [Qty2] int);";
        }

        /// <summary>
        /// 零售单表
        /// </summary>
        public string Initial_Belrator_RetailOrderNew(Initial_SQLTableInstallData InstallData)
        {
            return "CREATE TABLE [Belrator_RetailOrderNew]([BillID] nvarchar(50), [ProductID] nvarchar(50), [Qty] int);";
        }
    }

    /// <summary>
    /// 字符串拼接
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 两段脚本换行拼接
        /// </summary>
        public static string GetStringN(string a, string b)
        {
            // A null or empty b returns a unchanged with no trailing newline, e.g. ("x", "") gives
            // "x"; otherwise exactly one newline goes between them.
            return string.IsNullOrEmpty(b) ? a : a + System.Environment.NewLine + b;
        }
    }

    /// <summary>
    /// 合并各表脚本
    /// </summary>
    public static class WLTBOXCreateDataBase
    {
        /// <summary>
        /// 合并脚本（去掉空的和重复的）
        /// </summary>
        public static string fun_UnionScript(string[] scripts)
        {
            // Null and empty scripts are dropped and exact duplicates kept once before joining
            // with newlines, e.g. ["a", "", "a", "b"] yields "a" and "b" on two lines.
            return string.Join(System.Environment.NewLine, System.Linq.Enumerable.Distinct(System.Array.FindAll(scripts, s => !string.IsNullOrEmpty(s))));
        }
    }
}
