/*
 * A flattened report row implementing IJobReport that puts job, shipment and declaration fields in
 * one object, nearly all of them as strings. It has no behaviour: every member is an
 * auto-property. Unlike JobFind it carries no JobHeaderId, only Id and the job reference text.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class JobReport : IJobReport
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string JobReference { get; set; }
        public string JobType { get; set; }
        public string Customer { get; set; }
        public string Consignor { get; set; }
        public string Consignee { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Pieces and both weights are nullable, so a row without a value keeps null rather than
        /// zero.
        /// </summary>
        public int? Pieces { get; set; }
        public decimal? GrossWeight { get; set; }
        public decimal? ChargeableWeight { get; set; }
        public string ExternalJobReferences { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }
        public string Carrier { get; set; }
        public string FlightVessel { get; set; }
        /// <summary>
        /// ShipmentDate and EntryAcceptanceDateTime are the only date fields, and both are
        /// nullable, so a row can lack either one.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }
        public string ShipmentConsignor { get; set; }
        public string ShipmentConsignee { get; set; }
        public string ShipmentOrigin { get; set; }
        public string ShipmentDestination { get; set; }
        public string ShipmentContainers { get; set; }
        /// <summary>
        /// The declaration fields from here to DeclarationConsignee are plain strings. Status,
        /// route and transport mode are text, not lookup objects.
        /// </summary>
        public string DeclarationType { get; set; }
        public string EntryNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? EntryAcceptanceDateTime { get; set; }
        public string Status { get; set; }
        public string TraderReference { get; set; }
        public string Representation { get; set; }
        public string Badge { get; set; }
        public string MasterUcr { get; set; }
        public string Route { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string DeclarationConsignor { get; set; }
        public string DeclarationConsignee { get; set; }
        public string TransportMode { get; set; }
        public string InvoiceCurrency { get; set; }
        /// <summary>
        /// Invoice numbers and credit note numbers are each held as one string, not a list.
        /// </summary>
        public string SalesInvoiceNumbers { get; set; }
        public string CreditNoteNumbers { get; set; }
    }
}
