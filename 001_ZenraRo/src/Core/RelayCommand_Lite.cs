/*
 * Wraps a delegate as a WPF ICommand that is always executable; CanExecuteChanged is never raised,
 * so bound controls stay enabled.
 */
using System;
using System.Windows.Input;

namespace ZenraRo.Core
{
    /// <summary>
    /// 简易命令：执行传入的委托
    /// </summary>
    public class RelayCommand_Lite : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommand_Lite(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The parameter is passed through unchanged from the binding's CommandParameter.
            _execute(parameter);
        }
    }
}
