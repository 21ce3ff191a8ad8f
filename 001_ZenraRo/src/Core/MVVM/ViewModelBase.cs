/*
 * Base class that gives view models INotifyPropertyChanged; derived setters call
 * RaisePropertyChanged with the property name, and nothing is raised when there are no
 * subscribers.
 */
using System.ComponentModel;

namespace ZenraRo.Core.MVVM
{
    /// <summary>
    /// 视图模型基类：属性变更通知
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性已变更
        /// </summary>
        /// <param name="PropertyName">属性名称</param>
        protected void RaisePropertyChanged(string PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
