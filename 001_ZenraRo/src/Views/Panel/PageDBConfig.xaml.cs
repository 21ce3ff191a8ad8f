/*
 * Code-behind for the database settings page. It shows the stored server, user, password and
 * management database, writes edits back to PublicClass and saves them to the parameter file. It
 * then returns to account-set management.
 */
using System.Windows;
using System.Windows.Controls;
using ZenraRo.Core.Helper;

namespace ZenraRo.Views.Panel
{
    /// <summary>
    /// PageDBConfig.xaml 的交互逻辑：数据库配置
    /// </summary>
    public partial class PageDBConfig : Page
    {
        public PageDBConfig()
        {
            InitializeComponent();
            txtSqlServer.Text = PublicClass.SqlServer;
            txtSqlUser.Text = PublicClass.SqlUser;
            txtSqlPwd.Password = PublicClass.SqlPwd;
            txtManageDbs.Text = PublicClass.ManageDbs;
        }

        /// <summary>
        /// 保存数据库配置
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            PublicClass.SqlServer = txtSqlServer.Text.Trim();
            PublicClass.SqlUser = txtSqlUser.Text.Trim();
            // The password is kept untrimmed, unlike the other fields, so its spaces survive.
            PublicClass.SqlPwd = txtSqlPwd.Password;
            PublicClass.ManageDbs = txtManageDbs.Text.Trim();
            // Only the fields and the file change here; DbHelperSQL.connectionString keeps its old
            // value until code rebuilds it through GetConnectionString.
            PublicClass.SaveSoftParamToFile();
            Command.WindowHelper.ShowPageAccountSetManagement();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Command.WindowHelper.ShowPageAccountSetManagement();
        }
    }
}
