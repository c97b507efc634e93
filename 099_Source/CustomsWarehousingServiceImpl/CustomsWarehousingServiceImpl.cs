/*
 * Links a declaration item number to the GUIDs of its associated stock removals.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    public class DeclarationItemStockRemovalAssociation
    {
        public int ItemNumber { get; set; }
        public IList<Guid> StockRemovalIds { get; set; }

        public DeclarationItemStockRemovalAssociation()
        {
            // Starts empty, so a new instance can take ids without a null check.
            StockRemovalIds = new List<Guid>();
        }
    }
}
