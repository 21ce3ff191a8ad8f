/*
 * Gathers the shared helpers of the Install class: version and table-name constants, a resource
 * lookup for names and column-change statements, builders of SQL text for clearing, restoring and
 * dropping, execution of script files, a read of the licence string from PubConfig, and
 * registration helpers. Static fields such as Version and Edition are process-wide and shared by
 * every Install instance, while VersionValidation and rowguid_e belong to each instance. Progress
 * goes through ShowLoadInfoEvent and errors through LogFile.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text;
using DBUtility;

namespace WELRENIX
{
    public partial class Install
    {
        #region 版本与表名
        /// <summary>
        /// 当前版本号
        /// </summary>
        public static string Version = string.Empty;

        /// <summary>
        /// 原版本号
        /// </summary>
        public static string VersionOld = string.Empty;

        /// <summary>
        /// 当前版本名称
        /// </summary>
        public static string Edition = string.Empty;

        /// <summary>
        /// 版本校验结果（UpdateDataEdition 设置）
        /// </summary>
        public bool VersionValidation;

        /// <summary>
        /// 安装信息行号（安装配置文件中读取）
        /// </summary>
        public string rowguid_e = string.Empty;

        //各版本模块表的表名前缀
        public static string aeiou_TableName = "aeiou_";
        public static string aeciou_TableName = "aeciou_";
        /// <summary>
        /// Empty prefix, so prefixing a table name with it leaves the name unchanged.
        /// </summary>
        public static string dbo_TableName = string.Empty;
        public static string V8_TableName = "V8_";
        public static string V7_TableName = "V7_";
        public static string V6_TableName = "V6_";
        public static string L4_TableName = "L4_";

        //模块表名及列名
        public static string AnalyseModule_Ind = "AnalyseModule_Ind";
        public static string Module_TableName = "ClientModule";
        public static string TableName = "ModuleTable";
        public static string CreateTime = "CreateTime";
        public static string TableId = "TableId";
        public static string Id = "Id";

        //版本名称
        public static string aeiou_Edition = "aeiou";
        public static string PrileNorName = "PrileNor";
        public static string PrileNorName_WLT8 = "PrileNor_WLT8";

        /// <summary>
        /// 删除语句之间的分隔符
        /// </summary>
        public static string aeciou_Compare = ";";
        #endregion

        #region 资源
        /// <summary>
        /// 产品资源表（不随代码提供，取值时抛出 MissingManifestResourceException）
        /// </summary>
        public static ResourceManager ResourceManager = new ResourceManager("WELRENIX.Install", typeof(Install).Assembly);

        /// <summary>
        /// 按编号取资源表中的名称
        /// </summary>
        /// <param name="n">编号</param>
        public static string GetRandomName(int n)
        {
            // The key is the decimal text of n, e.g. 5 looks up "5"; GetString returns null for an
            // absent key.
            return ResourceManager.GetString(n.ToString());
        }

        /// <summary>
        /// 安装进度信息（默认写安装日志）
        /// </summary>
        public static Action<object> ShowLoadInfoEvent = info => LogFile.INSTANCE.AppendLogFile("安装信息", new string[] { Convert.ToString(info) });
        #endregion

        #region 升级脚本
        /// <summary>
        /// 清空模块表，再从来源表取回数据
        /// </summary>
        /// <param name="table">模块表</param>
        /// <param name="createTime">创建时间列</param>
        /// <param name="tableId">表编号列</param>
        /// <param name="sourceTable">来源表（为空时只清空）</param>
        /// <param name="id">编号列</param>
        public string TableClear(string table, string createTime, string tableId, string sourceTable, string id)
        {
            var sb = new StringBuilder();
            // The DELETE is always emitted. With sourceTable "Src" and the default column names,
            // the second line is INSERT INTO [ClientModule]([Id],[TableId],[CreateTime]) SELECT
            // [Id],[TableId],[CreateTime] FROM [Src].
            sb.AppendLine("DELETE FROM [" + table + "]");
            if (!string.IsNullOrEmpty(sourceTable))
            {
                // The same column list is used on both sides, so the source table must have
                // columns with these three names.
                var cols = "[" + id + "],[" + tableId + "],[" + createTime + "]";
                sb.AppendLine("INSERT INTO [" + table + "](" + cols + ") SELECT " + cols + " FROM [" + sourceTable + "]");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 恢复表数据的语句
        /// </summary>
        /// <param name="sql">恢复语句</param>
        public string TableRestore(string sql)
        {
            // The trailing newline matches TableClear, which also ends each statement with one, so
            // the outputs can be concatenated.
            return sql + Environment.NewLine;
        }

        /// <summary>
        /// 按编号取表字段变更语句（产品资源表，不随代码提供）
        /// </summary>
        private static string AttributeText(int n)
        {
            // Keys are "Attribute" plus the number, e.g. 3 becomes "Attribute3".
            return ResourceManager.GetString("Attribute" + n);
        }

        public string Attribute(int n) { return AttributeText(n); }
        /// <summary>
        /// The overloads fill the template's {0} and {1} placeholders in argument order; a null
        /// template throws ArgumentNullException, and a placeholder without a matching argument
        /// throws FormatException.
        /// </summary>
        public string Attribute(int n, int flag) { return string.Format(AttributeText(n), flag); }
        public string Attribute(int n, string column) { return string.Format(AttributeText(n), column); }
        public string Attribute(int n, int flag, string column) { return string.Format(AttributeText(n), flag, column); }
        public string Attribute(int n, string column, string type) { return string.Format(AttributeText(n), column, type); }
        #endregion

        #region 存储过程
        /// <summary>
        /// 生成删除 Lib 脚本所建过程的语句
        /// </summary>
        public string GetDropProSQL()
        {
            var sb = new StringBuilder();
            // Uses the current working directory, not the base directory Gd uses, so the result
            // depends on where the process was started; a missing Lib folder yields an empty
            // string.
            var lib = new DirectoryInfo(Directory.GetCurrentDirectory() + @"\Lib");
            if (lib.Exists)
            {
                foreach (var file in lib.GetFiles("*.sql"))
                {
                    // Each procedure name comes from a .sql file name, e.g. Lib\GetStock.sql gives
                    // DROP PROCEDURE [GetStock].
                    sb.AppendLine("DROP PROCEDURE [" + Path.GetFileNameWithoutExtension(file.Name) + "]");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 执行过程、函数脚本文件
        /// </summary>
        /// <param name="files">脚本文件</param>
        /// <param name="mode">0 通用脚本，1 版本脚本</param>
        /// <param name="edition">版本名称</param>
        public bool RunSysSP(FileSystemInfo[] files, int mode, string edition)
        {
            var result = true;
            // Files run in name order, so name prefixes decide the sequence; directory entries in
            // the array are skipped by OfType.
            foreach (var file in files.OfType<FileInfo>().OrderBy(f => f.Name))
            {
                try
                {
                    DbHelperSQL.ExecuteSqlByTime(File.ReadAllText(file.FullName));
                }
                catch (Exception ex)
                {
                    // A failing file is logged and the loop goes on, so later files still run and
                    // the method returns false if any one failed.
                    LogFile.INSTANCE.AppendLogFile("执行脚本出错", new string[] { mode + " " + edition + " " + file.FullName, ex.ToString() });
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 读取软件数据源（授权串）
        /// </summary>
        public SoftDataSource GetSoftDataSource()
        {
            var dr = new SoftDataSource();
            // Only the first matching row is read; with no row, Name and Value stay empty strings.
            var dt = SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "SELECT TOP 1 Name, Value FROM PubConfig WHERE Property=@Property",
                new SqlDbParameters().Add("@Property", "SoftDataSource"));
            if (dt.Rows.Count > 0)
            {
                dr.PubConfig.Name = dt.Rows[0]["Name"].ToString();
                dr.PubConfig.Value = dt.Rows[0]["Value"].ToString();
            }
            return dr;
        }
        #endregion

        #region 注册
        /// <summary>
        /// 返回两个地址中可以连通的一个（都不通时返回第二个）
        /// </summary>
        public string isPingPer(string url1, string url2)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url1);
                // Timeout is in milliseconds, so url1 gets three seconds to answer.
                request.Timeout = 3000;
                using (request.GetResponse())
                {
                }
                return url1;
            }
            catch (WebException ex)
            {
                // A WebException that carries a response means the server answered, even with an
                // error status, so url1 still counts as reachable. Without a response, e.g. on a
                // timeout, url2 is returned unchecked. Other exception types propagate.
                return ex.Response != null ? url1 : url2;
            }
        }

        /// <summary>
        /// 本机与虚拟目录的机器码
        /// </summary>
        /// <param name="virtualname">虚拟目录名</param>
        public string GetMyCPUCode(string virtualname)
        {
            // Plain concatenation, e.g. machine "PC1" and virtualname "erp" give "PC1erp".
            return Environment.MachineName + virtualname;
        }

        /// <summary>
        /// 启动界面的下载升级任务
        /// </summary>
        /// <param name="page">账套管理页面（提供 DoWork）</param>
        public static void DownLoadServer(object page)
        {
            ((dynamic)page).DoWork();
        }
        #endregion
    }

    /// <summary>
    /// 软件数据源记录
    /// </summary>
    public class SoftDataSource
    {
        public PubConfig PubConfig = new PubConfig();
    }

    /// <summary>
    /// 公共配置项
    /// </summary>
    public class PubConfig
    {
        public string Name = string.Empty;
        public string Value = string.Empty;
    }
}
