/*
 * Code-behind that binds the add-virtual-directory page to a PageAVDViewModel built over a new,
 * empty IISModel.
 */
using System.Windows.Controls;
using ZenraRo.Model;
using ZenraRo.ViewModel;

namespace ZenraRo.Views.Panel
{
    /// <summary>
    /// PageAddVirtualDirectory.xaml 的交互逻辑：添加虚拟目录
    /// </summary>
    public partial class PageAddVirtualDirectory : Page
    {
        public PageAddVirtualDirectory()
        {
            InitializeComponent();
            DataContext = new PageAVDViewModel(new IISModel());
        }
    }
}
