using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsConsignmentEditorHostView.
    /// </summary>
    public interface IConsignmentEditorPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IConsignmentEditorView View { get; }

        /// <summary>
        /// Gets the lookup carrier command.
        /// </summary>
        /// <value>The lookup carrier command.</value>
        ICommand LookupCarrierCommand { get; }

        /// <summary>
        /// Gets the lookup origin airport command.
        /// </summary>
        /// <value>The lookup origin airport command.</value>
        ICommand LookupOriginAirportCommand { get; }

        /// <summary>
        /// Gets the lookup destination airport command.
        /// </summary>
        /// <value>The lookup destination airport command.</value>
        ICommand LookupDestinationAirportCommand { get; }

        /// <summary>
        /// Gets the lookup nominated agent command.
        /// </summary>
        /// <value>The lookup nominated agent command.</value>
        ICommand LookupNominatedAgentCommand { get; }

        /// <summary>
        /// Gets the lookup shipment description code command.
        /// </summary>
        /// <value>The lookup shipment description code command.</value>
        ICommand LookupShipmentDescriptionCodeCommand { get; }

        /// <summary>
        /// Gets the new house command.
        /// </summary>
        /// <value>The new house command.</value>
        ICommand NewHouseCommand { get; }

        /// <summary>
        /// Gets the open item.
        /// </summary>
        /// <value>The open item.</value>
        ICommand OpenItemCommand { get; }

        /// <summary>
        /// Gets the delete house.
        /// </summary>
        /// <value>The delete house.</value>
        ICommand DeleteHouseCommand { get; }

        /// <summary>
        /// Gets the delete split command.
        /// </summary>
        /// <value>The delete split command.</value>
        ICommand DeleteSplitCommand { get; }

        /// <summary>
        /// Gets the new split command.
        /// </summary>
        /// <value>The new split command.</value>
        ICommand NewSplitCommand { get; }

        /// <summary>
        /// Gets the copy house command.
        /// </summary>
        /// <value>The copy house command.</value>
        ICommand CopyHouseCommand { get; }

        /// <summary>
        /// Determines whether the piecesExpected can be adjusted based on
        /// the number of pieces on the child records.
        /// </summary>
        /// <param name="piecesExpected">The pieces expected.</param>
        /// <returns></returns>
        bool CanModifyPiecesExpected(int? piecesExpected);
    }
    #endregion
}
