/*
 * Pairs a warehouse location object with a reference string for consolidation location views.
 */
namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    using BusinessObjectModel;

    public class ConsolidationWarehouseLocationViewObject
    {
        public ErtsWarehouseLocation ErtsWarehouseLocation { get; set; }

        public string WarehouseLocationReference { get; set; }
    }
}
