/*
 * Declares one row under an external removal header. It holds an item number, removal reference,
 * product, serial and invoice details, removal date, code and quantity, destination and customer,
 * sale value, a hold flag, modification stamps and processing result fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IExternalRemovalRow : ISequoiaEntity
    {
        Guid StateId { get; set; }

        int ItemNumber { get; set; }

        string StockRemovalReference { get; set; }

        string ProductCode { get; set; }

        string SerialNumber { get; set; }

        string InvoiceNumber { get; set; }

        DateTime? RemovalDate { get; set; }

        string RemovalCpcCode { get; set; }

        /// <summary>
        /// A nullable quantity, unlike the required RemovalQuantity on the audit report row.
        /// </summary>
        decimal? RemovalQuantity { get; set; }

        string DestinationCountryCode { get; set; }

        string RemovalCustomerShortCode { get; set; }

        string SaleInWarehouseCurrencyCode { get; set; }

        decimal? SaleInWarehouseValue { get; set; }


        /// <summary>
        /// IsOnHold, ProcessedOn and ProcessingErrorText are independent; this interface does not
        /// tie a processed time to an empty error text.
        /// </summary>
        bool IsOnHold { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        DateTime? ProcessedOn { get; set; }

        string ProcessingErrorText { get; set; }
    }
}
