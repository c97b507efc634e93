/*
 * Plain property record for one worksheet: its Guid id, creation time, reference, customer lookup,
 * invoice, order, delivery and shipment details, and a used flag.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    public class CdsWorksheetSummary
    {
        public Guid WorksheetHeaderId { get; set; }
        public DateTime CreatedOn { get; set; }
        public string WorksheetReference { get; set; }
        public IAccountLookup Customer { get; set; }
        public string InvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public string DeliveryTermsLocode { get; set; }
        public string WorksheetType { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public string ShipmentMaster { get; set; }
        public string ShipmentHouse { get; set; }
        /// <summary>
        /// Finalised is nullable, so null means no finalisation time is recorded.
        /// </summary>
        public DateTime? Finalised { get; set; }
        public string TransportIdentifier { get; set; }
        public bool IsUsed { get; set; }
    }
}
