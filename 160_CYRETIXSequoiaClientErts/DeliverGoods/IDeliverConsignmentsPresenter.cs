using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsGoodsReceiveHostView.
    /// </summary>
    public interface IDeliverConsignmentsPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets the delivery view.
        /// </summary>
        /// <value>The delivery view.</value>
        IDeliverConsignmentsView DeliveryView { get; }

        /// <summary>
        /// Gets the receive command.
        /// </summary>
        /// <value>The receive command.</value>
        ICommand DeliverCommand { get; }

        /// <summary>
        /// Gets or sets the cancel receive command.
        /// </summary>
        /// <value>The cancel receive command.</value>
        ICommand CancelDeliverCommand { get; set; }

        /// <summary>
        /// Gets or sets the set locations command.
        /// </summary>
        /// <value>The set locations command.</value>
        ICommand AddReleaseNoteCommand { get; set; }

        /// <summary>
        /// Gets or sets the set locations command.
        /// </summary>
        /// <value>The set locations command.</value>
        ICommand RemoveReleaseNoteCommand { get; set; }

        /// <summary>
        /// Gets the search data.
        /// </summary>
        ReleaseNoteSearchData SearchData { get; }

        /// <summary>
        /// Deliver goods based on list of ERTS records.
        /// </summary>
        /// <param name="records"></param>
        bool CreateNewDelivery(IList<ErtsInventory> records);

        /// <summary>
        /// Deliver goods based on list of release note
        /// </summary>
        /// <param name="recordsToDeliver"></param>
        bool CreateNewDeliveryForReleaseNotes(IList<ErtsReleaseNote> recordsToDeliver);

        /// <summary>
        /// Informs the presenter that the host is closing.
        /// </summary>
        /// <param name="cancel"></param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Sets the persistence controller.
        /// </summary>
        /// <param name="persistenceController">The persistence controller.</param>
        void SetPersistenceController(IPersistenceController persistenceController);
    }

    #endregion
}
