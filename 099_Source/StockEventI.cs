namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockEventData : IStockEventData
    {
        /// <summary>
        ///     Gets or sets the stock event id.
        /// </summary>
        public Guid StockEventId { get; set; }

        /// <summary>
        ///     Gets or sets the stock item id.
        /// </summary>
        public Guid StockItemId { get; set; }

        /// <summary>
        ///     Gets or sets the stock event type id.
        /// </summary>
        public Guid StockEventTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the currency id.
        /// </summary>
        public Guid? CurrencyId { get; set; }

        /// <summary>
        ///     Gets or sets the owner.
        /// </summary>
        public IStockPartyData Owner { get; set; }

        /// <summary>
        ///     Gets or sets the event time.
        /// </summary>
        public DateTime EventTime { get; set; }

        /// <summary>
        ///     Gets or sets the quantity.
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        ///     Gets or sets the unit price.
        /// </summary>
        public decimal? UnitPrice { get; set; }

        /// <summary>
        ///     Gets or sets the value.
        /// </summary>
        public decimal? Value { get; set; }

        /// <summary>
        ///     Gets or sets the gross mass.
        /// </summary>
        public decimal? GrossMass { get; set; }

        /// <summary>
        ///     Gets or sets the net mass.
        /// </summary>
        public decimal? NetMass { get; set; }

        /// <summary>
        ///     Gets or sets the cpc code.
        /// </summary>
        public string CpcCode { get; set; }

        /// <summary>
        ///     Gets or sets the notes.
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        public Guid CreatedBy { get; set; }
    }
}
