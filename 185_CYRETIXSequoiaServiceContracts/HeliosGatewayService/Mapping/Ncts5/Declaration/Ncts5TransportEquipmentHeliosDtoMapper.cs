/*
 * Maps one piece of transport equipment, with its container number, seals and goods references,
 * between the domain entity and its Helios DTO, handing seals and goods references to their list
 * mappers. The two directions treat absence differently: outbound, a null entity gives a null DTO,
 * while inbound, a null DTO still yields an entity from the provider.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
    using System.Collections.Generic;

    public static class Ncts5TransportEquipmentHeliosDtoMapper
    {
        public static Ncts5TransportEquipmentHeliosDto ToHeliosContract(this ICtcTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5TransportEquipmentHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                Seals = Ncts5SealHeliosDtoListMapper.ToHeliosContract(domainObject.Seals),
                GoodsReferences = Ncts5GoodsReferenceHeliosDtoListMapper.ToHeliosContract(domainObject.GoodsReferences)
            };
        }

        public static ICtcTransportEquipment ToDomain(this Ncts5TransportEquipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();

            // For a null DTO the entity gets empty, non-null Seals and GoodsReferences lists; by
            // contrast, a DTO carrying an empty goods reference list gives null GoodsReferences,
            // since that list mapper returns null for empty input.
            if (publicDto == null)
            {
                domainObject.Seals = new List<ICtcSeal>();
                domainObject.GoodsReferences = new List<ICtcGoodsReference>();

                return domainObject;
            }

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            domainObject.Seals = Ncts5SealHeliosDtoListMapper.ToDomain(publicDto.Seals, domainEntitiesProvider);
            domainObject.GoodsReferences = Ncts5GoodsReferenceHeliosDtoListMapper.ToDomain(publicDto.GoodsReferences, domainEntitiesProvider);

            return domainObject;
        }
    }
}
