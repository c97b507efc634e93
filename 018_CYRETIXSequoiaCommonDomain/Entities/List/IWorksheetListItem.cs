namespace CYRETIX.Sequoia.Common.Domain.Entities.List
{
    using System;

    /// <summary>
    /// An IWorksheetListItem
    /// </summary>
    public interface IWorksheetListItem : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the WorksheetHeader Id
        /// </summary>
        Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the Worksheet Type
        /// </summary>
        string WorksheetType { get; set; }

        /// <summary>
        /// Gets or sets the Worksheet Reference
        /// </summary>
        string WorksheetReference { get; set; }

        /// <summary>
        /// Gets or sets the Worksheet Status
        /// </summary>
        int WorksheetStatus { get; set; }

        /// <summary>
        /// Gets or sets the Customer Short Code
        /// </summary>
        string CustomerShortCode { get; set; }

        /// <summary>
        /// Gets or sets the Customer Name
        /// </summary>
        string CustomerName { get; set; }

        /// <summary>
        /// Gets or sets the Invoice Number
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Purchase Order Number
        /// </summary>
        string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the Date of Shipment
        /// </summary>
        DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// Gets or sets the Shipment Master
        /// </summary>
        string ShipmentMaster { get; set; }

        /// <summary>
        /// Gets or sets the Shipment House
        /// </summary>
        string ShipmentHouse { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the worksheet record has been deleted
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets when the finalisation is happened
        /// </summary>
        DateTime? Finalised { get; set; }

        /// <summary>
        /// Transport identifier
        /// </summary>
        string TransportIdentifier { get; set; }

        /// <summary>
        /// The worksheet data source
        /// </summary>
        string SourceDataLocation { get; set; }

        /// <summary>
        /// Gets or sets Inco Term
        /// </summary>
        string IncoTerm { get; set; }

        /// <summary>
        /// Gets or sets Inco Term Location
        /// </summary>
        string IncoTermLocation { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the list item is in use
        /// </summary>
        bool Used { get; set; }
    }
}
