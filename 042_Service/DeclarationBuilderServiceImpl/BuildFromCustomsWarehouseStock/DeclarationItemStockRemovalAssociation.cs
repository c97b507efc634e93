/*
 * Holds one declaration item number together with the identifiers of the stock removals associated
 * with it.
 */
namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    using System;
    using System.Collections.Generic;

    public class DeclarationItemStockRemovalAssociation
    {
        public int ItemNumber { get; set; }

        public IList<Guid> StockRemovalIds { get; set; }

        public DeclarationItemStockRemovalAssociation()
        {
            // Starts as an empty list, so identifiers can be added without first assigning a list.
            StockRemovalIds = new List<Guid>();
        }
    }
}
