/*
 * Wraps a delegate as a WPF ICommand that can always execute and passes the command parameter
 * straight to the delegate.
 */
using System;
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel
{
    class CommandHandler : ICommand
    {
        private readonly Action<object> m_Action;

        public CommandHandler(Action<object> action)
        {
            m_Action = action;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_Action.Invoke(parameter);
        }

        /// <summary>
        /// CanExecute never changes, so subscriptions are discarded and the event is never raised.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged
        {
            add { }
            remove { }
        }
    }
}
