/*
 * Declares an external removal file as a header with a list of rows. The header holds depositor,
 * warehouse authorisation and site Guids, data file number and name, a delete flag and creation
 * audit fields. Each row holds one removal line with product, quantities, codes, sale value, a
 * hold flag and processing results. Each row carries its header's key as a Guid, so rows can be
 * stored and queried apart from the header object.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IExternalRemovalHeaderData
    {
        System.Guid ExternalRemovalHeaderId { get; set; }
        System.Guid DepositorId { get; set; }
        System.Guid WarehouseAuthorisationId { get; set; }
        System.Guid SiteId { get; set; }
        string DataFileNumber { get; set; }
        string DataFileName { get; set; }
        bool IsDeleted { get; set; }
        System.Guid CreatedBy { get; set; }
        System.DateTime CreatedOn { get; set; }
        /// <summary>
        /// Rows are exposed as an IList of row interfaces; the interface does not require it to be
        /// non-null.
        /// </summary>
        IList<IExternalRemovalRowData> ExternalRemovalRows { get; set; }
    }

    public interface IExternalRemovalRowData
    {
        System.Guid ExternalRemovalRowId { get; set; }
        /// <summary>
        /// Same Guid as the owning header's ExternalRemovalHeaderId when rows are tied back to
        /// their header.
        /// </summary>
        System.Guid ExternalRemovalHeaderId { get; set; }
        System.Guid StateId { get; set; }
        /// <summary>
        /// A non-nullable int, so every row carries an item number.
        /// </summary>
        int ItemNumber { get; set; }
        string StockRemovalReference { get; set; }
        string ProductCode { get; set; }
        string SerialNumber { get; set; }
        string InvoiceNumber { get; set; }
        DateTime? RemovalDate { get; set; }
        string RemovalCpcCode { get; set; }
        /// <summary>
        /// Quantity and sale value are nullable decimals, so a missing value differs from zero.
        /// </summary>
        decimal? RemovalQuantity { get; set; }
        string DestinationCountryCode { get; set; }
        string RemovalCustomerShortCode { get; set; }
        string SaleInWarehouseCurrencyCode { get; set; }
        decimal? SaleInWarehouseValue { get; set; }
        /// <summary>
        /// Plain bool, so a row is not on hold unless set.
        /// </summary>
        bool IsOnHold { get; set; }
        System.Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// ProcessedOn and ProcessingErrorText are both optional and record the outcome of
        /// processing the row.
        /// </summary>
        DateTime? ProcessedOn { get; set; }
        string ProcessingErrorText { get; set; }
        
    }
}
