/*
 * Presenter side of an asynchronous data view, which exposes the command that retries loading.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IBaseAsynchronousDataViewPresenter
    {
        #region Commands

            ICommand RetryCommand { get; }

        #endregion

    }
}
