/*
 * Edits the UI language and a port number. The constructor loads both values from PublicClass, and
 * the save button writes them back, persists them with SaveSoftParamToFile and closes the window.
 */
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using ZenraRo.Core.Helper;
using ZenraRo.Core;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using ZenraRo.Core.Helper.AppSettings;

namespace ZenraRo.Views.Window
{
    /// <summary>
    /// WindowSetting.xaml 的交互逻辑
    /// </summary>
    public partial class WindowSetting
    {

        public WindowSetting()
        {
            InitializeComponent();
            
            //语言加载
            cbOptLanguages.ItemsSource = LanguageManager.GetLanguages();
            cbOptLanguages.SelectedItem = PublicClass.Language;
            txtPort.Text = PublicClass.Port.ToString();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            PublicClass.Language = cbOptLanguages.SelectedItem as string ?? string.Empty;
            // If the text is not a valid integer, for example "abc", TryParse sets
            // PublicClass.Port to 0, and that value is then saved.
            int.TryParse(txtPort.Text.Trim(), out PublicClass.Port);
            PublicClass.SaveSoftParamToFile();
            Close();
        }
    }
}
