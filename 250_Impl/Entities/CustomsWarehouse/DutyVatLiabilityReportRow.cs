/*
 * Holds one row of a duty and VAT liability report for stock still in the warehouse. It carries
 * the lot's identity, owner and classification, its remaining quantity and value, and the duty,
 * anti-dumping duty and VAT amounts and rates set against it.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class DutyVatLiabilityReportRow : IDutyVatLiabilityReportRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string StockReference { get; set; }
        public string StockLotNumber { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string Depositor { get; set; }
        public string Owner { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string CountryIsoCode { get; set; }
        public string CommodityCode { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        /// <summary>
        /// Remaining quantity and value are required decimals that read 0 when unset. The exchange
        /// rate and every tax figure below are nullable, so a missing figure shows as null rather
        /// than zero.
        /// </summary>
        public decimal QuantityRemaining { get; set; }
        public string Currency { get; set; }
        public decimal ValueRemaining { get; set; }
        public decimal? ExchangeRateUsed { get; set; }
        public decimal? ValueForDuty { get; set; }
        public decimal? CustomsDutyPercent { get; set; }
        public decimal? CustomsDuty { get; set; }
        public decimal? ValueForVat { get; set; }
        /// <summary>
        /// VatRate is text, while CustomsDutyPercent and AntiDumpingDutyPercent are decimals, so
        /// the VAT rate must be parsed before it can be used in arithmetic.
        /// </summary>
        public string VatRate { get; set; }
        public decimal? Vat { get; set; }
        public decimal? AntiDumpingDutyPercent { get; set; }
        public decimal? AntiDumpingDuty { get; set; }
        public string Notes { get; set; }
    }
}
