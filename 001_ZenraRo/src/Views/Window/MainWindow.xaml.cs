/*
 * Main shell window that hosts a navigation frame and a tray icon, and decides what closing the
 * window means. The constructor publishes page-navigation delegates through WindowHelper so that
 * other code can switch the frame's page. On load, the window may start hidden so that only the
 * tray icon shows. When the window is closed it either hides to the tray or ends the process,
 * depending on PublicClass.WindowMinimizing. The tray handlers bring the window back, and
 * Exit_Click is the exit path that disposes the tray icon first.
 */
using Hardcodet.Wpf.TaskbarNotification;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ZenraRo.Command;
using ZenraRo.Core.Helper;

namespace ZenraRo.Views.Window
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Gates a one-time balloon tip in MetroWindow_Closing, and is cleared there after the tip
        /// is shown, so each time it is set the tip appears once.
        /// </summary>
        private bool IsWindowMinimizingInfo = false;//是否显示最小化通知消息框

        public MainWindow()
        {
            InitializeComponent();
            // Each delegate captures this window's Frame, so calling any WindowHelper.Show*
            // delegate navigates this window's frame.
            WindowHelper.ShowPageAddAccountSet = () => Frame.Navigate(new Uri("/Views/Panel/PageAddAccountSet.xaml", UriKind.Relative));
            WindowHelper.ShowPageAccountSetManagement = () => Frame.Navigate(new Uri("/Views/Panel/PageAccountSetManagement.xaml", UriKind.Relative));
            WindowHelper.ShowPageVirtualDirectoryManagement = () => Frame.Navigate(new Uri("/Views/Panel/PageVirtualDirectoryManagement.xaml", UriKind.Relative));
            WindowHelper.ShowPageAddVirtualDirectory = () => Frame.Navigate(new Uri("/Views/Panel/PageAddVirtualDirectory.xaml", UriKind.Relative));
            WindowHelper.ShowPageDBConfig = () => Frame.Navigate(new Uri("/Views/Panel/PageDBConfig.xaml", UriKind.Relative));
            // Shows the start page and must stay after the assignments above, or the delegate
            // would still be unassigned.
            WindowHelper.ShowPageAccountSetManagement();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            myNotifyIcon.ShowBalloonTip(PublicClass.SystemName + "政务版",
                "小微保险数据同步系统政务版：政务版已经启动",
                BalloonIcon.Info);
            // Hiding and removing the taskbar entry leaves the tray icon as the only way back to
            // the window.
            if (PublicClass.RunMinimizeForm)
            {
                Visibility = Visibility.Hidden;
                ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void MetroWindow_StateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 打开主窗体
        /// </summary>
        private void OpenPanel_Click(object sender, EventArgs e)
        {
            // Unlike the tray double-click handler, this also restores the taskbar entry that
            // Loaded or Closing removed.
            ShowInTaskbar = true;
            if (Visibility != Visibility.Visible)
            {
                Visibility = Visibility.Visible;
            }
            // Restoring the state and activating are queued on the dispatcher, so they run after
            // this handler returns.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.WindowState = WindowState.Normal;
                this.Activate();
            }));
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //是否允许最小化
            if (PublicClass.WindowMinimizing)
            {
                // Cancelling keeps the window object alive, so the tray handlers can show it
                // again.
                e.Cancel = true;                        //取消关闭
                Visibility = Visibility.Hidden;         //隐藏窗口
                ShowInTaskbar = false;                  //取消任务栏上显示
                if (IsWindowMinimizingInfo)
                {
                    myNotifyIcon.ShowBalloonTip("小微保险数据同步系统政务版",
                     "小微保险数据同步系统政务版：小微保险数据同步系统政务版已经隐藏到系统托盘区域了，如果希望彻底的退出还要修改设置指定允许最小化窗体，或者在系统托盘区域里点击右键退出。",
                     BalloonIcon.Info);
                    IsWindowMinimizingInfo = false;
                }
            }
            else
            {
                // Exits with code 1 and, unlike Exit_Click, does not dispose the tray icon first.
                Environment.Exit(1);                    //退出程序
            }

        }

        private void MyNotifyIcon_TrayMouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Only the visibility is restored here; ShowInTaskbar stays false if Closing or Loaded
            // cleared it.
            if (Visibility != Visibility.Visible)
            {
                Visibility = Visibility.Visible;
            }
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.WindowState = WindowState.Normal;//打开程序窗口
                this.Activate();//程序获取焦点
            }));
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            // The tray icon is disposed before the process ends so that it is removed from the
            // notification area.
            myNotifyIcon.Dispose();
            Environment.Exit(0);
        }

        #region 主菜单
        /// <summary>
        /// Created on first use by About_Click and reused after that.
        /// </summary>
        private WindowAbout winAbout;

        /// <summary>
        /// 数据库配置
        /// </summary>
        private void DatabaseConfig_Click(object sender, RoutedEventArgs e)
        {
            WindowHelper.ShowPageDBConfig();
        }

        /// <summary>
        /// 设置
        /// </summary>
        private void BtnSetting_Click(object sender, RoutedEventArgs e)
        {
            // The settings window is modal and owned by this window, so the main window is blocked
            // until it closes.
            new WindowSetting { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// 关于（关闭时只最小化，所以只建一个）
        /// </summary>
        private void About_Click(object sender, RoutedEventArgs e)
        {
            if (winAbout == null)
            {
                winAbout = new WindowAbout();
            }
            winAbout.Show();
            // Restores the About window if it was minimized, then brings it to the front.
            winAbout.WindowState = WindowState.Normal;
            winAbout.Activate();
        }
        #endregion
    }
}
