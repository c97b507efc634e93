/*
 * Holds one worksheet as a flat list row, with settable header, customer, invoice, shipment,
 * Incoterm and audit fields. Only its key and its self reference are computed instead of stored.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage
{
    public class WorksheetListViewObject : IWorksheetListItem, IWorksheetCustomer
    {
        /// <summary>
        /// This is a read-only alias of WorksheetHeaderID with no field of its own, so setting the
        /// header ID also changes the key.
        /// </summary>
        public Guid PrimaryKey { get { return WorksheetHeaderID; } }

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

        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// This may be null, unlike CreatedOn and ModifiedOn, which are non-nullable and always
        /// hold a value.
        /// </summary>
        public DateTime? Finalised { get; set; }

        public string TransportIdentifier { get; set; }

        public string SourceDataLocation { get; set; }

        public string IncoTerm { get; set; }

        public string IncoTermLocation { get; set; }

        public String CreatedBy { get; set; }

        public String ModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public bool Used { get; set; }

        /// <summary>
        /// Returns this same instance, giving a property that yields the whole object rather than a
        /// single field.
        /// </summary>
        public WorksheetListViewObject Self { get { return this; } }
    }
}
