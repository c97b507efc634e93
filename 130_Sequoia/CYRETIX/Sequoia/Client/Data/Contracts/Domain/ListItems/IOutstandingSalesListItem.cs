/*
 * Declares the shape of one OutstandingSales list row: sale and status ids, mode, type, charge
 * code, reference, master, house and split, the sale amount with its currency and VAT, and audit
 * fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's OutstandingSales list, as the list service returns it.
    /// </summary>
    public interface IOutstandingSalesListItem : IRecordIdentifier
    {
        Guid SaleID { get; set; }

        Guid SaleStatusID { get; set; }

        string Mode { get; set; }

        string Type { get; set; }

        string ChargeCodeDescription { get; set; }

        string Reference { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string Split { get; set; }

        string SaleCurrencyCode { get; set; }

        /// <summary>
        /// SaleAmount is a non-nullable decimal read with SaleCurrencyCode; SaleVat is a string, so
        /// it must be parsed before any sum with the amount.
        /// </summary>
        decimal SaleAmount { get; set; }

        string SaleVat { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        bool IsDeleted { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
