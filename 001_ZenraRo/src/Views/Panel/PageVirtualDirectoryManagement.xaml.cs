/*
 * Code-behind that lists the configured IIS site's virtual directory names and navigates, through
 * WindowHelper's delegates, to the add page or back to account-set management.
 */
using System.Windows;
using System.Windows.Controls;
using WltIISManger;

namespace ZenraRo.Views.Panel
{
    /// <summary>
    /// PageVirtualDirectoryManagement.xaml 的交互逻辑：虚拟目录管理
    /// </summary>
    public partial class PageVirtualDirectoryManagement : Page
    {
        public PageVirtualDirectoryManagement()
        {
            InitializeComponent();
            // The list is read once, so a directory added later appears only on a new page
            // instance.
            lbVirtualDirectory.ItemsSource = IISHandle.GetVirtualDirectories();
        }

        private void BtnAddVirtualDirectory_Click(object sender, RoutedEventArgs e)
        {
            Command.WindowHelper.ShowPageAddVirtualDirectory();
        }

        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            Command.WindowHelper.ShowPageAccountSetManagement();
        }
    }
}
