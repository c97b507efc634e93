using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

    /// <summary>
    /// Creates a removal in the CWDE system
    /// </summary>
    internal interface ICreateRemoval
    {
        /// <remarks>
        /// CWDE refer to this as our Stock Record Item Number
        /// </remarks>
        int StockItemNumber { get; set; }

        decimal QuantityToRemove { get; set; }
    }
}
