/*
 * Holds process-wide settings in static fields and keeps the software parameters in
 * LastSoftParam.ini under the install directory, as key=value lines. LoadLastSoftParamFromFile
 * fills the fields and points DbHelperSQL at the management database. SaveSoftParamToFile merges
 * the fields back over the keys already in the file. GetConnectionString builds SQL Server
 * connection strings from the stored server and credentials. Path must be set before any of these,
 * because every file location is built from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZenraRo.Core.Helper
{
    /// <summary>
    /// 全局参数：启动参数、安装目录、上次保存的软件参数
    /// </summary>
    public static partial class PublicClass
    {
        #region 启动参数
        /// <summary>
        /// 快捷方式启动
        /// </summary>
        public static bool IsShortcutAccess = false;
        /// <summary>
        /// 启动时最小化到托盘
        /// </summary>
        public static bool RunMinimizeForm = false;
        /// <summary>
        /// 程序运行目录
        /// </summary>
        public static string RunAddress = string.Empty;
        /// <summary>
        /// 软件安装目录
        /// </summary>
        public static string Path = string.Empty;
        /// <summary>
        /// 是否支持IIS（Y/N）
        /// </summary>
        public static string IsIISsupported = string.Empty;
        /// <summary>
        /// 缩略图根目录
        /// </summary>
        public static string ThumbFileRootPath = string.Empty;
        #endregion

        #region 软件参数（保存在软件参数文件中）
        /// <summary>
        /// Each of these fields is saved and loaded under a key equal to its own name, and each
        /// starts empty.
        /// </summary>
        public static string SystemName = string.Empty;
        public static string WLTEdition = string.Empty;
        public static string SerVer = string.Empty;
        public static string SerEdition = string.Empty;
        public static string SqlServer = string.Empty;
        public static string SqlUser = string.Empty;
        public static string SqlPwd = string.Empty;
        /// <summary>
        /// The current account-set database, used by WindowHelper's upgrade and open checks and by
        /// WindowUpdate.
        /// </summary>
        public static string SqlDbs = string.Empty;
        /// <summary>
        /// 管理库（登记账套的数据库）
        /// </summary>
        public static string ManageDbs = string.Empty;
        /// <summary>
        /// Passed to Install.UpdateDataEdition and the upgrade calls in WindowHelper.Start.
        /// </summary>
        public static string EditionName = string.Empty;
        /// <summary>
        /// 关闭窗体时最小化到托盘
        /// </summary>
        public static bool WindowMinimizing = false;
        /// <summary>
        /// 界面语言
        /// </summary>
        public static string Language = string.Empty;
        /// <summary>
        /// 服务端口
        /// </summary>
        public static int Port = 0;
        #endregion

        /// <summary>
        /// 软件参数文件
        /// </summary>
        private static string SoftParamFile
        {
            // An empty Path makes this a bare file name resolved against the current directory.
            get { return System.IO.Path.Combine(Path ?? string.Empty, "LastSoftParam.ini"); }
        }

        #region 读取、保存软件参数
        /// <summary>
        /// 从软件参数文件读取上次保存的参数
        /// </summary>
        /// <returns>文件存在并读取成功返回 true</returns>
        public static bool LoadLastSoftParamFromFile()
        {
            // A missing file leaves every field unchanged and returns false, so Port stays 0 and
            // ModbusServer stays off.
            if (!File.Exists(SoftParamFile))
            {
                return false;
            }
            Dictionary<string, string> dic = ReadIni(SoftParamFile);
            SystemName = Get(dic, "SystemName");
            WLTEdition = Get(dic, "WLTEdition");
            SerVer = Get(dic, "SerVer");
            SerEdition = Get(dic, "SerEdition");
            SqlServer = Get(dic, "SqlServer");
            SqlUser = Get(dic, "SqlUser");
            SqlPwd = Get(dic, "SqlPwd");
            SqlDbs = Get(dic, "SqlDbs");
            ManageDbs = Get(dic, "ManageDbs");
            EditionName = Get(dic, "EditionName");
            // Only the exact text True, as written by bool.ToString, sets this; anything else,
            // including lowercase true, clears it.
            WindowMinimizing = Get(dic, "WindowMinimizing") == "True";
            Language = Get(dic, "Language");
            // A missing or non-numeric value sets Port to 0 rather than keeping the old value.
            int.TryParse(Get(dic, "Port"), out Port);
            // Loading switches the shared DAL connection to the management database, replacing any
            // account-set connection set earlier.
            DBUtility.DbHelperSQL.connectionString = GetConnectionString(ManageDbs);
            return true;
        }

        /// <summary>
        /// 保存软件参数到软件参数文件
        /// </summary>
        public static void SaveSoftParamToFile()
        {
            // Reading the old file first keeps keys this class does not write, such as
            // ThumbFileRootPath. Comment and section lines are dropped on rewrite, since ReadIni
            // skips them.
            Dictionary<string, string> dic = File.Exists(SoftParamFile) ? ReadIni(SoftParamFile) : new Dictionary<string, string>();
            dic["SystemName"] = SystemName;
            dic["WLTEdition"] = WLTEdition;
            dic["SerVer"] = SerVer;
            dic["SerEdition"] = SerEdition;
            dic["SqlServer"] = SqlServer;
            dic["SqlUser"] = SqlUser;
            dic["SqlPwd"] = SqlPwd;
            dic["SqlDbs"] = SqlDbs;
            dic["ManageDbs"] = ManageDbs;
            dic["EditionName"] = EditionName;
            dic["WindowMinimizing"] = WindowMinimizing.ToString();
            dic["Language"] = Language;
            dic["Port"] = Port.ToString();
            File.WriteAllLines(SoftParamFile, dic.Select(t => t.Key + "=" + t.Value));
        }

        /// <summary>
        /// 读取缩略图根目录
        /// </summary>
        public static void ReadThumbFileRootPath()
        {
            // Reads the file directly on each call, so it needs no earlier load and picks up edits
            // made since.
            ThumbFileRootPath = File.Exists(SoftParamFile) ? Get(ReadIni(SoftParamFile), "ThumbFileRootPath") : string.Empty;
        }
        #endregion

        #region 连接字符串
        /// <summary>
        /// 账套数据库的连接字符串
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        public static string GetConnectionString(string DbName)
        {
            // For example, server "." and DbName Acc01 give Data Source=.;Initial
            // Catalog=Acc01;Persist Security Info=True;User ID=…;Password=…; with the stored user
            // and password.
            return "Data Source=" + SqlServer + ";Initial Catalog=" + DbName + ";Persist Security Info=True;User ID=" + SqlUser + ";Password=" + SqlPwd + ";";
        }
        #endregion

        #region ini 文件
        /// <summary>
        /// 读取 key=value 形式的 ini 文件
        /// </summary>
        internal static Dictionary<string, string> ReadIni(string FileName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FileName))
            {
                // Splitting at the first = lets values contain =, and i > 0 skips lines with no
                // key.
                int i = line.IndexOf('=');
                // Sections are ignored, so keys from every section merge into one flat dictionary.
                // A ; or [ counts only in the first column, and a later duplicate key overwrites
                // an earlier one.
                if (i > 0 && !line.StartsWith(";") && !line.StartsWith("["))
                {
                    dic[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            return dic;
        }

        /// <summary>
        /// Missing keys read as an empty string, so an absent setting clears its field rather than
        /// keeping the old value.
        /// </summary>
        private static string Get(Dictionary<string, string> dic, string Key)
        {
            string value;
            return dic.TryGetValue(Key, out value) ? value : string.Empty;
        }
        #endregion
    }
}
