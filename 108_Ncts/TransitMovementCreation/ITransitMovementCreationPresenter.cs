/*
 * Declares the modal presenter for creating a transit movement. ShowDialog takes an untyped extra
 * object and returns a MessageDialogResult, and there are commands for the consignor, consignee,
 * movement type and creation.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation
{
    public interface ITransitMovementCreationPresenter : IModalDialogPresenter
    {
        ICommand CreateNewTransitMovementCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ConsigneeChangedCommand { get; }
        ICommand ConsignorChangedCommand { get; }
        ICommand MovementTypeSelectedCommand { get; }
		MessageDialogResult ShowDialog(object additionalObject);
        void HostClosed();
    }
}
