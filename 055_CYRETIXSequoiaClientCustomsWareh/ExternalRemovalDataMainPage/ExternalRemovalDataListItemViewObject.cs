/*
 * Holds one row of imported removal data for the removal list grid and summary. The presenter in
 * this document creates its live binding list with this type as the element type, and casts list
 * contents back to it when processing every row. The row ID also serves as the record key.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public class ExternalRemovalDataListItemViewObject : IExternalRemovalDataListItem, IRecordIdentifier
    {
        /// <summary>
        /// Returns ExternalRemovalDataRowID, so the record key and the row ID cannot differ;
        /// changing the row ID changes the key.
        /// </summary>
        public Guid PrimaryKey
        {
            get {
                return ExternalRemovalDataRowID;
            }
        }

        #region Implementation of IExternalRemovalDataListItem

        public Guid ExternalRemovalDataRowID { get; set; }
        /// <summary>
        /// The open command publishes this header ID, not the row ID, so opening a row targets its
        /// parent header.
        /// </summary>
        public Guid ExternalRemovalDataHeaderID { get; set; }
        /// <summary>
        /// The hold/release and process handlers compare this against fixed state GUIDs to decide
        /// whether a row may be acted on.
        /// </summary>
        public Guid StateID { get; set; }
        public string Status { get; set; }
        public int ItemNumber { get; set; }
        public string StockRemovalReference { get; set; }
        public string ProductCode { get; set; }
        public string SerialNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string RemovalCpcCode { get; set; }
        public decimal? RemovalQuantity { get; set; }
        public string DestinationCountryCode { get; set; }
        public string RemovalCustomerShortCode { get; set; }
        public string SaleInWarehouseCurrencyCode { get; set; }
        public decimal? SaleInWarehouseValue { get; set; }
        /// <summary>
        /// Settable in place: after a successful toggle call, the hold/release handler flips this
        /// flag on the selected row so the grid shows the new state before the next update.
        /// </summary>
        public bool IsOnHold { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessingErrorText { get; set; }
        public string DepositorName { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string Site { get; set; }
        public string ExternalRemovalReference { get; set; }
        public string DataFileNumber { get; set; }
        public string DataFileName { get; set; }

        #endregion

    #region Implementation of ICreateAudit

        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }

        #endregion
    }
}
