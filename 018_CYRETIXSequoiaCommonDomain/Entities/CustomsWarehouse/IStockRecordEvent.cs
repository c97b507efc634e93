/*
 * Records one timestamped event against a stock item, typed by a lookup. It carries optional
 * quantity, unit price, value and masses, along with a currency, an owner, a CPC code, notes and
 * the creator's name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IStockRecordEvent : ISequoiaEntity, IUniqueIdentifier
    {
        IStockRecordItem StockItem { get; set; }

        IStockRecordEventTypeLookup StockRecordEventTypeLookup { get; set; }

        ICurrencyLookup Currency { get; set; }

        IStockParty Owner { get; set; }

        /// <summary>
        /// Non-nullable, unlike the figures below, so every event holds a time.
        /// </summary>
        DateTime EventTime { get; set; }

        decimal? Quantity { get; set; }

        decimal? UnitPrice { get; set; }

        decimal? Value { get; set; }

        decimal? GrossMass { get; set; }

        decimal? NetMass { get; set; }

        string CpcCode { get; set; }

        string Notes { get; set; }

        /// <summary>
        /// A string here, whereas IStockRemoval.CreatedBy is a Guid.
        /// </summary>
        string CreatedBy { get; set; }
    }
}
