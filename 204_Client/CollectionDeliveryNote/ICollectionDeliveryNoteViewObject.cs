/*
 * View object for a collection or delivery note. It wraps a domain entity, raises PropertyChanged
 * so bound controls learn of changes, and takes on the dirty-data contract. It holds driver
 * choices, consignor and consignee lookups, references, the date and time, and cargo details. It
 * also holds origin and destination, master, house and split numbers, flat collect-from and
 * deliver-to address fields, and audit stamps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public interface ICollectionDeliveryNoteViewObject : ISequoiaEntityWrapper
                                                        , INotifyPropertyChanged
                                                        , IHasDirtyData
    {
        /// <summary>
        /// AvailableDrivers holds driver view objects, while DriverNames further down is a plain
        /// list of strings. Both lists are settable.
        /// </summary>
        IList<DriverDetailsViewObject> AvailableDrivers { get; set; }

        /// <summary>
        /// The driver can be held here as a detail object and also as the flat DriverName and
        /// DriverIdentity strings below.
        /// </summary>
        IDriverDetail DriverDetail { get; set; }

        IAccountLookup Consignor { get; set; }

        IAccountLookup Consignee { get; set; }

        /// <summary>
        /// Nullable, so a note can have no site at all.
        /// </summary>
        Guid? SiteId { get; set; }

        string Reference { get; set; }

        /// <summary>
        /// Date and time are kept apart: the date is a nullable DateTime, while the time is free
        /// text in CollectionDeliveryTime.
        /// </summary>
        DateTime? CollectionDeliveryDate { get; set; }

        string CollectionDeliveryTime { get; set; }

        string CustomerReference { get; set; }

        string OurReference { get; set; }

        string TransportCompany { get; set; }

        string VehicleRegistration { get; set; }

        string DriverName { get; set; }

        string DriverIdentity { get; set; }

        bool SuppressConsigneeDetails { get; set; }

        bool SuppressShipperDetails { get; set; }

        bool PrintDriverPhotograph { get; set; }

        string GoodsDescription { get; set; }

        string PackagesAndMarks { get; set; }

        /// <summary>
        /// Count and weight are nullable, so an unknown value stays distinct from zero.
        /// </summary>
        int? NumberOfPackages { get; set; }

        double? GrossWeight { get; set; }

        string OtherInformation { get; set; }

        IUnLocationLookup Origin { get; set; }

        IUnLocationLookup Destination { get; set; }

        string Master { get; set; }

        string House { get; set; }

        string Split { get; set; }

        string TransportDetails { get; set; }

        /// <summary>
        /// The collect-from address is stored as flat strings rather than one address object, with
        /// the country held as both code and name. The deliver-to fields below follow the same
        /// layout.
        /// </summary>
        string CollectFromName { get; set; }

        string CollectFromStreet1 { get; set; }

        string CollectFromStreet2 { get; set; }

        string CollectFromStreet3 { get; set; }

        string CollectFromCity { get; set; }

        string CollectFromState { get; set; }

        string CollectFromPostCode { get; set; }

        string CollectFromCountryCode { get; set; }

        string CollectFromCountryName { get; set; }

        string DeliverToName { get; set; }

        string DeliverToStreet1 { get; set; }

        string DeliverToStreet2 { get; set; }

        string DeliverToStreet3 { get; set; }

        string DeliverToCity { get; set; }

        string DeliverToState { get; set; }

        string DeliverToPostCode { get; set; }

        string DeliverToCountryCode { get; set; }

        string DeliverToCountryName { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable, so they always hold a value. The Modified and
        /// Printed stamps are nullable, so they can be absent.
        /// </summary>
        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? PrintedOn { get; set; }

        IList<string> DriverNames { get; set; }
    }
}
