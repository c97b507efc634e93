using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Interface.Views
{
    /// <summary>
    /// Shell presenter contract with tab-closing commands, startup hooks and window-closing
    /// notification, and it and IShellView reference each other.
    /// </summary>
    public interface IShellPresenter : INotifyWindowClosing
    {
        #region Properties


        IShellView View { get; }

        ICommand CloseCurrentTabCommand { get; }

        ICommand CloseAllTabsCommand { get; }

        ICommand CloseAllTabButThisCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Because cancel is passed by ref, the presenter can write a cancel flag back to the
        /// caller.
        /// </summary>
        void HostClosing(ref bool cancel);
        void OnFirstShow();
        void OnApplicationLoaded();

        #endregion
    }
}
