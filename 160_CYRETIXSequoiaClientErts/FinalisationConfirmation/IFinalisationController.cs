using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    /// <summary>
    /// Finalisation Controller
    /// </summary>
    public interface IFinalisationController
    {
        /// <summary>
        /// Finalises the consignment.
        /// </summary>
        /// <param name="inventoryRecord">The inventory record.</param>
        void FinaliseConsignment(ErtsInventory inventoryRecord);
    }
}
