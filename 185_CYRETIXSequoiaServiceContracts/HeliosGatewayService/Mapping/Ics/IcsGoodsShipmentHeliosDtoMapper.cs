/*
 * Maps a goods shipment between domain form and Helios DTO, and is used for the GoodsShipment
 * member of a house consignment. Buyer, seller, routing countries, passive border transport means
 * and transport equipment go through the mappers for their own types. The transport document
 * reference and type and the unique consignment reference are copied unchanged. A null source
 * gives null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsGoodsShipmentHeliosDtoMapper
    {
        public static IcsGoodsShipmentHeliosDto ToHeliosContract(
            this IIcsGoodsShipment domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            // Only the members listed here cross the boundary; a member of either type that is
            // left out of this initializer is dropped during conversion.
            return new IcsGoodsShipmentHeliosDto
                {
                    Buyer = domainObject.Buyer.ToHeliosContract(),
                    Seller = domainObject.Seller.ToHeliosContract(),
                    RoutingCountries = domainObject.RoutingCountries.ToHeliosContract(),
                    PassiveBorderTransportMeans = domainObject.PassiveBorderTransportMeans.ToHeliosContract(),
                    TransportDocumentReferenceNumber = domainObject.TransportDocumentReferenceNumber,
                    TransportDocumentType = domainObject.TransportDocumentType,
                    TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
                    UniqueConsignmentReference = domainObject.UniqueConsignmentReference
                };
        }
        
        public static IIcsGoodsShipment ToDomain(
            this IcsGoodsShipmentHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Because the entity is created through domainEntitiesProvider rather than with new,
            // the provider must be non-null when publicDto is; the same provider is reused for
            // every nested conversion below.
            IIcsGoodsShipment result = domainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
            result.Buyer = publicDto.Buyer.ToDomain(domainEntitiesProvider);
            result.Seller = publicDto.Seller.ToDomain(domainEntitiesProvider);
            result.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            result.PassiveBorderTransportMeans =
                publicDto.PassiveBorderTransportMeans.ToDomain(domainEntitiesProvider);
            result.TransportDocumentReferenceNumber = publicDto.TransportDocumentReferenceNumber;
            result.TransportDocumentType = publicDto.TransportDocumentType;
            result.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            result.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;

            return result;
        }
    }
}
