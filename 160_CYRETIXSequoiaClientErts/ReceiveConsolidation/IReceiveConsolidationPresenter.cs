using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    #region Chief Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsConsolidationReceiveHostView.
    /// </summary>
    public interface IReceiveConsolidationPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Informs the presenter that the host is closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Receives the consignment.
        /// </summary>
        /// <param name="ertsInventories">The erts inventories.</param>
        void ReceiveConsolidation(IList<ErtsInventory> ertsInventories);

        /// <summary>
        /// Gets the receive command.
        /// </summary>
        /// <value>The receive command.</value>
        ICommand ReceiveCommand { get; }

        /// <summary>
        /// Gets or sets the cancel receive command.
        /// </summary>
        /// <value>The cancel receive command.</value>
        ICommand CancelReceiveCommand { get; set; }

        /// <summary>
        /// Gets or sets the set locations command.
        /// </summary>
        /// <value>The set locations command.</value>
        ICommand SetLocationsCommand { get; set; }

        /// <summary>
        /// Gets the add new row command.
        /// </summary>
        /// <value>The add new row command.</value>
        ICommand AddNewRowCommand { get; }

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        IPersistenceController PersistenceController { get; set; }
    }

    #endregion
}
