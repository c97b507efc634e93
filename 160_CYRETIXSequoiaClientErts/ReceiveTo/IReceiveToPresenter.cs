/*
 * Declares the presenter for the receive-to modal dialog. It starts a receipt for a given
 * ErtsInventory, and exposes the receive, cancel, new-location and delete-location commands along
 * with a settable persistence controller and hooks for the host closing.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    public interface IReceiveToPresenter : IModalDialogPresenter
    {
        void CreateNewReceipt(ErtsInventory ertsInventory);
        ICommand ReceiveCommand { get; set; }
        ICommand CancelReceiveCommand { get; set; }
        /// <summary>
        /// Unlike ReceiveCommand and CancelReceiveCommand, these two commands have no setter.
        /// </summary>
        ICommand NewLocationCommand { get; }
        ICommand DeleteLocationCommand { get; }
        IPersistenceController PersistenceController { get; set; }
        /// <summary>
        /// The ref flag lets an implementation stop the host from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
