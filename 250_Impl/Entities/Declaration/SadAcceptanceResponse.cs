/*
 * Holds the figures returned when a SAD declaration is accepted: entry identifiers, an exchange
 * rate per charge type, customs and VAT values, amounts payable and amounts paid. Every member
 * other than Id is nullable, so null marks a value not supplied, distinct from zero.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class SadAcceptanceResponse : ISadAcceptanceResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public DateTime? AcceptanceTime { get; set; }
        /// <summary>
        /// Each exchange rate is stored on its own, and nothing here converts any amount with it.
        /// </summary>
        public decimal? InvoiceDiscountExchangeRate { get; set; }
        public DateTime? EntryTime { get; set; }
        public string EntryNumber { get; set; }
        public string EntryReference { get; set; }
        public string EntryType { get; set; }
        public string EntryEpuNumber { get; set; }
        public decimal? FreightChargeExchangeRate { get; set; }
        public decimal? InsuranceExchangeRate { get; set; }
        public decimal? InvoiceExchangeRate { get; set; }
        public string Mrn { get; set; }
        public decimal? OtherChargesExchangeRate { get; set; }
        public decimal? RevenuePayable { get; set; }
        /// <summary>
        /// EntryRouteId and StatusOfExportEntryId hold raw Guid ids rather than lookup objects.
        /// </summary>
        public Guid? EntryRouteId { get; set; }
        public Guid? StatusOfExportEntryId { get; set; }
        public decimal? CustomsValueForDuty { get; set; }
        public decimal? DeferedRevenue { get; set; }
        public decimal? CustomsDutyPayable { get; set; }
        public decimal? ImmediateRevenue { get; set; }
        public decimal? VatPayable { get; set; }
        public decimal? VatValueForDuty { get; set; }
        public decimal? VatAdjustment { get; set; }
        public Guid? VatAdjustmentCurrencyId { get; set; }
        public decimal? VatAdjustmentExchangeRate { get; set; }
        /// <summary>
        /// The paid amounts are not derived from the payable fields or from each other, so
        /// RevenuePaid is only what a caller assigns.
        /// </summary>
        public decimal? DutyPaid { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? RevenuePaid { get; set; }
    }
}
