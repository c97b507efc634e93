/*
 * Records one event on a stock item: its type lookup, time, currency, owner, quantity, unit price,
 * value, masses, procedure code, notes and creator.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockRecordEvent : IStockRecordEvent
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// StockItem is held as a separate reference beside Parent, and nothing here keeps the two
        /// the same.
        /// </summary>
        public IStockRecordItem StockItem { get; set; }
        public IStockRecordEventTypeLookup StockRecordEventTypeLookup { get; set; }
        public ICurrencyLookup Currency { get; set; }
        public IStockParty Owner { get; set; }
        public DateTime EventTime { get; set; }
        /// <summary>
        /// Quantity, unit price and value are each nullable and stored separately, so Value is not
        /// derived here from Quantity times UnitPrice.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Value { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public string CpcCode { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// CreatedBy is a string here, unlike the Guid CreatedBy on ExternalRemovalHeader.
        /// </summary>
        public string CreatedBy { get; set; }
    }
}
