using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.PrearrivalConsignmentEditor
{
    /// <summary>
    /// Controller that arrives a prearrival consignment.
    /// </summary>
    public interface IErtsArrivePrearrivalController
    {
        /// <summary>
        /// Arrives the consignment.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        void ArriveConsignment(ErtsInventory ertsInventory);
    }
}
