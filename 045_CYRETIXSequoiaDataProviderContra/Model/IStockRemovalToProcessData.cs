using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport data between layers for removals that need processing.
    /// </summary>
    public interface IStockRemovalToProcessData
    {
        /// <summary>
        /// The unique reference for the stock removal.
        /// </summary>
        Guid StockRemovalId { get; set; }
        
        /// <summary>
        /// The unique reference for the associated stock record.
        /// </summary>
        Guid StockHeaderId { get; set; }
        
        /// <summary>
        /// The removal customer's reference.
        /// </summary>
        Guid RemovalCustomerId { get; set; }

        /// <summary>
        /// The currency of the sale in warehouse value
        /// </summary>
        Guid? SaleInWarehouseCurrencyId { get; set; }
    }
}
