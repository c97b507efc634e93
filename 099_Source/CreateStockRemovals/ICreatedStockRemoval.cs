using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    /// <summary>
    /// Holds the newly created StockRemoval after processing, and the StockRecordItem to allow the next removal to use.
    /// </summary>
    internal interface ICreatedStockRemoval
    {
        /// <summary>
        /// This allows us to pass this over to the next iteration of the loop so that we don't need to re-fetch.
        /// </summary>
        IStockRecordItem StockRecordItem { get; set; }

        /// <summary>
        /// The newly created StockRemoval
        /// </summary>
        IStockRemoval StockRemoval { get; set; }
    }
}
