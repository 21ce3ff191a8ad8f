/*
 * Declares an Oracle-backed DbContext that takes its connection string from the OracleConn entry.
 * It also declares a helper that formats an exception as its type name and message.
 */
using System;
using System.Data.OracleClient;
using DBUtility;

namespace LJC.FrameWork.Data.EntityDataBase.Oracle
{
    /// <summary>
    /// Oracle 数据库上下文（连接字符串取配置 connectionStrings 项 OracleConn）
    /// </summary>
    public class OracleDbContext : DbContext
    {
        public OracleDbContext()
            : base(CommonData.GetConnectionString("OracleConn"), typeof(OracleClientFactory))
        {
        }
    }
}

namespace LJC.FrameWork.SevenZip
{
    /// <summary>
    /// 异常信息格式
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 异常类型与信息
        /// </summary>
        public static string FormatException(Exception ex)
        {
            // An InvalidOperationException with message "x" yields "InvalidOperationException: x".
            // Inner exceptions and stack trace are left out.
            return ex.GetType().Name + ": " + ex.Message;
        }
    }
}
