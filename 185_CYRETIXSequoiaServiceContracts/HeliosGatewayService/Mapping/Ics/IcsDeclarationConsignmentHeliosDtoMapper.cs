namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsDeclarationConsignmentHeliosDtoMapper
    {
        public static IcsDeclarationConsignmentHeliosDto ToHeliosContract(
            this IIcsDeclarationConsignment domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            // Each member's extension call is picked by that member's static type, so the same
            // method name dispatches to different mapper classes within this initializer.
            return new IcsDeclarationConsignmentHeliosDto
                {
                    PlaceOfAcceptance = domainObject.PlaceOfAcceptance.ToHeliosContract(),
                    SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                    AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                    Carrier = domainObject.Carrier.ToHeliosContract(),
                    Consignee = domainObject.Consignee.ToHeliosContract(),
                    Consignor = domainObject.Consignor.ToHeliosContract(),
                    TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                    PlaceOfDelivery = domainObject.PlaceOfDelivery.ToHeliosContract(),
                    HouseConsignments = domainObject.HouseConsignments.ToHeliosContract(),
                    PlaceOfLoading = domainObject.PlaceOfLoading.ToHeliosContract(),
                    TransportDocumentReferenceNumber = domainObject.TransportDocumentReferenceNumber,
                    TransportDocumentType = domainObject.TransportDocumentType,
                    PlaceOfUnloading = domainObject.PlaceOfUnloading.ToHeliosContract()
                };
        }
        
        public static IIcsDeclarationConsignment ToDomain(
            this IcsDeclarationConsignmentHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider is dereferenced here before any nested call, so it must be non-null
            // whenever publicDto is.
            IIcsDeclarationConsignment result =
                domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationConsignment>();
            result.PlaceOfAcceptance = publicDto.PlaceOfAcceptance.ToDomain(domainEntitiesProvider);
            result.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            result.AdditionalSupplyChainActors =
                publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            result.Carrier = publicDto.Carrier.ToDomain(domainEntitiesProvider);
            result.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            result.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            result.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            result.PlaceOfDelivery = publicDto.PlaceOfDelivery.ToDomain(domainEntitiesProvider);
            // House consignment DTOs go through IcsHouseConsignmentHeliosDtoListMapper, so an
            // empty DTO list becomes null on the domain entity, and each element maps its own
            // items and goods shipment with the same provider.
            result.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            result.PlaceOfLoading = publicDto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            result.TransportDocumentReferenceNumber = publicDto.TransportDocumentReferenceNumber;
            result.TransportDocumentType = publicDto.TransportDocumentType;
            result.PlaceOfUnloading = publicDto.PlaceOfUnloading.ToDomain(domainEntitiesProvider);

            return result;
        }
    }
}
