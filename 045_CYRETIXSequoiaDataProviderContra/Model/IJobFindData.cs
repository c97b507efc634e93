/*
 * Flattens a job and its shipment details into one row of text and number fields for job search
 * results.
 */
using System;
using System.Linq.Expressions;


namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the Summary data for the job find
    /// </summary>
    public interface IJobFindData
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
        /// Packages and both weights are nullable, so a job with no recorded counts or weights can
        /// still be listed.
        /// </summary>
        Nullable<Int32> Packages { get; set; }
        Nullable<Decimal> GrossWeight { get; set; }
        Nullable<Decimal> ChargeableWeight { get; set; }
        string ExternalJobReferences { get; set; }
        string ExternalJobReferencesDelimited { get; set; }
        /// <summary>
        /// CreatedBy is a string here, unlike the Guid CreatedBy on job costing headers.
        /// </summary>
        string CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string SplitReference { get; set; }
        /// <summary>
        /// The Shipment-prefixed fields sit beside the job's own consignor, consignee, origin and
        /// destination, so the two sets are held separately.
        /// </summary>
        string ShipmentConsignor { get; set; }
        string ShipmentConsignee { get; set; }
        string ShipmentOrigin { get; set; }
        string ShipmentDestination { get; set; }
        string Carrier { get; set; }
        string FlightVessel { get; set; }
        Nullable<DateTime> ShipmentDate { get; set; }
        string MasterUcr { get; set; }
        string BadgeCode { get; set; }
        /// <summary>
        /// Containers, sales invoice numbers and credit note numbers are each held as a single
        /// string rather than a list.
        /// </summary>
        string ShipmentContainers { get; set; }
        string SalesInvoiceNumbers { get; set; }
        string CreditNoteNumbers { get; set; }
        string UniqueConsignmentReference { get; set; }
    }
}
