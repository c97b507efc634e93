/*
 * Declares the presenter contract for the receive-goods modal dialog, extending
 * IModalDialogPresenter. It exposes its view, the commands the view binds to, a persistence
 * controller, and hooks for creating a receipt and for the host closing.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveGoods
{
    public interface IReceiveGoodsPresenter : IModalDialogPresenter
    {
        IReceiveGoodsView View { get; }
        ICommand ReceiveCommand { get; }
        /// <summary>
        /// These command properties have setters, so an owner can replace them, while
        /// ReceiveCommand has only a getter.
        /// </summary>
        ICommand CancelReceiveCommand { set; get; }
        ICommand DeleteInventoryReceiptCommand { set; get; }
        ICommand AddInventoryReceiptCommand { set; get; }
        ICommand LookupWarehouseLocationCommand { set; get; }
        IPersistenceController PersistenceController { get; }
        ICommand SelectedShedChangedCommand { get; }
        void CreateNewReceipt();
        /// <summary>
        /// Because cancel is passed by reference, an implementation can assign it to tell the host
        /// not to close.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
