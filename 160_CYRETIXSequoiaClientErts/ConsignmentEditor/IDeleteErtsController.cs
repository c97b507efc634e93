using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    /// <summary>
    /// Delete controller
    /// </summary>
    public interface IDeleteErtsController
    {
        /// <summary>
        /// Deletes the erts consignment.
        /// </summary>
        void DeleteErtsConsignment(ErtsInventory ertsInventory);

        /// <summary>
        /// Deletes the house record.
        /// </summary>
        void DeleteHouseRecord(ErtsInventory ertsInventory);

        /// <summary>
        /// Deletes the split record.
        /// </summary>
        void DeleteSplitRecord(ErtsInventory ertsInventory);

    }
}
