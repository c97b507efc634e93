/*
 * A flat row of job search data implementing IJobFind. It covers job identity, parties, route,
 * weights, shipment details and invoice numbers, mostly as display strings rather than links to
 * other entities. It has no logic, and every member is an auto-property.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class JobFind : IJobFind
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// The only Guid link to the job besides Id. Customer, consignor, consignee, locations and
        /// carrier are carried as text, not as Guids.
        /// </summary>
        public Guid JobHeaderId { get; set; }
        public string JobReference { get; set; }
        public string JobType { get; set; }
        public string Customer { get; set; }
        public string Consignor { get; set; }
        public string Consignee { get; set; }
        public string GoodsDescription { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// Packages and both weights are nullable, so a missing value stays null instead of being
        /// read as zero.
        /// </summary>
        public int? Packages { get; set; }
        public decimal? GrossWeight { get; set; }
        public decimal? ChargeableWeight { get; set; }
        /// <summary>
        /// A single string, not a list. The same holds for ShipmentContainers, SalesInvoiceNumbers
        /// and CreditNoteNumbers.
        /// </summary>
        public string ExternalJobReferences { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ShipmentConsignor { get; set; }
        public string ShipmentConsignee { get; set; }
        public string CreatedBy { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string SplitReference { get; set; }
        public string ShipmentOrigin { get; set; }
        public string ShipmentDestination { get; set; }
        public string Carrier { get; set; }
        public string FlightVessel { get; set; }
        /// <summary>
        /// ShipmentDate is nullable while CreatedOn is not, so an unset CreatedOn holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? ShipmentDate { get; set; }
        public string ShipmentContainers { get; set; }
        public string SalesInvoiceNumbers { get; set; }
        public string CreditNoteNumbers { get; set; }
        public string UniqueConsignmentReference { get; set; }
    }
}
