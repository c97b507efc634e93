namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcConsignmentDto"/> data contract to a <see cref="ICtcConsignment"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcConsignmentDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcConsignment"/> domain entity to a <see cref="CtcConsignmentDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcConsignment"/> domain entity.</param>
        /// <returns>The <see cref="CtcConsignmentDto"/> data contract.</returns>
        public static CtcConsignmentDto ToDto(this ICtcConsignment domainObject)
        {
            // A null entity maps to null instead of throwing, so callers can map an optional
            // consignment without checking it first.
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcConsignmentDto();

            // These values are assigned as they are, with no conversion or validation.
            dto.DispatchCountry = domainObject.DispatchCountry;
            dto.DestinationCountry = domainObject.DestinationCountry;
            dto.InlandTransportMode = domainObject.InlandTransportMode;
            dto.BorderTransportMode = domainObject.BorderTransportMode;
            dto.GrossMass = domainObject.GrossMass;
            dto.UniversalConsignmentReference = domainObject.UniversalConsignmentReference;
            dto.CarrierAccountId = domainObject.CarrierAccountId;
            dto.CarrierIdentificationNumber = domainObject.CarrierIdentificationNumber;
            // Nested parts are converted by their own ToDto calls. What a null part becomes is
            // decided by those calls, not by this method.
            dto.CarrierContact = domainObject.CarrierContact.ToDto();
            dto.Consignor = domainObject.Consignor.ToDto();
            dto.Consignee = domainObject.Consignee.ToDto();
            dto.AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto();
            dto.TransportEquipment = domainObject.TransportEquipment.ToDto();
            dto.GoodsLocation = domainObject.GoodsLocation.ToDto();
            dto.DepartureTransportationMeans = domainObject.DepartureTransportationMeans.ToDto();
            dto.RoutingCountries = domainObject.RoutingCountries.ToDto();
            dto.MeansOfTransportAtBorder = domainObject.MeansOfTransportAtBorder.ToDto();
            dto.PlaceOfLoading = domainObject.PlaceOfLoading.ToDto();
            dto.PlaceOfUnloading = domainObject.PlaceOfUnloading.ToDto();
            dto.PreviousDocuments = domainObject.PreviousDocuments.ToDto();
            dto.SupportingDocuments = domainObject.SupportingDocuments.ToDto();
            dto.TransportDocuments = domainObject.TransportDocuments.ToDto();
            dto.AdditionalReferences = domainObject.AdditionalReferences.ToDto();
            dto.AdditionalInformation = domainObject.AdditionalInformation.ToDto();
            dto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;
            dto.CarrierName = domainObject.CarrierName;
            dto.CarrierShortCode = domainObject.CarrierShortCode;
            dto.TotalNumberOfPackages = domainObject.TotalNumberOfPackages;

            // The result is a new contract object, but nested values are whatever the nested calls
            // returned.
            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcConsignmentDto"/> data contract to a <see cref="ICtcConsignment"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcConsignmentDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcConsignment"/> domain entity.</returns>
        public static ICtcConsignment ToDomain(this CtcConsignmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider is only used after this check, so a null contract returns null even if
            // the provider is null.
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider's generic factory instead of being constructed
            // here, so the provider decides which concrete type is created.
            var domainConsignment = domainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();

            // Plain values are assigned as they are, with no conversion. They mirror the
            // assignments in ToDto.
            domainConsignment.DispatchCountry = publicDto.DispatchCountry;
            domainConsignment.DestinationCountry = publicDto.DestinationCountry;
            domainConsignment.InlandTransportMode = publicDto.InlandTransportMode;
            domainConsignment.BorderTransportMode = publicDto.BorderTransportMode;
            domainConsignment.GrossMass = publicDto.GrossMass;
            domainConsignment.UniversalConsignmentReference = publicDto.UniversalConsignmentReference;
            domainConsignment.CarrierAccountId = publicDto.CarrierAccountId;
            domainConsignment.CarrierIdentificationNumber = publicDto.CarrierIdentificationNumber;
            // The same provider is passed to every nested conversion, so child entities and lists
            // come from the same factory as the consignment itself.
            domainConsignment.CarrierContact = publicDto.CarrierContact.ToDomain(domainEntitiesProvider);
            domainConsignment.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainConsignment.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainConsignment.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            domainConsignment.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            domainConsignment.GoodsLocation = publicDto.GoodsLocation.ToDomain(domainEntitiesProvider);
            domainConsignment.DepartureTransportationMeans = publicDto.DepartureTransportationMeans.ToDomain(domainEntitiesProvider);
            domainConsignment.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            domainConsignment.MeansOfTransportAtBorder = publicDto.MeansOfTransportAtBorder.ToDomain(domainEntitiesProvider);
            domainConsignment.PlaceOfLoading = publicDto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            domainConsignment.PlaceOfUnloading = publicDto.PlaceOfUnloading.ToDomain(domainEntitiesProvider);
            domainConsignment.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);
            domainConsignment.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            domainConsignment.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);
            domainConsignment.AdditionalReferences = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);
            domainConsignment.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            // These remaining values are copied without conversion, matching the last block of
            // ToDto.
            domainConsignment.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            domainConsignment.CarrierName = publicDto.CarrierName;
            domainConsignment.CarrierShortCode = publicDto.CarrierShortCode;
            domainConsignment.TotalNumberOfPackages = publicDto.TotalNumberOfPackages;

            // The returned entity has exactly the values set above. Any other property keeps
            // whatever the provider gave it.
            return domainConsignment;
        }
    }
}
