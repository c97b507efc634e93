/*
 * Records one change to a stock item, keyed by StockItemId and typed by StockEventTypeId, with the
 * owning party, the event time and optional amounts.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Defines a changing of stock state (add, remove, update, etc).
    /// </summary>
    public interface IStockEventData
    {
        Guid StockEventId { get; set; }

        Guid StockItemId { get; set; }

        Guid StockEventTypeId { get; set; }

        /// <summary>
        /// Nullable like Quantity, UnitPrice and Value, so an event can carry no monetary figures
        /// at all.
        /// </summary>
        Nullable<Guid> CurrencyId { get; set; }

        IStockPartyData Owner { get; set; }

        DateTime EventTime { get; set; }

        Nullable<decimal> Quantity { get; set; }

        Nullable<decimal> UnitPrice { get; set; }

        Nullable<decimal> Value { get; set; }

        Nullable<decimal> GrossMass { get; set; }

        Nullable<decimal> NetMass { get; set; }

        string CpcCode { get; set; }

        string Notes { get; set; }

        Guid CreatedBy { get; set; }
    }
}
