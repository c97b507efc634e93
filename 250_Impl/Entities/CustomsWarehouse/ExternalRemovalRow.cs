/*
 * Holds one removal line from an external file. Alongside the removal details, it has processing
 * fields showing whether the line is on hold, who last changed it and when, and when it was
 * processed or what error text it produced.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class ExternalRemovalRow : IExternalRemovalRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// StateId is a non-nullable Guid, so a row whose state was never set carries Guid.Empty.
        /// </summary>
        public Guid StateId { get; set; }

        public int ItemNumber { get; set; }
        public string StockRemovalReference { get; set; }
        public string ProductCode { get; set; }
        public string SerialNumber { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Removal date and quantity are nullable, so a line can be stored even when these values
        /// are missing.
        /// </summary>
        public DateTime? RemovalDate { get; set; }
        public string RemovalCpcCode { get; set; }
        public decimal? RemovalQuantity { get; set; }
        public string DestinationCountryCode { get; set; }
        public string RemovalCustomerShortCode { get; set; }
        public string SaleInWarehouseCurrencyCode { get; set; }
        public decimal? SaleInWarehouseValue { get; set; }
        public bool IsOnHold { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// ProcessedOn and ProcessingErrorText are independent fields, and nothing here ties one to
        /// the other, so each must be checked on its own.
        /// </summary>
        public DateTime? ProcessedOn { get; set; }
        public string ProcessingErrorText { get; set; }
    }
}
