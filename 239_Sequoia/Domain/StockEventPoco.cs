/*
 * Maps one row of the StockEvent table for writes. It has the same event columns as
 * ReadOnlyStockEventPoco, plus CreatedBy as a user Guid.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[StockEvent]")]
    [PrimaryKey("StockEventID", autoIncrement = false)]
    public class StockEventPoco
    {
        [Column("StockEventID")]
        public Guid StockEventId { get; set; }

        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        [Column("StockEventTypeID")]
        public Guid StockEventTypeId { get; set; }

        /// <summary>
        /// CurrencyId is nullable, so an event can carry no currency.
        /// </summary>
        [Column("CurrencyID")]
        public Guid? CurrencyId { get; set; }

        [Column("OwnerID")]
        public Guid OwnerId { get; set; }

        /// <summary>
        /// These properties map by property name. All amounts and masses are nullable, so an event
        /// may record any subset of them.
        /// </summary>
        public DateTime EventTime { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Value { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public string CpcCode { get; set; }
        public string Notes { get; set; }
        public Guid CreatedBy { get; set; }
    }
}
