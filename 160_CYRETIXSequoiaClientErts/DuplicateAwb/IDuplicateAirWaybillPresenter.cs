using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.DuplicateAwb
{
    /// <summary>
    /// Public interface for presenter of the Duplicate Airwaybill prefix behaviour
    /// </summary>
    public interface IDuplicateAirWaybillPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets the update AirWaybill prefix command.
        /// </summary>
        /// <value>The update AirWaybill prefix command.</value>
        ICommand UpdateAirWayBillPrefixCommand { get; }

        /// <summary>
        /// Gets or sets the new AirWaybill prefix.
        /// </summary>
        /// <value>The new AirWaybill prefix.</value>
        string NewAwbPrefix { get; set; }

        /// <summary>
        /// Sets the consignment.
        /// </summary>
        /// <param name="existingConsignment">The existing consignment.</param>
        void CurrentConsignment(ErtsInventory existingConsignment);
    }
}
