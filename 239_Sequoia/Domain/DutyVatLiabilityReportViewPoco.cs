/*
 * Maps one row of the DutyVatLiabilityReportView view, one per stock item, keyed by StockItemId.
 * Each row carries the item's references, parties, classification codes and the quantity and value
 * still remaining. No PrimaryKey attribute is declared, so the class suits reading rows rather
 * than keyed updates.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[DutyVatLiabilityReportView]")]
    public class DutyVatLiabilityReportViewPoco
    {
        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        [Column("StockReference")]
        public string StockReference { get; set; }

        [Column("StockLotNumber")]
        public string StockLotNumber { get; set; }

        [Column("Authorisation")]
        public string Authorisation { get; set; }

        [Column("Depositor")]
        public string Depositor { get; set; }

        [Column("Owner")]
        public string Owner { get; set; }

        [Column("ProductCode")]
        public string ProductCode { get; set; }

        [Column("Sku")]
        public string Sku { get; set; }

        [Column("CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }

        [Column("CountryIsoCode")]
        public string CountryIsoCode { get; set; }

        /// <summary>
        /// VatRate is read as text, not as a number. Any arithmetic on it needs a parse first.
        /// </summary>
        [Column("VatRate")]
        public string VatRate { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("Preference")]
        public string Preference { get; set; }

        [Column("Quota")]
        public string Quota { get; set; }

        /// <summary>
        /// QuantityRemaining and ValueRemaining are non-nullable decimals. Currency gives the unit
        /// of ValueRemaining.
        /// </summary>
        [Column("QuantityRemaining")]
        public decimal QuantityRemaining { get; set; }

        [Column("Currency")]
        public string Currency { get; set; }

        [Column("ValueRemaining")]
        public decimal ValueRemaining { get; set; }

        /// <summary>
        /// This is the only nullable figure in the row. Callers must handle null before using it in
        /// a duty calculation.
        /// </summary>
        [Column("AntiDumpingDutyPercent")]
        public decimal? AntiDumpingDutyPercent { get; set; }
    }
}
