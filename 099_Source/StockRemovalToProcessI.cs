namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockRemovalToProcessData : IStockRemovalToProcessData
    {
        /// <summary>
        ///     Gets or sets the stock removal id.
        /// </summary>
        public Guid StockRemovalId { get; set; }

        /// <summary>
        ///     Gets or sets the stock header id.
        /// </summary>
        public Guid StockHeaderId { get; set; }

        /// <summary>
        ///     Gets or sets the removal customer id.
        /// </summary>
        public Guid RemovalCustomerId { get; set; }

        /// <summary>
        ///     Gets or sets the sale in warehouse currency id.
        /// </summary>
        public Guid? SaleInWarehouseCurrencyId { get; set; }
    }
}
