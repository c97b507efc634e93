/*
 * Holds one stock header id together with a list of stock removal ids that belong under it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    class RemovalToQueueObject
    {
        public Guid StockHeaderId { get; set; }
        public List<Guid> StockRemovalIds { get; set; }

        public RemovalToQueueObject()
        {
            // Starting with an empty list lets callers add ids at once without a null check.
            StockRemovalIds = new List<Guid>();
        }

    }
}
