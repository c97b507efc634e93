/*
 * Holds one row of a read that joins a stock event to its stock party and that party's country.
 * The event columns match StockEventPoco, except that CreatedBy is absent. There is no TableName,
 * so the class serves only as a query result shape.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    public class ReadOnlyStockEventPoco
    {
        [Column("StockEventID")]
        public Guid StockEventId { get; set; }

        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        [Column("StockEventTypeID")]
        public Guid StockEventTypeId { get; set; }

        [Column("CurrencyID")]
        public Guid? CurrencyId { get; set; }

        [Column("OwnerID")] 
        public Guid OwnerId { get; set; }

        /// <summary>
        /// Properties without a Column attribute map to columns with the same name as the property.
        /// </summary>
        public DateTime EventTime { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Value { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public string CpcCode { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// The party block starts here. Name, ShortCode, Eori and the address fields belong to the
        /// party identified by StockPartyId.
        /// </summary>
        [Column("StockPartyID")]
        public Guid StockPartyId { get; set; }
        public string Eori { get; set; }
        public string Name { get; set; }
        public string ShortCode { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }

        /// <summary>
        /// CountryId and IsoCode describe the party's country.
        /// </summary>
        [Column("CountryID")]
        public Guid CountryId { get; set; }
        public string IsoCode { get; set; }
    }
}
