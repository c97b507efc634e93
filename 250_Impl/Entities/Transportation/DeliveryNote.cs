/*
 * Data carrier for a delivery note. It holds driver and party references, origin and destination
 * lookups, shipment references, package and weight figures, print options, and separate deliver-to
 * and collect-from address blocks. It has no logic: each value is stored as set, and references
 * such as DriverDetail, Consignor, Consignee, Origin and Destination stay null until assigned.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class DeliveryNote : IDeliveryNote
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// DriverDetail is independent of the free-text DriverName and DriverIdentity below.
        /// Nothing here copies values from one to the other, so the two can differ.
        /// </summary>
        public IDriverDetail DriverDetail { get; set; }
        public IAccount Consignor { get; set; }
        public IAccount Consignee { get; set; }
        public Guid? SiteId { get; set; }
        public string Reference { get; set; }
        public DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// DeliveryTime is a string kept apart from the nullable DeliveryDate, so no parsing or
        /// combining of date and time happens in this class.
        /// </summary>
        public string DeliveryTime { get; set; }
        public string OurReference { get; set; }
        public string CustomerReference { get; set; }
        public string TransportCompany { get; set; }
        public string VehicleRegistration { get; set; }
        public string DriverName { get; set; }
        public string DriverIdentity { get; set; }
        /// <summary>
        /// These print flags default to false. DeliveryNoteConfiguration has similar switches, but
        /// nothing in this class reads them, so they must be copied in by a caller if wanted.
        /// </summary>
        public bool SuppressConsigneeDetails { get; set; }
        public bool SuppressShipperDetails { get; set; }
        public bool PrintDriverPhotograph { get; set; }
        public bool IncludeTradingConditions { get; set; }
        public string GoodsDescription { get; set; }
        public string PackagesAndMarks { get; set; }
        public int? NumberOfPackages { get; set; }
        public double? GrossWeight { get; set; }
        public string OtherInformation { get; set; }
        public IUnLocationLookup Origin { get; set; }
        public IUnLocationLookup Destination { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }
        public string TransportDetails { get; set; }
        public string DeliverToName { get; set; }
        public string DeliverToStreet1 { get; set; }
        public string DeliverToStreet2 { get; set; }
        public string DeliverToStreet3 { get; set; }
        public string DeliverToCity { get; set; }
        public string DeliverToState { get; set; }
        public string DeliverToPostCode { get; set; }
        public string DeliverToCountryCode { get; set; }
        public string DeliverToCountryName { get; set; }
        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable, so until set they read DateTime.MinValue and
        /// Guid.Empty. The modified and printed fields stay null until they are used.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? PrintedOn { get; set; }
        public string CollectFromName { get; set; }
        public string CollectFromStreet1 { get; set; }
        public string CollectFromStreet2 { get; set; }
        public string CollectFromStreet3 { get; set; }
        public string CollectFromCity { get; set; }
        public string CollectFromState { get; set; }
        public string CollectFromPostCode { get; set; }
        public string CollectFromCountryCode { get; set; }
        public string CollectFromCountryName { get; set; }
    }
}
