/*
 * Declares one duty and VAT liability report row. It holds stock and lot identifiers, parties,
 * product and classification codes, the remaining quantity and value, and duty, VAT and
 * anti-dumping bases, rates and amounts.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IDutyVatLiabilityReportRow : ISequoiaEntity
    {
        string StockReference { get; set; }
        string StockLotNumber { get; set; }
        string WarehouseAuthorisation { get; set; }
        string Depositor { get; set; }
        string Owner { get; set; }
        string ProductCode { get; set; }
        string Sku { get; set; }
        string CustomsProcedureCode { get; set; }
        string CountryIsoCode { get; set; }
        string CommodityCode { get; set; }
        string Preference { get; set; }
        string Quota { get; set; }
        /// <summary>
        /// The remaining quantity and value are required decimals, while the exchange rate and the
        /// duty and VAT figures are nullable.
        /// </summary>
        decimal QuantityRemaining { get; set; }
        string Currency { get; set; }
        decimal ValueRemaining { get; set; }
        decimal? ExchangeRateUsed { get; set; }
        decimal? ValueForDuty { get; set; }
        decimal? CustomsDutyPercent { get; set; }
        decimal? CustomsDuty { get; set; }
        decimal? ValueForVat { get; set; }
        /// <summary>
        /// VatRate is a string here, while the duty and anti-dumping rates are decimal? values.
        /// </summary>
        string VatRate { get; set; }
        decimal? Vat { get; set; }
        decimal? AntiDumpingDutyPercent { get; set; }
        decimal? AntiDumpingDuty { get; set; }
        string Notes { get; set; }
    }
}
