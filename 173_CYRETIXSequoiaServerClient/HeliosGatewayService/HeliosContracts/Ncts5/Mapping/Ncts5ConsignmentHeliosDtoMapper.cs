namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5ConsignmentHeliosDtoMapper
    {
        /// <summary>
        /// The DTO is built in one object initializer. Each nested member goes through the
        /// extension chosen by its property's compile-time type, so changing a property's type also
        /// changes which mapper runs for it.
        /// </summary>
        public static Ncts5ConsignmentHeliosDto ToHeliosContract(this ICtcConsignment domainObject)
        {
            // A null consignment maps to null rather than throwing, so an optional consignment can
            // be passed straight through.
            if (domainObject == null)
            {
                return null;
            }

            // Nested calls are made on property values that may be null. Extension methods still
            // run on a null receiver, and the mappers shown in this namespace return null for
            // null, so a missing consignor, for example, stays null in the DTO.
            return new Ncts5ConsignmentHeliosDto
            {
                DispatchCountry = domainObject.DispatchCountry,
                DestinationCountry = domainObject.DestinationCountry,
                InlandTransportMode = domainObject.InlandTransportMode,
                BorderTransportMode = domainObject.BorderTransportMode,
                GrossMass = domainObject.GrossMass,

                UniversalConsignmentReference = domainObject.UniversalConsignmentReference,
                CarrierIdentificationNumber = domainObject.CarrierIdentificationNumber,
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
            };
        }

        public static ICtcConsignment ToDomain(this Ncts5ConsignmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Any property of the entity that is not assigned below keeps the value it had when
            // the provider created it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();

            // Values are copied unchanged, with no conversion or range check, so whatever the DTO
            // carries reaches the domain entity as is.
            result.DispatchCountry = publicDto.DispatchCountry;
            result.DestinationCountry = publicDto.DestinationCountry;
            result.InlandTransportMode = publicDto.InlandTransportMode;
            result.BorderTransportMode = publicDto.BorderTransportMode;
            result.GrossMass = publicDto.GrossMass;
            
            result.UniversalConsignmentReference = publicDto.UniversalConsignmentReference;
            result.CarrierIdentificationNumber = publicDto.CarrierIdentificationNumber;
            result.CarrierContact = publicDto.CarrierContact.ToDomain(domainEntitiesProvider);
            result.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            result.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            result.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            result.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            result.GoodsLocation = publicDto.GoodsLocation.ToDomain(domainEntitiesProvider);
            result.DepartureTransportationMeans = publicDto.DepartureTransportationMeans.ToDomain(domainEntitiesProvider);
            result.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            result.MeansOfTransportAtBorder = publicDto.MeansOfTransportAtBorder.ToDomain(domainEntitiesProvider);
            result.PlaceOfLoading = publicDto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            result.PlaceOfUnloading = publicDto.PlaceOfUnloading.ToDomain(domainEntitiesProvider);
            result.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
            result.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            result.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            result.AdditionalReferences = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);
            result.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

            result.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;

            return result;
        }
    }
}
