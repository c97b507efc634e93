using System;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Arguments to stock item adjustment logic methods
    /// </summary>
    public class StockItemAdjustmentLogicArguments : IStockItemAdjustmentLogicArguments
    {
        /// <summary>
        /// Notes associated with creating the adjustment
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// The new quantity of the stock item
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// The new value of the stock item
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// The new net mass of the stock item
        /// </summary>
        public decimal? NetMass { get; set; }

        /// <summary>
        /// The new gross mass of the stock item
        /// </summary>
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// The name of the user making the adjustment.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The id of the user making the adjustment
        /// </summary>
        public Guid UserId { get; set; }
    }
}
