/*
 * Request pairing a stock header id with a list of stock removal ids; it has no serialization
 * attributes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System;
    using System.Collections.Generic;

    public class AddToQueueRequest
    {
        public Guid StockHeaderId { get; set; }

        public IList<Guid> StockRemovalIdList { get; set; }
    }
}
