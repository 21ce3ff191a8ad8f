/*
 * Backs the about window. On load it fills two text blocks with version text built from
 * PublicClass values. Its buttons open a link, open a local agreement document or show a modal
 * update window. Closing is cancelled, so the window only minimizes.
 */
using System.Windows;
using ZenraRo.Core;
using ZenraRo.Core.Helper;
using MahApps.Metro.Controls.Dialogs;
using ZenraRo.Views.Window;

namespace ZenraRo.Views.Window
{
    /// <summary>
    /// WindowAbout.xaml 的交互逻辑
    /// </summary>
    public partial class WindowAbout
    {

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            tbWLTVersionType.Text = $"{PublicClass.SystemName} SoftVersionType {PublicClass.WLTEdition}";
            tbWLTVersion.Text = $"SoftVersion: V{PublicClass.SerVer} {PublicClass.SerEdition}, Date: 2011/02/14";
        }
        public WindowAbout()
        {
            InitializeComponent();

        }

        //软件联系与沟通
        static WindowUpdate WinUpdate;
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "https://docs.example/#/note/6";
            process.Start();
            process.Dispose();
        }

        //检查更新
        private void BtnCheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Each click creates a new WindowUpdate and stores it in the static field, replacing
            // any earlier one. ShowDialog blocks until that window closes.
            WinUpdate = new WindowUpdate { Owner = this };
            WinUpdate.ShowDialog();
        }

        //用户协议（评级指引）
        private void BtnUserAgreements_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            try
            {
                // The document is looked up under the Others folder beneath
                // PublicClass.RunAddress. The finally block disposes the Process object even if
                // Start throws, and the exception still propagates.
                process.StartInfo.FileName = System.IO.Path.Combine(PublicClass.RunAddress, @"Others\用户协议（评级指引）.docx");
                process.Start();
            }
            finally
            {
                process.Dispose();
            }
        }


        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
            // Cancelling keeps this instance alive, so it can be restored later.
            e.Cancel = true;
        }
    }
}
