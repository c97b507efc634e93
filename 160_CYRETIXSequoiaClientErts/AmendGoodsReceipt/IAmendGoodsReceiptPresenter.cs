using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.AmendGoodsReceipt
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenter that can
    /// be hosted by the ErtsGoodsReceiveAmendHostView.
    /// </summary>
    public interface IAmendGoodsReceiptPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets or sets the send command.
        /// </summary>
        /// <value>The send command.</value>
        ICommand SendCommand { get; set; }

        /// <summary>
        /// Gets or sets the cancel receipt amendment command.
        /// </summary>
        /// <value>The cancel receipt amendment command.</value>
        ICommand CancelReceiptAmendmentCommand { get; set; }

        /// <summary>
        /// Gets or sets the add new receipt command.
        /// </summary>
        /// <value>The add new receipt command.</value>
        ICommand AddNewReceiptCommand { get; set; }

        /// <summary>
        /// Gets or sets the delete receipt command.
        /// </summary>
        /// <value>The delete receipt command.</value>
        ICommand DeleteReceiptCommand { get; set; }

        /// <summary>
        /// Gets the amend receipt view.
        /// </summary>
        /// <value>The amend receipt view.</value>
        IAmendGoodsReceiptView AmendReceiptView { get; }

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Amends the receipts.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        void AmendReceipts(ErtsInventory ertsInventory);

        /// <summary>
        /// Informs the presenter that the host is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();
    }

    #endregion
}
