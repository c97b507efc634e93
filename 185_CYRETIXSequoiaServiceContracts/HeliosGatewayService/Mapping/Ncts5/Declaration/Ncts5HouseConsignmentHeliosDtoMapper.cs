namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseConsignmentHeliosDtoMapper
    {
        /// <summary>
        /// Each assignment below reads only from domainObject, so a null in one child leaves the
        /// other fields unaffected.
        /// </summary>
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto();
            publicDto.SequenceNumber = domainObject.SequenceNumber;
            publicDto.DispatchCountry = domainObject.DispatchCountry;
            publicDto.DestinationCountry = domainObject.DestinationCountry;
            publicDto.GrossMass = domainObject.GrossMass;
            publicDto.TraderReferenceUcr = domainObject.TraderReferenceUcr;
            // Consignor and Consignee both go through Ncts5PartyHeliosDtoMapper; a null party on
            // the entity stays null in the DTO.
            publicDto.Consignor = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToHeliosContract(domainObject.Consignor);
            publicDto.Consignee = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToHeliosContract(domainObject.Consignee);
            publicDto.AdditionalSupplyChainActors = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupplyChainActorHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalSupplyChainActors);
            publicDto.DepartureTransportationMeans = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5TransportMeansHeliosDtoListMapper.ToHeliosContract(domainObject.DepartureTransportationMeans);
            publicDto.PreviousDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PreviousDocumentHeliosDtoListMapper.ToHeliosContract(domainObject.PreviousDocuments);
            publicDto.SupportingDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupportingDocumentHeliosDtoListMapper.ToHeliosContract(domainObject.SupportingDocuments);
            // TransportDocuments and AdditionalReferences share Ncts5DocumentHeliosDtoListMapper,
            // so both collections are mapped by the same method and end up with the same DTO
            // element type.
            publicDto.TransportDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToHeliosContract(domainObject.TransportDocuments);
            publicDto.AdditionalReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalReferences);
            publicDto.AdditionalInformation = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5AdditionalInformationHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalInformation);
            publicDto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;
            // Ncts5HouseConsignmentItemHeliosDtoListMapper returns null for a null or empty list,
            // so a consignment with no items has Items == null in the DTO.
            publicDto.Items = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDtoListMapper.ToHeliosContract(domainObject.Items);
            publicDto.ExportSecurityIndicator = domainObject.ExportSecurityIndicator;
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the guarantees and party mappers, a null DTO gives null here and the provider
            // is never called.
            if (publicDto == null)
            {
                return null;
            }

            // Each nested mapper below receives this same domainEntitiesProvider, so every entity
            // in the rebuilt tree is created through it.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.DispatchCountry = publicDto.DispatchCountry;
            domainObject.DestinationCountry = publicDto.DestinationCountry;
            domainObject.GrossMass = publicDto.GrossMass;
            domainObject.TraderReferenceUcr = publicDto.TraderReferenceUcr;
            domainObject.Consignor = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToDomain(publicDto.Consignor, domainEntitiesProvider);
            domainObject.Consignee = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToDomain(publicDto.Consignee, domainEntitiesProvider);
            domainObject.AdditionalSupplyChainActors = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupplyChainActorHeliosDtoListMapper.ToDomain(publicDto.AdditionalSupplyChainActors, domainEntitiesProvider);
            domainObject.DepartureTransportationMeans = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5TransportMeansHeliosDtoListMapper.ToDomain(publicDto.DepartureTransportationMeans, domainEntitiesProvider);
            domainObject.PreviousDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PreviousDocumentHeliosDtoListMapper.ToDomain(publicDto.PreviousDocuments, domainEntitiesProvider);
            domainObject.SupportingDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupportingDocumentHeliosDtoListMapper.ToDomain(publicDto.SupportingDocuments, domainEntitiesProvider);
            domainObject.TransportDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToDomain(publicDto.TransportDocuments, domainEntitiesProvider);
            domainObject.AdditionalReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToDomain(publicDto.AdditionalReferences, domainEntitiesProvider);
            domainObject.AdditionalInformation = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5AdditionalInformationHeliosDtoListMapper.ToDomain(publicDto.AdditionalInformation, domainEntitiesProvider);
            domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            domainObject.Items = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDtoListMapper.ToDomain(publicDto.Items, domainEntitiesProvider);
            domainObject.ExportSecurityIndicator = publicDto.ExportSecurityIndicator;
        
            return domainObject;
        }
    }
}
