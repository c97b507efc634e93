/*
 * Describes a flattened job record for display. Customer, consignor, consignee, origin and
 * destination are plain strings rather than account or location ids, and shipment details sit
 * beside the job's own. Besides the identity it inherits from ISequoiaEntity and
 * IUniqueIdentifier, it carries a separate JobHeaderId Guid.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IJobFind : ISequoiaEntity, IUniqueIdentifier
    {
        Guid JobHeaderId { get; set; }
        string JobReference { get; set; }
        string JobType { get; set; }
        string Customer { get; set; }
        string Consignor { get; set; }
        string Consignee { get; set; }
        string GoodsDescription { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        /// <summary>
        /// Packages and both weights are nullable, so a blank value stays distinct from an entered
        /// zero, and callers must check HasValue before doing arithmetic.
        /// </summary>
        int? Packages { get; set; }
        decimal? GrossWeight { get; set; }
        decimal? ChargeableWeight { get; set; }
        /// <summary>
        /// ExternalJobReferences, ShipmentContainers, SalesInvoiceNumbers and CreditNoteNumbers
        /// each hold a single string, not a collection, even though their names are plural.
        /// </summary>
        string ExternalJobReferences { get; set; }
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// CreatedBy is a string here, whereas IJobHeader exposes CreatedBy as a Guid.
        /// </summary>
        string CreatedBy { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string SplitReference { get; set; }
        string ShipmentConsignor { get; set; }
        string ShipmentConsignee { get; set; }
        string ShipmentOrigin { get; set; }
        string ShipmentDestination { get; set; }
        string Carrier { get; set; }
        string FlightVessel { get; set; }
        DateTime? ShipmentDate { get; set; }
        string ShipmentContainers { get; set; }
        string SalesInvoiceNumbers { get; set; }
        string CreditNoteNumbers { get; set; }
        string UniqueConsignmentReference { get; set; }
    }
}
