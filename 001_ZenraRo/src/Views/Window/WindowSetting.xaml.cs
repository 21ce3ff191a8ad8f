using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using ZenraRo.Core.Helper;
using ZenraRo.Core;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using ZenraRo.Core.Helper.Networks;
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
        }
    }
}
