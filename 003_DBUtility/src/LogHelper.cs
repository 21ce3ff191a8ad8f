/*
 * Appends timestamped, levelled entries to one text file per day in the configured log directory.
 * Error and WriteExLog both feed Write, which swallows every failure so that logging never throws
 * into the caller. A static lock keeps writers in this process from interleaving entries.
 */
using System;
using System.IO;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// 文本日志：按日期写入日志目录（配置 appSettings 项 LogDir，相对路径按应用程序根目录解析）
    /// </summary>
    public static class LogHelper
    {
        private static readonly object _lock = new object();

        #region 日志目录
        /// <summary>
        /// 日志目录
        /// </summary>
        public static string LogDir
        {
            // Resolved on every access, so a changed setting takes effect on the next write.
            get { return CommonData.GetAppDirectory("LogDir"); }
        }
        #endregion

        #region 写日志
        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="detail">详细内容</param>
        public static void Error(string title, string detail)
        {
            Write("ERROR", title, detail);
        }

        /// <summary>
        /// 记录异常日志
        /// </summary>
        /// <param name="method">出错的方法</param>
        /// <param name="detail">异常内容</param>
        public static void WriteExLog(string method, string detail)
        {
            Write("EXCEPTION", method, detail);
        }

        /// <summary>
        /// 追加一条日志到当天的日志文件；写日志失败时不影响业务
        /// </summary>
        private static void Write(string level, string title, string detail)
        {
            try
            {
                string dir = LogDir;
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    // The file name is the current day as yyyyMMdd plus .log, so entries roll over
                    // to a new file at midnight.
                    string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    // Each entry is the timestamp, the level in brackets and the title on one
                    // line, followed by the detail and a closing newline.
                    string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}{4}{3}", DateTime.Now, level, title, Environment.NewLine, detail);
                    File.AppendAllText(file, line, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
