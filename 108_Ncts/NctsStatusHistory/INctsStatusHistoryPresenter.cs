/*
 * Declares the status history presenter. It creates a new status for the identified Ncts movement,
 * exposes a settable save command, types its view as object, and has cancellable closing.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    public interface INctsStatusHistoryPresenter : IBaseAsynchronousDataViewPresenter
    {
        object View { get; }

        void CreateNewStatusForNctsMovement(IEntityIdentifier nctsMovementIdentifier);
        ICommand SaveCommand { get; set; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
