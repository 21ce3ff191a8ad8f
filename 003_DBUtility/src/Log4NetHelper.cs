/*
 * Writes development log entries through log4net. On first use it sets up a file appender in the
 * log directory, but only when nothing else has configured log4net. GetDevelopLog builds the
 * logger lazily under a lock and caches it in _developLog. DevelopLog sends every entry at Error
 * level and swallows any exception.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace DBUtility
{
    /// <summary>
    /// log4net 日志：开发日志写入日志目录（LogDir）下的 develop.log
    /// </summary>
    public static class Log4NetHelper
    {
        private static readonly object _lock = new object();
        private static ILog _developLog;

        #region 开发日志
        /// <summary>
        /// 记录开发日志
        /// </summary>
        /// <param name="key">日志关键字</param>
        /// <param name="detail">详细内容</param>
        public static void DevelopLog(string key, string detail)
        {
            try
            {
                // Key and detail are joined by a newline into one message.
                GetDevelopLog().Error(key + Environment.NewLine + detail);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取得开发日志记录器；log4net 未配置时输出到 LogDir/develop.log
        /// </summary>
        private static ILog GetDevelopLog()
        {
            lock (_lock)
            {
                if (_developLog == null)
                {
                    // If the application already configured log4net, its setup is kept and no
                    // appender is added here.
                    if (!LogManager.GetRepository().Configured)
                    {
                        FileAppender appender = new FileAppender();
                        // LogDir is read only once, when the logger is first built; later changes
                        // to it do not move this file.
                        appender.File = Path.Combine(LogHelper.LogDir, "develop.log");
                        appender.AppendToFile = true;
                        appender.Layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
                        appender.ActivateOptions();
                        // BasicConfigurator attaches the appender to the root logger, so the
                        // DevelopLog logger below inherits it.
                        BasicConfigurator.Configure(appender);
                    }
                    _developLog = LogManager.GetLogger("DevelopLog");
                }
                return _developLog;
            }
        }
        #endregion
    }
}
