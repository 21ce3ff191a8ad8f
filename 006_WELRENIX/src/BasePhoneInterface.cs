/*
 * Base for per-version install classes. It runs SQL scripts, reports success as a bool, and logs
 * failures instead of throwing. Every script run goes through SQLTable(string,
 * Initial_SQLTableInstallData), whether it comes from the folder runner, the table-existence check
 * or the install overloads. The virtual Initial_SQLTableInstallData and
 * Initial_Belrator_UserLimitNew are the points a derived class can replace. UpgradeSuccessReLoad
 * reruns the first of these.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DBUtility;
using WELRENIX.BLL;

namespace WELRENIX
{
    /// <summary>
    /// 安装接口基类：各版本安装类建表、写安装记录、建用户权限表的公共实现
    /// 脚本在 DbHelperSQL.connectionString 指定的账套数据库上执行
    /// </summary>
    public class BasePhoneInterface
    {
        #region 属性
        /// <summary>
        /// 程序编号
        /// </summary>
        protected internal string ProgramID = string.Empty;

        /// <summary>
        /// 用户编号
        /// </summary>
        protected internal string UserID = string.Empty;

        /// <summary>
        /// 安装数据脚本（各安装类设置自己的脚本模板）
        /// </summary>
        public string InstallDataScript { get; set; }

        /// <summary>
        /// 默认表名
        /// </summary>
        public string DefaultTableName { get; set; }
        #endregion

        /// <summary>
        /// Both strings start empty rather than null, so concatenation and IsNullOrEmpty checks see
        /// an empty value.
        /// </summary>
        public BasePhoneInterface()
        {
            InstallDataScript = string.Empty;
            DefaultTableName = string.Empty;
        }

        #region 建表
        /// <summary>
        /// 安装本版本的表
        /// </summary>
        public virtual bool Initial_SQLTableInstallData()
        {
            // With an empty script, the base version touches nothing and returns true. The method
            // is virtual so a derived class can supply its own script.
            return Initial_SQLTableInstallData(string.Empty, null);
        }

        /// <summary>
        /// 执行附加的建表脚本
        /// </summary>
        /// <param name="SqlStr">建表脚本</param>
        /// <param name="InstallData">安装数据</param>
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            return SQLTable(SqlStr, InstallData);
        }

        /// <summary>
        /// 执行目录下的全部标准数据脚本（*.sql）
        /// </summary>
        /// <param name="path">标准数据目录</param>
        public bool Initial_SQLTableInstallData(string path)
        {
            // A missing folder is logged with its path and returns false without running any
            // script.
            if (!Directory.Exists(path))
            {
                LogFile.INSTANCE.AppendLogFile("标准数据目录不存在", new string[] { path });
                return false;
            }
            bool result = true;
            // OrderBy uses the default culture-aware string comparer on full paths. Prefixing
            // files with a sortable number, for example 01_a.sql before 02_b.sql, fixes the run
            // order.
            foreach (string file in Directory.GetFiles(path, "*.sql").OrderBy(f => f))
            {
                // SQLTable is evaluated before && result, so a failed script does not stop later
                // files. The method returns false if any script failed.
                result = SQLTable(File.ReadAllText(file), (Initial_SQLTableInstallData)null) && result;
            }
            return result;
        }

        /// <summary>
        /// 执行脚本，出错时记录日志
        /// </summary>
        /// <param name="sql">脚本</param>
        /// <param name="InstallData">安装数据</param>
        public bool SQLTable(string sql, Initial_SQLTableInstallData InstallData)
        {
            // A null, empty or whitespace-only script counts as success and never reaches the
            // database.
            if (string.IsNullOrWhiteSpace(sql))
            {
                return true;
            }
            try
            {
                DbHelperSQL.ExecuteSqlByTime(sql);
                return true;
            }
            catch (Exception ex)
            {
                // GetType() gives the runtime class name, so the log shows which install class
                // failed. The script and the full exception are logged alongside it.
                LogFile.INSTANCE.AppendLogFile(GetType().Name + " 建表出错", new string[] { sql, ex.ToString() });
                return false;
            }
        }

        /// <summary>
        /// 执行建表脚本，返回表是否已存在
        /// </summary>
        /// <param name="sql">建表脚本</param>
        /// <param name="TableName">表名</param>
        public bool SQLTable(string sql, string TableName)
        {
            // The script's own outcome is ignored. The return value reflects only whether the
            // table can be queried afterwards, so it is true for a table that already existed,
            // even if the script failed.
            SQLTable(sql, (Initial_SQLTableInstallData)null);
            try
            {
                // Any exception from the count, such as an unknown object name, is read as the
                // table being absent.
                SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text, "SELECT COUNT(*) FROM [" + TableName + "]");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 安装数据
        /// <summary>
        /// 新账套的默认安装数据
        /// </summary>
        public Initial_SQLTableInstallData InitInstallData()
        {
            // Returns a fresh default object without reading the database, the same as
            // Auto_SQLTableInstallData.
            return new Initial_SQLTableInstallData();
        }

        /// <summary>
        /// 未传入安装数据时自动取默认安装数据
        /// </summary>
        public Initial_SQLTableInstallData Auto_SQLTableInstallData()
        {
            return new Initial_SQLTableInstallData();
        }

        /// <summary>
        /// 升级成功后重新安装本版本的表数据
        /// </summary>
        public virtual bool UpgradeSuccessReLoad()
        {
            // Calls through the virtual parameterless overload, so a derived override of the
            // install runs here as well.
            return Initial_SQLTableInstallData();
        }
        #endregion

        #region 用户权限表
        /// <summary>
        /// 建用户权限表
        /// </summary>
        public virtual bool Initial_Belrator_UserLimitNew()
        {
            return Initial_Belrator_UserLimitNew(string.Empty);
        }

        /// <summary>
        /// 建用户权限表并登记本程序的权限编码
        /// </summary>
        /// <param name="LimitCode">权限编码</param>
        public bool Initial_Belrator_UserLimitNew(string LimitCode)
        {
            // Delegates to PhoneLimitHelper, passing this instance. The parameterless overload
            // passes an empty code.
            return PhoneLimitHelper.InitialUserLimit(this, LimitCode);
        }

        /// <summary>
        /// 用户权限表建表脚本
        /// </summary>
        public string CreateTableSql_Belrator_UserLimitNew()
        {
            // This is a plain CREATE TABLE with no existence check, so it fails if the table
            // already exists. SQLTable(string, string) treats that case as success by probing the
            // table afterwards.
            return "CREATE TABLE [" + Names.GetInstance().Belrator_UserLimitNew + "]([ProgramID] nvarchar(50), [UserID] nvarchar(50), [LimitCode] nvarchar(50))";
        }
        #endregion

        #region 脚本处理
        /// <summary>
        /// 在脚本后接上附加脚本
        /// </summary>
        /// <param name="text">脚本</param>
        /// <param name="SqlStr">附加脚本</param>
        public string SqlSubString(string text, string SqlStr)
        {
            // For example, SqlSubString("A", "B") gives "A;B". A null or empty extra script
            // returns the text unchanged.
            return string.IsNullOrEmpty(SqlStr) ? text : text + ";" + SqlStr;
        }

        /// <summary>
        /// 由建表脚本生成统计已建表数的查询（SQLite）
        /// </summary>
        /// <param name="text">建表脚本</param>
        public string ConvertSelectCountSql(string text)
        {
            // The regex captures the word after CREATE TABLE, skipping an opening bracket: for
            // example, "CREATE TABLE [Foo](" yields 'foo'. Names are lower-cased, quoted and
            // deduplicated.
            var names = Regex.Matches(text, @"CREATE\s+TABLE\s+\[?(\w+)", RegexOptions.IgnoreCase).Cast<Match>()
                .Select(m => "'" + m.Groups[1].Value.ToLower() + "'").Distinct();
            // Comparing the returned count with the number of distinct names shows whether every
            // table in the script exists. Using lower(name) makes the match case-insensitive.
            return "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND lower(name) IN (" + string.Join(",", names) + ")";
        }
        #endregion
    }
}
