/*
 * View contract for the logged-in users dialog. Through ISynchronizeInvoke, asynchronous results
 * can be marshalled back to the UI thread before they are bound.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public interface ILoggedInUsersView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetPresenter(ILoggedInUsersPresenter presenter);
        void SetLoggedInUsersGrid(object controlToHost);
        void SetBindingSource(LoggedInUsersViewObject viewObject);
    }
}
