/*
 * A view model that holds one IISModel, raising change notification when it is replaced, and
 * offers two commands: one passes the model to WltIISManger.IISHandle.AddVirtualDirectory and
 * opens the virtual directory management page only if that returns true, the other opens it
 * directly.
 */
using ZenraRo.Core.MVVM;
using ZenraRo.Model;

namespace ZenraRo.ViewModel
{
    public class PageAVDViewModel : ViewModelBase
    {
        private IISModel iISModel;

        public PageAVDViewModel(IISModel Model)
        {
            // Assigning through the property rather than the field also raises the notification.
            IISModel = Model;
        }

        public IISModel IISModel
        {
            get { return iISModel; }
            set
            {
                iISModel = value;
                RaisePropertyChanged("IISModel");
            }
        }

        #region  添加虚拟目录
        public System.Windows.Input.ICommand AddVirtualDirectoryCommand
        {
            get
            {
                // Each get builds a new command instance, and the command parameter is ignored.
                return new Core.RelayCommand_Lite((obj) =>
                {
                    // On a false result nothing happens, so the current page stays open.
                    if (WltIISManger.IISHandle.AddVirtualDirectory(IISModel))
                    {
                        Command.WindowHelper.ShowPageVirtualDirectoryManagement();
                    }
                });
            }
        }
        #endregion

        #region  返回虚拟目录管理
        public System.Windows.Input.ICommand BackVDMCommand
        {
            get
            {
                return new Core.RelayCommand_Lite((obj) =>
                {
                    Command.WindowHelper.ShowPageVirtualDirectoryManagement();
                });
            }
        }
        #endregion
    }
}
