using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    using Declaration;

    public static class CtcTransportEquipmentDtoMapper
    {
        public static CtcTransportEquipmentDto ToDto(this ICtcTransportEquipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Where Seals and GoodsReferences are the List types handled by the list mappers, a
            // null or empty collection becomes an empty list in the DTO, not null.
            CtcTransportEquipmentDto dto = new CtcTransportEquipmentDto
                {
                    SequenceNumber = domainObject.SequenceNumber,
                    ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
                    Seals = domainObject.Seals.ToDto(),
                    GoodsReferences = domainObject.GoodsReferences.ToDto(),
                };

            return dto;
        }

        public static ICtcTransportEquipment ToDomain(this CtcTransportEquipmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            ICtcTransportEquipment domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
            domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
            domainObject.GoodsReferences = publicDto.GoodsReferences.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
