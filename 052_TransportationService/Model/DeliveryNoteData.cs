/*
 * Holds a delivery note as a flat storage record and converts it in both directions. ToData copies
 * matching properties from the domain note and replaces the consignee, consignor, origin,
 * destination and driver references with their Ids. ToDto reverses this: it fetches the two
 * accounts from the CRM service, the two locations from the lookup service and the driver from the
 * transportation data provider. Each reference is resolved only when its Id has a value, and a
 * reference whose fetch returns null becomes null on the DTO.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    /// <summary>
    /// Plain storage record for a delivery note. References to accounts, locations and the driver
    /// are held as nullable Guid ids. The delivery and collection addresses are kept as separate
    /// flat string fields rather than as nested objects.
    /// </summary>
    public class DeliveryNoteData : IDeliveryNoteData
    {
        #region Implementation of IDeliveryNoteData

        public Guid DeliveryNoteId { get; set; }
        public Guid? DriverDetailId { get; set; }
        public Guid? ConsignorId { get; set; }
        public Guid? ConsigneeId { get; set; }
        public Guid? SiteId { get; set; }
        public string Reference { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string DeliveryTime { get; set; }
        public string OurReference { get; set; }
        public string CustomerReference { get; set; }
        public string TransportCompany { get; set; }
        public string VehicleRegistration { get; set; }
        public string DriverName { get; set; }
        public string DriverIdentity { get; set; }
        public bool SuppressConsigneeDetails { get; set; }
        public bool SuppressShipperDetails { get; set; }
        public bool PrintDriverPhotograph { get; set; }
        public string GoodsDescription { get; set; }
        public string PackagesAndMarks { get; set; }
        public int? NumberOfPackages { get; set; }
        public double? GrossWeight { get; set; }
        public string OtherInformation { get; set; }
        public Guid? OriginId { get; set; }
        public Guid? DestinationId { get; set; }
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
        public string CollectFromName { get; set; }
        public string CollectFromStreet1 { get; set; }
        public string CollectFromStreet2 { get; set; }
        public string CollectFromStreet3 { get; set; }
        public string CollectFromCity { get; set; }
        public string CollectFromState { get; set; }
        public string CollectFromPostCode { get; set; }
        public string CollectFromCountryCode { get; set; }
        public string CollectFromCountryName { get; set; }
        /// <summary>
        /// Audit fields: the creation values are non-nullable, while the modification and printing
        /// values are nullable.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? PrintedOn { get; set; }

        #endregion
    }

    public static class DeliveryNoteExtensions
    {
        /// <summary>
        /// Only the Id and the five references need explicit handling; every other field relies on
        /// injection matching names and types. A null reference leaves its Id field as injection
        /// left it.
        /// </summary>
        public static IDeliveryNoteData ToData(this IDeliveryNote deliveryNote)
        {
            IDeliveryNoteData data = new DeliveryNoteData();
            data.InjectFrom(deliveryNote);
            data.DeliveryNoteId = deliveryNote.Id;
            if (deliveryNote.Consignee != null)
            {
                data.ConsigneeId = deliveryNote.Consignee.Id;
            }
            if (deliveryNote.Consignor != null)
            {
                data.ConsignorId = deliveryNote.Consignor.Id;
            }

            if (deliveryNote.Origin != null)
            {
                data.OriginId = deliveryNote.Origin.Id;
            }
            if (deliveryNote.Destination != null)
            {
                data.DestinationId = deliveryNote.Destination.Id;
            }
            if (deliveryNote.DriverDetail != null)
            {
                data.DriverDetailId = deliveryNote.DriverDetail.Id;
            }
            return data;
        }

        /// <summary>
        /// Each reference is a separate call. A note with consignee, consignor, both locations and
        /// a driver set makes two CRM calls, two lookup calls and one data provider call. The
        /// domain entities provider turns each raw account Guid into the IAccount identifier that
        /// the CRM client takes.
        /// </summary>
        public static DeliveryNoteDto ToDto(this IDeliveryNoteData deliveryNoteData,
                                            ISequoiaEntityLookupService lookupService,
                                            ITransportationDataProvider dataProvider, ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            DeliveryNoteDto deliveryNoteDto = new DeliveryNoteDto();
            deliveryNoteDto.InjectFrom(deliveryNoteData);
            // Assigned explicitly, so the Id does not depend on injection finding a same-named,
            // same-typed property.
            deliveryNoteDto.DeliveryNoteId = deliveryNoteData.DeliveryNoteId;
            if (deliveryNoteData.ConsigneeId.HasValue)
            {
                IAccount account = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(deliveryNoteData.ConsigneeId.Value));


                // A consignee id that does not resolve to an account yields a null Consignee
                // rather than a failure inside this method.
                deliveryNoteDto.Consignee = account == null ? null : account.ToDto();
            }
            if (deliveryNoteData.ConsignorId.HasValue)
            {
                IAccount account = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(deliveryNoteData.ConsignorId.Value));
                deliveryNoteDto.Consignor = account == null ? null : account.ToDto();
            }
            if (deliveryNoteData.OriginId.HasValue)
            {
                IUnLocationLookup lookup =
                    lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", deliveryNoteData.OriginId.Value);
                deliveryNoteDto.Origin = lookup == null ? null : lookup.ToDto();
            }
            if (deliveryNoteData.DestinationId.HasValue)
            {
                IUnLocationLookup lookup = lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'",
                                                                           deliveryNoteData.DestinationId.Value);
                deliveryNoteDto.Destination = lookup == null ? null : lookup.ToDto();
            }
            if (deliveryNoteData.DriverDetailId.HasValue)
            {
                // The driver comes from the transportation data provider and is mapped with
                // DriverDetailDataExtensions.ToDto.
                IDriverDetailData data =
                    dataProvider.GetDriver(deliveryNoteData.DriverDetailId.Value);

                deliveryNoteDto.DriverDetail = data == null ? null : data.ToDto();
            }

            return deliveryNoteDto;
        }
    }
}
