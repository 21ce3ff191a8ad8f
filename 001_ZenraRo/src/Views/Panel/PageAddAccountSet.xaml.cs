/*
 * A WPF page that creates or edits an account set record. The constructor fills three combo boxes:
 * virtual directories from IISHandle, each distinct dbname from the rows DAL returns, and edition
 * rows from TbEdition. The overload taking a model preselects that record's values and stores its
 * code, which switches saving from add to edit. On save, the database and edition go into
 * PublicClass statics, then DoWork runs Helper.AddAndEditAccountSet on a BackgroundWorker. Only a
 * "Success" result writes the record through DAL and returns to the list page; every result ends
 * in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using ZenraRo.Core.Helper;
using System.Windows.Threading;
using MahApps.Metro.Controls.Dialogs;
using System.ComponentModel;
using WltIISManger;
using ZenraRo.Model;
using System.Data;
using System.Linq;
using Microsoft.Win32;
using WELRENIX;

namespace ZenraRo.Views.Panel
{
    /// <summary>
    /// PageAddAccountSet.xaml 的交互逻辑
    /// </summary>
    public partial class PageAddAccountSet : Page
    {
        /// <summary>
        /// Shared by the constructor, which fills the database list, and the completion handler,
        /// which saves the record.
        /// </summary>
        SetIntercalate DAL = new SetIntercalate();
        Command.WindowHelper Helper = new Command.WindowHelper();
        public PageAddAccountSet()
        {
            InitializeComponent();
            IsIISsupported();
            cbOptVirtualDirectory.ItemsSource = IISHandle.GetVirtualDirectories();
            // Distinct keeps each dbname once, so two account sets on the same database give one
            // entry.
            cbGraspDBList.ItemsSource = DAL.GetSetIntercalates(string.Empty).Rows.Cast<DataRow>().Select(r => r["dbname"].ToString()).Distinct().ToList();
            cbWLTVersionList.ItemsSource = WLTAdmin.DAL.Core.DAL.TbEdition.GetData(PublicClass.ReadInstallIni().rowguid_e).DefaultView;
        }

        /// <summary>
        /// 修改账套
        /// </summary>
        /// <param name="t">要修改的账套</param>
        public PageAddAccountSet(AccountSetModel t) : this()
        {
            // A non-empty code marks edit mode; BtnSave_Click tests it and sends this code instead
            // of the database name.
            SelectedAccountSet = t.ZTCode;
            txtAccountSetName.Text = t.ZTName;
            // Sets Text rather than SelectedItem; BtnSave_Click reads this Text back, trimmed.
            cbGraspDBList.Text = t.dbname;
            cbOptVirtualDirectory.SelectedItem = t.VirtualName;
            // Matches on EditionName; with no match this is null, so nothing is selected and
            // saving sends empty edition values.
            cbWLTVersionList.SelectedItem = ((DataView)cbWLTVersionList.ItemsSource).Cast<DataRowView>().FirstOrDefault(r => r["EditionName"].ToString() == t.editionname);
        }


        private string AccountSetName = string.Empty;
        /// <summary>
        /// 是否支持IIS
        /// </summary>
        public void IsIISsupported()
        {
            // Only the exact value "Y" shows the virtual directory row; any other value collapses
            // it to zero height.
            if (PublicClass.IsIISsupported == "Y")
            {
                RowDef.Height = new GridLength(60);
                SPOptVirtualDirectory.Visibility = Visibility.Visible;
            }
            else
            {
                RowDef.Height = new GridLength(0);
                SPOptVirtualDirectory.Visibility = Visibility.Collapsed;
            }
        }


        private string SelectedAccountSet = string.Empty;
        BackgroundWorker bgMeet;
        public void DoWork(string type, string ZTCode, string ZTName, string EditionTypeVlues, string EditionName, string ShowEditionName, string dbs, string VirtualName)
        {
            // A new worker is made on each call, so the field holds only the latest one.
            bgMeet = new BackgroundWorker();
            string ReturnValues = String.Empty;
            bgMeet.WorkerReportsProgress = true;
            bgMeet.DoWork += (s, es) =>
            {
                // DoWork runs off the UI thread, so the indicator must be set through the
                // Dispatcher; Invoke waits until it is set before the helper call starts.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    _busyIndicator.IsBusy = true;
                }), System.Windows.Threading.DispatcherPriority.Normal);
                // ReturnValues is a captured local shared by both handlers; the completion handler
                // reads it after this line has finished.
                ReturnValues = Helper.AddAndEditAccountSet();//异步方法
            };
            bgMeet.RunWorkerCompleted += (s, es) =>
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    _busyIndicator.IsBusy = false;
                }), System.Windows.Threading.DispatcherPriority.Normal);

                string Sucess = string.Empty;
                // An error thrown by the helper is shown through the default branch.
                if (es.Error != null) ReturnValues = es.Error.Message;
                switch (ReturnValues)
                {
                    case ("Success"):
                        bool flags = false;
                        // Compared with the same resource string BtnSave_Click passes for a new
                        // record; any other type value edits instead.
                        if (type == (string)Application.Current.Resources["Str_Add"])
                        {
                            flags = DAL.AddSetIntercalates(ZTCode, ZTName, EditionTypeVlues, EditionName, ShowEditionName, dbs, VirtualName);
                        }
                        else
                        {
                            flags = DAL.EditSetIntercalates(ZTCode, ZTName, EditionTypeVlues, EditionName, ShowEditionName, dbs, VirtualName);
                        }
                        if (flags)
                        {
                            // Navigation comes first, and the message box below is still shown
                            // after it.
                            NavigationService.Navigate(new Uri(ZenraRo.Properties.Resources.PageAccountSetListURL, UriKind.Relative));
                            Sucess = "账套保存成功";
                        }
                        else
                        {
                            Sucess = "账套保存失败";
                        }
                        break;
                    case ("DateBaseNoExits"):
                        Sucess = "请检查" + PublicClass.SystemName + "：数据库不存在";
                        break;
                    case ("NoPermissionAdding"):
                        Sucess = "请检查" + PublicClass.SystemName + "：没有添加账套的权限";
                        break;
                    case ("StartCustomerVersionContainOperationalEmpty"): //启动客户版本包含运维版本请先选择“运维版本”
                        Sucess = "请检查" + PublicClass.SystemName + "：启动客户版本包含运维版本，请先选择“运维版本”";
                        break;
                    case ("StartOperationalVersionContainsCustomerEmpty"):  //启动运维版本包含客户版本，请先选择“客户版本”
                        Sucess = "请检查" + PublicClass.SystemName + "：启动运维版本包含客户版本，请先选择“客户版本”";
                        break;
                    case ("StartCustomerVersionContainContainsOperationalExist"):   //启动客户版本包含运维版本请先添加“运维版本”
                        Sucess = "请检查" + PublicClass.SystemName + "：启动客户版本包含运维版本，请先添加“运维版本”";
                        break;
                    case ("StartOperationalVersionContainsCustomerExist"):  //启动运维版本包含客户版本，请先添加“客户版本”
                        Sucess = "请在" + PublicClass.SystemName + "中先添加“客户版本”";
                        break;
                    default:
                        // Any unlisted code, or an exception message, is shown as it is.
                        Sucess = ReturnValues;
                        break;
                }
                MessageBox.Show(Sucess, (string)Application.Current.Resources["Str_Message"], MessageBoxButton.OK, MessageBoxImage.Information);
            };
            bgMeet.RunWorkerAsync();
        }
        /// <summary>
        /// 保存账套
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            DataRowView edition = cbWLTVersionList.SelectedItem as DataRowView;
            string dbs = cbGraspDBList.Text.Trim();
            // An empty SelectedAccountSet means the page was opened without a record, so this is
            // an add.
            bool isAdd = string.IsNullOrEmpty(SelectedAccountSet);
            string EditionName = edition == null ? string.Empty : edition["EditionName"].ToString();
            PublicClass.SqlDbs = dbs;
            PublicClass.EditionName = EditionName;
            // For an add the database name is also the account set code, e.g. database "X" gives
            // code "X". EditionName is passed twice, as both edition and shown edition name. With
            // no edition or directory selected, those values become empty strings.
            DoWork((string)Application.Current.Resources[isAdd ? "Str_Add" : "Str_Edit"], isAdd ? dbs : SelectedAccountSet, txtAccountSetName.Text.Trim(),
                edition == null ? string.Empty : edition["ver"].ToString(), EditionName, EditionName, dbs, cbOptVirtualDirectory.SelectedItem as string ?? string.Empty);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the list page without saving anything.
            NavigationService.Navigate(new Uri(ZenraRo.Properties.Resources.PageAccountSetListURL, UriKind.Relative));
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            string URL = Properties.Resources.PersonalSetURL;
            // Replaces the two placeholder tokens in the resource URL with fixed values before it
            // is opened.
            URL = URL.Replace("Params_A", "管理员账户").Replace("Params_B", "[MangmentUserName001]");
            // A failure to start the process is caught and ignored, so the click then does
            // nothing.
            try
            {
                System.Diagnostics.ProcessStartInfo GCYun = new System.Diagnostics.ProcessStartInfo("EXPLORER.EXE", "http://redirect.example/Api/Url?Flag=Encodeing&Url=" + URL);
                GCYun.CreateNoWindow = true;
                GCYun.UseShellExecute = true;
                System.Diagnostics.Process.Start(GCYun);
            }
            catch
            {
            }
        }

    }
}
