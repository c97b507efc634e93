/*
 * Extends the modal dialog presenter contract with a retry command for failed fetches.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public interface ILoggedInUsersPresenter : IModalDialogPresenter
    {
        ICommand RetryCommand { get; }
    }
}
