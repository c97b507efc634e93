using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsGoodsShipmentDto"/> object.
    /// </summary>
    public static class IcsGoodsShipmentDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsGoodsShipment"/> domain object to a <see cref="IcsGoodsShipmentDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsGoodsShipmentDto ToDto(this IIcsGoodsShipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new IcsGoodsShipmentDto
            {
                Buyer = domainObject.Buyer.ToDto(),
                Seller = domainObject.Seller.ToDto(),
                RoutingCountries = domainObject.RoutingCountries.ToDto(),
                PassiveBorderTransportMeans = domainObject.PassiveBorderTransportMeans.ToDto(),
                TransportDocumentReferenceNumber = domainObject.TransportDocumentReferenceNumber,
                TransportDocumentType = domainObject.TransportDocumentType,
                TransportEquipment = domainObject.TransportEquipment.ToDto(),
                UniqueConsignmentReference = domainObject.UniqueConsignmentReference
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsGoodsShipmentDto"/> public object to a <see cref="IIcsGoodsShipment"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsGoodsShipmentDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsGoodsShipment"/> domain object.</returns>
        public static IIcsGoodsShipment ToDomain(this IcsGoodsShipmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();

            //// populate the values
            cyretixDomainObject.Buyer = publicDto.Buyer.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.Seller = publicDto.Seller.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.RoutingCountries = publicDto.RoutingCountries.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.PassiveBorderTransportMeans = publicDto.PassiveBorderTransportMeans.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.TransportDocumentReferenceNumber = publicDto.TransportDocumentReferenceNumber;
            cyretixDomainObject.TransportDocumentType = publicDto.TransportDocumentType;
            cyretixDomainObject.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.UniqueConsignmentReference = publicDto.UniqueConsignmentReference;

            return cyretixDomainObject;
        }
    }
}
