/*
 * Maps one house consignment between domain and Helios DTO, and sits between the declaration
 * consignment and its goods items in the mapping tree. House number, total gross mass and the
 * payment method are copied directly. Places, documents, additional information, supply chain
 * actors, items and the goods shipment are handed to the mappers for their types. Null maps to
 * null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsHouseConsignmentHeliosDtoMapper
    {
        public static IcsHouseConsignmentHeliosDto ToHeliosContract(this IIcsHouseConsignment domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            // Items and GoodsShipment go through the list and single mappers for their types, so a
            // consignment with zero items gets a null Items list in the DTO, and a null goods
            // shipment stays null.
            return new IcsHouseConsignmentHeliosDto
                {
                    HouseNumber = domainObject.HouseNumber,
                    TotalGrossMass = domainObject.TotalGrossMass,
                    PlaceOfAcceptance = domainObject.PlaceOfAcceptance.ToHeliosContract(),
                    SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                    AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract(),
                    AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                    Items = domainObject.Items.ToHeliosContract(),
                    TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                    PlaceOfDelivery = domainObject.PlaceOfDelivery.ToHeliosContract(),
                    GoodsShipment = domainObject.GoodsShipment.ToHeliosContract()
                };
        }
        
        public static IIcsHouseConsignment ToDomain(
            this IcsHouseConsignmentHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider must be non-null whenever publicDto is, since the entity is created
            // from it before any member is set.
            IIcsHouseConsignment result = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();
            result.HouseNumber = publicDto.HouseNumber;
            result.TotalGrossMass = publicDto.TotalGrossMass;
            result.PlaceOfAcceptance = publicDto.PlaceOfAcceptance.ToDomain(domainEntitiesProvider);
            result.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            result.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            result.AdditionalSupplyChainActors =
                publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            // Items is set from the list mapper, so an empty DTO item list becomes null here
            // rather than an empty list.
            result.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            result.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            result.PlaceOfDelivery = publicDto.PlaceOfDelivery.ToDomain(domainEntitiesProvider);
            result.GoodsShipment = publicDto.GoodsShipment.ToDomain(domainEntitiesProvider);

            return result;
        }
    }
}
