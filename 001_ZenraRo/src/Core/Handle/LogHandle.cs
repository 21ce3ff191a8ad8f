/*
 * Appends timestamped lines to one file per day under the Log folder of PublicClass.Path. InitLog
 * must run first to set that folder, and both methods swallow their own failures, so a failed
 * write is silent.
 */
using System;
using System.IO;
using ZenraRo.Core.Helper;

namespace ZenraRo.Core.Handle
{
    /// <summary>
    /// 日志处理：按天写入安装目录下 Log 文件夹
    /// </summary>
    public static class LogHandle
    {
        #region 日志类型
        /// <summary>
        /// 日志类型
        /// </summary>
        public enum LogType
        {
            事件日志,
            错误日志
        }
        #endregion

        private static readonly object LockObj = new object();
        /// <summary>
        /// Empty until InitLog runs. Path.Combine with an empty first part yields a bare file name,
        /// so earlier logs land in the process's current directory.
        /// </summary>
        private static string LogPath = string.Empty;

        #region 初始化日志
        /// <summary>
        /// 初始化日志目录
        /// </summary>
        public static void InitLog()
        {
            LogPath = System.IO.Path.Combine(PublicClass.Path ?? string.Empty, "Log");
            try
            {
                Directory.CreateDirectory(LogPath);
            }
            catch
            {
            }
        }
        #endregion

        #region 写日志
        /// <summary>
        /// 写一条日志
        /// </summary>
        /// <param name="Msg">日志内容</param>
        /// <param name="Type">日志类型</param>
        public static void Log(string Msg, LogType Type)
        {
            try
            {
                // The lock serialises writers from several threads, such as the per-connection
                // Modbus threads, that append to the same daily file.
                lock (LockObj)
                {
                    // The file is named by the day as yyyyMMdd.log, and the type is written by its
                    // enum name, giving lines like time [错误日志] message.
                    File.AppendAllText(System.IO.Path.Combine(LogPath, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + Type + "] " + Msg + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
