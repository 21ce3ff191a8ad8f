/*
 * Window that shows the current account set's version next to PublicClass.SerVer. When the user
 * asks to upgrade, it runs WindowHelper.Start on a background worker and then displays the
 * returned status code or error text.
 */
using System.ComponentModel;
using System.Data;
using System.Windows;
using WLTAdmin.DAL.Core;
using ZenraRo.Core.Helper;

namespace ZenraRo.Views.Window
{
    /// <summary>
    /// WindowUpdate.xaml 的交互逻辑：比较当前账套版本与服务器版本，按需升级
    /// </summary>
    public partial class WindowUpdate
    {
        public WindowUpdate()
        {
            InitializeComponent();
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Points the shared DAL connection at the account-set database, which Start relies on
            // when it queries TbVerNo again.
            DBUtility.DbHelperSQL.connectionString = PublicClass.GetConnectionString(PublicClass.SqlDbs);
            DataTable dt = DAL.TbVerNo.GetData();
            string VerNo = dt.Rows.Count > 0 ? dt.Rows[0]["VerNo"].ToString().Trim() : string.Empty;
            tbVersion.Text = "账套[" + PublicClass.SqlDbs + "]版本：" + VerNo + "，服务器版本：" + PublicClass.SerVer;
            // An empty version table gives an empty VerNo, which differs from any non-empty server
            // version and so enables the button.
            btnUpdate.IsEnabled = VerNo != PublicClass.SerVer;
        }

        /// <summary>
        /// 升级当前账套
        /// </summary>
        private void BtnUpdate_Click(object sender, RoutedEventArgs e)
        {
            btnUpdate.IsEnabled = false;
            BackgroundWorker bg = new BackgroundWorker();
            string ReturnValues = string.Empty;
            bg.DoWork += (s, es) => { ReturnValues = new Command.WindowHelper().Start(); };
            // The worker was started from the UI thread, so this handler runs there and may set
            // the text; the button stays disabled after the run.
            bg.RunWorkerCompleted += (s, es) => { tbVersion.Text = ReturnValues; };
            bg.RunWorkerAsync();
        }
    }
}
