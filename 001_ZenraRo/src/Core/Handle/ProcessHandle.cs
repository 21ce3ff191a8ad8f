/*
 * Starts a program by path or name and kills every process matching a name. Both methods log
 * failures instead of throwing.
 */
using System;
using System.Diagnostics;

namespace ZenraRo.Core.Handle
{
    /// <summary>
    /// 进程处理：启动、按名称关闭进程
    /// </summary>
    public static class ProcessHandle
    {
        #region 启动进程
        /// <summary>
        /// 启动进程（程序路径或名称）
        /// </summary>
        /// <param name="FileName">程序路径或名称</param>
        public static void StartProcess(string FileName)
        {
            try
            {
                Process.Start(FileName);
            }
            catch (Exception ex)
            {
                LogHandle.Log("启动进程失败：" + FileName + " " + ex.Message, LogHandle.LogType.错误日志);
            }
        }
        #endregion

        #region 关闭进程
        /// <summary>
        /// 按名称关闭进程
        /// </summary>
        /// <param name="ProcessName">进程名称</param>
        public static void CloseProcessByName(string ProcessName)
        {
            // GetProcessesByName takes the name without .exe, and no match means nothing happens.
            foreach (Process process in Process.GetProcessesByName(ProcessName))
            {
                // Each kill has its own try, so a process that cannot be killed is logged and the
                // loop goes on to the next one.
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                    LogHandle.Log("关闭进程失败：" + ProcessName + " " + ex.Message, LogHandle.LogType.错误日志);
                }
            }
        }
        #endregion
    }
}
