/*
 * Declares one row of an external removal data file over IRecordIdentifier. It holds the row and
 * header keys, state and status, the removed item's product, quantity, date, destination and sale
 * value, processing results, and the file's number and name.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's ExternalRemovalData list, as the list service returns it.
    /// </summary>
    public interface IExternalRemovalDataListItem : IRecordIdentifier
    {
        Guid ExternalRemovalDataRowID { get; set; }

        Guid ExternalRemovalDataHeaderID { get; set; }

        Guid StateID { get; set; }

        string Status { get; set; }

        /// <summary>
        /// ItemNumber is a plain int, so it reads 0 when unset rather than null.
        /// </summary>
        int ItemNumber { get; set; }

        string StockRemovalReference { get; set; }

        string ProductCode { get; set; }

        string SerialNumber { get; set; }

        string InvoiceNumber { get; set; }

        DateTime? RemovalDate { get; set; }

        string RemovalCpcCode { get; set; }

        decimal? RemovalQuantity { get; set; }

        string DestinationCountryCode { get; set; }

        string RemovalCustomerShortCode { get; set; }

        string SaleInWarehouseCurrencyCode { get; set; }

        decimal? SaleInWarehouseValue { get; set; }

        bool IsOnHold { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ProcessedOn is nullable and ProcessingErrorText is a string, so a row not yet processed
        /// can leave both empty.
        /// </summary>
        DateTime? ProcessedOn { get; set; }

        string ProcessingErrorText { get; set; }

        string DepositorName { get; set; }

        string WarehouseAuthorisation { get; set; }

        string Site { get; set; }

        string ExternalRemovalReference { get; set; }

        string DataFileNumber { get; set; }

        string DataFileName { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }
    }
}
