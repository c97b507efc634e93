using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsTransportEquipmentHeliosDtoMapper
    {
        /// <summary>
        /// Converts a domain Transport Equipment object to a dto transport equipment
        /// object to be returned as a service method result
        /// <param name="domainObject">The domain transport equipment object</param>
        /// <returns>The post processing IE3N20 dto transport equipment object</returns>
        /// </summary>
        public static IcsTransportEquipmentHeliosDto ToHeliosContract(this IIcsTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new IcsTransportEquipmentHeliosDto
            {
                ContainerSizeAndType = domainObject.ContainerSizeAndType,
                ContainerPackedStatus = domainObject.ContainerPackedStatus,
                ContainerSupplierType = domainObject.ContainerSupplierType,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = domainObject.Seals.ToHeliosContract()
            };
        }

        /// <summary>
        /// Converts a public dto transport equipment object to a domain transport equipment
        /// object to be used by the declaration business layer
        /// <param name="publicDto">The public dto transport equipment object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain IE3N20 transport equipment object</returns>
        /// </summary>
        public static IIcsTransportEquipment ToDomain(this IcsTransportEquipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportEquipment>();
            domainObject.ContainerSizeAndType = publicDto.ContainerSizeAndType;
            domainObject.ContainerPackedStatus = publicDto.ContainerPackedStatus;
            domainObject.ContainerSupplierType = publicDto.ContainerSupplierType;
            domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}
