/*
 * Modal tariff dialog presenter with asynchronous loading. SetupDialogPresenter seeds it with an
 * initial filter, the accept command confirms the choice, and HostClosed reports closing.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.CustomsTariff
{
    public interface ICustomsTariffDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand AcceptButtonClickedCommand { get; }

        void SetupDialogPresenter(string initialFilter);

        void HostClosed();
    }
}
