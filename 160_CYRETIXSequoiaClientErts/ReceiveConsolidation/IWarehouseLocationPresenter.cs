using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    /// <summary>
    /// Presenter for the Warehouse lcoation details to update the Consolidation grid.
    /// </summary>
    public interface IWarehouseLocationPresenter : IModalDialogPresenter
    {
        ICommand LookupWarehouseLocationCommand { get; set; }

        /// <summary>
        /// Gets the accept button clicked command.
        /// </summary>
        /// <value>The accept button clicked command.</value>
        ICommand AcceptButtonClickedCommand { get; }

        /// <summary>
        /// Gets or sets the badge.
        /// </summary>
        /// <value>The badge.</value>
        Badge Badge { get; set; }

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        IPersistenceController PersistenceController { get; set; }
    }
}
