using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    public interface IQueryPresenter
    {
        IQueryView View { get; }
        ICommand AddQueryCommand { get; }
        ICommand CloseActiveTabCommand{ get;}

        void HostClosed();
        /// <summary>
        /// Adds the necessary controls to the AddEntity view for consignment selection.
        /// </summary>
        /// <remarks>Note that this method currently assumes that only air consignments will be queried.</remarks>
        /// <param name="consignmentReference">Consignment reference of the entity for which to add controls</param>
        void LoadQueryControls(ConsignmentReference consignmentReference);
    }
}
