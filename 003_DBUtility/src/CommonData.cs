using System;
using System.Configuration;
using System.IO;

namespace DBUtility
{
    /// <summary>
    /// 公共数据：连接字符串与配置项
    /// 全部读取应用程序配置文件（Web.config / App.config），代码中不写连接信息
    /// </summary>
    public static class CommonData
    {
        #region 连接字符串
        /// <summary>
        /// 账套数据库连接字符串模板，{0} 为数据库名称（配置 connectionStrings 项 DBCon）
        /// </summary>
        public static string DBCon
        {
            get { return GetConnectionString("DBCon"); }
        }

        /// <summary>
        /// 读取配置文件中指定名称的连接字符串，未配置时抛出异常
        /// </summary>
        /// <param name="name">connectionStrings 项名称</param>
        internal static string GetConnectionString(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[name];
            if (setting == null || string.IsNullOrEmpty(setting.ConnectionString))
            {
                throw new ConfigurationErrorsException("配置文件缺少连接字符串: " + name);
            }
            return setting.ConnectionString;
        }
        #endregion

        #region 配置项
        /// <summary>
        /// 读取配置文件 appSettings 中的值，未配置时抛出异常
        /// </summary>
        /// <param name="key">appSettings 键名</param>
        internal static string GetAppSetting(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value))
            {
                throw new ConfigurationErrorsException("配置文件缺少配置项: " + key);
            }
            return value;
        }

        /// <summary>
        /// 读取配置文件中的目录，相对路径按应用程序根目录解析
        /// </summary>
        /// <param name="key">appSettings 键名</param>
        internal static string GetAppDirectory(string key)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetAppSetting(key));
        }
        #endregion
    }

    /// <summary>
    /// 应用程序数据库连接
    /// </summary>
    public static class DBConnect
    {
        /// <summary>
        /// 获取应用程序数据库连接字符串（配置 connectionStrings 项 DBConnect）
        /// </summary>
        public static string GetConnString()
        {
            return CommonData.GetConnectionString("DBConnect");
        }
    }
}
