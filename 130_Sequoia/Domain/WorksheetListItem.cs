/*
 * Holds one worksheet's summary fields as a plain mutable record, exposed through the worksheet
 * list item contract and a record identifier contract whose key is the worksheet header ID.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class WorksheetListItem : IWorksheetListItem, IRecordIdentifier
    {
        /// <summary>
        /// Read-only alias with no storage of its own: it always returns WorksheetHeaderID, so
        /// assigning a new header ID changes the primary key too.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return WorksheetHeaderID; }
        }

        public Guid WorksheetHeaderID { get; set; }
        public string WorksheetType { get; set; }
        public string WorksheetReference { get; set; }
        public int WorksheetStatus { get; set; }
        public string CustomerShortCode { get; set; }
        public string CustomerName { get; set; }
        public string InvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public string ShipmentMaster { get; set; }
        public string ShipmentHouse { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Nullable, so it stays null unless set; nothing in this class ties it to WorksheetStatus
        /// or IsDeleted.
        /// </summary>
        public DateTime? Finalised { get; set; }
        public string TransportIdentifier { get; set; }
        public string SourceDataLocation { get; set; }
        public string IncoTerm { get; set; }
        public string IncoTermLocation { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool Used { get; set; }
    }
}
