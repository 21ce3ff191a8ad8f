/*
 * Manages account sets from a WPF page. On load it shows or hides the IIS controls, points the
 * shared database helper at the management database, fills the virtual-directory combo box and
 * lists that directory's account sets in a grid. The upgrade actions write the account's database
 * name, edition name and connection string into static PublicClass and DbHelperSQL fields before
 * calling CheckAccountSetVersion, so those values must be set first. CheckAccountSetVersion builds
 * an edition label and either starts the server download at once or asks the user first. DoWork
 * runs Helper.Start on a background worker and turns its return code into a message.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

using ZenraRo.Core;
using ZenraRo.Core.Helper;
using ZenraRo.Core.Handle;
using WLTAdmin.DAL.Core;
using WELRENIX;
using ZenraRo.Views.Window;
using WltIISManger;
using ZenraRo.Model;

namespace ZenraRo.Views.Panel
{
    /// <summary>
    /// PageAccountSetManagement.xaml 的交互逻辑
    /// </summary>
    public partial class PageAccountSetManagement : Page
    {
        /// <summary>
        /// Instance helper whose Start method DoWork calls on the worker thread. Its string result
        /// is the status code read in the completion handler.
        /// </summary>
        Command.WindowHelper Helper = new Command.WindowHelper();
        /// <summary>
        /// A new worker is assigned on every DoWork call, so the field holds only the latest one.
        /// </summary>
        private BackgroundWorker bgMeet;

        public PageAccountSetManagement()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            IsIISsupported();
            // The connection string is static and shared. It points at the management database
            // here, and the upgrade handlers later repoint it at a single account's database,
            // where it stays.
            DBUtility.DbHelperSQL.connectionString = PublicClass.GetConnectionString(PublicClass.ManageDbs);
            cbVirtualDirectoryList.ItemsSource = IISHandle.GetVirtualDirectories();
            // Runs after the combo box is filled. If nothing is selected yet, null is passed as
            // the directory to LoadAccountSet.
            LoadAccountSet();
        }

        public void IsIISsupported()
        {
            // Only the string "N" hides the IIS-related controls; any other value, including null,
            // shows them. Hidden keeps their layout space, so the remaining buttons do not shift.
            if (PublicClass.IsIISsupported == "N")
            {
                spOptVirtualDirectory.Visibility = System.Windows.Visibility.Hidden;
                btnAddVirtualDirectory.Visibility = System.Windows.Visibility.Hidden;
                btnRegisterAccountSet.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                spOptVirtualDirectory.Visibility = System.Windows.Visibility.Visible;
                btnAddVirtualDirectory.Visibility = System.Windows.Visibility.Visible;
                btnRegisterAccountSet.Visibility = System.Windows.Visibility.Visible;
            }
        }

        //处理当服务器上账套与数据库记录账套版本不一致操作
        private void CheckAccountSetVersion(bool IsOneClickUpgrade)
        {
            DataTable dt = DAL.TbVerNo.GetData();
            WELRENIX.Install install = PublicClass.ReadInstallIni();
            // dt is replaced by the edition rows for the edition id read from the install ini.
            // Each row's ver column decides how its name joins the label.
            dt = DAL.TbEdition.GetData(install.rowguid_e);
            //先判断服务器版本号是否一致
            string msg1 = "";
            string AccountName = "";
            // Builds a label such as "A(B)": a ver_general row adds its name as is, and a ver_hrp
            // row adds it in parentheses. Rows with any other ver are skipped.
            for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string ver = dt.Rows[i]["ver"].ToString().Trim();
                    if (ver == "ver_general")
                    {
                        AccountName = AccountName + dt.Rows[i]["EditionName"].ToString().Trim();
                    }
                    else if (ver == "ver_hrp")
                    {
                        AccountName = AccountName + "(" + dt.Rows[i]["EditionName"].ToString().Trim() + ")";
                    }
                }
                // In one-click mode the download starts with no comparison and no prompt, once for
                // each account set the caller loops over.
                if (IsOneClickUpgrade)
                {
                    Install.DownLoadServer(this);
                }
                else
                {
                    string retstr = string.Empty;
                    msg1 = PublicClass.SerVer + "(" + PublicClass.SerEdition + ")";
                    // The label is compared with the server's version and edition, written in the
                    // same "version(edition)" form. For example, "A(B)" matches only when SerVer
                    // is A and SerEdition is B.
                    if (AccountName != msg1)
                    {
                        retstr = string.Concat(PublicClass.SystemName, ">无法同时安装或升级以下【", msg1, "】【", AccountName, "】这些账套版本已经不一致，你期待我怎么做。");
                    }
                    else
                    {
                        retstr = "要求将从互联网上下载最新版本及依存软件大约需要数分钟，请确认是否继续?";
                    }
                        // Whether or not the two labels match, choosing OK starts the download.
                        // Only the wording of the prompt differs.
                        MessageBoxResult result = MessageBox.Show(retstr, "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        if (result == MessageBoxResult.OK)
                        {
                            Install.DownLoadServer(this);
                        }
                }
        }


        //安装最新版本
        public void DoWork()
        {
            bgMeet = new BackgroundWorker();
            string ReturnValues = string.Empty;
            bgMeet.WorkerSupportsCancellation = true; // 是否支持异步撤销
            bgMeet.DoWork += (s, es) =>
            {
                // DoWork runs off the UI thread, so the busy indicator must be set through the
                // Dispatcher.
                Dispatcher.Invoke(new Action(() =>
                {
                    _busyIndicator.IsBusy = true;
                }));
                // The lambdas capture ReturnValues, which carries the code from the worker to the
                // completion handler.
                ReturnValues = Helper.Start();
            };
            //异步线程最后执行
            bgMeet.RunWorkerCompleted += (s, es) =>
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    _busyIndicator.IsBusy = false;
                }));
                string retstr = string.Empty;
                // An error thrown by Start is shown through the default branch.
                if (es.Error != null) ReturnValues = es.Error.Message;
                // The codes "0", "1", "2", "3" and "9" map to fixed messages. Any other string,
                // including an exception message, is shown as it is.
                switch (ReturnValues)
                {
                    case "0":
                        retstr = "<" + PublicClass.SystemName + ">安装或升级提示：服务端验证文件下载失败，验证文件要求手动下载放到服务器端根目录上。";
                        break;
                    case "1":
                        retstr = "<" + PublicClass.SystemName + ">安装或升级提示:正在安装最新版,请稍候....</br><WLT:color>安装临近尾声时,可能会关闭旧前当程序，如出现意外关闭,请重新启动[WltWebBoot.exe]安装程序补全功能文件。</WLT:color>";
                        break;
                    case "2":
                        retstr = "<" + PublicClass.SystemName + ">安装或升级提示：请联系厂家进行相关授权确认,电话：010-00000000";
                        break;
                    case "3":
                        retstr = "<" + PublicClass.SystemName + ">安装或升级提示：升级板块文件下载失败，请检查网络状况，然后重新安装。";
                        break;
                    case "9":
                        retstr = "您期待我怎么做 【" + PublicClass.SystemName + "】已经是最新版本了。 ";
                        break;
                    default:
                        retstr = ReturnValues;
                        break;
                }

                MessageBox.Show(retstr, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);

            }; this.bgMeet.RunWorkerAsync();
        }

        private void BtnOneClickUpgrade_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result1 = MessageBox.Show("你确认升级" + PublicClass.SystemName + "的账套版本", "提示", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result1 == MessageBoxResult.Yes)
            {
                WELRENIX.Install i = PublicClass.ReadInstallIni();
                // Every row currently bound to the grid is upgraded in turn, so the rows shown
                // depend on the selected virtual directory.
                if (dg_VirtualDirectoryData.Items.Count > 0)
                {
                    foreach (AccountSetModel t in dg_VirtualDirectoryData.Items)
                    {
                        PublicClass.SqlDbs = t.dbname;
                        PublicClass.EditionName = t.editionname;

                        // Builds the connection string by hand from the shared server, user and
                        // password values plus this row's database name. The next call needs it
                        // already set.
                        DBUtility.DbHelperSQL.connectionString = "Data Source=" + PublicClass.SqlServer + ";Initial Catalog=" + t.dbname + ";Persist Security Info=True;User ID=" + PublicClass.SqlUser + ";Password=" + PublicClass.SqlPwd + ";";
                        CheckAccountSetVersion(true);//为更新做预备工作//
                    }
                }
                else
                {
                    // The dialog offers Yes and No, but the result is not read, so either choice
                    // just closes it.
                    MessageBox.Show("没有可以升级的账套，请从新进行账套注册！", "提示", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                }
            }
        }

        #region 账套列表
        /// <summary>
        /// 按选择的虚拟目录读取账套；数据库连接失败时列表为空，记录并提示错误
        /// </summary>
        private void LoadAccountSet()
        {
            DataTable dt = new DataTable();
            try
            {
                // If the query throws, dt stays an empty table with no columns. The projection
                // below then has no rows to read, so it binds an empty list instead of failing on
                // a missing column.
                dt = new SetIntercalate().GetSetIntercalates(cbVirtualDirectoryList.SelectedItem as string);
            }
            catch (Exception ex)
            {
                LogHandle.Log("读取账套失败：" + ex.Message, LogHandle.LogType.错误日志);
                MessageBox.Show("读取账套失败，请检查数据库配置：" + ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // Each row becomes an AccountSetModel, and all five columns must exist whenever the
            // table has rows. ToList materialises the list once for binding.
            dg_VirtualDirectoryData.ItemsSource = dt.Rows.Cast<DataRow>().Select(r => new AccountSetModel
            {
                ZTCode = r["ZTCode"].ToString(),
                ZTName = r["ZTName"].ToString(),
                editionname = r["EditionName"].ToString(),
                dbname = r["dbname"].ToString(),
                VirtualName = r["VirtualName"].ToString()
            }).ToList();
        }

        private void CbVirtualDirectoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadAccountSet();
        }
        #endregion

        #region 工具栏
        private void BtnAddVirtualDirectory_Click(object sender, RoutedEventArgs e)
        {
            Command.WindowHelper.ShowPageAddVirtualDirectory();
        }

        private void BtnAddAccountSet_Click(object sender, RoutedEventArgs e)
        {
            Command.WindowHelper.ShowPageAddAccountSet();
        }

        /// <summary>
        /// 修改选中的账套
        /// </summary>
        private void BtnEditAccountSet_Click(object sender, RoutedEventArgs e)
        {
            AccountSetModel t = dg_VirtualDirectoryData.SelectedItem as AccountSetModel;
            if (t == null)
            {
                MessageBox.Show("请先选择要修改的账套", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            // Passes the selected model to the edit page, which receives the row's current values.
            NavigationService.Navigate(new PageAddAccountSet(t));
        }

        /// <summary>
        /// 升级该行账套
        /// </summary>
        private void BtnUpdateAction_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the grid row's item, so this handler works only
            // on buttons placed inside the row template.
            AccountSetModel t = (AccountSetModel)((FrameworkElement)sender).DataContext;
            PublicClass.SqlDbs = t.dbname;
            PublicClass.EditionName = t.editionname;
            // Unlike the one-click path, the connection string here comes from GetConnectionString
            // with the row's database name.
            DBUtility.DbHelperSQL.connectionString = PublicClass.GetConnectionString(t.dbname);
            CheckAccountSetVersion(false);
        }
        #endregion
    }
}
