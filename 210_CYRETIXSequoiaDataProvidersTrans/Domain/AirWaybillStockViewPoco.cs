/*
 * Reads rows of [Transportation].[AirWaybillStockView]. These rows add carrier code, prefix,
 * origin, destination, flight and reference to the stock columns that AirWaybillStockPoco maps,
 * plus a long StockRecordKey.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[AirWaybillStockView]")]
    [PrimaryKey("AirWaybillStockID", autoIncrement = false)]
    public class AirWaybillStockViewPoco
    {
        [Column("AirWaybillStockID")]
        public Guid AirWaybillStockId { get; set; }

        [Column("StockRecordKey")]
        public long StockRecordKey { get; set; }

        /// <summary>
        /// Key is a non-nullable Guid here, although AirWaybillStockPoco maps the same column name
        /// as nullable.
        /// </summary>
        [Column("Key")]
        public Guid Key { get; set; }

        [Column("AirCarrierID")]
        public Guid AirCarrierId { get; set; }

        /// <summary>
        /// Several properties differ from their column names. AirlineCode reads AirCarrierCode,
        /// AirWaybill reads AirWaybillNumber, Origin and Destination read the IATA port code
        /// columns, and Flight reads FlightNumber. SQL written against this view must therefore use
        /// the column names.
        /// </summary>
        [Column("AirCarrierCode")]
        public string AirlineCode { get; set; }

        [Column("AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }

        [Column("AirWaybillNumber")]
        public string AirWaybill { get; set; }

        [Column("OriginIataPortCode")]
        public string Origin { get; set; }

        [Column("DestinationIataPortCode")]
        public string Destination { get; set; }

        [Column("FlightNumber")]
        public string Flight { get; set; }

        [Column("Reference")]
        public string Reference { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }


        [Column("UsedOn")]
        public Nullable<DateTime> UsedOn { get; set; }

        [Column("ReservedOn")]
        public Nullable<DateTime> ReservedOn { get; set; }
    }
}
