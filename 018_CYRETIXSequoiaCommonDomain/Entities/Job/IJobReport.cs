/*
 * Describes one flat report row that sets job fields, shipment fields and declaration fields side
 * by side, mostly as display strings. Only Pieces, the two weights, ShipmentDate and
 * EntryAcceptanceDateTime keep typed values, and every one of those is nullable, so a row can
 * leave any of them blank.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IJobReport : ISequoiaEntity, IUniqueIdentifier
    {
        string JobReference { get; set; }
        string JobType { get; set; }
        string Customer { get; set; }
        string Consignor { get; set; }
        string Consignee { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        /// <summary>
        /// IJobFind has Packages, GoodsDescription and SplitReference where this row has Pieces,
        /// Description and Split, so code copying between the two shapes cannot rely on matching
        /// member names.
        /// </summary>
        string Description { get; set; }
        int? Pieces { get; set; }
        decimal? GrossWeight { get; set; }
        decimal? ChargeableWeight { get; set; }
        string ExternalJobReferences { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string Split { get; set; }
        string Carrier { get; set; }
        string FlightVessel { get; set; }
        DateTime? ShipmentDate { get; set; }
        string ShipmentConsignor { get; set; }
        string ShipmentConsignee { get; set; }
        string ShipmentOrigin { get; set; }
        string ShipmentDestination { get; set; }
        string ShipmentContainers { get; set; }
        /// <summary>
        /// From here on the members describe a declaration: its type, entry and movement numbers,
        /// status, route, and its own UCR values, consignor and consignee. These are kept apart
        /// from the job and shipment parties above.
        /// </summary>
        string DeclarationType { get; set; }
        string EntryNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        DateTime? EntryAcceptanceDateTime { get; set; }
        string Status { get; set; }
        string TraderReference { get; set; }
        string Representation { get; set; }
        string Badge { get; set; }
        string MasterUcr { get; set; }
        string Route { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPart { get; set; }
        string DeclarationConsignor { get; set; }
        string DeclarationConsignee { get; set; }
        string TransportMode { get; set; }
        string InvoiceCurrency { get; set; }
        string SalesInvoiceNumbers { get; set; }
        string CreditNoteNumbers { get; set; }
    }
}
