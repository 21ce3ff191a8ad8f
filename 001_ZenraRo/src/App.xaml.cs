/*
 * Starts the WPF application. It reads the first command-line argument into startup flags and
 * records the executable's base directory as both run address and path. It exits if another copy
 * from that directory is already running. Otherwise it initializes logging, the Modbus server,
 * saved parameters, the thumbnail root path and an IIS check.
 */
using System;
using System.Diagnostics;
using System.Windows;
using WltIISManger;
using ZenraRo.Core;
using ZenraRo.Core.Handle;
using ZenraRo.Core.Helper;

namespace ZenraRo
{
  /// <summary>
  /// App.xaml 的交互逻辑
  /// </summary>
  public partial class App : Application
  {
    public App()
    {
    }

    protected override void OnStartup(StartupEventArgs e)
    {
      string arg = string.Empty;
      base.OnStartup(e);
      if (e.Args.Length > 0)
      {
        arg = e.Args[0];
        if (!string.IsNullOrEmpty(arg))
        {
          if (arg == "shortcutaccess")
            PublicClass.IsShortcutAccess = true;
          else if (arg == "runminimizeform")
            PublicClass.RunMinimizeForm = true;
        }
      }
      PublicClass.RunAddress = AppDomain.CurrentDomain.BaseDirectory;
      PublicClass.Path = PublicClass.RunAddress;
      // Must follow the RunAddress assignment, because the duplicate check compares each process's
      // executable path against it.
      FirstInstance();
      LogHandle.InitLog();
      ModbusServer.Instance.InitModbusServer();
      if (PublicClass.LoadLastSoftParamFromFile())
        LogHandle.Log("软件安装目录：" + PublicClass.Path, LogHandle.LogType.事件日志);
      PublicClass.ReadThumbFileRootPath();
      PublicClass.IsIISsupported = IISHandle.CheckIISWebsite("第一次");
      if (!"ZenraRo".Equals("ZenraRoHB") && !"ZenraRo".Equals("ZenraRoDY"))
        return;
      string runAddress = PublicClass.RunAddress;
      if (runAddress.Contains("BBSB"))
      {
        ProcessHandle.StartProcess(runAddress);
        ProcessHandle.CloseProcessByName("ZenraRo");
      }
      else
        ProcessHandle.StartProcess("ZenraRo");
    }

    public void FirstInstance()
    {
      int count = 0;
      foreach (Process process in Process.GetProcesses())
      {
        // The current process matches itself, so a count of 2 or more means another copy from the
        // same directory is running.
        if (process.ProcessName == "ZenraRo" && process.MainModule.FileName == PublicClass.RunAddress + "ZenraRo.exe")
        {
          ++count;
        }
      }
      // Returns when no duplicate exists or the warning is not answered with OK; otherwise the
      // whole process exits.
      if (count < 2 || MessageBox.Show("WLT服务器端中间件正在运行！\n请首先关闭当前正在运行的服务端中间件！\n如果您之前没有启动过中间件，是\"ZenraRo\"的软件冲突，请修改！", "提示", MessageBoxButton.OK, MessageBoxImage.Hand) != MessageBoxResult.OK)
        return;
      Environment.Exit(0);
    }
  }
}
