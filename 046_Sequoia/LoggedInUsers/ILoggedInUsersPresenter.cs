/*
 * Presenter contract for a modal list of logged-in users with asynchronous data loading.
 * ShowDialog opens the list and TearDown releases it.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public interface ILoggedInUsersPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        void ShowDialog();

        void TearDown();
    }
}
