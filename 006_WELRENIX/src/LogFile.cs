using System;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 安装日志（写入 LogHelper 的日志文件）
    /// </summary>
    public class LogFile
    {
        public static readonly LogFile INSTANCE = new LogFile();

        /// <summary>
        /// 追加一条日志
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="lines">内容</param>
        public void AppendLogFile(string title, string[] lines)
        {
            LogHelper.Error(title, string.Join(Environment.NewLine, lines));
        }
    }

    /// <summary>
    /// 日志
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// 写一条日志
        /// </summary>
        public static void NewLog(string title, string[] lines)
        {
            LogFile.INSTANCE.AppendLogFile(title, lines);
        }
    }
}
