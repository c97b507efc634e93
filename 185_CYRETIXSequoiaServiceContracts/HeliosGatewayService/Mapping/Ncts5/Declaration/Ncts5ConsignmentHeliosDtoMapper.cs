using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5ConsignmentHeliosDtoMapper
    {
        public static Ncts5ConsignmentHeliosDto ToHeliosContract(this ICtcConsignment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Calling an extension method on a nested member that is null does not throw at the
            // call, because extension methods are static; the null is passed into that member's
            // mapper, which decides what it becomes.
            return new Ncts5ConsignmentHeliosDto
            {
                DispatchCountry = domainObject.DispatchCountry,
                DestinationCountry = domainObject.DestinationCountry,
                InlandTransportMode = domainObject.InlandTransportMode,
                BorderTransportMode = domainObject.BorderTransportMode,
                GrossMass = domainObject.GrossMass,
                UniversalConsignmentReference = domainObject.UniversalConsignmentReference,
                CarrierIdentificationNumber = domainObject.CarrierIdentificationNumber,
                CarrierName = domainObject.CarrierName,
                CarrierContact = domainObject.CarrierContact.ToHeliosContract(),
                Consignor = domainObject.Consignor.ToHeliosContract(),
                Consignee = domainObject.Consignee.ToHeliosContract(),
                AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
                GoodsLocation = domainObject.GoodsLocation.ToHeliosContract(),
                DepartureTransportationMeans = domainObject.DepartureTransportationMeans.ToHeliosContract(),
                RoutingCountries = domainObject.RoutingCountries.ToHeliosContract(),
                MeansOfTransportAtBorder = domainObject.MeansOfTransportAtBorder.ToHeliosContract(),
                PlaceOfLoading = domainObject.PlaceOfLoading.ToHeliosContract(),
                PlaceOfUnloading = domainObject.PlaceOfUnloading.ToHeliosContract(),
                PreviousDocuments = domainObject.PreviousDocuments.ToHeliosContract(),
                SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                TransportDocuments = domainObject.TransportDocuments.ToHeliosContract(),
                AdditionalReferences = domainObject.AdditionalReferences.ToHeliosContract(),
                AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract(),
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                CarrierShortCode = domainObject.CarrierShortCode,
                TotalNumberOfPackages = domainObject.TotalNumberOfPackages
            };
        }

        /// <summary>
        /// Unlike the outbound direction, a null DTO does not produce null here: the
        /// provider-created consignment is returned either filled from the DTO or as a skeleton.
        /// </summary>
        public static ICtcConsignment ToDomain(this Ncts5ConsignmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created before the null check because both branches return this same instance.
            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();
            if (publicDto == null)
            {
                // For a null DTO, the single-object members are pre-created, so reading
                // consignment.Consignor.ContactDetails or GoodsLocation.ContactPerson finds
                // objects instead of null.
                domainEntity.CarrierContact = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                domainEntity.Consignee = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                // ContactDetails is set on the Consignee created just above, so these two lines
                // must stay in this order; the same holds for Consignor and for GoodsLocation
                // below.
                domainEntity.Consignee.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                domainEntity.Consignor = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                domainEntity.Consignor.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                domainEntity.GoodsLocation = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
                domainEntity.GoodsLocation.ContactPerson = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                domainEntity.PlaceOfLoading = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
                // Unloading is built from the same ICtcPlaceOfLoading type as loading.
                domainEntity.PlaceOfUnloading = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();

                // List members such as TransportEquipment or PreviousDocuments are not set in this
                // branch and keep whatever a new provider entity holds.
                return domainEntity;
            }

            // The scalar copies below match the outbound initializer member for member, in a
            // slightly different order; the order does not matter because each assignment is
            // independent.
            domainEntity.DispatchCountry = publicDto.DispatchCountry;
            domainEntity.DestinationCountry = publicDto.DestinationCountry;
            domainEntity.InlandTransportMode = publicDto.InlandTransportMode;
            domainEntity.BorderTransportMode = publicDto.BorderTransportMode;
            domainEntity.GrossMass = publicDto.GrossMass;
            domainEntity.UniversalConsignmentReference = publicDto.UniversalConsignmentReference;
            domainEntity.CarrierIdentificationNumber = publicDto.CarrierIdentificationNumber;
            domainEntity.CarrierShortCode = publicDto.CarrierShortCode;
            domainEntity.CarrierName = publicDto.CarrierName;
            domainEntity.CarrierContact = publicDto.CarrierContact.ToDomain(domainEntitiesProvider);
            domainEntity.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainEntity.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainEntity.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            domainEntity.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            domainEntity.GoodsLocation = publicDto.GoodsLocation.ToDomain(domainEntitiesProvider);
            domainEntity.DepartureTransportationMeans = publicDto.DepartureTransportationMeans.ToDomain(domainEntitiesProvider);
            domainEntity.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            domainEntity.MeansOfTransportAtBorder = publicDto.MeansOfTransportAtBorder.ToDomain(domainEntitiesProvider);
            domainEntity.PlaceOfLoading = publicDto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            domainEntity.PlaceOfUnloading = publicDto.PlaceOfUnloading.ToDomain(domainEntitiesProvider);
            domainEntity.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
            domainEntity.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            domainEntity.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            domainEntity.AdditionalReferences = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);
            domainEntity.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            domainEntity.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            domainEntity.TotalNumberOfPackages = publicDto.TotalNumberOfPackages;

            return domainEntity;
        }
    }
}
