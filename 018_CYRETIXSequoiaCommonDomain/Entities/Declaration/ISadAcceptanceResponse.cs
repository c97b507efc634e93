using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of a SAD acceptance response
    /// </summary>
    public interface ISadAcceptanceResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the Acceptance Time
        /// </summary>
        DateTime? AcceptanceTime { get; set; }

        /// <summary>
        /// Get or Set the Invoice Discount Exchange Rate
        /// </summary>
        decimal? InvoiceDiscountExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Entry Time
        /// </summary>
        DateTime? EntryTime { get; set; }

        /// <summary>
        /// Get or Set the Entry Number
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// Get or Set the Entry Reference
        /// </summary>
        string EntryReference { get; set; }
        
        /// <summary>
        /// Get or Set the Entry Type
        /// </summary>
        string EntryType { get; set; }

        /// <summary>
        /// Get or Set the Entry Epu Number
        /// </summary>
        string EntryEpuNumber { get; set; }

        /// <summary>
        /// Get or Set the FreightCharge Exchange Rate
        /// </summary>
        decimal? FreightChargeExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the InsuranceCharge Exchange Rate
        /// </summary>
        decimal? InsuranceExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Invoice Exchange Rate
        /// </summary>
        decimal? InvoiceExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Mrn
        /// </summary>
        string Mrn { get; set; }

        /// <summary>
        /// Get or Set the Other Charges Exchange Rate
        /// </summary>
        decimal? OtherChargesExchangeRate { get; set; }

        /// <summary>
        /// Get or Set the Revenue Payable
        /// </summary>
        decimal? RevenuePayable { get; set; }

        /// <summary>
        /// Get or Set the Entry Route Id
        /// </summary>
        Guid? EntryRouteId { get; set; }

        /// <summary>
        /// Get or Set the StatusOfExportEntryId
        /// </summary>
        Guid? StatusOfExportEntryId { get; set; }

        /// <summary>
        /// Get or Set the customs value for Duty
        /// </summary>
        decimal? CustomsValueForDuty { get; set; }

        /// <summary>
        /// Get or Set the defered revenue
        /// </summary>
        decimal? DeferedRevenue { get; set; }

        /// <summary>
        /// Get or Set the customs duty payable
        /// </summary>
        decimal? CustomsDutyPayable { get; set; }

        /// <summary>
        /// Get or Set the immediate revenue
        /// </summary>
        decimal? ImmediateRevenue { get; set; }

        /// <summary>
        /// Get or Set the vat payable
        /// </summary>
        decimal? VatPayable { get; set; }

        /// <summary>
        /// Get or Set the Vat Value for Duty
        /// </summary>
        decimal? VatValueForDuty { get; set; }

        /// <summary>
        /// Get or Set the Vat Adjustment
        /// </summary>
        decimal? VatAdjustment { get; set; }

        /// <summary>
        /// Get or Set the Currency Id for the VatAdjustment
        /// </summary>
        Guid? VatAdjustmentCurrencyId { get; set; }

        /// <summary>
        /// Get or Set the Vat Adjustment Exchange Rate
        /// </summary>
        decimal? VatAdjustmentExchangeRate { get; set; }

        /// <summary>
        /// Get or Set DutyPaid
        /// </summary>
        decimal? DutyPaid { get; set; }

        /// <summary>
        /// Get or Set VatPaid
        /// </summary>
        decimal? VatPaid { get; set; }

        /// <summary>
        /// Get or Set Other Revenue Paid
        /// </summary>
        decimal? OtherRevenuePaid { get; set; }

        /// <summary>
        /// Get or Set Revenue Paid
        /// </summary>
        decimal? RevenuePaid { get; set; }
    }
}
