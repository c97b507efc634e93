/*
 * Declares the shape of one OutstandingAccruals list row: accrual and status ids, mode, type,
 * reference, supplier, charge code, master, house and split, the accrual amount with its currency
 * and VAT, and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's OutstandingAccruals list, as the list service returns it.
    /// </summary>
    public interface IOutstandingAccrualsListItem : IRecordIdentifier
    {
        Guid AccrualID { get; set; }

        Guid AccrualStatusID { get; set; }

        string Mode { get; set; }

        string Type { get; set; }

        string Reference { get; set; }

        string Supplier { get; set; }

        string ChargeCodeDescription { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string Split { get; set; }

        string AccrualCurrencyCode { get; set; }

        /// <summary>
        /// AccrualAmount is a non-nullable decimal read together with AccrualCurrencyCode;
        /// AccrualVat is a string, not a number, so it cannot be added to the amount without
        /// parsing.
        /// </summary>
        decimal AccrualAmount { get; set; }

        string AccrualVat { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        bool IsDeleted { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
